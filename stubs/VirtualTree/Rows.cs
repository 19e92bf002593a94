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
        internal Row(VirtualTree tree, object item, Row parent)
        {
            Tree = tree; Item = item; ParentRow = parent;
            Level = parent == null ? 0 : parent.Level + 1;
        }

        internal VirtualTree Tree { get; }
        public object Item { get; }
        public Row ParentRow { get; }
        public int Level { get; }
        internal bool IsRoot => ParentRow == null;
        internal bool Selected => Tree.SelectedRows.Contains(this);
        internal bool Expanded { get => Tree.IsExpanded(this); set => Tree.SetExpanded(this, value); }

        public IList ChildItems => Tree.GetChildItems(this);
        public int NumChildren => ChildItems.Count;

        public void Expand() => Expanded = true;

        public void ExpandChildren(bool recursive)
        {
            foreach (object item in ChildItems)
            {
                Row child = new Row(Tree, item, this);
                if (child.NumChildren == 0) continue;
                child.Expanded = true;
                if (recursive) child.ExpandChildren(true);
            }
        }

        public override bool Equals(object obj) => obj is Row r && r.Tree == Tree && Equals(r.Item, Item) && Equals(r.ParentRow, ParentRow);
        public override int GetHashCode() => Item == null ? 0 : Item.GetHashCode();
    }

    /// <summary>Display data of a row, filled by the row binding and the GetRowData event.</summary>
    public class RowData
    {
        public Style EvenStyle { get; set; }
        public Style OddStyle { get; set; }
    }

    /// <summary>Data of a cell: its value, styles and tooltip.</summary>
    public class CellData
    {
        public object Value { get; set; }
        public Style EvenStyle { get; set; }
        public Style OddStyle { get; set; }
        public string ToolTip { get; set; }
        public bool AlwaysDisplayToolTip { get; set; }
        internal CellEditor Editor { get; set; }

        public string GetText() => Value == null || Value == DBNull.Value ? "" : Convert.ToString(Value);
    }

    public enum CellEditorDisplayMode { OnEdit, Always }

    /// <summary>A control placed over a cell to edit its value. With DisplayMode Always each shown
    /// cell gets its own control (a new instance of the editor's control type).</summary>
    public class CellEditor : Component
    {
        private ContentAlignment? alignment;

        public CellEditor(Control control) { Control = control; }
        public Control Control { get; }
        public CellEditorDisplayMode DisplayMode { get; set; }
        public ContentAlignment CellAlignment { get => alignment ?? ContentAlignment.MiddleLeft; set => alignment = value; }
        /// <summary>The control's event after which its value is written back to the cell.</summary>
        public EventInfo UpdateValueEvent { get; set; }
        public string UpdateValueEventName
        {
            get => UpdateValueEvent?.Name;
            set => UpdateValueEvent = value == null ? null : Control.GetType().GetEvent(value);
        }
        public event CellEditorInitializeHandler InitializeControl;

        internal void RaiseInitialize(Control control, CellWidget widget) => InitializeControl?.Invoke(this, new CellEditorEventArgs(control, widget));

        /// <summary>Places a control in a cell: stretched, or at its own size where an alignment was set.</summary>
        internal void Place(Control control, Rectangle cell)
        {
            if (alignment == null) { control.Bounds = cell; return; }
            Size s = control is CheckBox ? new Size(16, 16) : control.PreferredSize;
            s = new Size(Math.Min(s.Width, cell.Width), Math.Min(s.Height, cell.Height));
            string a = alignment.ToString();
            int x = a.EndsWith("Center") ? cell.X + (cell.Width - s.Width) / 2 : a.EndsWith("Right") ? cell.Right - s.Width : cell.X;
            int y = a.StartsWith("Top") ? cell.Y : a.StartsWith("Bottom") ? cell.Bottom - s.Height : cell.Y + (cell.Height - s.Height) / 2;
            control.Bounds = new Rectangle(new Point(x, y), s);
        }

        internal static object GetValue(Control control)
        {
            if (control is ComboBox cb) return cb.SelectedItem ?? cb.Text;
            if (control is CheckBox ch) return ch.Checked;
            if (control is DateTimePicker dp) return dp.Value;
            return control.Text;
        }

        internal static void SetValue(Control control, object value)
        {
            if (control is ComboBox cb) { cb.SelectedItem = value; if (cb.SelectedItem == null) cb.Text = Convert.ToString(value); }
            else if (control is CheckBox ch) ch.Checked = value is bool b && b;
            else if (control is DateTimePicker dp) { if (value is DateTime d) dp.Value = d; }
            else control.Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }
    }
}
