using System.Drawing;

namespace MiroVex.CTR.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class: the first commit has none of its images.
    /// Every image the code reads is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap GlobalSave { get { return Blank(); } }
        internal static Bitmap scanner { get { return Blank(); } }
    }
}
