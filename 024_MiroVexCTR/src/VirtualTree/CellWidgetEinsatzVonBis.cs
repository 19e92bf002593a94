/*
 * Formats the VON and BIS cells of the overview tree. A value whose text begins with a fixed date
 * prefix is shown as an empty cell, and any other non-null value is shown as its plain ToString
 * text.
 */
using System;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using System.Data;

namespace MiroVex.CTR.VirtualTree
{
    public class CellWidgetEinsatzVonBis : CellWidget
    {
        DataRow oDR;
        
        public CellWidgetEinsatzVonBis(RowWidget oRowWidget, Column oColumn) : base(oRowWidget, oColumn)
        {
            oDR = (DataRow)Row.Item;
        }

        protected override String Text
        {
            get
            {
                if (CellData.Value != null)
                {
                    // The match is on the ToString text, so a value is blanked only when its text
                    // form starts with exactly this prefix.
                    if (CellData.Value.ToString().StartsWith("01.01.1889"))
                    {
                        return "";
                    }
                    else
                    {
                        return CellData.Value.ToString();
                    }
                }
                else
                {
                    // A null value falls back to the base cell text.
                    return base.Text;
                }
                
            }
        }

    }
}
