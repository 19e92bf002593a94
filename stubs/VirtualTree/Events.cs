// Stands in for Infralution VirtualTree (event handlers and their arguments).
using System;
using System.Collections;
using System.Windows.Forms;

namespace Infralution.Controls.VirtualTree
{
    public class GetCellDataEventArgs : EventArgs
    {
        internal GetCellDataEventArgs(Row row, Column column, CellData cellData) { Row = row; Column = column; CellData = cellData; }
        public Row Row { get; }
        public Column Column { get; }
        public CellData CellData { get; }
    }
    public delegate void GetCellDataHandler(object sender, GetCellDataEventArgs e);

    public class GetRowDataEventArgs : EventArgs
    {
        internal GetRowDataEventArgs(Row row, RowData rowData) { Row = row; RowData = rowData; }
        public Row Row { get; }
        public RowData RowData { get; }
    }
    public delegate void GetRowDataHandler(object sender, GetRowDataEventArgs e);

    public class GetChildrenEventArgs : EventArgs
    {
        internal GetChildrenEventArgs(Row row) { Row = row; }
        public Row Row { get; }
        /// <summary>The row's children; left unset, the row has none.</summary>
        public IList Children { get; set; }
    }
    public delegate void GetChildrenHandler(object sender, GetChildrenEventArgs e);

    public class GetAllowRowDragEventArgs : EventArgs
    {
        internal GetAllowRowDragEventArgs(Row row) { Row = row; }
        public Row Row { get; }
        public bool AllowDrag { get; set; }
    }
    public delegate void GetAllowRowDragHandler(object sender, GetAllowRowDragEventArgs e);

    public class GetContextMenuStripEventArgs : EventArgs
    {
        internal GetContextMenuStripEventArgs(Row row, ContextMenuStrip menu) { Row = row; ContextMenuStrip = menu; }
        public Row Row { get; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
    }
    public delegate void GetContextMenuStripHandler(object sender, GetContextMenuStripEventArgs e);

    /// <summary>Named by a handler that no event of this stand-in raises.</summary>
    public class SelectionChangingEventArgs : EventArgs { }

    public class CellEditorEventArgs : EventArgs
    {
        internal CellEditorEventArgs(Control control, CellWidget widget) { Control = control; CellWidget = widget; }
        public Control Control { get; }
        public CellWidget CellWidget { get; }
    }
    public delegate void CellEditorInitializeHandler(object sender, CellEditorEventArgs e);
}
