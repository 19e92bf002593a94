using System.Drawing;

namespace LanvaFen.CTR.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this library: the images the control reads.
    /// The pictures themselves are not shipped, so each name gives a blank 16x16 placeholder.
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

        public static Bitmap f_pencil { get { return Blank(); } }
        public static Bitmap WarningHSRed1 { get { return Blank(); } }
    }
}
