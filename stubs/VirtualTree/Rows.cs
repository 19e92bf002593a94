// Stands in for Infralution VirtualTree (Row, RowData, CellData, CellEditor).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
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

    /// <summary>A control placed over a cell to edit its value.</summary>
    public class CellEditor : Component
    {
        public CellEditor() { }
        public CellEditor(Control control) { Control = control; }
        public Control Control { get; set; }
        public string ValueProperty { get; set; }

        internal object GetValue()
        {
            if (ValueProperty != null) return Control.GetType().GetProperty(ValueProperty)?.GetValue(Control, null);
            if (Control is ComboBox cb) return cb.SelectedItem ?? cb.Text;
            if (Control is CheckBox ch) return ch.Checked;
            if (Control is DateTimePicker dp) return dp.Value;
            return Control.Text;
        }

        internal void SetValue(object value)
        {
            if (ValueProperty != null) { Control.GetType().GetProperty(ValueProperty)?.SetValue(Control, value, null); return; }
            if (Control is ComboBox cb) { cb.SelectedItem = value; if (cb.SelectedItem == null) cb.Text = Convert.ToString(value); }
            else if (Control is CheckBox ch) ch.Checked = value is bool b && b;
            else if (Control is DateTimePicker dp) { if (value is DateTime d) dp.Value = d; }
            else Control.Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }
    }
}
