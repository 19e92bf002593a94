// Stands in for Infralution VirtualTree (Widget, RowWidget, CellWidget: the painters of rows and cells).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infralution.Controls;

namespace Infralution.Controls.VirtualTree
{
    /// <summary>A painted part of the tree that receives the mouse.</summary>
    public abstract class Widget
    {
        internal Widget(VirtualTree tree) { Tree = tree; }
        public VirtualTree Tree { get; }
        public Rectangle Bounds { get; internal set; }
        public virtual void OnMouseEnter(MouseEventArgs e) { }
        public virtual void OnMouseLeave(EventArgs e) { }
        public virtual void OnClick(EventArgs e) { }
        protected virtual string GetToolTipText() => null;
        internal string ToolTipText => GetToolTipText();
        public void Invalidate() => Tree.Invalidate(Bounds);
    }

    /// <summary>Paints one row: its background and its cells.</summary>
    public class RowWidget : Widget
    {
        private RowData rowData;

        internal RowWidget(VirtualTree tree, Row row) : base(tree) { Row = row; }
        public Row Row { get; }
        public RowData RowData => rowData ?? (rowData = Tree.GetRowDataFor(Row));

        internal void ClearData() => rowData = null;

        internal bool Odd => Tree.VisibleRowIndex(Row) % 2 == 1;

        /// <summary>The row's style for its place (even/odd) and selection.</summary>
        internal Style RowStyle => Tree.Selecting(Odd ? RowData.OddStyle : RowData.EvenStyle, Row);

        internal void Paint(Graphics graphics)
        {
            Style s = RowStyle;
            s.DrawBackground(graphics, Bounds);
            foreach (Column c in Tree.Columns.GetVisibleColumns()) Tree.GetCellWidget(this, c).Paint(graphics);
            s.DrawBorder(graphics, Bounds);
        }
    }

    /// <summary>Paints one cell: background, then foreground (its text through PaintText).</summary>
    public class CellWidget : Widget
    {
        private CellData cellData;

        public CellWidget(RowWidget rowWidget, Column column) : base(rowWidget.Tree) { RowWidget = rowWidget; Column = column; }

        public RowWidget RowWidget { get; }
        public Column Column { get; }
        public Row Row => RowWidget.Row;
        public CellData CellData => cellData ?? (cellData = Tree.GetCellDataFor(RowWidget, Column));

        internal void ClearData() => cellData = null;

        /// <summary>The text the cell shows.</summary>
        protected virtual string Text => CellData.GetText();

        /// <summary>Where the content goes: the cell less the tree indent in the main column and a margin.</summary>
        internal Rectangle ContentBounds
        {
            get
            {
                Rectangle r = Bounds;
                if (Column == Tree.MainColumn) { int indent = Tree.GetIndent(Row); r.X += indent; r.Width -= indent; }
                r.Inflate(-2, 0);
                return r;
            }
        }

        internal void Paint(Graphics graphics)
        {
            Style style = Tree.Selecting(RowWidget.Odd ? CellData.OddStyle : CellData.EvenStyle, Row);
            GraphicsState st = graphics.Save();
            graphics.SetClip(Bounds, CombineMode.Intersect);
            PaintBackground(graphics, RowWidget.RowStyle, style, false);
            if (Column == Tree.MainColumn) Tree.PaintExpansionIndicator(graphics, this);
            // a cell with an editor shown at all times is displayed by that editor's control
            if ((CellData.Editor ?? Column.CellEditor)?.DisplayMode != CellEditorDisplayMode.Always) PaintForeground(graphics, style, false);
            graphics.Restore(st);
        }

        /// <summary>Blends the cell's own back colour (by its AlphaBlend) over the row's.</summary>
        protected virtual void PaintBackground(Graphics graphics, Style rowStyle, Style cellStyle, bool printing)
        {
            Color c = cellStyle.BackColor;
            if (c.IsEmpty || c == rowStyle.BackColor) return;
            using (var b = new SolidBrush(Color.FromArgb(Math.Max(0, Math.Min(255, cellStyle.AlphaBlend)), c)))
                graphics.FillRectangle(b, Bounds);
        }

        protected virtual void PaintForeground(Graphics graphics, Style style, bool printing) => PaintText(graphics, ContentBounds, style, Text);

        protected virtual void PaintText(Graphics graphics, Rectangle bounds, Style style, string text) => style.DrawString(graphics, text, bounds);

        /// <summary>The width the cell needs to show its content.</summary>
        public virtual int GetOptimalWidth(Graphics graphics)
        {
            int w = (int)Math.Ceiling(graphics.MeasureString(Text ?? "", CellData.EvenStyle.Font).Width) + 6;
            return Column == Tree.MainColumn ? w + Tree.GetIndent(Row) : w;
        }

        protected override string GetToolTipText() => CellData.ToolTip;

        /// <summary>Places the cell's (or column's) editor over the cell.</summary>
        public virtual void StartEdit() => Tree.StartEdit(this);
    }
}
