using System.Drawing;

namespace WelsaLia.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class: the first commit has none of its pictures.
    /// Each image the code reads is a blank placeholder.
    /// </summary>
    internal class Resources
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

        internal static Icon Einsatz { get { return Icon.FromHandle(Blank().GetHicon()); } }
        internal static Bitmap Einsatz2 { get { return new Bitmap(48, 48); } }
        internal static Bitmap Einsatz2_16 { get { return Blank(); } }
        internal static Bitmap Filter2HS { get { return Blank(); } }
        internal static Bitmap FilterEntfernen { get { return Blank(); } }
        internal static Bitmap Frau { get { return Blank(); } }
        internal static Bitmap Mann { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap GlobalPrint { get { return Blank(); } }
        internal static Bitmap GlobalSave { get { return Blank(); } }
        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap ansicht { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap f_lorry { get { return Blank(); } }
        internal static Bitmap oeffnen { get { return Blank(); } }
        internal static Bitmap personal { get { return Blank(); } }
        internal static Bitmap schloss { get { return Blank(); } }
        internal static Bitmap status { get { return Blank(); } }
        internal static Bitmap trans16 { get { return Blank(); } }
    }
}
