// Stands in for Infralution VirtualTree (row and cell bindings: objects, DataView, DataRow).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Infralution.Controls;

namespace Infralution.Controls.VirtualTree
{
    public enum RowChildPolicy { Normal, OnDemand, Never }

    /// <summary>The DataRows that a data binding gives as a row's children.</summary>
    public class DataViewList : ArrayList
    {
        public DataViewList() { }
        public DataViewList(ICollection rows) : base(rows) { }
    }

    /// <summary>Tells the tree how to show an item: its children and the data of each cell.</summary>
    public abstract class RowBinding : Component
    {
        public string Name { get; set; }
        public VirtualTree Tree { get; internal set; }
        public CellBindingList CellBindings { get; } = new CellBindingList();
        public RowChildPolicy ChildPolicy { get; set; } = RowChildPolicy.Normal;
        public Style Style { get; } = new Style();
        public Style OddStyle { get; } = new Style();
        public Style SelectedStyle { get; } = new Style();
        public bool AllowDrag { get; set; } = true;
        public bool AllowDropOnRow { get; set; } = true;

        /// <summary>True if this binding handles the given item.</summary>
        public abstract bool BindsTo(object item);

        /// <summary>The children of the row's item.</summary>
        public virtual IList GetChildrenForRow(Row row) => null;

        /// <summary>The parent item of an item, where the binding can tell.</summary>
        public virtual object GetParentForItem(object item) => null;

        public virtual void GetRowData(Row row, RowData rowData)
        {
            rowData.EvenStyle = new Style(rowData.EvenStyle, Style);
            rowData.OddStyle = new Style(new Style(rowData.OddStyle, Style), OddStyle);
        }

        public virtual void GetCellData(Row row, Column column, CellData cellData)
        {
            CellBinding cb = CellBindings[column];
            if (cb != null) cb.GetCellData(row, cellData);
        }

        public virtual bool GetAllowDrag(Row row) => AllowDrag;

        /// <summary>Sorts a list of child items by the values of a column.</summary>
        public virtual void SortChildren(Row parent, IList children, Column column, ListSortDirection direction)
        {
            CellBinding cb = CellBindings[column];
            if (cb == null || children == null || children.Count < 2) return;
            var items = new List<object>();
            foreach (object o in children) items.Add(o);
            var keys = new Dictionary<object, object>();
            foreach (object o in items) keys[o] = cb.GetValue(o);
            var sorted = new List<KeyValuePair<int, object>>();
            for (int i = 0; i < items.Count; i++) sorted.Add(new KeyValuePair<int, object>(i, items[i]));
            sorted.Sort((a, b) =>
            {
                int c = CompareValues(keys[a.Value], keys[b.Value]);
                if (direction == ListSortDirection.Descending) c = -c;
                return c != 0 ? c : a.Key.CompareTo(b.Key);
            });
            for (int i = 0; i < sorted.Count; i++) children[i] = sorted[i].Value;
        }

        internal static int CompareValues(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }
    }

    /// <summary>Binds items of a type (by type name) through properties.</summary>
    public class ObjectRowBinding : RowBinding
    {
        public ObjectRowBinding() { }
        public ObjectRowBinding(Type type) { TypeName = type.FullName; }
        public string TypeName { get; set; }
        public string ChildProperty { get; set; }
        public string ParentProperty { get; set; }

        public override bool BindsTo(object item)
        {
            if (item == null) return false;
            for (Type t = item.GetType(); t != null; t = t.BaseType)
                if (t.FullName == TypeName || t.Name == TypeName) return true;
            return false;
        }

        public override IList GetChildrenForRow(Row row)
        {
            if (string.IsNullOrEmpty(ChildProperty)) return row.Item as IList;
            return TypeDescriptor.GetProperties(row.Item)[ChildProperty]?.GetValue(row.Item) as IList;
        }

        public override object GetParentForItem(object item) =>
            string.IsNullOrEmpty(ParentProperty) ? null : TypeDescriptor.GetProperties(item)[ParentProperty]?.GetValue(item);
    }

    /// <summary>Binds a DataView (or DataTable) of the named table: its children are the view's rows.</summary>
    public class DataViewRowBinding : RowBinding
    {
        public DataViewRowBinding() { }
        public DataViewRowBinding(string table) { Table = table; }
        public string Table { get; set; }
        /// <summary>Kept for callers; a view's children are its own rows, so no relation is followed.</summary>
        public string ChildRelation { get; set; }
        public string ParentRelation { get; set; }

        public override bool BindsTo(object item)
        {
            DataTable t = item is DataView v ? v.Table : item as DataTable;
            return t != null && (string.IsNullOrEmpty(Table) || t.TableName == Table);
        }

        public override IList GetChildrenForRow(Row row)
        {
            DataView view = row.Item as DataView ?? (row.Item as DataTable)?.DefaultView;
            var list = new DataViewList();
            if (view == null) return list;
            if (view.Table == null) return list;
            foreach (DataRowView drv in view) list.Add(drv.Row);
            return list;
        }
    }

    /// <summary>Binds DataRows of the named table; children come through ChildRelation.</summary>
    public class DataRowRowBinding : RowBinding
    {
        public DataRowRowBinding() { }
        public DataRowRowBinding(string table) { Table = table; }
        public DataRowRowBinding(string table, string childRelation, string parentRelation)
        { Table = table; ChildRelation = childRelation; ParentRelation = parentRelation; }
        public string Table { get; set; }
        public string ChildRelation { get; set; }
        public string ParentRelation { get; set; }

