using System.Drawing;

namespace GalviZo.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this plugin: the first commit has none of
    /// its pictures, so each image the code reads (the start-page tile) is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank()
        {
            // a visible placeholder for the missing art: a light square with a thin border
            Bitmap bild = new Bitmap(48, 48);
            using (Graphics g = Graphics.FromImage(bild))
            {
                g.Clear(Color.WhiteSmoke);
                g.DrawRectangle(Pens.Gray, 0, 0, bild.Width - 1, bild.Height - 1);
            }
            return bild;
        }

        internal static Bitmap mod_SeeKuhTest { get { return Blank(); } }
        internal static Bitmap mod_SeeKuhTest_Hover { get { return Blank(); } }
    }
}
