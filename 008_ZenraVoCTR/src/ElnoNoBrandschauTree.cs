/*
 * Configures a VirtualTree with fixed styling and chooses a custom cell widget for each column.
 * The constructor sets Arial fonts, white rows with dark borders, and a pale yellow bold selection
 * used both focused and unfocused. CreateCellWidget then maps the columns named "Notiz", "Datum"
 * and "Typ" to their widgets and leaves every other column to the base widget.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using Infralution.Controls.VirtualTree;

namespace ZenraVo.CTR
{
    public class ElnoNoBrandschauTree : VirtualTree
    {
        public ElnoNoBrandschauTree()
            : base()
        {
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LineColor = System.Drawing.Color.Gray;
            this.AllowDrop = true;
            this.AllowIndividualRowResize = false;
            this.AllowUserPinnedColumns = false;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // With ShowRootRow false, the root row is hidden and its children appear as the top
            // level.
            this.ShowRootRow = false;
            this.RowOddStyle.BackColor = System.Drawing.Color.White;
            this.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.RowSelectedStyle.AlphaBlend = ((byte)(200));
            this.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.RowSelectedStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.RowSelectedStyle.BorderWidth = 1;
            this.RowSelectedStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.RowSelectedUnfocusedStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RowStyle.AlphaBlend = ((byte)(255));
            this.RowStyle.BackColor = System.Drawing.Color.White;
            this.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.RowStyle.BorderWidth = 1;
        }

        /// <summary>
        /// Column names are matched exactly and case-sensitively with string.Equals, so a renamed
        /// column gets the default widget. "Typ" gets CellWidgetBrandschauTyp, which draws the icon
        /// based on the row's FK value.
        /// </summary>
        protected override CellWidget CreateCellWidget(RowWidget rowWidget, Column column)
        {
            if (column.Name.Equals("Notiz"))
            {
                return new CellWidgetNotiz(rowWidget, column);
            }
            else if (column.Name.Equals("Datum"))
            {
                return new CellWidgetDatum(rowWidget, column);
            }
            else if (column.Name.Equals("Typ"))
            {
                return new CellWidgetBrandschauTyp(rowWidget, column);
            }
            else
            {
                return base.CreateCellWidget(rowWidget, column);
            }
        }

    }
}
