/*
 * Shows a duration stored as a number of minutes as hours:minutes text.
 */
using System;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;

namespace MiroVex.CTR.VirtualTree
{
    internal class CellWidgetEinsatzdauer : CellWidget
    {

        public CellWidgetEinsatzdauer(RowWidget oRowWidget, Column oColumn)
            : base(oRowWidget, oColumn) { }

        protected override String Text
        {
            get
            {
                if (this.CellData.Value != null)
                {
                    double dminutes;
                    // Non-numeric, zero and negative values all display as 00:00.
                    if ((Double.TryParse(this.CellData.Value.ToString(), out dminutes)) && (dminutes > 0))
                    {
                        TimeSpan t = new TimeSpan();
                        t = t.Add(TimeSpan.FromMinutes(dminutes));
                        // For example, 135 minutes gives 02:15, and 1500 gives 25:00, because
                        // hours come from TotalHours and are not wrapped at 24. Seconds from
                        // fractional minutes are dropped, so 90.5 shows as 01:30.
                        return ((int)t.TotalHours).ToString("00") + ":" + t.Minutes.ToString("00");
                    }
                    else
                    {
                        return "00:00";
                    }
                }
                else
                {
                    return base.Text;
                }
            }
        }

    }


}
