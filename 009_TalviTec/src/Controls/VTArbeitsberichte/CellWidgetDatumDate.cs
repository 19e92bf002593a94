/*
 * Shows a date cell without its time part by cutting " 00:00:00" from the value's string. Only
 * midnight times in a culture that prints that exact suffix are shortened; other values pass
 * unchanged.
 */
using System;

using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace TalviTec.Controls.VTArbeitsberichte
{
    class CellWidgetDatumDate : CellWidget
    {
        public CellWidgetDatumDate(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {

        }

        protected override string Text
        {
            get
            {
                if (Row.Item != null)
                {
                    if (CellData.Value != null)
                    {
                        return CellData.Value.ToString().Replace(" 00:00:00", "");
                    }
                }
                return base.Text;
            }
        }

    }
}
