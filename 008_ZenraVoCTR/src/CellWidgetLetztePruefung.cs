/*
 * Draws a check-result icon before the text of a cell bound to a DataRow with a LastPruefErgebnis
 * column. PaintText maps result 1 to the PruefungOK bitmap and 2 to PruefungNichtOK, each with its
 * own tooltip, then draws the text shifted past the icon. The layout matches the Brandschau cell:
 * a 15-pixel square icon sits 8 pixels in, and the text starts 23 pixels right of the bounds' left
 * edge.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using Infralution.Controls;
using System.Data;
using ZenraVo.BLL; 


namespace ZenraVo.CTR
{
    class CellWidgetLetztePruefung : CellWidget, ICellWidget
    {
        /***************************************************************************
         * Attribute                                                                *
         ***************************************************************************/
        private int imageWidth;
        private Image imgPruefungOK = null;
        private Image imgPruefungNichtOK = null;

        /***************************************************************************
         * Konstruktoren                                                            *
         ***************************************************************************/
        public CellWidgetLetztePruefung(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            // The bitmaps are made once in the constructor and reused for every paint; 15 is both
            // the icon size and the text shift.
            imgPruefungOK = Properties.Resources.PruefungOK.ToBitmap();
            imgPruefungNichtOK = Properties.Resources.PruefungNichtOK.ToBitmap();
            imageWidth = 15;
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
            // With no row item nothing at all is drawn, not even the text.
            if (this.Row.Item != null)
            {
                // The cast needs a DataRow whose table has a LastPruefErgebnis column, or the
                // indexer throws.
                DataRow r = (DataRow)this.Row.Item;
                if (r["LastPruefErgebnis"] != System.DBNull.Value)
                {
                    if (r["LastPruefErgebnis"] != null)
                    {
                        int ergebnis = System.Convert.ToInt32(r["LastPruefErgebnis"]);
                        // Only 1 and 2 draw an icon; other values draw none and leave the tooltip
                        // as it was.
                        if (ergebnis == 1)
                        {
                            DrawingUtilities.DrawImage(graphics, imgPruefungOK, new Rectangle(bounds.X + 8, bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                            this.CellData.ToolTip = "Prüfung ohne Mängel abgeschlossen";
                        }
                        else if (ergebnis == 2)
                        {
                            DrawingUtilities.DrawImage(graphics, imgPruefungNichtOK, new Rectangle(bounds.X + 8, bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                            this.CellData.ToolTip = "Prüfung mit Mängeln abgeschlossen";
                        }
                    }
                }
                // The shift happens whenever a row exists, so rows without a result keep the same
                // text position as rows with an icon. The width shrinks by 15 only, not by the
                // extra 8 added to X below.
                bounds.X += imageWidth;
                bounds.Width -= imageWidth;
                style.DrawString(graphics, this.Text, new Rectangle(bounds.X + 8, bounds.Y, bounds.Width, bounds.Height)); ;
            }
        }
    }
}
