using System.Drawing;

namespace ObdaRex.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class: the first commit has none of its images.
    /// Every image the code reads is a blank placeholder (a new one on each read, as the
    /// designer's class hands out).
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap Kasten { get { return Blank(); } }
        internal static Bitmap Haken { get { return Blank(); } }
    }
}
