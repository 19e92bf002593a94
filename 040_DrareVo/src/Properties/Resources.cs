using System.Drawing;

namespace DrareVo.Properties
{
    /// <summary>
    /// The resource class of this plugin: its images are not shipped.
    /// Every image the code reads is a blank placeholder (a new one on each read, as the
    /// designer's class hands out).
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank()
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
        private static Icon BlankIcon() { return Icon.FromHandle(Blank().GetHicon()); }

        internal static Bitmap arrow_refresh { get { return Blank(); } }
        internal static Bitmap f_houseSW { get { return Blank(); } }
        internal static Bitmap Filter2HS { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Icon Mann { get { return BlankIcon(); } }
        internal static Bitmap money1 { get { return Blank(); } }
        internal static Bitmap money_re3 { get { return Blank(); } }
        internal static Icon POSTL { get { return BlankIcon(); } }
        internal static Icon standort { get { return BlankIcon(); } }
        internal static Bitmap WarningHS { get { return Blank(); } }
    }
}
