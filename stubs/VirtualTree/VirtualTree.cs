// Stands in for Infralution VirtualTree (the VirtualTree control): a tree grid drawn on a plain
// WinForms Control. Rows come from DataSource through the RowBindings (or the GetChildren event),
// cells from the cell bindings and the GetCellData event; it expands, selects, sorts and scrolls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Infralution.Controls;

namespace Infralution.Controls.VirtualTree
{
    public enum StyleTemplate { None, Applications, Default }
    public enum LineStyle { None, Solid, Dotted }
    public enum SelectionMode { None, Single, MultiRow }

    public class VirtualTree : Control, ISupportInitialize
    {
        private object dataSource;
        private Column sortColumn;
        private Column mainColumn;
        private int rowHeight = 18, headerHeight = 20, indent = 16, suspendData;
        private bool showRootRow = true, dirty = true;
        private readonly HashSet<Row> expanded = new HashSet<Row>();
        private readonly Dictionary<Row, IList> childCache = new Dictionary<Row, IList>();
        private readonly Dictionary<Row, RowWidget> rowWidgets = new Dictionary<Row, RowWidget>();
        private readonly Dictionary<Row, Dictionary<Column, CellWidget>> cellWidgets = new Dictionary<Row, Dictionary<Column, CellWidget>>();
        private List<Row> visible = new List<Row>();
        private Dictionary<Row, int> visibleIndex = new Dictionary<Row, int>();
        private readonly VScrollBar vScroll = new VScrollBar();
        private readonly HScrollBar hScroll = new HScrollBar();
        private Row focusRow, anchorRow;
        private Widget hotWidget;
        private Column resizing; private int resizeStart, resizeWidth;
        private Point dragStart = Point.Empty;
        private Control editControl; private CellWidget editWidget;

        public VirtualTree()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Columns = new ColumnList(this);
            RowBindings = new RowBindingList(this);
            SelectedRows = new RowSelectionList(this);
            RowStyle.BackColor = SystemColors.Window; RowStyle.ForeColor = SystemColors.WindowText;
            RowSelectedStyle.BackColor = SystemColors.Highlight; RowSelectedStyle.ForeColor = SystemColors.HighlightText;
            RowSelectedUnfocusedStyle.BackColor = SystemColors.Control; RowSelectedUnfocusedStyle.ForeColor = SystemColors.ControlText;
            HeaderStyle.BackColor = SystemColors.Control; HeaderStyle.ForeColor = SystemColors.ControlText;
            vScroll.Dock = DockStyle.Right; hScroll.Dock = DockStyle.Bottom;
            vScroll.Scroll += (s, e) => Invalidate(); hScroll.Scroll += (s, e) => Invalidate();
            Controls.Add(vScroll); Controls.Add(hScroll);
            HeaderContextMenu = new ContextMenuStrip();
        }

        #region Properties

        public ColumnList Columns { get; }
        public RowBindingList RowBindings { get; }
        public RowSelectionList SelectedRows { get; }

        public Style RowStyle { get; } = new Style();
        public Style RowEvenStyle => RowStyle;
        public Style RowOddStyle => oddStyle ?? (oddStyle = new Style(RowStyle));
        private Style oddStyle;
        public Style RowSelectedStyle { get; } = new Style();
        public Style RowSelectedUnfocusedStyle { get; } = new Style();
        public Style RowPrintStyle { get; } = new Style();
        public Style RowPrintEvenStyle => RowPrintStyle;
        public Style RowPrintOddStyle { get; } = new Style();
        public Style HeaderStyle { get; } = new Style();

        public ContextMenuStrip HeaderContextMenu { get; set; }
        public ToolTip ToolTipComponent { get; set; }
        public ImageDrawMode BackgroundImageMode { get; set; }
        public bool PrintBackgroundImage { get; set; }
        public StyleTemplate StyleTemplate { get; set; }
        public LineStyle LineStyle { get; set; } = LineStyle.Dotted;
        public Color LineColor { get; set; } = SystemColors.GrayText;
        public BorderStyle BorderStyle { get; set; } = BorderStyle.Fixed3D;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public bool ShowRowLines { get; set; }
        public bool AutoFitColumns { get; set; }
        public bool AllowMultiSelect { get; set; } = true;
        public bool MultiSelect { get => AllowMultiSelect; set => AllowMultiSelect = value; }
        public SelectionMode SelectionMode { get => AllowMultiSelect ? SelectionMode.MultiRow : SelectionMode.Single; set => AllowMultiSelect = value == SelectionMode.MultiRow; }
        public bool AllowRowResize { get; set; }
        public bool AllowIndividualRowResize { get; set; }
        public bool AllowUserPinnedColumns { get; set; }
        public bool AllowColumnResize { get; set; } = true;
        public bool HideSelection { get; set; }
        public bool ShowNodeToolTips { get; set; }
        public int ColumnMinWidth { get; set; } = 10;
        public Column SelectedColumn { get; set; }

