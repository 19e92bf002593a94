using System.Drawing;

namespace LanmeDex.Properties
{
    /// <summary>
    /// The resource class of this plugin: its pictures are not shipped, so each image the code
    /// reads is a blank placeholder.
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

        internal static Icon ausweis { get { return Icon.FromHandle(Blank().GetHicon()); } }
        internal static Bitmap Dienstausweise_03 { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap GlobalPrint { get { return Blank(); } }
        internal static Bitmap WarningHSRed { get { return Blank(); } }
        internal static Bitmap help { get { return Blank(); } }
    }
}
