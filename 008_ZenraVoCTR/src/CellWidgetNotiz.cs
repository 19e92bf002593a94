/*
 * Draws an icon chosen from the row's Ergebnis or Typ value before a cell's text. When the row's
 * table has an Ergebnis column, value 1 draws the flag_green bitmap and 2 the RepeatHS bitmap.
 * Otherwise a Typ column picks RightArrow2HS for H and NoteHS for N. The icon is placed from the
 * widget's own Bounds, while the text uses the bounds passed to PaintText, shifted by the icon
 * width.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using Infralution.Controls;
using System.Data;


namespace ZenraVo.CTR
{
    class CellWidgetNotiz : CellWidget, ICellWidget
    {

        /***************************************************************************
        * Attribute                                                                *
        ***************************************************************************/
        private int imageWidth;
        private Bitmap imgNotiz = null;
        private Bitmap imgHistory = null;
        private Bitmap imgErgebnisOK = null;
        private Bitmap imgErgebnisWiedervorlage = null;

        /***************************************************************************
         * Konstruktoren                                                            *
         ***************************************************************************/
        public CellWidgetNotiz(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            // The resources are used directly as bitmaps; 14 is the icon's square size and the
            // text shift.
            imgNotiz = Properties.Resources.NoteHS;
            imgHistory = Properties.Resources.RightArrow2HS;
            imgErgebnisWiedervorlage = Properties.Resources.RepeatHS;
            imgErgebnisOK = Properties.Resources.flag_green;
            imageWidth = 14;
        }

        /***************************************************************************
         * Properties                                                               *
         ***************************************************************************/
        public string DrawnText
        {
            get
            {
                return this.Text;
            }
        }

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            this.CellData.AlwaysDisplayToolTip = true;
            // Icons are drawn only when the cell has a value, but the text shift below still
            // applies when it does not.
            if (this.CellData.Value != System.DBNull.Value && this.CellData.Value != null)
            {
                // Row.Item is cast straight to DataRow, so items must be DataRows or null.
                DataRow r = (DataRow)this.Row.Item;
                if (r != null)
                {
                    // The Ergebnis column takes priority. When it exists, Typ is never consulted,
                    // even if Ergebnis is neither 1 nor 2.
                    if (r.Table.Columns.Contains("Ergebnis")) //prüfung
                    {
                        // Comparisons use the string form, so a numeric 1 and the text "1" both
                        // match, while DBNull gives an empty string and matches nothing.
                        if (r["Ergebnis"].ToString().Equals("1"))
                        {
                            // The icon position comes from this.Bounds, one pixel in and two down,
                            // not from the bounds argument.
                            DrawingUtilities.DrawImage(graphics, imgErgebnisOK, new Rectangle(this.Bounds.X +1, this.Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                        }
                        else if (r["Ergebnis"].ToString().Equals("2"))
                        {
                            DrawingUtilities.DrawImage(graphics, imgErgebnisWiedervorlage, new Rectangle(this.Bounds.X + 1, this.Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                        }
                    }
                    else
                    { //notiz oder history
                        if (r.Table.Columns.Contains("Typ"))
                        {
                            // Only H and N draw an icon, and the comparison is case-sensitive.
                            if (r["Typ"].ToString().Equals("H"))
                            {
                                DrawingUtilities.DrawImage(graphics, imgHistory, new Rectangle(this.Bounds.X +1, this.Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                            }
                            else if (r["Typ"].ToString().Equals("N"))
                            {
                                DrawingUtilities.DrawImage(graphics, imgNotiz, new Rectangle(this.Bounds.X+1, this.Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                            }
                        }
                    }
                }
            }
            // The text moves right by 14 pixels with no extra gap, whether or not an icon was
            // drawn.
            bounds.X += imageWidth;
            bounds.Width -= imageWidth;
            style.DrawString(graphics, this.Text, bounds); 
        }
    }
}
