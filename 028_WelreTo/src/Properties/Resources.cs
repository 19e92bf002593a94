using System.Drawing;

namespace WelreTo.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this plugin: the status icons the import
    /// list draws. The pictures themselves are not shipped, so each name gives a blank 16x16 placeholder.
    /// </summary>
    internal class Resources
    {
        static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap b_pencil { get { return Blank(); } }
        internal static Bitmap OK { get { return Blank(); } }
        internal static Bitmap r_pencil { get { return Blank(); } }
    }
}
