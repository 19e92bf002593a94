/*
 * Creates or edits one duty log entry in a dockable tab: master data fields, assigned and
 * available personnel, assigned and available inventory, documents, history and a report menu. The
 * constructor configures the lookup fields and then calls loadStammdaten, which sets the shared
 * flags bAbgeschlossen, bImported and bHaupteinsatz and the reference times _dtStart and _dtEnde.
 * The four list loaders run after it and read those flags. M_DienstbuchID is the common key: while
 * it is empty the entry is unsaved and every loader leaves its list empty. Each assignment change
 * writes a history row, reloads the affected lists and reloads the history control, and saving
 * raises Saved at the end.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.CTR;
using EvriRo.Contract;

using ElnoNoIvBLL = WelsaLia.BLL.Zugriff;
using ZenraVo.BLL;
using ZenraVo.DAL;
using WelsaLia.Controls;

#endregion Using

namespace WelsaLia.Forms
{
    
    /// <summary>
    /// Dock content form holding one duty log entry. All state lives in the private fields below
    /// and in the bound data fields, so one instance serves exactly one entry for its lifetime.
    /// </summary>
    public class DienstbuchNeuBearbeiten : DockContent
    {
        

        /// <summary>
        /// Signature of the Saved event, shaped like a standard EventHandler so any method taking
        /// sender and EventArgs can subscribe.
        /// </summary>
        public delegate void SavedDelegate( object sender, EventArgs e);


        /// <summary>
        /// Raised at the very end of tsbtnSave_Click, after the insert or update, the field
        /// rebinding and all list reloads. It fires for new and existing entries alike, always with
        /// this form as sender and empty EventArgs; nothing is raised when saving throws earlier.
        /// </summary>
        public event SavedDelegate Saved;

        #region Member
        /// <summary>
        /// Key of the entry as text. An empty string means the entry is not stored yet; the
        /// constructor sets it for EDIT, and tsbtnSave_Click assigns it from the insert result.
        /// Every loader, the history control and the documents control receive this value, so it
        /// must be set before any of them can show data. For a status other than NEW or EDIT it
        /// stays null, which String.IsNullOrEmpty treats the same as empty.
        /// </summary>
        private string M_DienstbuchID;
        /// <summary>
        /// Icon list shared by both personnel list views. Index 0 is the female icon and index 1
        /// the male icon, fixed by the order of the Add calls in the constructor; the loaders
        /// choose ImageIndex 1 or 0 from Geschlecht, so that order must be kept.
        /// </summary>
        private ImageList imgList = new ImageList();
        /// <summary>
        /// Closed flag, read from the Abgeschlossen column in loadStammdaten. While true the
        /// available personnel list stays empty, the available inventory loader does nothing, and
        /// the breathing protection button stays disabled on selection.
        /// </summary>
        private bool bAbgeschlossen = false;
        /// <summary>
        /// Imported flag, read from the Imported column. An imported entry keeps its dates,
        /// department, number, duty type and location read-only, and its available inventory list
        /// is never filled.
        /// </summary>
        private bool bImported = false;
        /// <summary>
        /// True unless an imported entry says it is not a main operation. Only while true does the
        /// constructor require a leader before enabling the close button.
        /// </summary>
        private bool bHaupteinsatz = true;

        /// <summary>
        /// Start time as parsed from the stored row; null for a new entry until its first save
        /// calls loadStammdaten. SaveHistorie compares the hour and minute spinners against it.
        /// </summary>
        private DateTime? _dtStart = null;
        /// <summary>
        /// End time as parsed from the stored row. loadKraefteVerfuegbar uses it to drop people who
        /// left before the end, and SaveHistorie compares the end spinners against it.
        /// </summary>
        private DateTime? _dtEnde = null;


        /// <summary>
        /// Set by numFeld_HasChanged because the time spinners are plain NumericUpDown controls
        /// without their own change tracking. checkOnKorrekt treats it as a change like any field's
        /// WurdeGeaendert, and tsbtnSave_Click clears it again.
        /// </summary>
        private bool bZeitChanged = false;
        #endregion  Member


        /// <summary>
        /// History control created once per form. AddHistorieToTabPage places it on the history
        /// tab, and every handler that writes a history row sets its DienstbuchID and calls
        /// LoadData so the new row appears.
        /// </summary>
        private ctrlDienstbuchHistorie Historie = new ctrlDienstbuchHistorie();
        #region Methods
        /// <summary>
        /// Turns double buffering on or off for any control. DoubleBuffered is a protected member
        /// of Control, so it can only be reached from outside the control class through reflection.
        /// </summary>
        public static void SetDoubleBuffering(System.Windows.Forms.Control control, bool value)
        {
            // Instance and NonPublic are both needed to find the protected property; with public
            // flags only, GetProperty would return null.
            System.Reflection.PropertyInfo controlProperty = typeof(System.Windows.Forms.Control)
                .GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            controlProperty.SetValue(control, value, null);
        }


        /// <summary>
        /// Builds the form for either a new entry (status NEW, the passed ID is ignored) or an
        /// existing one (status EDIT, the passed ID becomes the key). The order is fixed: controls
        /// first, then lookup setup, then loadStammdaten, then the lists, then the close button
        /// rules, and only last the spinner handlers.
        /// </summary>
        public DienstbuchNeuBearbeiten ( string DienstbuchID, Global.Status pStatus  )
        {
            // Must come first, because every following line uses controls created here.
            InitializeComponent();

            // The four list views are cleared and refilled after every assignment change, so
            // double buffering is enabled on each of them.
            SetDoubleBuffering(this.lvInventarVerfuegbar, true);
            SetDoubleBuffering(this.lvInventarZugewiesen, true);
            SetDoubleBuffering(this.lvKraefteVerfuegbar, true);
            SetDoubleBuffering(this.lvKraefteZugewiesen, true);

            // imagelist fürs listview füllen
            imgList.ImageSize = new Size(16, 16);
            // Added first, so it gets index 0; the male icon added next gets index 1.
            imgList.Images.Add(Properties.Resources.Frau);
            imgList.Images.Add(Properties.Resources.Mann);

            // Tab icon for the dock panel.
            this.Icon = Properties.Resources.Einsatz;

            // Leader lookup: every person belonging to at least one group whose ID is in the
            // configured leader group list. The join can return one row per matching group, so
            // distinct keeps a person once. Example: group IDs 3 and 7 give the clause "where c.ID
            // in (3,7)"; a person in both groups still appears once.
            hdfEinsatzleiter.AuswahlBoxSQL = @"select distinct a.id, a.personalnummer, a.vorname, a.nachname, a.vorname + ' ' + a.nachname as NameGesamt from tbl_personal a
                                                                    inner join pTBL_PERSONAL_GRUPPEN b on a.ID = b.PersonalID
                                                                    inner join pTBL_PERSONALGRUPPEN c on b.GruppenID = c.ID
                                                                    where c.ID in (" + string.Join(",", Global.lstEinsatzleiterPersonalGruppenIDs.ToArray()) + ")";

            // The lookup runs its SQL through the shared data access object.
            hdfEinsatzleiter.DAL = Global.DAL;
            // ID is stored as the field's key (WertID), NameGesamt as the shown value (Wert);
            // three columns are listed in the picker.
            hdfEinsatzleiter.AuswahlBoxSQLSpalteID = "ID";
            hdfEinsatzleiter.AuswahlBoxSQLSpaltenVisible = new string[3] { "Personalnummer", "Vorname", "Nachname" };
            hdfEinsatzleiter.AuswahlBoxSQLSpalteVALUE = "NameGesamt";
            // Starts empty; loadStammdaten binds the stored leader later for existing entries.
            hdfEinsatzleiter.bindControl(null);


            #region Abteilung
            // welche Abteilung
            List<Abteilung> lstAbteilungen = Global.abteilungen.get_Values_Berechtigt(Global.UserRights);
            // Comma list of department IDs the user may pick. Example: permitted departments 4 and
            // 9, both with an abbreviation, build "4,9," and the trailing comma is removed before
            // the query.
            String IDs = "";
            if ((lstAbteilungen != null) && (lstAbteilungen.Count > 0))
            {

                foreach (Abteilung a in lstAbteilungen)
                {
                    // Only departments with a non-empty Kuerzel are offered; the others are
                    // skipped even when permitted.
                    if ((a.Kuerzel != null) && (!String.IsNullOrEmpty(a.Kuerzel)))
                    {
                        IDs += a.ID.ToString() + ",";
                    }

                }
                // Without any qualifying ID the query would have an empty IN list, so the field is
                // disabled instead.
                if (IDs.Length > 0)
                {

                    // Drops the trailing comma left by the loop.
                    IDs = IDs.Remove(IDs.Length - 1, 1);
                    DataAccessParameterCollection dapc = new DataAccessParameterCollection();
                    String SQL = "SELECT ID, NAME From TBL_ABTEILUNGEN WHERE ID IN (" + IDs + ")";
                    // The same SQL is run once here only to count rows for the preselection below.
                    DataTable tbl = Global.DAL.getDataTable(SQL, dapc);

                    // The picker reuses that SQL, so it offers exactly the rows counted above.
                    hdfAbteilung.AuswahlBoxSQL = SQL;
                    hdfAbteilung.DAL = Global.DAL;
                    hdfAbteilung.AuswahlBoxSQLSpalteID = "ID";
                    hdfAbteilung.AuswahlBoxSQLSpaltenVisible = new string[1] { "Name" };
                    hdfAbteilung.AuswahlBoxSQLSpalteVALUE = "Name";
                    hdfAbteilung.bindControl(null);
                    // With exactly one permitted department it is preset as both key and shown
                    // name, so a new entry needs no pick.
                    if ((tbl != null) && (tbl.Rows.Count == 1))
                    {
                        // es gibt nur eine Abteilung, nimmt die als Value
                        hdfAbteilung.bindControl(tbl.Rows[0]["ID"], tbl.Rows[0]["NAME"]);
                    }
                }
                else
                {
                    // Permitted departments exist but none has an abbreviation.
                    hdfAbteilung.Enabled = false;
                }
            }
            else
            {
                // No permitted department at all; the tooltip tells the user why the field is
                // locked.
                hdfAbteilung.Enabled = false;
                hdfAbteilung.RegelToolTip = "Sie sind auf keine Abteilung berechtigt.";
            }
            #endregion Abteilung

            #region Dienstart

            // Duty type lookup over all duty types, sorted by name.
            hdfDienstart.AuswahlBoxSQL = "select ID, Bezeichnung FROM MOD_DB_Dienstarten ORDER BY Bezeichnung Asc";
            hdfDienstart.DAL = Global.DAL;
            hdfDienstart.AuswahlBoxSQLSpalteID = "ID";
            hdfDienstart.AuswahlBoxSQLSpaltenVisible = new string[1] { "Bezeichnung" };
            hdfDienstart.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            hdfDienstart.bindControl(null);
            #endregion Dienstart


            // Date and notes fields start empty; loadStammdaten rebinds them for stored entries.
            hdfStartdatum.bindControl(null);
            hdfEnddatum.bindControl(null);

            hdfNotizen.bindControl(null);




            // Fall 1: neues Dienstbuch anlegen
            if (pStatus == Global.Status.NEW)
            {
                // Tab caption for a new entry.
                this.TabText = "Dienstbuch anlegen";

                // Empty key marks the entry as unsaved for all loaders and for tsbtnSave_Click.
                this.M_DienstbuchID = "";

                // Header labels would otherwise show their placeholder texts for a new entry.
                this.lblEinsatzleiter.Text = "";
                this.lblDienstart.Text = "";
                this.lblStart.Text = "";
                this.lblEnde.Text = "";
            }
            // Fall 2: Dienstbuch bearbeiten
            if (pStatus == Global.Status.EDIT)
            {
                // Tab caption for an existing entry; tsbtnSave_Click sets the same caption after a
                // first save.
                this.TabText = "Dienstbuch bearbeiten";
                // The loaders below query by this key.
                this.M_DienstbuchID = DienstbuchID;
            }

            // Saving waits for a field change that passes checkOnKorrekt.
            tsbtnSave.Enabled = false;
            // The open and breathing protection buttons need a selection; the selection handlers
            // enable them.
            this.tsbtnOpenPersonal.Enabled = false;
            this.tsbtnOpenInventar.Enabled = false;
            this.tsbtnAtemschutzBearbeiten.Enabled = false;
            // Reports start disabled; loadStammdaten enables them for closed entries and saving
            // enables them once all required fields are set.
            this.tsbtnBerichte.Enabled = false;
            this.tsbtnAbschliessen.Enabled = false;
            // Both personnel lists share one icon list so the male and female icons come from the
            // same indexes.
            lvKraefteVerfuegbar.SmallImageList = imgList;
            lvKraefteZugewiesen.SmallImageList = imgList;

            // Documents control gets the key; for a new entry it receives the empty string.
            dienstbuchDokumente1.bindData(this.M_DienstbuchID);

            

            // Must run before the loaders, because it sets bAbgeschlossen, bImported and _dtEnde,
            // which they read.
            loadStammdaten();
            // Assigned personnel first; the available list then excludes those IDs itself by
            // querying again.
            loadKraefteZugewiesen();
            loadKraefteVerfuegbar();
            loadInventarVerfuegbar();
            loadInventarZugewiesen();
            // Builds the report drop-down; hides the report button when no report is defined.
            loadLLBerichte();

            // History control is placed on its tab before it loads data.
            AddHistorieToTabPage();
            Historie.DienstbuchID = this.M_DienstbuchID;
            Historie.LoadData();
            
            // The close button needs a stored entry not yet closed, the close right, department,
            // duty type and both dates, plus a leader for main operations. Without the right it is
            // hidden entirely. bAbgeschlossen and bHaupteinsatz are already final here because
            // loadStammdaten ran above.
            if (  (!String.IsNullOrEmpty(M_DienstbuchID)) && (Global.bRight_CloseDienstbuch))
            {
                // Department, duty type and both dates are checked through the shown value Wert,
                // not the key.
                if (!bAbgeschlossen && (hdfDienstart.Wert != null) && (hdfAbteilung.Wert != null) && (hdfStartdatum.Wert != null) && (hdfEnddatum.Wert != null))
                {
                    tsbtnAbschliessen.Enabled = true;

                    // For main operations a leader counts as missing when Wert is null or its text
                    // is empty.
                    if (bHaupteinsatz && ((hdfEinsatzleiter.Wert == null) || string.IsNullOrEmpty(hdfEinsatzleiter.Wert.ToString())))
                    {
                        tsbtnAbschliessen.Enabled = false;
                    }
                }
                else
                {
                    tsbtnAbschliessen.Enabled = false;
                }
            }
            else
            {
                // wer nicht das Recht hat Dienstbuecher abzuschliessen der darf es auch nicht sehen
                tsbtnAbschliessen.Visible = false;
            }

            // Attached only after loadStammdaten has set the spinner values; attaching earlier
            // would mark bZeitChanged on every load of an existing entry and enable saving without
            // a user change.
            numEndeMinuten.ValueChanged += new EventHandler(numFeld_HasChanged);
            numEndeStunden.ValueChanged += new EventHandler(numFeld_HasChanged);
            numStartMinuten.ValueChanged += new EventHandler(numFeld_HasChanged);
            numStartStunden.ValueChanged += new EventHandler(numFeld_HasChanged);
        }


        /// <summary>
        /// Docks the history control to fill the history tab.
        /// </summary>
        private void AddHistorieToTabPage()
        {
            tpHistorie.Controls.Add(Historie);
            Historie.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Reads every report dataset of type Dienstbuchdetails, sorted by name. With rows, a
        /// submenu is added to the report button with one entry per dataset; with none, the report
        /// button is hidden. A null table leaves the button as it was.
        /// </summary>
        private void loadLLBerichte()
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            String SQL = "SELECT ID, Name FROM MOD_BERICHTE_DATASETS WHERE Typ = 'Dienstbuchdetails' ORDER By Name";
            DataTable tbl = Global.DAL.getDataTable(SQL, dapc);

            if (tbl != null)
            {
                // The submenu item is created before the row check but is only added to the button
                // when at least one report exists.
                ToolStripMenuItem tsmiLLBerichte = new ToolStripMenuItem();

                if (tbl.Rows.Count > 0)
                {

                    tsmiLLBerichte.Text = "LL Berichte";
                    tsmiLLBerichte.Size = new System.Drawing.Size(158, 22);
                    this.tsbtnBerichte.DropDownItems.Add(tsmiLLBerichte);
                    this.tsbtnBerichte.Visible = true;

                    // Each report becomes a tool strip button inside the submenu.
                    List<ListViewItem> lstItems = new List<ListViewItem>();
                    foreach (DataRow r in tbl.Rows)
                    {
                        string iD = r["ID"].ToString();
                        string reportname = r["NAME"].ToString();

                        ToolStripButton btn = new ToolStripButton();
                        // Tag carries the report ID as text; LLReportBtn_Click reads it back from
                        // the sender.
                        btn.Tag = r["ID"].ToString();
                        btn.Text = reportname;

                        // All report buttons share one click handler and are told apart only by
                        // Tag.
                        btn.Click += new System.EventHandler(LLReportBtn_Click);
                        btn.Size = new System.Drawing.Size(158, 22);

                        tsmiLLBerichte.DropDownItems.Add(btn);

                    }
                }
                else
                {
                    // No report dataset of this type: the button disappears.
                    this.tsbtnBerichte.Visible = false;
                }
            }

        }
        /// <summary>
        /// Runs the chosen report with the current entry key as its only parameter. Any exception
        /// is wrapped and passed to the application's exception handler; nothing is rethrown, so
        /// the form stays open.
        /// </summary>
        private void LLReportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is always one of the buttons built in loadLLBerichte, so the cast and
                // the Tag read match what was set there.
                ToolStripButton ctr = (ToolStripButton)sender;
                String IDReport = ctr.Tag.ToString();

                // Processes pending window messages, such as repainting after the menu closes,
                // before the report is loaded.
                System.Windows.Forms.Application.DoEvents();

                Hashtable parameter = new Hashtable();
                // The report receives the entry key under this exact parameter name; for an
                // unsaved entry that is the empty string.
                parameter.Add("@int:DIENSTBUCHID", this.M_DienstbuchID);

                NorveLix.BLL.Zugriff.LLVorschau reportVorschau = new NorveLix.BLL.Zugriff.LLVorschau();
                // Loads the report by its dataset ID with the parameters above.
                reportVorschau.LoadReport(IDReport, parameter, true);
            }
            catch (Exception ex)
            {
                // The message, the exception level and the original exception are all passed on to
                // the handler.
                GarbeRa.GarbeRa exBase = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Exception, ex);
                GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                exHandler.Handle(exBase);
            }
        }
        /// <summary>
        /// Lädt die Stammdaten des Dienstbuch
        /// </summary>
        private void loadStammdaten()
        {
            //
            // Stammdaten
            //
            if ((!String.IsNullOrEmpty(this.M_DienstbuchID)))
            {


                // Reads the entry by its key; only the first returned row is used.
                DataTable dtDienstbuch = ElnoNoIvBLL.clsDienstbuch.GetDienstbuchByID(M_DienstbuchID);
                if (dtDienstbuch != null)
                {
                    if (dtDienstbuch.Rows.Count > 0)
                    {
                        // Every column read below comes from this one row.
                        DataRow row = dtDienstbuch.Rows[0];

                        // Lookup fields get key and display text; plain fields get only their
                        // value.
                        hdfEinsatzleiter.bindControl(row["EinsatzleiterID"], row["Einsatzleiter"]);
                        hdfAbteilung.bindControl(row["AbteilungID"], row["Abteilung"]);
                        hdfDienstart.bindControl(row["DienstartID"], row["Bezeichnung"]);
                        hdfStartdatum.bindControl(row["Start"]);
                        hdfEnddatum.bindControl(row["Ende"]);
                        hdfNotizen.bindControl(row["Memo"]);
                        hdfBemerkung.bindControl(row["Bemerkung"]);
                        hdfOrt.bindControl(row["Ort"]);

                        // Header location label shows the stored text directly.
                        lblOrt.Text = row["Ort"].ToString();
                        // Header labels take the shown text of the lookup fields just bound.
                        lblDienstart.Text = hdfDienstart.Wert.ToString();
                        lblEinsatzleiter.Text = hdfEinsatzleiter.Wert.ToString();

                        // The bound date values are parsed back into DateTime and kept as the
                        // reference times for the spinners and for SaveHistorie.
                        _dtStart = DateTime.Parse(hdfStartdatum.Wert.ToString());
                        _dtEnde = DateTime.Parse(hdfEnddatum.Wert.ToString());


                        // Spinners show the stored times; their ranges 0 to 23 and 0 to 59 cover
                        // every hour and minute a DateTime can have.
                        numStartStunden.Value = _dtStart.Value.Hour;
                        numStartMinuten.Value = _dtStart.Value.Minute;

                        numEndeStunden.Value = _dtEnde.Value.Hour;
                        numEndeMinuten.Value = _dtEnde.Value.Minute;



                        // wenns um 12 Uhr in der Nacht los geht
                        if (_dtStart.Value.Hour == 0 && _dtStart.Value.Minute == 0)
                        {
                            // A start at exactly 00:00 shows only the short date; a start at 08:30
                            // shows the column's full text with time.
                            lblStart.Text = _dtStart.Value.ToShortDateString();
                        }
                        else
                        {
                            lblStart.Text = row["Start"].ToString();
                        }

                        // wenns um 12 Uhr in der Nacht endet
                        if (_dtEnde.Value.Hour == 0 && _dtEnde.Value.Minute == 0)
                        {
                            // Same rule for the end: midnight shows the date alone.
                            lblEnde.Text = _dtEnde.Value.ToShortDateString();
                        }
                        else
                        {
                            lblEnde.Text = row["Ende"].ToString();
                        }
                        // Operation number header; it is only made visible for imported entries.
                        lblHeaderNummerValue.Text = row["Einsatznummer"].ToString();
                        
                        // TryParse leaves false when the column is empty or not a boolean, so such
                        // entries count as open.
                        Boolean.TryParse(row["Abgeschlossen"].ToString(), out bAbgeschlossen);
                        if (bAbgeschlossen == true)
                        {
                            // A closed entry locks every editable field, the assignment buttons,
                            // the double-click shortcuts, the documents and the time spinners;
                            // only reports stay usable.
                            tsbtnAbschliessen.Enabled = false;
                            this.tsbtnBerichte.Enabled = true;
                            hdfEinsatzleiter.Berechtigt = false;
                            hdfDienstart.Berechtigt = false;
                            hdfStartdatum.Berechtigt = false;
                            hdfEnddatum.Berechtigt = false;
                            // The notes fields are locked through Editierbar, the other fields
                            // through Berechtigt.
                            hdfNotizen.Editierbar = false;
                            hdfAbteilung.Berechtigt=false;
                            hdfBemerkung.Editierbar = false;
                            hdfNummer.Berechtigt = false;
                            hdfOrt.Berechtigt = false;

                            // Removing a new delegate with the same target and method detaches the
                            // designer subscription; removing it again on a later call has no
                            // effect.
                            lvKraefteVerfuegbar.DoubleClick -= new EventHandler(lvKraefteVerfuegbar_DoubleClick);
                            lvKraefteZugewiesen.DoubleClick -= new EventHandler(lvKraefteZugewiesen_DoubleClick);

                            lvInventarVerfuegbar.DoubleClick -= new EventHandler(lvInventarVerfuegbar_DoubleClick);
                            lvInventarZugewiesen.DoubleClick -= new EventHandler(lvInventarZugewiesen_DoubleClick);

                            // With the shortcuts and buttons gone, no personnel or inventory can
                            // be assigned or removed.
                            this.btnKraefteZuweisen.Enabled = false;
                            this.btnKraefteZuweisungAufheben.Enabled = false;
                            this.btnInventarZuweisen.Enabled = false;
                            this.btnInventarZuweisungAufheben.Enabled = false;

                            this.tsbtnInventarBearbeiten.Enabled = false;
                            this.tsbtnAtemschutzBearbeiten.Enabled = false;
                            // The documents control is switched to read-only as well.
                            dienstbuchDokumente1.setEditableFalse();

                            // Times can no longer be changed, so numFeld_HasChanged cannot fire
                            // from user input.
                            numStartStunden.Enabled = false;
                            numStartMinuten.Enabled = false;
                            numEndeStunden.Enabled = false;
                            numEndeMinuten.Enabled = false;

                        }

                        // Imported entries get a second set of locks below, independent of the
                        // closed state.
                        Boolean.TryParse(row["Imported"].ToString(), out bImported);
                        if (bImported)
                        {
                            // Unlike the TryParse calls, Boolean.Parse throws when this column is
                            // not a boolean text.
                            if (!Boolean.Parse(row["Haupteinsatz"].ToString()))
                            {
                                // Fahrzeugzuteilung
                                hdfEinsatzleiter.Pflichtfeld = false;
                                // With the leader field disabled and not required, and
                                // bHaupteinsatz false, the close button no longer waits for a
                                // leader.
                                hdfEinsatzleiter.Enabled = false;
                                bHaupteinsatz = false;
                            }

                            // The creator column is optional in the result, so it is checked for
                            // before it is read; the labels stay hidden when it is missing or
                            // empty.
                            if (row.Table.Columns.Contains("Ersteller") && !string.IsNullOrEmpty(row["Ersteller"].ToString()))
                            {
                                lblErstellerValue.Text = row["Ersteller"].ToString();
                                lblErsteller.Visible = true;
                                lblErstellerValue.Visible = true;
                            }

                            // Imported entries show their operation number in the header and in
                            // the number field.
                            lblHeaderNummer.Visible = true;
                            lblHeaderNummerValue.Visible = true;

                            // The notes field is hidden by the designer and only shown for
                            // imported entries.
                            hdfNotizen.Visible = true;
                            hdfNummer.bindControl(row["Einsatznummer"]);

                            // Imported entries keep dates, department, number, duty type, location
                            // and notes read-only, but the leader and personnel assignment stay
                            // editable unless the entry is also closed.
                            this.hdfStartdatum.Berechtigt = false;
                            this.hdfEnddatum.Berechtigt = false;
                            this.hdfAbteilung.Berechtigt = false;
                            this.hdfNummer.Berechtigt = false;
                            this.hdfDienstart.Berechtigt = false;
                            this.hdfOrt.Berechtigt = false;
                            this.hdfNotizen.Editierbar = false;

                            // Inventory cannot be assigned or removed for imported entries, by
                            // double-click or by button.
                            this.lvInventarVerfuegbar.DoubleClick -= new EventHandler(lvInventarVerfuegbar_DoubleClick);
                            this.lvInventarZugewiesen.DoubleClick -= new EventHandler(lvInventarZugewiesen_DoubleClick);

                            this.btnInventarZuweisen.Enabled = false;
                            this.btnInventarZuweisungAufheben.Enabled = false;

                            // Times are fixed for imported entries.
                            numStartStunden.Enabled = false;
                            numStartMinuten.Enabled = false;
                            numEndeStunden.Enabled = false;
                            numEndeMinuten.Enabled = false;
                        }

                    }
                }
            }
            else
            {
                // Unsaved entry: every field is rebound empty. _dtStart and _dtEnde are still null
                // here, so the date fields bind null as well.
                hdfEinsatzleiter.bindControl(null);
                hdfDienstart.bindControl(null);

                hdfStartdatum.bindControl(_dtStart);
                hdfEnddatum.bindControl(_dtEnde);


                hdfNotizen.bindControl(null);
                hdfBemerkung.bindControl(null);
                hdfOrt.bindControl(null);

                // An unsaved entry cannot be closed.
                tsbtnAbschliessen.Enabled = false;
            }
        }
        #region zugewiesene Einsatzkräfte Listview
        /// <summary>
        /// Lädt alle Einsatzkräfte die für das Dienstbuch verfügbar sind
        /// </summary>
        private void loadKraefteVerfuegbar()
        {
            // Cleared first, so a closed or unsaved entry shows an empty list.
            lvKraefteVerfuegbar.Items.Clear();

            // Closed entries offer no one to assign.
            if (!bAbgeschlossen )
            {
                
                if (!String.IsNullOrEmpty(M_DienstbuchID))
                {
                    // IDs of people already on this entry, used to leave them out below.
                    DataTable tblKraefteDienst = WelsaLia.BLL.Zugriff.clsEinsatzkraefte.GetKraefteByDienstbuchID(M_DienstbuchID);
                    List<int> lstIDsDienst = new List<int>();

                    if (tblKraefteDienst != null)
                    {
                        foreach (DataRow r in tblKraefteDienst.Rows)
                        {
                            int iD = Convert.ToInt32(r["PersonalID"].ToString());
                            lstIDsDienst.Add(iD);
                        }
                    }

                    // Departments the user may work with; people outside them are not offered.
                    List<ZenraVo.BLL.Abteilung> lstAbteilung = Global.abteilungen.get_Values_Berechtigt(Global.UserRights);
                    List<ZenraVo.BLL.Personal> lstPersonal = new List<ZenraVo.BLL.Personal>();

                    // Iterates the whole personnel dictionary and keeps those not yet assigned,
                    // still present at the end time and in a permitted department.
                    PersonalDictionary pDic = Global.personalDB.GetPersonal(true);
                    foreach (Personal p in pDic.Values)
                    {
                        // Already assigned people are skipped by leaving this branch empty.
                        if (lstIDsDienst.Contains(p.ID))
                        {
                            // Okay, die Person ist schon einem Dienstbuch zugewiesen
                        }
                        else
                        {
                            // Drops people whose leaving date lies before the entry's end.
                            // Example: a leaving date one day before the end removes the person; a
                            // leaving date after the end keeps them. While _dtEnde is null the
                            // lifted comparison is false, so nobody is dropped by this test.
                            if ((p.Austrittsdatum != null) && (p.Austrittsdatum < _dtEnde ))
                            {
                                continue;
                            }
                            // prüft ob man die Berechtigung für die Abteilung hat wo die Person rein soll
                            bool bInDieUserBerechtigung = false;
                            // People with a department need one of the permitted departments;
                            // people without a department are always offered.
                            if (p.Abteilung != null)
                            {
                                foreach (Abteilung a in lstAbteilung)
                                {
                                    if (a.ID == p.Abteilung.ID)
                                    {
                                        bInDieUserBerechtigung = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                bInDieUserBerechtigung = true;    
                            }

                            if (bInDieUserBerechtigung)
                            {
                                lstPersonal.Add(p);
                            }
                        }

                    }

                    // With no candidates the list stays empty and no groups are added.
                    if (lstPersonal.Count > 0)
                    {
                        List<ListViewItem> lstItemsListView = new List<ListViewItem>();
                        // für die Abteilungsgruppen
                        Hashtable htInventarGruppen = new Hashtable();
                        ListViewGroup lvg = new ListViewGroup();
                        lvg.Name = "ohne Abteilung";
                        lvg.Header = "ohne Abteilung";
                        lvKraefteVerfuegbar.Groups.Add(lvg);
                        // The no-department group is registered under key 0 before the loop so
                        // people without a department always find it.
                        htInventarGruppen.Add(0, lvg);
                        foreach (Personal r in lstPersonal)
                        {
                            ListViewGroup lvGroup = null;
                            if (r.Abteilung != null)
                            {
                                // haben wir für diese Abteilung schon eine Gruppe ?
                                if (!htInventarGruppen.Contains(r.Abteilung.ID))
                                {
                                    Abteilung a = null;

                                    if (r.Abteilung.ID > 0)
                                    {
                                        // The group title comes from the department object in the
                                        // global department dictionary, looked up by ID.
                                        a = Global.abteilungen.Get(r.Abteilung.ID);
                                    }
                                    //Fall Normal, Gruppe existiert noch nicht
                                    lvGroup = new ListViewGroup();
                                    lvGroup.Tag = r.Abteilung.ID;
                                    lvGroup.Name = a.BezeichnungKomplett;
                                    lvGroup.Header = a.BezeichnungKomplett;

                                    this.lvKraefteVerfuegbar.Groups.Add(lvGroup);
                                    // Registered under the department ID so the next person of
                                    // that department gets the same group.
                                    htInventarGruppen.Add(r.Abteilung.ID, lvGroup);

                                }
                                else
                                {
                                    lvGroup = (ListViewGroup)htInventarGruppen[r.Abteilung.ID];
                                }
                            }
                            else
                            {
                                // gruppe ohne Abteilung
                                lvGroup = (ListViewGroup)htInventarGruppen[0];
                            }

                            // Columns: personnel number, first name, last name.
                            ListViewItem lvItem = new ListViewItem();
                            lvItem.Text = r.Nummer;
                            lvItem.SubItems.Add(r.Vorname);
                            lvItem.SubItems.Add(r.Nachname);
                            lvItem.Group = lvGroup;

                            // The exact text männlich, in any case, selects the male icon at index
                            // 1; every other value, including empty, selects index 0.
                            if (r.Geschlecht.Equals("männlich", StringComparison.OrdinalIgnoreCase))
                            {
                                lvItem.ImageIndex = 1;
                            }
                            else
                            {
                                lvItem.ImageIndex = 0;
                            }
                            // Tag holds the person; btnKraefteZuweisen_Click casts it back to know
                            // whom to assign.
                            lvItem.Tag = r;

                            // The search is a case-insensitive substring match on number, first
                            // name, last name and group title. Example: "nord" matches a person in
                            // a group titled "Zug Nord". Items that fail the match are built but
                            // not added.
                            if (!String.IsNullOrEmpty(txtSucheKraefteVerfuegbar.Text))
                            {
                                string strClause = txtSucheKraefteVerfuegbar.Text;
                                if (
                                           (r.Nummer.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1)
                                    ||     (r.Vorname.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1)
                                    ||     (r.Nachname.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1)
                                    ||     (lvItem.Group.Header.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1)
                                )
                                {
                                    lstItemsListView.Add(lvItem);
                                }
                            }
                            else
                            {
                                lstItemsListView.Add(lvItem);
                            }

                        }


                        // All items are added in one batch between BeginUpdate and EndUpdate, so
                        // the list redraws once.
                        lvKraefteVerfuegbar.BeginUpdate();
                        lvKraefteVerfuegbar.Items.AddRange(lstItemsListView.ToArray());
                        lvKraefteVerfuegbar.EndUpdate();

                    }
                }
            }
        }
        /// <summary>
        /// Lädt alle Einsatzkräfte die für diesen Dienst eingetragen sind
        /// </summary>
        private void loadKraefteZugewiesen()
        {

            // Cleared first, so an unsaved entry shows an empty list.
            lvKraefteZugewiesen.Items.Clear();

            if (!String.IsNullOrEmpty(M_DienstbuchID))
            {
                // Assigned people are grouped by the inventory item they ride on; key 0 holds
                // those without one.
                DataTable tblKraefteDienst = WelsaLia.BLL.Zugriff.clsEinsatzkraefte.GetKraefteByDienstbuchID(M_DienstbuchID);
                Hashtable htInventarGruppen = new Hashtable();
                Hashtable htInventar = new Hashtable();
                ListViewGroup lvgOhneFahrzeug = new ListViewGroup();
                lvgOhneFahrzeug.Name = "ohne Fahrzeugzuteilung";
                lvgOhneFahrzeug.Header = "ohne Fahrzeugzuteilung";
                lvKraefteZugewiesen.Groups.Add(lvgOhneFahrzeug);
                htInventar.Add(0, lvgOhneFahrzeug);

                if (tblKraefteDienst != null)
                {
                    List<ListViewItem> lstItemsListView = new List<ListViewItem>();
                    foreach (DataRow r in tblKraefteDienst.Rows)
                    {
                        // Full person object looked up by the PersonalID in each assignment row.
                        ZenraVo.BLL.Personal p = Global.personalDB.GetPersonal(Convert.ToInt32(r["PersonalID"].ToString()));

                        ListViewGroup lvGroup = null;

                        // Zuteilung ist unsere Gruppe
                        if (!String.IsNullOrEmpty(r["InventarID"].ToString()))
                        {
                            int iInventarID = Int32.Parse(r["InventarID"].ToString());
                            if (!htInventar.Contains(iInventarID))
                            {
                                string bez = "";
                                // Group title prefers the call sign text and falls back to the
                                // inventory name.
                                if (!String.IsNullOrEmpty(r["KennungBezeichnung"].ToString()))
                                {
                                    bez = r["KennungBezeichnung"].ToString();
                                }
                                else
                                {
                                    bez = r["InventarBezeichnung"].ToString();
                                }
                                //Fall Normal, Gruppe existiert noch nicht
                                lvGroup = new ListViewGroup();
                                lvGroup.Tag = iInventarID;
                                lvGroup.Name = bez;
                                lvGroup.Header = bez;
                                lvKraefteZugewiesen.Groups.Add(lvGroup);
                                // One group per inventory ID, reused for all people on that item.
                                htInventar.Add(iInventarID, lvGroup);
                            }
                            else
                            {
                                lvGroup = (ListViewGroup)htInventar[iInventarID];
                            }
                        }
                        else
                        {
                            // keine Zuteilung
                            lvGroup = (ListViewGroup)htInventar[0];
                        }

                        // Breathing protection time is stored in minutes and shown as hours and
                        // minutes. Example: 135 gives "2 Std und 15 Min" (135 / 60 = 2, 135 % 60 =
                        // 15); 45 gives "45 Minuten"; unparsable text leaves 0 and gives "0
                        // Minuten".
                        string sZeitAtemschutz = r["ZeitAtemschutz"].ToString();
                        int iMinuten = 0;
                        int iStunden = 0;
                        int iRestMinuten = 0;
                        string sZeit = "";
                        int.TryParse(sZeitAtemschutz, out iMinuten);
                        if (iMinuten >= 60)
                        {
                            iStunden = iMinuten / 60;
                            iRestMinuten = iMinuten % 60;
                            sZeit = iStunden + " Std und " + iRestMinuten + " Min";
                        }
                        else
                        {
                            iRestMinuten = iMinuten;
                            sZeit = iRestMinuten + " Minuten";
                        }

                        // Columns: number, first name, last name, breathing protection time,
                        // department, billing.
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.Text = p.Nummer;
                        lvItem.SubItems.Add(p.Vorname);
                        lvItem.SubItems.Add(p.Nachname);
                        lvItem.SubItems.Add(sZeit);

                        if (p.Abteilung != null)
                        {
                            if (p.Abteilung.ID > 0)
                            {
                                // da der Dic im Abteilungsobjekt kein lazy Loading hat, eine Abteilung über den abteilungen Dic holen
                                Abteilung abt = Global.abteilungen.Get(p.Abteilung.ID);
                                // Shows the nearest department in the hierarchy that has an
                                // abbreviation, as worked out by getAbteilungmitKuerzel.
                                string abtKuerz = getAbteilungmitKuerzel(abt);
                                lvItem.SubItems.Add(abtKuerz);
                            }
                        }
                        else
                        {
                            // People without a department get this text in the department column.
                            lvItem.SubItems.Add("ohne Abteilung");
                        }
                        bool? abrechnung = null; 
                        bool abrechnungsrelevant = false;
                        // TryParse leaves false for empty or non-boolean text, so only a true
                        // billing flag shows "ja"; everything else shows an empty cell.
                        bool.TryParse(r["Abrechnungsrelevant"].ToString(), out abrechnungsrelevant);
                        abrechnung = abrechnungsrelevant;

                        if (abrechnung == true)
                        {
                            lvItem.SubItems.Add("ja");
                        }
                        else
                        {
                            lvItem.SubItems.Add("");
                        }
                        lvItem.Group = lvGroup;

                        // Same icon rule as the available list: index 1 for männlich, else 0.
                        if (p.Geschlecht.Equals("männlich", StringComparison.OrdinalIgnoreCase))
                        {
                            lvItem.ImageIndex = 1;
                        }
                        else
                        {
                            lvItem.ImageIndex = 0;
                        }
                        // Tag holds the person; the open, breathing protection, inventory edit and
                        // remove handlers cast it back.
                        lvItem.Tag = p;

                        // Same case-insensitive filter as the available list, here with the
                        // vehicle group title as the fourth field.
                        if (!String.IsNullOrEmpty(txtSucheKraefteZugewiesen.Text))
                        {
                            string strClause = txtSucheKraefteZugewiesen.Text;
                            if (
                                       (p.Nummer.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1)
                                ||     (p.Vorname.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1)
                                ||     (p.Nachname.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1)
                                ||     (lvItem.Group.Header.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1)
                            )
                            {
                                lstItemsListView.Add(lvItem);
                            }
                        }
                        else
                        {
                            lstItemsListView.Add(lvItem);
                        }
                    }

                    // Added in one batch so the list redraws once.
                    lvKraefteZugewiesen.BeginUpdate();
                    lvKraefteZugewiesen.Items.AddRange(lstItemsListView.ToArray());
                    lvKraefteZugewiesen.EndUpdate();

                }
            }
        }

        /// <summary>
        /// Builds the list of inventory that may still be assigned: active items within the user's
        /// permitted locations, departments, cost centers and configured goods groups, minus those
        /// already on this entry. For closed or imported entries it does nothing at all, not even
        /// clearing the list.
        /// </summary>
        private void loadInventarVerfuegbar()
        {
            if (!bAbgeschlossen && !bImported)
            {
                // Cleared only inside the flag check.
                lvInventarVerfuegbar.Items.Clear();

                if (!String.IsNullOrEmpty(M_DienstbuchID))
                {
                    // IDs already on this entry are left out below.
                    DataTable tblInventarDienst = WelsaLia.BLL.Zugriff.clsInventar.GetInventarByDienstbuchID(M_DienstbuchID);
                    List<int> lstIDsDienst = new List<int>();

                    if (tblInventarDienst != null)
                    {
                        foreach (DataRow r in tblInventarDienst.Rows)
                        {
                            int iD = Convert.ToInt32(r["InventarID"].ToString());
                            lstIDsDienst.Add(iD);
                        }
                    }

                    // Search settings: grouped data, only active items, no items with zero
                    // quantity, ordered by inventory number ascending. Only page 1 of 500 rows is
                    // requested, so at most 500 items come back.
                    InventarSearchParameter parameter = new InventarSearchParameter();
                    parameter.GruppierteDaten = true;
                    parameter.CurrentPage = 1;
                    parameter.PageSize = 500; // irgendwie muss man die ganz normale Paging Funktionalität ausser Kraft setzen
                    parameter.NurAktiveInventare = true;
                    parameter.Show0MengenInventare = false;
                    parameter.OrderByCol = "Inventarnummer";
                    parameter.OrderDirection = "ASC";
                    List<DynamicSearchParameter> lstDynParams = new List<DynamicSearchParameter>();
                    parameter.SearchDynamicFields = lstDynParams;

                    // Entsprechend Standorte aus den Rechten holen
                    StringBuilder sbStandorte = new StringBuilder();
                    // Permitted locations as a comma list. Example: locations 2 and 5 build
                    // ",2,5", and the leading comma is cut to "2,5".
                    StandortDictionary stDic = Global.Standorte.get_Values_Berechtigt(Global.UserRights);
                    foreach (Standort st in stDic.Values)
                    {
                        sbStandorte.Append(",");
                        sbStandorte.Append(st.ID);
                    }
                    string strStandorte = sbStandorte.ToString();
                    // Trims and removes the leading comma the loop always writes first.
                    if (strStandorte.Trim().StartsWith(",")) strStandorte = strStandorte.Trim().Substring(1);
                    parameter.StandorteCSValues = strStandorte;


                    // Entsprechend Abteilungen aus den Rechten holen
                    StringBuilder sbAbteilungen = new StringBuilder();
                    // Permitted departments as a comma list, built the same way.
                    List<ZenraVo.BLL.Abteilung> ablgs = Global.abteilungen.get_Values_Berechtigt(Global.UserRights);
                    foreach (ZenraVo.BLL.Abteilung ab in ablgs)
                    {
                        sbAbteilungen.Append(",");
                        sbAbteilungen.Append(ab.ID);
                    }
                    string strAbteilung = sbAbteilungen.ToString();
                    if (strAbteilung.Trim().StartsWith(",")) strAbteilung = strAbteilung.Trim().Substring(1);
                    parameter.AbteilungenCSValues = strAbteilung;

                 // Entsprechend Warengruppen aus den Rechten holen
                    string[] iWGIds;
                    iWGIds = new string[0];
                    // The configured goods group IDs come from an application setting. Its value
                    // is split on commas; with several rows the last one wins because each pass
                    // overwrites the array. Without a row the array stays empty and no goods group
                    // passes below.
                    String SQL = "SELECT Wert FROM tbl_Anwendung where Schluessel = 'MOD_DB_WGIDS'";
                    DataAccessParameterCollection dapc = new DataAccessParameterCollection();
                    DataTable tbl = Global.DAL.getDataTable(SQL,dapc);
                    if (tbl != null)
                    {
                        if (tbl.Rows.Count > 0)
                        {
                            foreach (DataRow row in tbl.Rows)
                            {
                                String sWert = row["Wert"].ToString();
                                iWGIds = sWert.Split(',');
                            }
                        }
                    }
                    StringBuilder sbWarengruppen = new StringBuilder();
                    List<ZenraVo.BLL.Warengruppe> wgs = Global.Warengruppen.get_Values_Berechtigt(Global.UserRights);
                    // Only goods groups that are both permitted and configured are kept.
                    // Comparison is on the ID text, so a configured value must match exactly;
                    // Split does not trim, so " 7" does not match 7. Example: setting "3,7" and
                    // permitted groups 7 and 9 give "7".
                    foreach (ZenraVo.BLL.Warengruppe wg in wgs)
                    {
                        if (iWGIds.Contains(wg.ID.ToString()))
                        {
                            sbWarengruppen.Append(",");
                            sbWarengruppen.Append(wg.ID);
                        }
                    }
                    string strwg = sbWarengruppen.ToString();
                    if (strwg.Trim().StartsWith(",")) strwg = strwg.Trim().Substring(1);
                    parameter.WarengruppenCSValues = strwg;


                    // Entsprechend Kostenstellen aus den Rechten holen
                    StringBuilder sbKostenstellen = new StringBuilder();
                    // Permitted cost centers as a comma list, built the same way as locations.
                    List<ZenraVo.BLL.Kostenstelle> kostenstellen = Global.Host.Kostenstellen.get_Values_Berechtigt(Global.UserRights);
                    foreach (ZenraVo.BLL.Kostenstelle kst in kostenstellen)
                    {
                        sbKostenstellen.Append(",");
                        sbKostenstellen.Append(kst.ID);
                    }
                    string strkst = sbKostenstellen.ToString();
                    if (strkst.Trim().StartsWith(",")) strkst = strkst.Trim().Substring(1);
                    parameter.KostenstellenCSValues = strkst;

                    // An empty dictionary: no dynamic field columns are requested.
                    Dictionary<int, string> lstRaums = new Dictionary<int, string>();
                    parameter.DynamicFeldDefinitionsSelect = lstRaums;

                    List<Inventar> lstInventar = new List<Inventar>();
                    // The search runs for the current user with all settings above.
                    DataSet invDs = Global.inventarDB.GetInventarPaged(parameter, Global.BenutzerID);

                    if (invDs != null)
                    {
                        if (invDs.Tables.Count > 0)
                        {
                            // das primäre Inventarobjekt ist der Datatable TBL_INVENTAR
                            DataTable dtInventar = invDs.Tables["TBL_INVENTAR"];

                            foreach (DataRow row in dtInventar.Rows)
                            {
                                // ID, number and name are read from each row before the exclusion
                                // check.
                                int iID = int.Parse(row["ID"].ToString());
                                string invNr = row["Inventarnummer"].ToString();
                                string bez = row["Bezeichnung"].ToString();
                                // haben wir das inventar nicht schon im dienstbuch?
                                if (lstIDsDienst.Contains(iID))
                                {
                                    // okay dann ignorieren
                                }
                                else
                                {
                                    
                                    // passend umschlüsseln
                                    int iAbtID = 0;
                                    // TryParse leaves 0 for an empty department column, and 0
                                    // means no department object is looked up.
                                    int.TryParse(row["AbteilungsID"].ToString(), out iAbtID);
                                    Abteilung abt = null;
                                    if (iAbtID > 0)
                                    {
                                        abt = Global.abteilungen.Get(iAbtID);
                                    }
                                    int iWgID = 0;
                                    // Same rule for the goods group: 0 or less leaves it null.
                                    int.TryParse(row["WarengruppenID"].ToString(), out iWgID);
                                    Warengruppe wg = null;
                                    if (iWgID > 0)
                                    {
                                        wg = Global.Warengruppen.Get(iWgID);
                                    }


                                    // Case-insensitive filter on number, name, department full
                                    // name and goods group full name; a missing department or
                                    // goods group simply does not match.
                                    if (!String.IsNullOrEmpty(txtSucheInventarVerfuegbar.Text))
                                    {
                                        string strClause = txtSucheInventarVerfuegbar.Text;
                                        if (
                                                   (invNr.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1)
                                            ||     (bez.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1)
                                            ||     ((abt != null) && (abt.BezeichnungKomplett.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1))
                                            ||     ((wg != null) && (wg.BezeichnungKomplett.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1))
                                        )
                                        {
                                            // The list item only needs ID, number, name,
                                            // department and goods group; the remaining
                                            // constructor arguments are passed as null and -1.
                                            Inventar i =
                                               new Inventar(iID,
                                                            invNr,
                                                            bez,
                                                            abt,
                                                            wg,
                                                            null,
                                                            null,
                                                            null,
                                                            null,
                                                            -1);
                                            lstInventar.Add(i);
                                        }
                                    }
                                    else
                                    {
                                        Inventar i =
                                           new Inventar(iID,
                                                        invNr,
                                                        bez,
                                                        abt,
                                                        wg,
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        -1);
                                        lstInventar.Add(i);
                                    }
                                    

                                }
                            }
                        }
                    }




                    // Items einfügen

                    if (lstInventar.Count > 0)
                    {
                        // Items are grouped by department; key 0 holds those without one.
                        List<ListViewItem> lstItemsListView = new List<ListViewItem>();
                        // für die Inventargruppen
                        Hashtable htInventarGruppen = new Hashtable();
                        ListViewGroup lvg = new ListViewGroup();
                        lvg.Name = "ohne Abteilung";
                        lvg.Header = "ohne Abteilung";
                        this.lvInventarVerfuegbar.Groups.Add(lvg);
                        htInventarGruppen.Add(0, lvg);

                        foreach (Inventar inv in lstInventar)
                        {
                            ListViewGroup lvGroup = null;
                            if (inv.Abteilung != null)
                            {
                                // haben wir für dieses Fahrzeug schoneine gruppe ?
                                if (!htInventarGruppen.Contains(inv.Abteilung.ID))
                                {
                                    //Fall Normal, Gruppe existiert noch nicht
                                    lvGroup = new ListViewGroup();
                                    lvGroup.Tag = inv.Abteilung.ID;
                                    lvGroup.Name = inv.Abteilung.BezeichnungKomplett;
                                    lvGroup.Header = inv.Abteilung.BezeichnungKomplett;

                                    this.lvInventarVerfuegbar.Groups.Add(lvGroup);
                                    htInventarGruppen.Add(inv.Abteilung.ID, lvGroup);

                                }
                                else
                                {
                                    lvGroup = (ListViewGroup)htInventarGruppen[inv.Abteilung.ID];
                                }
                            }
                            else
                            {
                                // gruppe ohne Abteilung
                                lvGroup = (ListViewGroup)htInventarGruppen[0];
                            }

                            // Columns: inventory number, name, goods group full name.
                            ListViewItem lvItem = new ListViewItem();
                            lvItem.Text = inv.Nummer;
                            lvItem.SubItems.Add(inv.Bezeichnung);
                            lvItem.SubItems.Add(inv.Warengruppe.BezeichnungKomplett);
                            lvItem.Group = lvGroup;

                            // Tag holds the inventory object; btnInventarZuweisen_Click reads its
                            // ID from it.
                            lvItem.Tag = inv;



                            lstItemsListView.Add(lvItem);
                        }

                        // Added in one batch so the list redraws once.
                        lvInventarVerfuegbar.BeginUpdate();
                        lvInventarVerfuegbar.Items.AddRange(lstItemsListView.ToArray());
                        lvInventarVerfuegbar.EndUpdate();

                    }
                }
            }
        }

        /// <summary>
        /// Lädt alle Inventare die für diesen Dienst eingetragen sind
        /// </summary>
        private void loadInventarZugewiesen()
        {
            // Unlike the available list, this one is cleared whatever the entry's state.
            lvInventarZugewiesen.Items.Clear();

            if (!String.IsNullOrEmpty(M_DienstbuchID))
            {
                // Inventory rows of this entry; each is expanded into a full inventory object
                // below.
                DataTable tblInventarDienst = WelsaLia.BLL.Zugriff.clsInventar.GetInventarByDienstbuchID(M_DienstbuchID);

                // Groups keyed by department ID; key 0 holds items without a department.
                Hashtable htInventarAbteilung = new Hashtable();
                ListViewGroup lvg = new ListViewGroup();
                lvg.Name = "ohne Abteilung";
                lvg.Header = "ohne Abteilung";
                lvInventarZugewiesen.Groups.Add(lvg);
                htInventarAbteilung.Add(0, lvg);

                if (tblInventarDienst != null)
                {
                    List<ListViewItem> lstItemsListView = new List<ListViewItem>();
                    foreach (DataRow r in tblInventarDienst.Rows)
                    {
                        // The full inventory object gives the department and goods group used for
                        // grouping and filtering.
                        ZenraVo.BLL.Inventar inv = Global.inventarDB.getInventar(Convert.ToInt32(r["InventarID"].ToString()));

                        ListViewGroup lvGroup = null;
                        if (inv.Abteilung != null)
                        {
                            // haben wir für dieses Fahrzeug schoneine gruppe ?
                            if (!htInventarAbteilung.Contains(inv.Abteilung.ID))
                            {
                                //Fall Normal, Gruppe existiert noch nicht
                                lvGroup = new ListViewGroup();
                                lvGroup.Tag = inv.Abteilung.ID;
                                lvGroup.Name = inv.Abteilung.BezeichnungKomplett;
                                lvGroup.Header = inv.Abteilung.BezeichnungKomplett;

                                this.lvInventarZugewiesen.Groups.Add(lvGroup);
                                htInventarAbteilung.Add(inv.Abteilung.ID, lvGroup);
                            }
                            else
                            {
                                // Gruppe existiert schon
                                lvGroup = (ListViewGroup)htInventarAbteilung[inv.Abteilung.ID];
                            }
                        }
                        else
                        {
                            // keine Abteilung
                            lvGroup = (ListViewGroup)htInventarAbteilung[0];
                        }
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.Text = inv.Nummer;
                        // Kennung ?
                        if (!String.IsNullOrEmpty(r["KennungBezeichnung"].ToString()))
                        {
                            lvItem.SubItems.Add(r["KennungBezeichnung"].ToString());
                        }
                        else
                        {
                            lvItem.SubItems.Add(r["Bezeichnung"].ToString());
                        }

                        // Einsatzkräfte
                        int iAnzahl = ElnoNoIvBLL.clsEinsatzkraefte.GetInventarMannstaerkeByDienstbuchID(M_DienstbuchID, inv.ID);
                        if (iAnzahl > 0)
                        {
                            lvItem.SubItems.Add(iAnzahl.ToString());
                        }
                        else
                        {
                            lvItem.SubItems.Add("");
                        }
                        lvItem.Group = lvGroup;

                        // Tag holds the inventory object for the open and remove handlers.
                        lvItem.Tag = inv;
                        // Filter on number, name, department and goods group, case-insensitive;
                        // missing department or goods group does not match.
                        if (!String.IsNullOrEmpty(txtSucheInventarZugewiesen.Text))
                        {
                            string strClause = txtSucheInventarZugewiesen.Text;
                            if (
                                       (inv.Nummer.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1)
                                ||     (inv.Bezeichnung.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1)
                                ||     ((inv.Abteilung != null) && (inv.Abteilung.BezeichnungKomplett.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1))
                                ||     ((inv.Warengruppe != null) && (inv.Warengruppe.BezeichnungKomplett.IndexOf(strClause, StringComparison.OrdinalIgnoreCase) > -1))
                            )
                            {
                                lstItemsListView.Add(lvItem);
                            }
                        }
                        else
                        {
                            lstItemsListView.Add(lvItem);
                        }
                    }

                    // Added in one batch so the list redraws once.
                    lvInventarZugewiesen.BeginUpdate();
                    lvInventarZugewiesen.Items.AddRange(lstItemsListView.ToArray());
                    lvInventarZugewiesen.EndUpdate();
                }
            }
        }
        #endregion zugewiesene Einsatzkräfte Listview
        #endregion Methods

        /// <summary>
        /// Closes the tab; the tab context menu item uses the same handler.
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closes the entry for good. The right is checked again here, then the user must confirm;
        /// only then is the entry marked closed and a history row written. loadStammdaten then
        /// rereads the row, sees the closed flag and locks the form.
        /// </summary>
        private void tsbtnAbschliessen_Click(object sender, EventArgs e)
        {
            if (!Global.bRight_CloseDienstbuch)
             {
                    MessageBox.Show("Sie haben keine Berechtigung Dienstbücher zu schließen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
             else
            if (MessageBox.Show("Möchten Sie dieses Dienstbuch wirklich endgültig abschließen und die Informationen festschreiben", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Marks the stored entry closed by its key.
                WelsaLia.BLL.Zugriff.clsDienstbuch.setAbgeschlossen(M_DienstbuchID);
                // History row with the current user's ID and full name.
                WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, "Abgeschlossen", "", "Dienstbuch abgeschlossen.", Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);

                // Reloading the master data applies the closed locks; the lists are not reloaded
                // here, but their buttons and double-click shortcuts are disabled by that call.
                loadStammdaten();
                Historie.DienstbuchID = this.M_DienstbuchID;
                Historie.LoadData();
            }
        }

        /// <summary>
        /// Stores the entry. Each date field keeps its day and takes the hour and minute from its
        /// spinners, seconds set to 0. Example: a start date field at 00:00 with spinners 8 and 30
        /// is stored as that day at 08:30:00. The button is only enabled after checkOnKorrekt
        /// succeeds, so both dates are set when this runs.
        /// </summary>
        private void tsbtnSave_Click ( object sender, EventArgs e )
        {
            DateTime dtStart = Convert.ToDateTime(hdfStartdatum.Wert);
            DateTime dtEnd = Convert.ToDateTime(hdfEnddatum.Wert);
            DateTime newStart = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day,(int) numStartStunden.Value,(int) numStartMinuten.Value,0);
            DateTime newEnd = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, (int)numEndeStunden.Value, (int)numEndeMinuten.Value, 0);

            // An empty key means insert, otherwise update.
            if (String.IsNullOrEmpty(this.M_DienstbuchID))
            {
                // anlegen
                // The insert returns the new ID. The history row, the reloads,
                // the document binding and the Saved event below all key on it.
                this.M_DienstbuchID = WelsaLia.BLL.Zugriff.clsDienstbuch.AddDienstbuch(hdfAbteilung.WertID, hdfEinsatzleiter.WertID, hdfDienstart.WertID, hdfOrt.Wert, newStart, newEnd, hdfNotizen.Wert, hdfBemerkung.Wert).ToString();

                // First history row of the new entry, written after the key is known.
                WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, "Angelegt", "", "Dienstbuch angelegt.", Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);

                // Reads the stored row back, which sets _dtStart, _dtEnde and the flags for the
                // new key.
                loadStammdaten();
            }
            else
            {
                

                // update
                WelsaLia.BLL.Zugriff.clsDienstbuch.UpdateDienstbuch(M_DienstbuchID,hdfAbteilung.WertID, hdfEinsatzleiter.WertID, hdfDienstart.WertID, hdfOrt.Wert, newStart, newEnd, hdfNotizen.Wert,hdfBemerkung.Wert);

                // SaveHistorie reads WurdeGeaendert and WertAlt of the fields, so it runs before
                // the fields are rebound below.
                SaveHistorie();
            }

            // Every field is rebound with its current value, and key where it has one; the date
            // fields get the combined date and time.
            hdfAbteilung.bindControl(hdfAbteilung.WertID, hdfAbteilung.Wert);
            hdfEinsatzleiter.bindControl(hdfEinsatzleiter.WertID, hdfEinsatzleiter.Wert);
            hdfDienstart.bindControl(hdfDienstart.WertID, hdfDienstart.Wert);
            hdfOrt.bindControl(hdfOrt.Wert);
            hdfStartdatum.bindControl(newStart);
            hdfEnddatum.bindControl(newEnd);
            hdfNotizen.bindControl(hdfNotizen.Wert);
            hdfBemerkung.bindControl(hdfBemerkung.Wert);
            

            // Saving is disabled until the next change.
            tsbtnSave.Enabled = false;

            // The spinner change is stored now, so it no longer counts as pending.
            bZeitChanged = false;

            lblDienstart.Text = hdfDienstart.Wert.ToString();
            lblEinsatzleiter.Text = hdfEinsatzleiter.Wert.ToString();

            // After saving, the header shows only the short date, even for times other than
            // midnight.
            lblStart.Text = DateTime.Parse(hdfStartdatum.Wert.ToString()).ToShortDateString();
            lblEnde.Text = DateTime.Parse(hdfEnddatum.Wert.ToString()).ToShortDateString();

            // Lists are rebuilt; for a first save they are filled for the first time because the
            // key is now set.
            loadKraefteZugewiesen();
            loadKraefteVerfuegbar();
            loadInventarVerfuegbar();
            loadInventarZugewiesen();

            Historie.DienstbuchID = this.M_DienstbuchID;
            Historie.LoadData();

            // Documents control receives the key, which for a first save is new.
            dienstbuchDokumente1.bindData(this.M_DienstbuchID);

            // Close and report buttons are enabled when leader, duty type, department and both
            // dates have values. Visibility is left as the constructor set it, so without the
            // close right the close button stays hidden.
            if ((hdfEinsatzleiter.Wert != null) && (hdfDienstart.Wert != null) && (hdfAbteilung.Wert != null) && (hdfStartdatum.Wert != null) && (hdfEnddatum.Wert != null))
            {
                this.tsbtnAbschliessen.Enabled = true;
                this.tsbtnBerichte.Enabled = true;
            }
            // After any save the tab is an edit tab.
            this.TabText = "Dienstbuch bearbeiten";
            // Only raised when at least one subscriber is attached.
            if (Saved != null)
                Saved(this, new EventArgs());
        }

        /// <summary>
        /// Opens the breathing protection dialog for the selected assigned person; on OK the
        /// assigned list is rebuilt to show the new time and the history is reloaded.
        /// </summary>
        private void tsbtnAtemschutzBearbeiten_Click (object sender, EventArgs e)
        {
            if ( ( lvKraefteZugewiesen.SelectedItems != null ) && ( lvKraefteZugewiesen.SelectedItems.Count > 0 ) )
            {
                // Tag was set to the person in loadKraefteZugewiesen.
                ZenraVo.BLL.Personal p = (ZenraVo.BLL.Personal)lvKraefteZugewiesen.SelectedItems[0].Tag;
                WelsaLia.Forms.AtemschutzBearbeiten atemschutz = new WelsaLia.Forms.AtemschutzBearbeiten ( p, this.M_DienstbuchID );

                // Modal dialog; the lists are only reloaded when it returns OK.
                DialogResult drResult = atemschutz.ShowDialog();
                if ( drResult == DialogResult.OK )
                {
                    loadKraefteZugewiesen();
                    Historie.DienstbuchID = this.M_DienstbuchID;
                    Historie.LoadData();
                }
            }
        }

        /// <summary>
        /// Opens the selected person's detail view through the personnel service, but only if the
        /// person has no department or one of the user's permitted departments; otherwise an error
        /// message is shown.
        /// </summary>
        private void tsbtnOpenPersonal_Click(object sender, EventArgs e)
        {
            if (lvKraefteZugewiesen.SelectedItems.Count > 0)
            {
                ListViewItem item = lvKraefteZugewiesen.SelectedItems[0];
                ZenraVo.BLL.Personal p = (ZenraVo.BLL.Personal)item.Tag;

                bool inBerechtigung = false;
                // Same department rule as in loadKraefteVerfuegbar: no department means allowed.
                if (p.Abteilung != null)
                {
                    List<ZenraVo.BLL.Abteilung> ablgs = Global.abteilungen.get_Values_Berechtigt(Global.UserRights);
                    foreach (ZenraVo.BLL.Abteilung ab in ablgs)
                    {
                        if (ab.ID == p.Abteilung.ID)
                        {
                            inBerechtigung = true;
                            break;
                        }
                    }
                }
                else
                {
                    inBerechtigung = true;
                }

                if (inBerechtigung)
                {
                    // Sets the text of the host's wait form before the personnel view opens.
                    Global.Host.frmWait.setMessage("öffne Personal");
                    // The personnel service is fetched from the host's service container; when it
                    // is not registered, nothing opens.
                    IPersonal iPersonalProject = (IPersonal)Global.Host.ServiceContainer.GetService(typeof(IPersonal));

                    if (iPersonalProject != null)
                    {
                        iPersonalProject.NeuesPersonalDetail(p.ID);
                    }
                }
                else
                {
                    MessageBox.Show("Sie besitzen keine Berechtigung dieses Personal zu öffnen", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #region Einsatzkräfte zuweisen
        /// <summary>
        /// Assigns the selected available person. If the entry already has inventory, the
        /// assignment dialog handles it, and the history row is written only when it returns OK.
        /// Without inventory the person is added directly with no vehicle and the history row is
        /// always written. In both cases the lists and history are rebuilt.
        /// </summary>
        private void btnKraefteZuweisen_Click(object sender, EventArgs e)
        {
            if (lvKraefteVerfuegbar.SelectedItems.Count > 0)
            {
                // Tag was set to the person in loadKraefteVerfuegbar.
                ListViewItem item = lvKraefteVerfuegbar.SelectedItems[0];
                ZenraVo.BLL.Personal p = (ZenraVo.BLL.Personal)item.Tag;
                // welche Fahrzeuge haben wir schon ?
                // 1 machen wir es nach Fahrzeugcontrol, nur wenn wir 0 Fahrzeuge haben
                // 2 machen wirs nach der Personenbezogenen Dialog
                DataTable dtAvailableInventar = WelsaLia.BLL.Zugriff.clsInventar.GetInventarByDienstbuchID(M_DienstbuchID);
                if ((dtAvailableInventar != null) && (dtAvailableInventar.Rows.Count > 0))
                {
                    // The dialog gets the entry's inventory table so the person can be placed on
                    // one of those items.
                    KraefteInventarBearbeiten dlgInventar = new KraefteInventarBearbeiten(true, p, this.M_DienstbuchID, dtAvailableInventar);
                    DialogResult drResul = dlgInventar.ShowDialog();
                    if (drResul == DialogResult.OK)
                    {
                        WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, "Einsatzkraft", "Einsatzkraft hinzugefügt.", p.Vorname + " " + p.Nachname, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);

                    }
                }
                else
                {
                    // sonst nur die Person hinzufügen
                    WelsaLia.BLL.Zugriff.clsEinsatzkraefte.AddEinsatzkraft(M_DienstbuchID, p.ID,null,false);

                    WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, "Einsatzkraft", "Einsatzkraft hinzugefügt.", p.Vorname + " " + p.Nachname, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);

                }

                // The item is removed whatever the dialog returned; the reload just after rebuilds
                // the list from the database.
                lvKraefteVerfuegbar.Items.Remove(item);

                loadKraefteVerfuegbar();
                loadKraefteZugewiesen();
                // Assigned inventory is reloaded because its crew strength column counts the
                // assigned people.
                loadInventarZugewiesen();
                Historie.DienstbuchID = this.M_DienstbuchID;
                Historie.LoadData();
            }
        }

        /// <summary>
        /// Removes the selected assigned person after confirmation, writes a history row and
        /// rebuilds both personnel lists, the assigned inventory for its crew strength, and the
        /// history.
        /// </summary>
        private void btnKraefteZuweisungAufheben_Click(object sender, EventArgs e)
        {
            if (lvKraefteZugewiesen.SelectedItems.Count > 0)
            {
                ListViewItem item = lvKraefteZugewiesen.SelectedItems[0];
                if (MessageBox.Show("Möchten Sie diese Einsatzkraft wirklich aus diesem Dienstbuch entfernen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ZenraVo.BLL.Personal p = (ZenraVo.BLL.Personal)item.Tag;
                    // Delete by entry key and person ID.
                    WelsaLia.BLL.Zugriff.clsEinsatzkraefte.DeleteEinsatzkraefteByPersonalIDDienstbuchID(M_DienstbuchID,p.ID);
                    WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, "Einsatzkraft", "Einsatzkraft entfernt.", p.Vorname + " " + p.Nachname, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);

                    lvKraefteZugewiesen.Items.Remove(item);

                    loadKraefteVerfuegbar();
                    loadKraefteZugewiesen();
                    loadInventarZugewiesen();
                    Historie.DienstbuchID = this.M_DienstbuchID;
                    Historie.LoadData();

                }
            }

        }
        #endregion Einsatzkräfte zuweisen

        /// <summary>
        /// Spinner change: marks the time as changed before the common check, so checkOnKorrekt
        /// sees it.
        /// </summary>
        private void numFeld_HasChanged(object sender, EventArgs e)
        {
            bZeitChanged = true;
            something_HasChanged();
        }

        /// <summary>
        /// Data field change handler attached by the designer to leader, start and end date, duty
        /// type, notes, department, location and remark; the number field has none.
        /// </summary>
        private void hfdFeld_HasChanged(object sender, EventArgs e)
        {
            something_HasChanged();
        }

        /// <summary>
        /// Enables saving exactly when checkOnKorrekt returns true, and disables it otherwise.
        /// </summary>
        private void something_HasChanged()
        {
            if ( checkOnKorrekt() )
            {
                tsbtnSave.Enabled = true;
            }
            else
            {
                tsbtnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Decides whether saving is allowed. At least one field or the time spinners must have
        /// changed; leader, duty type and department need values; both dates must be set and parse;
        /// the end date may not lie before the start date. The leader is required here regardless
        /// of bHaupteinsatz. Only the date fields are compared; spinner times are not part of the
        /// order check.
        /// </summary>
        private bool checkOnKorrekt()
        {
            // Non-short-circuit OR evaluates every property; the result is the same as with
            // short-circuit OR.
            bool returnvalue = hdfEinsatzleiter.WurdeGeaendert | hdfStartdatum.WurdeGeaendert | hdfEnddatum.WurdeGeaendert | hdfDienstart.WurdeGeaendert | hdfNotizen.WurdeGeaendert | hdfAbteilung.WurdeGeaendert | hdfOrt.WurdeGeaendert | hdfBemerkung.WurdeGeaendert | bZeitChanged;

            
            if ((hdfEinsatzleiter.Wert == null) || (hdfDienstart.Wert == null))
            {
                returnvalue = false;
            }

            if (hdfAbteilung.Wert == null)
            {
                returnvalue = false;
            }

            if ( ( returnvalue ) && ( hdfStartdatum.Wert != null ) && ( hdfEnddatum.Wert != null ) )
            {
                DateTime dtStart;
                if ( DateTime.TryParse( hdfStartdatum.Wert.ToString(), out dtStart ) )
                {
                    DateTime dtEnd;
                    if ( DateTime.TryParse( hdfEnddatum.Wert.ToString(), out dtEnd ) )
                    {
                        // Example: an end date one day before the start date shows the message and
                        // returns false. Because this runs on every change event, the message
                        // appears on each change while the order stays wrong.
                        if ( dtEnd < dtStart )
                        {
                            MessageBox.Show( "Das Enddatum liegt vor dem Startdatum. Bitte überprüfen Sie Ihre Eingabe", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error );
                            returnvalue = false;
                        }
                    }
                    else
                    {
                        returnvalue = false;
                    }
                }
                else
                {
                    returnvalue = false;
                }
            }
            else
            {
                // Reached when an earlier rule already failed or a date is missing.
                returnvalue = false;
            }
            return returnvalue;
        }

        /// <summary>
        /// Returns the name of the department to show for a person. A department with an
        /// abbreviation names itself. Otherwise the parents are walked upward until one with an
        /// abbreviation is found, and that parent's name is returned. When no ancestor has one, the
        /// department's own name is used. Example: a unit without abbreviation under a parent with
        /// abbreviation shows the parent's name.
        /// </summary>
        private string getAbteilungmitKuerzel ( Abteilung abt )
        {
            if ((abt.Kuerzel != null) && ( !String.IsNullOrEmpty(abt.Kuerzel)))
            {
                return abt.Bezeichnung;
            }
            else
            {
                // weiter nach oben aufsteigen
                bool isChildDone = true;
                ZenraVo.BLL.Abteilung abtChild = abt;
                // The loop only ends through one of its return statements.
                while (isChildDone)
                {
                    if (abtChild.Parent != null)
                    {
                        if (!String.IsNullOrEmpty(abtChild.Parent.Kuerzel))
                        {
                            return abtChild.Parent.Bezeichnung;
                        }
                        else
                        {
                            abtChild = abtChild.Parent;
                        }
                    }
                    else
                    {
                        return abt.Bezeichnung;
                    }
                }
                return abt.Bezeichnung;
            }
        }

        /// <summary>
        /// Double-click on an assigned person runs the remove handler; loadStammdaten detaches it
        /// for closed entries.
        /// </summary>
        private void lvKraefteZugewiesen_DoubleClick(object sender, EventArgs e)
        {
            btnKraefteZuweisungAufheben_Click(this, null);
        }

        /// <summary>
        /// Double-click on an available person runs the assign handler.
        /// </summary>
        private void lvKraefteVerfuegbar_DoubleClick(object sender, EventArgs e)
        {
            btnKraefteZuweisen_Click(this, null);
        }

        /// <summary>
        /// On selection, opening the person is always possible, while breathing protection editing
        /// is enabled only for entries that are not closed. Without a selection both are disabled.
        /// The inventory edit button is not changed here.
        /// </summary>
        private void lvKraefteZugewiesen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvKraefteZugewiesen.SelectedItems.Count > 0)
            {
                if (!bAbgeschlossen)
                    tsbtnAtemschutzBearbeiten.Enabled = true;
                else
                    tsbtnAtemschutzBearbeiten.Enabled = false;
                this.tsbtnOpenPersonal.Enabled = true;
            }
            else
            {
                this.tsbtnAtemschutzBearbeiten.Enabled = false;
                this.tsbtnOpenPersonal.Enabled = false;
            }
        }


        #region Inventar zuweisung
        /// <summary>
        /// Assigns the selected available inventory item, writes a history row with its number,
        /// then rebuilds both inventory lists and the history.
        /// </summary>
        private void btnInventarZuweisen_Click(object sender, EventArgs e)
        {
            if (lvInventarVerfuegbar.SelectedItems.Count > 0)
            {
                ListViewItem item = lvInventarVerfuegbar.SelectedItems[0];
                ZenraVo.BLL.Inventar inv = (ZenraVo.BLL.Inventar)item.Tag;
                  
                // Link between entry and item by inventory ID from the Tag object.
                WelsaLia.BLL.Zugriff.clsInventar.AddInventar(M_DienstbuchID, inv.ID);
                WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, "Inventar", "Inventar hinzugefügt.", inv.Nummer, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);

                // Removed from the view before the reload rebuilds it from the database.
                lvInventarVerfuegbar.Items.Remove(item);
                loadInventarVerfuegbar();
                loadInventarZugewiesen();
                Historie.DienstbuchID = this.M_DienstbuchID;
                Historie.LoadData();
            }
        }

        /// <summary>
        /// Removes the selected assigned item after confirmation and rebuilds both inventory lists
        /// and the history; personnel assignments are not reloaded here.
        /// </summary>
        private void btnInventarZuweisungAufheben_Click(object sender, EventArgs e)
        {
            if (lvInventarZugewiesen.SelectedItems.Count > 0)
            {
                ListViewItem item = lvInventarZugewiesen.SelectedItems[0];
                if (MessageBox.Show("Möchten Sie dieses Inventar wirklich aus diesem Dienstbuch entfernen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ZenraVo.BLL.Inventar inv = (ZenraVo.BLL.Inventar)item.Tag;
                    WelsaLia.BLL.Zugriff.clsInventar.DeleteInventarByInventarIDDienstbuchID(M_DienstbuchID,inv.ID);
                    WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, "Inventar", "Inventar entfernt.", inv.Nummer, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);

                    lvInventarZugewiesen.Items.Remove(item);

                    loadInventarVerfuegbar();
                    loadInventarZugewiesen();
                    Historie.DienstbuchID = this.M_DienstbuchID;
                    Historie.LoadData();
                }
            }
        }

        /// <summary>
        /// Double-click on an available item assigns it; detached for closed or imported entries.
        /// </summary>
        private void lvInventarVerfuegbar_DoubleClick(object sender, EventArgs e)
        {
            btnInventarZuweisen_Click(this, null);
        }

        /// <summary>
        /// Double-click on an assigned item removes it; detached for closed or imported entries.
        /// </summary>
        private void lvInventarZugewiesen_DoubleClick(object sender, EventArgs e)
        {
            btnInventarZuweisungAufheben_Click(this, null);
        }
        #endregion Inventar zuweisung

        /// <summary>
        /// Clearing the search text reloads the list unfiltered.
        /// </summary>
        private void btnClearSucheInventarVerfuegbar_Click(object sender, EventArgs e)
        {
            this.txtSucheInventarVerfuegbar.Text = "";
            loadInventarVerfuegbar();
        }

        /// <summary>
        /// Only updates the look of the search box; the list itself is filtered on Enter or by the
        /// clear button. Any text swaps the icon to remove-filter and turns the box yellow, or
        /// IndianRed when it contains an apostrophe; an empty box is white with the filter icon.
        /// </summary>
        private void txtSucheInventarVerfuegbar_TextChanged(object sender, EventArgs e)
        {
            if (txtSucheInventarVerfuegbar.Text.Trim().Length > 0)
            {
                btnClearSucheInventarVerfuegbar.Image = Properties.Resources.FilterEntfernen;
                if (!txtSucheInventarVerfuegbar.Text.Trim().Contains("'"))
                {
                    if (txtSucheInventarVerfuegbar.Text.Trim().Length > 0)
                    {
                        txtSucheInventarVerfuegbar.BackColor = Color.FromArgb(255, 255, 128);
                    }
                    else
                    {
                        txtSucheInventarVerfuegbar.BackColor = Color.White;
                    }
                }
                else
                {
                    txtSucheInventarVerfuegbar.BackColor = Color.IndianRed;
                }
            }
            else
            {
                btnClearSucheInventarVerfuegbar.Image = Properties.Resources.Filter2HS;
                this.txtSucheInventarVerfuegbar.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Enter reloads the list with the current search text.
        /// </summary>
        private void txtSucheInventarVerfuegbar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                loadInventarVerfuegbar();
            }
        }

        /// <summary>
        /// Clearing the search text reloads the assigned inventory unfiltered.
        /// </summary>
        private void btnClearSucheInventarZugewiesen_Click(object sender, EventArgs e)
        {
            this.txtSucheInventarZugewiesen.Text = "";
            loadInventarZugewiesen();
        }

        /// <summary>
        /// Same search box colouring as the available inventory box: yellow for text, IndianRed
        /// with an apostrophe, white when empty.
        /// </summary>
        private void txtSucheInventarZugewiesen_TextChanged(object sender, EventArgs e)
        {
            if (txtSucheInventarZugewiesen.Text.Trim().Length > 0)
            {
                btnClearSucheInventarZugewiesen.Image = Properties.Resources.FilterEntfernen;
                if (!txtSucheInventarZugewiesen.Text.Trim().Contains("'"))
                {
                    if (txtSucheInventarZugewiesen.Text.Trim().Length > 0)
                    {
                        txtSucheInventarZugewiesen.BackColor = Color.FromArgb(255, 255, 128);
                    }
                    else
                    {
                        txtSucheInventarZugewiesen.BackColor = Color.White;
                    }
                }
                else
                {
                    txtSucheInventarZugewiesen.BackColor = Color.IndianRed;
                }
            }
            else
            {
                btnClearSucheInventarZugewiesen.Image = Properties.Resources.Filter2HS;
                this.txtSucheInventarZugewiesen.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Enter reloads the assigned inventory with the current search text.
        /// </summary>
        private void txtSucheInventarZugewiesen_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                loadInventarZugewiesen();
            }
        }

        /// <summary>
        /// Clearing the search text reloads the available personnel unfiltered.
        /// </summary>
        private void btnClearSucheKraefteVerfuegbar_Click(object sender, EventArgs e)
        {
            this.txtSucheKraefteVerfuegbar.Text = "";
            loadKraefteVerfuegbar();
        }

        /// <summary>
        /// Same colouring rules for the available personnel search box.
        /// </summary>
        private void txtSucheKraefteVerfuegbar_TextChanged(object sender, EventArgs e)
        {
            if (txtSucheKraefteVerfuegbar.Text.Trim().Length > 0)
            {
                btnClearSucheKraefteVerfuegbar.Image = Properties.Resources.FilterEntfernen;
                if (!txtSucheKraefteVerfuegbar.Text.Trim().Contains("'"))
                {
                    if (txtSucheKraefteVerfuegbar.Text.Trim().Length > 0)
                    {
                        txtSucheKraefteVerfuegbar.BackColor = Color.FromArgb(255, 255, 128);
                    }
                    else
                    {
                        txtSucheKraefteVerfuegbar.BackColor = Color.White;
                    }
                }
                else
                {
                    txtSucheKraefteVerfuegbar.BackColor = Color.IndianRed;
                }
            }
            else
            {
                btnClearSucheKraefteVerfuegbar.Image = Properties.Resources.Filter2HS;
                this.txtSucheKraefteVerfuegbar.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Enter reloads the available personnel with the current search text.
        /// </summary>
        private void txtSucheKraefteVerfuegbar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                loadKraefteVerfuegbar();
            }
        }

        /// <summary>
        /// Same colouring rules for the assigned personnel search box.
        /// </summary>
        private void txtSucheKraefteZugewiesen_TextChanged(object sender, EventArgs e)
        {
            if (txtSucheKraefteZugewiesen.Text.Trim().Length > 0)
            {
                btnClearSucheKraefteZugewiesen.Image = Properties.Resources.FilterEntfernen;
                if (!txtSucheKraefteZugewiesen.Text.Trim().Contains("'"))
                {
                    if (txtSucheKraefteZugewiesen.Text.Trim().Length > 0)
                    {
                        txtSucheKraefteZugewiesen.BackColor = Color.FromArgb(255, 255, 128);
                    }
                    else
                    {
                        txtSucheKraefteZugewiesen.BackColor = Color.White;
                    }
                }
                else
                {
                    txtSucheKraefteZugewiesen.BackColor = Color.IndianRed;
                }
            }
            else
            {
                btnClearSucheKraefteZugewiesen.Image = Properties.Resources.Filter2HS;
                this.txtSucheKraefteZugewiesen.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Clearing the search text reloads the assigned personnel unfiltered.
        /// </summary>
        private void btnClearSucheKraefteZugewiesen_Click(object sender, EventArgs e)
        {
            this.txtSucheKraefteZugewiesen.Text = "";
            loadKraefteZugewiesen();
        }

        /// <summary>
        /// Enter reloads the assigned personnel with the current search text.
        /// </summary>
        private void txtSucheKraefteZugewiesen_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                loadKraefteZugewiesen();
            }
        }

        /// <summary>
        /// Opens the selected assigned inventory item in the host's detail view after the
        /// permission checks below; an item with ID 0 or less is not opened, and a failed check
        /// shows an error message.
        /// </summary>
        private void tsbtnOpenInventar_Click(object sender, EventArgs e)
        {
            if (lvInventarZugewiesen.SelectedItems.Count > 0)
            {
                ListViewItem item = lvInventarZugewiesen.SelectedItems[0];
                ZenraVo.BLL.Inventar inv = (ZenraVo.BLL.Inventar)item.Tag;

                bool inBerechtigung = false;
                // When the item has a department or a goods group, each one it has must be among
                // the user's permitted ones. Items with neither always open.
                if ((inv.Warengruppe != null) || (inv.Abteilung != null))
                {
                    // An item without department starts as allowed, so only its goods group is
                    // checked below.
                    inBerechtigung = (inv.Abteilung == null);
                    List<ZenraVo.BLL.Abteilung> ablgs = Global.abteilungen.get_Values_Berechtigt(Global.UserRights);
                    foreach (ZenraVo.BLL.Abteilung ab in ablgs)
                    {
                        if ((inv.Abteilung != null) && (ab.ID == inv.Abteilung.ID))
                        {
                            inBerechtigung = true;
                            break;
                        }
                    }

                    // The goods group check runs only after the department passed, and starts from
                    // false again.
                    if (inBerechtigung && (inv.Warengruppe != null))
                    {
                        inBerechtigung = false;
                        List<ZenraVo.BLL.Warengruppe> ws = Global.Warengruppen.get_Values_Berechtigt(Global.UserRights);
                        foreach (ZenraVo.BLL.Warengruppe w in ws)
                        {
                            if (w.ID == inv.Warengruppe.ID)
                            {
                                inBerechtigung = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    inBerechtigung = true;
                }

                if (inBerechtigung)
                {
                    // Only positive IDs are opened.
                    if (inv.ID > 0)
                    {
                        
                        Global.Host.frmWait.setMessage("öffne Inventar");
                        Global.Host.newInventarDetails(inv.ID);
                    }
                }
                else
                {
                    MessageBox.Show("Sie besitzen keine Berechtigung dieses Inventar zu öffnen", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The open button is enabled exactly while an assigned item is selected.
        /// </summary>
        private void lvInventarZugewiesen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvInventarZugewiesen.SelectedItems.Count > 0)
            {
                this.tsbtnOpenInventar.Enabled = true;
            }
            else
            {
                this.tsbtnOpenInventar.Enabled = false;
            }
        }

        /// <summary>
        /// Changes the vehicle assignment of the selected assigned person with the same dialog used
        /// for assigning, called with false. On OK only the assigned personnel list is rebuilt; no
        /// history row is written here.
        /// </summary>
        private void tsbtnInventarBearbeiten_Click(object sender, EventArgs e)
        {
            if ((lvKraefteZugewiesen.SelectedItems != null) && (lvKraefteZugewiesen.SelectedItems.Count > 0))
            {
                ZenraVo.BLL.Personal p = (ZenraVo.BLL.Personal)lvKraefteZugewiesen.SelectedItems[0].Tag;
                // Inventar des Dienstbuch holen
                DataTable dtAvailableInventar = WelsaLia.BLL.Zugriff.clsInventar.GetInventarByDienstbuchID(M_DienstbuchID);
                // The dialog receives the entry's current inventory table to choose from.
                KraefteInventarBearbeiten dlgInventar = new KraefteInventarBearbeiten(false, p, this.M_DienstbuchID, dtAvailableInventar);
                DialogResult drResul = dlgInventar.ShowDialog();
                if (drResul == DialogResult.OK)
                {
                    loadKraefteZugewiesen();
                }
            }
        }
        /// <summary>
        /// Writes one history row per changed field, with the field's label, old text and new text,
        /// for the current user. Only tsbtnSave_Click calls it, on the update path, before the
        /// fields are rebound.
        /// </summary>
        private void SaveHistorie()
        {

            if ( hdfAbteilung.WurdeGeaendert )
            {
                WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, hdfAbteilung.Bezeichnung, hdfAbteilung.WertAlt.ToString(), hdfAbteilung.Wert.ToString(), Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
            }

            if ( hdfEinsatzleiter.WurdeGeaendert )
            {
                WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, hdfEinsatzleiter.Bezeichnung, hdfEinsatzleiter.WertAlt.ToString(), hdfEinsatzleiter.Wert.ToString(), Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
            }

            if ( hdfDienstart.WurdeGeaendert )
            {
                WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, hdfDienstart.Bezeichnung, hdfDienstart.WertAlt.ToString(), hdfDienstart.Wert.ToString(), Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
            }

            if ( hdfOrt.WurdeGeaendert )
            {
                // Convert.ToString turns a null location or remark into an empty string.
                WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, hdfOrt.Bezeichnung, Convert.ToString(hdfOrt.WertAlt), Convert.ToString(hdfOrt.Wert), Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
            }

            if ( hdfNotizen.WurdeGeaendert )
            {
                WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, hdfNotizen.Bezeichnung, hdfNotizen.WertAlt.ToString(), hdfNotizen.Wert.ToString(), Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
            }

            if ( hdfBemerkung.WurdeGeaendert )
            {
                WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, hdfBemerkung.Bezeichnung, Convert.ToString(hdfBemerkung.WertAlt), Convert.ToString(hdfBemerkung.Wert), Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
            }

            // A start row is written when the spinners differ from the loaded start time or the
            // start date changed. Example: loaded 08:00, spinners 09:15 on the same day give a row
            // whose new value is that day at 09:15.
            if ((numStartStunden.Value != _dtStart.Value.Hour) || (numStartMinuten.Value != _dtStart.Value.Minute) || (hdfStartdatum.WurdeGeaendert))
            {
                
                DateTime dtStart = Convert.ToDateTime(hdfStartdatum.Wert);
                // Composed the same way as newStart in tsbtnSave_Click, so the history shows the
                // value that was stored.
                DateTime start = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, (int)numStartStunden.Value, (int)numStartMinuten.Value, 0);

                WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, hdfStartdatum.Bezeichnung, hdfStartdatum.WertAlt.ToString(), start.ToString(), Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
            }

            // Same rule for the end time against _dtEnde.
            if ((numEndeStunden.Value != _dtEnde.Value.Hour) || (numEndeMinuten.Value != _dtEnde.Value.Minute) || (hdfEnddatum.WurdeGeaendert))
            {
                DateTime dtEnd = Convert.ToDateTime(hdfEnddatum.Wert);
                DateTime ende = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, (int)numEndeStunden.Value, (int)numEndeMinuten.Value, 0);
                   

                WelsaLia.BLL.Zugriff.clsDienstbuchHistorie.AddDienstbuchHistorie(M_DienstbuchID, hdfEnddatum.Bezeichnung, hdfEnddatum.WertAlt.ToString(), ende.ToString(), Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for components that need disposal, such as the tab context menu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls and wires their events. The constructor depends on the
        /// handlers attached here: the data field change handlers, the list double-click handlers
        /// that loadStammdaten may detach, and the button clicks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("ohne Angabe", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("ohne Angabe", System.Windows.Forms.HorizontalAlignment.Left);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAbschliessen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBerichte = new System.Windows.Forms.ToolStripDropDownButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpStammdaten = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.hdfOrt = new ZenraVo.CTR.HuDatenfeldDyn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.hdfNotizen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfBemerkung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.numEndeMinuten = new System.Windows.Forms.NumericUpDown();
            this.numEndeStunden = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numStartMinuten = new System.Windows.Forms.NumericUpDown();
            this.numStartStunden = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.hdfAbteilung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfNummer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfStartdatum = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfEnddatum = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfDienstart = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfEinsatzleiter = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lblHeaderStammdaten = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tpEinsatzkraefte = new System.Windows.Forms.TabPage();
            this.btnClearSucheKraefteZugewiesen = new System.Windows.Forms.Button();
            this.txtSucheKraefteZugewiesen = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnClearSucheKraefteVerfuegbar = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSucheKraefteVerfuegbar = new System.Windows.Forms.TextBox();
            this.btnKraefteZuweisungAufheben = new System.Windows.Forms.Button();
            this.btnKraefteZuweisen = new System.Windows.Forms.Button();
            this.lvKraefteVerfuegbar = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.lvKraefteZugewiesen = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.tsbtnInventarBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAtemschutzBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOpenPersonal = new System.Windows.Forms.ToolStripButton();
            this.tpFahrzeuge = new System.Windows.Forms.TabPage();
            this.btnClearSucheInventarZugewiesen = new System.Windows.Forms.Button();
            this.txtSucheInventarZugewiesen = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClearSucheInventarVerfuegbar = new System.Windows.Forms.Button();
            this.lblSuchenNach = new System.Windows.Forms.Label();
            this.txtSucheInventarVerfuegbar = new System.Windows.Forms.TextBox();
            this.lvInventarVerfuegbar = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.btnInventarZuweisungAufheben = new System.Windows.Forms.Button();
            this.btnInventarZuweisen = new System.Windows.Forms.Button();
            this.lvInventarZugewiesen = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsbtnOpenInventar = new System.Windows.Forms.ToolStripButton();
            this.tpDokumente = new System.Windows.Forms.TabPage();
            this.dienstbuchDokumente1 = new WelsaLia.Controls.DienstbuchDokumente();
            this.tpHistorie = new System.Windows.Forms.TabPage();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.lblErstellerValue = new System.Windows.Forms.Label();
            this.lblErsteller = new System.Windows.Forms.Label();
            this.lblHeaderNummer = new System.Windows.Forms.Label();
            this.lblHeaderNummerValue = new System.Windows.Forms.Label();
            this.lblOrt = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblEnde = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblEinsatzleiter = new System.Windows.Forms.Label();
            this.lblDienstart = new System.Windows.Forms.Label();
            this.cmStripCloseTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpStammdaten.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEndeMinuten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndeStunden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartMinuten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartStunden)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.tpEinsatzkraefte.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            this.tpFahrzeuge.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.tpDokumente.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.cmStripCloseTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnClose,
            this.tsbtnAbschliessen,
            this.tsbtnBerichte});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1223, 25);
            this.toolStrip1.TabIndex = 40;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnClose
            // 
            this.tsbtnClose.Image = global::WelsaLia.Properties.Resources.GlobalDelete;
            this.tsbtnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Size = new System.Drawing.Size(78, 22);
            this.tsbtnClose.Text = "Schließen";
            this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // tsbtnAbschliessen
            // 
            this.tsbtnAbschliessen.Enabled = false;
            this.tsbtnAbschliessen.Image = global::WelsaLia.Properties.Resources.schloss;
            this.tsbtnAbschliessen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAbschliessen.Name = "tsbtnAbschliessen";
            this.tsbtnAbschliessen.Size = new System.Drawing.Size(92, 22);
            this.tsbtnAbschliessen.Text = "Abschließen";
            this.tsbtnAbschliessen.Click += new System.EventHandler(this.tsbtnAbschliessen_Click);
            // 
            // tsbtnBerichte
            // 
            this.tsbtnBerichte.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnBerichte.Image = global::WelsaLia.Properties.Resources.GlobalPrint;
            this.tsbtnBerichte.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBerichte.Name = "tsbtnBerichte";
            this.tsbtnBerichte.Size = new System.Drawing.Size(79, 22);
            this.tsbtnBerichte.Text = "Berichte";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpStammdaten);
            this.tabControl1.Controls.Add(this.tpEinsatzkraefte);
            this.tabControl1.Controls.Add(this.tpFahrzeuge);
            this.tabControl1.Controls.Add(this.tpDokumente);
            this.tabControl1.Controls.Add(this.tpHistorie);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 133);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1223, 678);
            this.tabControl1.TabIndex = 42;
            // 
            // tpStammdaten
            // 
            this.tpStammdaten.AutoScroll = true;
            this.tpStammdaten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpStammdaten.Controls.Add(this.panel1);
            this.tpStammdaten.Controls.Add(this.flowLayoutPanel1);
            this.tpStammdaten.Controls.Add(this.label13);
            this.tpStammdaten.Controls.Add(this.label12);
            this.tpStammdaten.Controls.Add(this.numEndeMinuten);
            this.tpStammdaten.Controls.Add(this.numEndeStunden);
            this.tpStammdaten.Controls.Add(this.label9);
            this.tpStammdaten.Controls.Add(this.numStartMinuten);
            this.tpStammdaten.Controls.Add(this.numStartStunden);
            this.tpStammdaten.Controls.Add(this.label10);
            this.tpStammdaten.Controls.Add(this.hdfAbteilung);
            this.tpStammdaten.Controls.Add(this.hdfNummer);
            this.tpStammdaten.Controls.Add(this.hdfStartdatum);
            this.tpStammdaten.Controls.Add(this.hdfEnddatum);
            this.tpStammdaten.Controls.Add(this.hdfDienstart);
            this.tpStammdaten.Controls.Add(this.hdfEinsatzleiter);
            this.tpStammdaten.Controls.Add(this.lblHeaderStammdaten);
            this.tpStammdaten.Controls.Add(this.toolStrip2);
            this.tpStammdaten.Location = new System.Drawing.Point(4, 22);
            this.tpStammdaten.Name = "tpStammdaten";
            this.tpStammdaten.Padding = new System.Windows.Forms.Padding(3);
            this.tpStammdaten.Size = new System.Drawing.Size(1215, 652);
            this.tpStammdaten.TabIndex = 0;
            this.tpStammdaten.Text = "Stammdaten";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.hdfOrt);
            this.panel1.Location = new System.Drawing.Point(3, 170);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(851, 35);
            this.panel1.TabIndex = 146;
            // 
            // hdfOrt
            // 
            this.hdfOrt.Anzahl_Zeilen = 1;
            this.hdfOrt.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfOrt.AuswahlBoxSQL = null;
            this.hdfOrt.AuswahlBoxSQLSpalteID = null;
            this.hdfOrt.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfOrt.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfOrt.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfOrt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfOrt.Berechtigt = true;
            this.hdfOrt.Bezeichnung = "Ort";
            this.hdfOrt.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfOrt.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfOrt.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfOrt.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfOrt.DatenTyp = "VARCHAR";
            this.hdfOrt.Default = null;
            this.hdfOrt.Editierbar = true;
            this.hdfOrt.FeldDefinitionID = 0;
            this.hdfOrt.Location = new System.Drawing.Point(9, 5);
            this.hdfOrt.Maskiert = false;
            this.hdfOrt.MaximaleBreite = true;
            this.hdfOrt.MaxLength = 499;
            this.hdfOrt.Name = "hdfOrt";
            this.hdfOrt.Pflichtfeld = false;
            this.hdfOrt.Regel = null;
            this.hdfOrt.RegelToolTip = null;
            this.hdfOrt.Sichtbar = true;
            this.hdfOrt.Size = new System.Drawing.Size(831, 24);
            this.hdfOrt.Spaltenname = "";
            this.hdfOrt.TabIndex = 53;
            this.hdfOrt.Wert = null;
            this.hdfOrt.WertID = null;
            this.hdfOrt.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.hdfNotizen);
            this.flowLayoutPanel1.Controls.Add(this.hdfBemerkung);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 208);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1076, 423);
            this.flowLayoutPanel1.TabIndex = 145;
            // 
            // hdfNotizen
            // 
            this.hdfNotizen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hdfNotizen.Anzahl_Zeilen = 10;
            this.hdfNotizen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfNotizen.AuswahlBoxSQL = null;
            this.hdfNotizen.AuswahlBoxSQLSpalteID = null;
            this.hdfNotizen.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfNotizen.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfNotizen.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfNotizen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfNotizen.Berechtigt = true;
            this.hdfNotizen.Bezeichnung = "Einsatzinfos";
            this.hdfNotizen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfNotizen.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.hdfNotizen.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.hdfNotizen.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfNotizen.DatenTyp = "VARCHAR";
            this.hdfNotizen.Default = null;
            this.hdfNotizen.Editierbar = true;
            this.hdfNotizen.FeldDefinitionID = 0;
            this.hdfNotizen.Location = new System.Drawing.Point(3, 3);
            this.hdfNotizen.Maskiert = false;
            this.hdfNotizen.MaximaleBreite = true;
            this.hdfNotizen.MaxLength = 450;
            this.hdfNotizen.Name = "hdfNotizen";
            this.hdfNotizen.Pflichtfeld = false;
            this.hdfNotizen.Regel = null;
            this.hdfNotizen.RegelToolTip = null;
            this.hdfNotizen.Sichtbar = true;
            this.hdfNotizen.Size = new System.Drawing.Size(1056, 204);
            this.hdfNotizen.Spaltenname = "";
            this.hdfNotizen.TabIndex = 47;
            this.hdfNotizen.Visible = false;
            this.hdfNotizen.Wert = "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n";
            this.hdfNotizen.WertID = null;
            this.hdfNotizen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // hdfBemerkung
            // 
            this.hdfBemerkung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hdfBemerkung.Anzahl_Zeilen = 10;
            this.hdfBemerkung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfBemerkung.AuswahlBoxSQL = null;
            this.hdfBemerkung.AuswahlBoxSQLSpalteID = null;
            this.hdfBemerkung.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfBemerkung.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfBemerkung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfBemerkung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfBemerkung.Berechtigt = true;
            this.hdfBemerkung.Bezeichnung = "Bemerkung";
            this.hdfBemerkung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfBemerkung.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.hdfBemerkung.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.hdfBemerkung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfBemerkung.DatenTyp = "VARCHAR";
            this.hdfBemerkung.Default = null;
            this.hdfBemerkung.Editierbar = true;
            this.hdfBemerkung.FeldDefinitionID = 0;
            this.hdfBemerkung.Location = new System.Drawing.Point(3, 213);
            this.hdfBemerkung.Maskiert = false;
            this.hdfBemerkung.MaximaleBreite = true;
            this.hdfBemerkung.MaxLength = 450;
            this.hdfBemerkung.Name = "hdfBemerkung";
            this.hdfBemerkung.Pflichtfeld = false;
            this.hdfBemerkung.Regel = null;
            this.hdfBemerkung.RegelToolTip = null;
            this.hdfBemerkung.Sichtbar = true;
            this.hdfBemerkung.Size = new System.Drawing.Size(1056, 204);
            this.hdfBemerkung.Spaltenname = "";
            this.hdfBemerkung.TabIndex = 54;
            this.hdfBemerkung.Wert = "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n";
            this.hdfBemerkung.WertID = null;
            this.hdfBemerkung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(430, 150);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 13);
            this.label13.TabIndex = 144;
            this.label13.Text = "Enduhrzeit";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(429, 90);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 13);
            this.label12.TabIndex = 143;
            this.label12.Text = "Startuhrzeit";
            // 
            // numEndeMinuten
            // 
            this.numEndeMinuten.Location = new System.Drawing.Point(648, 148);
            this.numEndeMinuten.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numEndeMinuten.Name = "numEndeMinuten";
            this.numEndeMinuten.Size = new System.Drawing.Size(38, 20);
            this.numEndeMinuten.TabIndex = 142;
            // 
            // numEndeStunden
            // 
            this.numEndeStunden.Location = new System.Drawing.Point(602, 148);
            this.numEndeStunden.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numEndeStunden.Name = "numEndeStunden";
            this.numEndeStunden.Size = new System.Drawing.Size(38, 20);
            this.numEndeStunden.TabIndex = 141;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(691, 150);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 13);
            this.label9.TabIndex = 140;
            this.label9.Text = "Uhr";
            // 
            // numStartMinuten
            // 
            this.numStartMinuten.Location = new System.Drawing.Point(648, 88);
            this.numStartMinuten.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numStartMinuten.Name = "numStartMinuten";
            this.numStartMinuten.Size = new System.Drawing.Size(38, 20);
            this.numStartMinuten.TabIndex = 138;
            // 
            // numStartStunden
            // 
            this.numStartStunden.Location = new System.Drawing.Point(602, 88);
            this.numStartStunden.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numStartStunden.Name = "numStartStunden";
            this.numStartStunden.Size = new System.Drawing.Size(38, 20);
            this.numStartStunden.TabIndex = 137;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(691, 90);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 13);
            this.label10.TabIndex = 136;
            this.label10.Text = "Uhr";
            // 
            // hdfAbteilung
            // 
            this.hdfAbteilung.Anzahl_Zeilen = 1;
            this.hdfAbteilung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfAbteilung.AuswahlBoxSQL = null;
            this.hdfAbteilung.AuswahlBoxSQLSpalteID = null;
            this.hdfAbteilung.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfAbteilung.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfAbteilung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.hdfAbteilung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfAbteilung.Berechtigt = true;
            this.hdfAbteilung.Bezeichnung = "Abteilung";
            this.hdfAbteilung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfAbteilung.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.hdfAbteilung.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.hdfAbteilung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfAbteilung.DatenTyp = "VARCHAR";
            this.hdfAbteilung.Default = null;
            this.hdfAbteilung.Editierbar = false;
            this.hdfAbteilung.FeldDefinitionID = 0;
            this.hdfAbteilung.Location = new System.Drawing.Point(12, 82);
            this.hdfAbteilung.Maskiert = false;
            this.hdfAbteilung.MaximaleBreite = false;
            this.hdfAbteilung.MaxLength = 450;
            this.hdfAbteilung.Name = "hdfAbteilung";
            this.hdfAbteilung.Pflichtfeld = true;
            this.hdfAbteilung.Regel = null;
            this.hdfAbteilung.RegelToolTip = null;
            this.hdfAbteilung.Sichtbar = true;
            this.hdfAbteilung.Size = new System.Drawing.Size(392, 24);
            this.hdfAbteilung.Spaltenname = "";
            this.hdfAbteilung.TabIndex = 52;
            this.hdfAbteilung.Wert = null;
            this.hdfAbteilung.WertID = null;
            this.hdfAbteilung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // hdfNummer
            // 
            this.hdfNummer.Anzahl_Zeilen = 1;
            this.hdfNummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfNummer.AuswahlBoxSQL = null;
            this.hdfNummer.AuswahlBoxSQLSpalteID = null;
            this.hdfNummer.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfNummer.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfNummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfNummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfNummer.Berechtigt = true;
            this.hdfNummer.Bezeichnung = "Einsatznummer";
            this.hdfNummer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfNummer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfNummer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfNummer.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfNummer.DatenTyp = "VARCHAR";
            this.hdfNummer.Default = null;
            this.hdfNummer.Editierbar = true;
            this.hdfNummer.Enabled = false;
            this.hdfNummer.FeldDefinitionID = 0;
            this.hdfNummer.Location = new System.Drawing.Point(12, 52);
            this.hdfNummer.Maskiert = false;
            this.hdfNummer.MaximaleBreite = false;
            this.hdfNummer.MaxLength = 450;
            this.hdfNummer.Name = "hdfNummer";
            this.hdfNummer.Pflichtfeld = false;
            this.hdfNummer.Regel = null;
            this.hdfNummer.RegelToolTip = null;
            this.hdfNummer.Sichtbar = true;
            this.hdfNummer.Size = new System.Drawing.Size(392, 24);
            this.hdfNummer.Spaltenname = "";
            this.hdfNummer.TabIndex = 51;
            this.hdfNummer.Wert = null;
            this.hdfNummer.WertID = null;
            // 
            // hdfStartdatum
            // 
            this.hdfStartdatum.Anzahl_Zeilen = 1;
            this.hdfStartdatum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfStartdatum.AuswahlBoxSQL = null;
            this.hdfStartdatum.AuswahlBoxSQLSpalteID = null;
            this.hdfStartdatum.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfStartdatum.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfStartdatum.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfStartdatum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfStartdatum.Berechtigt = true;
            this.hdfStartdatum.Bezeichnung = "Startdatum";
            this.hdfStartdatum.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfStartdatum.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.hdfStartdatum.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.hdfStartdatum.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfStartdatum.DatenTyp = "DATETIME";
            this.hdfStartdatum.Default = null;
            this.hdfStartdatum.Editierbar = true;
            this.hdfStartdatum.FeldDefinitionID = 0;
            this.hdfStartdatum.Location = new System.Drawing.Point(429, 52);
            this.hdfStartdatum.Maskiert = false;
            this.hdfStartdatum.MaximaleBreite = false;
            this.hdfStartdatum.MaxLength = 450;
            this.hdfStartdatum.Name = "hdfStartdatum";
            this.hdfStartdatum.Pflichtfeld = true;
            this.hdfStartdatum.Regel = null;
            this.hdfStartdatum.RegelToolTip = null;
            this.hdfStartdatum.Sichtbar = true;
            this.hdfStartdatum.Size = new System.Drawing.Size(392, 24);
            this.hdfStartdatum.Spaltenname = "";
            this.hdfStartdatum.TabIndex = 49;
            this.hdfStartdatum.Wert = null;
            this.hdfStartdatum.WertID = null;
            this.hdfStartdatum.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // hdfEnddatum
            // 
            this.hdfEnddatum.Anzahl_Zeilen = 1;
            this.hdfEnddatum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfEnddatum.AuswahlBoxSQL = null;
            this.hdfEnddatum.AuswahlBoxSQLSpalteID = null;
            this.hdfEnddatum.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfEnddatum.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfEnddatum.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfEnddatum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfEnddatum.Berechtigt = true;
            this.hdfEnddatum.Bezeichnung = "Enddatum";
            this.hdfEnddatum.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfEnddatum.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.hdfEnddatum.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.hdfEnddatum.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfEnddatum.DatenTyp = "DATETIME";
            this.hdfEnddatum.Default = null;
            this.hdfEnddatum.Editierbar = true;
            this.hdfEnddatum.FeldDefinitionID = 0;
            this.hdfEnddatum.Location = new System.Drawing.Point(429, 114);
            this.hdfEnddatum.Maskiert = false;
            this.hdfEnddatum.MaximaleBreite = false;
            this.hdfEnddatum.MaxLength = 450;
            this.hdfEnddatum.Name = "hdfEnddatum";
            this.hdfEnddatum.Pflichtfeld = true;
            this.hdfEnddatum.Regel = null;
            this.hdfEnddatum.RegelToolTip = null;
            this.hdfEnddatum.Sichtbar = true;
            this.hdfEnddatum.Size = new System.Drawing.Size(392, 24);
            this.hdfEnddatum.Spaltenname = "";
            this.hdfEnddatum.TabIndex = 50;
            this.hdfEnddatum.Wert = null;
            this.hdfEnddatum.WertID = null;
            this.hdfEnddatum.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // hdfDienstart
            // 
            this.hdfDienstart.Anzahl_Zeilen = 1;
            this.hdfDienstart.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfDienstart.AuswahlBoxSQL = null;
            this.hdfDienstart.AuswahlBoxSQLSpalteID = null;
            this.hdfDienstart.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfDienstart.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfDienstart.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.hdfDienstart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfDienstart.Berechtigt = true;
            this.hdfDienstart.Bezeichnung = "Dienstart";
            this.hdfDienstart.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfDienstart.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.hdfDienstart.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.hdfDienstart.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfDienstart.DatenTyp = "VARCHAR";
            this.hdfDienstart.Default = null;
            this.hdfDienstart.Editierbar = false;
            this.hdfDienstart.FeldDefinitionID = 0;
            this.hdfDienstart.Location = new System.Drawing.Point(12, 144);
            this.hdfDienstart.Maskiert = false;
            this.hdfDienstart.MaximaleBreite = false;
            this.hdfDienstart.MaxLength = 450;
            this.hdfDienstart.Name = "hdfDienstart";
            this.hdfDienstart.Pflichtfeld = true;
            this.hdfDienstart.Regel = null;
            this.hdfDienstart.RegelToolTip = null;
            this.hdfDienstart.Sichtbar = true;
            this.hdfDienstart.Size = new System.Drawing.Size(392, 24);
            this.hdfDienstart.Spaltenname = "";
            this.hdfDienstart.TabIndex = 48;
            this.hdfDienstart.Wert = null;
            this.hdfDienstart.WertID = null;
            this.hdfDienstart.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // hdfEinsatzleiter
            // 
            this.hdfEinsatzleiter.Anzahl_Zeilen = 1;
            this.hdfEinsatzleiter.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfEinsatzleiter.AuswahlBoxSQL = null;
            this.hdfEinsatzleiter.AuswahlBoxSQLSpalteID = null;
            this.hdfEinsatzleiter.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfEinsatzleiter.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfEinsatzleiter.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.hdfEinsatzleiter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfEinsatzleiter.Berechtigt = true;
            this.hdfEinsatzleiter.Bezeichnung = "Leiter";
            this.hdfEinsatzleiter.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfEinsatzleiter.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.hdfEinsatzleiter.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.hdfEinsatzleiter.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfEinsatzleiter.DatenTyp = "VARCHAR";
            this.hdfEinsatzleiter.Default = null;
            this.hdfEinsatzleiter.Editierbar = false;
            this.hdfEinsatzleiter.FeldDefinitionID = 0;
            this.hdfEinsatzleiter.Location = new System.Drawing.Point(12, 114);
            this.hdfEinsatzleiter.Maskiert = false;
            this.hdfEinsatzleiter.MaximaleBreite = false;
            this.hdfEinsatzleiter.MaxLength = 450;
            this.hdfEinsatzleiter.Name = "hdfEinsatzleiter";
            this.hdfEinsatzleiter.Pflichtfeld = true;
            this.hdfEinsatzleiter.Regel = null;
            this.hdfEinsatzleiter.RegelToolTip = null;
            this.hdfEinsatzleiter.Sichtbar = true;
            this.hdfEinsatzleiter.Size = new System.Drawing.Size(392, 24);
            this.hdfEinsatzleiter.Spaltenname = "";
            this.hdfEinsatzleiter.TabIndex = 46;
            this.hdfEinsatzleiter.Wert = null;
            this.hdfEinsatzleiter.WertID = null;
            this.hdfEinsatzleiter.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // lblHeaderStammdaten
            // 
            this.lblHeaderStammdaten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblHeaderStammdaten.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeaderStammdaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderStammdaten.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblHeaderStammdaten.Location = new System.Drawing.Point(3, 28);
            this.lblHeaderStammdaten.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHeaderStammdaten.Name = "lblHeaderStammdaten";
            this.lblHeaderStammdaten.Size = new System.Drawing.Size(1209, 24);
            this.lblHeaderStammdaten.TabIndex = 42;
            this.lblHeaderStammdaten.Text = "Stammdaten:";
            this.lblHeaderStammdaten.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1209, 25);
            this.toolStrip2.TabIndex = 41;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.Enabled = false;
            this.tsbtnSave.Image = global::WelsaLia.Properties.Resources.Save;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(79, 22);
            this.tsbtnSave.Text = "Speichern";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // tpEinsatzkraefte
            // 
            this.tpEinsatzkraefte.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpEinsatzkraefte.Controls.Add(this.btnClearSucheKraefteZugewiesen);
            this.tpEinsatzkraefte.Controls.Add(this.txtSucheKraefteZugewiesen);
            this.tpEinsatzkraefte.Controls.Add(this.label7);
            this.tpEinsatzkraefte.Controls.Add(this.btnClearSucheKraefteVerfuegbar);
            this.tpEinsatzkraefte.Controls.Add(this.label6);
            this.tpEinsatzkraefte.Controls.Add(this.txtSucheKraefteVerfuegbar);
            this.tpEinsatzkraefte.Controls.Add(this.btnKraefteZuweisungAufheben);
            this.tpEinsatzkraefte.Controls.Add(this.btnKraefteZuweisen);
            this.tpEinsatzkraefte.Controls.Add(this.lvKraefteVerfuegbar);
            this.tpEinsatzkraefte.Controls.Add(this.lvKraefteZugewiesen);
            this.tpEinsatzkraefte.Controls.Add(this.toolStrip6);
            this.tpEinsatzkraefte.Location = new System.Drawing.Point(4, 22);
            this.tpEinsatzkraefte.Name = "tpEinsatzkraefte";
            this.tpEinsatzkraefte.Padding = new System.Windows.Forms.Padding(3);
            this.tpEinsatzkraefte.Size = new System.Drawing.Size(1215, 652);
            this.tpEinsatzkraefte.TabIndex = 1;
            this.tpEinsatzkraefte.Text = "Einsatzkräfte";
            // 
            // btnClearSucheKraefteZugewiesen
            // 
            this.btnClearSucheKraefteZugewiesen.Image = global::WelsaLia.Properties.Resources.Filter2HS;
            this.btnClearSucheKraefteZugewiesen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClearSucheKraefteZugewiesen.Location = new System.Drawing.Point(528, 34);
            this.btnClearSucheKraefteZugewiesen.Margin = new System.Windows.Forms.Padding(5);
            this.btnClearSucheKraefteZugewiesen.Name = "btnClearSucheKraefteZugewiesen";
            this.btnClearSucheKraefteZugewiesen.Size = new System.Drawing.Size(25, 25);
            this.btnClearSucheKraefteZugewiesen.TabIndex = 22;
            this.btnClearSucheKraefteZugewiesen.UseVisualStyleBackColor = true;
            this.btnClearSucheKraefteZugewiesen.Click += new System.EventHandler(this.btnClearSucheKraefteZugewiesen_Click);
            // 
            // txtSucheKraefteZugewiesen
            // 
            this.txtSucheKraefteZugewiesen.Location = new System.Drawing.Point(84, 36);
            this.txtSucheKraefteZugewiesen.Name = "txtSucheKraefteZugewiesen";
            this.txtSucheKraefteZugewiesen.Size = new System.Drawing.Size(436, 20);
            this.txtSucheKraefteZugewiesen.TabIndex = 21;
            this.txtSucheKraefteZugewiesen.TextChanged += new System.EventHandler(this.txtSucheKraefteZugewiesen_TextChanged);
            this.txtSucheKraefteZugewiesen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSucheKraefteZugewiesen_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(8, 39);
            this.label7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Suchen nach:";
            // 
            // btnClearSucheKraefteVerfuegbar
            // 
            this.btnClearSucheKraefteVerfuegbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearSucheKraefteVerfuegbar.Image = global::WelsaLia.Properties.Resources.Filter2HS;
            this.btnClearSucheKraefteVerfuegbar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClearSucheKraefteVerfuegbar.Location = new System.Drawing.Point(1180, 33);
            this.btnClearSucheKraefteVerfuegbar.Margin = new System.Windows.Forms.Padding(5);
            this.btnClearSucheKraefteVerfuegbar.Name = "btnClearSucheKraefteVerfuegbar";
            this.btnClearSucheKraefteVerfuegbar.Size = new System.Drawing.Size(25, 25);
            this.btnClearSucheKraefteVerfuegbar.TabIndex = 19;
            this.btnClearSucheKraefteVerfuegbar.UseVisualStyleBackColor = true;
            this.btnClearSucheKraefteVerfuegbar.Click += new System.EventHandler(this.btnClearSucheKraefteVerfuegbar_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(789, 39);
            this.label6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Suchen nach:";
            // 
            // txtSucheKraefteVerfuegbar
            // 
            this.txtSucheKraefteVerfuegbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSucheKraefteVerfuegbar.Location = new System.Drawing.Point(871, 36);
            this.txtSucheKraefteVerfuegbar.Name = "txtSucheKraefteVerfuegbar";
            this.txtSucheKraefteVerfuegbar.Size = new System.Drawing.Size(306, 20);
            this.txtSucheKraefteVerfuegbar.TabIndex = 17;
            this.txtSucheKraefteVerfuegbar.TextChanged += new System.EventHandler(this.txtSucheKraefteVerfuegbar_TextChanged);
            this.txtSucheKraefteVerfuegbar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSucheKraefteVerfuegbar_KeyPress);
            // 
            // btnKraefteZuweisungAufheben
            // 
            this.btnKraefteZuweisungAufheben.Location = new System.Drawing.Point(836, 99);
            this.btnKraefteZuweisungAufheben.Name = "btnKraefteZuweisungAufheben";
            this.btnKraefteZuweisungAufheben.Size = new System.Drawing.Size(29, 23);
            this.btnKraefteZuweisungAufheben.TabIndex = 9;
            this.btnKraefteZuweisungAufheben.Text = ">>";
            this.btnKraefteZuweisungAufheben.UseVisualStyleBackColor = true;
            this.btnKraefteZuweisungAufheben.Click += new System.EventHandler(this.btnKraefteZuweisungAufheben_Click);
            // 
            // btnKraefteZuweisen
            // 
            this.btnKraefteZuweisen.Location = new System.Drawing.Point(836, 70);
            this.btnKraefteZuweisen.Name = "btnKraefteZuweisen";
            this.btnKraefteZuweisen.Size = new System.Drawing.Size(29, 23);
            this.btnKraefteZuweisen.TabIndex = 8;
            this.btnKraefteZuweisen.Text = "<<";
            this.btnKraefteZuweisen.UseVisualStyleBackColor = true;
            this.btnKraefteZuweisen.Click += new System.EventHandler(this.btnKraefteZuweisen_Click);
            // 
            // lvKraefteVerfuegbar
            // 
            this.lvKraefteVerfuegbar.AllowDrop = true;
            this.lvKraefteVerfuegbar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvKraefteVerfuegbar.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader18});
            this.lvKraefteVerfuegbar.FullRowSelect = true;
            this.lvKraefteVerfuegbar.HideSelection = false;
            this.lvKraefteVerfuegbar.Location = new System.Drawing.Point(871, 70);
            this.lvKraefteVerfuegbar.MultiSelect = false;
            this.lvKraefteVerfuegbar.Name = "lvKraefteVerfuegbar";
            this.lvKraefteVerfuegbar.Size = new System.Drawing.Size(336, 572);
            this.lvKraefteVerfuegbar.TabIndex = 7;
            this.lvKraefteVerfuegbar.UseCompatibleStateImageBehavior = false;
            this.lvKraefteVerfuegbar.View = System.Windows.Forms.View.Details;
            this.lvKraefteVerfuegbar.DoubleClick += new System.EventHandler(this.lvKraefteVerfuegbar_DoubleClick);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Personalnummer";
            this.columnHeader6.Width = 111;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Vorname";
            this.columnHeader7.Width = 143;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Nachname";
            this.columnHeader18.Width = 174;
            // 
            // lvKraefteZugewiesen
            // 
            this.lvKraefteZugewiesen.AllowDrop = true;
            this.lvKraefteZugewiesen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvKraefteZugewiesen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader17,
            this.columnHeader1,
            this.columnHeader9,
            this.columnHeader12});
            this.lvKraefteZugewiesen.FullRowSelect = true;
            listViewGroup1.Header = "ohne Angabe";
            listViewGroup1.Name = "listViewGroup1";
            this.lvKraefteZugewiesen.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1});
            this.lvKraefteZugewiesen.HideSelection = false;
            this.lvKraefteZugewiesen.Location = new System.Drawing.Point(6, 70);
            this.lvKraefteZugewiesen.MultiSelect = false;
            this.lvKraefteZugewiesen.Name = "lvKraefteZugewiesen";
            this.lvKraefteZugewiesen.Size = new System.Drawing.Size(824, 572);
            this.lvKraefteZugewiesen.TabIndex = 6;
            this.lvKraefteZugewiesen.UseCompatibleStateImageBehavior = false;
            this.lvKraefteZugewiesen.View = System.Windows.Forms.View.Details;
            this.lvKraefteZugewiesen.SelectedIndexChanged += new System.EventHandler(this.lvKraefteZugewiesen_SelectedIndexChanged);
            this.lvKraefteZugewiesen.DoubleClick += new System.EventHandler(this.lvKraefteZugewiesen_DoubleClick);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Personalnummer";
            this.columnHeader4.Width = 104;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Vorname";
            this.columnHeader5.Width = 110;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Nachname";
            this.columnHeader17.Width = 134;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Zeit Atemschutz";
            this.columnHeader1.Width = 95;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Abteilung";
            this.columnHeader9.Width = 190;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Abrechnung";
            this.columnHeader12.Width = 76;
            // 
            // toolStrip6
            // 
            this.toolStrip6.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnInventarBearbeiten,
            this.tsbtnAtemschutzBearbeiten,
            this.tsbtnOpenPersonal});
            this.toolStrip6.Location = new System.Drawing.Point(3, 3);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(1209, 25);
            this.toolStrip6.TabIndex = 5;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // tsbtnInventarBearbeiten
            // 
            this.tsbtnInventarBearbeiten.Image = global::WelsaLia.Properties.Resources.f_lorry;
            this.tsbtnInventarBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnInventarBearbeiten.Name = "tsbtnInventarBearbeiten";
            this.tsbtnInventarBearbeiten.Size = new System.Drawing.Size(129, 22);
            this.tsbtnInventarBearbeiten.Text = "Inventar bearbeiten";
            this.tsbtnInventarBearbeiten.Click += new System.EventHandler(this.tsbtnInventarBearbeiten_Click);
            // 
            // tsbtnAtemschutzBearbeiten
            // 
            this.tsbtnAtemschutzBearbeiten.Image = global::WelsaLia.Properties.Resources.edit;
            this.tsbtnAtemschutzBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAtemschutzBearbeiten.Name = "tsbtnAtemschutzBearbeiten";
            this.tsbtnAtemschutzBearbeiten.Size = new System.Drawing.Size(149, 22);
            this.tsbtnAtemschutzBearbeiten.Text = "Atemschutz bearbeiten";
            this.tsbtnAtemschutzBearbeiten.Click += new System.EventHandler(this.tsbtnAtemschutzBearbeiten_Click);
            // 
            // tsbtnOpenPersonal
            // 
            this.tsbtnOpenPersonal.Image = global::WelsaLia.Properties.Resources.personal;
            this.tsbtnOpenPersonal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOpenPersonal.Name = "tsbtnOpenPersonal";
            this.tsbtnOpenPersonal.Size = new System.Drawing.Size(110, 22);
            this.tsbtnOpenPersonal.Text = "Personal öffnen";
            this.tsbtnOpenPersonal.Click += new System.EventHandler(this.tsbtnOpenPersonal_Click);
            // 
            // tpFahrzeuge
            // 
            this.tpFahrzeuge.Controls.Add(this.btnClearSucheInventarZugewiesen);
            this.tpFahrzeuge.Controls.Add(this.txtSucheInventarZugewiesen);
            this.tpFahrzeuge.Controls.Add(this.label2);
            this.tpFahrzeuge.Controls.Add(this.btnClearSucheInventarVerfuegbar);
            this.tpFahrzeuge.Controls.Add(this.lblSuchenNach);
            this.tpFahrzeuge.Controls.Add(this.txtSucheInventarVerfuegbar);
            this.tpFahrzeuge.Controls.Add(this.lvInventarVerfuegbar);
            this.tpFahrzeuge.Controls.Add(this.btnInventarZuweisungAufheben);
            this.tpFahrzeuge.Controls.Add(this.btnInventarZuweisen);
            this.tpFahrzeuge.Controls.Add(this.lvInventarZugewiesen);
            this.tpFahrzeuge.Controls.Add(this.toolStrip3);
            this.tpFahrzeuge.Location = new System.Drawing.Point(4, 22);
            this.tpFahrzeuge.Name = "tpFahrzeuge";
            this.tpFahrzeuge.Padding = new System.Windows.Forms.Padding(3);
            this.tpFahrzeuge.Size = new System.Drawing.Size(1215, 652);
            this.tpFahrzeuge.TabIndex = 3;
            this.tpFahrzeuge.Text = "Fahrzeuge";
            this.tpFahrzeuge.UseVisualStyleBackColor = true;
            // 
            // btnClearSucheInventarZugewiesen
            // 
            this.btnClearSucheInventarZugewiesen.Image = global::WelsaLia.Properties.Resources.Filter2HS;
            this.btnClearSucheInventarZugewiesen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClearSucheInventarZugewiesen.Location = new System.Drawing.Point(454, 34);
            this.btnClearSucheInventarZugewiesen.Margin = new System.Windows.Forms.Padding(5);
            this.btnClearSucheInventarZugewiesen.Name = "btnClearSucheInventarZugewiesen";
            this.btnClearSucheInventarZugewiesen.Size = new System.Drawing.Size(25, 25);
            this.btnClearSucheInventarZugewiesen.TabIndex = 19;
            this.btnClearSucheInventarZugewiesen.UseVisualStyleBackColor = true;
            this.btnClearSucheInventarZugewiesen.Click += new System.EventHandler(this.btnClearSucheInventarZugewiesen_Click);
            // 
            // txtSucheInventarZugewiesen
            // 
            this.txtSucheInventarZugewiesen.Location = new System.Drawing.Point(79, 36);
            this.txtSucheInventarZugewiesen.Name = "txtSucheInventarZugewiesen";
            this.txtSucheInventarZugewiesen.Size = new System.Drawing.Size(370, 20);
            this.txtSucheInventarZugewiesen.TabIndex = 18;
            this.txtSucheInventarZugewiesen.TextChanged += new System.EventHandler(this.txtSucheInventarZugewiesen_TextChanged);
            this.txtSucheInventarZugewiesen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSucheInventarZugewiesen_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(3, 39);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Suchen nach:";
            // 
            // btnClearSucheInventarVerfuegbar
            // 
            this.btnClearSucheInventarVerfuegbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearSucheInventarVerfuegbar.Image = global::WelsaLia.Properties.Resources.Filter2HS;
            this.btnClearSucheInventarVerfuegbar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClearSucheInventarVerfuegbar.Location = new System.Drawing.Point(1184, 34);
            this.btnClearSucheInventarVerfuegbar.Margin = new System.Windows.Forms.Padding(5);
            this.btnClearSucheInventarVerfuegbar.Name = "btnClearSucheInventarVerfuegbar";
            this.btnClearSucheInventarVerfuegbar.Size = new System.Drawing.Size(25, 25);
            this.btnClearSucheInventarVerfuegbar.TabIndex = 16;
            this.btnClearSucheInventarVerfuegbar.UseVisualStyleBackColor = true;
            this.btnClearSucheInventarVerfuegbar.Click += new System.EventHandler(this.btnClearSucheInventarVerfuegbar_Click);
            // 
            // lblSuchenNach
            // 
            this.lblSuchenNach.AutoSize = true;
            this.lblSuchenNach.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblSuchenNach.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSuchenNach.Location = new System.Drawing.Point(684, 39);
            this.lblSuchenNach.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSuchenNach.Name = "lblSuchenNach";
            this.lblSuchenNach.Size = new System.Drawing.Size(74, 13);
            this.lblSuchenNach.TabIndex = 14;
            this.lblSuchenNach.Text = "Suchen nach:";
            // 
            // txtSucheInventarVerfuegbar
            // 
            this.txtSucheInventarVerfuegbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSucheInventarVerfuegbar.Location = new System.Drawing.Point(766, 36);
            this.txtSucheInventarVerfuegbar.Name = "txtSucheInventarVerfuegbar";
            this.txtSucheInventarVerfuegbar.Size = new System.Drawing.Size(411, 20);
            this.txtSucheInventarVerfuegbar.TabIndex = 13;
            this.txtSucheInventarVerfuegbar.TextChanged += new System.EventHandler(this.txtSucheInventarVerfuegbar_TextChanged);
            this.txtSucheInventarVerfuegbar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSucheInventarVerfuegbar_KeyPress);
            // 
            // lvInventarVerfuegbar
            // 
            this.lvInventarVerfuegbar.AllowDrop = true;
            this.lvInventarVerfuegbar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvInventarVerfuegbar.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader8});
            this.lvInventarVerfuegbar.FullRowSelect = true;
            this.lvInventarVerfuegbar.HideSelection = false;
            this.lvInventarVerfuegbar.Location = new System.Drawing.Point(710, 67);
            this.lvInventarVerfuegbar.MultiSelect = false;
            this.lvInventarVerfuegbar.Name = "lvInventarVerfuegbar";
            this.lvInventarVerfuegbar.Size = new System.Drawing.Size(499, 577);
            this.lvInventarVerfuegbar.TabIndex = 12;
            this.lvInventarVerfuegbar.UseCompatibleStateImageBehavior = false;
            this.lvInventarVerfuegbar.View = System.Windows.Forms.View.Details;
            this.lvInventarVerfuegbar.DoubleClick += new System.EventHandler(this.lvInventarVerfuegbar_DoubleClick);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Inventarnummer";
            this.columnHeader10.Width = 111;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Bezeichnung";
            this.columnHeader11.Width = 143;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Warengruppe";
            this.columnHeader8.Width = 246;
            // 
            // btnInventarZuweisungAufheben
            // 
            this.btnInventarZuweisungAufheben.Location = new System.Drawing.Point(675, 96);
            this.btnInventarZuweisungAufheben.Name = "btnInventarZuweisungAufheben";
            this.btnInventarZuweisungAufheben.Size = new System.Drawing.Size(29, 23);
            this.btnInventarZuweisungAufheben.TabIndex = 11;
            this.btnInventarZuweisungAufheben.Text = ">>";
            this.btnInventarZuweisungAufheben.UseVisualStyleBackColor = true;
            this.btnInventarZuweisungAufheben.Click += new System.EventHandler(this.btnInventarZuweisungAufheben_Click);
            // 
            // btnInventarZuweisen
            // 
            this.btnInventarZuweisen.Location = new System.Drawing.Point(675, 67);
            this.btnInventarZuweisen.Name = "btnInventarZuweisen";
            this.btnInventarZuweisen.Size = new System.Drawing.Size(29, 23);
            this.btnInventarZuweisen.TabIndex = 10;
            this.btnInventarZuweisen.Text = "<<";
            this.btnInventarZuweisen.UseVisualStyleBackColor = true;
            this.btnInventarZuweisen.Click += new System.EventHandler(this.btnInventarZuweisen_Click);
            // 
            // lvInventarZugewiesen
            // 
            this.lvInventarZugewiesen.AllowDrop = true;
            this.lvInventarZugewiesen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvInventarZugewiesen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader13});
            this.lvInventarZugewiesen.FullRowSelect = true;
            listViewGroup2.Header = "ohne Angabe";
            listViewGroup2.Name = "listViewGroup1";
            this.lvInventarZugewiesen.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup2});
            this.lvInventarZugewiesen.HideSelection = false;
            this.lvInventarZugewiesen.Location = new System.Drawing.Point(6, 67);
            this.lvInventarZugewiesen.MultiSelect = false;
            this.lvInventarZugewiesen.Name = "lvInventarZugewiesen";
            this.lvInventarZugewiesen.Size = new System.Drawing.Size(663, 577);
            this.lvInventarZugewiesen.TabIndex = 7;
            this.lvInventarZugewiesen.UseCompatibleStateImageBehavior = false;
            this.lvInventarZugewiesen.View = System.Windows.Forms.View.Details;
            this.lvInventarZugewiesen.SelectedIndexChanged += new System.EventHandler(this.lvInventarZugewiesen_SelectedIndexChanged);
            this.lvInventarZugewiesen.DoubleClick += new System.EventHandler(this.lvInventarZugewiesen_DoubleClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Inventarnummer";
            this.columnHeader2.Width = 111;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Bezeichnung";
            this.columnHeader3.Width = 453;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Mannstärke";
            this.columnHeader13.Width = 73;
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnOpenInventar});
            this.toolStrip3.Location = new System.Drawing.Point(3, 3);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(1209, 25);
            this.toolStrip3.TabIndex = 6;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tsbtnOpenInventar
            // 
            this.tsbtnOpenInventar.Image = global::WelsaLia.Properties.Resources.f_lorry;
            this.tsbtnOpenInventar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOpenInventar.Name = "tsbtnOpenInventar";
            this.tsbtnOpenInventar.Size = new System.Drawing.Size(108, 22);
            this.tsbtnOpenInventar.Text = "Inventar öffnen";
            this.tsbtnOpenInventar.Click += new System.EventHandler(this.tsbtnOpenInventar_Click);
            // 
            // tpDokumente
            // 
            this.tpDokumente.Controls.Add(this.dienstbuchDokumente1);
            this.tpDokumente.Location = new System.Drawing.Point(4, 22);
            this.tpDokumente.Name = "tpDokumente";
            this.tpDokumente.Padding = new System.Windows.Forms.Padding(3);
            this.tpDokumente.Size = new System.Drawing.Size(1215, 652);
            this.tpDokumente.TabIndex = 2;
            this.tpDokumente.Text = "Dokumente";
            this.tpDokumente.UseVisualStyleBackColor = true;
            // 
            // dienstbuchDokumente1
            // 
            this.dienstbuchDokumente1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dienstbuchDokumente1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dienstbuchDokumente1.Location = new System.Drawing.Point(3, 3);
            this.dienstbuchDokumente1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dienstbuchDokumente1.Name = "dienstbuchDokumente1";
            this.dienstbuchDokumente1.Size = new System.Drawing.Size(1209, 646);
            this.dienstbuchDokumente1.TabIndex = 0;
            // 
            // tpHistorie
            // 
            this.tpHistorie.Location = new System.Drawing.Point(4, 22);
            this.tpHistorie.Name = "tpHistorie";
            this.tpHistorie.Size = new System.Drawing.Size(1215, 652);
            this.tpHistorie.TabIndex = 4;
            this.tpHistorie.Text = "Historie";
            this.tpHistorie.UseVisualStyleBackColor = true;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.gbInfo);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 25);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(2);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new System.Windows.Forms.Padding(3);
            this.pnlHeader.Size = new System.Drawing.Size(1223, 108);
            this.pnlHeader.TabIndex = 43;
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.lblErstellerValue);
            this.gbInfo.Controls.Add(this.lblErsteller);
            this.gbInfo.Controls.Add(this.lblHeaderNummer);
            this.gbInfo.Controls.Add(this.lblHeaderNummerValue);
            this.gbInfo.Controls.Add(this.lblOrt);
            this.gbInfo.Controls.Add(this.label8);
            this.gbInfo.Controls.Add(this.lblEnde);
            this.gbInfo.Controls.Add(this.lblStart);
            this.gbInfo.Controls.Add(this.label5);
            this.gbInfo.Controls.Add(this.label4);
            this.gbInfo.Controls.Add(this.label3);
            this.gbInfo.Controls.Add(this.label1);
            this.gbInfo.Controls.Add(this.lblEinsatzleiter);
            this.gbInfo.Controls.Add(this.lblDienstart);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.ForeColor = System.Drawing.Color.Green;
            this.gbInfo.Location = new System.Drawing.Point(3, 3);
            this.gbInfo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gbInfo.Size = new System.Drawing.Size(1217, 102);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Dienstbuch";
            // 
            // lblErstellerValue
            // 
            this.lblErstellerValue.AutoSize = true;
            this.lblErstellerValue.ForeColor = System.Drawing.Color.Black;
            this.lblErstellerValue.Location = new System.Drawing.Point(406, 74);
            this.lblErstellerValue.Name = "lblErstellerValue";
            this.lblErstellerValue.Size = new System.Drawing.Size(44, 13);
            this.lblErstellerValue.TabIndex = 13;
            this.lblErstellerValue.Text = "Ersteller";
            this.lblErstellerValue.Visible = false;
            // 
            // lblErsteller
            // 
            this.lblErsteller.AutoSize = true;
            this.lblErsteller.ForeColor = System.Drawing.Color.Black;
            this.lblErsteller.Location = new System.Drawing.Point(353, 74);
            this.lblErsteller.Name = "lblErsteller";
            this.lblErsteller.Size = new System.Drawing.Size(47, 13);
            this.lblErsteller.TabIndex = 12;
            this.lblErsteller.Text = "Ersteller:";
            this.lblErsteller.Visible = false;
            // 
            // lblHeaderNummer
            // 
            this.lblHeaderNummer.AutoSize = true;
            this.lblHeaderNummer.ForeColor = System.Drawing.Color.Black;
            this.lblHeaderNummer.Location = new System.Drawing.Point(30, 74);
            this.lblHeaderNummer.Name = "lblHeaderNummer";
            this.lblHeaderNummer.Size = new System.Drawing.Size(81, 13);
            this.lblHeaderNummer.TabIndex = 11;
            this.lblHeaderNummer.Text = "Einsatznummer:";
            this.lblHeaderNummer.Visible = false;
            // 
            // lblHeaderNummerValue
            // 
            this.lblHeaderNummerValue.AutoSize = true;
            this.lblHeaderNummerValue.ForeColor = System.Drawing.Color.Black;
            this.lblHeaderNummerValue.Location = new System.Drawing.Point(118, 74);
            this.lblHeaderNummerValue.Name = "lblHeaderNummerValue";
            this.lblHeaderNummerValue.Size = new System.Drawing.Size(78, 13);
            this.lblHeaderNummerValue.TabIndex = 10;
            this.lblHeaderNummerValue.Text = "Einsatznummer";
            this.lblHeaderNummerValue.Visible = false;
            // 
            // lblOrt
            // 
            this.lblOrt.AutoSize = true;
            this.lblOrt.ForeColor = System.Drawing.Color.Black;
            this.lblOrt.Location = new System.Drawing.Point(406, 20);
            this.lblOrt.Name = "lblOrt";
            this.lblOrt.Size = new System.Drawing.Size(21, 13);
            this.lblOrt.TabIndex = 9;
            this.lblOrt.Text = "Ort";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(353, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Ort:";
            // 
            // lblEnde
            // 
            this.lblEnde.AutoSize = true;
            this.lblEnde.ForeColor = System.Drawing.Color.Black;
            this.lblEnde.Location = new System.Drawing.Point(578, 48);
            this.lblEnde.Name = "lblEnde";
            this.lblEnde.Size = new System.Drawing.Size(32, 13);
            this.lblEnde.TabIndex = 7;
            this.lblEnde.Text = "Ende";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.ForeColor = System.Drawing.Color.Black;
            this.lblStart.Location = new System.Drawing.Point(406, 48);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(29, 13);
            this.lblStart.TabIndex = 6;
            this.lblStart.Text = "Start";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(537, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Ende:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(353, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Start:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(30, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Einsatzleiter:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(30, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Dienstart:";
            // 
            // lblEinsatzleiter
            // 
            this.lblEinsatzleiter.AutoSize = true;
            this.lblEinsatzleiter.ForeColor = System.Drawing.Color.Black;
            this.lblEinsatzleiter.Location = new System.Drawing.Point(118, 48);
            this.lblEinsatzleiter.Name = "lblEinsatzleiter";
            this.lblEinsatzleiter.Size = new System.Drawing.Size(63, 13);
            this.lblEinsatzleiter.TabIndex = 1;
            this.lblEinsatzleiter.Text = "Einsatzleiter";
            // 
            // lblDienstart
            // 
            this.lblDienstart.AutoSize = true;
            this.lblDienstart.ForeColor = System.Drawing.Color.Black;
            this.lblDienstart.Location = new System.Drawing.Point(118, 25);
            this.lblDienstart.Name = "lblDienstart";
            this.lblDienstart.Size = new System.Drawing.Size(49, 13);
            this.lblDienstart.TabIndex = 0;
            this.lblDienstart.Text = "Dienstart";
            // 
            // cmStripCloseTab
            // 
            this.cmStripCloseTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.cmStripCloseTab.Name = "contextMenuStrip1";
            this.cmStripCloseTab.Size = new System.Drawing.Size(126, 26);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Image = global::WelsaLia.Properties.Resources.GlobalDelete;
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // DienstbuchNeuBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1223, 811);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DienstbuchNeuBearbeiten";
            this.TabPageContextMenuStrip = this.cmStripCloseTab;
            this.Text = "DienstbuchNeuBearbeiten";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpStammdaten.ResumeLayout(false);
            this.tpStammdaten.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numEndeMinuten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndeStunden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartMinuten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartStunden)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tpEinsatzkraefte.ResumeLayout(false);
            this.tpEinsatzkraefte.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.tpFahrzeuge.ResumeLayout(false);
            this.tpFahrzeuge.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tpDokumente.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.cmStripCloseTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Top tool strip with close, close-entry and report buttons.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnClose;
        /// <summary>
        /// Close-entry button; the constructor decides whether it is visible and enabled.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbtnAbschliessen;
        /// <summary>
        /// Report drop-down filled by loadLLBerichte.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton tsbtnBerichte;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpStammdaten;
        private System.Windows.Forms.TabPage tpEinsatzkraefte;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.Label lblEnde;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblEinsatzleiter;
        private System.Windows.Forms.Label lblDienstart;
        private System.Windows.Forms.ToolStrip toolStrip2;
        /// <summary>
        /// Save button, enabled only through something_HasChanged or disabled after saving.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.Label lblHeaderStammdaten;
        /// <summary>
        /// Leader lookup field, bound through SQL set in the constructor.
        /// </summary>
        private ZenraVo.CTR.HuDatenfeldDyn hdfEinsatzleiter;
        private ZenraVo.CTR.HuDatenfeldDyn hdfNotizen;
        private ZenraVo.CTR.HuDatenfeldDyn hdfDienstart;
        private System.Windows.Forms.ToolStrip toolStrip6;
        private System.Windows.Forms.Button btnKraefteZuweisungAufheben;
        private System.Windows.Forms.Button btnKraefteZuweisen;
        /// <summary>
        /// Available personnel list; items carry the person object in Tag.
        /// </summary>
        private System.Windows.Forms.ListView lvKraefteVerfuegbar;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        /// <summary>
        /// Assigned personnel list, grouped by vehicle.
        /// </summary>
        private System.Windows.Forms.ListView lvKraefteZugewiesen;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ToolStripButton tsbtnAtemschutzBearbeiten;
        private System.Windows.Forms.ToolStripButton tsbtnOpenPersonal;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TabPage tpDokumente;
        private WelsaLia.Controls.DienstbuchDokumente dienstbuchDokumente1;
        private ZenraVo.CTR.HuDatenfeldDyn hdfStartdatum;
        private ZenraVo.CTR.HuDatenfeldDyn hdfEnddatum;
        private System.Windows.Forms.ContextMenuStrip cmStripCloseTab;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.TabPage tpFahrzeuge;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton tsbtnOpenInventar;
        /// <summary>
        /// Available inventory list, grouped by department.
        /// </summary>
        private System.Windows.Forms.ListView lvInventarVerfuegbar;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Button btnInventarZuweisungAufheben;
        private System.Windows.Forms.Button btnInventarZuweisen;
        /// <summary>
        /// Assigned inventory list with the crew strength column.
        /// </summary>
        private System.Windows.Forms.ListView lvInventarZugewiesen;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TextBox txtSucheInventarVerfuegbar;
        private System.Windows.Forms.Label lblSuchenNach;
        private System.Windows.Forms.Button btnClearSucheInventarVerfuegbar;
        private System.Windows.Forms.Button btnClearSucheInventarZugewiesen;
        private System.Windows.Forms.TextBox txtSucheInventarZugewiesen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnClearSucheKraefteVerfuegbar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSucheKraefteVerfuegbar;
        private System.Windows.Forms.Button btnClearSucheKraefteZugewiesen;
        private System.Windows.Forms.TextBox txtSucheKraefteZugewiesen;
        private System.Windows.Forms.Label label7;
        private ZenraVo.CTR.HuDatenfeldDyn hdfNummer;
        private ZenraVo.CTR.HuDatenfeldDyn hdfBemerkung;
        private ZenraVo.CTR.HuDatenfeldDyn hdfOrt;
        private ZenraVo.CTR.HuDatenfeldDyn hdfAbteilung;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// End time spinners; their changes go to numFeld_HasChanged.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numEndeMinuten;
        private System.Windows.Forms.NumericUpDown numEndeStunden;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Start time spinners; their changes go to numFeld_HasChanged.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numStartMinuten;
        private System.Windows.Forms.NumericUpDown numStartStunden;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblHeaderNummer;
        private System.Windows.Forms.Label lblHeaderNummerValue;
        private System.Windows.Forms.Label lblOrt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStripButton tsbtnInventarBearbeiten;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Label lblErstellerValue;
        private System.Windows.Forms.Label lblErsteller;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// History tab page that receives the history control.
        /// </summary>
        private System.Windows.Forms.TabPage tpHistorie;

        #endregion
    }
}
