using System.Drawing;

namespace LanmeDex.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class of this plugin: the first commit has none of its
    /// pictures. Each image the code reads is a blank placeholder.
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

        internal static Icon ausweis { get { return Icon.FromHandle(Blank().GetHicon()); } }
        internal static Bitmap Dienstausweise_03 { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap GlobalPrint { get { return Blank(); } }
        internal static Bitmap WarningHSRed { get { return Blank(); } }
        internal static Bitmap help { get { return Blank(); } }
    }
}
