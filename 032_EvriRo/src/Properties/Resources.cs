using System.Drawing;

namespace EvriRo.Properties
{
    /// <summary>
    /// The images of the personnel plugin (032) that 033's designer resource class lacks. The first
    /// commit has none of the pictures: each is a blank placeholder.
    /// </summary>
    internal partial class Resources
    {
        private static Bitmap Blank()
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
        private static Icon BlankIcon() { return Icon.FromHandle(Blank().GetHicon()); }

        internal static Bitmap dynliste { get { return Blank(); } }
        internal static Bitmap dynliste_aufheben { get { return Blank(); } }
        internal static Bitmap dynliste_neu { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap flag_green { get { return Blank(); } }
        internal static Bitmap flag_green_16 { get { return Blank(); } }
        internal static Bitmap lehrgang_geplant { get { return Blank(); } }
        internal static Bitmap oeffnen { get { return Blank(); } }
        internal static Bitmap organigramm { get { return Blank(); } }
        internal static Icon personal1 { get { return BlankIcon(); } }
        internal static Bitmap zuweisung_aufheben { get { return Blank(); } }
        internal static Bitmap zuweisung_neu { get { return Blank(); } }
    }
}
