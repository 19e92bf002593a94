/*
 * Imports an inventory spreadsheet into an intermediate table and shows it, with its check
 * results, in a tree grid. The rows the user ticks and the checks allow are turned into inventory
 * items, and the full inventory can be exported back to a spreadsheet. The constructor fills
 * GlobalData with the connection, CIPDB, user ID and column specifications, which every later step
 * reads. Data flows from ExcelLaden through Uebertrage_zuZwischentabelle to ZeigeDaten. Ticking a
 * row writes its column C, which Uebernehmen reads before creating items and reloading the view.
 * The daten field stays null until ZeigeDaten first runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using SpreadsheetGear;
using SpreadsheetGear.Data;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ObdaRex.BLL;
using ObdaRex.CTR;

namespace ObdaRex
{
    /// <summary>
    /// Hauptfenster des CIP-Werkzeugs: lädt eine Excel-Tabelle aus CIP in die Zwischentabelle
    /// TBL_ZenraVo2CIP, zeigt sie geprüft im MiroVex_ForCIP an, legt die angehakten gültigen
    /// Zeilen als Inventar an und exportiert das Inventar für CIP nach Excel.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>Spaltennamen der CIP-Tabelle und die CodeFlags der Felder, für die sie stehen.</summary>
        private static readonly string[,] CIPSpalten = {
            { "Gutnummer", "INVENTARNUMMER" },
            { "Bezeichnung", "BEZEICHNUNG" },
            { "Anlagegruppe", "WARENGRUPPE" },
            { "GKZ", "ABTEILUNG" },
            { "Standort", "STANDORT" },
            { "Menge", "MENGE" } };

        /// <summary>Die geprüften Daten aus der Zwischentabelle (Tabelle TBL_CIP), wie der Baum sie zeigt.</summary>
        private DataSet daten;

        /// <summary>Verbindung aus der Einstellung DatabaseServer der ObdaRex.exe.config.</summary>
        public frmMain()
            : this(new DataAccessSQLClient(ConfigurationManager.AppSettings["DatabaseServer"]), -1)
        {
        }

        public frmMain(DataAccessSQLClient pDal, int pBenutzerID)
        {
            InitializeComponent();
            GlobalData.DAL = pDal;
            GlobalData.CIPDB = new CIPDB(pDal);
            GlobalData.CurrentUserID = pBenutzerID;
            // Must run after CIPDB is set, because it reads the column list through it. The
            // resulting specs drive ZeigeDaten, istUebernehmbar and Uebernehmen.
            GlobalData.Spaltenspezifikationen = ladeSpaltenspezifikationen();
            // Ticks in the grid reach the data only through this handler.
            miroVex.On_BrivazaReader_CheckChanged += new MiroVex_ForCIP.BrivazaReader_RowCheckChanged(miroVex_On_BrivazaReader_CheckChanged);
        }

        /// <summary>
        /// Eine Spezifikation je Spalte der Zwischentabelle; Pflichtfelder sind die, die
        /// GetPflichtfelder dafür hält.
        /// </summary>
        private SpaltenspezifikationenDict ladeSpaltenspezifikationen()
        {
            SpaltenspezifikationenDict spez = new SpaltenspezifikationenDict();
            foreach (DataColumn spalte in GlobalData.CIPDB.getColumns_ForTreeView())
            {
                // Unmapped columns use their upper-cased name as CodeFlag, so a column "Seriennr"
                // gets "SERIENNR". "gutnummer" matches CIPSpalten case-insensitively and gets
                // "INVENTARNUMMER".
                string codeFlag = spalte.ColumnName.ToUpper();
                for (int i = 0; i < CIPSpalten.GetLength(0); i++)
                    if (CIPSpalten[i, 0].Equals(spalte.ColumnName, StringComparison.OrdinalIgnoreCase)) codeFlag = CIPSpalten[i, 1];
                // Every spec starts as optional with no pattern; the mandatory flags are set in a
                // second pass.
                spez.Add(spalte.ColumnName, new SpaltenSpezifikation(spalte.ColumnName, codeFlag, false, (System.Text.RegularExpressions.Regex)null));
            }
            // Marks as mandatory exactly the specs GetPflichtfelder returns.
            foreach (SpaltenSpezifikation pflicht in spez.GetPflichtfelder().Values) pflicht.Pflichtfeld = true;
            return spez;
        }

        /// <summary>
        /// Liest das erste Blatt der Excel-Datei (erste Zeile: Spaltennamen), überträgt es in die
        /// Zwischentabelle und zeigt die geprüften Zeilen an.
        /// </summary>
        public void ExcelLaden(string pDateiname)
        {
            IWorkbook workbook = Factory.GetWorkbook(pDateiname);
            // Only the first sheet's table is used.
            DataTable tabelle = workbook.GetDataSet(GetDataFlags.None).Tables[0];
            // The rows are written to the intermediate table first, and the grid is then loaded
            // back from that table, not from the spreadsheet.
            GlobalData.CIPDB.Uebertrage_zuZwischentabelle(tabelle);
            ZeigeDaten();
        }

        /// <summary>Lädt die Zwischentabelle samt Prüfergebnissen in den Baum.</summary>
        public DataTable ZeigeDaten()
        {
            // Replaces daten, so Uebernehmen works on the rows just shown.
            daten = GlobalData.CIPDB.getData_Von_Zwischentabelle();
            DataTable tabelle = daten.Tables[0];

            // Updates stay suspended while columns and bindings are rebuilt, and resume once the
            // new data source is set.
            miroVex.SuspendDataUpdate();
            miroVex.Columns.Clear();
            miroVex.RowBindings.Clear();
            DataRowRowBinding binding = new DataRowRowBinding(tabelle.TableName);
            Column pruef = new Column();
            pruef.Name = "dumb_PruefID";
            pruef.Caption = "";
            pruef.Width = 30;
            miroVex.Columns.Add(pruef);
            // The narrow first column binds to C, the tick state that the check handler writes and
            // istUebernehmbar reads.
            binding.CellBindings.Add(new DataRowCellBinding(pruef, "C"));
            // One column per specification, captioned with the column name itself.
            foreach (SpaltenSpezifikation spez in GlobalData.Spaltenspezifikationen.Values)
            {
                Column spalte = new Column();
                spalte.Name = spez.Spaltenname;
                spalte.Caption = spez.Spaltenname;
                spalte.Width = 120;
                miroVex.Columns.Add(spalte);
                binding.CellBindings.Add(new DataRowCellBinding(spalte, spez.Spaltenname));
            }
            miroVex.RowBindings.Add(binding);
            // Hides the root so the table rows appear as top-level rows.
            miroVex.ShowRootRow = false;
            miroVex.DataSource = tabelle;
            miroVex.ResumeDataUpdate();
            return tabelle;
        }

        private void miroVex_On_BrivazaReader_CheckChanged(DataRow Row, bool is_checked)
        {
            // Null rows from the grid are ignored.
            if (Row != null) Row["C"] = is_checked;
        }

        /// <summary>
        /// Eine Zeile wird übernommen, wenn sie angehakt ist, ihre Inventarnummer noch nicht
        /// vergeben ist, Warengruppe, Abteilung und Standort vorhanden sind und kein Pflichtfeld fehlt.
        /// </summary>
        private bool istUebernehmbar(DataRow row)
        {
            // Each test rejects a row on its own. A ticked row whose inventory number already
            // exists, or whose product group, department or location is unknown, is skipped even
            // when all mandatory fields are filled.
            if (!Convert.ToBoolean(row["C"])) return false;
            if (Convert.ToBoolean(row["InventarnummerExists"])) return false;
            if (!Convert.ToBoolean(row["WarengruppeExists"]) || !Convert.ToBoolean(row["AbteilungExists"]) || !Convert.ToBoolean(row["StandortExists"])) return false;
            foreach (SpaltenSpezifikation spez in GlobalData.Spaltenspezifikationen.GetPflichtfelder().Values)
                if (row[spez.Spaltenname] == DBNull.Value || row[spez.Spaltenname].ToString().Length == 0) return false;
            return true;
        }

        private string wert(DataRow row, string codeFlag)
        {
            // Finds the column through its CodeFlag, so a spreadsheet column such as Gutnummer is
            // reached via INVENTARNUMMER.
            return row[GlobalData.Spaltenspezifikationen.GetByCodeFlag(codeFlag).Spaltenname].ToString();
        }

        /// <summary>
        /// Legt jede übernehmbare Zeile als Inventar an (Standort mit Menge), schreibt die übrigen
        /// Spalten in die Felder der Warengruppe, deren CodeFlag sie tragen, und lädt danach neu.
        /// </summary>
        /// <returns>Anzahl der angelegten Inventareinträge</returns>
        public int Uebernehmen()
        {
            // Nothing has been loaded yet, so nothing is created.
            if (daten == null) return 0;
            CIPDB cipdb = GlobalData.CIPDB;
            InventarDB inventarDB = new InventarDB(GlobalData.DAL, GlobalData.UserRights);
            int anzahl = 0;
            foreach (DataRow row in daten.Tables[0].Rows)
            {
                if (!istUebernehmbar(row)) continue;
                int warengruppenID = cipdb.getWarengruppenID_ByBezeichnung(wert(row, "WARENGRUPPE"));
                int abteilungID = cipdb.getAbteilungID_ByBezeichnung(wert(row, "ABTEILUNG"));
                int standortID = cipdb.getStandortID_ByBezeichnung(wert(row, "STANDORT"));
                // A negative ID means a lookup found no match; the row is skipped and not counted.
                if (warengruppenID < 0 || abteilungID < 0 || standortID < 0) continue;

                // Creates the item from the inventory number, description, product group and
                // department; the other arguments are left null or zero.
                int? inventarID = inventarDB.addInventar(wert(row, "INVENTARNUMMER"), null, wert(row, "BEZEICHNUNG"), warengruppenID, abteilungID, null, null, 0, GlobalData.CurrentUserID);
                // No ID back means no item was created; the row is skipped and not counted.
                if (!inventarID.HasValue) continue;
                // Convert.ToDecimal parses the quantity text in the current culture. A value that
                // does not parse throws and ends the whole run, while items already created stay
                // in place.
                inventarDB.addInventar_Standort(inventarID.Value, standortID, Convert.ToDecimal(wert(row, "MENGE")), GlobalData.CurrentUserID);

                // Felder der Warengruppe, die eine weitere Spalte per CodeFlag füllt
                List<int> felder = new List<int>();
                // Only fields defined for this product group may receive values.
                foreach (DataRow feld in cipdb.getFelderByWarengruppenID(warengruppenID).Rows) felder.Add(Convert.ToInt32(feld["ID"]));
                SpaltenspezifikationenDict pflichtfelder = GlobalData.Spaltenspezifikationen.GetPflichtfelder();
                foreach (SpaltenSpezifikation spez in GlobalData.Spaltenspezifikationen.Values)
                {
                    // Mandatory columns were already used for the item itself, and null cells
                    // write nothing.
                    if (pflichtfelder.Contains(spez.Spaltenname) || row[spez.Spaltenname] == DBNull.Value) continue;
                    DataRow feldDefinition = cipdb.getFeldByCodeFlag(spez.CodeFlag);
                    // Columns whose CodeFlag names no field are skipped.
                    if (feldDefinition == null) continue;
                    int feldID = Convert.ToInt32(feldDefinition["ID"]);
                    if (!felder.Contains(feldID)) continue;
                    // An existing value is updated and a missing one is added, so this loop never
                    // gives a field two entries.
                    if (cipdb.existsInventarFeld(inventarID.Value, feldID))
                        cipdb.updateInventar_Daten(inventarID.Value, feldID, row[spez.Spaltenname].ToString(), GlobalData.CurrentUserID);
                    else
                        inventarDB.addInventar_Daten(inventarID.Value, feldID, row[spez.Spaltenname].ToString(), GlobalData.CurrentUserID);
                }
                // Counts only rows that produced an item.
                anzahl++;
            }
            // Reloads the intermediate table and its check results once all rows are processed.
            ZeigeDaten();
            return anzahl;
        }

        /// <summary>Schreibt das Inventar für CIP (getInventarKomplett) als Excel-Datei.</summary>
        public void Exportieren(string pDateiname)
        {
            DataTable inventar = GlobalData.CIPDB.getInventarKomplett();
            IWorkbook workbook = Factory.GetWorkbookSet().Workbooks.Add();
            IWorksheet worksheet = workbook.Worksheets[0];
            worksheet.Name = "CIP";
            // Starting at A1, SetDataFlags.AllText writes every value as text.
            worksheet.Cells["A1"].CopyFromDataTable(inventar, SetDataFlags.AllText);
            // The format follows the extension, case-insensitively: "liste.XLS" is saved as Excel
            // 97-2003, and any other name as xlsx.
            workbook.SaveAs(pDateiname, pDateiname.EndsWith(".xls", StringComparison.OrdinalIgnoreCase) ? FileFormat.Excel8 : FileFormat.OpenXMLWorkbook);
        }

        private void tsbLaden_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Excel (*.xls;*.xlsx)|*.xls;*.xlsx";
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    ExcelLaden(dlg.FileName);
                    // The status bar shows the number of rows loaded.
                    tslStatus.Text = daten.Tables[0].Rows.Count.ToString();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void tsbUebernehmen_Click(object sender, EventArgs e)
        {
            try
            {
                // The status bar shows how many items were created.
                tslStatus.Text = Uebernehmen().ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // The first filter entry, xlsx, is the default.
                dlg.Filter = "Excel (*.xlsx)|*.xlsx|Excel 97-2003 (*.xls)|*.xls";
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    Exportieren(dlg.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
