using System.Drawing;
using System.Windows.Forms;

namespace DalveDor.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class: the first commit has none of its pictures.
    /// Each image the code reads is a blank placeholder; the tick columns' two images are drawn as
    /// an empty and a ticked check box.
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

        private static Bitmap CheckBox(ButtonState zustand)
        {
            // the tick columns' two states, drawn as a check box
            Bitmap bild = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bild))
                ControlPaint.DrawCheckBox(g, 1, 1, 14, 14, zustand);
            return bild;
        }

        internal static Bitmap _lock { get { return Blank(); } }
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap Aktenzeichen { get { return Blank(); } }
        internal static Bitmap ansicht { get { return Blank(); } }
        internal static Bitmap arrow_refresh { get { return Blank(); } }
        internal static Bitmap artikel { get { return Blank(); } }
        internal static Bitmap bestellposition_delete { get { return Blank(); } }
        internal static Bitmap bestellposition_edit { get { return Blank(); } }
        internal static Bitmap bestellposition_neu { get { return Blank(); } }
        internal static Bitmap bestellungen { get { return Blank(); } }
        internal static Bitmap bullet_green { get { return Blank(); } }
        internal static Bitmap bullet_red { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap firmen { get { return Blank(); } }
        internal static Bitmap fusstext { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap GlobalEdit { get { return Blank(); } }
        internal static Bitmap Haken { get { return CheckBox(ButtonState.Checked); } }
        internal static Bitmap Kasten { get { return CheckBox(ButtonState.Normal); } }
        internal static Bitmap kopftext { get { return Blank(); } }
        internal static Bitmap location { get { return Blank(); } }
        internal static Icon Mann { get { return Icon.FromHandle(Blank().GetHicon()); } }
        internal static Bitmap MannDeaktiviert { get { return Blank(); } }
        internal static Bitmap money { get { return Blank(); } }
        internal static Bitmap money_delete { get { return Blank(); } }
        internal static Bitmap notiz { get { return Blank(); } }
        internal static Bitmap rabatt { get { return Blank(); } }
        internal static Bitmap speichern { get { return Blank(); } }
        internal static Bitmap status { get { return Blank(); } }
        internal static Bitmap vorschau { get { return Blank(); } }
        internal static Icon GlobalGroupICO { get { return Icon.FromHandle(Blank().GetHicon()); } }
    }
}
