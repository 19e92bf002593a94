/*
 * Draws a result icon in front of the text of a cell whose row carries a BrandschauErgebnis value.
 * PaintText reads the bound DataRow and picks the PruefungOK bitmap for result 1 and
 * PruefungNichtOK for result 2, each with its own tooltip. It then draws the text shifted to the
 * right of the icon. Both bitmaps are converted from resources once per widget in the constructor.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using Infralution.Controls;
using System.Data;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    class CellWidgetLetzteBrandschau : CellWidget, ICellWidget
    {
         /***************************************************************************
         * Attribute                                                                *
         ***************************************************************************/
        private int imageWidth;
        private Image imgBrandschauOK = null;
        private Image imgBrandschauNichtOK = null;

        /***************************************************************************
         * Konstruktoren                                                            *
         ***************************************************************************/
        public CellWidgetLetzteBrandschau(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            // The icons are converted once and reused on every paint. imageWidth 15 sets both the
            // icon's square size and the text shift.
            imgBrandschauOK = Properties.Resources.PruefungOK.ToBitmap();
            imgBrandschauNichtOK = Properties.Resources.PruefungNichtOK.ToBitmap();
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
            // The item is cast directly, so it must be a DataRow or null. The row's table must
            // have a BrandschauErgebnis column, or the indexer throws.
            DataRow r = (DataRow)this.Row.Item;
            if (r != null)
            {
                if (r["BrandschauErgebnis"] != System.DBNull.Value)
                {
                    if (r["BrandschauErgebnis"] != null)
                    {
                        int ergebnis = System.Convert.ToInt32(r["BrandschauErgebnis"]);
                        // Only 1 and 2 draw an icon; any other number, or DBNull, draws none and
                        // leaves the previous tooltip unchanged.
                        if (ergebnis == 1)
                        {
                            DrawingUtilities.DrawImage(graphics, imgBrandschauOK, new Rectangle(bounds.X + 8, bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                            this.CellData.ToolTip = "Brandschau ohne Auflagen abgeschlossen";
                        }
                        else if (ergebnis == 2)
                        {
                            DrawingUtilities.DrawImage(graphics, imgBrandschauNichtOK, new Rectangle(bounds.X + 8, bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                            this.CellData.ToolTip = "Brandschau mit Auflagen abgeschlossen";
                        }
                    }
                }
            }
            // The text moves right by the icon width whether or not an icon was drawn. Example:
            // bounds X 100 and Width 200 put the icon at 108 to 123 and the text from X 123 with
            // width 185.
            bounds.X += imageWidth;
            bounds.Width -= imageWidth;
            style.DrawString(graphics, this.Text, new Rectangle(bounds.X + 8, bounds.Y, bounds.Width, bounds.Height));
        }
    }
}
