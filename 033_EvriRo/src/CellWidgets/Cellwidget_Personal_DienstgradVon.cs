/*
 * Colours the DienstgradVon cell of TBL_DIENSTGRADE rows by checking whether the row's start date
 * falls inside another row's assignment period in the same table. PaintBackground builds the
 * ID-to-flag map with checkdateWithin and paints IndianRed for a true entry and white for a false
 * one. Text is painted by the base class unchanged.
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
    class Cellwidget_Personal_DienstgradVon : CellWidget
    {
        private RowWidget rowWidget;

        public Cellwidget_Personal_DienstgradVon(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            this.rowWidget = rowWidget;
        }

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            DataRow dtRow = (DataRow)Row.Item;
            // The text is drawn by the base widget with the style and bounds it was given.
            base.PaintText(graphics, bounds, style, text);
        }

        protected override void PaintBackground(Graphics graphics, Style rowStyle, Style cellStyle, bool printing)
        {
            DataRow dtRow = (DataRow)Row.Item;
            Style cs = new Style(cellStyle);
            if (dtRow.Table.TableName == "TBL_DIENSTGRADE")
            {
                // The start date must parse here, so a row with an empty or invalid ZugewiesenVon
                // throws before the map is built.
                DateTime dt = Convert.ToDateTime(dtRow["ZugewiesenVon"].ToString());
                Dictionary<int, bool> db = checkdateWithin(dtRow.Table);
                foreach (KeyValuePair<int, bool> entry in db)
                {
                    if (entry.Key.Equals(Convert.ToInt32(dtRow["ID"])))
                    {
                        // The loop stops only on a red match; for a false entry it sets white and
                        // keeps scanning, so a later entry with the same key could not change it
                        // because the map keys are unique.
                        if (entry.Value)
                        {
                            cs.BackColor = Color.IndianRed;
                            break;
                        }
                        else
                            cs.BackColor = Color.White;
                    }
                }
            }
            base.PaintBackground(graphics, rowStyle, cs, printing);
        }

        /// <summary>
        /// Unlike the end-date check, every row gets an entry: its own start is tested against each
        /// other row's span, bounds inclusive. Example: if row 1 starts on day 15 and row 2 runs
        /// from day 1 to day 20, row 1 maps to true; if row 2 has no end, any start on or after day
        /// 1 also maps to true.
        /// </summary>
        private Dictionary<int, bool> checkdateWithin(DataTable dtResult)
        {
            Dictionary<int, bool> dictResult = new Dictionary<int, bool>();
            foreach (DataRow drRow in dtResult.Rows)
            {
                bool bResult = false;
                int ID = Convert.ToInt32(drRow["ID"]);
                foreach (DataRow drRow2 in dtResult.Rows)
                {
                    if (!drRow["ID"].Equals(drRow2["ID"]))
                    {
                        // Both start dates are converted inside the inner loop, so every other row
                        // must also hold a convertible ZugewiesenVon.
                        DateTime zugewiesenVon = Convert.ToDateTime(drRow["ZugewiesenVon"]);
                        DateTime andererVon = Convert.ToDateTime(drRow2["ZugewiesenVon"]);
                        if (drRow2["ZugewiesenBis"].ToString().Length > 0)
                        {
                            DateTime andererBis = Convert.ToDateTime(drRow2["ZugewiesenBis"]);
                            if (zugewiesenVon >= andererVon && zugewiesenVon <= andererBis)
                            {
                                bResult = true;
                                break;
                            }
                        }
                        else
                        {
                            if (zugewiesenVon >= andererVon)
                            {
                                bResult = true;
                                break;
                            }
                        }
                    }
                }
                // With repeated IDs, only the first row's result is stored.
                if (!dictResult.ContainsKey(ID))
                    dictResult.Add(ID, bResult);

            }
            return dictResult;
        }
    }
}
