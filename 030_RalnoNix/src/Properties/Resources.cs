using System.Drawing;

namespace RalnoNix.Properties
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

        internal static Icon Lehrgang2 { get { return Icon.FromHandle(Blank().GetHicon()); } }
        internal static Bitmap Lehrgang { get { return Blank(); } }
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap GlobalSave { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap ansicht { get { return Blank(); } }
        internal static Bitmap listenansicht { get { return Blank(); } }
        internal static Bitmap Monatsansicht { get { return Blank(); } }
        internal static Bitmap oeffnen { get { return Blank(); } }
    }
}
