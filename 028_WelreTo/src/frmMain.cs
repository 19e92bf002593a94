using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace WelreTo
{
    /// <summary>
    /// The importer's tab: reads an Excel or CSV file and maps its columns, stages the rows in the
    /// import tables, compares the staged rows with the inventory, writes the chosen actions into
    /// ZenraVo and exports the inventory. Progress comes from DAL.PerformStep, status text from
    /// GlobalData.setStatus.
    /// </summary>
    class frmMain : DockContent
    {
        // Columns the comparison adds to the staged rows; they are never written as inventory data.
        internal const string SpalteVergleich = "Vergleich";
        internal const string SpalteAktion = "Aktion";
        internal const string SpalteInfo = "Info";

        ToolStrip tsMain = new ToolStrip();
        ToolStripButton btnOeffnen = new ToolStripButton("Datei öffnen");
        ToolStripButton btnMapping = new ToolStripButton("Mapping");
        ToolStripButton btnVereinzeln = new ToolStripButton("Vereinzeln");
        ToolStripButton btnGruppieren = new ToolStripButton("Gruppieren");
        ToolStripButton btnZwischentab = new ToolStripButton("In Zwischentabelle");
        ToolStripButton btnVergleichen = new ToolStripButton("Vergleichen");
        ToolStripComboBox cbAktion = new ToolStripComboBox();
        ToolStripButton btnUebernehmen = new ToolStripButton("In ZenraVo übernehmen");
        ToolStripDropDownButton btnExport = new ToolStripDropDownButton("Export");
        TreeView tvDaten = new TreeView();
        StatusStrip ssMain = new StatusStrip();
        ToolStripProgressBar pbFortschritt = new ToolStripProgressBar();
        ToolStripStatusLabel lblStatus = new ToolStripStatusLabel();

        /// <summary>The rows the list shows: the read file, or the staged rows with their comparison.</summary>
        internal DataTable Daten;
        /// <summary>True while Daten holds the staged rows with status and action.</summary>
        internal bool bVergleich;

        public frmMain()
        {
            Text = configReader.Header;

            btnVereinzeln.CheckOnClick = true;
            btnGruppieren.CheckOnClick = true;
            cbAktion.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAktion.Enabled = false;
            btnUebernehmen.Enabled = false;
            btnExport.DropDownItems.Add("Excel", null, delegate { Ausfuehren(delegate { new Excel().DataTable2Excel(ExportDaten()); }); });
            btnExport.DropDownItems.Add("CSV", null, delegate { Ausfuehren(ExportCSV); });
            tsMain.Items.AddRange(new ToolStripItem[] { btnOeffnen, btnMapping, new ToolStripSeparator(), btnVereinzeln, btnGruppieren, btnZwischentab,
                new ToolStripSeparator(), btnVergleichen, cbAktion, btnUebernehmen, new ToolStripSeparator(), btnExport });

            btnOeffnen.Click += delegate { Ausfuehren(Oeffnen); };
            btnMapping.Click += delegate { Ausfuehren(delegate { configReader.MappingEditor(new DAL().getStammdaten()); }); };
            btnZwischentab.Click += delegate { Ausfuehren(InZwischentabelle); };
            btnVergleichen.Click += delegate { Ausfuehren(Vergleichen); };
            btnUebernehmen.Click += delegate { Ausfuehren(Uebernehmen); };
            cbAktion.ComboBox.SelectionChangeCommitted += delegate { AktionSetzen(Status.ToEnumAktion(cbAktion.SelectedItem)); };
            tvDaten.SelectionChanged += delegate { AktionenAnbieten(); };

            tvDaten.Dock = DockStyle.Fill;
            pbFortschritt.Step = 1;
            ssMain.Items.AddRange(new ToolStripItem[] { pbFortschritt, lblStatus });
            Controls.Add(tvDaten);
            Controls.Add(tsMain);
            Controls.Add(ssMain);

            GlobalData.setStatus += setStatus;
            FormClosed += delegate { GlobalData.setStatus -= setStatus; };
        }

        void setStatus(string txt)
        {
            lblStatus.Text = txt;
        }

        /// <summary>Runs a job; its failure is reported like the DAL reports its own.</summary>
        void Ausfuehren(MethodInvoker Job)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Job();
            }
            catch (Exception e)
            {
                string message = "Fehler im Inventar Importer: " + e.Message;
                GlobalData.setStatusText(message);
                new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(message, GarbeRa.GarbeRaLevel.Error, e));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>A DAL whose steps advance the progress bar up to the given count.</summary>
        DAL neuerDAL(int Schritte)
        {
            pbFortschritt.Value = 0;
            pbFortschritt.Maximum = Math.Max(1, Schritte);
            DAL dal = new DAL();
            dal.PerformStep += delegate { pbFortschritt.PerformStep(); ssMain.Refresh(); };
            return dal;
        }

        void Anzeigen(DataTable dt, bool Vergleich)
        {
            Daten = dt;
            bVergleich = Vergleich;
            tvDaten.Exclusion = configReader.showHidden ? new List<string>() : new List<string>(new string[] { "ID", "TS", SpalteInfo });
            tvDaten.StatusColumn = Vergleich ? SpalteVergleich : "";
            tvDaten.TooltipColumn = Vergleich ? SpalteInfo : "";
            tvDaten.WriteColumn = Vergleich ? SpalteAktion : "";
            tvDaten.DataSource = dt;
            btnUebernehmen.Enabled = Vergleich;
            cbAktion.Enabled = Vergleich;
            cbAktion.Items.Clear();
        }

        #region Einlesen

        void Oeffnen()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel (*.xls;*.xlsx)|*.xls;*.xlsx|CSV (*.csv)|*.csv";
            if (dlg.ShowDialog() == DialogResult.OK) Einlesen(dlg.FileName);
        }

        /// <summary>Reads the first sheet of an Excel file, or a CSV file, and maps its columns.</summary>
        internal void Einlesen(string Datei)
        {
            Excel excel = new Excel();
            DataTable dt = Datei.EndsWith(".csv", StringComparison.OrdinalIgnoreCase) ? excel.CSV2DataTable(Datei) : excel.Excel2DataTable(Datei);
            if (dt == null) throw new Exception("Die Datei '" + Datei + "' konnte nicht gelesen werden.");
            Zuordnen(dt);
            Anzeigen(dt, false);
            GlobalData.setStatusText(dt.Rows.Count + " Datensätze aus '" + Path.GetFileName(Datei) + "' gelesen.");
        }

        /// <summary>
        /// Renames each mapped column (Spalte) to its CodeFlag. A Spalte in double quotes is a
        /// constant: its text fills the CodeFlag column of every row.
        /// </summary>
        static void Zuordnen(DataTable dt)
        {
            foreach (KeyValuePair<string, string> kv in configReader.Mapping)
            {
                if (kv.Key.StartsWith("\""))
                {
                    if (!dt.Columns.Contains(kv.Value)) dt.Columns.Add(kv.Value);
                    foreach (DataRow dr in dt.Rows) dr[kv.Value] = kv.Key.Trim('"');
                }
                else if (dt.Columns.Contains(kv.Key) && !dt.Columns.Contains(kv.Value))
                    dt.Columns[kv.Key].ColumnName = kv.Value;
            }
        }

        #endregion

        #region Zwischentabelle, Vergleich, Übernahme

        /// <summary>Stages the read rows (grouped or split on request), then compares the staging table.</summary>
        internal void InZwischentabelle()
        {
            if (Daten == null || bVergleich) return;
            DataTable dt = Daten.Copy();
            DAL dal = neuerDAL(dt.Rows.Count);
            if (btnGruppieren.Checked && dt.Columns.Contains("SammelinventarID")) dt = dal.InventarGruppieren(dt);
            dal.save_to_Zwischentab(dt, DateTime.Now, btnVereinzeln.Checked);
            Vergleichen();
        }

        /// <summary>
        /// Loads the staging table and compares each row with the inventory: neu, identisch or
        /// unterschiedlich, with the differences as tooltip and the proposed action.
        /// </summary>
        internal void Vergleichen()
        {
            DAL dal = new DAL();
            DataTable dt = dal.getInventarData_von_Zwischentabelle("");
            // The full load fills the buffer that the comparison of each row reads.
            dal.getInventarData_von_ZenraVo();
            dt.Columns.Add(SpalteVergleich);
            dt.Columns.Add(SpalteAktion);
            dt.Columns.Add(SpalteInfo);
            // The inventory side has no Anlagennummer or Mengeneinheit, and writing never changes
            // them, so they stay out of the comparison.
            List<string> lstAusnahmen = new List<string>(new string[] { "ID", "TS", "Anlagennummer", "Mengeneinheit", SpalteVergleich, SpalteAktion, SpalteInfo });
            pbFortschritt.Value = 0;
            pbFortschritt.Maximum = Math.Max(1, dt.Rows.Count);
            foreach (DataRow dr in dt.Rows)
            {
                DAL.Ergebnis_des_Vergleichs erg = dal.Inventarvergleich_ZenraVo(dr, lstAusnahmen);
                Status.eStatus st = erg.Anzahl == 0 ? Status.eStatus.neu : erg.Ergebnis ? Status.eStatus.identisch : Status.eStatus.unterschiedlich;
                dr[SpalteVergleich] = Status.ToString(st);
                dr[SpalteInfo] = erg.Text;
                dr[SpalteAktion] = Status.ToString(Vorschlag(st));
                pbFortschritt.PerformStep();
            }
            Anzeigen(dt, true);
            GlobalData.setStatusText(dt.Rows.Count + " Datensätze in der Zwischentabelle.");
        }

        static Status.eAktion Vorschlag(Status.eStatus st)
        {
            switch (st)
            {
                case Status.eStatus.neu: return Status.eAktion.Aktualisieren;
                case Status.eStatus.identisch: return Status.eAktion.Ignorieren;
                default: return configReader.Default_on_Difference;
            }
        }

        /// <summary>Offers the actions that every selected row allows.</summary>
        void AktionenAnbieten()
        {
            if (!bVergleich) return;
            List<Status.eStatus> lstStatus = new List<Status.eStatus>();
            foreach (object item in tvDaten.SelectedItems)
            {
                DataRow dr = item as DataRow;
                if (dr != null) lstStatus.Add(Status.ToEnumStatus(dr[SpalteVergleich]));
            }
            cbAktion.Items.Clear();
            if (lstStatus.Count > 0) cbAktion.Items.AddRange(Status.ToString(Status.Schnittmenge(lstStatus)).ToArray());
        }

        /// <summary>Sets the action of every selected row.</summary>
        internal void AktionSetzen(Status.eAktion Aktion)
        {
            tvDaten.SuspendDataUpdate();
            foreach (object item in tvDaten.SelectedItems)
            {
                DataRow dr = item as DataRow;
                if (dr != null) dr[SpalteAktion] = Status.ToString(Aktion);
            }
            tvDaten.ResumeDataUpdate();
        }

        /// <summary>Writes the staged rows into ZenraVo by their actions, then compares again.</summary>
        internal void Uebernehmen()
        {
            if (!bVergleich) return;
            DAL dal = neuerDAL(Daten.Rows.Count);
            dal.save_in_ZenraVo(Daten, Daten.Columns.IndexOf(SpalteVergleich), Daten.Columns.IndexOf(SpalteAktion),
                new List<string>(new string[] { "ID", "TS", SpalteVergleich, SpalteAktion, SpalteInfo }));
            Vergleichen();
        }

        #endregion

        #region Export

        void ExportCSV()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "CSV (*.csv)|*.csv";
            if (dlg.ShowDialog() == DialogResult.OK) new Excel().DataTable2CSV(ExportDaten(), dlg.FileName);
        }

        /// <summary>
        /// The inventory for export. Without an export mapping it comes in the columns of the
        /// import mapping. With one, each CodeFlag fills its Spalte (the default when empty, dates
        /// as numbers when DateTimeToDouble is set); Standortebene names the location level a
        /// column "Standortebene" shows; a Spalte whose CodeFlag has neither data nor default
        /// is dropped when NichtgemappteSpaltenEntfernen is set, else left empty and reported.
        /// </summary>
        internal DataTable ExportDaten()
        {
            DAL dal = new DAL();
            if (configReader.MappingExport.Count == 0) return dal.getInventarData_von_ZenraVo(configReader.Mapping);

            DataTable dtQuelle = dal.getInventarData_von_ZenraVo();
            int iEbene;
            if (int.TryParse(configReader.StandortEbene, out iEbene))
            {
                dtQuelle.Columns.Add("Standortebene");
                foreach (DataRow dr in dtQuelle.Rows)
                {
                    int iStandortID = Convert.ToInt32(dr["StandortID"]);
                    if (iStandortID > 0) dr["Standortebene"] = dal.GetStandortEbeneByInventarID(Convert.ToInt32(dr["ID"]), iEbene, iStandortID);
                }
            }

            DataTable dtExport = new DataTable("Export");
            List<string> lstOhneDaten = new List<string>();
            foreach (KeyValuePair<string, string> kv in configReader.MappingExport)
            {
                if (!dtQuelle.Columns.Contains(kv.Key) && !configReader.MappingExportDefault.ContainsKey(kv.Key))
                {
                    if (configReader.NichtgemappteSpaltenEntfernen) continue;
                    lstOhneDaten.Add(kv.Value);
                }
                if (!dtExport.Columns.Contains(kv.Value)) dtExport.Columns.Add(kv.Value);
            }

            foreach (DataRow drQuelle in dtQuelle.Rows)
            {
                DataRow dr = dtExport.NewRow();
                foreach (KeyValuePair<string, string> kv in configReader.MappingExport)
                {
                    if (!dtExport.Columns.Contains(kv.Value)) continue;
                    string sWert = dtQuelle.Columns.Contains(kv.Key) ? Convert.ToString(drQuelle[kv.Key]) : "";
                    if (sWert.Length == 0 && configReader.MappingExportDefault.ContainsKey(kv.Key)) sWert = configReader.MappingExportDefault[kv.Key];
                    string sDatum;
                    DateTime dDatum;
                    if (configReader.DateTimeToDouble && configReader.MappingExportIsDateTime.TryGetValue(kv.Key, out sDatum)
                        && (sDatum == "1" || sDatum.Equals("true", StringComparison.OrdinalIgnoreCase)) && DateTime.TryParse(sWert, out dDatum))
                        sWert = dDatum.ToOADate().ToString(CultureInfo.CurrentCulture);
                    if (Convert.ToString(dr[kv.Value]).Length == 0) dr[kv.Value] = sWert;
                }
                dtExport.Rows.Add(dr);
            }
            if (lstOhneDaten.Count > 0) GlobalData.setStatusText("Spalten ohne Daten: " + string.Join(", ", lstOhneDaten.ToArray()));
            return dtExport;
        }

        #endregion
    }
}
