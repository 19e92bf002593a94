// Stands in for Infralution VirtualTree (the VirtualTree control): a tree grid drawn on a plain
// WinForms Control. Rows come from DataSource through the RowBindings (or the GetChildren event),
// cells from the cell bindings (or the GetCellData event); it expands, selects, sorts and scrolls.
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
    public enum StyleTemplate { None, Applications }
    public enum LineStyle { None, Solid, Dotted }

    public class VirtualTree : Control, ISupportInitialize
    {
        private const int HeaderHeight = 20;
        private object dataSource;
        private Column sortColumn, mainColumn;
        private int rowHeight = 18, indent = 16, suspendData;
        private bool showRootRow = true, rootExpanded = true, dirty = true;
        private readonly HashSet<Row> expanded = new HashSet<Row>();
        private readonly Dictionary<Row, List<object>> childCache = new Dictionary<Row, List<object>>();
        private readonly Dictionary<Row, RowWidget> rowWidgets = new Dictionary<Row, RowWidget>();
        private readonly Dictionary<Row, Dictionary<Column, CellWidget>> cellWidgets = new Dictionary<Row, Dictionary<Column, CellWidget>>();
        private List<Row> visible = new List<Row>();
        private Dictionary<Row, int> visibleIndex = new Dictionary<Row, int>();
        private readonly VScrollBar vScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        private readonly HScrollBar hScroll = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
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
            RowOddStyle = new Style(RowStyle);
            RowStyle.BackColor = SystemColors.Window; RowStyle.ForeColor = SystemColors.WindowText;
            RowSelectedStyle.BackColor = SystemColors.Highlight; RowSelectedStyle.ForeColor = SystemColors.HighlightText;
            RowSelectedUnfocusedStyle.BackColor = SystemColors.Control; RowSelectedUnfocusedStyle.ForeColor = SystemColors.ControlText;
            HeaderStyle.BackColor = SystemColors.Control; HeaderStyle.ForeColor = SystemColors.ControlText;
            vScroll.Scroll += (s, e) => Invalidate(); hScroll.Scroll += (s, e) => Invalidate();
            Controls.Add(vScroll); Controls.Add(hScroll);
        }

        #region Properties

        public ColumnList Columns { get; }
        public RowBindingList RowBindings { get; }
        public RowSelectionList SelectedRows { get; }

        public Style RowStyle { get; } = new Style();
        public Style RowEvenStyle => RowStyle;
        public Style RowOddStyle { get; }
        public Style RowSelectedStyle { get; } = new Style();
        public Style RowSelectedUnfocusedStyle { get; } = new Style();
        public Style RowPrintStyle { get; } = new Style();
        public Style RowPrintEvenStyle => RowPrintStyle;
        public Style HeaderStyle { get; } = new Style();

        public ContextMenuStrip HeaderContextMenu { get; set; } = new ContextMenuStrip();
        /// <summary>Shows the tooltips of the cells under the mouse.</summary>
        public ToolTip ToolTipComponent { get; set; }
        public ImageDrawMode BackgroundImageMode { get; set; }
        public BorderStyle BorderStyle { get; set; } = BorderStyle.Fixed3D;
        public Color LineColor { get; set; } = SystemColors.ControlDark;
        // Settings the designers set; this stand-in neither prints nor draws connector lines.
        public bool PrintBackgroundImage { get; set; }
        /// <summary>
        /// In this stub StyleTemplate is only stored and never changes any style; VirtualTree
        /// applies the chosen template to its default styles.
        /// </summary>
        public StyleTemplate StyleTemplate { get; set; }
        public LineStyle LineStyle { get; set; }
        /// <summary>
        /// AllowRowResize and AllowIndividualRowResize are only stored here, so the user can never
        /// drag a row's height; VirtualTree lets the user resize rows when these are set.
        /// </summary>
        public bool AllowRowResize { get; set; }
        public bool AllowIndividualRowResize { get; set; }
        /// <summary>
        /// Here AllowUserPinnedColumns is only stored. Each column's Pinned value is kept and
        /// written to the XML layout, but this stub scrolls pinned columns with the rest and offers
        /// no way to pin them, unlike VirtualTree, which keeps pinned columns in place.
        /// </summary>
        public bool AllowUserPinnedColumns { get; set; }
        public bool AutoFitColumns { get; set; }
        public bool AllowMultiSelect { get; set; } = true;
        /// <summary>The column of the last cell clicked.</summary>
        public Column SelectedColumn { get; set; }

        public int RowHeight { get => rowHeight; set { rowHeight = Math.Max(8, value); UpdateScrollBars(); Invalidate(); } }
        public int IndentWidth { get => indent; set { indent = value; Invalidate(); } }

        /// <summary>The item at the root of the tree, usually a DataView; a DataTable is shown through
        /// its DefaultView, and the tree follows that view (its RowFilter, Sort and rows).</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (ListOf(dataSource) is IBindingList oldList) oldList.ListChanged -= DataSource_ListChanged;
                dataSource = value;
                if (ListOf(dataSource) is IBindingList newList) newList.ListChanged += DataSource_ListChanged;
                expanded.Clear();
                ClearAlwaysEditors();
                SelectedRows.ClearSilently();
                focusRow = anchorRow = null;
                UpdateRows();
            }
        }

        public bool ShowRootRow { get => showRootRow; set { showRootRow = value; UpdateRows(); } }

        public Row RootRow => dataSource == null ? null : new Row(this, dataSource, null);

        /// <summary>The column that shows the tree's indent and expansion indicators.</summary>
        public Column MainColumn
        {
            get
            {
                if (mainColumn != null && mainColumn.Tree == this && mainColumn.Active) return mainColumn;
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
                if (value != null) OnSortColumnChanged(); else UpdateRows();
            }
        }

        public Row SelectedRow => SelectedRows.Count > 0 ? SelectedRows[0] : null;

        public object SelectedItem
        {
            get => SelectedRow?.Item;
            set => SelectRow(FindRow(value));
        }

        /// <summary>The items of the selected rows, in selection order.</summary>
        public IList SelectedItems
        {
            get
            {
                var l = new ArrayList();
                foreach (Row r in SelectedRows) l.Add(r.Item);
                return l;
            }
        }

        /// <summary>The number of rows shown (inside expanded parents), and the row at an index.</summary>
        public int VisibleRowCount { get { Refresh_(); return visible.Count; } }
        public Row GetVisibleRow(int index) { Refresh_(); return index >= 0 && index < visible.Count ? visible[index] : null; }

        private int TopRowIndex
        {
            get => vScroll.Value;
            set { vScroll.Value = Math.Max(0, Math.Min(value, Math.Max(0, visible.Count - RowsPerPage))); Invalidate(); }
        }

        #endregion

        #region Events

        public event GetCellDataHandler GetCellData;
        public event GetRowDataHandler GetRowData;
        public event GetChildrenHandler GetChildren;
        public event GetAllowRowDragHandler GetAllowRowDrag;
        public event GetContextMenuStripHandler GetContextMenuStrip;
        public event EventHandler SelectionChanged;
        public event EventHandler SortColumnChanged;
        public event EventHandler CellDoubleClick;
        public event MouseEventHandler CellMouseDown;

        /// <summary>Called when SortColumn changes: sorts the rows again and raises SortColumnChanged.</summary>
        protected virtual void OnSortColumnChanged()
        {
            UpdateRows();
            SortColumnChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseSelectionChanged()
        {
            Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Data

        public void BeginInit() => suspendData++;
        public void EndInit() { suspendData = Math.Max(0, suspendData - 1); UpdateRows(); }
        public void SuspendDataUpdate() => suspendData++;
        public void ResumeDataUpdate() { suspendData = Math.Max(0, suspendData - 1); UpdateRows(); }

        private static IBindingList ListOf(object source) => source as IBindingList ?? (source as DataTable)?.DefaultView;

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (suspendData > 0) return;
            if (e.ListChangedType != ListChangedType.ItemChanged) { UpdateRows(); return; }
            // only an item's values changed: the rows keep their widgets, which read their data again
            childCache.Clear();
            foreach (RowWidget rw in rowWidgets.Values) rw.ClearData();
            foreach (var d in cellWidgets.Values) foreach (CellWidget w in d.Values) w.ClearData();
            dirty = true;
            Invalidate();
        }

        /// <summary>Drops the cached children and cells so that the rows are read again from the data.</summary>
        internal void UpdateRows()
        {
            childCache.Clear();
            rowWidgets.Clear();
            cellWidgets.Clear();
            dirty = true;
            Invalidate();
        }

        /// <summary>The binding that shows the row's item: the first that takes it.</summary>
        public RowBinding GetRowBinding(Row row) => row == null ? null : GetBindingForItem(row.Item);
        public RowBinding GetBindingForRow(Row row) => GetRowBinding(row);

        public RowBinding GetBindingForItem(object item)
        {
            foreach (RowBinding b in RowBindings) if (b.BindsTo(item)) return b;
            return null;
        }

        internal IList GetChildItems(Row row)
        {
            if (childCache.TryGetValue(row, out List<object> list)) return list;
            IList children;
            if (GetChildren != null)
            {
                // a handler replaces the bindings; children it leaves unset mean none
                var e = new GetChildrenEventArgs(row);
                GetChildren(this, e);
                children = e.Children;
            }
            else if (GetRowBinding(row) is RowBinding b) children = b.GetChildrenForRow(row);
            else children = row.IsRoot ? new DataViewRowBinding().GetChildrenForRow(row) : null;
            list = new List<object>();
            if (children != null) foreach (object o in children) list.Add(o);
            if (sortColumn != null && list.Count > 1)
                GetBindingForItem(list[0])?.SortChildren(list, sortColumn, sortColumn.SortDirection);
            childCache[row] = list;
            return list;
        }

        internal RowData GetRowDataFor(Row row)
        {
            var rd = new RowData { EvenStyle = new Style(RowEvenStyle), OddStyle = new Style(RowOddStyle) };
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
        private Row FindRow(object item)
        {
            if (item == null || dataSource == null) return null;
            Refresh_();
            foreach (Row r in visible) if (Equals(r.Item, item)) return r;
            var path = new List<object> { item };
            for (object parent = GetBindingForItem(item)?.GetParentForItem(item); parent != null && path.Count < 64;
                 parent = GetBindingForItem(parent)?.GetParentForItem(parent))
                path.Insert(0, parent);
            Row row = RootRow;
            foreach (object p in path)
            {
                if (!GetChildItems(row).Contains(p)) { row = null; break; }
                row = new Row(this, p, row);
            }
            return row ?? Search(RootRow, item, 0);
        }

        private Row Search(Row row, object item, int depth)
        {
            IList ch = GetChildItems(row);
            if (ch.Contains(item)) return new Row(this, item, row);
            if (depth < 32) foreach (object c in ch) { Row r = Search(new Row(this, c, row), item, depth + 1); if (r != null) return r; }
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
                if (IsExpanded(root)) AddChildren(root);
            }
            UpdateScrollBars();
        }

        private void Add(Row r) { visibleIndex[r] = visible.Count; visible.Add(r); }

        private void AddChildren(Row row)
        {
            foreach (object item in GetChildItems(row))
            {
                var r = new Row(this, item, row);
                Add(r);
                if (expanded.Contains(r)) AddChildren(r);
            }
        }

        internal int VisibleRowIndex(Row row) { Refresh_(); return visibleIndex.TryGetValue(row, out int i) ? i : -1; }

        internal bool IsExpanded(Row row) => row.IsRoot ? rootExpanded || !showRootRow : expanded.Contains(row);

        internal void SetExpanded(Row row, bool value)
        {
            if (row.IsRoot) rootExpanded = value;
            else if (value) expanded.Add(row); else expanded.Remove(row);
            dirty = true;
            Invalidate();
        }

        private void SelectRow(Row row)
        {
            SelectedRows.Set(row == null ? new Row[0] : new[] { row });
            if (row != null) { focusRow = anchorRow = row; EnsureRowVisible(row); }
        }

        public void SelectAllRows() { Refresh_(); SelectedRows.Set(visible.ToArray()); }

        private void EnsureRowVisible(Row row)
        {
            for (Row p = row.ParentRow; p != null; p = p.ParentRow)
                if (!IsExpanded(p)) SetExpanded(p, true);
            int i = VisibleRowIndex(row);
            if (i < 0) return;
            if (i < TopRowIndex) TopRowIndex = i;
            else if (i >= TopRowIndex + RowsPerPage) TopRowIndex = i - RowsPerPage + 1;
        }

        #endregion

        #region Widgets and layout

        private int ContentTop => HeaderHeight;
        private int ContentWidth => ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0);
        private int ContentHeight => ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0) - ContentTop;
        private int RowsPerPage => Math.Max(1, ContentHeight / rowHeight);
        private int TotalColumnWidth { get { int t = 0; foreach (var c in Columns.GetVisibleColumns()) t += c.Width; return t; } }

        internal int GetIndent(Row row) => (row.Level - (showRootRow ? 0 : 1)) * indent + indent;

        /// <summary>Creates the widget that paints a cell; derived trees return their own.</summary>
        protected virtual CellWidget CreateCellWidget(RowWidget rowWidget, Column column) => new CellWidget(rowWidget, column);

        /// <summary>The widget that paints a row's cell in a column.</summary>
        public CellWidget GetCellWidget(Row row, Column column) => row == null || column == null ? null : GetCellWidget(LayoutRow(row), column);

        internal CellWidget GetCellWidget(RowWidget rw, Column column)
        {
            if (!cellWidgets.TryGetValue(rw.Row, out var d)) cellWidgets[rw.Row] = d = new Dictionary<Column, CellWidget>();
            if (!d.TryGetValue(column, out CellWidget w)) d[column] = w = CreateCellWidget(rw, column);
            int x = -hScroll.Value;
            foreach (Column c in Columns.GetVisibleColumns()) { if (c == column) break; x += c.Width; }
            w.Bounds = new Rectangle(x, rw.Bounds.Y, column.Width, rw.Bounds.Height);
            return w;
        }

        private RowWidget LayoutRow(Row r)
        {
            if (!rowWidgets.TryGetValue(r, out RowWidget rw)) rowWidgets[r] = rw = new RowWidget(this, r);
            rw.Bounds = new Rectangle(-hScroll.Value, ContentTop + (VisibleRowIndex(r) - TopRowIndex) * rowHeight, Math.Max(ContentWidth + hScroll.Value, TotalColumnWidth), rowHeight);
            return rw;
        }

        /// <summary>The style to draw with: the given one, overlaid with the selected style on selected rows.</summary>
        internal Style Selecting(Style style, Row row) =>
            row.Selected ? new Style(style, ContainsFocus ? RowSelectedStyle : RowSelectedUnfocusedStyle) : style;

        /// <summary>Widens columns by their AutoSizePolicy and, with AutoFitColumns, spreads the width over them by AutoFitWeight.</summary>
        private void SizeColumns(Graphics g, List<CellWidget> shown)
        {
            var cols = Columns.GetVisibleColumns();
            foreach (Column c in cols)
            {
                if (c.AutoSizePolicy == ColumnAutoSizePolicy.Manual || AutoFitColumns) continue;
                int w = (int)g.MeasureString(c.Caption ?? "", HeaderStyle.Font).Width + 16;
                if (c.AutoSizePolicy != ColumnAutoSizePolicy.AutoSizeHeader)
                    foreach (CellWidget cw in shown) if (cw.Column == c) w = Math.Max(w, cw.GetOptimalWidth(g));
                if (c.AutoSizePolicy == ColumnAutoSizePolicy.AutoSize ? w != c.Width : w > c.Width) c.Width = w;
            }
            int extra = ContentWidth - TotalColumnWidth;
            if (!AutoFitColumns || cols.Count == 0 || Math.Abs(extra) < 2) return;
            float total = 0; foreach (var c in cols) total += Math.Max(0.01f, c.AutoFitWeight);
            int given = 0;
            for (int i = 0; i < cols.Count; i++)
            {
                int add = i == cols.Count - 1 ? extra - given : (int)(extra * Math.Max(0.01f, cols[i].AutoFitWeight) / total);
                cols[i].Width += add; given += add;
            }
        }

        private void UpdateScrollBars()
        {
            if (!IsHandleCreated) return;
            int total = TotalColumnWidth;
            hScroll.Visible = !AutoFitColumns && total > ClientSize.Width - vScroll.Width;
            hScroll.Maximum = Math.Max(0, total); hScroll.LargeChange = Math.Max(1, ContentWidth);
            hScroll.Value = Math.Min(hScroll.Value, Math.Max(0, total - ContentWidth));
            int n = visible.Count, page = RowsPerPage;
            vScroll.Visible = n > page;
            vScroll.Maximum = Math.Max(0, n - 1); vScroll.LargeChange = page; vScroll.SmallChange = 1;
            vScroll.Value = Math.Min(vScroll.Value, Math.Max(0, n - page));
        }

        internal void OnColumnsChanged()
        {
            UpdateScrollBars();
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBars();
        }

        private Row GetRowAt(Point p) => p.Y < ContentTop ? null : GetVisibleRow(TopRowIndex + (p.Y - ContentTop) / rowHeight);

        private Column GetColumnAt(int px)
        {
            int x = -hScroll.Value;
            foreach (Column c in Columns.GetVisibleColumns()) { if (px >= x && px < x + c.Width) return c; x += c.Width; }
            return null;
        }

        private CellWidget GetCellWidgetAt(Point p)
        {
            Row r = GetRowAt(p); Column c = GetColumnAt(p.X);
            return r == null || c == null ? null : GetCellWidget(LayoutRow(r), c);
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            Refresh_();
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (BackgroundImage != null) DrawingUtilities.DrawImage(g, BackgroundImage, ClientRectangle, BackgroundImageMode);
            int top = TopRowIndex, end = Math.Min(visible.Count, top + RowsPerPage + 1);
            var shown = new List<CellWidget>();
            for (int i = top; i < end; i++)
                foreach (Column c in Columns.GetVisibleColumns()) shown.Add(GetCellWidget(LayoutRow(visible[i]), c));
            SizeColumns(g, shown);
            for (int i = top; i < end; i++) LayoutRow(visible[i]).Paint(g);
            if (focusRow != null && Focused)
            {
                int i = VisibleRowIndex(focusRow) - top;
                if (i >= 0 && i < end - top) ControlPaint.DrawFocusRectangle(g, new Rectangle(0, ContentTop + i * rowHeight, ContentWidth, rowHeight));
            }
            PaintHeaders(g);
            if (BorderStyle == BorderStyle.FixedSingle) ControlPaint.DrawBorder(g, ClientRectangle, LineColor, ButtonBorderStyle.Solid);
            else if (BorderStyle == BorderStyle.Fixed3D) ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.SunkenOuter);
            PlaceAlwaysEditors(shown);
            base.OnPaint(e);
        }

        private void PaintHeaders(Graphics g)
        {
            HeaderStyle.DrawBackground(g, new Rectangle(0, 0, ContentWidth, HeaderHeight));
            int x = -hScroll.Value;
            foreach (Column c in Columns.GetVisibleColumns())
            {
                var r = new Rectangle(x, 0, c.Width, HeaderHeight);
                ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner);
                var tr = Rectangle.Inflate(r, -4, 0);
                if (c == sortColumn)
                {
                    int ax = r.Right - 12, ay = r.Top + HeaderHeight / 2;
                    g.FillPolygon(SystemBrushes.ControlDark, c.SortDirection == ListSortDirection.Ascending
                        ? new[] { new Point(ax, ay + 3), new Point(ax + 8, ay + 3), new Point(ax + 4, ay - 3) }
                        : new[] { new Point(ax, ay - 3), new Point(ax + 8, ay - 3), new Point(ax + 4, ay + 3) });
                    tr.Width -= 12;
                }
                new Style(HeaderStyle, c.HeaderStyle).DrawString(g, c.Caption, tr);
                x += c.Width;
            }
        }

        internal void PaintExpansionIndicator(Graphics g, CellWidget cw)
        {
            Row row = cw.Row;
            if (row.NumChildren == 0) return;
            int x = cw.Bounds.X + GetIndent(row) - indent + 4, y = cw.Bounds.Y + (cw.Bounds.Height - 9) / 2;
            g.FillRectangle(SystemBrushes.Window, x, y, 8, 8);
            using (var p = new Pen(LineColor)) g.DrawRectangle(p, x, y, 8, 8);
            g.DrawLine(SystemPens.ControlText, x + 2, y + 4, x + 6, y + 4);
            if (!IsExpanded(row)) g.DrawLine(SystemPens.ControlText, x + 4, y + 2, x + 4, y + 6);
        }

        #endregion

        #region Mouse and keyboard

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            EndEdit();
            dragStart = e.Location;
            if (e.Y < ContentTop)
            {
                Column c = GetColumnAt(e.X), edge = ColumnEdgeAt(e.X);
                if (e.Button == MouseButtons.Left && edge != null && edge.Resizable) { resizing = edge; resizeStart = e.X; resizeWidth = edge.Width; }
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
            CellMouseDown?.Invoke(this, e);
            if (e.Button == MouseButtons.Right && GetContextMenuStrip != null)
            {
                var a = new GetContextMenuStripEventArgs(row, ContextMenuStrip);
                GetContextMenuStrip(this, a);
                if (a.ContextMenuStrip != null && a.ContextMenuStrip != ContextMenuStrip) a.ContextMenuStrip.Show(this, e.Location);
            }
        }

        private void SelectRange(Row from, Row to)
        {
            int a = VisibleRowIndex(from), b = VisibleRowIndex(to);
            if (a < 0 || b < 0) { SelectRow(to); return; }
            SelectedRows.Set(visible.GetRange(Math.Min(a, b), Math.Abs(a - b) + 1).ToArray());
            focusRow = to;
        }

        private Column ColumnEdgeAt(int px)
        {
            int x = -hScroll.Value;
            foreach (Column c in Columns.GetVisibleColumns()) { x += c.Width; if (Math.Abs(px - x) <= 3) return c; }
            return null;
        }

        private void ClickHeader(Column c)
        {
            if (sortColumn != c) { SortColumn = c; return; }
            c.SortDirection = c.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            OnSortColumnChanged();
        }

        /// <summary>Shows the header menu for a column (column may be null).</summary>
        public virtual void ShowHeaderContextMenu(Column column)
        {
            if (HeaderContextMenu != null && HeaderContextMenu.Items.Count > 0) HeaderContextMenu.Show(this, PointToClient(MousePosition));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (resizing != null) { resizing.Width = resizeWidth + e.X - resizeStart; return; }
            Widget w = GetCellWidgetAt(e.Location);
            if (w != hotWidget)
            {
                hotWidget?.OnMouseLeave(EventArgs.Empty);
                hotWidget = w;
                w?.OnMouseEnter(e);
                ToolTipComponent?.SetToolTip(this, w?.ToolTipText);
            }
            if (e.Button == MouseButtons.Left && dragStart != Point.Empty && SelectedRow != null
                && (Math.Abs(e.X - dragStart.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - dragStart.Y) > SystemInformation.DragSize.Height))
            {
                // the handler decides, and starts the drag with the data it wants
                dragStart = Point.Empty;
                GetAllowRowDrag?.Invoke(this, new GetAllowRowDragEventArgs(SelectedRow));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            resizing = null;
            dragStart = Point.Empty;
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
            GetCellWidgetAt(e.Location)?.OnClick(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            CellWidget cw = GetCellWidgetAt(e.Location);
            if (cw == null) return;
            if (CellDoubleClick != null) CellDoubleClick(this, e);
            else if (cw.Row.NumChildren > 0) cw.Row.Expanded = !cw.Row.Expanded;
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
            Refresh_();
            if (e.Handled || visible.Count == 0) return;
            int i = focusRow == null ? -1 : VisibleRowIndex(focusRow), n;
            switch (e.KeyCode)
            {
                case Keys.Up: n = i - 1; break;
                case Keys.Down: n = i + 1; break;
                case Keys.PageUp: n = i - RowsPerPage; break;
                case Keys.PageDown: n = i + RowsPerPage; break;
                case Keys.Home: n = 0; break;
                case Keys.End: n = visible.Count - 1; break;
                case Keys.Right: if (focusRow != null && focusRow.NumChildren > 0) focusRow.Expanded = true; return;
                case Keys.Left:
                    if (focusRow == null) return;
                    if (focusRow.Expanded && focusRow.NumChildren > 0) focusRow.Expanded = false;
                    else if (focusRow.ParentRow != null && VisibleRowIndex(focusRow.ParentRow) >= 0) SelectRow(focusRow.ParentRow);
                    return;
                case Keys.A: if (e.Control && AllowMultiSelect) SelectAllRows(); return;
                default: return;
            }
            n = Math.Max(0, Math.Min(visible.Count - 1, n));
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
            EndEdit();
            CellEditor ed = cw.CellData.Editor ?? cw.Column.CellEditor;
            if (ed == null || ed.DisplayMode == CellEditorDisplayMode.Always) return;
            ed.RaiseInitialize(ed.Control, cw);
            CellEditor.SetValue(ed.Control, cw.CellData.Value);
            editControl = ed.Control; editWidget = cw;
            if (editControl.Parent != this) Controls.Add(editControl);
            ed.Place(editControl, cw.ContentBounds);
            editControl.Visible = true;
            editControl.BringToFront();
            editControl.Focus();
            editControl.Leave += EditControl_Leave;
        }

        private void EditControl_Leave(object sender, EventArgs e) => EndEdit();

        /// <summary>Closes the editor and writes its value to the cell's binding.</summary>
        private void EndEdit()
        {
            if (editControl == null) return;
            Control c = editControl; CellWidget cw = editWidget;
            editControl = null; editWidget = null;
            c.Leave -= EditControl_Leave;
            WriteCellValue(cw.Row, cw.Column, CellEditor.GetValue(c));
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
                if (ed == null || ed.DisplayMode != CellEditorDisplayMode.Always) continue;
                var key = new KeyValuePair<Row, Column>(cw.Row, cw.Column);
                if (!cellControls.TryGetValue(key, out Control c))
                {
                    c = cellControls.Count == 0 && ed.Control.Parent == null ? ed.Control : (Control)Activator.CreateInstance(ed.Control.GetType());
                    Row row = cw.Row; Column col = cw.Column; Control cc = c;
                    if (ed.UpdateValueEvent != null)
                    {
                        // written before the caller's own handlers (added in InitializeControl) run
                        EventHandler h = (s, e) => WriteCellValue(row, col, CellEditor.GetValue(cc));
                        ed.UpdateValueEvent.AddEventHandler(c, Delegate.CreateDelegate(ed.UpdateValueEvent.EventHandlerType, h.Target, h.Method));
                    }
                    CellEditor.SetValue(c, cw.CellData.Value);
                    ed.RaiseInitialize(c, cw);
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
            foreach (Control c in cellControls.Values) Controls.Remove(c);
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

        /// <summary>Reads a layout written by WriteXml and applies it to the columns of the same name, in its order.</summary>
        public void ReadXml(XmlReader reader)
        {
            var doc = new XmlDocument();
            doc.Load(reader);
            XmlElement root = doc.DocumentElement;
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

    /// <summary>The selected rows; a change raises SelectionChanged.</summary>
    public class RowSelectionList : IEnumerable
    {
        private readonly VirtualTree tree;
        private List<Row> rows = new List<Row>();
        internal RowSelectionList(VirtualTree tree) { this.tree = tree; }

        public int Count => rows.Count;
        public Row this[int index] => rows[index];
        public IEnumerator GetEnumerator() => rows.ToArray().GetEnumerator();
        public Row[] GetRows() => rows.ToArray();

        internal bool Contains(Row row) => rows.Contains(row);
        internal void Add(Row row) { if (!rows.Contains(row)) Set(new List<Row>(rows) { row }.ToArray()); }
        internal void Remove(Row row) { var n = new List<Row>(rows); if (n.Remove(row)) Set(n.ToArray()); }
        internal void ClearSilently() => rows = new List<Row>();

        internal void Set(Row[] newRows)
        {
            if (newRows.Length == rows.Count && Array.TrueForAll(newRows, r => rows.Contains(r))) return;
            rows = new List<Row>(newRows);
            tree.RaiseSelectionChanged();
        }
    }
}
