/*
 * Shows a list of inspections (Begehungen) in a grid, narrowed by site, usage type, search text
 * and three check boxes. ctrlBegehungen_Load builds the two filter controls and docks them beside
 * the grid, so LoadBegehungen must not run before Load. Each filter event, check box, search or
 * editor change calls LoadBegehungen. It rebuilds the site and usage-type sets, fetches a
 * DataTable, trims it in memory and rebinds the grid. CellFormatting then renders status icons,
 * dates and overdue colouring at paint time. Selecting a row stores its ID in BegehungsID, which
 * the delete button uses, and raises BegehungSelected for outside listeners.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NordeTro;
using NordeTro.BLL;
using NordeTro.Forms;
using ZenraVo.ICO;
using ZenraVo.BLL;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo;



namespace NordeTro.Controls
{
    public partial class ctrlBegehungen : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Signature of the BegehungSelected event. It is raised on every grid selection change,
        /// including changes that clear the selection.
        /// </summary>
        public delegate void BegehungSelectedEventHandler(Object sender, EventArgs e);  //Delegate 
        public event BegehungSelectedEventHandler BegehungSelected;                     //EVENT

        /// <summary>
        /// String form of the ID column of the single selected row, or "" when no row is selected.
        /// It is set in DGV_Begehungen_SelectionChanged and is the ID that tsbtnLoeschen_Click
        /// deletes.
        /// </summary>
        public string BegehungsID = "";

        /// <summary>
        /// Both filter controls stay null until ctrlBegehungen_Load creates them. LoadBegehungen
        /// reads their selections directly, so it depends on Load having run first.
        /// </summary>
        ZenraVo.CTR.Filter.FilterStandorte filterStandorte1 = null;
        ZenraVo.CTR.Filter.FilterNutzungsarten filterNutzungsarten1 = null;

        /// <summary>
        /// Dock panes that host the two filters. dcStandorte's width also drives the layout of the
        /// filter toolbar and the left label panel.
        /// </summary>
        WeifenLuo.WinFormsUI.Docking.DockContent dcStandorte = null;
        WeifenLuo.WinFormsUI.Docking.DockContent dcNutzungsarten = null;

        private System.Drawing.Image imgOverlay; // Image für Overlay z.B. pro Fehler etc.
        /// <summary>
        /// These flags mirror the three check boxes. Their start values match the designer: only
        /// "nur aktuellste" starts checked.
        /// </summary>
        bool bNurNachschau = false;
        bool bNurAktuelleAnzeigen = true;
        bool bNurUeberfaelligeAnzeigen = false;

        // Kontruktor
        #region public ctrlBegehungen()
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ctrlBegehungen()
        {
            // The reflection call must come after InitializeComponent so that DGV_Begehungen
            // exists. DoubleBuffered is a protected DataGridView property, so it can only be set
            // this way from outside a subclass; it reduces flicker when many cells repaint.
            InitializeComponent();
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, DGV_Begehungen, new object[] { true }); 
            // This warning image is drawn over a filter button's icon while that filter has a
            // selection.
            imgOverlay = Properties.Resources.WarningHS;
            CBoxNachschau.Checked = false;
            // Replaces the designer's sample date text with today's date in the current culture's
            // long format.
            tslblDatum.Text = DateTime.Now.ToLongDateString();
            tslblInfo.Text = "Keine Begehungen vorhanden";
        }
        #endregion

        /// <summary>
        /// Public entry point for callers outside the control. It only forwards to LoadBegehungen.
        /// </summary>
        public void loadData()
        {
            LoadBegehungen();
        }
        #region ZenraVo.BLL.StandortDictionary fillChildren(ZenraVo.BLL.Standort Standort, ZenraVo.BLL.StandortDictionary Standorte)
        /// <summary>
        /// Adds every descendant of Standort to Standorte, depth-first, and returns the same
        /// dictionary. Standort itself is not added; the caller adds it. For a tree A→B→C, calling
        /// it with A adds B, then recurses into B and adds C.
        /// </summary>
        private ZenraVo.BLL.StandortDictionary fillChildren(ZenraVo.BLL.Standort Standort, ZenraVo.BLL.StandortDictionary Standorte)
        {
            // Each child is added before its own children are visited, so parents always precede
            // their descendants in insertion order.
            foreach (ZenraVo.BLL.Standort tmpStandort in Standort.Childs.Values)
            {
                Standorte.Add(tmpStandort.ID, tmpStandort);
                if (tmpStandort.Childs.Count > 0)
                {
                    Standorte = fillChildren(tmpStandort, Standorte);
                }
            }
            return Standorte;
        }
        #endregion
        #region LoadBegehungen
        // Brandschauen laden
        /// <summary>
        /// Abfrage und richtige Darstellungen im Grid.
        /// </summary>
        public void LoadBegehungen()
        {
            // Vorbereiten
            DGV_Begehungen.DataSource = null;
            // Clearing the columns as well as the DataSource drops the unbound StatusImage column
            // and all per-column settings. The code below therefore rebuilds them on every load.
            DGV_Begehungen.Columns.Clear();
            // Prüfen ob alle Standorte geholt werden sollen, sonst werden erst die selektierten und dann deren Kinder und deren Kinder ...(rekursiv) in eine StandortDictionary geladen
            ZenraVo.BLL.StandortDictionary Standorte = new ZenraVo.BLL.StandortDictionary();
            // No site selected means all sites the user may open. A selected site means that site
            // plus its whole subtree, with no per-site rights check.
            if (filterStandorte1.SelectedStandort == null)
            {
                // alle Standorte holen für die man Rechte hat
                foreach (ZenraVo.BLL.Standort tmpStandort in Global.Host.Standorte.Values )
                {
                    // Only sites with the "open" object right for the current user are included.
                    // Sites without it produce no rows.
                    if (Global.Host.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", tmpStandort.ID.ToString()))
                    {
                        Standorte.Add(tmpStandort.ID, tmpStandort);
                    }
                }
            }
            else
            {
                // Standort holen plus Kinder und deren Kinder ...
                Standorte.Add(filterStandorte1.SelectedStandort.ID, filterStandorte1.SelectedStandort);
                // This loop does for the top level what fillChildren does for deeper levels, so
                // the whole subtree of the selected site ends up in Standorte.
                if (filterStandorte1.SelectedStandort.Childs.Count > 0)
                {
                    foreach (ZenraVo.BLL.Standort tmpStandort in filterStandorte1.SelectedStandort.Childs.Values)
                    {
                        Standorte.Add(tmpStandort.ID, tmpStandort);
                        if (tmpStandort.Childs.Count > 0)
                        {
                            Standorte = fillChildren(tmpStandort, Standorte);
                        }

                    }
                }
            }

            // An empty usage-type selection means every usage type the user is entitled to, not
            // none.
            ZenraVo.BLL.NutzungsartDictionary Nutzungsarten = new ZenraVo.BLL.NutzungsartDictionary();
            if(filterNutzungsarten1.SelectedNutzungsarten.Count == 0)
            {
                Nutzungsarten = Global.Host.Nutzungsarten.get_Values_Berechtigt(Global.Host.UserRights);
            }
            else
            {
                Nutzungsarten = filterNutzungsarten1.SelectedNutzungsarten;
            }
         // Daten holen aus Datenbank
         DataTable dat = NordeTro.BLL.Zugriff.Begehungen.GetAllBegehungen(Standorte, Nutzungsarten, txtSearch.Text);

            // A null result shows the "none" message. An empty but non-null table is bound
            // normally and shows a count of 0.
            if (dat != null)
            {
                // Row filtering happens in memory after the query. The steps run in order, each on
                // the previous result: Nachschau, then Rang = 1, then overdue. With all three
                // active, a row must pass every test, e.g. it needs a follow-up, is the latest for
                // its object, and its next inspection is due.
                try 
	            {
                    // Filter setzen

                    // nur Nachschau?
                    if (bNurNachschau)
                    {
                        // Prüfung ob DataTable enthält Rows
                        if (dat.Rows.Count > 0) dat = SelectRows(dat, "NachschauNoetig = 1");
                    }

                    // alter Datensätze anzeigen (alle?)
                    if (bNurAktuelleAnzeigen)
                    {
                        // Prüfung ob DataTable enthält Rows
                        if (dat.Rows.Count > 0) dat = SelectRows(dat, "Rang = 1");
                    }

                    // nur überfällige Begehungen
                    if (bNurUeberfaelligeAnzeigen)
                    {
                        // Prüfung ob DataTable enthält Rows
                        if (dat.Rows.Count > 0) dat = SelectRows(dat, "[Nächste Brandschau] <= '" + DateTime.Now + "'");
                    }


                    // Display Daten  
                    if (dat.Rows.Count < 0) return;
                    // A column name that is missing from the query result makes one of the lookups
                    // below throw. The catch then only writes the message to the console, the
                    // remaining settings are skipped, and the info label keeps its old text.
                    DGV_Begehungen.DataSource = dat;
                    // Technical and helper columns stay in the bound table because filtering and
                    // CellFormatting still read them, for example NachschauNoetig for the status
                    // icon.
                    DGV_Begehungen.Columns["ID"].Visible = false;
                    DGV_Begehungen.Columns["AnzahlTeilnehmer"].Visible = false;
                    DGV_Begehungen.Columns["AnzahlCustomTeilnehmer"].Visible = false;
                    DGV_Begehungen.Columns["NachschauNoetig"].Visible = false;
                    DGV_Begehungen.Columns["Intervall"].Visible = false;
                    DGV_Begehungen.Columns["StandortID"].Visible = false;
                    DGV_Begehungen.Columns["Nutzungsartid"].Visible = false;
                    DGV_Begehungen.Columns["rang"].Visible = false; // the query names it rang (Mono looks column names up case-sensitively)
                    DGV_Begehungen.Columns["ObjektID"].Visible = false;
                    DGV_Begehungen.Columns["Erinnerung"].Visible = false;
                    DGV_Begehungen.Columns["Beginn"].Visible = false;
                    DGV_Begehungen.Columns["Ende"].Visible = false;
                    // The image column is inserted only after binding, so it lands at index 0, to
                    // the left of all data columns.
                    ExtendBegehungenColumns();
                    DGV_Begehungen.Columns["Datum"].Width = 80;
                    DGV_Begehungen.Columns["Erinnerung"].Width = 80;
                    DGV_Begehungen.Columns["Nächste Brandschau"].Width = 120;
                    DGV_Begehungen.Columns["Beginn"].Width = 60;
                    DGV_Begehungen.Columns["Ende"].Width = 60;
                    DGV_Begehungen.Columns["AnzahlMaengel"].Width = 80;
                    DGV_Begehungen.Columns["AnzahlTeilnehmerGesamt"].Width = 80;
                    DGV_Begehungen.Columns["AnzahlMaengelBehoben"].Width = 80;
                    // Switching the grid away from Fill lets the fixed widths above take effect.
                    // Only Bezeichnung and Standort then stretch to use the remaining space.
                    DGV_Begehungen.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    DGV_Begehungen.Columns["StatusImage"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    DGV_Begehungen.Columns["StatusImage"].Width = 20;
                    DGV_Begehungen.Columns["AnzahlMaengel"].HeaderText = "Mängel";
                    DGV_Begehungen.Columns["AnzahlTeilnehmerGesamt"].HeaderText = "Teilnehmer";
                    DGV_Begehungen.Columns["AnzahlMaengelBehoben"].HeaderText = "Mängel behoben";
                    DGV_Begehungen.Columns["Bezeichnung"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    DGV_Begehungen.Columns["Standort"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    
                    // set label with infos
                    tslblInfo.Text = "Anzahl Begehungen: " + dat.Rows.Count;
	            }
	            catch (System.Exception exc)
	            {
                    // Errors during binding or column setup are not shown to the user. The grid
                    // may then be partly configured.
                    Console.Write(exc.Message);
	            }
            }
            else
            {
                // This branch is reached only when GetAllBegehungen returns null.
                tslblInfo.Text = "Keine Begehungen vorhanden";
            }
        }
        #endregion

        #region private DataTable SelectRows(DataTable table, string filter)
        /// <summary>
        /// Liefert die gefilterten Zeilen als neue DataTable, bei keinem Treffer eine leere Tabelle mit gleichen Spalten.
        /// </summary>
        private DataTable SelectRows(DataTable table, string filter)
        {
            // DataTable.Select evaluates the filter with DataColumn expression syntax. Bracketed
            // names such as [Nächste Brandschau] are needed for column names containing spaces.
            DataRow[] rows = table.Select(filter);
            // CopyToDataTable throws on an empty row set, so Clone is returned instead: same
            // columns, no rows. The later column lookups then still find every name.
            if (rows.Length == 0) return table.Clone();
            // The copy is a new table, so the table from GetAllBegehungen is left as it was.
            return rows.CopyToDataTable();
        }
        #endregion

        #region private void ExtendBegehungenColumns()
        /// <summary>
        /// Adds the unbound image column that CellFormatting fills per row. The Contains check
        /// avoids a duplicate name if it is called again without a column reset.
        /// </summary>
        private void ExtendBegehungenColumns()
        {
            // nur wenn die Spalte nicht vorhanden ist anlegen
            if (!DGV_Begehungen.Columns.Contains("StatusImage"))
            {
                // create an image column
                DataGridViewImageColumn imgCol = new DataGridViewImageColumn();
                // CellFormatting finds the column by this name, so the two must match.
                imgCol.Name = "StatusImage";
                imgCol.HeaderText = "";
                imgCol.Width = 20;
                // add to column collection
                DGV_Begehungen.Columns.Insert(0, imgCol);
            }
        }
        #endregion

        #region private void DGV_Begehungen_SelectionChanged(object sender, EventArgs e)
        /// <summary>
        /// The grid allows only one selected row (MultiSelect false), so the count here is either 0
        /// or 1.
        /// </summary>
        private void DGV_Begehungen_SelectionChanged(object sender, EventArgs e)
        {
            // BegehungsID is reset first, so it is empty whenever no single row is selected or
            // reading the ID throws.
            BegehungsID = "";
            try
            {
                if (DGV_Begehungen.SelectedRows.Count == 1)
                {
                    tsbtnLoeschen.Enabled = true;
                    tsbtnBearbeiten.Enabled = true;
                    // Reads the hidden ID column. Hiding a column does not remove it from the
                    // row's cells.
                    BegehungsID = DGV_Begehungen.SelectedRows[0].Cells["ID"].Value.ToString();
                }
                else
                {
                    tsbtnLoeschen.Enabled = false;
                    tsbtnBearbeiten.Enabled = false;
                }
            }
            catch (Exception)
            {
                //ignore on eventcall in designer
            }
            
            // Event auslösen
            if (BegehungSelected != null)
                BegehungSelected(this, new EventArgs());
        }
        #endregion

        #region private void DGV_Begehungen_DoubleClick(object sender, EventArgs e)
        /// <summary>
        /// Opens the selected inspection in the editor form in edit mode. The form name "Begehung#"
        /// plus the ID identifies that editor, and Global.createContent receives the form.
        /// </summary>
        private void DGV_Begehungen_DoubleClick(object sender, EventArgs e)
        {
            if (DGV_Begehungen.SelectedRows.Count > 0)
            {
                // Sets the message of the host's wait form before the editor is built.
                Global.Host.frmWait.setMessage("Begehung wird geladen...");
                NordeTro.Forms.BegehungNeuBearbeiten myForm = new NordeTro.Forms.BegehungNeuBearbeiten(DGV_Begehungen.SelectedRows[0].Cells["ID"].Value.ToString(), Global.Status.EDIT);
                myForm.Name = "Begehung#" + DGV_Begehungen.SelectedRows[0].Cells["ID"].Value.ToString();
                Global.createContent(myForm, true);

                // The change handler is attached after createContent, so later saves in the editor
                // reload this list through Neuedit_BegehungDetailsChanged.
                myForm.BegehungDetailsChanged += new BegehungNeuBearbeiten.BegehungDetailsChangedEventHandler(Neuedit_BegehungDetailsChanged);
                //Formular anzeigen (damit dann evtl Abfragen unten aufgeführte LoadBegehungen richtige Refreshen)
                LoadBegehungen();
            }

        }
        #endregion

        #region private void Neuedit_BegehungDetailsChanged(object sender, EventArgs e)
        /// <summary>
        /// Check ob neue Begehung erstellt wurde
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Neuedit_BegehungDetailsChanged(object sender, EventArgs e)
        {
            // Any change reported by an editor opened from this control triggers a full reload
            // with the current filters.
            LoadBegehungen();
        }
        #endregion

        #region private void tsbtnNeu_Click(object sender, EventArgs e)
        /// <summary>
        /// Opens the editor with an empty ID in NEW mode and reloads the list once the form has
        /// been handed to createContent.
        /// </summary>
        private void tsbtnNeu_Click(object sender, EventArgs e)
        {
            NordeTro.Forms.BegehungNeuBearbeiten myForm = new NordeTro.Forms.BegehungNeuBearbeiten("", Global.Status.NEW);
            myForm.BegehungDetailsChanged += new BegehungNeuBearbeiten.BegehungDetailsChangedEventHandler(Neuedit_BegehungDetailsChanged);
            Global.createContent(myForm, true);
            LoadBegehungen();
        }
        #endregion

        #region private void tsbtnBearbeiten_Click(object sender, EventArgs e)
        /// <summary>
        /// Opens the same editor as a double-click, but without subscribing to its change event, so
        /// the list refreshes only through the reload below.
        /// </summary>
        private void tsbtnBearbeiten_Click(object sender, EventArgs e)
        {
            if (DGV_Begehungen.SelectedRows != null)
            {
                NordeTro.Forms.BegehungNeuBearbeiten myForm = new NordeTro.Forms.BegehungNeuBearbeiten(DGV_Begehungen.SelectedRows[0].Cells["ID"].Value.ToString(), Global.Status.EDIT);
                myForm.Name = "Begehung#" + DGV_Begehungen.SelectedRows[0].Cells["ID"].Value.ToString();
                Global.createContent(myForm, true);
                //Formular anzeigen (damit dann evtl Abfragen unten aufgeführte LoadBegehungen richtige Refreshen)
                LoadBegehungen();
            }
        }
        #endregion

        #region private void tsbtnLoeschen_Click(object sender, EventArgs e)
        /// <summary>
        /// Asks for confirmation, then deletes the record whose ID is in BegehungsID and reloads.
        /// Answering No changes nothing.
        /// </summary>
        private void tsbtnLoeschen_Click(object sender, EventArgs e)
        {
            DialogResult msg = MessageBox.Show("Möchten Sie diese Begehung wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (msg == DialogResult.Yes)
            {
                NordeTro.BLL.Zugriff.Begehungen.DeleteBegehungbyID(BegehungsID);
                LoadBegehungen();
            }
        }
        #endregion

        #region private void DGV_Begehungen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        /// <summary>
        /// Runs for each visible cell whenever it is painted. It only rewrites the displayed value
        /// and colour; the bound DataTable keeps its raw values.
        /// </summary>
        private void DGV_Begehungen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The status cell shows a transparent 16-pixel image by default and the follow-up icon
            // only when NachschauNoetig parses as true.
            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "StatusImage")
            {
                e.Value = NordeTro.Properties.Resources.trans16;
                if(DGV_Begehungen.Rows[e.RowIndex].Cells["NachschauNoetig"].Value != DBNull.Value)
                {
                    try
                    {
                        bool bNachschau = false;
                        // bool.TryParse accepts only "True" or "False" in any letter case. A
                        // boolean cell value true gives "True" and shows the icon; a value whose
                        // text is "1" fails to parse and leaves the transparent image.
                        bool.TryParse(DGV_Begehungen.Rows[e.RowIndex].Cells["NachschauNoetig"].Value.ToString(), out bNachschau);

                        if (bNachschau)
                        {
                            e.Value = NordeTro.Properties.Resources.nachschaunoetig;
                        }
                    }
                    catch (Exception)
                    { 
                        //do nothing
                    }
                }
               
            }

            // For each date or time column, the cell text is parsed back with the current culture
            // and reformatted. DBNull is shown as an empty cell.
            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "Datum")
            {
                if (DGV_Begehungen.Rows[e.RowIndex].Cells["Datum"].Value != System.DBNull.Value)
                {
                    // A date is shown without a time, e.g. only day, month and year in the current
                    // culture's short date format.
                    DateTime dt = DateTime.Parse(DGV_Begehungen.Rows[e.RowIndex].Cells["Datum"].Value.ToString());
                    e.Value = dt.ToShortDateString();
                }
                else
                {
                    e.Value = "";
                }
            }

            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "Beginn")
            {
                if (DGV_Begehungen.Rows[e.RowIndex].Cells["Beginn"].Value != System.DBNull.Value)
                {
                    // Beginn and Ende show only the time of day in the short time format.
                    DateTime dt = DateTime.Parse(DGV_Begehungen.Rows[e.RowIndex].Cells["Beginn"].Value.ToString());
                    e.Value = dt.ToShortTimeString();
                }
                else
                {
                    e.Value = "";
                }
            }

            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "Ende")
            {
                if (DGV_Begehungen.Rows[e.RowIndex].Cells["Ende"].Value != System.DBNull.Value)
                {
                    DateTime dt = DateTime.Parse(DGV_Begehungen.Rows[e.RowIndex].Cells["Ende"].Value.ToString());
                    e.Value = dt.ToShortTimeString();
                }
                else
                {
                    e.Value = "";
                }
            }

            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "Erinnerung")
            {
                if (DGV_Begehungen.Rows[e.RowIndex].Cells["Erinnerung"].Value != System.DBNull.Value)
                {
                    DateTime dt = DateTime.Parse(DGV_Begehungen.Rows[e.RowIndex].Cells["Erinnerung"].Value.ToString());
                    e.Value = dt.ToShortDateString();
                }
                else
                {
                    e.Value = "";
                }
            }

            // Nummer is shown as its plain text, with DBNull shown as an empty cell.
            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "Nummer")
            {
                if (DGV_Begehungen.Rows[e.RowIndex].Cells["Nummer"].Value != System.DBNull.Value)
                {
                    e.Value = DGV_Begehungen.Rows[e.RowIndex].Cells["Nummer"].Value.ToString();
                }
                else
                {
                    e.Value = "";
                }
            }

            // The next-inspection date is shown as month name and four-digit year. It turns red
            // once the stored date and time is before the current moment, so a date earlier today
            // already counts as overdue.
            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "Nächste Brandschau")
            {
                if (DGV_Begehungen.Rows[e.RowIndex].Cells["Nächste Brandschau"].Value != System.DBNull.Value)
                {
                    DateTime dt = DateTime.Parse(DGV_Begehungen.Rows[e.RowIndex].Cells["Nächste Brandschau"].Value.ToString());
                    if (dt < System.DateTime.Now)
                    {
                        e.CellStyle.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = System.Drawing.Color.Black;
                    }
                    // The format "MMMM yyyy" uses the current culture's month names.
                    e.Value = dt.ToString("MMMM yyyy");
                }
                else
                {
                    e.Value = "";
                }
            }
        }
        #endregion

        #region private void createDockingFilters()
        /// <summary>
        /// Die Filter werden als Dockable Controls erstellt. Ausgehend vom Dockpanel werden die Filter (Docking) an die linke Seite gesetzt.
        /// </summary>
        private void createDockingFilters()
        {
            //First Filter Nutzungsarten
            dcNutzungsarten = new DockContent();
            // The filter control is placed in its own dock pane on the left. The user can neither
            // move it nor close it (AllowEndUserDocking false, CloseButton false).
            dcNutzungsarten.Controls.Add(filterNutzungsarten1);
            dcNutzungsarten.DockAreas = DockAreas.DockLeft;
            dcNutzungsarten.AllowEndUserDocking = false;
            dcNutzungsarten.TabText = "Nutzungsarten";
            // GetHicon creates a native icon handle from the bitmap, and Icon.FromHandle wraps
            // that handle.
            dcNutzungsarten.Icon = Icon.FromHandle(Properties.Resources.f_folder.GetHicon());
            // Show attaches the pane to dockPanel1. The font, the visibility handler and the close
            // button are set after that call.
            dcNutzungsarten.Show(dockPanel1, DockState.DockLeft);
            // The font size is given as a float literal, so it does not depend on the current
            // culture.
            dcNutzungsarten.Font = new Font("Microsoft Sans Serif", 8.25F);
            // When the user switches to this tab, the handler syncs the toolbar button state via
            // tsbtnFilterNutzungsarten_Click.
            dcNutzungsarten.VisibleChanged += new EventHandler(dcNutzungsarten_VisibleChanged);
            dcNutzungsarten.CloseButton = false;

            //Second Filter Standorte
            dcStandorte = new DockContent();
            // The second pane docks into the same left area, so the two filters share one pane as
            // tabs.
            dcStandorte.Controls.Add(filterStandorte1);
            dcStandorte.DockAreas = DockAreas.DockLeft;
            dcStandorte.AllowEndUserDocking = false;
            dcStandorte.TabText = "Standorte";
            dcStandorte.Icon = Icon.FromHandle(Properties.Resources.f_house.GetHicon());
            dcStandorte.Show(dockPanel1, DockState.DockLeft);
            dcStandorte.Font = new Font("Microsoft Sans Serif", 8.25F);
            dcStandorte.VisibleChanged += new EventHandler(dcStandorte_VisibleChanged);
            dcStandorte.CloseButton = false;

            // Dockable Overview des DataGridViews
            DockContent myOverview = new DockContent();
            // Moving the grid into a DockContent takes it out of the UserControl's own Controls.
            // From here on it fills the document area of dockPanel1.
            myOverview.Controls.Add(DGV_Begehungen);
            myOverview.DockAreas = DockAreas.Document;
            DGV_Begehungen.Dock = DockStyle.Fill;
            myOverview.AllowEndUserDocking = false;
            myOverview.Show(dockPanel1, DockState.Document);

            //Zu Beginn ist der Filter Nutzungsarten sichtbar
            this.dcNutzungsarten.Activate();
        }
        #endregion

        #region private void dcStandorte_VisibleChanged(object sender, EventArgs e)
        /// <summary>
        /// Fires when the Standorte tab is shown or hidden. Only the transition to visible routes
        /// to the button handler.
        /// </summary>
        private void dcStandorte_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dc = (DockContent)sender;
            if (dc.Visible == true) tsbtnFilterStandort_Click(sender, e);
        }
        #endregion

        #region private void dcNutzungsarten_VisibleChanged(object sender, EventArgs e)
        /// <summary>
        /// Same pattern for the Nutzungsarten tab.
        /// </summary>
        private void dcNutzungsarten_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dc = (DockContent)sender;
            if (dc.Visible == true) tsbtnFilterNutzungsarten_Click(sender, e);
        }
        #endregion

        #region private void tsbtnFilterStandort_Click(object sender, EventArgs e)
        /// <summary>
        /// Aktiviert den Filter für Standorte.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnFilterStandort_Click(object sender, EventArgs e)
        {
            // Refreshes the host's site data before the pane comes to the front.
            Global.Host.RefreshStandorte(false);
            tsbtnFilterStandort.Checked = true;
            // Activate brings the Standorte tab to the front of the shared left pane.
            dcStandorte.Activate();
        }
        #endregion

        #region private void tsbtnFilterNutzungsarten_Click(object sender, EventArgs e)
        /// <summary>
        /// Aktiviert den Filter für Nutzungsarten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnFilterNutzungsarten_Click(object sender, EventArgs e)
        {
            // Unchecks the Standorte button so that only the usage-type button appears active
            // while its tab is in front.
            Global.Host.RefreshStandorte(false);
            tsbtnFilterStandort.Checked = false;
            tsbtnFilterNutzungsarten.Checked = true;
            dcNutzungsarten.Activate();
        }
        #endregion

        #region private void ctrlBegehungen_Load(object sender, EventArgs e)
        /// <summary>
        /// Creates both filters, binds them to the host's data and rights, then docks them. Any
        /// exception during this setup is swallowed.
        /// </summary>
        private void ctrlBegehungen_Load(object sender, EventArgs e)
        {
            try
            {
                // NUTZUNGSARTEN FILTER
                filterNutzungsarten1 = new ZenraVo.CTR.Filter.FilterNutzungsarten();
                // The usage-type filter also receives the site list.
                filterNutzungsarten1.bindNutzungsarten(Global.Host.DAL, Global.Host.Nutzungsarten, Global.Host.UserRights, Global.Host.Benutzer, Global.Host.Standorte);
                // The minimum height keeps the usage-type list from shrinking to nothing when the
                // dock pane is small.
                filterNutzungsarten1.MinimumSize = new Size(25, 234);
                filterNutzungsarten1.Visible = true;
                filterNutzungsarten1.Dock = DockStyle.Fill;
                filterNutzungsarten1.NutzungsartSelected += new ZenraVo.CTR.Filter.FilterNutzungsarten.NutzungsartSelectedEventHandler(filterNutzungsarten1_NutzungsartSelected);

                // STANDORTE FILTER
                filterStandorte1 = new ZenraVo.CTR.Filter.FilterStandorte();
                filterStandorte1.BindData(Global.Host.DAL, Global.Host.Standorte, Global.Host.UserRights, Global.Host.Benutzer);
                filterStandorte1.Visible = true;
                filterStandorte1.StandortSelected += new ZenraVo.CTR.Filter.FilterStandorte.StandortSelectedEventHandler(filterStandorte1_StandortSelected);
                // The site filter gets the host's printer name, apparently for printing site
                // barcodes.
                filterStandorte1.EnableStandortBarcodePrinter=true;
                filterStandorte1.setStandortBarcodePrinter(Global.Host.PrinterName);
                filterStandorte1.Dock = DockStyle.Fill;


                // Docking must come after both filters exist, because createDockingFilters adds
                // them to the panes.
                createDockingFilters();
            }
            catch (Exception) { }

            // Lines up the check boxes on the filter toolbar and the search field with the edge of
            // the left dock pane. For a pane 275 pixels wide, the placeholder label becomes 200
            // wide and pnlLeft 275 wide.
            tslblPlatzhalter.Width = this.dcStandorte.Width - 75;
            pnlLeft.Width = this.dcStandorte.Width;
            this.dcStandorte.Resize +=new EventHandler(dcStandorte_Resize);
        }
        #endregion

        #region private void dcStandorte_Resize(object sender, EventArgs e)
        /// <summary>
        /// Keeps the same alignment as the user resizes the left pane.
        /// </summary>
        private void dcStandorte_Resize(object sender, EventArgs e)
        {
            tslblPlatzhalter.Width = this.dcStandorte.Width - 75;
            pnlLeft.Width = this.dcStandorte.Width;
        }
        #endregion

        #region private void filterStandorte1_StandortSelected(object sender, System.EventArgs e)
        /// <summary>
        /// A selected site marks both the site button and the "remove all filters" button with an
        /// overlay icon. Clearing the site selection restores only the site button, then the list
        /// reloads either way.
        /// </summary>
        private void filterStandorte1_StandortSelected(object sender, System.EventArgs e)
        {
            if (filterStandorte1.SelectedStandort != null)
            {
                this.tsbtn_alleFilterEntfernen.Image = global::NordeTro.Properties.Resources.FilterEntfernen;
                this.tsbtnFilterStandort.Image = ZenraVo.ICO.Overlay.getOverlayedImage(NordeTro.Properties.Resources.f_house, imgOverlay);
            }
            else
            {
                tsbtnFilterStandort.ToolTipText = "Standorte";
                tsbtnFilterStandort.Image = NordeTro.Properties.Resources.f_house;
            }

            LoadBegehungen();
        }
        #endregion

        #region private void filterNutzungsarten1_NutzungsartSelected(object sender, System.EventArgs e)
        /// <summary>
        /// A non-empty usage-type selection marks its button with the warning overlay and activates
        /// the "remove all" icon. An empty selection restores the plain folder icon. The list
        /// reloads in both cases.
        /// </summary>
        private void filterNutzungsarten1_NutzungsartSelected(object sender, System.EventArgs e)
        {
            ZenraVo.BLL.NutzungsartDictionary sel_Nutzungsarten = filterNutzungsarten1.SelectedNutzungsarten;
            
            if (sel_Nutzungsarten.Count > 0)
            {
                this.tsbtn_alleFilterEntfernen.Image = global::NordeTro.Properties.Resources.FilterEntfernen;
                tsbtnFilterNutzungsarten.Image = ZenraVo.ICO.Overlay.getOverlayedImage(NordeTro.Properties.Resources.f_folder, imgOverlay);

                StringBuilder sb = new StringBuilder();
                foreach (ZenraVo.BLL.Nutzungsart feld in sel_Nutzungsarten.ValuesSorted)
                {
                    sb.Append(feld.Bezeichnung);
                    sb.Append(",");
                }
                string erg = sb.ToString();

            }
            else
            {
                tsbtnFilterNutzungsarten.Image = NordeTro.Properties.Resources.f_folder;
            }
            LoadBegehungen();

        }
        #endregion

        #region private void tsbtn_alleFilterEntfernen_Click(object sender, EventArgs e)
        /// <summary>
        /// Clears both filter controls and resets the three toolbar icons and tooltips to their
        /// inactive look, then reloads. The search text and the check boxes are left as they are.
        /// </summary>
        private void tsbtn_alleFilterEntfernen_Click(object sender, EventArgs e)
        {
            filterStandorte1.entferneFilter();
            tsbtnFilterStandort.ToolTipText = "Standorte";
            tsbtnFilterStandort.Image = global::NordeTro.Properties.Resources.f_house;

            filterNutzungsarten1.entferneFilter();
            tsbtnFilterNutzungsarten.ToolTipText = "Nutzungsarten";
            tsbtnFilterNutzungsarten.Image = global::NordeTro.Properties.Resources.f_folder;

            this.tsbtn_alleFilterEntfernen.Image = global::NordeTro.Properties.Resources.Filter2HS;
            aktualisiere(this, new System.EventArgs());
        }
        #endregion

        #region private void aktualisiere(Object sender, EventArgs e)
        /// <summary>
        /// Aktualisiert die Begehungen je nach aktuellem Filter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aktualisiere(Object sender, EventArgs e)
        {
            // Uses the current state of both filter controls, the search text and the three flags.
            LoadBegehungen();
        }
        #endregion
        
        #region private void CBoxNachschau_OnCheckedChanged(object sender, EventArgs e)
        /// <summary>
        /// Each check box writes its flag before reloading, because LoadBegehungen reads only the
        /// flags and not the controls.
        /// </summary>
        private void CBoxNachschau_OnCheckedChanged(object sender, EventArgs e)
        {
            bNurNachschau = CBoxNachschau.Checked;
            LoadBegehungen();
        }
        #endregion

        #region private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        /// <summary>
        /// Start der Suche bei drücken der Return-Taste
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The search only runs on Enter, not while typing, and the clear button's image then
            // marks the text filter as active.
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnClearTextfilter.Image = NordeTro.Properties.Resources.FilterEntfernen;
                LoadBegehungen();
            }
        }
        #endregion

        /// <summary>
        /// Clears the search text, restores the inactive filter icon and reloads with an empty
        /// search string. Focus then returns to the search box for the next entry.
        /// </summary>
        private void btnClearTextfilter_Click(object sender, EventArgs e)
        {
            txtSearch.Text = null;
            btnClearTextfilter.Image = NordeTro.Properties.Resources.Filter2HS;
            LoadBegehungen();
            txtSearch.Focus();
        }

        /// <summary>
        /// Checked shows only rows with Rang = 1. Unchecked also shows older records.
        /// </summary>
        private void CBoxNurAktuelle_OnCheckedChanged(object sender, EventArgs e)
        {
            bNurAktuelleAnzeigen = CBoxNurAktuelle.Checked;
            LoadBegehungen();
        }

        /// <summary>
        /// Checked keeps only rows whose next-inspection date is not later than the moment of
        /// loading.
        /// </summary>
        private void CBoxNurUeberfaellige_OnCheckedChanged(object sender, EventArgs e)
        {
            bNurUeberfaelligeAnzeigen = CBoxNurUeberfaellige.Checked;
            LoadBegehungen();
        }
    }
}
