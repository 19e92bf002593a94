// Stands in for Infralution VirtualTree (Column, ColumnList, ColumnAutoSizePolicy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infralution.Controls;

namespace Infralution.Controls.VirtualTree
{
    /// <summary>How a column's width follows its content. Callers use several names for the same policies.</summary>
    public enum ColumnAutoSizePolicy
    {
        Manual, None = Manual, Fixed = Manual, FixedSize = Manual,
        AutoIncrease, Grow = AutoIncrease, GrowColumn = AutoIncrease, GrowHeader = AutoIncrease,
        AutoSize, FullAutoSize = AutoSize, AutoSizeToFit = AutoSize, FitToData = AutoSize, ResizeToFit = AutoSize, AutoFit = AutoSize, GrowOrShrink = AutoSize, Immediate = AutoSize,
        AutoSizeHeader, Maximum, FillAllSpace
    }

    /// <summary>A column of the tree: caption, width, styles, sorting and the field it shows.</summary>
    public class Column : Component
    {
        private int width = 100;
        private bool active = true;
        private ListSortDirection sortDirection = ListSortDirection.Ascending;

        public VirtualTree Tree { get; internal set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string DataField { get; set; }
        public int MinWidth { get; set; } = 10;
        public int Width { get => width; set { value = Math.Max(value, MinWidth); if (value != width) { width = value; Tree?.OnColumnsChanged(); } } }
        public float AutoFitWeight { get; set; } = 1;
        public ColumnAutoSizePolicy AutoSizePolicy { get; set; } = ColumnAutoSizePolicy.Manual;
        public bool Active { get => active; set { if (value != active) { active = value; Tree?.OnColumnsChanged(); } } }
        /// <summary>True when the column is shown (active).</summary>
        public bool Visible => active;
        public bool Pinned { get; set; }
        public bool Movable { get; set; } = true;
        public bool Resizable { get; set; } = true;
        public bool Sortable { get; set; } = true;
        public Style CellStyle { get; } = new Style();
        public Style HeaderStyle { get; } = new Style();
        public CellEditor CellEditor { get; set; }

        /// <summary>Sort direction; changing it on the tree's sort column sorts the rows again.</summary>
        public ListSortDirection SortDirection
        {
            get => sortDirection;
            set { sortDirection = value; if (Tree != null && Tree.SortColumn == this) Tree.UpdateRows(); }
        }

        public override string ToString() => Caption ?? Name ?? base.ToString();
    }

    public class ColumnList : CollectionBase
    {
        private readonly VirtualTree tree;
        internal ColumnList(VirtualTree tree) { this.tree = tree; }

        public Column this[int index] => (Column)List[index];
        public Column this[string name]
        {
            get
            {
                foreach (Column c in List) if (c.Name == name) return c;
                return null;
            }
        }
        public int Add(Column column) => List.Add(column);
        public void Insert(int index, Column column) => List.Insert(index, column);
        public void Remove(Column column) => List.Remove(column);
        public bool Contains(Column column) => List.Contains(column);
        public int IndexOf(Column column) => List.IndexOf(column);

        /// <summary>The active columns in display order: pinned ones first.</summary>
        public List<Column> GetVisibleColumns()
        {
            var r = new List<Column>();
            foreach (Column c in List) if (c.Active && c.Pinned) r.Add(c);
            foreach (Column c in List) if (c.Active && !c.Pinned) r.Add(c);
            return r;
        }

        protected override void OnInsertComplete(int index, object value) { ((Column)value).Tree = tree; tree.OnColumnsChanged(); }
        protected override void OnRemoveComplete(int index, object value)
        {
            ((Column)value).Tree = null;
            if (tree.SortColumn == value) tree.SortColumn = null;
            tree.OnColumnsChanged();
        }
        protected override void OnClearComplete() { tree.SortColumn = null; tree.OnColumnsChanged(); }
    }
}
