// Stands in for DataGridViewAutoFilter (DataGridViewAutoFilterColumnHeaderCell): a header cell with a
// drop-down button; picking a value filters the grid's BindingSource to rows with that value.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DataGridViewAutoFilter
{
    public class DataGridViewAutoFilterColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        private const int ButtonWidth = 16;
        private static readonly object All = new object();
        /// <summary>This column's part of the BindingSource filter; null when the column is not filtered.</summary>
        private string filter;

        public DataGridViewAutoFilterColumnHeaderCell(DataGridViewColumnHeaderCell oldHeaderCell)
        {
            ContextMenuStrip = oldHeaderCell.ContextMenuStrip;
            ErrorText = oldHeaderCell.ErrorText;
            Tag = oldHeaderCell.Tag;
            ToolTipText = oldHeaderCell.ToolTipText;
            Value = oldHeaderCell.Value;
            ValueType = oldHeaderCell.ValueType;
            if (oldHeaderCell.HasStyle) Style = oldHeaderCell.Style;
        }

        public DataGridViewAutoFilterColumnHeaderCell() { }

        /// <summary>"n of m records found" while a filter is on, else an empty string.</summary>
        public static string GetFilterStatus(DataGridView dataGridView)
        {
            BindingSource data = dataGridView.DataSource as BindingSource;
            if (data == null || string.IsNullOrEmpty(data.Filter)) return string.Empty;
            DataView view = data.List as DataView;
            int all = view != null ? view.Table.Rows.Count : data.Count;
            return string.Format("{0} of {1} records found", data.Count, all);
        }

        /// <summary>Drops the filters of all columns.</summary>
        public static void RemoveFilter(DataGridView dataGridView)
        {
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                DataGridViewAutoFilterColumnHeaderCell cell = column.HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
                if (cell != null) cell.filter = null;
            }
            BindingSource data = dataGridView.DataSource as BindingSource;
            if (data != null) data.RemoveFilter();
        }

        public override object Clone()
        {
            DataGridViewAutoFilterColumnHeaderCell clone = (DataGridViewAutoFilterColumnHeaderCell)base.Clone();
            clone.filter = filter;
            return clone;
        }

        private Rectangle Button(Rectangle cellBounds)
        {
            return new Rectangle(cellBounds.Right - ButtonWidth - 2, cellBounds.Top + (cellBounds.Height - ButtonWidth) / 2, ButtonWidth, ButtonWidth);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            ControlPaint.DrawComboButton(graphics, Button(cellBounds), filter == null ? ButtonState.Normal : ButtonState.Checked);
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            Rectangle cell = DataGridView.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
            Point p = new Point(cell.Left + e.X, cell.Top + e.Y);
            BindingSource data = DataGridView.DataSource as BindingSource;
            if (data == null || !(data.List is DataView) || !Button(cell).Contains(p)) { base.OnMouseDown(e); return; }
            ShowValues((DataView)data.List, new Point(cell.Left, cell.Bottom));
        }

        /// <summary>(All) and the column's distinct values in the rows the other columns' filters leave.</summary>
        private void ShowValues(DataView view, Point at)
        {
            string column = OwningColumn.DataPropertyName;
            SortedDictionary<string, object> values = new SortedDictionary<string, object>();
            DataView others = new DataView(view.Table, OtherFilters(), null, DataViewRowState.CurrentRows);
            foreach (DataRowView row in others) values[Convert.ToString(row[column])] = row[column];
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("(All)").Tag = All;
            foreach (KeyValuePair<string, object> v in values) menu.Items.Add(v.Key).Tag = v.Value;
            menu.ItemClicked += (s, e) => Apply(column, e.ClickedItem.Tag);
            menu.Show(DataGridView, at);
        }

        private string OtherFilters()
        {
            List<string> parts = new List<string>();
            foreach (DataGridViewColumn c in DataGridView.Columns)
            {
                DataGridViewAutoFilterColumnHeaderCell cell = c.HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
                if (cell != null && cell != this && cell.filter != null) parts.Add(cell.filter);
            }
            return string.Join(" AND ", parts.ToArray());
        }

        private void Apply(string column, object value)
        {
            string name = "[" + column.Replace("]", "\\]") + "]";
            if (value == All) filter = null;
            else if (Convert.IsDBNull(value)) filter = name + " IS NULL";
            else if (value is string) filter = name + " = '" + ((string)value).Replace("'", "''") + "'";
            else if (value is DateTime) filter = name + " = #" + ((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#";
            else filter = "Convert(" + name + ", 'System.String') = '" + Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture).Replace("'", "''") + "'";
            string all = OtherFilters();
            if (filter != null) all = all.Length > 0 ? all + " AND " + filter : filter;
            ((BindingSource)DataGridView.DataSource).Filter = all;
            DataGridView.Invalidate();
        }
    }
}
