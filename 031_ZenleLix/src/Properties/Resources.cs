using System.Drawing;

namespace ZenleLix.Properties
{
    /// <summary>
    /// The resource class of this plugin: its images are not shipped.
    /// The action icon is a blank placeholder (a new one on each read, as the designer's class
    /// hands out).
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

        internal static Bitmap table { get { return Blank(); } }
    }
}
