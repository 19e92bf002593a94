/*
 * Serves every image, icon and text the program asks for by name, with every image drawn in code
 * at the moment of the read. Each image property calls one of three private makers: Blank paints a
 * 16 by 16 light square with a gray frame, BlankIcon turns such a square into an Icon, and
 * CheckBox paints a ticked or an empty check box. Three background bitmaps are created with
 * nothing drawn on them, and every text property returns null. Nothing is cached and no state is
 * shared, so properties can be read in any order, and each read hands back a new object that the
 * caller owns.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class: the first commit has none of its images or
    /// texts. Every image the code reads is a blank placeholder (a new one on each read, as the
    /// designer's class hands out), every text is null; the tick columns' two images are drawn as
    /// an empty and a ticked check box.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Returns a fresh 16 by 16 bitmap filled with WhiteSmoke and framed in gray. Almost every
        /// image property below returns this same picture, so properties with different names give
        /// images that look identical.
        /// </summary>
        private static Bitmap Blank()
        {
            // a visible placeholder for the missing art: a light square with a thin border
            Bitmap bild = new Bitmap(16, 16);
            // The using block disposes the Graphics before the bitmap is returned, so the caller
            // gets a bitmap with no drawing surface still attached to it.
            using (Graphics g = Graphics.FromImage(bild))
            {
                // Clear paints all 256 pixels first, so the frame drawn next sits on an opaque
                // background rather than on the new bitmap's transparent pixels.
                g.Clear(Color.WhiteSmoke);
                // A one-pixel pen draws on the rectangle's last column and row, so each size is
                // reduced by one. With Width 16 the frame runs from 0 to 15 and all four sides
                // land inside the bitmap. Passing 16 would put the right and bottom edges at 16,
                // outside the bitmap, and they would not show.
                g.DrawRectangle(Pens.Gray, 0, 0, bild.Width - 1, bild.Height - 1);
            }
            return bild;
        }
        /// <summary>
        /// Wraps the HICON that GetHicon makes from a new Blank bitmap, so the icon shows the same
        /// framed square at 16 by 16. Every Icon-typed property in the class goes through here.
        /// </summary>
        private static Icon BlankIcon() { return Icon.FromHandle(Blank().GetHicon()); }

        /// <summary>
        /// Draws one check box in the system's check box style for the given state. Only
        /// ButtonState.Checked and ButtonState.Normal are passed in, by Haken and Kasten.
        /// </summary>
        private static Bitmap CheckBox(ButtonState zustand)
        {
            // the tick columns' two states, drawn as a check box
            Bitmap bild = new Bitmap(16, 16);
            // Placing the box at (1,1) with size 14 leaves a one-pixel edge on each side, since 1
            // + 14 + 1 = 16. That edge stays transparent because nothing else draws on the bitmap.
            using (Graphics g = Graphics.FromImage(bild))
                ControlPaint.DrawCheckBox(g, 1, 1, 14, 14, zustand);
            return bild;
        }

        /// <summary>
        /// Every getter from here on runs its maker again on each read, so two reads of add return
        /// two different Bitmap objects. Code that compares images by reference, or must dispose
        /// the one it assigned, has to keep the exact instance it read.
        /// </summary>
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap ansicht { get { return Blank(); } }
        /// <summary>
        /// Typed Icon rather than Bitmap, so it can be assigned wherever an Icon is required. It
        /// shows the same framed square as the bitmaps.
        /// </summary>
        internal static Icon arbeitsberichte { get { return BlankIcon(); } }
        internal static Bitmap arrow_refresh { get { return Blank(); } }
        internal static Bitmap attribute { get { return Blank(); } }
        internal static Bitmap attributzuweisung_aufheben { get { return Blank(); } }
        internal static Bitmap attributzuweisung_neu { get { return Blank(); } }
        internal static Bitmap b2_business_w_w { get { return Blank(); } }
        /// <summary>
        /// Unlike the Blank properties, no Graphics ever touches this bitmap, so it has neither the
        /// fill nor the gray frame.
        /// </summary>
        internal static Bitmap Background_NoHiveShadow { get { return new Bitmap(16, 16); } } // a background: stays transparent
        internal static Bitmap barcode { get { return Blank(); } }
        internal static Bitmap beladung_umbuchen { get { return Blank(); } }
        internal static Bitmap berechtigungen { get { return Blank(); } }
        internal static Bitmap bestandskontrolle { get { return Blank(); } }
        internal static Bitmap BuilderDialog_movedown { get { return Blank(); } }
        internal static Bitmap BuilderDialog_moveup { get { return Blank(); } }
        internal static Bitmap bullet_go { get { return Blank(); } }
        internal static Bitmap close_widget { get { return Blank(); } }
        internal static Icon data_bee_32x32 { get { return BlankIcon(); } }
        internal static Bitmap databee_Logo_Bericht { get { return Blank(); } }
        internal static Bitmap databee_Logo_NoOutline { get { return Blank(); } }
        internal static Bitmap databee_Logo_TopLeft { get { return Blank(); } }
        internal static Bitmap DataContainer_MoveNextHS { get { return Blank(); } }
        internal static Bitmap DataContainer_MovePreviousHS { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap dokumentenart { get { return Blank(); } }
        internal static Bitmap dynliste { get { return Blank(); } }
        internal static Bitmap dynlistezuweisung_aufheben { get { return Blank(); } }
        internal static Bitmap dynlistezuweisung_neu { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap Edit_UndoHS { get { return Blank(); } }
        internal static Bitmap excel { get { return Blank(); } }
        /// <summary>
        /// The f_ images are all the framed square. Related names such as f_cart, f_cart_put and
        /// f_cart_remove cannot be told apart on screen.
        /// </summary>
        internal static Bitmap f_bell { get { return Blank(); } }
        internal static Bitmap f_cart { get { return Blank(); } }
        internal static Bitmap f_cart_put { get { return Blank(); } }
        internal static Bitmap f_cart_remove { get { return Blank(); } }
        internal static Bitmap f_chart_organisation { get { return Blank(); } }
        internal static Bitmap f_cog { get { return Blank(); } }
        internal static Bitmap f_folder { get { return Blank(); } }
        internal static Bitmap f_folder_delete { get { return Blank(); } }
        internal static Bitmap f_house { get { return Blank(); } }
        internal static Bitmap f_lorry { get { return Blank(); } }
        internal static Bitmap f_money { get { return Blank(); } }
        internal static Bitmap f_money_delete { get { return Blank(); } }
        internal static Bitmap f_monitor { get { return Blank(); } }
        internal static Bitmap f_plugin { get { return Blank(); } }
        internal static Bitmap Filter2HS { get { return Blank(); } }
        internal static Bitmap FilterEntfernen { get { return Blank(); } }
        /// <summary>
        /// flag_green and flag_green_16 are both 16 by 16, so they match in size as well as in
        /// look.
        /// </summary>
        internal static Bitmap flag_green { get { return Blank(); } }
        internal static Bitmap flag_green_16 { get { return Blank(); } }
        internal static Bitmap flag_red { get { return Blank(); } }
        internal static Icon Frau { get { return BlankIcon(); } }
        internal static Bitmap Gefahrendiamant { get { return Blank(); } }
        internal static Bitmap GlobalAnsicht { get { return Blank(); } }
        internal static Bitmap GlobalBuilding { get { return Blank(); } }
        internal static Bitmap GlobalCopy { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap GlobalEdit { get { return Blank(); } }
        /// <summary>
        /// GlobalGreenBullet and GlobalRedBullet both come from Blank, so they carry no colour
        /// difference.
        /// </summary>
        internal static Bitmap GlobalGreenBullet { get { return Blank(); } }
        internal static Bitmap GlobalGroup_inaktiv { get { return Blank(); } }
        internal static Bitmap GlobalGroupICO { get { return Blank(); } }
        internal static Bitmap GlobalNew { get { return Blank(); } }
        internal static Bitmap GlobalOK { get { return Blank(); } }
        internal static Bitmap GlobalPrint { get { return Blank(); } }
        internal static Bitmap GlobalRedBullet { get { return Blank(); } }
        internal static Bitmap GlobalSave { get { return Blank(); } }
        internal static Bitmap GlobalSearch { get { return Blank(); } }
        internal static Bitmap grund { get { return Blank(); } }
        /// <summary>
        /// Haken uses ButtonState.Checked and Kasten uses ButtonState.Normal. Together they are the
        /// only pair of images in the class whose content differs from each other and from the
        /// framed square.
        /// </summary>
        internal static Bitmap Haken { get { return CheckBox(ButtonState.Checked); } }
        internal static Bitmap help { get { return Blank(); } }
        /// <summary>
        /// The three help_ texts return null on every read. Calling a member such as Length or
        /// Split on the result throws NullReferenceException, while assigning it to a control's
        /// Text leaves that text empty.
        /// </summary>
        internal static string help_EinsatzrelevanteDokumente { get { return null; } }
        internal static string help_EinsatzrelevanteFelder { get { return null; } }
        internal static string help_EinsatzrelevanteGefahrstoffe { get { return null; } }
        internal static Bitmap HiveSchattenEinzeln { get { return new Bitmap(16, 16); } } // a background: stays transparent
        /// <summary>
        /// inventar, lehrgang, Mann, Mann2, objekte, personal, PruefungBild and pruefungen are all
        /// built by BlankIcon, so each read makes a new Icon with the same picture.
        /// </summary>
        internal static Icon inventar { get { return BlankIcon(); } }
        internal static Bitmap Kasten { get { return CheckBox(ButtonState.Normal); } }
        internal static Bitmap kontaktfeld { get { return Blank(); } }
        internal static Bitmap kopieren { get { return Blank(); } }
        internal static Icon lehrgang { get { return BlankIcon(); } }
        /// <summary>
        /// Login is the third bitmap that is made with no drawing. Like every image here, its size
        /// is fixed at 16 by 16.
        /// </summary>
        internal static Bitmap Login { get { return new Bitmap(16, 16); } } // a background: stays transparent
        internal static Bitmap lorry_add { get { return Blank(); } }
        /// <summary>
        /// The left and right navigation images and their Hover and Hover_Neutral variants all come
        /// from Blank, so switching between them changes nothing visible.
        /// </summary>
        internal static Bitmap MainNav_Left { get { return Blank(); } }
        internal static Bitmap MainNav_Left_Hover { get { return Blank(); } }
        internal static Bitmap MainNav_Left_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap MainNav_Right { get { return Blank(); } }
        internal static Bitmap MainNav_Right_Hover { get { return Blank(); } }
        internal static Bitmap MainNav_Right_Hover_Neutral { get { return Blank(); } }
        internal static Icon Mann { get { return BlankIcon(); } }
        internal static Icon Mann2 { get { return BlankIcon(); } }
        /// <summary>
        /// MannDeaktiviert is a Bitmap, whereas Mann and Mann2 are Icons. All three show the framed
        /// square.
        /// </summary>
        internal static Bitmap MannDeaktiviert { get { return Blank(); } }
        internal static Bitmap maske { get { return Blank(); } }
        internal static Bitmap maskezuweisung_aufheben { get { return Blank(); } }
        internal static Bitmap maskezuweisung_neu { get { return Blank(); } }
        /// <summary>
        /// Each mod_ name comes as a set of three: the base name, _Hover and _Hover_Neutral. All
        /// three read through Blank, so swapping among them shows the same picture in every state.
        /// </summary>
        internal static Bitmap mod_Arbeitsberichte { get { return Blank(); } }
        internal static Bitmap mod_Arbeitsberichte_Hover { get { return Blank(); } }
        internal static Bitmap mod_Arbeitsberichte_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Barcode { get { return Blank(); } }
        internal static Bitmap mod_Barcode_Hover { get { return Blank(); } }
        internal static Bitmap mod_Barcode_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Barcodedrucker { get { return Blank(); } }
        internal static Bitmap mod_Barcodedrucker_Hover { get { return Blank(); } }
        internal static Bitmap mod_Barcodedrucker_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Berichte { get { return Blank(); } }
        internal static Bitmap mod_Berichte_Hover { get { return Blank(); } }
        internal static Bitmap mod_Berichte_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Bestellwesen { get { return Blank(); } }
        internal static Bitmap mod_Bestellwesen_Hover { get { return Blank(); } }
        internal static Bitmap mod_Bestellwesen_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Brandschutz { get { return Blank(); } }
        internal static Bitmap mod_Brandschutz_Hover { get { return Blank(); } }
        internal static Bitmap mod_Brandschutz_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Brivaza { get { return Blank(); } }
        internal static Bitmap mod_Brivaza_Hover { get { return Blank(); } }
        internal static Bitmap mod_Brivaza_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Buchungen { get { return Blank(); } }
        internal static Bitmap mod_Buchungen_Hover { get { return Blank(); } }
        internal static Bitmap mod_Buchungen_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Dateisuche { get { return Blank(); } }
        internal static Bitmap mod_Dateisuche_Hover { get { return Blank(); } }
        internal static Bitmap mod_Dateisuche_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Dienstbuch { get { return Blank(); } }
        internal static Bitmap mod_Dienstbuch_Hover { get { return Blank(); } }
        internal static Bitmap mod_Dienstbuch_Hover_Neutral { get { return Blank(); } }
        /// <summary>
        /// Identifiers with umlauts, such as mod_Einsätze, are valid C# names and are read like any
        /// other property.
        /// </summary>
        internal static Bitmap mod_Einsätze { get { return Blank(); } }
        internal static Bitmap mod_Einsätze_Hover { get { return Blank(); } }
        internal static Bitmap mod_Einsätze_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Inventar { get { return Blank(); } }
        internal static Bitmap mod_Inventar_Hover { get { return Blank(); } }
        internal static Bitmap mod_Inventar_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Inventarimporter { get { return Blank(); } }
        internal static Bitmap mod_Inventarimporter_Hover { get { return Blank(); } }
        internal static Bitmap mod_Inventarimporter_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Kleiderkammer { get { return Blank(); } }
        internal static Bitmap mod_Kleiderkammer_Hover { get { return Blank(); } }
        internal static Bitmap mod_Kleiderkammer_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Lehrgangsverwaltung { get { return Blank(); } }
        internal static Bitmap mod_Lehrgangsverwaltung_Hover { get { return Blank(); } }
        internal static Bitmap mod_Lehrgangsverwaltung_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Objekte { get { return Blank(); } }
        internal static Bitmap mod_Objekte_Hover { get { return Blank(); } }
        internal static Bitmap mod_Objekte_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Personal { get { return Blank(); } }
        internal static Bitmap mod_Personal_Hover { get { return Blank(); } }
        internal static Bitmap mod_Personal_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Planstellen { get { return Blank(); } }
        internal static Bitmap mod_Planstellen_Hover { get { return Blank(); } }
        internal static Bitmap mod_Planstellen_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Prüfimporter { get { return Blank(); } }
        internal static Bitmap mod_Prüfimporter_Hover { get { return Blank(); } }
        internal static Bitmap mod_Prüfimporter_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Prüftermine { get { return Blank(); } }
        internal static Bitmap mod_Prüftermine_Hover { get { return Blank(); } }
        internal static Bitmap mod_Prüftermine_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Schlüssel { get { return Blank(); } }
        internal static Bitmap mod_Schlüssel_Hover { get { return Blank(); } }
        internal static Bitmap mod_Schlüssel_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Schulungsmaterialien { get { return Blank(); } }
        internal static Bitmap mod_Schulungsmaterialien_Hover { get { return Blank(); } }
        internal static Bitmap mod_Schulungsmaterialien_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Standorte { get { return Blank(); } }
        internal static Bitmap mod_Standorte_Hover { get { return Blank(); } }
        internal static Bitmap mod_Standorte_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Umbuchen { get { return Blank(); } }
        internal static Bitmap mod_Umbuchen_Hover { get { return Blank(); } }
        internal static Bitmap mod_Umbuchen_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap mod_Wache { get { return Blank(); } }
        internal static Bitmap mod_Wache_Hover { get { return Blank(); } }
        internal static Bitmap mod_Wache_Hover_Neutral { get { return Blank(); } }
        internal static Bitmap nachschaunoetig { get { return Blank(); } }
        /// <summary>
        /// objekte is an Icon while objekte_03 is a Bitmap. Both show the framed square, but
        /// callers must use the type they expect.
        /// </summary>
        internal static Icon objekte { get { return BlankIcon(); } }
        internal static Bitmap objekte_03 { get { return Blank(); } }
        internal static Bitmap oeffnen { get { return Blank(); } }
        internal static Icon personal { get { return BlankIcon(); } }
        internal static Bitmap phone { get { return Blank(); } }
        internal static Bitmap phone_delete { get { return Blank(); } }
        internal static Icon PruefungBild { get { return BlankIcon(); } }
        internal static Icon pruefungen { get { return BlankIcon(); } }
        /// <summary>
        /// PruefungNichtOK and PruefungOK return identical images, so the picture alone does not
        /// show which of the two was chosen.
        /// </summary>
        internal static Bitmap PruefungNichtOK { get { return Blank(); } }
        internal static Bitmap PruefungOK { get { return Blank(); } }
        /// <summary>
        /// Relationen is the one text outside the help_ group, and it is likewise null on every
        /// read.
        /// </summary>
        internal static string Relationen { get { return null; } }
        internal static Bitmap schloss { get { return Blank(); } }
        internal static Bitmap Selektion { get { return Blank(); } }
        /// <summary>
        /// Splash and SplashNeutral are both the 16 by 16 framed square, with no difference in size
        /// or look.
        /// </summary>
        internal static Bitmap Splash { get { return Blank(); } }
        internal static Bitmap SplashNeutral { get { return Blank(); } }
        internal static Bitmap stellungnahme_add { get { return Blank(); } }
        /// <summary>
        /// SubNav and its Active, Hover and _Neutral variants all come from Blank, so every state
        /// of this navigation looks the same.
        /// </summary>
        internal static Bitmap SubNav { get { return Blank(); } }
        internal static Bitmap SubNavActive { get { return Blank(); } }
        internal static Bitmap SubNavActive_Neutral { get { return Blank(); } }
        internal static Bitmap SubNavHover { get { return Blank(); } }
        internal static Bitmap SubNavHover_Neutral { get { return Blank(); } }
        internal static Bitmap textfield_barcode { get { return Blank(); } }
        internal static Bitmap textfield_key { get { return Blank(); } }
        internal static Bitmap Upload { get { return Blank(); } }
        /// <summary>
        /// The user_ series (add, delete, edit, go) shares the base user image, and each read still
        /// makes its own bitmap.
        /// </summary>
        internal static Bitmap user { get { return Blank(); } }
        internal static Bitmap user_add { get { return Blank(); } }
        internal static Bitmap user_delete { get { return Blank(); } }
        internal static Bitmap user_edit { get { return Blank(); } }
        internal static Bitmap user_go { get { return Blank(); } }
        internal static Bitmap verwaltung_standard { get { return Blank(); } }
        internal static Bitmap WarningHS { get { return Blank(); } }
        /// <summary>
        /// Window_21 and Window_24 return the same 16 by 16 image.
        /// </summary>
        internal static Bitmap Window_21 { get { return Blank(); } }
        internal static Bitmap Window_24 { get { return Blank(); } }
        /// <summary>
        /// Like every Blank property, this returns a new bitmap on each read. The class has no
        /// fields, so nothing needs setup before the first read or resetting between reads.
        /// </summary>
        internal static Bitmap zenrilix_w_w { get { return Blank(); } }
    }
}
