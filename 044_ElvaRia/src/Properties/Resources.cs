using System.Drawing;
using System.Windows.Forms;

namespace ElvaRia.Properties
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

        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap GlobalEdit { get { return Blank(); } }
        internal static Bitmap BuilderDialog_moveup { get { return Blank(); } }
        internal static Bitmap BuilderDialog_movedown { get { return Blank(); } }
        internal static Bitmap Haken { get { return CheckBox(ButtonState.Checked); } }
        internal static Bitmap Kasten { get { return CheckBox(ButtonState.Normal); } }
        internal static Bitmap _lock { get { return Blank(); } }
        internal static Bitmap lock_open { get { return Blank(); } }
        internal static Bitmap arrow_left { get { return Blank(); } }
        internal static Bitmap arrow_right { get { return Blank(); } }
        internal static Bitmap arrow_refresh { get { return Blank(); } }
        internal static Bitmap excel { get { return Blank(); } }
        internal static Icon wache { get { return Icon.FromHandle(Blank().GetHicon()); } }
    }
}
