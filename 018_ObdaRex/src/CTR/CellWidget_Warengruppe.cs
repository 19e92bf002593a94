/*
 * Checks the Warengruppe cell against its row on each paint, colouring it red with an explanatory
 * tooltip or black with none, and then draws its text. The column is located through the
 * WARENGRUPPE code flag, and WarengruppeExists in the same row says whether the entered value is
 * known.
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
    class CellWidget_Warengruppe:Infralution.Controls.VirtualTree.CellWidget
    {
        private int imageWidth;

        public CellWidget_Warengruppe(RowWidget rowWidget, Column column): base(rowWidget, column)
        {
            imageWidth = 16;
        }

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, String text)
        {


            int indent = 0;
            // CellData is the only null check here; a null cell value still goes through the row
            // test and is flagged as missing.
            if (CellData != null)
            {
                DataRow row = Row.Item as DataRow;
                if (row != null)
                {
                    bool b_hasValue = false;
                    // The column name is read from the specification dictionary on every paint, so
                    // changing the entry there changes which row field is checked.
                    string s_spaltenname = GlobalData.Spaltenspezifikationen.GetByCodeFlag("WARENGRUPPE").Spaltenname;
                    if (row[s_spaltenname] != DBNull.Value) if (row[s_spaltenname].ToString().Length > 0) b_hasValue = true;
                    if (b_hasValue)
                    {
                        // A DBNull in WarengruppeExists makes Convert.ToBoolean throw.
                        if (Convert.ToBoolean(row["WarengruppeExists"]))
                        {
                            CellData.ToolTip = "";
                            CellData.EvenStyle.ForeColor = Color.Black;
                            CellData.OddStyle.ForeColor = Color.Black;
                        }
                        else
                        {
                            CellData.ToolTip = "Diese Warengruppe ist nicht vorhanden.";
                            CellData.EvenStyle.ForeColor = Color.Red;
                            CellData.OddStyle.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        CellData.ToolTip = "Das Feld Warengruppe muss angegeben werden.";
                        CellData.EvenStyle.ForeColor = Color.Red;
                        CellData.OddStyle.ForeColor = Color.Red;
                    }
                }
            }
            // indent is 0, so bounds stay as given (0 * 16 = 0).
            bounds.X += indent * imageWidth;
            bounds.Width -= indent * imageWidth;
            style.DrawString(graphics, Text, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }
    }
}
