/*
 * Handles a warning-threshold cell. For a TBL_INVENTAR row with more than one child row through
 * TBL_INVENTARTBL_STANDORTE, Text shows the largest Warnmenge among the children; otherwise it
 * shows the base text. PaintText compares the row's own Menge with its Warnmenge and, when the
 * stock is below the threshold, turns the text red and sets a tooltip. It then draws the Text
 * property in the given bounds.
 */
using System;
using System.Drawing;
using System.Data;

using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace ZenraVo.CTR
{
    class CellWidgetWarnmenge : CellWidget, ICellWidget
    {
        private DataRow[] rows;
        private DataRow row;

        public CellWidgetWarnmenge(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
        }
        public string DrawnText
        {
            get { return Text; }
        }
        public override int GetOptimalWidth(System.Drawing.Graphics graphics)
        {
            return base.GetOptimalWidth(graphics);
        }
        protected override string Text
        {
            get
            {

                if (Row.Item != null)
                {
                    if (Row.Item.GetType() == typeof(DataRow))
                    {
                        //
                        // vage Lösung
                        //
                        row = (DataRow)Row.Item;
                        if (row.Table.TableName.Equals("TBL_INVENTAR"))
                        {
                            rows = row.GetChildRows("TBL_INVENTARTBL_STANDORTE");
                            // With zero or one child row, the base text is used. From two child
                            // rows on, the maximum is taken: children with 5, DBNull and 12 give
                            // "12".
                            if (rows.Length > 1)
                            {
                                // Goes through the string form; locations without a threshold
                                // (DBNull) are skipped, and none set shows an empty cell.
                                decimal? warnmengemax = null;
                                foreach (DataRow rowTmp in rows)
                                {
                                    if (rowTmp["Warnmenge"] == DBNull.Value)
                                        continue;
                                    decimal warnmenge = Convert.ToDecimal(rowTmp["Warnmenge"].ToString());
                                    // The null check seeds the maximum with the first real
                                    // threshold, so negative thresholds are still compared
                                    // correctly.
                                    if (warnmengemax == null || warnmenge > warnmengemax)
                                        warnmengemax = warnmenge;
                                }
                                return warnmengemax.ToString();
                            }
                            else
                                return base.Text;
                        }
                        else
                            return base.Text;
                    }
                    else
                        return base.Text;
                }
                else
                    return base.Text;
            }
        }


        /// <summary>
        /// No indent is applied here; the text keeps the full bounds it is given.
        /// </summary>
        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            CellData.AlwaysDisplayToolTip = true;

            int counter = 0;
            if (CellData.Value != DBNull.Value && CellData.Value != null)
            {
                DataRow row = (DataRow)Row.Item;
                if (row != null)
                {
                    // Both the Menge and Warnmenge columns must exist; otherwise, or with a null
                    // or DBNull cell value, the colours and tooltip are left as they were.
                    if (row.Table.Columns.Contains("Menge") && row.Table.Columns.Contains("Warnmenge"))
                    {
                        if (!(row["Warnmenge"] == DBNull.Value))
                        {
                            decimal warnmenge = Convert.ToDecimal(row["Warnmenge"].ToString());
                            decimal menge = Convert.ToDecimal(row["Menge"].ToString());
                            // Only a quantity strictly below the threshold triggers the warning:
                            // Menge 3 with Warnmenge 5 turns red, while Menge 5 with Warnmenge 5
                            // stays black. The tooltip is set only on a warning and is not cleared
                            // in the black branch.
                            if (menge < warnmenge)
                            {
                                CellData.ToolTip = "Warnmenge unterschritten";
                                CellData.EvenStyle.ForeColor = Color.Red;
                                CellData.OddStyle.ForeColor = Color.Red;
                                counter++;
                            }
                            else
                            {
                                CellData.EvenStyle.ForeColor = Color.Black;
                                CellData.OddStyle.ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            CellData.EvenStyle.ForeColor = Color.Black;
                            CellData.OddStyle.ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                }
            }
            style.DrawString(graphics, Text, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));

        }



    }
}
