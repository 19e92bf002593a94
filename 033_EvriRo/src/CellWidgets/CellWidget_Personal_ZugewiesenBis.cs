/*
 * Colours the ZugewiesenBis cell of a virtual-tree row by checking its date against the other rows
 * of the same DataTable. For TBL_DIENSTGRADE rows, PaintBackground asks checkdateWithin for a map
 * from row ID to overlap flag, and paints the cell IndianRed when this row's end date falls inside
 * another row's assignment period. For TBL_FUNKTIONEN rows, PaintText turns the text red once the
 * end date is today or earlier. The map is rebuilt from the whole table on each background paint.
 */
using System;
using System.Collections.Generic;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace EvriRo.CellWidgets
{
    class CellWidget_Personal_ZugewiesenBis : CellWidget
    {
        private RowWidget rowWidget;

        public CellWidget_Personal_ZugewiesenBis(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            this.rowWidget = rowWidget;
        }

        protected override void PaintBackground(Graphics graphics, Style rowStyle, Style cellStyle, bool printing)
        {
            DataRow dtRow = (DataRow)Row.Item;
            Style cs = new Style(cellStyle);
            // Only TBL_DIENSTGRADE rows get white or red here; rows from any other table keep the
            // incoming cell colours.
            if (dtRow.Table.TableName == "TBL_DIENSTGRADE")
            {
                cs.BackColor = Color.White;
                // A row without an end date stays white and skips the overlap check, matching
                // checkdateWithin, which leaves such rows out of its map.
                if (dtRow["ZugewiesenBis"].ToString().Length > 0)
                {
                    
                    // Building the map compares every dated row with every other row, so each
                    // paint costs time that grows with the square of the row count.
                    Dictionary<int, bool> db = checkdateWithin(dtRow.Table);
                    foreach (KeyValuePair<int, bool> entry in db)
                    {
                        if (entry.Key.Equals(Convert.ToInt32(dtRow["ID"])))
                        {
                            if (entry.Value)
                            {
                                cs.BackColor = Color.IndianRed;
                                break;
                            }
                        }

                    }
                }
            }

            base.PaintBackground(graphics, rowStyle, cs, printing);
        }

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            int ID = 0;
            if (CellData.Value != DBNull.Value)
            {
                DataRow dtRow = (DataRow)Row.Item;
                if (dtRow != null)
                {
                    if (dtRow.Table.TableName == "TBL_FUNKTIONEN")
                    {
                        if (dtRow["ZugewiesenBis"] != DBNull.Value)
                        {
                                // The value is parsed from its string form and compared
                                // inclusively, so an end date equal to today already counts as
                                // reached.
                                if (Convert.ToDateTime(dtRow["ZugewiesenBis"].ToString()) <= DateTime.Today)
                                {
                                    // The colour is written into the cell data's even and odd
                                    // styles, not into the style argument passed to this call.
                                    CellData.EvenStyle.ForeColor = Color.Red;
                                    CellData.OddStyle.ForeColor = Color.Red;
                                }
                        }
                    }
                }
            }
            style.DrawString(graphics, Text, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }

        /// <summary>
        /// Maps each row that has a ZugewiesenBis to whether that end date lies within another
        /// row's span, bounds inclusive. Example: if row 1 ends on day 10 and row 2 runs from day 1
        /// to day 20, row 1 maps to true.
        /// </summary>
        private Dictionary<int, bool> checkdateWithin(DataTable dtResult)
        {
            Dictionary<int, bool> dictResult = new Dictionary<int, bool>();
            foreach (DataRow drRow in dtResult.Rows)
            {
                if (drRow["ZugewiesenBis"].ToString().Length > 0)
                {
                    DateTime dt = Convert.ToDateTime(drRow["ZugewiesenBis"]);
                    bool bResult = false;
                    foreach (DataRow drRow2 in dtResult.Rows)
                    {

                        // Rows with the same ID are never compared with each other, so a row is
                        // not matched against itself.
                        if (!drRow["ID"].Equals(drRow2["ID"]))
                        {
                            DateTime d2 = Convert.ToDateTime(drRow2["ZugewiesenVon"]);
                            // A row with an empty end date is treated as open-ended, so any end
                            // date on or after its start counts as inside it.
                            if (drRow2["ZugewiesenBis"].ToString().Length > 0)
                            {
                                DateTime d3 = Convert.ToDateTime(drRow2["ZugewiesenBis"]);
                                if (dt >= d2 && dt <= d3)
                                {
                                    bResult = true;
                                    break;
                                }
                            }
                            else
                            {
                                if (dt >= d2)
                                {
                                    bResult = true;
                                    break;
                                }
                            }
                        }
                    }
                    // If IDs repeat, the first row's result is kept and later rows with that ID
                    // are ignored.
                    if (!dictResult.ContainsKey(Convert.ToInt32(drRow["ID"])))
                        dictResult.Add(Convert.ToInt32(drRow["ID"]), bResult);
                }
            }
            return dictResult;
        }
    }
}
