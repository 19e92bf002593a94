/*
 * Paints a date cell in a virtual tree and marks it by the row's "Ablaufdatum" column. A date
 * already past gives red text and a red warning icon, a date less than two months ahead gives
 * orange text and a warning icon, and any other date gives black text. Any icon goes at the
 * widget's top-left corner, and the text area is moved right to make room before the cell text is
 * drawn as a short date.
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
    class CellWidgetAblaufdatum_Lehrgang : CellWidget, ICellWidget
    {
        /// <summary>
        /// Icon for dates that are close to expiry; it is loaded from the project resources in the
        /// constructor.
        /// </summary>
        private Image imgWarning = null;
        /// <summary>
        /// Icon for dates that have already passed.
        /// </summary>
        private Image imgUeberfaellig = null;
        Font fontRegular = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
        Font fontBold = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
        /// <summary>
        /// Icon size in pixels (14 square) and the gap to the widget edge and to the text (2); both
        /// are set in the constructor.
        /// </summary>
        private int imageWidth;
        private int spacing;
        /// <summary>
        /// Gives out the same text that the base widget draws.
        /// </summary>
        public string DrawnText
        {
            get
            {
                return Text;
            }
        }

        public CellWidgetAblaufdatum_Lehrgang(RowWidget rowWidget, Column column) 
            : base(rowWidget, column)
        {
            imgWarning = Resources.WarningHS;
            imgUeberfaellig = Resources.WarningHSRed;
            imageWidth = 14;
            spacing = 2;
        }

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            int n = 0;
            base.CellData.AlwaysDisplayToolTip = true;
            if (base.CellData != null)
            {
                if (base.CellData.Value != null && base.CellData.Value != DBNull.Value)
                {
                    // The tree rows are bound to DataRow items, and this cast throws if a row's
                    // item is any other type.
                    DataRow myRow = (DataRow)base.Row.Item;
                    if (myRow != null)
                    {
                        if (myRow != null)
                        {
                            if (myRow.Table.Columns.Contains("Ablaufdatum"))
                            {
                                if (myRow["Ablaufdatum"] != DBNull.Value)
                                {
                                    // The stored value is turned into a string and parsed back, so
                                    // any type whose text form parses as a date is accepted.
                                    if (Convert.ToDateTime(myRow["Ablaufdatum"].ToString()) < DateTime.Today)
                                    {
                                        // Both the even and the odd row styles get the colour so
                                        // that shaded rows match. The colour stays on CellData
                                        // between paints, which is why every branch sets one.
                                        base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Red;
                                        base.CellData.OddStyle.ForeColor = System.Drawing.Color.Red;
                                        DrawingUtilities.DrawImage(graphics, imgUeberfaellig, new Rectangle(this.Bounds.X + spacing, this.Bounds.Y + spacing, imageWidth, imageWidth), ImageDrawMode.Squeeze);
                                        n++;
                                    }
                                    else if (Convert.ToDateTime(myRow["Ablaufdatum"].ToString()).AddMonths(-2) < DateTime.Today)
                                    {
                                        base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Orange;
                                        base.CellData.OddStyle.ForeColor = System.Drawing.Color.Orange;
                                        DrawingUtilities.DrawImage(graphics, imgWarning, new Rectangle(this.Bounds.X + spacing, this.Bounds.Y + spacing, imageWidth, imageWidth), ImageDrawMode.Squeeze);
                                        n++;
                                    }
                                    else
                                    {
                                        base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                        base.CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                                    }
                                }
                                else
                                {
                                    // A row with no expiry date gets black text and no icon.
                                    base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                    base.CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                                }
                            }

                        }
                    }

                }

            }
            // The text moves by the icon width for each icon drawn plus one gap. With one icon it
            // shifts 14 + 2 = 16 px; with none it still shifts the 2 px gap.
            bounds.X += n * imageWidth + spacing;
            bounds.Width -= n * imageWidth + spacing;

            // A non-empty Text is parsed and shown in short date form, while null or empty text
            // goes to the else branch and is drawn unchanged.
            if (Text != null && Text.Length > 0)
            {
                DateTime myDate = Convert.ToDateTime(Text);
                style.DrawString(graphics, myDate.ToShortDateString(), new System.Drawing.Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
            }
            else
                style.DrawString(graphics, Text, new System.Drawing.Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }
    }
}
