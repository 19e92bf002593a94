using System.Drawing;

namespace NorveLix.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this plugin: its window icon and toolbar
    /// and grid images. The pictures are not shipped, so each name gives a blank placeholder.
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

        internal static Icon reports { get { return Icon.FromHandle(Blank().GetHicon()); } }
        internal static Bitmap reports_03 { get { return Blank(); } }
        internal static Bitmap excel { get { return Blank(); } }
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap Selektion { get { return Blank(); } }
        internal static Bitmap trans16 { get { return Blank(); } }
        internal static Bitmap inventar_03_16 { get { return Blank(); } }
        internal static Bitmap personal_03_16 { get { return Blank(); } }
    }
}