        public override bool BindsTo(object item)
        {
            DataRow r = item is DataRowView drv ? drv.Row : item as DataRow;
            return r != null && (string.IsNullOrEmpty(Table) || r.Table.TableName == Table);
        }

        public override IList GetChildrenForRow(Row row)
        {
            DataRow r = row.Item is DataRowView drv ? drv.Row : row.Item as DataRow;
            var list = new DataViewList();
            if (r == null || string.IsNullOrEmpty(ChildRelation) || ChildPolicy == RowChildPolicy.Never) return list;
            if (r.Table.ChildRelations.Contains(ChildRelation))
                foreach (DataRow c in r.GetChildRows(ChildRelation))
                    if (c.RowState != DataRowState.Deleted) list.Add(c);
            return list;
        }

        public override object GetParentForItem(object item)
        {
            DataRow r = item as DataRow;
            if (r == null || string.IsNullOrEmpty(ParentRelation) || !r.Table.ParentRelations.Contains(ParentRelation)) return null;
            return r.GetParentRow(ParentRelation);
        }
    }

    /// <summary>Tells the tree where a cell's value comes from.</summary>
    public abstract class CellBinding : Component
    {
        public string Name { get; set; }
        public Column Column { get; set; }
        public CellEditor Editor { get; set; }
        public string Format { get; set; }
        public IFormatProvider FormatProvider { get; set; }

        public abstract object GetValue(object item);
        public virtual void SetValue(object item, object value) { }

        public virtual void GetCellData(Row row, CellData cellData)
        {
            cellData.Value = GetValue(row.Item);
            if (Format != null) cellData.Format = Format;
            if (FormatProvider != null) cellData.FormatProvider = FormatProvider;
            if (Editor != null) cellData.Editor = Editor;
        }
    }

    public class ObjectCellBinding : CellBinding
    {
        public ObjectCellBinding() { }
        public ObjectCellBinding(Column column, string field) { Column = column; Field = field; }
        public string Field { get; set; }
        public override object GetValue(object item) =>
            string.IsNullOrEmpty(Field) ? item : TypeDescriptor.GetProperties(item)[Field]?.GetValue(item);
        public override void SetValue(object item, object value) => TypeDescriptor.GetProperties(item)[Field]?.SetValue(item, value);
    }

    /// <summary>A cell of a DataRow: the value of Field, or through LookupField the value in a related row.</summary>
    public class DataRowCellBinding : CellBinding
    {
        public DataRowCellBinding() { }
        public DataRowCellBinding(Column column, string field) { Column = column; Field = field; }
        public string Field { get; set; }
        public string LookupField { get; set; }

        public override object GetValue(object item)
        {
            DataRow r = item is DataRowView drv ? drv.Row : item as DataRow;
            if (r == null || string.IsNullOrEmpty(Field) || r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached && r.Table == null) return null;
            if (!r.Table.Columns.Contains(Field))
            {
                // Field may name a relation to a parent row whose LookupField is shown.
                if (!string.IsNullOrEmpty(LookupField) && r.Table.ParentRelations.Contains(Field))
                    return r.GetParentRow(Field)?[LookupField];
                return null;
            }
            return r[Field];
        }

        public override void SetValue(object item, object value)
        {
            DataRow r = item is DataRowView drv ? drv.Row : item as DataRow;
            if (r != null && r.Table.Columns.Contains(Field)) r[Field] = value ?? DBNull.Value;
        }
    }

    /// <summary>A cell of a row bound by a DataViewRowBinding: the column's DataField of the view's root row.</summary>
    public class DataViewCellBinding : DataRowCellBinding
    {
        public DataViewCellBinding() { }
        public DataViewCellBinding(Column column) { Column = column; Field = column?.DataField; }
        public override object GetValue(object item) => item is DataView || item is DataTable ? null : base.GetValue(item);
    }

    public class RowBindingList : CollectionBase
    {
        private readonly VirtualTree tree;
        internal RowBindingList(VirtualTree tree) { this.tree = tree; }
        public RowBinding this[int index] => (RowBinding)List[index];
        public RowBinding this[string name]
        {
            get
            {
                foreach (RowBinding b in List) if (b.Name == name) return b;
                return null;
            }
        }
        public int Add(RowBinding binding) => List.Add(binding);
        public void AddRange(RowBinding[] bindings) { foreach (var b in bindings) Add(b); }
        public void Remove(RowBinding binding) => List.Remove(binding);
        public bool Contains(RowBinding binding) => List.Contains(binding);
        public int IndexOf(RowBinding binding) => List.IndexOf(binding);
        protected override void OnInsertComplete(int index, object value) { ((RowBinding)value).Tree = tree; tree.UpdateRows(); }
        protected override void OnRemoveComplete(int index, object value) => tree.UpdateRows();
        protected override void OnClearComplete() => tree.UpdateRows();
    }

    public class CellBindingList : CollectionBase
    {
        public CellBinding this[int index] => (CellBinding)List[index];
        public CellBinding this[Column column]
        {
            get
            {
                foreach (CellBinding b in List) if (b.Column == column) return b;
                return null;
            }
        }
        public CellBinding this[string name]
        {
            get
            {
                foreach (CellBinding b in List) if (b.Name == name) return b;
                return null;
            }
        }
        public int Add(CellBinding binding) => List.Add(binding);
        public void AddRange(CellBinding[] bindings) { foreach (var b in bindings) Add(b); }
        public void Remove(CellBinding binding) => List.Remove(binding);
        public bool Contains(CellBinding binding) => List.Contains(binding);
        public int IndexOf(CellBinding binding) => List.IndexOf(binding);
    }
}
