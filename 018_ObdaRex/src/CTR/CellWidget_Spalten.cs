/*
 * Default widget for ordinary columns. On each paint it turns the cell red with a tooltip if any
 * mandatory column of the row is DBNull, or black otherwise, then draws the text. The mandatory
 * columns are every entry in GlobalData.Spaltenspezifikationen with Pflichtfeld set, so all
 * ordinary cells of one row share the same colour.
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
   class CellWidget_Spalten:Infralution.Controls.VirtualTree.CellWidget
    {
        private int imageWidth;

        public CellWidget_Spalten(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            imageWidth = 16;
        }

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, String text)
        {
            int indent = 0;
            if (CellData != null)
            {
                DataRow row = Row.Item as DataRow;
                if (row != null)
                {
                    CellData.ToolTip = "";
                    CellData.EvenStyle.ForeColor = Color.Black;
                    CellData.OddStyle.ForeColor = Color.Black;
                    
                    // Unlike the specific widgets, only DBNull counts as missing here, so an empty
                    // string passes. Example: with two mandatory columns, one of them DBNull,
                    // every ordinary cell in the row turns red.
                    bool hasValue = true;
                    // überprüft Pflichtfelder
                    foreach(SpaltenSpezifikation spalte in GlobalData.Spaltenspezifikationen.Values)
                    {
                        if (spalte.Pflichtfeld)
                        {
                            // The DataRow indexer throws if a specified column is absent from the
                            // table.
                            if (row[spalte.Spaltenname] == DBNull.Value)
                            {
                                hasValue = false;
                            }
                        }
                    }
                    if (!hasValue)
                    {
                            CellData.ToolTip = "Pflichtfeld wurde nicht angegeben.";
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
            }
            bounds.X += indent * imageWidth;
            bounds.Width -= indent * imageWidth;
            style.DrawString(graphics, Text, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        } 
    }
}
