// Stands in for SpreadsheetGear (Factory, workbook sets, workbooks, worksheets, page setup).
// A workbook lives in memory; SaveAs writes it and GetWorkbook reads it through NPOI.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using SpreadsheetGear.Data;
using NpoiWorkbook = NPOI.SS.UserModel.IWorkbook;

namespace SpreadsheetGear
{
    public static class Factory
    {
        public static IWorkbookSet GetWorkbookSet() { return new WorkbookSet(); }

        /// <summary>Opens an .xls or .xlsx file.</summary>
        public static IWorkbook GetWorkbook(string filename) { return Workbook.Open(filename); }
    }

    public interface IWorkbookSet { IWorkbooks Workbooks { get; } }
    public interface IWorkbooks { IWorkbook Add(); }
    public interface IWorksheets { IWorksheet this[int index] { get; } }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }
        void SaveAs(string filename, FileFormat fileFormat);
        /// <summary>One table per sheet: the first used row gives the column names.</summary>
        DataSet GetDataSet(GetDataFlags flags);
    }

    public interface IWorksheet
    {
        string Name { get; set; }
        IRange Cells { get; }
        IRange UsedRange { get; }
        IPageSetup PageSetup { get; }
    }

    public interface IPageSetup
    {
        PageOrientation Orientation { get; set; }
        bool FitToPages { get; set; }
        /// <summary>
        /// These margins can only be set here, while SpreadsheetGear's IPageSetup also lets them be
        /// read.
        /// </summary>
        double TopMargin { set; }
        double BottomMargin { set; }
        double LeftMargin { set; }
        double RightMargin { set; }
        double HeaderMargin { set; }
        double FooterMargin { set; }
        bool CenterHorizontally { get; set; }
        string RightFooter { get; set; }
    }

    internal class WorkbookSet : IWorkbookSet, IWorkbooks
    {
        public IWorkbooks Workbooks { get { return this; } }

        /// <summary>A new workbook has one empty sheet, "Sheet1".</summary>
        public IWorkbook Add()
        {
            Workbook wb = new Workbook();
            wb.Sheets.Add(new Worksheet("Sheet1"));
            return wb;
        }
    }

    internal class Workbook : IWorkbook, IWorksheets
    {
        internal readonly List<Worksheet> Sheets = new List<Worksheet>();

        public IWorksheets Worksheets { get { return this; } }
        public IWorksheet this[int index] { get { return Sheets[index]; } }

        public DataSet GetDataSet(GetDataFlags flags)
        {
            // Only FormattedText is read from flags; NoColumnHeaders and every other flag have no
            // effect, so the first used row always gives the column names. SpreadsheetGear, given
            // NoColumnHeaders, keeps that row as data.
            bool text = (flags & GetDataFlags.FormattedText) != 0;
            DataSet ds = new DataSet();
            foreach (Worksheet ws in Sheets)
            {
                CellRange used = ws.Used();
                DataTable dt = ds.Tables.Add(ws.Name);
                for (int c = used.C1; c <= used.C2; c++)
                {
                    string name = ws.Text(used.R1, c);
                    if (name.Length == 0 || dt.Columns.Contains(name)) name = null;
                    dt.Columns.Add(name, text ? typeof(string) : typeof(object));
                }
                for (int r = used.R1 + 1; r <= used.R2; r++)
                {
                    DataRow row = dt.NewRow();
                    for (int c = used.C1; c <= used.C2; c++)
                    {
                        Cell cell = ws.Find(r, c);
                        object v = text ? ws.Text(r, c) : cell == null ? null : cell.Value;
                        row[c - used.C1] = v ?? DBNull.Value;
                    }
                    dt.Rows.Add(row);
                }
            }
            return ds;
        }

        internal static Workbook Open(string filename)
        {
            Workbook wb = new Workbook();
            NpoiWorkbook book;
            using (FileStream fs = File.OpenRead(filename)) book = WorkbookFactory.Create(fs);
            DataFormatter formatter = new DataFormatter(CultureInfo.CurrentCulture);
            IFormulaEvaluator eval = book.GetCreationHelper().CreateFormulaEvaluator();
            for (int i = 0; i < book.NumberOfSheets; i++)
            {
                ISheet sheet = book.GetSheetAt(i);
                Worksheet ws = new Worksheet(sheet.SheetName);
                wb.Sheets.Add(ws);
                foreach (IRow row in sheet)
                    foreach (ICell ncell in row)
                    {
                        // A formula cell keeps only its cached result, not its formula, and error
                        // and blank cells are dropped, so a workbook that is opened and saved
                        // again loses its formulas. SpreadsheetGear loads formulas and can
                        // recalculate them.
                        CellType type = ncell.CellType == CellType.Formula ? ncell.CachedFormulaResultType : ncell.CellType;
                        object v = null;
                        if (type == CellType.Numeric)
                            v = DateUtil.IsCellDateFormatted(ncell) ? (object)ncell.DateCellValue : ncell.NumericCellValue;
                        else if (type == CellType.String) v = ncell.StringCellValue;
                        else if (type == CellType.Boolean) v = ncell.BooleanCellValue;
                        if (v == null) continue;
                        Cell cell = ws.Get(row.RowNum, ncell.ColumnIndex);
                        cell.Value = v;
                        cell.Text = formatter.FormatCellValue(ncell, eval);
                        cell.NumberFormat = ncell.CellStyle.GetDataFormatString();
                    }
            }
            return wb;
        }

        public void SaveAs(string filename, FileFormat fileFormat)
        {
            // Every FileFormat other than Excel8 is written as an .xlsx workbook, including text
            // formats such as CSV, which SpreadsheetGear writes as text.
            NpoiWorkbook book = fileFormat == FileFormat.Excel8 ? (NpoiWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            foreach (Worksheet ws in Sheets)
            {
                ISheet sheet = book.CreateSheet(ws.Name);
                foreach (KeyValuePair<long, Cell> e in ws.Store)
                {
                    int r = (int)(e.Key >> 16), c = (int)(e.Key & 0xFFFF);
                    ICell ncell = (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c);
                    Cell cell = e.Value;
                    object v = cell.Value;
                    if (v is string) ncell.SetCellValue((string)v);
                    else if (v is bool) ncell.SetCellValue((bool)v);
                    else if (v is DateTime) ncell.SetCellValue((DateTime)v);
                    else if (v is IConvertible && !(v is char)) ncell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                    else if (v != null) ncell.SetCellValue(Convert.ToString(v, CultureInfo.CurrentCulture));
                    string fmt = cell.NumberFormat ?? (v is DateTime ? "m/d/yy" : null);
                    string key = fmt + "|" + cell.Bold + "|" + cell.FontSize + "|" + cell.HAlign + "|" + cell.VAlign + "|" + cell.Wrap + "|" + string.Join(",", cell.Borders);
                    ICellStyle style;
                    if (!styles.TryGetValue(key, out style))
                    {
                        styles[key] = style = book.CreateCellStyle();
                        if (fmt != null) style.DataFormat = book.CreateDataFormat().GetFormat(fmt);
                        if (cell.Bold || cell.FontSize > 0)
                        {
                            NPOI.SS.UserModel.IFont font = book.CreateFont();
                            font.IsBold = cell.Bold;
                            if (cell.FontSize > 0) font.FontHeightInPoints = cell.FontSize;
                            style.SetFont(font);
                        }
                        style.Alignment = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), cell.HAlign == HAlign.CenterAcrossSelection ? "CenterSelection" : cell.HAlign.ToString());
                        style.VerticalAlignment = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment), cell.VAlign.ToString());
                        style.WrapText = cell.Wrap;
                        style.BorderLeft = cell.Borders[0];
                        style.BorderTop = cell.Borders[1];
                        style.BorderRight = cell.Borders[2];
                        style.BorderBottom = cell.Borders[3];
                    }
                    ncell.CellStyle = style;
                }
                foreach (KeyValuePair<int, double> w in ws.ColumnWidths)
                    sheet.SetColumnWidth(w.Key, (int)(Math.Min(w.Value, 255) * 256));
                foreach (KeyValuePair<int, double> h in ws.RowHeights)
                    (sheet.GetRow(h.Key) ?? sheet.CreateRow(h.Key)).HeightInPoints = (float)h.Value;
                foreach (CellRange m in ws.Merges) sheet.AddMergedRegion(m.Address());
                if (ws.AutoFilter != null) sheet.SetAutoFilter(ws.AutoFilter.Address());
                foreach (FormatCondition fc in ws.Conditions)
                {
                    IConditionalFormattingRule rule = sheet.SheetConditionalFormatting.CreateConditionalFormattingRule(fc.Formula.TrimStart('='));
                    IPatternFormatting fill = rule.CreatePatternFormatting();
                    System.Drawing.Color col = fc.Color;
                    if (book is XSSFWorkbook) ((XSSFPatternFormatting)fill).FillBackgroundColorColor = new XSSFColor(new byte[] { 255, col.R, col.G, col.B });
                    else fill.FillBackgroundColor = ((HSSFWorkbook)book).GetCustomPalette().FindSimilarColor(col.R, col.G, col.B).Indexed;
                    fill.FillPattern = FillPattern.SolidForeground;
                    sheet.SheetConditionalFormatting.AddConditionalFormatting(new CellRangeAddress[] { fc.Range.Address() }, rule);
                }
                PageSetup ps = ws.Setup;
                sheet.PrintSetup.Landscape = ps.Orientation == PageOrientation.Landscape;
                sheet.FitToPage = ps.FitToPages;
                sheet.HorizontallyCenter = ps.CenterHorizontally;
                foreach (KeyValuePair<MarginType, double> m in ps.Margins) sheet.SetMargin(m.Key, m.Value / 72);
                if (ps.RightFooter != null) sheet.Footer.Right = ps.RightFooter;
            }
            using (FileStream fs = File.Create(filename)) book.Write(fs);
        }
    }

    internal class Worksheet : IWorksheet
    {
        internal const int MaxRow = 1048575, MaxColumn = 16383;
        internal readonly SortedDictionary<long, Cell> Store = new SortedDictionary<long, Cell>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        internal readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();
        internal readonly List<CellRange> Merges = new List<CellRange>();
        internal readonly List<FormatCondition> Conditions = new List<FormatCondition>();
        internal readonly PageSetup Setup = new PageSetup();
        internal CellRange AutoFilter;
        /// <summary>Formatting given to the whole sheet, copied into each new cell.</summary>
        internal readonly Cell Defaults = new Cell();

        public Worksheet(string name) { Name = name; }

        public string Name { get; set; }
        public IRange Cells { get { return new CellRange(this, 0, 0, MaxRow, MaxColumn); } }
        public IRange UsedRange { get { return Used(); } }
        public IPageSetup PageSetup { get { return Setup; } }

        internal Cell Find(int r, int c)
        {
            Cell cell;
            return Store.TryGetValue(((long)r << 16) | (uint)c, out cell) ? cell : null;
        }

        internal Cell Get(int r, int c)
        {
            Cell cell = Find(r, c);
            if (cell == null) Store[((long)r << 16) | (uint)c] = cell = Defaults.Copy();
            return cell;
        }

        /// <summary>The text a cell shows: as read from the file, else its value in the current culture.</summary>
        internal string Text(int r, int c)
        {
            Cell cell = Find(r, c);
            if (cell == null) return "";
            if (cell.Text != null) return cell.Text;
            return cell.Value is DateTime ? ((DateTime)cell.Value).ToShortDateString() : Convert.ToString(cell.Value, CultureInfo.CurrentCulture) ?? "";
        }

        /// <summary>From the first to the last row and column that hold a cell; A1 on an empty sheet.</summary>
        internal CellRange Used()
        {
            if (Store.Count == 0) return new CellRange(this, 0, 0, 0, 0);
            int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 0, c2 = 0;
            foreach (long key in Store.Keys)
            {
                int r = (int)(key >> 16), c = (int)(key & 0xFFFF);
                r1 = Math.Min(r1, r); r2 = Math.Max(r2, r); c1 = Math.Min(c1, c); c2 = Math.Max(c2, c);
            }
            return new CellRange(this, r1, c1, r2, c2);
        }
    }

    internal class PageSetup : IPageSetup
    {
        internal readonly Dictionary<MarginType, double> Margins = new Dictionary<MarginType, double>();

        public PageOrientation Orientation { get; set; }
        public bool FitToPages { get; set; }
        public bool CenterHorizontally { get; set; }
        public string RightFooter { get; set; }
        /// <summary>Margins are in points; those not set keep the file's default.</summary>
        public double TopMargin { set { Margins[MarginType.TopMargin] = value; } }
        public double BottomMargin { set { Margins[MarginType.BottomMargin] = value; } }
        public double LeftMargin { set { Margins[MarginType.LeftMargin] = value; } }
        public double RightMargin { set { Margins[MarginType.RightMargin] = value; } }
        public double HeaderMargin { set { Margins[MarginType.HeaderMargin] = value; } }
        public double FooterMargin { set { Margins[MarginType.FooterMargin] = value; } }
    }
}
