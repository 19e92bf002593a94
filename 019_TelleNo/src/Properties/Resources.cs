using System.Drawing;

namespace TelleNo.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this plugin: the toolbar, filter and
    /// storage-place images. The pictures are not shipped, so each name gives a blank 16x16 placeholder.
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

        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap GlobalSearch { get { return Blank(); } }
        internal static Bitmap Filter2HS { get { return Blank(); } }
        internal static Bitmap FilterEntfernen { get { return Blank(); } }
        internal static Bitmap inventar_03 { get { return Blank(); } }
        internal static Bitmap objekte_03 { get { return Blank(); } }
        internal static Bitmap personal_03 { get { return Blank(); } }
        internal static Bitmap warengruppen { get { return Blank(); } }
    }
}
