/*
 * Draws a date-and-time cell and marks rows whose "Ergebnis" column is "0" with blue text and a
 * calendar icon at the widget's top-left corner. All other rows get black text. The text area
 * moves right to make room for the icon, and the text is shown as short date and short time, or
 * unchanged if it is not a date.
 */
using System;
using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using System.Data;
using ZenraVo.BLL;
using System.Drawing;
using ZenraVo.CTR.Properties;

namespace ZenraVo.CTR
{
    class CellWidgetDatum : CellWidget, ICellWidget
    {
        /// <summary>
        /// Calendar icon for open rows; it is 14 px square and drawn 2 px in from the widget
        /// corner.
        /// </summary>
        private Bitmap imgTermin = null;
        private int imageWidth;
        private int spacing;
        public string DrawnText
        {
            get
            {
                return Text;
            }
        }

        public CellWidgetDatum(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            imgTermin = Resources.MonthlyViewHS;
            imageWidth = 14;
            spacing = 2;
        }
        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            int n = 0;
            base.CellData.AlwaysDisplayToolTip = true;
            // When the cell value is null or DBNull, neither the colour nor the icon is touched,
            // and the previous colour stays on CellData.
            if (base.CellData.Value != DBNull.Value && base.CellData.Value != null)
            {
                DataRow myRow = (DataRow)base.Row.Item;
                if (myRow != null)
                {
                    if (myRow != null)
                    {
                        if (myRow.Table.Columns.Contains("Ergebnis"))
                        {
                            // The value is compared as a string, so an integer 0 and the string
                            // "0" both match. DBNull turns into an empty string and does not
                            // match.
                            if (myRow["Ergebnis"].ToString().Equals("0"))
                            {
                                base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Blue;
                                base.CellData.OddStyle.ForeColor = System.Drawing.Color.Blue;
                                DrawingUtilities.DrawImage(graphics, imgTermin, new Rectangle(this.Bounds.X + spacing, this.Bounds.Y + spacing, imageWidth, imageWidth), ImageDrawMode.Squeeze);
                                ++n;
                            }
                            else
                            {
                                base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                base.CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        else
                        {
                            // Tables without an "Ergebnis" column always get black text.
                            base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                            base.CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                        }
                    }

                }

            }
            // As an example, with the icon drawn the text starts 1 * 14 + 2 = 16 px to the right;
            // without it the text still moves by the 2 px gap.
            bounds.X += n * imageWidth + spacing;
            bounds.Width -= n * imageWidth + spacing;

            if (Text != null && Text.Length > 0)
            {
                // Convert.ToDateTime throws on text that is not a date, and the catch then draws
                // the raw text.
                try
                {
                    DateTime myDate = Convert.ToDateTime(Text);
                    style.DrawString(graphics, myDate.ToShortDateString() + " " + myDate.ToShortTimeString(), new System.Drawing.Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
                }
                catch
                {
                    style.DrawString(graphics, Text, new System.Drawing.Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
                }
            }
            else
                style.DrawString(graphics, Text, new System.Drawing.Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }
    }
}
