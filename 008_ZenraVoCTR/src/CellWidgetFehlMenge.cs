/*
 * Supplies the text of a shortfall-quantity cell. A row of the TBL_INVENTAR table that has more
 * than one child row through the TBL_INVENTARTBL_STANDORTE relation shows the sum of its
 * children's FehlMenge values. Every other case falls back to the base text.
 */
using System;
using System.Drawing;
using System.Data;

using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace ZenraVo.CTR
{
    class CellWidgetFehlMenge : CellWidget, ICellWidget
    {
        private DataRow[] rows;
        private DataRow row;

        public CellWidgetFehlMenge(RowWidget rowWidget, Column column)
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
                    // The exact type comparison lets only an instance of DataRow itself qualify; a
                    // row of a derived type takes the base-text branch.
                    if (Row.Item.GetType() == typeof(DataRow))
                    {
                        //
                        // vage Lösung
                        //
                        row = (DataRow)Row.Item;
                        if (row.Table.TableName.Equals("TBL_INVENTAR"))
                        {
                            rows = row.GetChildRows("TBL_INVENTARTBL_STANDORTE");
                            // With zero or one child row, the base text is shown. From two child
                            // rows on, the values are summed: children with 2, DBNull and 3.5 give
                            // 5.5, formatted by decimal.ToString in the current culture.
                            if (rows.Length > 1)
                            {
                                decimal fehlmenge = 0;
                                foreach (DataRow rowTmp in rows)
                                {
                                    // A DBNull shortfall counts as zero.
                                    if (!rowTmp.IsNull("FehlMenge"))
                                        fehlmenge += Convert.ToDecimal(rowTmp["FehlMenge"].ToString());
                                }
                                return fehlmenge.ToString();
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

    }
}
