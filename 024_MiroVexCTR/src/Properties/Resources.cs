using System.Drawing;

namespace MiroVex.CTR.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class: the first commit has none of its images.
    /// Every image the code reads is a blank placeholder.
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

        internal static Bitmap GlobalSave { get { return Blank(); } }
        internal static Bitmap scanner { get { return Blank(); } }
    }
}
