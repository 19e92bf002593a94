using System.Drawing;

namespace LanvaFen.CTR.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this library: the images the control reads.
    /// The pictures themselves are not shipped, so each name gives a blank 16x16 placeholder.
    /// </summary>
    public class Resources
    {
        static Bitmap Blank() { return new Bitmap(16, 16); }

        public static Bitmap f_pencil { get { return Blank(); } }
        public static Bitmap WarningHSRed1 { get { return Blank(); } }
    }
}
