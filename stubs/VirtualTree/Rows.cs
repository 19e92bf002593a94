// Stands in for Infralution VirtualTree (Row, RowData, CellData, CellEditor).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infralution.Controls;

namespace Infralution.Controls.VirtualTree
{
    /// <summary>A row of the tree: an item at a place in the hierarchy. Two rows are equal when they
    /// show the same item under the same parent row.</summary>
    public class Row
    {
        internal Row(VirtualTree tree, object item, Row parent, int childIndex)
        {
            Tree = tree; Item = item; ParentRow = parent; ChildIndex = childIndex;
            Level = parent == null ? 0 : parent.Level + 1;
        }

        public VirtualTree Tree { get; }
        public object Item { get; }
        public Row ParentRow { get; }
        public int ChildIndex { get; }
        public int Level { get; }
        public bool IsRoot => ParentRow == null;

        /// <summary>Index among the rows currently shown, or -1 when hidden in a collapsed parent.</summary>
        public int RowIndex => Tree.VisibleRowIndex(this);

        public bool Expanded
        {
            get => IsRoot || Tree.IsExpanded(this);
            set => Tree.SetExpanded(this, value);
        }

        public bool Selected
        {
            get => Tree.SelectedRows.Contains(this);
            set { if (value) Tree.SelectedRows.Add(this); else Tree.SelectedRows.Remove(this); }
        }

        public IList ChildItems => Tree.GetChildItems(this);
        public int NumChildren => ChildItems.Count;
        public bool HasChildren => NumChildren > 0;
        public Row ChildRow(int index) => new Row(Tree, ChildItems[index], this, index);

        public bool IsAncestor(Row row)
        {
            for (Row p = row?.ParentRow; p != null; p = p.ParentRow) if (p.Equals(this)) return true;
            return false;
        }

        public void Expand() => Expanded = true;
        public void Collapse() => Expanded = false;
        public void ExpandChildren(bool recursive) => Tree.ExpandRow(this, true, recursive);
        public void CollapseChildren(bool recursive) => Tree.ExpandRow(this, false, recursive);

        public override bool Equals(object obj) =>
            obj is Row r && r.Tree == Tree && Equals(r.Item, Item) && Equals(r.ParentRow, ParentRow);
        public override int GetHashCode() => Item == null ? 0 : Item.GetHashCode();
        public override string ToString() => Item == null ? "" : Item.ToString();
    }

    /// <summary>Display data of a row, filled by the row binding and the GetRowData event.</summary>
    public class RowData
    {
        public Style EvenStyle { get; set; }
        public Style OddStyle { get; set; }
        public Style SelectedStyle { get; set; }
        public int Height { get; set; }
        public bool ShowExpansionIndicator { get; set; } = true;
        public object Tag { get; set; }
    }

    /// <summary>Data of a cell: its value, text format, styles, tooltip and editor.</summary>
    public class CellData
    {
        public object Value { get; set; }
        public string Format { get; set; }
        public IFormatProvider FormatProvider { get; set; }
        public Style EvenStyle { get; set; }
        public Style OddStyle { get; set; }
        public string ToolTip { get; set; }
        public bool AlwaysDisplayToolTip { get; set; }
        public Image Image { get; set; }
        public bool ShowText { get; set; } = true;
        public CellEditor Editor { get; set; }
        public object Tag { get; set; }

        /// <summary>The value as text, formatted where a format is given.</summary>
        public string GetText()
        {
            if (Value == null || Value == DBNull.Value) return "";
            if (!string.IsNullOrEmpty(Format) && Value is IFormattable f) return f.ToString(Format, FormatProvider);
            return Convert.ToString(Value, FormatProvider);
        }
    }

    public enum CellEditorDisplayMode { OnEdit, Always }

    /// <summary>A control placed over a cell to edit its value. With DisplayMode Always each shown
    /// cell gets its own control (a new instance of the editor's control type).</summary>
    public class CellEditor : Component
    {
        public CellEditor() { }
        public CellEditor(Control control) { Control = control; }
        public Control Control { get; set; }
        public string ValueProperty { get; set; }
        public CellEditorDisplayMode DisplayMode { get; set; }
        public ContentAlignment CellAlignment { get => alignment ?? ContentAlignment.MiddleLeft; set => alignment = value; }
        private ContentAlignment? alignment;
        /// <summary>The control's event after which its value is written back to the cell.</summary>
        public EventInfo UpdateValueEvent { get; set; }
        public string UpdateValueEventName
        {
            get => UpdateValueEvent?.Name;
            set => UpdateValueEvent = value == null || Control == null ? null : Control.GetType().GetEvent(value);
        }
        public event CellEditorInitializeHandler InitializeControl;

        internal bool RaiseInitialize(Control control, CellWidget widget)
        {
            var e = new CellEditorEventArgs(this, control, widget);
            InitializeControl?.Invoke(this, e);
            return !e.Cancel;
        }

        /// <summary>Places a control in a cell: stretched, or at its own size where an alignment was set.</summary>
        internal void Place(Control control, Rectangle cell)
        {
            if (alignment == null) { control.Bounds = cell; return; }
            Size s = new Size(Math.Min(control.PreferredSize.Width, cell.Width), Math.Min(control.PreferredSize.Height, cell.Height));
            int x = cell.X, y = cell.Y + (cell.Height - s.Height) / 2;
            string a = alignment.ToString();
            if (a.EndsWith("Center")) x = cell.X + (cell.Width - s.Width) / 2;
            else if (a.EndsWith("Right")) x = cell.Right - s.Width;
            if (a.StartsWith("Top")) y = cell.Y; else if (a.StartsWith("Bottom")) y = cell.Bottom - s.Height;
            control.Bounds = new Rectangle(new Point(x, y), s);
        }

        internal object GetValue(Control control)
        {
            if (ValueProperty != null) return control.GetType().GetProperty(ValueProperty)?.GetValue(control, null);
            if (control is ComboBox cb) return cb.SelectedItem ?? cb.Text;
            if (control is CheckBox ch) return ch.Checked;
            if (control is DateTimePicker dp) return dp.Value;
            return control.Text;
        }

        internal void SetValue(Control control, object value)
        {
            if (ValueProperty != null) { control.GetType().GetProperty(ValueProperty)?.SetValue(control, value, null); return; }
            if (control is ComboBox cb) { cb.SelectedItem = value; if (cb.SelectedItem == null) cb.Text = Convert.ToString(value); }
            else if (control is CheckBox ch) ch.Checked = value is bool b && b;
            else if (control is DateTimePicker dp) { if (value is DateTime d) dp.Value = d; }
            else control.Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }
    }
}
