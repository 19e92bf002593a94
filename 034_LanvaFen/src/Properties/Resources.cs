/*
 * Supplies the images and icons the code reads by name, as static properties. Every read draws a
 * new 16x16 bitmap. Most names get a light square with a grey border; Haken and FlagGreen give a
 * ticked check box, and Kasten and FlagRed an empty one. Icons are made from the same square.
 * Nothing is cached, so two reads of the same name never share an object.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LanvaFen.Properties
{
    /// <summary>
    /// Stands in for the designer-made resource class of the plugin: the images and icons the code reads.
    /// The pictures themselves are not shipped, so each name gives a blank 16x16 placeholder; the tick
    /// columns' images (Haken and Kasten, FlagGreen and FlagRed) are drawn as a ticked and an empty check box.
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// Returns a new bitmap on each call; nothing else keeps a reference to it.
        /// </summary>
        static Bitmap Blank()
        {
            // a visible placeholder for the missing art: a light square with a thin border
            Bitmap bild = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bild))
            {
                g.Clear(Color.WhiteSmoke);
                // Width and height minus one keep the border inside the bitmap, because
                // DrawRectangle covers one pixel more than its size: 0 to 15 on a 16-pixel square.
                g.DrawRectangle(Pens.Gray, 0, 0, bild.Width - 1, bild.Height - 1);
            }
            return bild;
        }

        /// <summary>
        /// GetHicon turns a freshly drawn square into an icon handle, which Icon.FromHandle wraps.
        /// </summary>
        static Icon BlankIcon() { return Icon.FromHandle(Blank().GetHicon()); }

        static Bitmap CheckBox(ButtonState zustand)
        {
            // the tick columns' two states, drawn as a check box
            Bitmap bild = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bild))
                ControlPaint.DrawCheckBox(g, 1, 1, 14, 14, zustand);
            return bild;
        }

        /// <summary>
        /// The @ only escapes the identifier; the property's name is add.
        /// </summary>
        public static Bitmap @add { get { return Blank(); } }
        public static Bitmap ansicht { get { return Blank(); } }
        public static Bitmap arrow_refresh { get { return Blank(); } }
        public static Bitmap calendar_edit { get { return Blank(); } }
        public static Bitmap calendar_view_day { get { return Blank(); } }
        public static Bitmap DataContainer_MoveNextHS { get { return Blank(); } }
        public static Bitmap DataContainer_MovePreviousHS { get { return Blank(); } }
        public static Bitmap delete { get { return Blank(); } }
        public static Bitmap edit { get { return Blank(); } }
        public static Bitmap excel { get { return Blank(); } }
        public static Bitmap ExpirationHS { get { return Blank(); } }
        public static Bitmap ExpirationHSGruen { get { return Blank(); } }
        public static Bitmap ExpirationHSRot { get { return Blank(); } }
        public static Bitmap f_chart_organisation { get { return Blank(); } }
        public static Bitmap f_folder { get { return Blank(); } }
        public static Bitmap f_house { get { return Blank(); } }
        public static Bitmap f_houseInaktiv { get { return Blank(); } }
        public static Bitmap f_houseSW { get { return Blank(); } }
        public static Bitmap f_houseSWInaktiv { get { return Blank(); } }
        public static Bitmap f_lorry { get { return Blank(); } }
        public static Bitmap f_money { get { return Blank(); } }
        public static Bitmap f_shape_square { get { return Blank(); } }
        public static Bitmap Filter2HS { get { return Blank(); } }
        public static Bitmap FilterEntfernen { get { return Blank(); } }
        /// <summary>
        /// FlagGreen and FlagRed draw the same boxes as Haken and Kasten below: green gives the
        /// ticked box and red the empty one.
        /// </summary>
        public static Bitmap FlagGreen { get { return CheckBox(ButtonState.Checked); } }
        public static Bitmap FlagRed { get { return CheckBox(ButtonState.Normal); } }
        public static Bitmap GlobalAdd { get { return Blank(); } }
        public static Bitmap GlobalCopy { get { return Blank(); } }
        public static Bitmap GlobalDelete { get { return Blank(); } }
        public static Bitmap GlobalEdit { get { return Blank(); } }
        public static Bitmap GlobalGreenBullet { get { return Blank(); } }
        public static Bitmap GlobalOK { get { return Blank(); } }
        public static Bitmap GlobalPrint { get { return Blank(); } }
        public static Bitmap GlobalRedBullet { get { return Blank(); } }
        public static Bitmap GlobalSave { get { return Blank(); } }
        public static Bitmap GlobalSearch { get { return Blank(); } }
        public static Bitmap Haken { get { return CheckBox(ButtonState.Checked); } }
        public static Bitmap Kasten { get { return CheckBox(ButtonState.Normal); } }
        public static Bitmap pruefdef_aktiv { get { return Blank(); } }
        public static Bitmap pruefdef_inaktiv { get { return Blank(); } }
        public static Bitmap Tools { get { return Blank(); } }
        public static Bitmap WarningHS { get { return Blank(); } }
        public static Bitmap WarningHSRed { get { return Blank(); } }
        public static Bitmap zuweisung_aufheben { get { return Blank(); } }
        public static Bitmap zuweisung_neu { get { return Blank(); } }

        /// <summary>
        /// Each icon read builds a new square and a new icon handle.
        /// </summary>
        public static Icon Frau { get { return BlankIcon(); } }
        public static Icon Mann { get { return BlankIcon(); } }
        public static Icon Mann2 { get { return BlankIcon(); } }
        public static Icon PruefungNichtOK { get { return BlankIcon(); } }
        public static Icon PruefungOK { get { return BlankIcon(); } }
        public static Icon prüfungen { get { return BlankIcon(); } }
    }
}
