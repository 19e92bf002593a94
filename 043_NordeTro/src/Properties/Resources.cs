using System.Drawing;
using System.Windows.Forms;

namespace NordeTro.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this plugin: its window icon and toolbar,
    /// filter and grid images. The pictures are not shipped, so each name gives a blank placeholder;
    /// the tick columns' two images are drawn as an empty and a ticked check box.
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

        static Bitmap CheckBox(ButtonState zustand)
        {
            // the tick columns' two states, drawn as a check box
            Bitmap bild = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bild))
                ControlPaint.DrawCheckBox(g, 1, 1, 14, 14, zustand);
            return bild;
        }

        internal static Icon Brandschutz { get { return Icon.FromHandle(Blank().GetHicon()); } }
        internal static Bitmap Filter2HS { get { return Blank(); } }
        internal static Bitmap FilterEntfernen { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap Haken { get { return CheckBox(ButtonState.Checked); } }
        internal static Bitmap Kasten { get { return CheckBox(ButtonState.Normal); } }
        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap WarningHS { get { return Blank(); } }
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap f_folder { get { return Blank(); } }
        internal static Bitmap f_house { get { return Blank(); } }
        internal static Bitmap fertig { get { return Blank(); } }
        internal static Bitmap male { get { return Blank(); } }
        internal static Bitmap nachschaunoetig { get { return Blank(); } }
        internal static Bitmap photos { get { return Blank(); } }
        internal static Bitmap pin_red { get { return Blank(); } }
        internal static Bitmap rauteAdd { get { return Blank(); } }
        internal static Bitmap report { get { return Blank(); } }
        internal static Bitmap trans16 { get { return Blank(); } }
        internal static Bitmap user { get { return Blank(); } }
        internal static Bitmap user_add { get { return Blank(); } }
        internal static Bitmap user_go { get { return Blank(); } }
    }
}
