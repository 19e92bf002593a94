/*
 * Copies a DataTable into a new SpreadsheetGear workbook and lays it out for reading. It then
 * saves it as an .xls file in the temp folder and opens it with the program the shell associates
 * with that extension. Any exception anywhere is swallowed, so the caller gets no sign of failure.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using SpreadsheetGear;
using SpreadsheetGear.Data;
using System.Diagnostics;
using GarbeRa;


namespace ZenraVo.BLL.Export
{
    /// <summary>
    /// Stellt Funktionen der Datenexports zur Verfügung
    /// </summary>
    public class Export
    {
        public static void DataTabletoExcel(DataTable dtExport)
        {

            try
            {
                IWorkbookSet workbookSet = Factory.GetWorkbookSet();

                //Workbook und Worksheet erstellen
                IWorkbook workbook = workbookSet.Workbooks.Add();
                IWorksheet worksheet = workbook.Worksheets[0];
                worksheet.Name = "Export";

                //Tabelle in Datenrange einfügen
                IRange dataRange = worksheet.Cells["A1"];
                // AllText stores every value as text, so numbers and dates do not become typed
                // cells; row 1 holds the column names, which the row-1 highlight below relies on.
                dataRange.CopyFromDataTable(dtExport, SetDataFlags.AllText);
                worksheet.UsedRange.Columns.AutoFit();
                worksheet.UsedRange.AutoFilter();

                IFormatCondition condition;

  
                //Spaltenbreiten um 40% erweitern
                for (int i = 0; i < worksheet.UsedRange.ColumnCount; i++)
                {
                    // Cells[1, i] is zero-based, so each used column's width is read and set
                    // through its cell in the second row, growing by a factor of 1.4 after
                    // AutoFit.
                    worksheet.Cells[1, i].ColumnWidth = worksheet.Cells[1, i].ColumnWidth * 1.4;
                }

                //Kopfzeile farblich hervorheben
                condition = worksheet.UsedRange.FormatConditions.Add(SpreadsheetGear.FormatConditionType.Expression,
                                                          SpreadsheetGear.FormatConditionOperator.Equal, "=ROW()=1", null);

                condition.Interior.Color = Color.Bisque;

                //formatierte Excel-Tabelle im Temp-Verzeichnis speichern und öffnen
                String path = System.IO.Path.GetTempPath();
                // GetTempFileName returns a full path, so Path.Combine yields that same path and
                // only the swap to the .xls extension changes it.
                String filename = System.IO.Path.GetTempFileName();
                filename = filename.Replace(@".tmp", @".xls");
                String file = Path.Combine(path, filename);
                workbook.SaveAs(file, SpreadsheetGear.FileFormat.Excel8);
                System.Diagnostics.Process.Start(file);
            }
            catch (System.Exception) { }
        }
    }
}
