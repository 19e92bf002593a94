/*
 * Converts tables between DataTable objects and files: Excel2DataTable reads a workbook through
 * SpreadsheetGear, DataTable2Excel passes a table to an external export routine, and the CSV pair
 * reads and writes semicolon-separated text in the system default encoding, with the first line
 * holding column names. The methods share no state and can be called in any order.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using SpreadsheetGear;
using SpreadsheetGear.Data;

namespace WelreTo
{
    class Excel
    {

        public Excel()
        {

        }
        #region Datatable TO Excel und umgekehrt

        /// <summary>
        /// Erzeugt ein neues Datatable aus einem XLS-Sheet (1. Sheet)
        /// </summary>
        /// <param name="Dateiname">Dateiname des XLS-Files</param>
        /// <returns>Gefülltes Datatable oder null im Fehlerfall</returns>
        public DataTable Excel2DataTable(string Dateiname)
        {
            try {
				IWorkbook workbook = Factory.GetWorkbook(Dateiname);
                // Cell values are requested as formatted text, and only the first table of the
                // resulting set is returned; a load error or a workbook without tables yields
                // null.
                System.Data.DataSet dataSet = workbook.GetDataSet(GetDataFlags.FormattedText);
				if (dataSet!=null && dataSet.Tables.Count>0)
				{
					return dataSet.Tables[0];
				}
            } catch (Exception) {
                return null;
            }
			return null;
        }
        
        /// <summary>
        /// Exportiert ein DataTable nach Excel
        /// </summary>
        /// <param name="Table">Das zu exportierende DataTable</param>
        /// <returns></returns>
        public void DataTable2Excel(DataTable Table)
        {
            try
            {
                ZenraVo.BLL.Export.Export.DataTabletoExcel(Table);
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Liest eine CSV-Datei ein und gibt sie im Format <code>Datatable</code> zurück. Warnung: nur für kleine Tabellen geeignet
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public DataTable CSV2DataTable(string file)
        {
            // The counters live outside the try so the wrapped exception can report where reading
            // stopped: ii is the number of data rows read so far and jj the column index.
            StreamReader sr = null;
            int ii = 0;
            int jj = -1;
            try
            {
                DataTable dt = new DataTable(file);
                sr = new StreamReader(file, System.Text.Encoding.Default);
                // An empty file gives a null first line, so Split throws and the error is rethrown
                // with position (0,0).
                string zeile = sr.ReadLine();
                string[] spalten = zeile.Split(';');
                List<string> sp_num = new List<string>();
                for (jj = 0; jj < spalten.Length; jj++)
                {
                    string spalte = spalten[jj];
                    // Duplicate headers get a numeric suffix built from the original name, so
                    // "A;A;A" becomes columns A, A1 and A2.
                    for (int k = 1; sp_num.Contains(spalte); k++) spalte = spalten[jj] + k;
                    sp_num.Add(spalte);
                    dt.Columns.Add(spalte);
                }
                int n = jj;
                string es = "";
                // Appending n semicolons ensures every line splits into at least n fields; with
                // n=3 the line "x" becomes "x;;;", filling the missing cells with empty strings,
                // while fields beyond n are dropped.
                for (jj = 0; jj < n; jj++) es += ";";
                while ((zeile = sr.ReadLine()) is String)
                {
                    ii++;
                    DataRow dr = dt.NewRow();
                    spalten = (zeile+es).Split(';');
                    for (jj = 0; jj < n; jj++) dr[jj] = spalten[jj];
                    dt.Rows.Add(dr);
                }
                return dt;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Fehler bei Element ({0},{1})\r\n\r\n{2}", ii, jj, e.Message), e);
            }
            finally
            {
                if (sr != null) sr.Close();
            }
        }

        /// <summary>
        /// Exportiert eine Datatable im Format <code>CSV</code>.
        /// </summary>
        /// <param name="dt">Datatable zum exportieren</param>
        /// <param name="file">CSV-Dateiname</param>
        public void DataTable2CSV(DataTable dt, string file)
        {
            StreamWriter sw = null;
            int jj = -1;
            int ii = -1;
            try
            {
                sw = new StreamWriter(file, false, System.Text.Encoding.Default);
                string zeile = "";
                // Each field is prefixed with ";" and Substring(1) removes the first one; a table
                // without columns makes Substring(1) throw.
                for (jj = 0; jj < dt.Columns.Count; jj++) zeile += ";" + dt.Columns[jj].ColumnName;
                sw.WriteLine(zeile.Substring(1));
                for (ii = 0; ii < dt.Rows.Count; ii++)
                {
                    zeile = "";
                    // Line breaks are removed and trailing whitespace trimmed so each row stays on
                    // one line.
                    for (jj = 0; jj < dt.Columns.Count; jj++) zeile += ";" + (Convert.ToString(dt.Rows[ii][jj])).Replace("\r", "").Replace("\n", "").TrimEnd();
                    sw.WriteLine(zeile.Substring(1));
                }
            }
            catch (Exception e)
            {
                // ii still -1 means the failure happened while writing the header line.
                throw new Exception(string.Format("Fehler bei Element ({0},{1})\r\n\r\n{2}", ii, jj, e.Message), e);
            }
            finally
            {
                if (sw != null) sw.Close();
            }
        }
        #endregion
    }
}
