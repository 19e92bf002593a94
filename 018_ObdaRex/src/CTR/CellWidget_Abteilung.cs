/*
 * Checks the Abteilung cell against its bound DataRow on each paint, then draws the text. A
 * missing value or an unknown one turns the cell red with a German tooltip, and an accepted one
 * turns it black with no tooltip. The column is found through the ABTEILUNG code flag in
 * GlobalData's specifications, and the row's AbteilungExists flag decides whether a filled-in
 * value is accepted.
 */
using System;
using System.Drawing;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using ObdaRex;
using System.Data;
using ObdaRex.BLL;

namespace ObdaRex.CTR
{
    class CellWidget_Abteilung:Infralution.Controls.VirtualTree.CellWidget
    {
        private int imageWidth;

        public CellWidget_Abteilung(RowWidget rowWidget, Column column): base(rowWidget, column)
        {
            imageWidth = 16;
        }

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, String text)
        {


            int indent = 0;
            // A null or DBNull cell is treated as a missing department and marked red.
            if (CellData.Value != DBNull.Value && CellData.Value != null)
            {
                DataRow row = Row.Item as DataRow;
                if (row != null)
                {
                    bool b_hasValue = false;
                    string s_spaltenname = GlobalData.Spaltenspezifikationen.GetByCodeFlag("ABTEILUNG").Spaltenname;
                    // An empty string counts as missing, just like DBNull.
                    if (row[s_spaltenname] != DBNull.Value) if (row[s_spaltenname].ToString().Length > 0) b_hasValue = true;
                    if (b_hasValue)
                    {
                        // AbteilungExists must be a column of the same table holding a bool; a
                        // DBNull there makes Convert.ToBoolean throw.
                        if (Convert.ToBoolean(row["AbteilungExists"]))
                        {
                            CellData.ToolTip = "";
                            // Even and odd styles are both set so alternating row shading cannot
                            // show a different colour; the check reruns on every paint, so the
                            // colour follows the current row values.
                            CellData.EvenStyle.ForeColor = Color.Black;
                            CellData.OddStyle.ForeColor = Color.Black;
                        }
                        else
                        {
                            CellData.ToolTip = "Diese Abteilung ist nicht vorhanden.";
                            CellData.EvenStyle.ForeColor = Color.Red;
                            CellData.OddStyle.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        CellData.ToolTip = "Das Feld Abteilung muss angegeben werden.";
                        CellData.EvenStyle.ForeColor = Color.Red;
                        CellData.OddStyle.ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                CellData.ToolTip = "Das Feld Abteilung muss angegeben werden.";
                CellData.EvenStyle.ForeColor = Color.Red;
                CellData.OddStyle.ForeColor = Color.Red;
            }
            // With indent 0 the shift is 0 * 16 = 0 pixels, so the text fills bounds unchanged.
            bounds.X += indent * imageWidth;
            bounds.Width -= indent * imageWidth;
            style.DrawString(graphics, Text, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }
    }
}
