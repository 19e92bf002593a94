/*
 * Draws a marker icon for rows whose NachschauNoetig value parses as true, then draws the cell's
 * text in the full bounds. The icon is placed 18 pixels left of the widget's Bounds, outside the
 * cell's own area, and the text is not shifted for it.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Data;
using System.Drawing;
using Infralution.Controls;

namespace ZenraVo.CTR
{
    public class CellWidgetStandortName : CellWidget, ICellWidget
    {
        DataRow[] rows;
        DataRow row;
        private int imageWidth;
        private Image imgNachschauNoetig = null;

        public CellWidgetStandortName(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            // The image is loaded once per widget; 15 is the icon's square size.
            imgNachschauNoetig = Properties.Resources.nachschaunoetig;
            imageWidth = 15;
        }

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
            // The icon check runs only when the cell has a value; the text is drawn either way.
            if (this.CellData.Value != System.DBNull.Value && this.CellData.Value != null)
            {
                DataRow r = (DataRow)this.Row.Item;
                if (r != null)
                {
                    if (r.Table.Columns.Contains("NachschauNoetig"))
                    {
                        if (r["NachschauNoetig"] != System.DBNull.Value)
                        {
                            bool nachschau = false;
                            // TryParse accepts only True or False, in any letter case. Any other
                            // string, such as 1, leaves nachschau false and draws no icon.
                            Boolean.TryParse(r["NachschauNoetig"].ToString(), out nachschau);
                            if (nachschau)
                            {
                                // X is this.Bounds.X minus 18, so the 15-pixel icon ends 3 pixels
                                // before the cell starts.
                                DrawingUtilities.DrawImage(graphics, imgNachschauNoetig, new Rectangle(this.Bounds.X-18, this.Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }
                    }
                    
                }
                else
                {
                }
            }
            // The text parameter is not used; this.Text is drawn over the unshifted bounds.
            style.DrawString(graphics, this.Text, bounds);
            
        }        

    }
}
