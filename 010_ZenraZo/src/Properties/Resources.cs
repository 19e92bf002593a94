using System.Drawing;

namespace ZenraZo.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class: the first commit has none of its pictures.
    /// Each image the code reads is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap b2_icon { get { return Blank(); } }
        internal static Bitmap galbefen_Logo_TopLeft { get { return Blank(); } }
    }
}
