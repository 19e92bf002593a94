/*
 * Checks the Inventarnummer cell against its bound DataRow on each paint, sets its colour and
 * tooltip, then draws the text. It follows the same pattern as the other validating widgets,
 * except that the InventarnummerExists flag is read the other way round: true means the number is
 * already taken and turns the cell red.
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
    class CellWidget_Inventarnummer:Infralution.Controls.VirtualTree.CellWidget
    {
        private int imageWidth;

        public CellWidget_Inventarnummer(RowWidget rowWidget, Column column): base(rowWidget, column)
        {
            imageWidth = 16;
        }

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, String text)
        {


            int indent = 0;
            // Null or DBNull cells are checked too, so a missing number is flagged.
            if (CellData != null)
            {
                // When the tree item is not a DataRow, colour and tooltip are left as they were
                // and only the text is drawn.
                DataRow row = Row.Item as DataRow;
                if (row != null)
                {
                    bool b_hasValue = false;
                    string s_spaltenname = GlobalData.Spaltenspezifikationen.GetByCodeFlag("INVENTARNUMMER").Spaltenname;
                    // An empty string counts as missing, the same as DBNull.
                    if (row[s_spaltenname] != DBNull.Value) if (row[s_spaltenname].ToString().Length > 0) b_hasValue = true;
                    if (b_hasValue)
                    {
                        // A DBNull in InventarnummerExists makes Convert.ToBoolean throw, so the
                        // row must carry a bool there.
                        if (Convert.ToBoolean(row["InventarnummerExists"]))
                        {
                            CellData.ToolTip = "Diese Inventarnummer ist bereits vorhanden.";
                            CellData.EvenStyle.ForeColor = Color.Red;
                            CellData.OddStyle.ForeColor = Color.Red;
                        }
                        else
                        {
                            CellData.ToolTip = "";
                            CellData.EvenStyle.ForeColor = Color.Black;
                            CellData.OddStyle.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        CellData.ToolTip = "Das Feld Inventarnummer muss angegeben werden.";
                        CellData.EvenStyle.ForeColor = Color.Red;
                        CellData.OddStyle.ForeColor = Color.Red;
                    }
                }
            }
            // indent is 0, so the text rectangle equals bounds (0 * 16 = 0 pixels).
            bounds.X += indent * imageWidth;
            bounds.Width -= indent * imageWidth;
            style.DrawString(graphics, Text, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        } 
    }
}
