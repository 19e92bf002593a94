/*
 * Three date widgets that each replace the cell text with their own format whenever the cell value
 * is a DateTime. The first shows month and year and turns red once the date has passed, the second
 * shows a short date, and the third shows the short date and short time. Any value that is not a
 * DateTime falls back to the base text. Each widget turns on the always-shown tooltip both in its
 * constructor and again whenever its text is read.
 */
using System;
using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using ZenraVo.BLL;
using System.Drawing;
using ZenraVo.CTR.Properties;

namespace ZenraVo.CTR
{
    class CellWidgetNaechsteBrandschauDatum : CellWidget, ICellWidget
    {

        public CellWidgetNaechsteBrandschauDatum(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            // This is set in the constructor and again in the Text getter, so the tooltip stays on
            // whenever the cell is shown.
            base.CellData.AlwaysDisplayToolTip = true;
        }
        public string DrawnText
        {
            get
            {
                return Text;
            }
        }

        /// <summary>
        /// Formatting and the colour change both happen here in the getter, so the colour is
        /// updated on each read of Text.
        /// </summary>
        protected override string Text
        {
            get
            {
                base.CellData.AlwaysDisplayToolTip = true;
                if (base.CellData.Value != null)
                {
                    // The exact type check accepts only a boxed DateTime, so DBNull, strings and
                    // other types take the base text.
                    if (base.CellData.Value.GetType() == typeof(System.DateTime))
                    {
                        DateTime myDateTime = (DateTime)base.CellData.Value;
                        // The comparison is with DateTime.Now, time of day included, so a date at
                        // midnight today already counts as past and turns red.
                        if (myDateTime < DateTime.Now)
                        {
                            base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Red;
                            base.CellData.OddStyle.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                            base.CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                        }
                        // The format gives the full month name and the year in the current
                        // culture, with no day.
                        return myDateTime.ToString("MMMM yyyy");
                    }
                    else
                        return base.Text;
                }
                else
                    return base.Text;
            }
        }
    }

    /// <summary>
    /// Shows the cell's DateTime in short date form and leaves the colours as they are.
    /// </summary>
    class CellWidgetLetzteBrandschauDatum : CellWidget, ICellWidget
    {

        public CellWidgetLetzteBrandschauDatum(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            base.CellData.AlwaysDisplayToolTip = true;
        }
        public string DrawnText
        {
            get
            {
                return Text;
            }
        }

        protected override string Text
        {
            get
            {
                base.CellData.AlwaysDisplayToolTip = true;
                if (base.CellData.Value != null)
                {
                    if (base.CellData.Value.GetType() == typeof(System.DateTime))
                        return ((DateTime)base.CellData.Value).ToShortDateString();
                    else
                        return base.Text;
                }
                else
                    return base.Text;
            }
        }
    }

    /// <summary>
    /// Shows the cell's DateTime as short date and short time joined by a space.
    /// </summary>
    class CellWidgetBrandschauDatum : CellWidget, ICellWidget
    {

        public CellWidgetBrandschauDatum(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            base.CellData.AlwaysDisplayToolTip = true;
        }
        public string DrawnText
        {
            get
            {
                return Text;
            }
        }

        protected override string Text
        {
            get
            {
                base.CellData.AlwaysDisplayToolTip = true;
                if (base.CellData.Value != null)
                {
                    if (base.CellData.Value.GetType() == typeof(System.DateTime))
                    {
                        DateTime myDateTime = (DateTime)base.CellData.Value;
                        return myDateTime.ToShortDateString() + " " + myDateTime.ToShortTimeString();
                    }
                    else
                        return base.Text;
                }
                else
                    return base.Text;
            }
        }
    }
}
