/*
 * Shows a price cell as currency by parsing the base text as a double and formatting it with the
 * "c" specifier of the current culture; empty or null text is returned unchanged.
 */
using System;

using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace TalviTec.Controls.VTArbeitsberichte
{
    class CellWidgetPreis : CellWidget
    {
        public CellWidgetPreis(RowWidget rowWidget, Column column)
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
                        if (base.Text != null && base.Text.Length > 0)
                        {
                            return Convert.ToDouble(base.Text).ToString("c");
                        }
                    }
                }
                return base.Text;
            }
       }

    }
}
