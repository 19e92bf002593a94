// Stands in for Infralution VirtualTree (row and cell bindings for DataView and DataRow items).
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
    public class DataViewList : ArrayList { }

    /// <summary>Tells the tree how to show an item: its children, its style and the data of each cell.</summary>
    public abstract class RowBinding : Component
    {
        public string Name { get; set; }
        public CellBindingList CellBindings { get; } = new CellBindingList();
        public RowChildPolicy ChildPolicy { get; set; } = RowChildPolicy.Normal;
        public Style Style { get; } = new Style();

        /// <summary>True if this binding shows the given item.</summary>
        internal abstract bool BindsTo(object item);

        /// <summary>The children of the row's item.</summary>
        public virtual IList GetChildrenForRow(Row row) => new DataViewList();

        /// <summary>The parent item of an item, where the binding can tell.</summary>
        internal virtual object GetParentForItem(object item) => null;

        internal void GetRowData(Row row, RowData rowData)
        {
            rowData.EvenStyle = new Style(rowData.EvenStyle, Style);
            rowData.OddStyle = new Style(rowData.OddStyle, Style);
        }

        public virtual void GetCellData(Row row, Column column, CellData cellData)
        {
            CellBinding cb = CellBindings[column];
            if (cb == null) return;
            cellData.Value = cb.GetValue(row.Item);
            if (cb.Editor != null) cellData.Editor = cb.Editor;
        }

        /// <summary>Sorts child items by their values in a column (stable, nulls first).</summary>
        internal void SortChildren(List<object> children, Column column, ListSortDirection direction)
        {
            CellBinding cb = CellBindings[column];
            if (cb == null) return;
            var keyed = new List<KeyValuePair<int, object>>();
            for (int i = 0; i < children.Count; i++) keyed.Add(new KeyValuePair<int, object>(i, cb.GetValue(children[i])));
            keyed.Sort((a, b) =>
            {
                int c = Compare(a.Value, b.Value);
                if (direction == ListSortDirection.Descending) c = -c;
                return c != 0 ? c : a.Key.CompareTo(b.Key);
            });
            var sorted = new List<object>();
            foreach (var k in keyed) sorted.Add(children[k.Key]);
            children.Clear(); children.AddRange(sorted);
        }

        private static int Compare(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        internal static DataRow AsDataRow(object item) => item is DataRowView drv ? drv.Row : item as DataRow;
    }

    /// <summary>Binds a DataView (or DataTable) of the named table: its children are the view's rows.
    /// Where it names a relation it binds the view's rows too: their children come through
    /// ChildRelation, their parent through ParentRelation.</summary>
    public class DataViewRowBinding : RowBinding
    {
        public DataViewRowBinding() { }
        public DataViewRowBinding(string table) { Table = table; }
        public string Table { get; set; }
        public string ChildRelation { get; set; }
        public string ParentRelation { get; set; }

        internal override bool BindsTo(object item)
        {
            DataTable t = item is DataView v ? v.Table : item as DataTable;
            if (t == null && (!string.IsNullOrEmpty(ChildRelation) || !string.IsNullOrEmpty(ParentRelation))) t = AsDataRow(item)?.Table;
            return t != null && (string.IsNullOrEmpty(Table) || t.TableName == Table);
        }

        public override IList GetChildrenForRow(Row row)
        {
            if (AsDataRow(row.Item) is DataRow r) return DataRowRowBinding.ChildRows(r, ChildRelation, ChildPolicy);
            DataView view = row.Item as DataView ?? (row.Item as DataTable)?.DefaultView;
            var list = new DataViewList();
            if (view?.Table != null) foreach (DataRowView drv in view) list.Add(drv.Row);
            return list;
        }

        internal override object GetParentForItem(object item) => DataRowRowBinding.ParentRow(AsDataRow(item), ParentRelation);
    }

    /// <summary>Binds DataRows of the named table; children come through ChildRelation, the parent through ParentRelation.</summary>
    public class DataRowRowBinding : RowBinding
    {
        public DataRowRowBinding() { }
        public DataRowRowBinding(string table) { Table = table; }
        public DataRowRowBinding(string table, string childRelation, string parentRelation)
        { Table = table; ChildRelation = childRelation; ParentRelation = parentRelation; }
        public string Table { get; set; }
        public string ChildRelation { get; set; }
        public string ParentRelation { get; set; }

        internal override bool BindsTo(object item)
        {
            DataRow r = AsDataRow(item);
            return r != null && (string.IsNullOrEmpty(Table) || r.Table.TableName == Table);
        }

        public override IList GetChildrenForRow(Row row) => ChildRows(AsDataRow(row.Item), ChildRelation, ChildPolicy);

        internal override object GetParentForItem(object item) => ParentRow(AsDataRow(item), ParentRelation);

        /// <summary>The rows of a row's child relation, without the deleted ones.</summary>
        internal static IList ChildRows(DataRow r, string relation, RowChildPolicy policy)
        {
            var list = new DataViewList();
            if (r == null || string.IsNullOrEmpty(relation) || policy == RowChildPolicy.Never
                || !r.Table.ChildRelations.Contains(relation)) return list;
            foreach (DataRow c in r.GetChildRows(relation))
                if (c.RowState != DataRowState.Deleted) list.Add(c);
            return list;
        }

        internal static object ParentRow(DataRow r, string relation)
        {
            if (r == null || string.IsNullOrEmpty(relation) || !r.Table.ParentRelations.Contains(relation)) return null;
            return r.GetParentRow(relation);
        }
    }

    /// <summary>Tells the tree where a cell's value comes from.</summary>
    public abstract class CellBinding : Component
    {
        public string Name { get; set; }
        public Column Column { get; set; }
        public CellEditor Editor { get; set; }

        internal abstract object GetValue(object item);
        internal abstract void SetValue(object item, object value);
    }

    /// <summary>A cell of a DataRow: the value of Field, or where Field names a parent relation, the LookupField of the parent row.</summary>
    public class DataRowCellBinding : CellBinding
    {
        public DataRowCellBinding() { }
        public DataRowCellBinding(Column column, string field) { Column = column; Field = field; }
        public string Field { get; set; }
        public string LookupField { get; set; }

        internal override object GetValue(object item)
        {
            DataRow r = AsDataRow(item);
            if (r == null || string.IsNullOrEmpty(Field) || r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) return null;
            if (r.Table.Columns.Contains(Field)) return r[Field];
            if (!string.IsNullOrEmpty(LookupField) && r.Table.ParentRelations.Contains(Field)) return r.GetParentRow(Field)?[LookupField];
            return null;
        }

        internal override void SetValue(object item, object value)
        {
            DataRow r = AsDataRow(item);
            if (r != null && r.Table.Columns.Contains(Field)) r[Field] = value ?? DBNull.Value;
        }

        private static DataRow AsDataRow(object item) => RowBinding.AsDataRow(item);
    }

    /// <summary>A cell of a row bound under a DataViewRowBinding: the column's DataField.</summary>
    public class DataViewCellBinding : DataRowCellBinding
    {
        public DataViewCellBinding(Column column) : base(column, column?.DataField) { }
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
        public void Remove(RowBinding binding) => List.Remove(binding);
        public bool Contains(RowBinding binding) => List.Contains(binding);
        protected override void OnInsertComplete(int index, object value) => tree.UpdateRows();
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
        public int Add(CellBinding binding) => List.Add(binding);
        public void Remove(CellBinding binding) => List.Remove(binding);
        public bool Contains(CellBinding binding) => List.Contains(binding);
    }
}
