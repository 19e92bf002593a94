// Stands in for Infralution VirtualTree (event handlers and their arguments).
using System;
using System.Collections;
using System.Windows.Forms;

namespace Infralution.Controls.VirtualTree
{
    public class GetCellDataEventArgs : EventArgs
    {
        public GetCellDataEventArgs(Row row, Column column, CellData cellData) { Row = row; Column = column; CellData = cellData; }
        public Row Row { get; }
        public Column Column { get; }
        public CellData CellData { get; }
    }
    public delegate void GetCellDataHandler(object sender, GetCellDataEventArgs e);

    public class GetRowDataEventArgs : EventArgs
    {
        public GetRowDataEventArgs(Row row, RowData rowData) { Row = row; RowData = rowData; }
        public Row Row { get; }
        public RowData RowData { get; }
    }
    public delegate void GetRowDataHandler(object sender, GetRowDataEventArgs e);

    public class GetChildrenEventArgs : EventArgs
    {
        public GetChildrenEventArgs(Row row) { Row = row; }
        public Row Row { get; }
        public IList Children { get; set; }
    }
    public delegate void GetChildrenHandler(object sender, GetChildrenEventArgs e);

    public class GetAllowRowDragEventArgs : EventArgs
    {
        public GetAllowRowDragEventArgs(Row row, bool allowDrag) { Row = row; AllowDrag = allowDrag; }
        public Row Row { get; }
        public bool AllowDrag { get; set; }
    }
    public delegate void GetAllowRowDragHandler(object sender, GetAllowRowDragEventArgs e);

    public class GetContextMenuStripEventArgs : EventArgs
    {
        public GetContextMenuStripEventArgs(Row row, Column column, ContextMenuStrip menu) { Row = row; Column = column; ContextMenuStrip = menu; }
        public Row Row { get; }
        public Column Column { get; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
    }
    public delegate void GetContextMenuStripHandler(object sender, GetContextMenuStripEventArgs e);

    public class SelectionChangingEventArgs : EventArgs
    {
        public SelectionChangingEventArgs(Row[] oldSelection, Row[] newSelection) { OldSelection = oldSelection; NewSelection = newSelection; }
        public Row[] OldSelection { get; }
        public Row[] NewSelection { get; }
        public bool Cancel { get; set; }
    }
    public delegate void SelectionChangingHandler(object sender, SelectionChangingEventArgs e);

    public class CellEditorEventArgs : EventArgs
    {
        public CellEditorEventArgs(CellEditor editor, Control control, CellWidget widget) { CellEditor = editor; Control = control; CellWidget = widget; }
        public CellEditor CellEditor { get; }
        public Control Control { get; }
        public CellWidget CellWidget { get; }
        public bool Cancel { get; set; }
    }
    public delegate void CellEditorInitializeHandler(object sender, CellEditorEventArgs e);

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(Row row) { Row = row; }
        public Row Row { get; }
    }
    public delegate void RowEventHandler(object sender, RowEventArgs e);
}
