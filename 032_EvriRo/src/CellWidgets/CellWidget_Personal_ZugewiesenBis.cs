/*
 * Paints the ZugewiesenBis cell of a personnel tree row and colours it using assignment periods
 * read from the row's DataTable. For TBL_DIENSTGRADE rows, the background turns IndianRed when the
 * row's end date falls inside another row's assignment period; checkdateWithin finds this by
 * scanning the whole table. For TBL_FUNKTIONEN rows, the text colour turns red once the end date
 * is today or earlier. Both checks read the row through Row.Item, which must be a DataRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;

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
            DataRow row = (DataRow)this.Row.Item;

            // Colours are set on a new Style built from cellStyle, and that Style is handed to the
            // base painter.
            Style style = new Style(cellStyle);
            if (row.Table.TableName == "TBL_DIENSTGRADE")
            {
                // Rows of this table start out white, so a row with no overlap or no ZugewiesenBis
                // is painted white whatever colour cellStyle carries.
                style.BackColor = Color.White;
                if (row["ZugewiesenBis"].ToString().Length > 0)
                {
                    // The map is rebuilt from all rows on every background paint. It holds only
                    // rows whose ZugewiesenBis is filled, keyed by ID.
                    Dictionary<Int32, bool> list = checkdateWithin(row.Table);

                    foreach (KeyValuePair<Int32, bool> kvp in list)
                    {
                        // Matches by numeric ID; if no entry matches or the match is false, the
                        // background stays white.
                        if (kvp.Key.Equals(Convert.ToInt32(row["ID"])))
                        {
                            if (kvp.Value == true)
                            {
                                style.BackColor = Color.IndianRed;
                                break;
                            }
                        }
                    }
                }
            }

            base.PaintBackground(graphics, rowStyle, style, printing);
        }

        protected override void PaintText(Graphics graphics, Rectangle bounds,
            Style style, string text)
        {
            Int32 drawn = 0;
            if (this.CellData.Value != DBNull.Value)
            {
                DataRow row = (DataRow)this.Row.Item;
                if (row != null)
                {
                    if (row.Table.TableName == "TBL_FUNKTIONEN")
                    {
                        if (row["ZugewiesenBis"] != DBNull.Value)
                        {
                            // The end date is compared with today's date without a time part, so
                            // an assignment ending today already counts as expired.
                            if (Convert.ToDateTime(row["ZugewiesenBis"].ToString()) <= DateTime.Today)
                            {
                                this.CellData.EvenStyle.ForeColor = Color.Red;
                                this.CellData.OddStyle.ForeColor = Color.Red;
                            }
                        }
                    }
                }
            }
            style.DrawString(graphics, this.Text,
                new Rectangle(bounds.X, bounds.Y,
                    bounds.Width, bounds.Height));
        }



        /// <summary>
        /// For each row with a non-empty ZugewiesenBis, records whether that end date lies inside
        /// another row's assignment. It does if the date is between the other row's ZugewiesenVon
        /// and ZugewiesenBis inclusive, or on or after ZugewiesenVon when the other row has no end.
        /// Example: this row ends on day 10 and another runs from day 1 to day 20, so the entry is
        /// true; if the other started on day 11, it would be false.
        /// </summary>
        private Dictionary<int, bool> checkdateWithin(DataTable dtResult)
        {
            Dictionary<int, bool> dictList = new Dictionary<int, bool>();
            foreach (DataRow dataRow in dtResult.Rows)
            {
                if (dataRow["ZugewiesenBis"].ToString().Length > 0)
                {
                    DateTime zugewiesenBis = Convert.ToDateTime(dataRow["ZugewiesenBis"]);
                    Boolean ueberschneidung = false;
                    foreach (DataRow dr in dtResult.Rows)
                    {
                        // Rows are told apart by ID, so a row is never compared with itself or
                        // with another row carrying the same ID.
                        if (!dataRow["ID"].Equals(dr["ID"]))
                        {
                            // The start date is converted for every other row, so each of those
                            // rows needs a value Convert.ToDateTime accepts.
                            DateTime von = Convert.ToDateTime(dr["ZugewiesenVon"]);
                            if (dr["ZugewiesenBis"].ToString().Length > 0)
                            {
                                DateTime bis = Convert.ToDateTime(dr["ZugewiesenBis"]);

                                if (zugewiesenBis >= von && zugewiesenBis <= bis)
                                {
                                    ueberschneidung = true;
                                    break;
                                }
                            }
                            else
                            {
                                if (zugewiesenBis >= von)
                                {
                                    ueberschneidung = true;
                                    break;
                                }
                            }
                        }
                    }

                    // With duplicate IDs, only the first row's result is kept.
                    if (!dictList.ContainsKey(Convert.ToInt32(dataRow["ID"])))
                        dictList.Add(Convert.ToInt32(dataRow["ID"]), ueberschneidung);
                }
            }
            return dictList;
        }
    }
}
