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
        protected Widget(VirtualTree tree) { Tree = tree; }
        public VirtualTree Tree { get; }
        public Rectangle Bounds { get; set; }
        public virtual void OnMouseEnter(MouseEventArgs e) { }
        public virtual void OnMouseLeave(EventArgs e) { }
        public virtual void OnMouseDown(MouseEventArgs e) { }
        public virtual void OnMouseUp(MouseEventArgs e) { }
        public virtual void OnMouseMove(MouseEventArgs e) { }
        public virtual void OnClick(EventArgs e) { }
        public virtual void OnDoubleClick(EventArgs e) { }
        protected virtual string GetToolTipText() => null;
        internal string ToolTipText => GetToolTipText();
        public void Invalidate() => Tree.Invalidate(Bounds);
    }

    /// <summary>Paints one row: its background and its cells.</summary>
    public class RowWidget : Widget
    {
        private RowData rowData;

        public RowWidget(VirtualTree tree, Row row) : base(tree) { Row = row; }
        public Row Row { get; }

        public RowData RowData
        {
            get
            {
                if (rowData == null) rowData = Tree.GetRowDataFor(Row);
                return rowData;
            }
        }

        internal bool Odd => Row.RowIndex % 2 == 1;

        /// <summary>The row's style for its place (even/odd) and selection.</summary>
        public Style RowStyle
        {
            get
            {
                Style s = Odd ? RowData.OddStyle : RowData.EvenStyle;
                if (Row.Selected) s = new Style(s, Tree.Focused || Tree.ContainsFocus ? Tree.RowSelectedStyle : Tree.RowSelectedUnfocusedStyle);
                return s;
            }
        }

        internal void ClearData() => rowData = null;

        public virtual void Paint(Graphics graphics, bool printing)
        {
            Style s = RowStyle;
            s.DrawBackground(graphics, Bounds);
            foreach (Column c in Tree.Columns.GetVisibleColumns())
            {
                CellWidget cw = Tree.GetCellWidget(this, c);
                if (cw.Bounds.Right < 0 || cw.Bounds.Left > Tree.ClientSize.Width) continue;
                cw.Paint(graphics, printing);
            }
            s.DrawBorder(graphics, Bounds);
        }
    }

    /// <summary>Paints one cell: background, then foreground (text through PaintText).</summary>
    public class CellWidget : Widget
    {
        private CellData cellData;

        public CellWidget(RowWidget rowWidget, Column column) : base(rowWidget.Tree)
        {
            RowWidget = rowWidget; Column = column;
        }

        public RowWidget RowWidget { get; }
        public Column Column { get; }
        public Row Row => RowWidget.Row;

        public CellData CellData
        {
            get
            {
                if (cellData == null) cellData = Tree.GetCellDataFor(RowWidget, Column);
                return cellData;
            }
        }

        internal void ClearData() => cellData = null;

        /// <summary>The text the cell shows.</summary>
        protected virtual string Text => CellData.GetText();

        /// <summary>Where the text goes: the cell less the tree indent in the main column and a margin.</summary>
        public Rectangle TextBounds
        {
            get
            {
                Rectangle r = Bounds;
                if (Column == Tree.MainColumn)
                {
                    int indent = Tree.GetIndent(Row);
                    r.X += indent; r.Width -= indent;
                }
                r.Inflate(-2, 0);
                return r;
            }
        }

        public Style Style
        {
            get
            {
                Style s = RowWidget.Odd ? CellData.OddStyle : CellData.EvenStyle;
                if (Row.Selected) s = new Style(s, Tree.Focused || Tree.ContainsFocus ? Tree.RowSelectedStyle : Tree.RowSelectedUnfocusedStyle);
                return s;
            }
        }

        public virtual void Paint(Graphics graphics, bool printing)
        {
            Style style = Style;
            GraphicsState st = graphics.Save();
            graphics.SetClip(Bounds, System.Drawing.Drawing2D.CombineMode.Intersect);
            PaintBackground(graphics, RowWidget.RowStyle, style, printing);
            if (Column == Tree.MainColumn) Tree.PaintExpansionIndicator(graphics, this);
            PaintForeground(graphics, style, printing);
            graphics.Restore(st);
        }

        protected virtual void PaintBackground(Graphics graphics, Style rowStyle, Style cellStyle, bool printing)
        {
            Color c = cellStyle.BackColor;
            if (c.IsEmpty || c == rowStyle.BackColor) return;
            using (var b = new SolidBrush(Color.FromArgb(Math.Max(0, Math.Min(255, cellStyle.AlphaBlend)), c)))
                graphics.FillRectangle(b, Bounds);
        }

        protected virtual void PaintForeground(Graphics graphics, Style style, bool printing)
        {
            Rectangle r = TextBounds;
            Image img = CellData.Image;
            if (img != null)
            {
                DrawingUtilities.DrawImage(graphics, img, new Rectangle(r.X, r.Y + (r.Height - 16) / 2, 16, 16), ImageDrawMode.Fit);
                r.X += 18; r.Width -= 18;
            }
            if (CellData.ShowText) PaintText(graphics, r, style, Text);
        }

        protected virtual void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            style.DrawString(graphics, text, bounds);
        }

        /// <summary>The width the cell needs to show its content.</summary>
        public virtual int GetOptimalWidth(Graphics graphics)
        {
            string t = Text ?? "";
            int w = (int)Math.Ceiling(graphics.MeasureString(t, Style.Font).Width) + 6;
            if (Column == Tree.MainColumn) w += Tree.GetIndent(Row);
            if (CellData.Image != null) w += 18;
            return w;
        }

        protected override string GetToolTipText()
        {
            if (!string.IsNullOrEmpty(CellData.ToolTip)) return CellData.ToolTip;
            return null;
        }

        /// <summary>Places the column's (or cell's) editor over the cell.</summary>
        public virtual void StartEdit() => Tree.StartEdit(this);
    }
}
