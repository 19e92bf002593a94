using System;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using GarbeRa;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Builds a spreadsheet report from a DataTable through Excel automation.
    /// </summary>
    public class clsElnoNoListen
    {

        /// <summary>
        /// Methode zum Create Listenansichten in Excel
        /// </summary>
        /// <param name="dtMain">Tablle wo alle Daten zu Liste Beinhaltet</param>
        public static void CreateBericht(System.Data.DataTable dtMain)
        {
            // An empty table produces no report and no message; the inner repeat of this test
            // never changes the outcome.
            if (dtMain.Rows.Count > 0)
            {
                //Erstellt eine neue Liste
                ListView LVBericht = new ListView();
                //Legt die Ansicht der Info in der Listview dar
                LVBericht.View = View.Details;
                // Column headers are taken once, on the first row, so every row must share the
                // table's column set.
                bool blnTitleCreate_OK = true;
                if (dtMain.Rows.Count > 0)
                {
                    //zählt durch alle Rows in der DataTabelle
                    for (int i = 0; i < dtMain.Rows.Count; i++)
                    {
                        //DataRow um zu speichern die Info aus datatabelle in einer Row
                        DataRow dti;
                        //ListViewItem um die Individuelle Row zu speichern
                        ListViewItem lvi;
                        //prüft wehter eine Kopfzeile erstellt wurde
                        if (blnTitleCreate_OK)
                        {
                            //einlesen der informationen uüber die Columns 
                            DataRow drColumns = dtMain.Rows[i];
                            //Zählt durch jede die Columns in der DataRow
                            foreach (DataColumn c in drColumns.Table.Columns)
                            {
                                // Fügt neue Columns zu die ListView 
                                LVBericht.Columns.Add(c.ColumnName.ToString());
                            }
                            //merkt sich, dass die Kopfzeile erstellt wurde
                            blnTitleCreate_OK = false;
                        }

                        //holt ide Info aus die aktuelle Row
                        dti = dtMain.Rows[i];

                        // speichert alle Daten vin der ersten Column
                        lvi = new ListViewItem(dti[0].ToString());
                        //prüft wie viele Columns vorhanden sind
                        if (dti.Table.Columns.Count > 1)
                        {
                            //Listet die Daten in die restlichen Columns auf.
                            for (int S = 1; S < dti.Table.Columns.Count; S++)
                            {
                                // Every value goes in as text via ToString, so DBNull becomes an
                                // empty string and numbers and dates lose their type in the list.
                                lvi.SubItems.Add(dti[S].ToString());
                            }
                        }
                        //übergibt die ListViewItem an dir Listview
                        LVBericht.Items.Add(lvi);
                    }

                    // The ListView is never placed on a form; it only serves as the carrier for
                    // the export.
                    ExportLVtoExcel(LVBericht);
                }
            }
        }

        /// <summary>
        /// Methode zum Erstellen und formatieren der Excel-Datei
        /// </summary>
        /// <param name="LVtoExport">Liste wo alle Daten WDaten enthält</param>
        public static void ExportLVtoExcel(ListView LVtoExport)
        {

            // Any failure, including Excel not being installed, ends in the user message below
            // instead of propagating to the caller.
            try
            {
                //erstellen eine neue Excel-Applivation 
                ApplicationClass xlexcel = new ApplicationClass();
                //macht die Excel-Applivation Sichtbar
                xlexcel.Visible = true;
                //erstellt eine neue Excel-Arbeitsmappe
                xlexcel.Application.Workbooks.Add(true);
                //holt die aktive Arbeitsmappe der Excel-Applikation
                Workbook xlWorkBook = xlexcel.ActiveWorkbook;
                //holt das aktive Excel-Arbeitsblatt
                Worksheet xlworksheet = (Worksheet)xlWorkBook.ActiveSheet;

                //Zählt durch jede Column in der Liste
                for (int i = 1; i < LVtoExport.Columns.Count + 1; i++)
                {

                    //schreibt der Erste Column-Name in Ecel
                    xlexcel.Cells[1, i] = LVtoExport.Columns[i - 1].Text;
                    // UsedRange starts at A1 here because a fresh workbook's first cell was just
                    // written, so index [1, i] matches Cells[1, i].
                    Range ColumnTitel = (Range)xlworksheet.UsedRange.Cells[1, i];
                    ColumnTitel.Font.Bold = true;
                }
                //Zählt durch die Listviewitems
                for (int j = 0; j < LVtoExport.Items.Count; j++)
                {
                    //Zählt durch die ListVIew Subitem
                    for (int k = 1; k < LVtoExport.Columns.Count + 1; k++)
                    {
                        // Row j lands on sheet row j + 2 because row 1 holds the headers; e.g. the
                        // first item goes to row 2. The leading apostrophe makes Excel store the
                        // value as text, so codes with leading zeros or date-like strings stay as
                        // shown.
                        if (k == 1) //wenn es ist die Erste Column
                        {
                            //schreibt ein ' für das ElnoNo Info nicht färbt die Text Fahr ausgeladen.
                            if (LVtoExport.Items[j] != null)
                                if (LVtoExport.Items[j].Text != null)
                                    if (LVtoExport.Items[j].Text.Length > 0)
                                        xlexcel.Cells[j + 2, k] = "'" + LVtoExport.Items[j].Text;
                        }
                        else
                        {
                            //schreibt ein ' für das ElnoNo Info nicht färbt die Text Fahr ausgeladen.
                            if (LVtoExport.Items[j] != null)
                                if (LVtoExport.Items[j].SubItems.Count >= k)
                                    if (LVtoExport.Items[j].SubItems[k - 1].Text != null)
                                        if (LVtoExport.Items[j].SubItems[k - 1].Text.Length > 0)
                                            xlexcel.Cells[j + 2, k] = "'" + LVtoExport.Items[j].SubItems[k - 1].Text;
                        }

                    }
                }
                //erstellt auto Size jede Column in der Liste
                xlworksheet.UsedRange.EntireColumn.AutoFit();
                //erstellt AutoFiter in die erste Column
                xlworksheet.UsedRange.EntireColumn.AutoFilter(1, Type.Missing, XlAutoFilterOperator.xlOr, Type.Missing, true);

                // Visibility is set again after filling; this has no further effect because it was
                // already set when Excel was created.
                xlexcel.Visible = true;

                // Activating the sheet brings the report to the front for the user once the data
                // is in.
                Worksheet xlBericht = (Worksheet)xlexcel.ActiveSheet;
                xlBericht.Activate();
            }
            catch (Exception ex)
            {
                // The same message is shown for every failure, whatever its actual cause.
                string BenutzerMeldung = "Der Excel-Export konnte nicht durchgeführt werden.\r\nMöglicherweise gibt es ein Problem mit Ihrer Version\r\nvon Microsoft Office oder Office ist auf diesem PC\r\nnicht installiert.";
                GarbeRa.GarbeRa hdEx = new GarbeRa.GarbeRa(BenutzerMeldung, GarbeRa.GarbeRaLevel.Error, ex);

                // The list is attached to the exception data so the handler can see what was being
                // exported; the null check keeps Data.Add from failing when no list was passed.
                if (LVtoExport != null) hdEx.Data.Add("LVtoExport", LVtoExport);

                new GarbeRa.GarbeRaHandler().Handle(hdEx);
            }
        }
    }
}
