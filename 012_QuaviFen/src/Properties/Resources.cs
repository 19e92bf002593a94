using System.Drawing;

namespace QuaviFen.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this plugin: the toolbar images of the
    /// designer. The pictures are not shipped, so each name gives a blank 16x16 placeholder.
    /// </summary>
    internal class Resources
    {
        static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap GlobalPrint { get { return Blank(); } }
    }
}
