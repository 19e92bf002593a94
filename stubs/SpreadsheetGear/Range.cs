// Stands in for SpreadsheetGear (IRange and its fonts, borders, styles and conditional formats).
using System;
using System.Data;
using System.Drawing;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using SpreadsheetGear.Data;

namespace SpreadsheetGear
{
    public interface IRange
    {
        /// <summary>An address such as "A1" or "A3:D4", taken from this range's top left cell.</summary>
        IRange this[string address] { get; }
        /// <summary>Zero-based row and column from this range's top left cell.</summary>
        IRange this[int row, int column] { get; }
        IRange Cells { get; }
        IRange Columns { get; }
        /// <summary>Addresses taken from the sheet's A1.</summary>
        IRange Range { get; }
        int ColumnCount { get; }
        /// <summary>The top left cell's value; setting fills every cell.</summary>
        object Value { get; set; }
        string NumberFormat { get; set; }
        double ColumnWidth { get; set; }
        double RowHeight { get; set; }
        bool WrapText { get; set; }
        HAlign HorizontalAlignment { get; set; }
        VAlign VerticalAlignment { get; set; }
        IFont Font { get; }
        IBorders Borders { get; }
        IStyle Style { get; }
        IFormatConditions FormatConditions { get; }
        void Merge();
        void AutoFit();
        void AutoFilter();
        /// <summary>Writes the column names in the first row and the rows below them.</summary>
        void CopyFromDataTable(DataTable dataTable, SetDataFlags flags);
    }

    public interface IFont { bool Bold { get; set; } double Size { get; set; } }
    public interface IStyle { bool WrapText { get; set; } }
    public interface IInterior { Color Color { get; set; } }
    public interface IFormatCondition { IInterior Interior { get; } }
    public interface IFormatConditions { IFormatCondition Add(FormatConditionType type, FormatConditionOperator op, string formula1, string formula2); }
    public interface IBorder { BorderWeight Weight { set; } LineStyle LineStyle { set; } }
    public interface IBorders : IBorder { IBorder this[BordersIndex index] { get; } }

    internal class Cell
    {
        public object Value;
        public string Text;
        public string NumberFormat;
        public bool Bold;
        public double FontSize;
        public HAlign HAlign;
        public VAlign VAlign = VAlign.Bottom;
        public bool Wrap;
        /// <summary>Left, top, right, bottom.</summary>
        public BorderStyle[] Borders = new BorderStyle[4];

        public Cell Copy()
        {
            Cell c = (Cell)MemberwiseClone();
            c.Borders = (BorderStyle[])Borders.Clone();
            return c;
        }
    }

    internal class FormatCondition : IFormatCondition, IInterior
    {
        public CellRange Range;
        public string Formula;
        public Color Color { get; set; }
        public IInterior Interior { get { return this; } }
    }

    internal class CellRange : IRange, IFont, IStyle, IFormatConditions
    {
        private readonly Worksheet ws;
        internal readonly int R1, C1, R2, C2;

        public CellRange(Worksheet ws, int r1, int c1, int r2, int c2)
        {
            this.ws = ws; R1 = r1; C1 = c1; R2 = r2; C2 = c2;
        }

        internal CellRangeAddress Address() { return new CellRangeAddress(R1, R2, C1, C2); }

        private bool WholeSheet { get { return R1 == 0 && C1 == 0 && R2 == Worksheet.MaxRow && C2 == Worksheet.MaxColumn; } }

        /// <summary>Applies a change to each cell; on the whole sheet, to the formatting new cells get.</summary>
        private void Each(Action<Cell, int, int> change)
        {
            if (WholeSheet) { change(ws.Defaults, R1, C1); return; }
            for (int r = R1; r <= R2; r++)
                for (int c = C1; c <= C2; c++) change(ws.Get(r, c), r, c);
        }

        private Cell First { get { return ws.Find(R1, C1) ?? ws.Defaults; } }

        public IRange this[string address]
        {
            get
            {
                CellRangeAddress a = CellRangeAddress.ValueOf(address);
                int r1 = a.FirstRow, c1 = a.FirstColumn;
                int r2 = a.LastRow < 0 ? r1 : a.LastRow, c2 = a.LastColumn < 0 ? c1 : a.LastColumn;
                return new CellRange(ws, R1 + r1, C1 + c1, R1 + r2, C1 + c2);
            }
        }

        public IRange this[int row, int column] { get { return new CellRange(ws, R1 + row, C1 + column, R1 + row, C1 + column); } }
        public IRange Cells { get { return this; } }
        public IRange Columns { get { return this; } }
        public IRange Range { get { return ws.Cells; } }
        public int ColumnCount { get { return C2 - C1 + 1; } }

        public object Value
        {
            get { Cell c = ws.Find(R1, C1); return c == null ? null : c.Value; }
            set { Each((c, r, col) => { c.Value = value; c.Text = null; }); }
        }

