/*
 * Cell widget for the overview tree's Status column. Its Text override passes the base text
 * through unchanged, so a status cell reads like a default cell.
 */
using System;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using System.Data;
using MiroVex.BLL.Einsatz;

namespace MiroVex.CTR.VirtualTree
{
    public class CellWidgetEinsatzStatus : CellWidget
    {
        DataRow oDR;

        public CellWidgetEinsatzStatus(RowWidget oRowWidget, Column oColumn)
            : base(oRowWidget, oColumn)
        {
            oDR = (DataRow)Row.Item;
        }

        protected override String Text
        {
            get
            {
                return base.Text;
            }
        }

    }
}
