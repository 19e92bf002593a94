using System.Drawing;

namespace ZenleLix.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class: the first commit has none of its images.
    /// The action icon is a blank placeholder (a new one on each read, as the designer's class
    /// hands out).
    /// </summary>
    internal class Resources
    {
        internal static Bitmap table { get { return new Bitmap(16, 16); } }
    }
}