        public string NumberFormat { get { return First.NumberFormat ?? "General"; } set { Each((c, r, col) => c.NumberFormat = value); } }
        public bool WrapText { get { return First.Wrap; } set { Each((c, r, col) => c.Wrap = value); } }
        public HAlign HorizontalAlignment { get { return First.HAlign; } set { Each((c, r, col) => c.HAlign = value); } }
        public VAlign VerticalAlignment { get { return First.VAlign; } set { Each((c, r, col) => c.VAlign = value); } }
        public bool Bold { get { return First.Bold; } set { Each((c, r, col) => c.Bold = value); } }
        public double Size { get { return First.FontSize > 0 ? First.FontSize : 10; } set { Each((c, r, col) => c.FontSize = value); } }
        public IFont Font { get { return this; } }
        public IStyle Style { get { return this; } }
        public IFormatConditions FormatConditions { get { return this; } }
        public IBorders Borders { get { return new Borders(this, null); } }

        /// <summary>Width in characters of the standard font; 8.43 unless set.</summary>
        public double ColumnWidth
        {
            get { double w; return ws.ColumnWidths.TryGetValue(C1, out w) ? w : 8.43; }
            set { for (int c = C1; c <= C2; c++) ws.ColumnWidths[c] = value; }
        }

        /// <summary>Height in points; 12.75 unless set.</summary>
        public double RowHeight
        {
            get { double h; return ws.RowHeights.TryGetValue(R1, out h) ? h : 12.75; }
            set { for (int r = R1; r <= R2; r++) ws.RowHeights[r] = value; }
        }

        public IFormatCondition Add(FormatConditionType type, FormatConditionOperator op, string formula1, string formula2)
        {
            FormatCondition fc = new FormatCondition { Range = this, Formula = formula1 };
            ws.Conditions.Add(fc);
            return fc;
        }

        public void Merge() { ws.Merges.Add(this); }
        public void AutoFilter() { ws.AutoFilter = this; }

        /// <summary>Fits each column to its longest text within this range; empty columns keep their width.</summary>
        public void AutoFit()
        {
            CellRange used = ws.Used();
            for (int c = Math.Max(C1, used.C1); c <= Math.Min(C2, used.C2); c++)
            {
                int len = 0;
                for (int r = Math.Max(R1, used.R1); r <= Math.Min(R2, used.R2); r++)
                    len = Math.Max(len, ws.Text(r, c).Length);
                if (len > 0) ws.ColumnWidths[c] = Math.Min(255, len + 1.71);
            }
        }

        public void CopyFromDataTable(DataTable dataTable, SetDataFlags flags)
        {
            bool allText = (flags & SetDataFlags.AllText) != 0;
            for (int c = 0; c < dataTable.Columns.Count; c++)
            {
                ws.Get(R1, C1 + c).Value = dataTable.Columns[c].ColumnName;
                for (int r = 0; r < dataTable.Rows.Count; r++)
                {
                    object v = dataTable.Rows[r][c];
                    Cell cell = ws.Get(R1 + 1 + r, C1 + c);
                    cell.Value = v == DBNull.Value ? null : allText || cell.NumberFormat == "@" ? Convert.ToString(v) : v;
                }
            }
        }

        internal void SetBorder(BordersIndex? index, BorderStyle style)
        {
            Each((c, r, col) =>
            {
                bool all = index == null;
                if (col == C1 && (all || index == BordersIndex.EdgeLeft)) c.Borders[0] = style;
                if (r == R1 && (all || index == BordersIndex.EdgeTop)) c.Borders[1] = style;
                if (col == C2 && (all || index == BordersIndex.EdgeRight)) c.Borders[2] = style;
                if (r == R2 && (all || index == BordersIndex.EdgeBottom)) c.Borders[3] = style;
                if (col < C2 && (all || index == BordersIndex.InsideVertical)) c.Borders[2] = style;
                if (r < R2 && (all || index == BordersIndex.InsideHorizontal)) c.Borders[3] = style;
            });
        }
    }

    /// <summary>The borders of a range: all edges and inside lines, or the one index names.</summary>
    internal class Borders : IBorders
    {
        private readonly CellRange range;
        private readonly BordersIndex? index;

        public Borders(CellRange range, BordersIndex? index) { this.range = range; this.index = index; }

        public IBorder this[BordersIndex index] { get { return new Borders(range, index); } }

        public BorderWeight Weight
        {
            set
            {
                range.SetBorder(index, value == BorderWeight.Hairline ? BorderStyle.Hair
                    : value == BorderWeight.Thin ? BorderStyle.Thin
                    : value == BorderWeight.Medium ? BorderStyle.Medium : BorderStyle.Thick);
            }
        }

        public LineStyle LineStyle
        {
            set
            {
                range.SetBorder(index, value == LineStyle.None ? BorderStyle.None
                    : value == LineStyle.Dash ? BorderStyle.Dashed
                    : value == LineStyle.Dot ? BorderStyle.Dotted
                    : value == LineStyle.Double ? BorderStyle.Double : BorderStyle.Thin);
            }
        }
    }
}
