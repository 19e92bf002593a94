using System.Drawing;

namespace WelreTo.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this plugin: the status icons the import
    /// list draws. The pictures themselves are not shipped, so each name gives a blank 16x16 placeholder.
    /// </summary>
    internal class Resources
    {
        static Bitmap Blank()
        {
            // a visible placeholder picture: a light square with a thin border
            Bitmap bild = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bild))
            {
                g.Clear(Color.WhiteSmoke);
                g.DrawRectangle(Pens.Gray, 0, 0, bild.Width - 1, bild.Height - 1);
            }
            return bild;
        }

        internal static Bitmap b_pencil { get { return Blank(); } }
        internal static Bitmap OK { get { return Blank(); } }
        internal static Bitmap r_pencil { get { return Blank(); } }
    }
}
