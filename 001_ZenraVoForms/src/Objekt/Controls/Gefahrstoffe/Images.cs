using System.Drawing;

namespace ZenraVo.Forms.Objekt.Controls.Gefahrstoffe
{
    /// <summary>
    /// Steht für die Bildressourcen der Gefahrstoffe (ADR-Gefahrzettel, NFPA-Diamant und seine
    /// Symbole), die der erste Stand nicht enthält: jedes Bild ist ein leerer Platzhalter, bei
    /// jedem Lesen ein neuer (NFPAImageCreator zeichnet in den Diamanten).
    /// </summary>
    internal class Images
    {
        private static Bitmap Blank()
        {
            // a visible placeholder for the missing art: a light square with a thin border
            Bitmap bild = new Bitmap(200, 200);
            using (Graphics g = Graphics.FromImage(bild))
            {
                g.Clear(Color.WhiteSmoke);
                g.DrawRectangle(Pens.Gray, 0, 0, bild.Width - 1, bild.Height - 1);
            }
            return bild;
        }

        internal static Bitmap Acid { get { return Blank(); } }
        internal static Bitmap Bio { get { return Blank(); } }
        internal static Bitmap Cor { get { return Blank(); } }
        internal static Bitmap Dangclass1 { get { return Blank(); } }
        internal static Bitmap Dangclass2_1 { get { return Blank(); } }
        internal static Bitmap Dangclass2_2 { get { return Blank(); } }
        internal static Bitmap Dangclass2_3 { get { return Blank(); } }
        internal static Bitmap Dangclass3 { get { return Blank(); } }
        internal static Bitmap Dangclass4_1 { get { return Blank(); } }
        internal static Bitmap Dangclass4_2 { get { return Blank(); } }
        internal static Bitmap Dangclass4_3 { get { return Blank(); } }
        internal static Bitmap Dangclass5_1 { get { return Blank(); } }
        internal static Bitmap Dangclass5_2 { get { return Blank(); } }
        internal static Bitmap Dangclass6_1 { get { return Blank(); } }
        internal static Bitmap Dangclass6_2 { get { return Blank(); } }
        internal static Bitmap Dangclass7 { get { return Blank(); } }
        internal static Bitmap Dangclass8 { get { return Blank(); } }
        internal static Bitmap Dangclass9 { get { return Blank(); } }
        internal static Bitmap DiamantLeer { get { return Blank(); } }
        internal static Bitmap Fluegelrad { get { return Blank(); } }
        internal static Bitmap Gefahrendiamant { get { return Blank(); } }
        internal static Bitmap KW { get { return Blank(); } }
        internal static Bitmap Ox { get { return Blank(); } }
    }
}
