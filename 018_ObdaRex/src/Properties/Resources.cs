using System.Drawing;
using System.Windows.Forms;

namespace ObdaRex.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class: the first commit has none of its images.
    /// The tick column's two images are drawn as an empty and a ticked check box (a new one on
    /// each read, as the designer's class hands out).
    /// </summary>
    internal class Resources
    {
        private static Bitmap CheckBox(ButtonState zustand)
        {
            // the tick column's two states, drawn as a check box
            Bitmap bild = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bild))
                ControlPaint.DrawCheckBox(g, 1, 1, 14, 14, zustand);
            return bild;
        }

        internal static Bitmap Kasten { get { return CheckBox(ButtonState.Normal); } }
        internal static Bitmap Haken { get { return CheckBox(ButtonState.Checked); } }
    }
}
