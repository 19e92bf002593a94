/*
 * Draws a cell's text in short date form when it parses as a date. Text that is null, empty or not
 * a date is drawn unchanged.
 */
using System;
using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using ZenraVo.BLL;
using System.Drawing;
using ZenraVo.CTR.Properties;

namespace ZenraVo.CTR
{
    class CellWidgetDatetime_toshortdate : CellWidget, ICellWidget
    {
        public CellWidgetDatetime_toshortdate(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
  
        }
        /// <summary>
        /// Gives out the unformatted base text, not the short date form that gets painted.
        /// </summary>
        public string DrawnText
        {
                get
            {
                return Text;
            }
     
        }
        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            base.CellData.AlwaysDisplayToolTip = true;
            DateTime myDate;
            // TryParse is used so that text which cannot be parsed never throws here.
            if (Text != null && Text.Length > 0 && DateTime.TryParse(Text, out myDate))
            {
                // Text that is not a parseable date is drawn as is by the else branch.
                style.DrawString(graphics, myDate.ToShortDateString(), new System.Drawing.Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
            }
            else
                style.DrawString(graphics, Text, new System.Drawing.Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }
    }
}
