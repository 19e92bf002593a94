using System.Drawing;

namespace GalviZo.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this plugin: the first commit has none of
    /// its pictures, so each image the code reads (the start-page tile) is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank() { return new Bitmap(48, 48); }

        internal static Bitmap mod_SeeKuhTest { get { return Blank(); } }
        internal static Bitmap mod_SeeKuhTest_Hover { get { return Blank(); } }
    }
}
