/*
 * Exposes named images as static properties that all return a newly drawn light square with a grey
 * one-pixel frame. Bitmap properties call Blank directly, and Icon properties first turn such a
 * bitmap into an icon handle. Nothing is cached, so each property read draws a new image and
 * returns a different object. Two reads of the same name therefore never compare equal by
 * reference.
 */
using System.Drawing;

namespace ZenraVo.CTR.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of this library: the images the controls read.
    /// The pictures themselves are not shipped, so each name gives a blank 16x16 placeholder.
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// Each call creates and returns a new 16x16 bitmap that only the caller holds, so
        /// disposing it affects no other user.
        /// </summary>
        static Bitmap Blank()
        {
            // a visible placeholder for the missing art: a light square with a thin border
            Bitmap bild = new Bitmap(16, 16);
            // The Graphics is disposed before the bitmap is returned, which ends drawing on it
            // while the bitmap itself stays valid.
            using (Graphics g = Graphics.FromImage(bild))
            {
                g.Clear(Color.WhiteSmoke);
                // DrawRectangle covers x to x + width, so a width of 15 puts the frame on pixels 0
                // and 15, the outermost row and column of the 16-pixel bitmap.
                g.DrawRectangle(Pens.Gray, 0, 0, bild.Width - 1, bild.Height - 1);
            }
            return bild;
        }
        /// <summary>
        /// The icon is made from the handle of a freshly drawn bitmap, so icons and bitmaps show
        /// the same picture.
        /// </summary>
        static Icon BlankIcon() { return Icon.FromHandle(Blank().GetHicon()); }

        /// <summary>
        /// Every getter below draws a new image on each read, so a caller that needs the same
        /// instance twice has to keep the first result.
        /// </summary>
        public static Bitmap ActualSizeHS { get { return Blank(); } }
        public static Bitmap add { get { return Blank(); } }
        /// <summary>
        /// The Icon-typed names (ausfuehren, Frau, Mann, PruefungNichtOK, PruefungOK) go through
        /// BlankIcon; every other name returns a Bitmap.
        /// </summary>
        public static Icon ausfuehren { get { return BlankIcon(); } }
        public static Bitmap barcode { get { return Blank(); } }
        public static Bitmap bearbeiten { get { return Blank(); } }
        public static Bitmap brandschau { get { return Blank(); } }
        public static Bitmap Buchung { get { return Blank(); } }
        public static Bitmap BuilderDialog_add { get { return Blank(); } }
        public static Bitmap BuilderDialog_movedown { get { return Blank(); } }
        public static Bitmap BuilderDialog_moveup { get { return Blank(); } }
        public static Bitmap BuilderDialog_remove { get { return Blank(); } }
        public static Bitmap cancel { get { return Blank(); } }
        public static Bitmap delete { get { return Blank(); } }
        public static Bitmap doktorhut_Icon { get { return Blank(); } }
        public static Bitmap excel { get { return Blank(); } }
        public static Bitmap ExpirationHS { get { return Blank(); } }
        public static Bitmap ExpirationHSGruen { get { return Blank(); } }
        public static Bitmap ExpirationHSRot { get { return Blank(); } }
        public static Bitmap f_chart_organisation { get { return Blank(); } }
        public static Bitmap f_chart_organisation_delete { get { return Blank(); } }
        public static Bitmap f_folder { get { return Blank(); } }
        public static Bitmap f_folder_delete { get { return Blank(); } }
        public static Bitmap f_house { get { return Blank(); } }
        public static Bitmap f_house1 { get { return Blank(); } }
        public static Bitmap f_houseInaktiv { get { return Blank(); } }
        public static Bitmap f_houseSW { get { return Blank(); } }
        public static Bitmap f_houseSWInaktiv { get { return Blank(); } }
        public static Bitmap f_lorry { get { return Blank(); } }
        public static Bitmap f_lorryInaktiv { get { return Blank(); } }
        public static Bitmap f_lorrySW { get { return Blank(); } }
        public static Bitmap f_pencil { get { return Blank(); } }
        public static Bitmap Filter2HS { get { return Blank(); } }
        public static Bitmap FilterEntfernen { get { return Blank(); } }
        public static Bitmap flag_gray { get { return Blank(); } }
        public static Bitmap flag_green { get { return Blank(); } }
        public static Bitmap flag_red { get { return Blank(); } }
        public static Bitmap flag_yellow { get { return Blank(); } }
        public static Icon Frau { get { return BlankIcon(); } }
        public static Bitmap gesperrt { get { return Blank(); } }
        public static Bitmap GlobalGreenBullet { get { return Blank(); } }
        public static Bitmap GlobalRedBullet { get { return Blank(); } }
        public static Bitmap Lehrgang { get { return Blank(); } }
        public static Icon Mann { get { return BlankIcon(); } }
        public static Bitmap MonthlyViewHS { get { return Blank(); } }
        public static Bitmap nachschaunoetig { get { return Blank(); } }
        public static Bitmap NoteHS { get { return Blank(); } }
        public static Bitmap papierkorb { get { return Blank(); } }
        public static Icon PruefungNichtOK { get { return BlankIcon(); } }
        public static Icon PruefungOK { get { return BlankIcon(); } }
        public static Bitmap RepeatHS { get { return Blank(); } }
        public static Bitmap RightArrow2HS { get { return Blank(); } }
        public static Bitmap Selektion { get { return Blank(); } }
        public static Bitmap SelektionPlus { get { return Blank(); } }
        public static Bitmap stellungnahme { get { return Blank(); } }
        public static Bitmap Upload { get { return Blank(); } }
        public static Bitmap WarningHS { get { return Blank(); } }
        public static Bitmap WarningHSRed { get { return Blank(); } }
    }
}