        public int RowHeight { get => rowHeight; set { rowHeight = Math.Max(8, value); Invalidate(); } }
        public int HeaderHeight { get => headerHeight; set { headerHeight = value; Invalidate(); } }
        public int IndentWidth { get => indent; set { indent = value; Invalidate(); } }

        /// <summary>The item at the root of the tree: a DataView, DataTable, DataSet table or a list.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList oldList) oldList.ListChanged -= DataSource_ListChanged;
                dataSource = value;
                if (dataSource is IBindingList newList) newList.ListChanged += DataSource_ListChanged;
                expanded.Clear();
                ClearAlwaysEditors();
                SelectedRows.ClearSilently();
                focusRow = anchorRow = null;
                UpdateRows();
                OnDataSourceChanged(EventArgs.Empty);
            }
        }

        public bool ShowRootRow { get => showRootRow; set { showRootRow = value; UpdateRows(); } }

        public Row RootRow => dataSource == null ? null : new Row(this, dataSource, null, 0);

        /// <summary>The column that shows the tree's indent and expansion indicators.</summary>
        public Column MainColumn
        {
            get
            {
                if (mainColumn != null && Columns.Contains(mainColumn) && mainColumn.Active) return mainColumn;
                var v = Columns.GetVisibleColumns();
                return v.Count > 0 ? v[0] : null;
            }
            set { mainColumn = value; Invalidate(); }
        }

        public Column SortColumn
        {
            get => sortColumn;
            set
            {
                if (sortColumn == value) return;
                sortColumn = value;
                if (value != null) OnSortColumnChanged();
                else UpdateRows();
            }
        }

        public ListSortDirection SortDirection
        {
            get => sortColumn == null ? ListSortDirection.Ascending : sortColumn.SortDirection;
            set { if (sortColumn != null) { sortColumn.SortDirection = value; UpdateRows(); } }
        }

        public Row FocusRow
        {
            get => focusRow;
            set { focusRow = value; if (value != null) EnsureRowVisible(value); Invalidate(); }
        }
        public object FocusItem { get => focusRow?.Item; set => FocusRow = FindRow(value); }

        public Row SelectedRow
        {
            get => SelectedRows.Count > 0 ? SelectedRows[0] : null;
            set => SelectRow(value);
        }

        public object SelectedItem
        {
            get => SelectedRow?.Item;
            set => SelectRow(FindRow(value));
        }

        public IList SelectedItems
        {
            get
            {
                var l = new ArrayList();
                foreach (Row r in SelectedRows) l.Add(r.Item);
                return l;
            }
        }

        public int TopRowIndex
        {
            get => vScroll.Value;
            set { vScroll.Value = Math.Max(0, Math.Min(value, Math.Max(0, vScroll.Maximum - vScroll.LargeChange + 1))); Invalidate(); }
        }
        public Row TopRow => VisibleRowCount > TopRowIndex ? GetVisibleRow(TopRowIndex) : null;

        public int VisibleRowCount { get { Refresh_(); return visible.Count; } }

        #endregion

        #region Events

        public event GetCellDataHandler GetCellData;
        public event GetRowDataHandler GetRowData;
        public event GetChildrenHandler GetChildren;
        public event GetAllowRowDragHandler GetAllowRowDrag;
        public event GetContextMenuStripHandler GetContextMenuStrip;
        public event SelectionChangingHandler SelectionChanging;
        public event EventHandler SelectionChanged;
        public event EventHandler SortColumnChanged;
        public event EventHandler DataSourceChanged;
        public event EventHandler CellClick;
        public event EventHandler CellDoubleClick;
        public event MouseEventHandler CellMouseDown;
        public event RowEventHandler RowExpand;
        public event RowEventHandler RowCollapse;

        protected virtual void OnDataSourceChanged(EventArgs e) => DataSourceChanged?.Invoke(this, e);

        /// <summary>Called when SortColumn changes: re-sorts the rows and raises SortColumnChanged.</summary>
        protected virtual void OnSortColumnChanged()
        {
            UpdateRows();
            SortColumnChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnSelectionChanged()
        {
            Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal bool RaiseSelectionChanging(Row[] oldSel, Row[] newSel)
        {
            if (SelectionChanging == null) return true;
            var e = new SelectionChangingEventArgs(oldSel, newSel);
            SelectionChanging(this, e);
            return !e.Cancel;
        }

        internal void RaiseSelectionChanged() => OnSelectionChanged();

        #endregion

        #region Data

        public void BeginInit() => suspendData++;
        public void EndInit() { suspendData = Math.Max(0, suspendData - 1); UpdateRows(); }
        public void SuspendDataUpdate() => suspendData++;
        public void ResumeDataUpdate() { suspendData = Math.Max(0, suspendData - 1); UpdateRows(); }

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (suspendData == 0) UpdateRows();
        }

        /// <summary>Drops the cached children and cells so that the rows are read again from the data.</summary>
        public virtual void UpdateRows()
        {
            childCache.Clear();
            rowWidgets.Clear();
            cellWidgets.Clear();
            dirty = true;
            if (IsHandleCreated && suspendData == 0) { Refresh_(); UpdateScrollBars(); }
            Invalidate();
        }
        public void UpdateRows(bool keepSelection) => UpdateRows();
        public void UpdateRowData() { foreach (var w in rowWidgets.Values) w.ClearData(); foreach (var d in cellWidgets.Values) foreach (var w in d.Values) w.ClearData(); Invalidate(); }

        /// <summary>The binding that shows the row's item: the first whose BindsTo accepts it.</summary>
        public virtual RowBinding GetRowBinding(Row row)
        {
            if (row == null) return null;
            return GetBindingForItem(row.Item);
        }

        public RowBinding GetBindingForRow(Row row) => GetRowBinding(row);

        public RowBinding GetBindingForItem(object item)
        {
            foreach (RowBinding b in RowBindings) if (b.BindsTo(item)) return b;
            return null;
        }

        internal IList GetChildItems(Row row)
        {
            if (childCache.TryGetValue(row, out IList list)) return list;
            IList children = null;
            if (GetChildren != null)
            {
                // a handler replaces the bindings; children it leaves unset mean none
                var e = new GetChildrenEventArgs(row);
                GetChildren(this, e);
                children = e.Children;
            }
            else
            {
                RowBinding b = GetRowBinding(row);
                if (b != null) children = b.GetChildrenForRow(row);
                else if (row.IsRoot && row.Item is DataView dv) children = new DataViewRowBinding().GetChildrenForRow(row);
                else if (row.IsRoot && row.Item is DataTable dt) children = new DataViewRowBinding().GetChildrenForRow(row);
                else if (row.IsRoot && row.Item is IList l) children = l;
            }
            var copy = new List<object>();
            if (children != null) foreach (object o in children) copy.Add(o);
            if (sortColumn != null && copy.Count > 1)
            {
                // children of one parent share a binding: sort them by the sort column's cell binding
                RowBinding cb = GetRowBinding(new Row(this, copy[0], row, 0));
                if (cb != null) cb.SortChildren(row, copy, sortColumn, sortColumn.SortDirection);
            }
            childCache[row] = copy;
            return copy;
        }

        internal RowData GetRowDataFor(Row row)
        {
            var rd = new RowData { EvenStyle = new Style(RowEvenStyle), OddStyle = new Style(RowOddStyle), Height = rowHeight };
            GetRowBinding(row)?.GetRowData(row, rd);
            GetRowData?.Invoke(this, new GetRowDataEventArgs(row, rd));
            return rd;
        }

        internal CellData GetCellDataFor(RowWidget rw, Column column)
        {
            var cd = new CellData
            {
                EvenStyle = new Style(rw.RowData.EvenStyle, column.CellStyle),
                OddStyle = new Style(rw.RowData.OddStyle, column.CellStyle),
                Editor = column.CellEditor
            };
            // a GetCellData handler replaces the binding (handlers call the binding themselves where they want it)
            if (GetCellData != null) GetCellData(this, new GetCellDataEventArgs(rw.Row, column, cd));
            else GetRowBinding(rw.Row)?.GetCellData(rw.Row, column, cd);
            return cd;
        }

        /// <summary>Finds the row showing an item: among the rows shown, through the bindings' parent
        /// links, or by searching the tree.</summary>
        public Row FindRow(object item)
        {
            if (item == null || dataSource == null) return null;
            Refresh_();
            foreach (Row r in visible) if (Equals(r.Item, item)) return r;
            // path to the root through the bindings' parent links
            var path = new List<object> { item };
            object cur = item;
            for (int guard = 0; guard < 100; guard++)
            {
                object parent = null;
                foreach (RowBinding b in RowBindings) if (b.BindsTo(cur)) { parent = b.GetParentForItem(cur); break; }
                if (parent == null) break;
                path.Insert(0, parent); cur = parent;
            }
            Row row = RootRow;
            foreach (object p in path)
            {
                IList ch = GetChildItems(row);
                int i = IndexOf(ch, p);
                if (i < 0) { row = null; break; }
                row = new Row(this, ch[i], row, i);
            }
            if (row != null && Equals(row.Item, item)) return row;
            return Search(RootRow, item, 0);
        }

        private static int IndexOf(IList list, object item)
        {
            for (int i = 0; i < list.Count; i++) if (Equals(list[i], item)) return i;
            return -1;
        }

        private Row Search(Row row, object item, int depth)
        {
            if (depth > 32) return null;
            IList ch = GetChildItems(row);
            for (int i = 0; i < ch.Count; i++)
                if (Equals(ch[i], item)) return new Row(this, ch[i], row, i);
            for (int i = 0; i < ch.Count; i++)
            {
                Row r = Search(new Row(this, ch[i], row, i), item, depth + 1);
                if (r != null) return r;
            }
            return null;
        }

        #endregion

        #region Rows shown, expansion, selection

        private void Refresh_()
        {
            if (!dirty) return;
            dirty = false;
            visible = new List<Row>();
            visibleIndex = new Dictionary<Row, int>();
            Row root = RootRow;
            if (root != null)
            {
                if (showRootRow) Add(root);
                if (!showRootRow || IsExpanded(root)) AddChildren(root);
            }
            UpdateScrollBars();
        }

        private void Add(Row r) { visibleIndex[r] = visible.Count; visible.Add(r); }

        private void AddChildren(Row row)
        {
            IList ch = GetChildItems(row);
            for (int i = 0; i < ch.Count; i++)
            {
                var r = new Row(this, ch[i], row, i);
                Add(r);
                if (expanded.Contains(r)) AddChildren(r);
            }
        }

        internal int VisibleRowIndex(Row row) { Refresh_(); return visibleIndex.TryGetValue(row, out int i) ? i : -1; }

        public Row GetVisibleRow(int index) { Refresh_(); return index >= 0 && index < visible.Count ? visible[index] : null; }

        internal bool IsExpanded(Row row) => row.IsRoot ? rootExpanded || !showRootRow : expanded.Contains(row);
        private bool rootExpanded = true;

        internal void SetExpanded(Row row, bool value)
        {
            if (row.IsRoot) rootExpanded = value;
            else if (value) expanded.Add(row); else expanded.Remove(row);
            (value ? RowExpand : RowCollapse)?.Invoke(this, new RowEventArgs(row));
            dirty = true;
            Invalidate();
        }

        internal void ExpandRow(Row row, bool value, bool recursive)
        {
            IList ch = GetChildItems(row);
            for (int i = 0; i < ch.Count; i++)
            {
                var r = new Row(this, ch[i], row, i);
                if (GetChildItems(r).Count == 0) continue;
                SetExpanded(r, value);
                if (recursive) ExpandRow(r, value, true);
            }
        }

        public void ExpandAll() { Row root = RootRow; if (root != null) { SetExpanded(root, true); ExpandRow(root, true, true); } }
        public void CollapseAll() { Row root = RootRow; if (root != null) ExpandRow(root, false, true); }

        public void SelectRow(Row row)
        {
            SelectedRows.Set(row == null ? new Row[0] : new[] { row });
            if (row != null) { focusRow = anchorRow = row; EnsureRowVisible(row); }
        }

        public void SelectAll()
        {
            Refresh_();
            SelectedRows.Set(visible.ToArray());
        }

        public void ClearSelection() => SelectedRows.Clear();
        public void SelectAllRows() => SelectAll();

        public void EnsureRowVisible(Row row)
        {
            for (Row p = row.ParentRow; p != null; p = p.ParentRow)
                if (!IsExpanded(p)) SetExpanded(p, true);
            int i = VisibleRowIndex(row);
            if (i < 0) return;
            int page = Math.Max(1, RowsPerPage);
            if (i < TopRowIndex) TopRowIndex = i;
            else if (i >= TopRowIndex + page) TopRowIndex = i - page + 1;
        }

        #endregion

        #region Widgets and layout

        private int ContentTop => ShowColumnHeaders ? headerHeight : 0;
        private int ContentWidth => ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0);
        private int ContentHeight => ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0) - ContentTop;
        private int RowsPerPage => Math.Max(1, ContentHeight / rowHeight);

        internal int GetIndent(Row row) => (row.Level - (showRootRow ? 0 : 1)) * indent + indent;

        /// <summary>Creates the widget that paints a cell; derived trees return their own.</summary>
        protected virtual CellWidget CreateCellWidget(RowWidget rowWidget, Column column) => new CellWidget(rowWidget, column);

        protected virtual RowWidget CreateRowWidget(Row row) => new RowWidget(this, row);

        internal RowWidget GetRowWidget(Row row)
        {
            if (!rowWidgets.TryGetValue(row, out RowWidget w)) rowWidgets[row] = w = CreateRowWidget(row);
            return w;
        }

        internal CellWidget GetCellWidget(RowWidget rw, Column column)
        {
            if (!cellWidgets.TryGetValue(rw.Row, out var d)) cellWidgets[rw.Row] = d = new Dictionary<Column, CellWidget>();
            if (!d.TryGetValue(column, out CellWidget w)) d[column] = w = CreateCellWidget(rw, column);
            int x = -hScroll.Value;
            foreach (Column c in Columns.GetVisibleColumns()) { if (c == column) break; x += c.Width; }
            w.Bounds = new Rectangle(x, rw.Bounds.Y, column.Width, rw.Bounds.Height);
            return w;
        }

        /// <summary>The widget that paints a row's cell in a column.</summary>
        public CellWidget GetCellWidget(Row row, Column column) => row == null || column == null ? null : GetCellWidget(LayoutRow(row), column);

        private void FitColumns()
        {
            var cols = Columns.GetVisibleColumns();
            if (!AutoFitColumns || cols.Count == 0) return;
            float total = 0; foreach (var c in cols) total += Math.Max(0.01f, c.AutoFitWeight) * c.Width;
            int avail = ContentWidth, sum = 0;
            foreach (var c in cols) sum += c.Width;
            int extra = avail - sum;
            if (extra == 0) return;
            foreach (var c in cols) c.Width = Math.Max(ColumnMinWidth, c.Width + (int)(extra * Math.Max(0.01f, c.AutoFitWeight) * c.Width / total));
        }

        private void UpdateScrollBars()
        {
            int total = 0; foreach (var c in Columns.GetVisibleColumns()) total += c.Width;
            hScroll.Visible = !AutoFitColumns && total > ClientSize.Width - vScroll.Width;
            hScroll.Maximum = Math.Max(0, total); hScroll.LargeChange = Math.Max(1, ContentWidth);
            if (hScroll.Value > Math.Max(0, total - ContentWidth)) hScroll.Value = Math.Max(0, total - ContentWidth);
            int n = visible.Count, page = RowsPerPage;
            vScroll.Visible = n > page;
            vScroll.Maximum = Math.Max(0, n - 1); vScroll.LargeChange = page; vScroll.SmallChange = 1;
            if (vScroll.Value > Math.Max(0, n - page)) vScroll.Value = Math.Max(0, n - page);
        }

        internal void OnColumnsChanged()
        {
            cellWidgets.Clear();
            if (IsHandleCreated) UpdateScrollBars();
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitColumns();
            UpdateScrollBars();
        }

        /// <summary>Row at a client point, or null.</summary>
        public Row GetRowAt(Point p)
        {
            if (p.Y < ContentTop) return null;
            return GetVisibleRow(TopRowIndex + (p.Y - ContentTop) / rowHeight);
        }

        /// <summary>Column at a client x position, or null.</summary>
        public Column GetColumnAt(Point p)
        {
            int x = -hScroll.Value;
            foreach (Column c in Columns.GetVisibleColumns()) { if (p.X >= x && p.X < x + c.Width) return c; x += c.Width; }
            return null;
        }

        public CellWidget GetCellWidgetAt(Point p)
        {
            Row r = GetRowAt(p); Column c = GetColumnAt(p);
            if (r == null || c == null) return null;
            return GetCellWidget(LayoutRow(r), c);
        }

        private RowWidget LayoutRow(Row r)
        {
            RowWidget rw = GetRowWidget(r);
            rw.Bounds = new Rectangle(-hScroll.Value, ContentTop + (VisibleRowIndex(r) - TopRowIndex) * rowHeight, Math.Max(ContentWidth + hScroll.Value, TotalColumnWidth), rowHeight);
            return rw;
        }

        private int TotalColumnWidth { get { int t = 0; foreach (var c in Columns.GetVisibleColumns()) t += c.Width; return t; } }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            Refresh_();
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (BackgroundImage != null) DrawingUtilities.DrawImage(g, BackgroundImage, ClientRectangle, BackgroundImageMode);
            int top = TopRowIndex, page = RowsPerPage + 1;
            var shown = new List<CellWidget>();
            for (int i = top; i < Math.Min(visible.Count, top + page); i++)
            {
                RowWidget rw = LayoutRow(visible[i]);
                rw.Paint(g, false);
                foreach (Column c in Columns.GetVisibleColumns()) shown.Add(GetCellWidget(rw, c));
                if (ShowRowLines)
                    using (var p = new Pen(LineColor)) g.DrawLine(p, 0, rw.Bounds.Bottom - 1, ContentWidth, rw.Bounds.Bottom - 1);
            }
            if (focusRow != null && Focused)
            {
                int i = VisibleRowIndex(focusRow) - top;
                if (i >= 0 && i < page) ControlPaint.DrawFocusRectangle(g, new Rectangle(0, ContentTop + i * rowHeight, ContentWidth, rowHeight));
            }
            if (ShowColumnHeaders) PaintHeaders(g);
            PlaceAlwaysEditors(shown);
            base.OnPaint(e);
        }

        private void PaintHeaders(Graphics g)
        {
            var bounds = new Rectangle(0, 0, ContentWidth, headerHeight);
            HeaderStyle.DrawBackground(g, bounds);
            int x = -hScroll.Value;
            foreach (Column c in Columns.GetVisibleColumns())
            {
                var r = new Rectangle(x, 0, c.Width, headerHeight);
                ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner);
                var style = new Style(HeaderStyle, c.HeaderStyle);
                var tr = Rectangle.Inflate(r, -4, 0);
                if (c == sortColumn)
                {
                    int ax = r.Right - 12, ay = r.Top + headerHeight / 2;
                    Point[] tri = c.SortDirection == ListSortDirection.Ascending
                        ? new[] { new Point(ax, ay + 3), new Point(ax + 8, ay + 3), new Point(ax + 4, ay - 3) }
                        : new[] { new Point(ax, ay - 3), new Point(ax + 8, ay - 3), new Point(ax + 4, ay + 3) };
                    g.FillPolygon(SystemBrushes.ControlDark, tri);
                    tr.Width -= 12;
                }
                style.DrawString(g, c.Caption, tr);
                x += c.Width;
            }
        }

        internal void PaintExpansionIndicator(Graphics g, CellWidget cw)
        {
            Row row = cw.Row;
            if (row.NumChildren == 0 || !cw.RowWidget.RowData.ShowExpansionIndicator) return;
            int x = cw.Bounds.X + GetIndent(row) - indent + 4, y = cw.Bounds.Y + (cw.Bounds.Height - 9) / 2;
            var r = new Rectangle(x, y, 8, 8);
            g.FillRectangle(SystemBrushes.Window, r);
            g.DrawRectangle(SystemPens.ControlDark, r);
            g.DrawLine(SystemPens.ControlText, x + 2, y + 4, x + 6, y + 4);
            if (!IsExpanded(row)) g.DrawLine(SystemPens.ControlText, x + 4, y + 2, x + 4, y + 6);
        }

        #endregion

        #region Mouse and keyboard

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            EndEdit(true);
            dragStart = e.Location;
            if (ShowColumnHeaders && e.Y < ContentTop)
            {
                Column c = GetColumnAt(e.Location);
                Column edge = ColumnEdgeAt(e.X);
                if (e.Button == MouseButtons.Left && edge != null && edge.Resizable && AllowColumnResize)
                { resizing = edge; resizeStart = e.X; resizeWidth = edge.Width; }
                else if (e.Button == MouseButtons.Right) ShowHeaderContextMenu(c);
                else if (e.Button == MouseButtons.Left && c != null && c.Sortable) ClickHeader(c);
                return;
            }
            Row row = GetRowAt(e.Location);
            if (row == null) return;
            CellWidget cw = GetCellWidgetAt(e.Location);
            SelectedColumn = cw?.Column;
            if (cw != null && cw.Column == MainColumn && row.NumChildren > 0)
            {
                int gx = cw.Bounds.X + GetIndent(row) - indent;
                if (e.X >= gx && e.X < gx + indent) { row.Expanded = !row.Expanded; return; }
            }
            if (e.Button == MouseButtons.Left || !row.Selected)
            {
                if (AllowMultiSelect && (ModifierKeys & Keys.Control) != 0)
                {
                    if (row.Selected) SelectedRows.Remove(row); else SelectedRows.Add(row);
                    focusRow = anchorRow = row;
                }
                else if (AllowMultiSelect && (ModifierKeys & Keys.Shift) != 0 && anchorRow != null) SelectRange(anchorRow, row);
                else SelectRow(row);
            }
            cw?.OnMouseDown(e);
            CellMouseDown?.Invoke(this, e);
            if (e.Button == MouseButtons.Right) ShowRowContextMenu(row, cw?.Column, e.Location);
        }

        private void SelectRange(Row from, Row to)
        {
            int a = VisibleRowIndex(from), b = VisibleRowIndex(to);
            if (a < 0 || b < 0) { SelectRow(to); return; }
            var rows = new List<Row>();
            for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++) rows.Add(visible[i]);
            SelectedRows.Set(rows.ToArray());
            focusRow = to;
        }

        private void ShowRowContextMenu(Row row, Column column, Point p)
        {
            var e = new GetContextMenuStripEventArgs(row, column, ContextMenuStrip);
            GetContextMenuStrip?.Invoke(this, e);
            if (e.ContextMenuStrip != null && e.ContextMenuStrip != ContextMenuStrip) e.ContextMenuStrip.Show(this, p);
        }

        private Column ColumnEdgeAt(int px)
        {
            int x = -hScroll.Value;
            foreach (Column c in Columns.GetVisibleColumns()) { x += c.Width; if (Math.Abs(px - x) <= 3) return c; }
            return null;
        }

        private void ClickHeader(Column c)
        {
            if (sortColumn == c)
            {
                c.SortDirection = c.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
                OnSortColumnChanged();
            }
            else SortColumn = c;
        }

        /// <summary>Shows the header menu for a column (column may be null).</summary>
        public virtual void ShowHeaderContextMenu(Column column)
        {
            if (HeaderContextMenu != null && HeaderContextMenu.Items.Count > 0)
                HeaderContextMenu.Show(this, PointToClient(MousePosition));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (resizing != null) { resizing.Width = Math.Max(ColumnMinWidth, resizeWidth + e.X - resizeStart); UpdateScrollBars(); return; }
            Cursor = ShowColumnHeaders && e.Y < ContentTop && ColumnEdgeAt(e.X) != null ? Cursors.VSplit : Cursor == Cursors.VSplit ? Cursors.Default : Cursor;
            Widget w = e.Y >= ContentTop ? GetCellWidgetAt(e.Location) : null;
            if (w != hotWidget)
            {
                hotWidget?.OnMouseLeave(EventArgs.Empty);
                hotWidget = w;
                w?.OnMouseEnter(e);
                string tip = w?.ToolTipText;
                if (ToolTipComponent != null) ToolTipComponent.SetToolTip(this, tip);
            }
            w?.OnMouseMove(e);
            if (e.Button == MouseButtons.Left && dragStart != Point.Empty && SelectedRow != null
                && (Math.Abs(e.X - dragStart.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - dragStart.Y) > SystemInformation.DragSize.Height))
            {
                dragStart = Point.Empty;
                var a = new GetAllowRowDragEventArgs(SelectedRow, GetRowBinding(SelectedRow)?.GetAllowDrag(SelectedRow) ?? false);
                GetAllowRowDrag?.Invoke(this, a);
                if (a.AllowDrag)
                {
                    Row[] rows = new Row[SelectedRows.Count];
                    for (int i = 0; i < rows.Length; i++) rows[i] = SelectedRows[i];
                    DoDragDrop(new DataObject(typeof(Row[]).FullName, rows) { }, DragDropEffects.All);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (resizing != null) { resizing = null; FitColumns(); Invalidate(); return; }
            dragStart = Point.Empty;
            GetCellWidgetAt(e.Location)?.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hotWidget?.OnMouseLeave(e);
            hotWidget = null;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < ContentTop) return;
            CellWidget cw = GetCellWidgetAt(e.Location);
            if (cw == null) return;
            cw.OnClick(e);
            CellClick?.Invoke(this, e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Y < ContentTop) return;
            CellWidget cw = GetCellWidgetAt(e.Location);
            if (cw == null) return;
            cw.OnDoubleClick(e);
            CellDoubleClick?.Invoke(this, e);
            if (cw.Row.NumChildren > 0 && CellDoubleClick == null) cw.Row.Expanded = !cw.Row.Expanded;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            TopRowIndex -= e.Delta / 40;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            Refresh_();
            if (visible.Count == 0) return;
            int i = focusRow == null ? -1 : VisibleRowIndex(focusRow);
            int n = i;
            switch (e.KeyCode)
            {
                case Keys.Up: n = Math.Max(0, i - 1); break;
                case Keys.Down: n = Math.Min(visible.Count - 1, i + 1); break;
                case Keys.PageUp: n = Math.Max(0, i - RowsPerPage); break;
                case Keys.PageDown: n = Math.Min(visible.Count - 1, i + RowsPerPage); break;
                case Keys.Home: n = 0; break;
                case Keys.End: n = visible.Count - 1; break;
                case Keys.Right: if (focusRow != null && focusRow.NumChildren > 0) focusRow.Expanded = true; return;
                case Keys.Left:
                    if (focusRow == null) return;
                    if (focusRow.Expanded && focusRow.NumChildren > 0) focusRow.Expanded = false;
                    else if (focusRow.ParentRow != null && VisibleRowIndex(focusRow.ParentRow) >= 0) SelectRow(focusRow.ParentRow);
                    return;
                case Keys.A: if (e.Control && AllowMultiSelect) SelectAll(); return;
                default: return;
            }
            if (n < 0) n = 0;
            if (e.Shift && AllowMultiSelect && anchorRow != null) { SelectRange(anchorRow, visible[n]); EnsureRowVisible(visible[n]); }
            else SelectRow(visible[n]);
            e.Handled = true;
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        #endregion

        #region Editing

        internal void StartEdit(CellWidget cw)
        {
            EndEdit(true);
            CellEditor ed = cw.CellData.Editor ?? cw.Column.CellEditor;
            if (ed?.Control == null || ed.DisplayMode == CellEditorDisplayMode.Always) return;
            if (!ed.RaiseInitialize(ed.Control, cw)) return;
            ed.SetValue(ed.Control, cw.CellData.Value);
            editControl = ed.Control; editWidget = cw;
            if (editControl.Parent != this) Controls.Add(editControl);
            ed.Place(editControl, cw.TextBounds);
            editControl.Visible = true;
            editControl.BringToFront();
            editControl.Focus();
            editControl.Leave += EditControl_Leave;
        }

        private void EditControl_Leave(object sender, EventArgs e) => EndEdit(true);

        /// <summary>Closes the editor; with keep the edited value goes to the cell's binding.</summary>
        public void EndEdit(bool keep)
        {
            if (editControl == null) return;
            Control c = editControl; CellWidget cw = editWidget;
            editControl = null; editWidget = null;
            c.Leave -= EditControl_Leave;
            if (keep) WriteCellValue(cw.Row, cw.Column, (cw.CellData.Editor ?? cw.Column.CellEditor).GetValue(c));
            c.Visible = false;
            cw.ClearData();
            Invalidate();
        }

        private void WriteCellValue(Row row, Column column, object value) =>
            GetRowBinding(row)?.CellBindings[column]?.SetValue(row.Item, value);

        // controls of editors shown in every cell (DisplayMode Always), by row and column
        private readonly Dictionary<KeyValuePair<Row, Column>, Control> cellControls = new Dictionary<KeyValuePair<Row, Column>, Control>();

        private void PlaceAlwaysEditors(List<CellWidget> shown)
        {
            var used = new HashSet<Control>();
            foreach (CellWidget cw in shown)
            {
                CellEditor ed = cw.CellData.Editor ?? cw.Column.CellEditor;
                if (ed?.Control == null || ed.DisplayMode != CellEditorDisplayMode.Always) continue;
                var key = new KeyValuePair<Row, Column>(cw.Row, cw.Column);
                if (!cellControls.TryGetValue(key, out Control c))
                {
                    c = cellControls.Count == 0 && ed.Control.Parent == null ? ed.Control : (Control)Activator.CreateInstance(ed.Control.GetType());
                    Row row = cw.Row; Column col = cw.Column; Control cc = c;
                    if (ed.UpdateValueEvent != null)
                    {
                        EventHandler h = (s, e) => WriteCellValue(row, col, ed.GetValue(cc));
                        ed.UpdateValueEvent.AddEventHandler(c, Delegate.CreateDelegate(ed.UpdateValueEvent.EventHandlerType, h.Target, h.Method));
                    }
                    ed.SetValue(c, cw.CellData.Value);
                    if (!ed.RaiseInitialize(c, cw)) continue;
                    cellControls[key] = c;
                    Controls.Add(c);
                }
                ed.Place(c, Rectangle.Intersect(cw.Bounds, new Rectangle(0, ContentTop, ContentWidth, ContentHeight)));
                c.Visible = c.Height > 0;
                used.Add(c);
            }
            foreach (Control c in cellControls.Values) if (!used.Contains(c)) c.Visible = false;
        }

        private void ClearAlwaysEditors()
        {
            foreach (Control c in cellControls.Values) { Controls.Remove(c); }
            cellControls.Clear();
        }

        #endregion

        #region Layout settings as XML

        /// <summary>Writes the column layout (order, width, sort, active, pinned, weight) under an element of the given name.</summary>
        public void WriteXml(XmlWriter writer, string elementName)
        {
            writer.WriteStartElement(elementName);
            writer.WriteStartElement("Columns");
            foreach (Column c in Columns)
            {
                writer.WriteStartElement("Column");
                writer.WriteAttributeString("name", c.Name ?? c.DataField ?? c.Caption);
                writer.WriteElementString("Width", c.Width.ToString());
                writer.WriteElementString("SortDirection", c.SortDirection.ToString());
                writer.WriteElementString("Active", c.Active.ToString());
                writer.WriteElementString("Pinned", c.Pinned.ToString());
                writer.WriteElementString("AutoFitWeight", c.AutoFitWeight.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteElementString("SortColumn", sortColumn?.Name ?? "");
            writer.WriteElementString("RowHeight", rowHeight.ToString());
            writer.WriteElementString("AutoFitColumns", AutoFitColumns.ToString());
            writer.WriteEndElement();
        }

        /// <summary>Reads a layout written by WriteXml and applies it to the columns of the same name.</summary>
        public void ReadXml(XmlReader reader)
        {
            var doc = new XmlDocument();
            doc.Load(reader);
            XmlElement root = doc.DocumentElement;
            if (root == null) return;
            int pos = 0;
            foreach (XmlNode n in root.SelectNodes("Columns/Column"))
            {
                Column c = Columns[n.Attributes["name"]?.Value];
                if (c == null) continue;
                c.Width = Convert.ToInt32(n["Width"].InnerText);
                c.SortDirection = (ListSortDirection)Enum.Parse(typeof(ListSortDirection), n["SortDirection"].InnerText);
                c.Active = Convert.ToBoolean(n["Active"].InnerText);
                c.Pinned = Convert.ToBoolean(n["Pinned"].InnerText);
                c.AutoFitWeight = (float)Convert.ToDouble(n["AutoFitWeight"].InnerText);
                Columns.Remove(c); Columns.Insert(Math.Min(pos++, Columns.Count), c);
            }
            string sort = root["SortColumn"]?.InnerText;
            if (!string.IsNullOrEmpty(sort) && Columns[sort] != null) SortColumn = Columns[sort];
            if (root["RowHeight"] != null) RowHeight = Convert.ToInt32(root["RowHeight"].InnerText);
            if (root["AutoFitColumns"] != null) AutoFitColumns = Convert.ToBoolean(root["AutoFitColumns"].InnerText);
        }

        #endregion
    }

    /// <summary>The selected rows; changes raise SelectionChanging and SelectionChanged.</summary>
    public class RowSelectionList : IEnumerable
    {
        private readonly VirtualTree tree;
        private List<Row> rows = new List<Row>();
        internal RowSelectionList(VirtualTree tree) { this.tree = tree; }

        public int Count => rows.Count;
        public Row this[int index] => rows[index];
        public bool Contains(Row row) => rows.Contains(row);
        public IEnumerator GetEnumerator() => rows.ToArray().GetEnumerator();
        public Row[] GetRows() => rows.ToArray();

        public void Add(Row row)
        {
            if (row == null || rows.Contains(row)) return;
            var n = new List<Row>(rows) { row };
            Set(n.ToArray());
        }
        public void AddRange(IEnumerable<Row> add) { var n = new List<Row>(rows); foreach (var r in add) if (!n.Contains(r)) n.Add(r); Set(n.ToArray()); }
        public void Remove(Row row)
        {
            if (!rows.Contains(row)) return;
            var n = new List<Row>(rows); n.Remove(row);
            Set(n.ToArray());
        }
        public void Clear() => Set(new Row[0]);
        internal void ClearSilently() => rows = new List<Row>();

        internal void Set(Row[] newRows)
        {
            if (newRows.Length == rows.Count && Array.TrueForAll(newRows, r => rows.Contains(r))) return;
            if (!tree.RaiseSelectionChanging(rows.ToArray(), newRows)) return;
            rows = new List<Row>(newRows);
            tree.RaiseSelectionChanged();
        }
    }
}
