using System.Drawing;

namespace WelroDex.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of the barcode client: the step icons of the scan
    /// control and the start-page tile. The pictures themselves are not shipped, so each name gives a
    /// blank 16x16 placeholder.
    /// </summary>
    public class Resources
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

        public static Bitmap Step { get { return Blank(); } }
        public static Bitmap OK { get { return Blank(); } }
        public static Bitmap mod_Barcode { get { return Blank(); } }
        public static Bitmap mod_Barcode_Hover { get { return Blank(); } }
    }
}
