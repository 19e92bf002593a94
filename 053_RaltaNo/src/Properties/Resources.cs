using System.Drawing;

namespace RaltaNo.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this library: the images the controls read.
    /// The pictures themselves are not shipped, so each name gives a blank 16x16 placeholder.
    /// </summary>
    public class Resources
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

        public static Bitmap AllgemeineMaske { get { return Blank(); } }
        public static Bitmap Feld { get { return Blank(); } }
        public static Bitmap GlobalGreenBullet { get { return Blank(); } }
        public static Bitmap GlobalGroupICO { get { return Blank(); } }
        public static Bitmap GlobalGroup_inaktiv { get { return Blank(); } }
        public static Bitmap GlobalRedBullet { get { return Blank(); } }
        public static Bitmap GlobalUserICO { get { return Blank(); } }
        public static Bitmap MannDeaktiviert { get { return Blank(); } }
        public static Bitmap Maske { get { return Blank(); } }
    }
}
