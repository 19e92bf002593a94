using System.Drawing;

namespace QuaviFen.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this plugin: the toolbar images of the
    /// designer. The pictures are not shipped, so each name gives a blank 16x16 placeholder.
    /// </summary>
    internal class Resources
    {
        static Bitmap Blank()
        {
            // a visible placeholder for the missing art: a light square with a thin border
            Bitmap bild = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bild))
            {
                g.Clear(Color.WhiteSmoke);
                g.DrawRectangle(Pens.Gray, 0, 0, bild.Width - 1, bild.Height - 1);
            }
            return bild;
        }

        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap GlobalPrint { get { return Blank(); } }
    }
}
