/*
 * Exports a two-column table through DataTabletoExcel and finds the new .xls in the temp folder by
 * comparing the file list taken before and after the call. It then reads the workbook back and
 * checks the sheet name, the header row and the data cells, and deletes the file in every case.
 */
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace ZenraVo.Tests
{
    /// <summary>The Excel export of lists (007 Export) writes a real workbook through the SpreadsheetGear stand-in.</summary>
    public class ExportTests
    {
        [Fact]
        public void ExportedTableReadsBackFromTheWorkbook()
        {
            DataTable dt = new DataTable("Liste");
            dt.Columns.Add("Inventarnummer");
            dt.Columns.Add("Menge", typeof(decimal));
            dt.Rows.Add("INV-0001", 3m);
            dt.Rows.Add("INV-0002", 12.5m);

            string temp = Path.GetTempPath();
            // The export picks its own file name, so the existing .xls files are listed first.
            // Single then fails if the export wrote no new file or more than one, including one
            // written by another process at the same moment.
            var before = Directory.GetFiles(temp, "*.xls").ToList();
            ZenraVo.BLL.Export.Export.DataTabletoExcel(dt);
            string file = Directory.GetFiles(temp, "*.xls").Single(f => !before.Contains(f));
            try
            {
                var sheet = SpreadsheetGear.Factory.GetWorkbook(file).Worksheets[0];
                Assert.Equal("Export", sheet.Name);
                Assert.Equal("Inventarnummer", sheet.Cells[0, 0].Value);
                // Row 0 holds the column names, so the second data row, "INV-0002", sits at row 2.
                Assert.Equal("INV-0002", sheet.Cells[2, 0].Value);
                // AllText: numbers are stored as text.
                Assert.Equal(12.5m.ToString(), sheet.Cells[2, 1].Value);
            }
            finally { File.Delete(file); }
        }
    }
}
