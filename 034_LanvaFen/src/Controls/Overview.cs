/*
 * Shows a paged, sortable list of inventory inspection rows in a virtual tree, which the user
 * narrows with six dockable filter panes, a search box, a date range, option check boxes and
 * column-based selective filters. Every change of filter, page, sort or option ends in
 * fillListViewInventar. That starts a fresh BackgroundWorker, which turns the filter state into
 * comma-separated ID lists, runs one query and returns the data set to the UI thread for binding;
 * older workers are asked to cancel and their results are dropped. Form1_Load must run before any
 * of this, because it creates the filter controls, their dock panes and event subscriptions,
 * restores user settings and builds the saved-filter and report menus. The report and Excel menu
 * items run their own queries over every permitted value rather than the current filter, except
 * the current-view export, which copies the loaded page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Threading;
using System.Text.RegularExpressions;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.CTR;
using ZenraVo.ITF;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.CTR.Filter;
using ZenraVo.ICO;
using ZenraVo.Settings;
using NorveLix.BLL.Zugriff;
using LanvaFen.BLL;
using LanvaFen.Controls.Pruefung;

namespace LanvaFen.Controls
{
    /// <summary>
    /// Overview is a  DockableForm that displays a list of inventory items depending on a filter.
    /// Also the control offers several searching possibilities.
    /// </summary>
    public partial class Overview : DockContent, IContentNotifier
    {
        private InventarDB invDB;
        /// <summary>
        /// Overwritten on every mouse-down in the tree, so it always holds the button of the most
        /// recent press; nothing here starts a load from it.
        /// </summary>
        private System.Windows.Forms.MouseButtons lastPressedMouseButton;
        /// <summary>
        /// Total number of matching rows from the last completed load, read from the Anzahl column
        /// of the first result row. Together with GlobalDataPruefungen.PagingSize it yields
        /// inventarPages.
        /// </summary>
        private int inventarCount;
        /// <summary>
        /// Number of pages for the last completed load, rounded up, or 0 when nothing matched. The
        /// paging buttons compare currentInventarPageIndex against it.
        /// </summary>
        private int inventarPages;
        /// <summary>
        /// Small image laid over a toolbar icon to mark that filter as active. It is assigned in
        /// Form1_Load, so the selection handlers that use it rely on Load having run.
        /// </summary>
        private Image imgOverlay;
        /// <summary>
        /// Holds the data set of the last worker run that was not cancelled. It is written from the
        /// worker thread inside bgwGetInventar_DoWork and reset to null at the start of each run.
        /// </summary>
        private DataSet dsAktuelleExport = null;

        /// <summary>
        /// The data set currently bound to the tree, set only in bgwGetInventar_RunWorkerCompleted.
        /// It stays null until the first load finishes, so until then GetOrderBy returns its
        /// default and the current-view export has nothing to copy.
        /// </summary>
        private DataSet dsInventar = null;
        /// <summary>
        /// One view object reused for every load. The tree stays bound to it while only its Table
        /// is swapped, so the binding does not have to be rebuilt on each reload.
        /// </summary>
        private DataView viewInventar = new DataView();
        /// <summary>
        /// When true, a load asks for up to 100000 rows instead of one page, and
        /// FillListViewInventar leaves the currently shown table attached while the query runs.
        /// </summary>
        private bool isAktuelleExport = false;
        private DataSet AktuelleExport = null;
        /// <summary>
        /// One-based page number sent with every load. Filter, option and page-size changes reset
        /// it to 1; reloads after edits, sorting, rights changes or a refresh keep it.
        /// </summary>
        private int currentInventarPageIndex = 1;
        private Font fontRegular = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular);
        private Font fontBold = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
        private UserSettings oUS = null;
        /// <summary>
        /// Field initialisers read GlobalDataPruefungen.Host before the constructor body runs, so
        /// the host must be fully set up before any Overview is created.
        /// </summary>
        private Rights UserRights = GlobalDataPruefungen.Host.UserRights;
        private StandortDictionary Standorte = GlobalDataPruefungen.Host.Standorte;
        /// <summary>
        /// Every worker started by FillListViewInventar is added here and removed again in its
        /// completion handler; both the add and the remove lock on this list. KillEventHandler
        /// looks at its first entry.
        /// </summary>
        private List<BackgroundWorker> bgwInventarList = new List<BackgroundWorker>();
        private BackgroundWorker bgwGetInventar = new BackgroundWorker();

        /// <summary>
        /// Constructor
        /// </summary>
        public Overview()
        {
            // Builds the designer controls first; every following line relies on those fields
            // existing.
            InitializeComponent();

            this.Icon = Properties.Resources.prüfungen;

            //Commands
            invDB = new InventarDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);

            //Focus on Searchbox
            txtSearch.Focus();

            // The window caption and tab caption come from the localized resource set for the
            // host's culture and replace the TabText the designer assigned.
            this.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen88",GlobalDataPruefungen.Host.CultureInfo);
            this.TabText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen89",GlobalDataPruefungen.Host.CultureInfo);

            // Lets the host apply its field formatting rules to the controls just built by
            // InitializeComponent, before the events and rights below are set.
            GlobalDataPruefungen.Host.Feldformat.Format(this);

            //Events des virtualtrees
            this.virtualTree1.ContainerClicked += new System.EventHandler(virtualTree1_ContainerClicked);
            // The tree receives the user's rights here, replacing the null the designer assigned;
            // the tree uses them for its own checks.
            this.virtualTree1.UserRights = GlobalDataPruefungen.Host.UserRights;

            //Check, ob Berichte verfügbar sind
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // The per-location report entry stays visible only if a report data set with this
            // exact name exists. getScalar returns null when no row matches, and the entry is then
            // hidden.
            string query = "SELECT ID FROM MOD_BERICHTE_DATASETS WHERE Name = 'Prüfungen_nach_Standort'";
            string ID = GlobalDataPruefungen.Host.DAL.getScalar(query, dapc);
            if (ID == null)
            {
                this.tsmiAbgeschlossenAnStandort.Visible = false;
            }


        }

        #region Form-Events
        /// <summary>
        /// Reads one application-wide setting by key from TBL_Anwendung and returns its value as a
        /// string. Form1_Load uses it for the personnel-number switch, where an empty or missing
        /// value leaves the filter's default unchanged.
        /// </summary>
        private static string initField(string strFieldName)
        {
            DataAccessParameterCollection dapcApp = new DataAccessParameterCollection();
            return GlobalDataPruefungen.Host.DAL.getScalar("SELECT Wert FROM TBL_Anwendung WHERE Schluessel = '" + strFieldName + "'", dapcApp);
        }

        /// <summary>
        /// Runs once when the form loads and sets up everything the rest of the class depends on:
        /// filter controls and their dock panes, event subscriptions, the tree columns, restored
        /// user settings and the dynamic menus. The filter fields, dock panes, oUS and imgOverlay
        /// are all null until this has run.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //Datum - Voreinstellung
            Console.WriteLine("Form1_Load Start " + DateTime.Now.ToString("HH:mm:ss:fff"));
            // The date handler is detached while the defaults are assigned, so setting the two
            // dates does not start loads. Afterwards it is attached to both pickers, including the
            // end picker that the designer left without a handler. Removing a handler that was
            // never attached has no effect in C#.
            this.datetimePicker_from.OnDatumChanged -= datetimePicker_from_OnDatumChanged;
            this.datetimePicker_to.OnDatumChanged -= datetimePicker_from_OnDatumChanged;
            // The default range runs from two months back up to today. For example, a form loaded
            // on 15 May gets 15 March to 15 May. These values replace the fixed designer dates.
            this.datetimePicker_from.Datum = DateTime.Today.AddMonths(-2);
            this.datetimePicker_to.Datum = DateTime.Today;
            this.datetimePicker_from.OnDatumChanged += datetimePicker_from_OnDatumChanged;
            this.datetimePicker_to.OnDatumChanged += datetimePicker_from_OnDatumChanged;

            //Filter erzeugen

            //Standorte
            filterStandorte1 = new FilterStandorte();
            // Each filter control is bound to the host's data layer, its master data, the user's
            // rights and the current user, and is then given the host's selection colour.
            filterStandorte1.BindData(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.Standorte, GlobalDataPruefungen.Host.UserRights, GlobalDataPruefungen.CurrentUser);
            filterStandorte1.ColorSelection_1 = GlobalDataPruefungen.Host.ColorSelection_1;

            //Abteilungen
            filterAbteilungen1 = new FilterAbteilungen();
            filterAbteilungen1.BindAbteilungen(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.Abteilungen, GlobalDataPruefungen.Host.UserRights, GlobalDataPruefungen.CurrentUser);
            filterAbteilungen1.ColorSelection_1 = GlobalDataPruefungen.Host.ColorSelection_1;

            //Warengruppen
            filterWarengruppen1 = new FilterWarengruppen();
            filterWarengruppen1.BindData(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.Warengruppen, GlobalDataPruefungen.Host.UserRights, GlobalDataPruefungen.CurrentUser);
            filterWarengruppen1.ColorSelection_1 = GlobalDataPruefungen.Host.ColorSelection_1;

            
            //Personal
            filterPersonal1 = new ZenraVo.CTR.Filter.FilterPersonal();
            // The stored value must read true or false, in any letter case, because
            // Convert.ToBoolean accepts nothing else. Any other text throws during Load.
            String field = Overview.initField("ShowPersonalnummerInFilter");
            if (!String.IsNullOrEmpty(field))
            {
                filterPersonal1.ShowPersonalnummern = Convert.ToBoolean(field);
            }
            filterPersonal1.BindPersonal(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.Standorte, GlobalDataPruefungen.Host.UserRights, GlobalDataPruefungen.CurrentUser);
            filterPersonal1.ColorSelection_1 = GlobalDataPruefungen.Host.ColorSelection_1;

            //Kostenstellen
            filterKostenstellen1 = new FilterKostenstellen();
            filterKostenstellen1.BindKostenstellen(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.Kostenstellen, GlobalDataPruefungen.Host.UserRights, GlobalDataPruefungen.CurrentUser);
            filterKostenstellen1.ColorSelection_1 = GlobalDataPruefungen.Host.ColorSelection_1;

            //Pruefdefinition
            filterPruefDefinitionen = new LanvaFen.Controls.Filter.FilterPruefdefinitionen();
            // The inspection-definition filter binds without arguments, unlike the others, which
            // receive the host's collections and rights.
            filterPruefDefinitionen.BindPruefdefinitionen();

            //Panel-Controls auf DOCK setzen
            filterStandorte1.Dock = DockStyle.Fill;
            filterPersonal1.Dock = DockStyle.Fill;
            filterWarengruppen1.Dock = DockStyle.Fill;
            filterAbteilungen1.Dock = DockStyle.Fill;
            filterKostenstellen1.Dock = DockStyle.Fill;
            filterPruefDefinitionen.Dock = DockStyle.Fill;

            //Dockings für Standorte, Warengruppen und Abteilungen erzeugen
            Console.WriteLine("Form1_Load Vor createDockingFilters " + DateTime.Now.ToString("HH:mm:ss:fff"));
            // This has to follow the creation of the filter controls, which it places into dock
            // panes. It also has to come before the event wiring and settings restore below, which
            // use those panes.
            createDockingFilters();
            Console.WriteLine("Form1_Load Nach createDockingFilters " + DateTime.Now.ToString("HH:mm:ss:fff"));

            // The first status label shows today's date in the long format of the current culture.
            // The second one receives the row count after each load.
            this.statusStrip1.Items[0].Text = System.DateTime.Now.ToLongDateString();

            //Events

            //change-events
            EventsPruefungen.OnStandorteRightsChanged += new LanvaFen.EventsPruefungen.StandorteRightsChanged(GlobalDataPruefungen_OnStandorteRightsChanged);
            EventsPruefungen.OnWarengruppenRightsChanged += new LanvaFen.EventsPruefungen.WarengruppenRightsChanged(GlobalDataPruefungen_OnWarengruppenRightsChanged);
            EventsPruefungen.OnAbteilungenRightsChanged += new LanvaFen.EventsPruefungen.AbteilungenRightsChanged(GlobalDataPruefungen_OnAbteilungenRightsChanged);
            EventsPruefungen.OnKostenstellenRightsChanged += new LanvaFen.EventsPruefungen.KostenstellenRightsChanged(GlobalDataPruefungen_OnKostenstellenRightsChanged);
            // Selection events from the filter controls drive reloads. Each handler updates its
            // toolbar button and starts a load on page 1.
            this.filterStandorte1.StandortSelected += new FilterStandorte.StandortSelectedEventHandler(filterStandorte1_StandortSelected);
            this.filterStandorte1.OnDoubleClick_Event += new FilterStandorte.OnTreeView_DoubleClick(filterStandorte1_OnDoubleClick_Event);

            this.filterAbteilungen1.AbteilungSelected += new ZenraVo.CTR.Filter.FilterAbteilungen.AbteilungSelectedEventHandler(filterAbteilungen1_AbteilungSelected);
            this.filterWarengruppen1.WarengruppeSelected += new FilterWarengruppen.WarengruppeSelectedEventHandler(filterWarengruppen1_WarengruppeSelected);
            this.filterKostenstellen1.KostenstelleSelected += new FilterKostenstellen.KostenstelleSelectedEventHandler(filterKostenstellen1_KostenstelleSelected);
            this.filterPersonal1.PersonalSelected += new FilterPersonal.PersonalSelectedEventHandler(filterPersonal1_PersonalSelected);
            this.filterPruefDefinitionen.PruefDefinitionSelected += new LanvaFen.Controls.Filter.FilterPruefdefinitionen.PruefDefinitionSelectedEventHandler(filterPruefDefinitionen_PruefDefinitionSelected);



            // Assigned before any selection handler can run, because every handler overlays this
            // image on its button icon.
            imgOverlay = Properties.Resources.WarningHS;

            Console.WriteLine("Form1_Load Vor CheckPersonalRight " + DateTime.Now.ToString("HH:mm:ss:fff"));
            // Hides the personnel button, filter and separator when the user lacks the
            // showPersonal right. createDockingFilters likewise never creates the Personal pane
            // without that right.
            CheckPersonalRight();
            Console.WriteLine("Form1_Load Nach CheckPersonalRight " + DateTime.Now.ToString("HH:mm:ss:fff"));

            LanvaFen.BLL.PruefungDB PruefDB = new LanvaFen.BLL.PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);

            // The change-date menu entry needs both the schedule table and the AlterPrueftermine
            // function right; if either is missing, the entry is hidden.
            if (PruefDB.ExistsTBL_INVENTAR_PRUEFTERMIN() && GlobalDataPruefungen.Host.UserRights.hasObjectRight("Function", "open", "AlterPrueftermine"))
            {
                this.prüfterminÄndernToolStripMenuItem.Visible = true;
            }
            else { this.prüfterminÄndernToolStripMenuItem.Visible = false; }


            // Builds the tree columns before the user settings are read, so the stored tree
            // options loaded below apply to the columns that now exist.
            SetInventarColumnsPruefungen();

            int userid = GlobalDataPruefungen.CurrentUser.ID;
            // Settings are kept per user under this application key. oUS stays alive for the life
            // of the form and is written back in Form1_FormClosing.
            oUS = new UserSettings(userid, "ZENRAVO-Pruefungen");
            oUS.ReadUserSettings(GlobalDataPruefungen.Host.DAL);
            if (oUS != null)
            {
                String filtername = "Overview";
                bool bRetB = oUS.LoadOptionVirtualTree(filtername, virtualTree1);
                bool bRetBTop = oUS.LoadOptionToolStripPanelControls("Overview.ToolStrip.", toolStripContainer1.TopToolStripPanel);

                // Name of the filter pane that was active at the last close, defaulting to
                // Abteilung. An empty stored name matches no branch below and falls to the last
                // else, which also selects Abteilung.
                String sFilter = oUS.LoadOptionString("Overview.FilterName", "Abteilung");
                bool filterShow = oUS.LoadOptionBool("Overview.FilterShow", true);

                // Inside the branch below filterShow is true, so the restored pane is always set
                // to DockLeft.
                DockState visibleState = DockState.Hidden;
                if (filterShow) visibleState = DockState.DockLeft;


                if (filterShow && sFilter != null)
                {
                    if (sFilter == "Abteilung")
                    {
                        tsbtnFilterAbteilung_Click(this, new EventArgs());
                        dcAbteilungen.PanelPane.DockState = visibleState;
                    }
                    else if (sFilter == "Warengruppe")
                    {
                        tsbtnFilterWarengruppe_Click(this, new EventArgs());
                        dcWarengruppen.PanelPane.DockState = visibleState;
                    }
                    else if (sFilter == "Kostenstelle")
                    {
                        tsbtnFilterKostenstelle_Click(this, new EventArgs());
                        dcKostenstellen.PanelPane.DockState = visibleState;
                    }
                    else if (sFilter == "Standort")
                    {
                        tsbtnFilterStandort_Click(this, new EventArgs());
                        dcStandorte.PanelPane.DockState = visibleState;
                    }
                    else if (sFilter == "Personal" && GlobalDataPruefungen.Host.UserRights.hasObjectRight("Function", "open", "showPersonal"))
                    {
                        // Personal is restored only when the user has the showPersonal right,
                        // because dcPersonal exists only then. Without the right the name falls
                        // through to the final else, and Abteilung is chosen.
                        tsbtnFilterPersonal_Click(this, new EventArgs());
                        dcPersonal.PanelPane.DockState = visibleState;
                    }
                    else if (sFilter == "Pruefdefinition")
                    {
                        tsbtnFilterPruefdefinitionen_Click(this, new EventArgs());
                        dcPruefdefinitionen.PanelPane.DockState = visibleState;
                    }
                    else
                    {
                        tsbtnFilterAbteilung_Click(this, new EventArgs());
                        dcAbteilungen.PanelPane.DockState = visibleState;
                    }
                }
            }

            // Fills the open-filter drop-down with this user's saved filters; tsbSaveFilter_Click
            // rebuilds it after every save.
            loadSavedFilter();

            //LL-Berichte
            loadLLBerichte();
            // Checks the menu entry that matches the current global page size and writes that size
            // into the drop-down's caption.
            SetPagingSizeText();

            Console.WriteLine("Form1_Load Ende " + DateTime.Now.ToString("HH:mm:ss:fff"));
        }

        /// <summary>
        /// Adds a submenu of report templates of type Prüfungsübersicht to the reports drop-down,
        /// sorted by name. Each template becomes a button that holds its data set ID. A button is
        /// listed only if the user has the report right made of LLBericht. plus the template name.
        /// </summary>
        private void loadLLBerichte()
        {

            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string query = "SELECT ID, Name FROM MOD_BERICHTE_DATASETS WHERE Typ = 'Prüfungsübersicht' ORDER By Name";
            DataTable dtBerichtsvorlagen = GlobalDataPruefungen.Host.DAL.getDataTable(query, dapc);
            if (dtBerichtsvorlagen != null)
            {
                ToolStripMenuItem parentInventarlisten = new ToolStripMenuItem();

                // The parent entry is attached only when at least one template row exists. The
                // removal after the loop covers the case where rows exist but the user may open
                // none of them.
                if (dtBerichtsvorlagen.Rows.Count > 0)
                {
                    parentInventarlisten.Text = "LL Berichte";
                    parentInventarlisten.Size = new Size(158, 22);

                    this.toolStripDropDownButtonBerichte.DropDownItems.Add(parentInventarlisten);
                }
                List<ListViewItem> lviBerichtsvorlagen = new List<ListViewItem>();
                foreach (DataRow dr in dtBerichtsvorlagen.Rows)
                {
                    // The ID goes into the Tag; LLReportBtn_Click reads it back and hands it to
                    // the preview as the report to load.
                    string tag = dr["ID"].ToString();
                    string name = dr["NAME"].ToString();

                    ToolStripButton tsbutton = new ToolStripButton();
                    tsbutton.Tag = tag;
                    tsbutton.Text = name;
                    tsbutton.Click += new System.EventHandler(this.LLReportBtn_Click);
                    tsbutton.Size = new Size(158, 22);
                    // The right's name is built from the template name, so a template named
                    // Wartung needs the right LLBericht.Wartung.
                    if (GlobalDataPruefungen.Host.UserRights.hasObjectRight("Report", "open", "LLBericht." + name))
                    {
                        parentInventarlisten.DropDownItems.Add(tsbutton);
                    }
                }


                if (parentInventarlisten.DropDownItems.Count == 0)
                {
                    this.toolStripDropDownButtonBerichte.DropDownItems.Remove(parentInventarlisten);
                }

            }
        }

        /// <summary>
        /// Opens the report whose data set ID is in the clicked button's Tag in a preview, with an
        /// empty parameter table. Any exception goes to the application's error handler instead of
        /// leaving the click event.
        /// </summary>
        private void LLReportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripButton button = (ToolStripButton)sender;
                string name = button.Tag.ToString();


                // The wait form is shown and hidden again before the preview is created, so it
                // appears only briefly; DoEvents lets it paint in between.
                GlobalDataPruefungen.frmWait.setMessage("Bitte warten!");
                GlobalDataPruefungen.frmWait.Show();
                Application.DoEvents();
                Hashtable hTable = new Hashtable();
                GlobalDataPruefungen.frmWait.Hide();
                LLVorschau preview = new LLVorschau();
                preview.LoadReport(name, hTable, true);

            }
            catch (Exception Ex)
            {
                GarbeRa.GarbeRa tEx = new GarbeRa.GarbeRa(Ex.Message, GarbeRa.GarbeRaLevel.Error, Ex);
                GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                eh.Handle(tEx);
            }
        }
        #endregion

        #region Inventarliste
        /// <summary>
        /// Called first in Dispose. If bgwInventarList has entries and its first worker is still
        /// running, that worker is asked to cancel. Cancellation is cooperative and takes effect in
        /// DoWork once the query returns.
        /// </summary>
        private void KillEventHandler()
        {
            if (bgwInventarList.Count > 0)
            {
                if (bgwInventarList[0].IsBusy == true)
                {
                    bgwInventarList[0].CancelAsync();
                }
            }
        }
        private delegate void FillListViewInventarDelegate(FillListViewParameter p);

        /// <summary>
        /// Starts one background load with the given parameters. Each call creates a new worker and
        /// asks every still-busy worker to cancel. The new worker is registered in bgwInventarList
        /// before it starts, so its completion handler can find and remove it later.
        /// </summary>
        private void FillListViewInventar(FillListViewParameter pParams)
        {
            // The wait cursor is reset at the end of this method, which returns as soon as the
            // worker has started. The query itself runs under the normal cursor, and only the wait
            // form shows progress.
            Cursor.Current = Cursors.WaitCursor;
            BackgroundWorker oBackgroundWorker = new BackgroundWorker();

            oBackgroundWorker.WorkerSupportsCancellation = true;
            oBackgroundWorker.DoWork += new DoWorkEventHandler(bgwGetInventar_DoWork);
            oBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwGetInventar_RunWorkerCompleted);

            // Cancelling only marks the older workers. Their DoWork sets e.Cancel after the query,
            // and RunWorkerCompleted then ignores their results, so only the newest load reaches
            // the tree.
            foreach (BackgroundWorker oBgw in bgwInventarList)
            {
                //alle vorhandenen (Timer)BackgroundWorker canceln/beenden
                if (oBgw.IsBusy == true) oBgw.CancelAsync();
            }

            //neuen, zu diesen Daten gehörenden, (Timer)BackgroundWorker erzeugen
            lock (bgwInventarList)
            {
                bgwInventarList.Add(oBackgroundWorker);
            }

            // The wait form stays up until a load completes without being cancelled;
            // RunWorkerCompleted hides it then.
            GlobalDataPruefungen.frmWait.setMessage("Prüfungen werden ermittelt");
            GlobalDataPruefungen.frmWait.Show();

            if (!isAktuelleExport)
            {
                // Detaching the table empties the tree while the new page loads, and
                // SetInventarData attaches the new table later. The data source is assigned only
                // once, so the tree stays bound to the same view across loads.
                if (viewInventar != null) viewInventar.Table = null;
                if (this.virtualTree1.DataSource == null) this.virtualTree1.DataSource = viewInventar;
            }

            // The parameter object reaches DoWork as e.Argument.
            oBackgroundWorker.RunWorkerAsync(pParams);


            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs on a pool thread. It turns each filter's selection into a comma-separated ID list,
        /// using every value the user may see when nothing is selected, and sends these to one
        /// query together with text, paging, sort, dates and option flags. The data set and total
        /// count come back through e.Result unless the worker was cancelled in the meantime.
        /// </summary>
        private void bgwGetInventar_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker oBgw = sender as BackgroundWorker;

            FillListViewParameter p = (FillListViewParameter)e.Argument;

            List<DynamicSearchParameter> dynamicSearch = new List<DynamicSearchParameter>();


            // Location and personnel are single selections, so these dictionaries hold at most one
            // entry. The location-type dictionary and the dynamic search list are passed empty.
            StandortDictionary oFilteredStandorte = new StandortDictionary();
            if (this.filterStandorte1.SelectedStandort != null) oFilteredStandorte.Add(this.filterStandorte1.SelectedStandort.ID, this.filterStandorte1.SelectedStandort);
            PersonalDictionary oFilteredPersonals = new PersonalDictionary();
            if (this.filterPersonal1.SelectedPersonal != null) oFilteredPersonals.Add(this.filterPersonal1.SelectedPersonal.ID, this.filterPersonal1.SelectedPersonal);
            Dictionary<int, String> oFilteredStandortTypen = new Dictionary<int, string>();

            Boolean bFilteredByStandort = false;
            Boolean bFilteredByPersonal = false;
            String strFilterByStandort = null;
            // With a location selected, only its ID is used and the filtered flag is true;
            // otherwise all permitted locations are listed. In both cases
            // AddContainerToStandortListe then adds the container locations to the list.
            if (oFilteredStandorte != null && oFilteredStandorte.Count > 0)
            {
                strFilterByStandort = oFilteredStandorte.GetCSV();
                bFilteredByStandort = true;
            }
            else strFilterByStandort = GlobalDataPruefungen.Host.Standorte.get_Values_Berechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            strFilterByStandort = GlobalDataPruefungen._pruefungDB.AddContainerToStandortListe(strFilterByStandort);
            String strFilterByPersonal = null; 
            // The personnel filter is passed as a SQL fragment, not as a list: with person 42
            // selected it is " in (42) ", and without a selection it is " IS NOT NULL ".
            if (oFilteredPersonals != null && oFilteredPersonals.Count > 0)
            {
                strFilterByPersonal = " in (" + oFilteredPersonals.GetCSV() + ") ";
                bFilteredByPersonal = true;
            }
            else strFilterByPersonal = " IS NOT NULL ";
            String strFilterByAbteilung = null;
            // Departments, product groups and cost centres follow the same rule: the selection's
            // CSV if there is a selection, else every ID the user is permitted to use. An empty
            // selection therefore means all permitted values, never no rows.
            if (this.filterAbteilungen1.SelectedAbteilungen != null && this.filterAbteilungen1.SelectedAbteilungen.Count > 0) strFilterByAbteilung = this.filterAbteilungen1.SelectedAbteilungen.GetCSV();
            else strFilterByAbteilung = GlobalDataPruefungen.Host.Abteilungen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByWarengruppe = null;
            if (this.filterWarengruppen1.SelectedWarengruppen != null && this.filterWarengruppen1.SelectedWarengruppen.Count > 0) strFilterByWarengruppe = this.filterWarengruppen1.SelectedWarengruppen.GetCSV();
            else strFilterByWarengruppe = GlobalDataPruefungen.Host.Warengruppen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByKostenstelle = null;
            if (this.filterKostenstellen1.SelectedKostenstellen != null && this.filterKostenstellen1.SelectedKostenstellen.Count > 0) strFilterByKostenstelle = this.filterKostenstellen1.SelectedKostenstellen.GetCSV();
            else strFilterByKostenstelle = GlobalDataPruefungen.Host.Kostenstellen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPruefDefinition = null;
            // Inspection definitions are not checked against rights here; without a selection,
            // every definition held by GlobalDataPruefungen is included.
            if (this.filterPruefDefinitionen.SelectedPruefdefinitionen != null && this.filterPruefDefinitionen.SelectedPruefdefinitionen.Count > 0) strFilterByPruefDefinition = this.filterPruefDefinitionen.SelectedPruefdefinitionen.GetCSV();
            else strFilterByPruefDefinition = GlobalDataPruefungen.PruefDefinitionen.GetCSV();

            // These locals hide the fields of the same name. The fields themselves are written
            // only in RunWorkerCompleted, on the UI thread.
            System.Data.DataSet dsInventar = null;
            int inventarCount = 0;

            int pagingSize = 0;
            dsAktuelleExport = null;
            // A normal load asks for one page of GlobalDataPruefungen.PagingSize rows; the export
            // mode asks for up to 100000.
            if (isAktuelleExport == false) pagingSize = GlobalDataPruefungen.PagingSize;
            else pagingSize = 100000; //große Zahl

            //Prüfdatum ein oder ausgeschaltet
            
            DateTime? dtFrom = null;
            DateTime? dtTo = null;

            // Dates are sent only while the date check box is ticked and the picker is enabled.
            // CBoxDatum_Click keeps both in step, so normally both dates are sent or neither is.
            if (CBoxDatum.Checked)
            {
                if (datetimePicker_from.Enabled) dtFrom = this.datetimePicker_from.Datum;
                if (datetimePicker_to.Enabled) dtTo = this.datetimePicker_to.Datum;
            }

            // Search text containing an apostrophe is replaced by an empty string, so the query
            // runs without a text condition. For example, A'B returns the same rows as an empty
            // box.
            if (p.Bezeichnung != null && p.Bezeichnung.Trim().Length > 0)
            {
                if (p.Bezeichnung.Contains("'"))
                {
                    p.Bezeichnung = string.Empty;
                }
            }

            // The option check boxes are read on the worker thread at the moment the query is
            // built; later clicks start their own loads.
            bool bTerminiertUeberfaellig = cbTerminiertUeberfaellig.Checked;
            bool bBerechnetUeberfaellig = cbBerechnetUeberfaellig.Checked;
            bool bAnstehendePruefungen = cbAnstehendePruefungen.Checked;
            bool bUeberfaelligeImmerAnzeigen = cbUeberfaelligeImmerAnzeigen.Checked;

            // The worker itself is passed to the query, along with the tree's selective search
            // parameters and the current user ID.
            dsInventar = GlobalDataPruefungen._pruefungDB.GetInventarPruefungenBackGroundWorker(false, strFilterByAbteilung, strFilterByWarengruppe, strFilterByStandort, bFilteredByStandort, strFilterByKostenstelle, strFilterByPersonal, bFilteredByPersonal, strFilterByPruefDefinition, p.Bezeichnung, this.checkBoxInaktiveInventare.Checked, oFilteredStandortTypen, dynamicSearch, pagingSize, p.PageIndex, p.OrderBy, p.OrderByDirection, GlobalDataPruefungen.Host.UserRights, oBgw, dtFrom, dtTo, bTerminiertUeberfaellig, bBerechnetUeberfaellig, bAnstehendePruefungen, bUeberfaelligeImmerAnzeigen, this.virtualTree1.SelectedSuchparameter, GlobalDataPruefungen.CurrentUser.ID);

            // Each result row carries the total match count in its Anzahl column, so the first row
            // gives the count across all pages. With no rows, or without that column, the count
            // stays 0.
            if (dsInventar.Tables.Count > 0)
            {
                if (dsInventar.Tables.Contains("TBL_INVENTAR"))
                {
                    DataTable dtResult = dsInventar.Tables["TBL_INVENTAR"];
                    if (dtResult != null)
                    {
                        if (dtResult.Rows.Count > 0)
                        {
                            if (dtResult.Columns.Contains("Anzahl"))
                            {
                                String sCountResult = dtResult.Rows[0]["Anzahl"].ToString();
                                Int32.TryParse(sCountResult, out inventarCount);
                                toolStripStatusLabel2.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen90",GlobalDataPruefungen.Host.CultureInfo) + inventarCount.ToString();
                            }
                        }
                    }
                }
            }
            // Cancellation is checked only after the query returns. A cancelled run sets e.Cancel
            // and produces no result; otherwise the result pairs the data set with the count, and
            // dsAktuelleExport keeps the data set.
            if (oBgw.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                if (e.Cancel == false) e.Result = new GetInventarResult(dsInventar, inventarCount);
                dsAktuelleExport = dsInventar;
            }
        }
        private delegate void setInventarDataDelegate();
        /// <summary>
        /// Runs on the UI thread through the tree's Invoke. It binds the first table of the newly
        /// stored data set to the shared view and removes any background image from the tree.
        /// </summary>
        private void SetInventarData()
        {
            viewInventar.Table = dsInventar.Tables[0];
            if (this.virtualTree1.BackgroundImage != null) this.virtualTree1.BackgroundImage = null;
        }

        /// <summary>
        /// Runs once for every worker, cancelled or not. For a run that was not cancelled it stores
        /// the data and count, updates the status text and paging controls, binds the data and
        /// hides the wait form. In every case the worker is removed from bgwInventarList.
        /// </summary>
        private void bgwGetInventar_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == false)
            {
                if (bgwGetInventar.IsBusy == false)
                {
                    GetInventarResult iResult = (GetInventarResult)e.Result;
                    dsInventar = iResult.DSInventar;
                    inventarCount = iResult.InventarCount;
                    this.statusStrip1.Items[1].Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen90",GlobalDataPruefungen.Host.CultureInfo) + inventarCount;
                    // The page count is the count divided by the page size, rounded up: 230 rows
                    // at 100 per page give 2, plus 1 for the remaining 30, so 3 pages. A count of
                    // 0 gives 0 pages, shown as 0 / 0.
                    inventarPages = inventarCount / GlobalDataPruefungen.PagingSize;
                    if ((inventarCount % GlobalDataPruefungen.PagingSize) > 0) inventarPages++;

                    if (inventarPages < 1) tslblPaging.Text = "0 / " + inventarPages;
                    else tslblPaging.Text = currentInventarPageIndex + " / " + inventarPages;

                    // The next button is enabled only below the last page, and the previous button
                    // only above page 1; on page 3 of 3 only previous is active.
                    if (currentInventarPageIndex < inventarPages)
                    {
                        this.tsbtnPagingRight.Enabled = true;
                    }
                    else
                    {
                        this.tsbtnPagingRight.Enabled = false;
                    }

                    if (currentInventarPageIndex > 1)
                    {
                        this.tsbtnPagingLeft.Enabled = true;
                    }
                    else
                    {
                        this.tsbtnPagingLeft.Enabled = false;
                    }
                    // A load can finish after the tree has started disposing; binding is skipped
                    // then.
                    if (!virtualTree1.Disposing && !virtualTree1.IsDisposed)
                    {
                        virtualTree1.Invoke(new setInventarDataDelegate(SetInventarData));
                    }
                    GlobalDataPruefungen.frmWait.Hide();
                }
            }
            lock (bgwInventarList)
            {
                bgwInventarList.Remove((BackgroundWorker)sender);
            }
        }
        #endregion

        #region Standortauswahl

        /// <summary>
        /// The filter controls, created in Form1_Load and null before it. DisposeEventHandler
        /// checks filterStandorte1 to see whether Load has run.
        /// </summary>
        private FilterStandorte filterStandorte1 = null;
        private FilterAbteilungen filterAbteilungen1 = null;
        private FilterWarengruppen filterWarengruppen1 = null;
        private FilterKostenstellen filterKostenstellen1 = null;
        private LanvaFen.Controls.Filter.FilterPruefdefinitionen filterPruefDefinitionen = null;
        private ZenraVo.CTR.Filter.FilterPersonal filterPersonal1 = null;
        /// <summary>
        /// Name of the saved filter last saved or opened. It prefills the save dialog and is
        /// cleared when all filters are removed.
        /// </summary>
        private string sActSavedFiltername = "";
        /// <summary>
        /// creator of docks for filtering and setting the standard docktargets
        /// </summary>
        private DockContent dcAbteilungen = null;
        private DockContent dcWarengruppen = null;
        private DockContent dcKostenstellen = null;
        private DockContent dcStandorte = null;
        private DockContent dcPersonal = null;
        private DockContent dcPruefdefinitionen = null;
        /// <summary>
        /// Wraps each filter control in its own DockContent on dockPanel1, each one docked left and
        /// fixed there. panelMain goes into a document DockContent that fills the rest. The
        /// Personal pane is created only with the showPersonal right, so dcPersonal can be null.
        /// </summary>
        private void createDockingFilters()
        {
            //Abteilungen
            this.dcAbteilungen = new DockContent();
            this.dcAbteilungen.Controls.Add(filterAbteilungen1);
            this.dcAbteilungen.DockAreas = DockAreas.DockLeft;
            this.dcAbteilungen.AllowEndUserDocking = false;
            this.dcAbteilungen.TabText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen91",GlobalDataPruefungen.Host.CultureInfo);
            // Pane icons are made from resource bitmaps through GetHicon; only the personnel pane
            // uses an icon resource directly.
            this.dcAbteilungen.Icon = Icon.FromHandle((Properties.Resources.f_folder).GetHicon());
            // The VisibleChanged handler is attached after Show, so showing the pane here does not
            // run it.
            this.dcAbteilungen.Show(dockPanel1, DockState.DockLeft);
            this.dcAbteilungen.Font = new Font("Microsoft Sans Serif", (float)8.25);
            this.dcAbteilungen.VisibleChanged += new EventHandler(dcAbteilungen_VisibleChanged);
            this.dcAbteilungen.CloseButton = false;

            //Warengruppen
            this.dcWarengruppen = new DockContent();
            this.dcWarengruppen.Controls.Add(filterWarengruppen1);
            this.dcWarengruppen.DockAreas = DockAreas.DockLeft;
            this.dcWarengruppen.AllowEndUserDocking = false;
            this.dcWarengruppen.TabText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen92",GlobalDataPruefungen.Host.CultureInfo);
            this.dcWarengruppen.Icon = Icon.FromHandle((Properties.Resources.f_chart_organisation).GetHicon());
            this.dcWarengruppen.Show(dockPanel1, DockState.DockLeft);
            this.dcWarengruppen.Font = new Font("Microsoft Sans Serif", (float)8.25);
            this.dcWarengruppen.VisibleChanged += new EventHandler(dcWarengruppen_VisibleChanged);
            this.dcWarengruppen.CloseButton = false;

            //Kostenstellen
            this.dcKostenstellen = new DockContent();
            this.dcKostenstellen.Controls.Add(filterKostenstellen1);
            this.dcKostenstellen.DockAreas = DockAreas.DockLeft;
            this.dcKostenstellen.AllowEndUserDocking = false;
            this.dcKostenstellen.TabText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen93",GlobalDataPruefungen.Host.CultureInfo);
            this.dcKostenstellen.Icon = Icon.FromHandle((Properties.Resources.f_money).GetHicon());
            this.dcKostenstellen.Show(dockPanel1, DockState.DockLeft);
            this.dcKostenstellen.Font = new Font("Microsoft Sans Serif", (float)8.25);
            this.dcKostenstellen.VisibleChanged += new EventHandler(dcKostenstellen_VisibleChanged);
            this.dcKostenstellen.CloseButton = false;

            //Standorte
            this.dcStandorte = new DockContent();
            this.dcStandorte.Controls.Add(filterStandorte1);
            this.dcStandorte.DockAreas = DockAreas.DockLeft;
            this.dcStandorte.AllowEndUserDocking = false;
            this.dcStandorte.TabText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen94",GlobalDataPruefungen.Host.CultureInfo);
            this.dcStandorte.Icon = Icon.FromHandle((Properties.Resources.f_house).GetHicon());
            this.dcStandorte.Show(dockPanel1, DockState.DockLeft);
            this.dcStandorte.Font = new Font("Microsoft Sans Serif", (float)8.25);
            this.dcStandorte.VisibleChanged += new EventHandler(dcStandorte_VisibleChanged);
            this.dcStandorte.CloseButton = false;


            //Personal, wenn das Recht vorhanden ist.
            if (GlobalDataPruefungen.Host.UserRights.hasObjectRight("Function", "open", "showPersonal"))
            {
                this.dcPersonal = new DockContent();
                this.dcPersonal.Controls.Add(filterPersonal1);
                this.dcPersonal.DockAreas = DockAreas.DockLeft;
                this.dcPersonal.AllowEndUserDocking = false;
                this.dcPersonal.TabText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen95",GlobalDataPruefungen.Host.CultureInfo);
                dcPersonal.Icon = Properties.Resources.Mann;
                this.dcPersonal.Show(dockPanel1, DockState.DockLeft);
                this.dcPersonal.Font = new Font("Microsoft Sans Serif", (float)8.25);
                this.dcPersonal.VisibleChanged += new EventHandler(dcPersonal_VisibleChanged);
                this.dcPersonal.CloseButton = false;
            }

            //Pruefdefinition
            this.dcPruefdefinitionen = new DockContent();
            this.dcPruefdefinitionen.Controls.Add(filterPruefDefinitionen);
            this.dcPruefdefinitionen.DockAreas = DockAreas.DockLeft;
            this.dcPruefdefinitionen.AllowEndUserDocking = false;
            this.dcPruefdefinitionen.TabText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen96",GlobalDataPruefungen.Host.CultureInfo);
            this.dcPruefdefinitionen.Icon = Icon.FromHandle((Properties.Resources.pruefdef_aktiv).GetHicon());
            this.dcPruefdefinitionen.Show(dockPanel1, DockState.DockLeft);
            this.dcPruefdefinitionen.Font = new Font("Microsoft Sans Serif", (float)8.25);
            this.dcPruefdefinitionen.VisibleChanged += new EventHandler(dcPruefdefinitionen_VisibleChanged);
            this.dcPruefdefinitionen.CloseButton = false;

            // All panes are stacked in the left dock area; Activate brings the departments pane to
            // the front.
            this.dcAbteilungen.Activate();


            // panelMain is moved out of the tool strip container into this document content, so
            // the list fills the document area to the right of the filter panes.
            DockContent dcMain = new DockContent();
            dcMain.Controls.Add(this.panelMain);
            dcMain.DockAreas = DockAreas.Document;
            this.panelMain.Dock = DockStyle.Fill;
            dcMain.AllowEndUserDocking = false;
            dcMain.Show(dockPanel1, DockState.Document);
        }

        #endregion

        #region FilterEvents
        /// <summary>
        /// Updates the cost-centre button for the new selection, then reloads from page 1. With one
        /// item the tooltip names it. With several, the names are joined with commas and the
        /// trailing comma is cut, so A and B give A,B. With none, the plain caption and icon
        /// return.
        /// </summary>
        private void filterKostenstellen1_KostenstelleSelected(object sender, EventArgs e)
        {
            Kostenstelle[] oKostens = filterKostenstellen1.SelectedKostenstellenSorted;
            if (oKostens.Length != 0)
            {
                if (oKostens.Length == 1)
                {
                    this.tsbtnFilterKostenstelle.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen97",GlobalDataPruefungen.Host.CultureInfo) + oKostens[0].Bezeichnung;
                    this.tsbtnFilterKostenstelle.Image = Overlay.getOverlayedImage(Properties.Resources.f_money, this.imgOverlay);
                }
                else
                {
                    StringBuilder s = new StringBuilder();
                    for (int i = 0; i < oKostens.Length; i++)
                    {
                        s.Append(oKostens[i].Bezeichnung);
                        s.Append(",");
                    }
                    string text = s.ToString();
                    this.tsbtnFilterKostenstelle.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen97",GlobalDataPruefungen.Host.CultureInfo) + text.Substring(0, text.Length - 1);
                    this.tsbtnFilterKostenstelle.Image = Overlay.getOverlayedImage(Properties.Resources.f_money, this.imgOverlay);
                }
            }
            else
            {
                this.tsbtnFilterKostenstelle.Image = Properties.Resources.f_money;
                this.tsbtnFilterKostenstelle.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen93",GlobalDataPruefungen.Host.CultureInfo);
            }

            currentInventarPageIndex = 1;
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        /// <summary>
        /// A selected location puts its name into the tooltip and overlays the icon; clearing the
        /// selection restores both. The reload starts from page 1.
        /// </summary>
        private void filterStandorte1_StandortSelected(object sender, EventArgs e)
        {
            if (filterStandorte1.SelectedStandort != null)
            {
                this.tsbtnFilterStandort.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen98",GlobalDataPruefungen.Host.CultureInfo) + filterStandorte1.SelectedStandort.Bezeichnung;
                this.tsbtnFilterStandort.Image = Overlay.getOverlayedImage(Properties.Resources.f_house, this.imgOverlay);
            }
            else
            {
                this.tsbtnFilterStandort.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen94",GlobalDataPruefungen.Host.CultureInfo);
                this.tsbtnFilterStandort.Image = Properties.Resources.f_house;
            }

            currentInventarPageIndex = 1;
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        /// <summary>
        /// The personnel tooltip uses the person's ToString. The icon is made from an icon resource
        /// converted to a bitmap, with or without the overlay.
        /// </summary>
        private void filterPersonal1_PersonalSelected(object sender, EventArgs e)
        {
            if (filterPersonal1.SelectedPersonal != null)
            {
                this.tsbtnFilterPersonal.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen99",GlobalDataPruefungen.Host.CultureInfo) + filterPersonal1.SelectedPersonal.ToString();
                this.tsbtnFilterPersonal.Image = Overlay.getOverlayedImage(Properties.Resources.Mann2.ToBitmap(), this.imgOverlay);
            }
            else
            {
                this.tsbtnFilterPersonal.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen95",GlobalDataPruefungen.Host.CultureInfo);
                this.tsbtnFilterPersonal.Image = Properties.Resources.Mann2.ToBitmap();
            }

            currentInventarPageIndex = 1;
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        /// <summary>
        /// Product groups follow the same pattern as the cost-centre handler: one name, a
        /// comma-joined list or the plain caption, then a reload from page 1.
        /// </summary>
        private void filterWarengruppen1_WarengruppeSelected(object sender, EventArgs e)
        {
            Warengruppe[] oWarengruppen = filterWarengruppen1.SelectedWarengruppenSorted;
            if (oWarengruppen.Length != 0)
            {
                if (oWarengruppen.Length == 1)
                {
                    this.tsbtnFilterWarengruppe.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen100",GlobalDataPruefungen.Host.CultureInfo) + oWarengruppen[0].Bezeichnung;
                    this.tsbtnFilterWarengruppe.Image = Overlay.getOverlayedImage(Properties.Resources.f_chart_organisation, this.imgOverlay);
                }
                else
                {
                    StringBuilder s = new StringBuilder();
                    for (int i = 0; i < oWarengruppen.Length; i++)
                    {
                        s.Append(oWarengruppen[i].Bezeichnung);
                        s.Append(",");
                    }
                    string text = s.ToString();
                    this.tsbtnFilterWarengruppe.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen100",GlobalDataPruefungen.Host.CultureInfo) + text.Substring(0, text.Length - 1);
                    this.tsbtnFilterWarengruppe.Image = Overlay.getOverlayedImage(Properties.Resources.f_chart_organisation, this.imgOverlay);
                }
            }
            else
            {
                this.tsbtnFilterWarengruppe.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen92",GlobalDataPruefungen.Host.CultureInfo);
                this.tsbtnFilterWarengruppe.Image = Properties.Resources.f_chart_organisation;
            }

            currentInventarPageIndex = 1;
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        private void filterAbteilungen1_AbteilungSelected(object sender, EventArgs e)
        {
            Abteilung[] oAbteilungen = filterAbteilungen1.SelectedAbteilungenSorted;

            // The chosen departments are passed to the personnel filter before the reload, so the
            // personnel filter receives the same department selection.
            this.filterPersonal1.FilteredAbteilungen = this.filterAbteilungen1.SelectedAbteilungen;

            if (oAbteilungen.Length != 0)
            {
                if (oAbteilungen.Length == 1)
                {
                    this.tsbtnFilterAbteilung.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen101",GlobalDataPruefungen.Host.CultureInfo) + oAbteilungen[0].Bezeichnung;
                    this.tsbtnFilterAbteilung.Image = Overlay.getOverlayedImage(Properties.Resources.f_folder, this.imgOverlay);
                }
                else
                {
                    StringBuilder s = new StringBuilder();
                    for (int i = 0; i < oAbteilungen.Length; i++)
                    {
                        s.Append(oAbteilungen[i].Bezeichnung);
                        s.Append(",");
                    }
                    string text = s.ToString();
                    this.tsbtnFilterAbteilung.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen101",GlobalDataPruefungen.Host.CultureInfo) + text.Substring(0, text.Length - 1);
                    this.tsbtnFilterAbteilung.Image = Overlay.getOverlayedImage(Properties.Resources.f_folder, this.imgOverlay);
                }
            }
            else
            {
                this.tsbtnFilterAbteilung.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen91",GlobalDataPruefungen.Host.CultureInfo);
                this.tsbtnFilterAbteilung.Image = Properties.Resources.f_folder;
            }

            currentInventarPageIndex = 1;
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        /// <summary>
        /// The inspection-definition tooltip is built inline in German from each definition's
        /// Beschreibung; only the empty case uses the resource text.
        /// </summary>
        private void filterPruefDefinitionen_PruefDefinitionSelected(object sender, EventArgs e)
        {
            LanvaFen.BLL.PruefDefinition[] oPruefdefinition = filterPruefDefinitionen.SelectedPruefdefinitionenSorted;

            if (oPruefdefinition.Length != 0)
            {
                string tooltip = "";
                if (oPruefdefinition.Length == 1)
                {
                    tooltip = "Prüfdefinition - Ausgewählt: " + oPruefdefinition[0].Beschreibung;
                }
                else
                {
                    StringBuilder s = new StringBuilder();
                    for (int i = 0; i < oPruefdefinition.Length; i++)
                    {
                        s.Append(oPruefdefinition[i].Beschreibung);
                        s.Append(",");
                    }
                    string text = s.ToString();
                    tooltip = "Prüfdefinitionen - Ausgewählt: " + text.Substring(0, text.Length - 1);
                }

                this.tsbtnFilterPruefdefinitionen.ToolTipText = tooltip;
                this.tsbtnFilterPruefdefinitionen.Image = Overlay.getOverlayedImage(Properties.Resources.pruefdef_aktiv, this.imgOverlay);
            }
            else
            {
                this.tsbtnFilterPruefdefinitionen.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen102",GlobalDataPruefungen.Host.CultureInfo);
                this.tsbtnFilterPruefdefinitionen.Image = Properties.Resources.pruefdef_aktiv;
            }

            currentInventarPageIndex = 1;
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        /// <summary>
        /// When a filter pane becomes visible, the matching toolbar click handler checks its
        /// button, unchecks the others and activates the pane, so the toolbar and the panes stay in
        /// step. Hiding a pane changes nothing.
        /// </summary>
        private void dcPruefdefinitionen_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dc = (DockContent)sender;
            if (dc.Visible) this.tsbtnFilterPruefdefinitionen_Click(sender, e);
        }

        private void dcPersonal_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dc = (DockContent)sender;
            if (dc.Visible) this.tsbtnFilterPersonal_Click(sender, e);
        }

        private void dcStandorte_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dc = (DockContent)sender;
            if (dc.Visible) this.tsbtnFilterStandort_Click(sender, e);
        }

        private void dcKostenstellen_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dc = (DockContent)sender;
            if (dc.Visible) this.tsbtnFilterKostenstelle_Click(sender, e);
        }

        private void dcWarengruppen_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dc = (DockContent)sender;
            if (dc.Visible) this.tsbtnFilterWarengruppe_Click(sender, e);
        }

        private void dcAbteilungen_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dc = (DockContent)sender;
            if (dc.Visible) this.tsbtnFilterAbteilung_Click(sender, e);
        }
        #endregion

        #region DataEvents
        /// <summary>
        /// Public entry point for schedule changes made elsewhere: reloads the current page with
        /// the current text, sort and filters.
        /// </summary>
        public void PruefterminChanged(object sender, EventArgs e)
        {
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        /// <summary>
        /// Patches one row of the loaded table in place instead of reloading. The row is found by
        /// its ID, so items not on the current page are ignored. A container change becomes true or
        /// false depending on whether the new list has entries. A status becomes its ID. Any other
        /// value is written as is, or as DBNull when null.
        /// </summary>
        public void InventarChanged_Daten(object sender, Inventar.ChangedEventArgs e)
        {

            // Rows.Find needs a primary key on TBL_INVENTAR and a data set that has already been
            // loaded.
            DataRow r = dsInventar.Tables["TBL_INVENTAR"].Rows.Find(e.ID);
            if (r != null)
            {
                
                if (e.Spalte == Inventar.ChangedEventArgs.SpalteEnum.Container)
                {
                    List<ZenraVo.BLL.Container> oContainer = (List<ZenraVo.BLL.Container>)e.Wert;
                    // The column name is taken from the enum member's name, so each member must
                    // match a column of the table.
                    if (oContainer.Count > 0) r[e.Spalte.ToString()] = true; else r[e.Spalte.ToString()] = false;
                }
                else if (e.Spalte == Inventar.ChangedEventArgs.SpalteEnum.Status)
                {
                    r[e.Spalte.ToString()] = ((InventarStatus)e.Wert).ID;
                }
                else
                {
                    if (e.Wert != null) r[e.Spalte.ToString()] = e.Wert; else r[e.Spalte.ToString()] = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Cost-centre rights changed: the rights are reloaded, the filter control refreshes and
        /// the current page reloads.
        /// </summary>
        private void GlobalDataPruefungen_OnKostenstellenRightsChanged(object sender, EventArgs e)
        {
            GlobalDataPruefungen.Host.UserRights.refreshRights();
            filterKostenstellen1.Rights_wereChanged();
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        private void GlobalDataPruefungen_OnWarengruppenRightsChanged(object sender, EventArgs e)
        {
            GlobalDataPruefungen.Host.UserRights.refreshRights();
            filterWarengruppen1.Rights_wereChanged();
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }
        private void GlobalDataPruefungen_OnStandorteRightsChanged(object sender, EventArgs e)
        {
            GlobalDataPruefungen.Host.UserRights.refreshRights();
            filterStandorte1.Rights_wereRefreshed();
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        /// <summary>
        /// Department rights changed: the filter control refreshes its rights view and the current
        /// page reloads.
        /// </summary>
        private void GlobalDataPruefungen_OnAbteilungenRightsChanged(object sender, EventArgs e)
        {
            filterAbteilungen1.Rights_wereRefreshed();
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }
        #endregion

        #region Inventarlisten

        /// <summary>
        /// When the tree reports a container click with a Standort as sender, the details of the
        /// inventory item behind its first container open; other senders are ignored.
        /// </summary>
        private void virtualTree1_ContainerClicked(object sender, EventArgs e)
        {
            if (sender is Standort)
            {
                Standort s = (Standort)sender;
                ServicesPruefungen.CreateContent_InventarDetails(s.Container[0].InventarID);
            }
        }
        /// <summary>
        /// Double-clicking a location in the filter opens the inventory item behind it, but only if
        /// that location is a container.
        /// </summary>
        private void filterStandorte1_OnDoubleClick_Event(object sender, EventArgs e)
        {
            if (filterStandorte1.SelectedStandort != null)
            {
                if (filterStandorte1.SelectedStandort.IstContainer)
                {
                    ZenraVo.BLL.Container c = filterStandorte1.SelectedStandort.Container[0];
                    ServicesPruefungen.CreateContent_InventarDetails(c.InventarID);
                }

            }
        }
        /// <summary>
        /// Enter decides what the search text means. Empty text reloads the list, and text with an
        /// apostrophe does nothing. Otherwise the text is tried as an inventory number, then as a
        /// location code, and, with a PO prefix, as a personnel code. When none of these gives a
        /// usable object, it becomes a text search from page 1.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            Regex r = new Regex(@"[^']");
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtSearch.Text.Length == 0)
                {
                    btnClearTextfilter.Image = Properties.Resources.Filter2HS;
                    fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
                }
                else
                {
                    btnClearTextfilter.Image = Properties.Resources.FilterEntfernen;

                    if (!this.txtSearch.Text.Trim().Contains("'"))
                    {
                        string strSearchSingleInventar = this.txtSearch.Text.Trim();

                        // An exact inventory number opens that item's details, provided the user
                        // has the inventory right and may open at least one of the item's
                        // locations.
                        if (GlobalDataPruefungen._pruefungDB.ExistsInventarNummer20(strSearchSingleInventar))
                        {
                            InventarDB iDB = new InventarDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
                            Inventar oInventar = iDB.getInventar(strSearchSingleInventar, GlobalDataPruefungen.Host.Warengruppen, GlobalDataPruefungen.Host.Abteilungen, GlobalDataPruefungen.Host.Kostenstellen);
                            List<InventarStandort> iStandorte = iDB.getStandorteByInventar(oInventar.ID);

                            bool hasRight = true;

                            hasRight = GlobalDataPruefungen.Host.UserRights.hasInventarRight(oInventar);

                            if (hasRight)
                            {
                                // Each pass resets hasRight, so it ends true if any location
                                // qualifies, either through the open right or by being a
                                // container. With locations 5 (no right) and 8 (a container), the
                                // loop stops at 8 with true. With no locations, the inventory
                                // right alone decides.
                                foreach (InventarStandort iStandort in iStandorte)
                                {
                                    hasRight = false;
                                    if (GlobalDataPruefungen.Host.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", iStandort.StandortID.ToString()) || GlobalDataPruefungen.Host.Standorte[iStandort.StandortID].IstContainer)
                                    {
                                        hasRight = true;
                                        break;
                                    }
                                }
                            }

                            if (hasRight)
                            {
                                ServicesPruefungen.CreateContent_InventarDetails(oInventar.ID, "Prüftermine");
                                // The box is emptied after a successful jump, which also sets its
                                // colour back to white through txtSearch_TextChanged.
                                txtSearch.Text = "";
                            }
                            else
                            {
                                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen103",GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen104",GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                        }
                        else
                        {
                            // The resolver tries to read the text as a location code. A Standort
                            // result is applied as the location filter, and the box is cleared.
                            StandortResolver sr = new StandortResolver(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.StandortDefinitionen, GlobalDataPruefungen.Host.Standorte);
                            Object o = sr.resolve(strSearchSingleInventar);
                            bool bError = false;
                            if (o != null)
                            {
                                Type t = o.GetType();
                                if (t == typeof(Standort))
                                {
                                    Standort s = (Standort)o;
                                    this.txtSearch.Text = "";
                                    this.filterStandorte1.SelectedStandort = s;
                                }
                                else bError = true;
                            }
                            else if (strSearchSingleInventar.StartsWith("PO"))
                            {
                                // The two-character prefix is cut off before resolving, so PO123
                                // is looked up as 123.
                                strSearchSingleInventar = strSearchSingleInventar.Substring(2);
                                PersonalResolver pr = new PersonalResolver(GlobalDataPruefungen.Host.DAL);
                                o = pr.resolve(strSearchSingleInventar);
                                bError = false;
                            }
                            if (o != null)
                            {
                                Type t = o.GetType();
                                if (t == typeof(Personal))
                                {
                                    ZenraVo.BLL.Personal p = (Personal)o;
                                    this.filterPersonal1.SelectedPersonal = p;
                                }
                                else bError = true;
                            }
                            else
                            {
                                bError = true;
                            }

                            // Text that resolved to nothing usable becomes the search text: the
                            // clear button gets the overlay and the list reloads from page 1 with
                            // the trimmed text.
                            if (bError)
                            {
                                currentInventarPageIndex = 1;
                                this.btnClearTextfilter.Image = Overlay.getOverlayedImage(Properties.Resources.Filter2HS, this.imgOverlay);
                                fillListViewInventar(this.txtSearch.Text.Trim(), currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
                            }
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Opens the inventory details for the selected row. Inventory rows carry the ID directly.
        /// Location child rows are mapped to their parent inventory row through the
        /// TBL_INVENTARTBL_STANDORTE relation.
        /// </summary>
        private void virtualTree1_CellDoubleClick(object sender, EventArgs e)
        {
            if (virtualTree1.SelectedItems.Count > 0)
            {
                DataRow r = (DataRow)virtualTree1.SelectedItem;
                if (r.Table.TableName == "TBL_INVENTAR")
                {
                    if (r["ID"] != DBNull.Value)
                    {
                        ServicesPruefungen.CreateContent_InventarDetails(Convert.ToInt32(r["ID"]), "Prüftermine");
                    }
                }
                else if (r.Table.TableName == "TBL_STANDORTE")
                {
                    r = r.GetParentRow(r.Table.DataSet.Relations["TBL_INVENTARTBL_STANDORTE"]);
                    ServicesPruefungen.CreateContent_InventarDetails(Convert.ToInt32(r["ID"]), "Prüftermine");
                }
            }
        }

        /// <summary>
        /// Shades rows gray: top-level rows only when they have children, deeper rows always. The
        /// style is copied before its colour is changed, so the shared style stays untouched. The
        /// search box takes the focus on every row request.
        /// </summary>
        private void virtualTree1_GetRowData(object sender, Infralution.Controls.VirtualTree.GetRowDataEventArgs e)
        {
            if (e.Row.Level == 1) //Hier nur Parentbeziehungen einfärben, damit die Childs noch farbige Hintergründe (langes Feld) haben können
            {
                if (e.Row.NumChildren > 0)
                {
                    Infralution.Controls.Style oStyle = new Infralution.Controls.Style(e.RowData.EvenStyle);
                    oStyle.BackColor = Color.Gainsboro;
                    e.RowData.EvenStyle = oStyle;
                    e.RowData.OddStyle = oStyle;
                }
            }
            else if (e.Row.Level > 1)
            {
                Infralution.Controls.Style oStyle = new Infralution.Controls.Style(e.RowData.EvenStyle);
                oStyle.BackColor = Color.Gainsboro;
                e.RowData.EvenStyle = oStyle;
                e.RowData.OddStyle = oStyle;
            }

            txtSearch.Focus();
        }
        /// <summary>
        /// Fills a cell from its row binding, then replaces the IDs in four columns with the
        /// objects they refer to, so the cell shows a name instead of a number. A lookup that finds
        /// nothing empties the cell.
        /// </summary>
        private void virtualTree1_GetCellData(object sender, Infralution.Controls.VirtualTree.GetCellDataEventArgs e)
        {
            Infralution.Controls.VirtualTree.RowBinding rb = virtualTree1.GetRowBinding(e.Row);
            if (rb != null)
            {
                rb.GetCellData(e.Row, e.Column, e.CellData);

                // StandortID is read according to StandortTyp. S means a location from the host
                // collection, and P a person from the personnel store; any other type keeps the
                // raw value. The value -1 is shown as Verteilt.
                if (e.Column.DataField.Equals("StandortID"))
                {
                    if (e.CellData.Value != null)
                    {
                        if (e.CellData.Value.ToString().Length >0)
                        {
                            if (!e.CellData.Value.ToString().Equals("-1"))
                            {
                                Int32 ID = Convert.ToInt32(e.CellData.Value);

                                if (ID >= 0)
                                {
                                    DataRow r = (DataRow)e.Row.Item;
                                    if (r["StandortTyp"].ToString().Equals("S"))
                                    {
                                        if (GlobalDataPruefungen.Host.Standorte.Contains(ID)) e.CellData.Value = GlobalDataPruefungen.Host.Standorte[ID];
                                        else e.CellData.Value = null;
                                    }
                                    else if (r["StandortTyp"].ToString().Equals("P"))
                                    {
                                        ZenraVo.BLL.Personal oP = GlobalDataPruefungen.DBPersonal.GetPersonal(ID);
                                        if (oP != null) e.CellData.Value = oP;
                                        else e.CellData.Value = null;
                                    }
                                    else
                                    {
                                        //Wert, wenn UNVERTEILT = -1
                                    }
                                }
                            }
                            else
                            {
                                e.CellData.Value = "Verteilt";
                            }
                        }
                    }
                }
                else if (e.Column.DataField.Equals("AbteilungsID"))
                {
                    // Department, cost-centre and product-group IDs are mapped through the host
                    // collections. Negative IDs keep their raw value, and IDs that are not found
                    // become null.
                    if (e.CellData.Value != null)
                    {
                        if (e.CellData.Value.ToString().Length > 0)
                        {
                            Int32 ID = Convert.ToInt32(e.CellData.Value);

                            if (ID >= 0)
                            {
                                if (GlobalDataPruefungen.Host.Abteilungen.Contains(ID)) e.CellData.Value = GlobalDataPruefungen.Host.Abteilungen[ID];
                                else e.CellData.Value = null;
                            }
                        }
                    }
                }
                else if (e.Column.DataField.Equals("KostenstellenID"))
                {
                    if (e.CellData.Value != null)
                    {
                        if (e.CellData.Value.ToString().Length > 0)
                        {
                            Int32 ID = Convert.ToInt32(e.CellData.Value);

                            if (ID >= 0)
                            {
                                if (GlobalDataPruefungen.Host.Kostenstellen.Contains(ID)) e.CellData.Value = GlobalDataPruefungen.Host.Kostenstellen[ID];
                                else e.CellData.Value = null;
                            }
                        }
                    }
                }
                else if (e.Column.DataField.Equals("WarengruppenID"))
                {
                    if (e.CellData.Value != null)
                    {
                        if (e.CellData.Value.ToString().Length > 0)
                        {
                            Int32 ID = Convert.ToInt32(e.CellData.Value);

                            if (ID >= 0)
                            {
                                if (GlobalDataPruefungen.Host.Warengruppen.Contains(ID)) e.CellData.Value = GlobalDataPruefungen.Host.Warengruppen[ID];
                                else e.CellData.Value = null;
                            }
                        }
                    }
                }
            }
        }

        #region MouseSubtract

        private void virtualTree1_CellMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lastPressedMouseButton = e.Button;
        }
        #endregion

        /// <summary>
        /// A new sort column reloads the current page. GetOrderBy and GetOrderByDirection turn the
        /// tree's sort into the query's terms.
        /// </summary>
        private void virtualTree1_SortColumnChanged(object sender, EventArgs e)
        {
            fillListViewInventar(txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        private void virtualTree1_SortColumnChangedCustomSort(object sender, EventArgs e)
        {
            fillListViewInventar(txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        /// <summary>
        /// Moves one page forward unless already on the last page. The buttons and label are
        /// updated at once from the page count of the last load, and RunWorkerCompleted sets them
        /// again when the new page arrives.
        /// </summary>
        private void tsbtnPagingRight_Click(object sender, EventArgs e)
        {
            if (currentInventarPageIndex < inventarPages)
            {
                currentInventarPageIndex++;
                this.tsbtnPagingRight.Enabled = false;
                this.tsbtnPagingLeft.Enabled = false;
                tslblPaging.Text = currentInventarPageIndex + " / " + inventarPages;
                if (currentInventarPageIndex < inventarPages)
                {
                    this.tsbtnPagingRight.Enabled = true;
                }
                else
                {
                    this.tsbtnPagingRight.Enabled = false;
                }

                if (currentInventarPageIndex > 1)
                {
                    this.tsbtnPagingLeft.Enabled = true;
                }
                else
                {
                    this.tsbtnPagingLeft.Enabled = false;
                }
                fillListViewInventar(txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
            }
        }

        /// <summary>
        /// Mirror of tsbtnPagingRight_Click: moves one page back unless already on page 1.
        /// </summary>
        private void tsbtnPagingLeft_Click(object sender, EventArgs e)
        {
            if (currentInventarPageIndex > 1)
            {
                currentInventarPageIndex--;
                this.tsbtnPagingRight.Enabled = false;
                this.tsbtnPagingLeft.Enabled = false;
                tslblPaging.Text = currentInventarPageIndex + " / " + inventarPages;
                if (currentInventarPageIndex < inventarPages)
                {
                    this.tsbtnPagingRight.Enabled = true;
                }
                else
                {
                    this.tsbtnPagingRight.Enabled = false;
                }

                if (currentInventarPageIndex > 1)
                {
                    this.tsbtnPagingLeft.Enabled = true;
                }
                else
                {
                    this.tsbtnPagingLeft.Enabled = false;
                }
                fillListViewInventar(txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
            }
        }

        /// <summary>
        /// The chosen item's text is the page size and must parse as an integer. If it differs from
        /// the current size, only that item is checked, the caption is updated, the global size
        /// changes and the list reloads from page 1. Choosing the current size does nothing.
        /// </summary>
        private void tsbtnPagingSize_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsMenuItem = (ToolStripMenuItem)sender;
            if (Convert.ToInt32(tsMenuItem.Text) != GlobalDataPruefungen.PagingSize)
            {
                currentInventarPageIndex = 1;
                foreach (ToolStripMenuItem menuItem in this.tsbtnPagingSize.DropDownItems)
                {
                    if (menuItem.Equals(tsMenuItem)) menuItem.Checked = true;
                    else menuItem.Checked = false;
                }
                this.tsbtnPagingSize.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen105",GlobalDataPruefungen.Host.CultureInfo) + tsMenuItem.Text;
                // PagingSize lives on GlobalDataPruefungen, so the new size also governs the page
                // count computed when later loads complete.
                GlobalDataPruefungen.PagingSize = Convert.ToInt32(tsMenuItem.Text);
                fillListViewInventar(txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
            }
        }


        /// <summary>
        /// The six filter buttons behave like a radio group: each click checks its own button,
        /// unchecks the other five and activates its pane. The department, location, product-group
        /// and cost-centre clicks first refresh their master data through ServicesPruefungen,
        /// passing false.
        /// </summary>
        private void tsbtnFilterAbteilung_Click(object sender, EventArgs e)
        {
            ServicesPruefungen.refreshAbteilungen(false);
            this.tsbtnFilterAbteilung.Checked = true; 
            this.tsbtnFilterKostenstelle.Checked = false;
            this.tsbtnFilterPersonal.Checked = false; 
            this.tsbtnFilterStandort.Checked = false;
            this.tsbtnFilterWarengruppe.Checked = false;
            this.tsbtnFilterPruefdefinitionen.Checked = false;
            this.dcAbteilungen.Activate();
        }

        private void tsbtnFilterStandort_Click(object sender, EventArgs e)
        {
            ServicesPruefungen.refreshStandorte(false);
            this.tsbtnFilterAbteilung.Checked = false;
            this.tsbtnFilterKostenstelle.Checked = false;
            this.tsbtnFilterPersonal.Checked = false;
            this.tsbtnFilterStandort.Checked = true;
            this.tsbtnFilterWarengruppe.Checked = false;
            this.tsbtnFilterPruefdefinitionen.Checked = false;
            this.dcStandorte.Activate();
        }

        /// <summary>
        /// dcPersonal is null without the showPersonal right. In that case CheckPersonalRight hides
        /// this button, and Form1_Load does not restore this pane.
        /// </summary>
        private void tsbtnFilterPersonal_Click(object sender, EventArgs e)
        {
            this.tsbtnFilterAbteilung.Checked = false;
            this.tsbtnFilterKostenstelle.Checked = false;
            this.tsbtnFilterPersonal.Checked = true;
            this.tsbtnFilterStandort.Checked = false;
            this.tsbtnFilterWarengruppe.Checked = false;
            this.tsbtnFilterPruefdefinitionen.Checked = false;
            this.dcPersonal.Activate();
        }

        /// <summary>
        /// Has the same effect as tsbtnFilterPruefdefinitionen_Click_1, the handler the toolbar
        /// button is wired to. This one is called from Form1_Load and from the pane's
        /// VisibleChanged handler.
        /// </summary>
        private void tsbtnFilterPruefdefinitionen_Click(object sender, EventArgs e)
        {
            this.tsbtnFilterAbteilung.Checked = false;
            this.tsbtnFilterKostenstelle.Checked = false;
            this.tsbtnFilterPersonal.Checked = false;
            this.tsbtnFilterStandort.Checked = false;
            this.tsbtnFilterWarengruppe.Checked = false;
            this.tsbtnFilterPruefdefinitionen.Checked = true;
            this.dcPruefdefinitionen.Activate();
        }

        private void tsbtnFilterWarengruppe_Click(object sender, EventArgs e)
        {
            ServicesPruefungen.refreshWarengruppen(false);
            this.tsbtnFilterAbteilung.Checked = false;
            this.tsbtnFilterKostenstelle.Checked = false;
            this.tsbtnFilterPersonal.Checked = false;
            this.tsbtnFilterStandort.Checked = false;
            this.tsbtnFilterWarengruppe.Checked = true;
            this.tsbtnFilterPruefdefinitionen.Checked = false;
            this.dcWarengruppen.Activate();
        }

        private void tsbtnFilterPruefdefinitionen_Click_1(object sender, EventArgs e)
        {
            this.tsbtnFilterAbteilung.Checked = false;
            this.tsbtnFilterKostenstelle.Checked = false;
            this.tsbtnFilterPersonal.Checked = false;
            this.tsbtnFilterStandort.Checked = false;
            this.tsbtnFilterWarengruppe.Checked = false;
            this.tsbtnFilterPruefdefinitionen.Checked = true;
            this.dcPruefdefinitionen.Activate();
        }

        private void tsbtnFilterKostenstelle_Click(object sender, EventArgs e)
        {
            ServicesPruefungen.refreshKostenstellen(false);
            this.tsbtnFilterAbteilung.Checked = false; 
            this.tsbtnFilterKostenstelle.Checked = true;
            this.tsbtnFilterPersonal.Checked = false; 
            this.tsbtnFilterStandort.Checked = false;
            this.tsbtnFilterWarengruppe.Checked = false;
            this.tsbtnFilterPruefdefinitionen.Checked = false;
            this.dcKostenstellen.Activate();
        }

        private void schließenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the report of successfully completed inspections over everything the user may
        /// see. The current filters and search text are ignored, Int32.MaxValue on page 1 returns
        /// all rows, and only the current sort comes from the tree. It passes 1 as the last filter
        /// argument, where the not-successful report passes 2.
        /// </summary>
        private void tsmiErfolgreichAbgeschlossene_Click(object sender, EventArgs e)
        {
            String strFilterByStandort = GlobalDataPruefungen.Host.Standorte.get_Values_Berechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPersonal = " IS NOT NULL ";
            String strFilterByAbteilung = GlobalDataPruefungen.Host.Abteilungen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByWarengruppe = GlobalDataPruefungen.Host.Warengruppen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByKostenstelle = GlobalDataPruefungen.Host.Kostenstellen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPruefDefinition = GlobalDataPruefungen.PruefDefinitionen.GetCSV();

            DataSet dsInventarPruefungenAbgeschlossenErfolgreich = GlobalDataPruefungen._pruefungDB.GetInventarPruefungen4Report(false, strFilterByAbteilung, strFilterByWarengruppe, strFilterByStandort, false, strFilterByKostenstelle, strFilterByPersonal, false, strFilterByPruefDefinition, string.Empty, false, new Dictionary<int, string>(), new List<DynamicSearchParameter>(), Int32.MaxValue, 1, GetOrderBy(), GetOrderByDirection(), GlobalDataPruefungen.Host.UserRights, null, null, true, true, true, true, 1, GlobalDataPruefungen.CurrentUser.ID);
            // The first table is renamed before the data set goes to the report content; the
            // not-successful report uses the same table name.
            if (dsInventarPruefungenAbgeschlossenErfolgreich.Tables != null && dsInventarPruefungenAbgeschlossenErfolgreich.Tables.Count > 0) dsInventarPruefungenAbgeschlossenErfolgreich.Tables[0].TableName = "dtPruefungen_Abgeschlossen";

            ServicesPruefungen.createContent_Report("Pruefungen.Pruefungen.PruefungenAbgeschlossenErfolgreich", null, dsInventarPruefungenAbgeschlossenErfolgreich);
        }

        /// <summary>
        /// The same query as the successful report, with 2 as the last filter argument and a
        /// different report key.
        /// </summary>
        private void tsmiNichtErfolgreichAbgeschlossene_Click(object sender, EventArgs e)
        {
            String strFilterByStandort = GlobalDataPruefungen.Host.Standorte.get_Values_Berechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPersonal = " IS NOT NULL ";
            String strFilterByAbteilung = GlobalDataPruefungen.Host.Abteilungen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByWarengruppe = GlobalDataPruefungen.Host.Warengruppen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByKostenstelle = GlobalDataPruefungen.Host.Kostenstellen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPruefDefinition = GlobalDataPruefungen.PruefDefinitionen.GetCSV();

            DataSet dsInventarPruefungenAbgeschlossenNichtErfolgreich = GlobalDataPruefungen._pruefungDB.GetInventarPruefungen4Report(false, strFilterByAbteilung, strFilterByWarengruppe, strFilterByStandort, false, strFilterByKostenstelle, strFilterByPersonal, false, strFilterByPruefDefinition, string.Empty, false, new Dictionary<int, string>(), new List<DynamicSearchParameter>(), Int32.MaxValue, 1, GetOrderBy(), GetOrderByDirection(), GlobalDataPruefungen.Host.UserRights, null, null, true, true, true, true, 2, GlobalDataPruefungen.CurrentUser.ID);
            if (dsInventarPruefungenAbgeschlossenNichtErfolgreich.Tables != null && dsInventarPruefungenAbgeschlossenNichtErfolgreich.Tables.Count > 0) dsInventarPruefungenAbgeschlossenNichtErfolgreich.Tables[0].TableName = "dtPruefungen_Abgeschlossen";


            
            ServicesPruefungen.createContent_Report("Pruefungen.Pruefungen.PruefungenAbgeschlossenNichtErfolgreich", null, dsInventarPruefungenAbgeschlossenNichtErfolgreich);
        }

        /// <summary>
        /// Runs the full report over all permitted data, with no status argument. The report key
        /// gets the row count appended after @, so 42 rows give
        /// Pruefungen.Pruefungen.PruefungenKomplett@42.
        /// </summary>
        private void allgemeinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalDataPruefungen.frmWait.Show();
            GlobalDataPruefungen.frmWait.setMessage(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen106",GlobalDataPruefungen.Host.CultureInfo));
            // DoEvents lets the wait form paint before the query blocks the UI thread.
            Application.DoEvents();
            String strFilterByStandort = GlobalDataPruefungen.Host.Standorte.get_Values_Berechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPersonal = " IS NOT NULL ";
            String strFilterByAbteilung = GlobalDataPruefungen.Host.Abteilungen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByWarengruppe = GlobalDataPruefungen.Host.Warengruppen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByKostenstelle = GlobalDataPruefungen.Host.Kostenstellen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPruefDefinition = GlobalDataPruefungen.PruefDefinitionen.GetCSV();

            DataSet dsInventarPruefungenKomplettReport = GlobalDataPruefungen._pruefungDB.GetInventarPruefungen4Report(false, strFilterByAbteilung, strFilterByWarengruppe, strFilterByStandort, false, strFilterByKostenstelle, strFilterByPersonal, false, strFilterByPruefDefinition, string.Empty, false, new Dictionary<int, string>(), new List<DynamicSearchParameter>(), Int32.MaxValue, 1, GetOrderBy(), GetOrderByDirection(), GlobalDataPruefungen.Host.UserRights, null, null, true, true, true, true, null, GlobalDataPruefungen.CurrentUser.ID);
            if (dsInventarPruefungenKomplettReport.Tables != null && dsInventarPruefungenKomplettReport.Tables.Count > 0) dsInventarPruefungenKomplettReport.Tables[0].TableName = "TBL_PRUEFUNGEN_KOMPLETT";

            if(dsInventarPruefungenKomplettReport.Tables[0].Rows != null)
                ServicesPruefungen.createContent_Report("Pruefungen.Pruefungen.PruefungenKomplett@" + dsInventarPruefungenKomplettReport.Tables[0].Rows.Count.ToString(), null, dsInventarPruefungenKomplettReport);
            GlobalDataPruefungen.frmWait.Hide();
            GlobalDataPruefungen.frmWait.setMessage("");
        }

        /// <summary>
        /// Exports the full inspection data over all permitted values to Excel. The ID columns are
        /// removed first where the table allows it, so the sheet shows readable fields. If the
        /// export throws, the wait form is hidden and the exception is passed on.
        /// </summary>
        private void prüfungenAllgemeinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalDataPruefungen.frmWait.Show();
            GlobalDataPruefungen.frmWait.setMessage(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen106",GlobalDataPruefungen.Host.CultureInfo));
            Application.DoEvents();
            String strFilterByStandort = GlobalDataPruefungen.Host.Standorte.get_Values_Berechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPersonal = " IS NOT NULL ";
            String strFilterByAbteilung = GlobalDataPruefungen.Host.Abteilungen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByWarengruppe = GlobalDataPruefungen.Host.Warengruppen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByKostenstelle = GlobalDataPruefungen.Host.Kostenstellen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPruefDefinition = GlobalDataPruefungen.PruefDefinitionen.GetCSV();

            DataSet dsInventarPruefungenKomplettReport = GlobalDataPruefungen._pruefungDB.GetInventarPruefungen4Report(false, strFilterByAbteilung, strFilterByWarengruppe, strFilterByStandort, false, strFilterByKostenstelle, strFilterByPersonal, false, strFilterByPruefDefinition, string.Empty, false, new Dictionary<int, string>(), new List<DynamicSearchParameter>(), Int32.MaxValue, 1, GetOrderBy(), GetOrderByDirection(), GlobalDataPruefungen.Host.UserRights, null, null, true, true, true, true, null, GlobalDataPruefungen.CurrentUser.ID);
            if (dsInventarPruefungenKomplettReport.Tables != null && dsInventarPruefungenKomplettReport.Tables.Count > 0) dsInventarPruefungenKomplettReport.Tables[0].TableName = "TBL_PRUEFUNGEN_KOMPLETT";
            GlobalDataPruefungen.frmWait.setMessage(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen107",GlobalDataPruefungen.Host.CultureInfo));
            Application.DoEvents();
            if (dsInventarPruefungenKomplettReport.Tables[0] != null)
            {
                //Destruction
                System.Data.DataTable r = dsInventarPruefungenKomplettReport.Tables[0];

                if (r != null)
                {
                    // CanRemove is checked before each removal, because DataColumnCollection
                    // refuses to remove a column that a constraint or an expression depends on.
                    if (r.Columns.Contains("ID") && r.Columns.CanRemove(r.Columns["ID"])) r.Columns.Remove(r.Columns["ID"]);
                    if (r.Columns.Contains("AbteilungsId") && r.Columns.CanRemove(r.Columns["AbteilungsId"])) r.Columns.Remove(r.Columns["AbteilungsId"]);
                    if (r.Columns.Contains("WarengruppenId") && r.Columns.CanRemove(r.Columns["WarengruppenId"])) r.Columns.Remove(r.Columns["WarengruppenId"]);
                    if (r.Columns.Contains("KostenstellenId") && r.Columns.CanRemove(r.Columns["KostenstellenId"])) r.Columns.Remove(r.Columns["KostenstellenId"]);
                    if (r.Columns.Contains("StandortID") && r.Columns.CanRemove(r.Columns["StandortID"])) r.Columns.Remove(r.Columns["StandortID"]);
                    if (r.Columns.Contains("PersonalID") && r.Columns.CanRemove(r.Columns["PersonalID"])) r.Columns.Remove(r.Columns["PersonalID"]);
                    if (r.Columns.Contains("PruefDefinitionID") && r.Columns.CanRemove(r.Columns["PruefDefinitionID"])) r.Columns.Remove(r.Columns["PruefDefinitionID"]);

                }


                try
                {
                    GlobalDataPruefungen.frmWait.Show();
                    Application.DoEvents();

                    if (r != null)
                    {                        
                        ZenraVo.BLL.Export.Export.DataTabletoExcel(r);
                    }

                    GlobalDataPruefungen.frmWait.Hide();
                    Application.DoEvents();

                }
                catch (Exception Ex)
                {
                    GlobalDataPruefungen.frmWait.Hide();
                    Application.DoEvents();
                    throw Ex;
                }
            }
            GlobalDataPruefungen.frmWait.Hide();
            Application.DoEvents();
            GlobalDataPruefungen.frmWait.setMessage("");
        }

        /// <summary>
        /// Resets every filter: the saved-filter name and menu checks, each filter control's
        /// selection, the toolbar icons and tooltips, and the search text with its button. The list
        /// then reloads on the current page, without resetting it to 1.
        /// </summary>
        private void tsbtn_AlleFilteraufheben_Click(object sender, EventArgs e)
        {
            sActSavedFiltername = "";
            foreach (ToolStripMenuItem tsmi in this.tddOpenFilter.DropDownItems)
            {
                tsmi.Checked = false;
            }

            this.filterAbteilungen1.EntferneFilter();
            this.filterKostenstellen1.EntferneFilter();
            this.filterPersonal1.entferneFilter();
            this.filterStandorte1.entferneFilter();
            this.filterWarengruppen1.EntferneFilter();
            this.filterPruefDefinitionen.EntferneFilter();

            this.tsbtnFilterStandort.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen94",GlobalDataPruefungen.Host.CultureInfo);
            this.tsbtnFilterStandort.Image = Properties.Resources.f_house;
            this.tsbtnFilterAbteilung.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen91",GlobalDataPruefungen.Host.CultureInfo);
            this.tsbtnFilterAbteilung.Image = Properties.Resources.f_folder;
            this.tsbtnFilterWarengruppe.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen92",GlobalDataPruefungen.Host.CultureInfo);
            this.tsbtnFilterWarengruppe.Image = Properties.Resources.f_chart_organisation;
            this.tsbtnFilterKostenstelle.Image = Properties.Resources.f_money;
            this.tsbtnFilterKostenstelle.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen93",GlobalDataPruefungen.Host.CultureInfo);
            this.tsbtnFilterPersonal.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen95",GlobalDataPruefungen.Host.CultureInfo);
            this.tsbtnFilterPersonal.Image = Properties.Resources.Mann2.ToBitmap();
            this.tsbtnFilterPruefdefinitionen.Image = Properties.Resources.f_shape_square;
            this.tsbtnFilterPruefdefinitionen.ToolTipText = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen102",GlobalDataPruefungen.Host.CultureInfo);


            // Clearing the text also sets the box colour back to white through
            // txtSearch_TextChanged.
            txtSearch.Text = "";
            this.btnClearTextfilter.Image = Properties.Resources.Filter2HS;
            this.tddOpenFilter.Image = Properties.Resources.GlobalSearch;

            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        /// <summary>
        /// Upcoming-inspections report: the same permitted-value query as the other reports, but
        /// with only the third option flag set and no status argument.
        /// </summary>
        private void tsmiAnstehende_Click(object sender, EventArgs e)
        {
            String strFilterByStandort = GlobalDataPruefungen.Host.Standorte.get_Values_Berechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPersonal = " IS NOT NULL ";
            String strFilterByAbteilung = GlobalDataPruefungen.Host.Abteilungen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByWarengruppe = GlobalDataPruefungen.Host.Warengruppen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByKostenstelle = GlobalDataPruefungen.Host.Kostenstellen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPruefDefinition = GlobalDataPruefungen.PruefDefinitionen.GetCSV();

            DataSet dsInventarPruefungenAbgeschlossenErfolgreich = GlobalDataPruefungen._pruefungDB.GetInventarPruefungen4Report(false, strFilterByAbteilung, strFilterByWarengruppe, strFilterByStandort, false, strFilterByKostenstelle, strFilterByPersonal, false, strFilterByPruefDefinition, string.Empty, false, new Dictionary<int, string>(), new List<DynamicSearchParameter>(), Int32.MaxValue, 1, GetOrderBy(), GetOrderByDirection(), GlobalDataPruefungen.Host.UserRights, null, null, false, false, true, false,null, GlobalDataPruefungen.CurrentUser.ID);
            if (dsInventarPruefungenAbgeschlossenErfolgreich.Tables != null && dsInventarPruefungenAbgeschlossenErfolgreich.Tables.Count > 0) dsInventarPruefungenAbgeschlossenErfolgreich.Tables[0].TableName = "dt_Anstehend";

            ServicesPruefungen.createContent_Report("Pruefungen.Pruefungen.PruefungenAnstehend", null, dsInventarPruefungenAbgeschlossenErfolgreich);
        }

        /// <summary>
        /// Overdue report: the first two option flags are set, the others are clear, and no status
        /// argument is passed.
        /// </summary>
        private void tsmiUeberfaellige_Click(object sender, EventArgs e)
        {
            String strFilterByStandort = GlobalDataPruefungen.Host.Standorte.get_Values_Berechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPersonal = " IS NOT NULL ";
            String strFilterByAbteilung = GlobalDataPruefungen.Host.Abteilungen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByWarengruppe = GlobalDataPruefungen.Host.Warengruppen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByKostenstelle = GlobalDataPruefungen.Host.Kostenstellen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPruefDefinition = GlobalDataPruefungen.PruefDefinitionen.GetCSV();

            DataSet dsInventarPruefungenAbgeschlossenErfolgreich = GlobalDataPruefungen._pruefungDB.GetInventarPruefungen4Report(false, strFilterByAbteilung, strFilterByWarengruppe, strFilterByStandort, false, strFilterByKostenstelle, strFilterByPersonal, false, strFilterByPruefDefinition, string.Empty, false, new Dictionary<int, string>(), new List<DynamicSearchParameter>(), Int32.MaxValue, 1, GetOrderBy(), GetOrderByDirection(), GlobalDataPruefungen.Host.UserRights, null, null, true, true, false, false,null, GlobalDataPruefungen.CurrentUser.ID);
            if (dsInventarPruefungenAbgeschlossenErfolgreich.Tables != null && dsInventarPruefungenAbgeschlossenErfolgreich.Tables.Count > 0) dsInventarPruefungenAbgeschlossenErfolgreich.Tables[0].TableName = "dt_Ueberfaellig";

            ServicesPruefungen.createContent_Report("Pruefungen.Pruefungen.PruefungenUeberfaellig", null, dsInventarPruefungenAbgeschlossenErfolgreich);
        }

        /// <summary>
        /// In-progress report: all four option flags are set, and the last filter argument is 0.
        /// </summary>
        private void tsmiInArbeit_Click(object sender, EventArgs e)
        {
            String strFilterByStandort = GlobalDataPruefungen.Host.Standorte.get_Values_Berechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPersonal = " IS NOT NULL ";
            String strFilterByAbteilung = GlobalDataPruefungen.Host.Abteilungen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByWarengruppe = GlobalDataPruefungen.Host.Warengruppen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByKostenstelle = GlobalDataPruefungen.Host.Kostenstellen.ValuesBerechtigt(GlobalDataPruefungen.Host.UserRights).GetCSV();
            String strFilterByPruefDefinition = GlobalDataPruefungen.PruefDefinitionen.GetCSV();

            DataSet dsInventarPruefungenAbgeschlossenErfolgreich = GlobalDataPruefungen._pruefungDB.GetInventarPruefungen4Report(false, strFilterByAbteilung, strFilterByWarengruppe, strFilterByStandort, false, strFilterByKostenstelle, strFilterByPersonal, false, strFilterByPruefDefinition, string.Empty, false, new Dictionary<int, string>(), new List<DynamicSearchParameter>(), Int32.MaxValue, 1, GetOrderBy(), GetOrderByDirection(), GlobalDataPruefungen.Host.UserRights, null, null, true, true, true, true, 0, GlobalDataPruefungen.CurrentUser.ID);
            if (dsInventarPruefungenAbgeschlossenErfolgreich.Tables != null && dsInventarPruefungenAbgeschlossenErfolgreich.Tables.Count > 0) dsInventarPruefungenAbgeschlossenErfolgreich.Tables[0].TableName = "dt_InArbeit";

            ServicesPruefungen.createContent_Report("Pruefungen.Pruefungen.PruefungenInArbeit", null, dsInventarPruefungenAbgeschlossenErfolgreich);
        }

        /// <summary>
        /// Opens the schedule dialog for the selected row's inventory item and inspection
        /// definition; a definition ID that does not parse becomes 0. The list reloads only when
        /// the dialog returns OK, while the item's details content is refreshed in every case.
        /// </summary>
        private void prüfterminÄndernToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (virtualTree1.SelectedItems.Count > 0)
            {
                ZenraVo.BLL.InventarDB myInventarDB = new ZenraVo.BLL.InventarDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
                DataRow r = (DataRow)virtualTree1.SelectedItem;
                int PruefdefinitionID;

                Int32.TryParse(r["PruefDefinitionId"].ToString(), out PruefdefinitionID);

                ZenraVo.BLL.Inventar inv = myInventarDB.getInventar(Convert.ToInt32(r["ID"]));

                Pruefung.PruefterminVerwalten frm = new Pruefung.PruefterminVerwalten(inv, PruefdefinitionID, true);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
                }
                ServicesPruefungen.RefreshInventarDetailsContent(inv.ID);
            }
        }
        /// <summary>
        /// Deletes the scheduled date of the selected row after confirmation. Rows with no date in
        /// PruefungTerminiertAuf get an information message and nothing is deleted. If either ID
        /// does not parse, an error is shown instead of a deletion. Once the user has confirmed,
        /// the list and the details are refreshed either way.
        /// </summary>
        private void prüfterminLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (virtualTree1.SelectedItems.Count > 0)
            {
                DataRow r = (DataRow)virtualTree1.SelectedItem;

                if (r == null) return;

                if (String.IsNullOrEmpty(r["PruefungTerminiertAuf"].ToString()))
                {
                    MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen6",GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen7",GlobalDataPruefungen.Host.CultureInfo),
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (MessageBox.Show(String.Format(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen8",GlobalDataPruefungen.Host.CultureInfo), r["PruefungTerminiertAuf"].ToString()), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen7",GlobalDataPruefungen.Host.CultureInfo),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    Boolean bError = false;

                    int InvID;
                    if (Int32.TryParse(r["ID"].ToString(), out InvID))
                    {
                        int PDefID;
                        if (Int32.TryParse(r["PruefDefinitionId"].ToString(), out PDefID))
                        {
                            LanvaFen.BLL.PruefungDB myPruefungDB = new LanvaFen.BLL.PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
                            myPruefungDB.DeletePruefTermin(InvID, PDefID, GlobalDataPruefungen.CurrentUser.ID);
                        }
                        else bError = true;
                    }
                    else bError = true;

                    if (bError) MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen9",GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10",GlobalDataPruefungen.Host.CultureInfo),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
                    // InvID stays 0 when the row ID did not parse.
                    ServicesPruefungen.RefreshInventarDetailsContent(InvID);

                }
            }
        }
        /// <summary>
        /// Reloads the current page. ObjectDataRefreshed triggers this through PerformClick.
        /// </summary>
        private void tsbtnDatenAktualisieren_Click(object sender, EventArgs e)
        {
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        /// <summary>
        /// Removes the handlers that Form1_Load attached, so the static EventsPruefungen events no
        /// longer reach a disposed overview. Dispose calls this only when disposing with a
        /// components container.
        /// </summary>
        private void DisposeEventHandler()
        {
            // The handlers and filters are made in Load: an overview never shown has none.
            if (filterStandorte1 == null) return;
            //Change-Events
            EventsPruefungen.OnStandorteRightsChanged -= new LanvaFen.EventsPruefungen.StandorteRightsChanged(GlobalDataPruefungen_OnStandorteRightsChanged);
            EventsPruefungen.OnWarengruppenRightsChanged -= new LanvaFen.EventsPruefungen.WarengruppenRightsChanged(GlobalDataPruefungen_OnWarengruppenRightsChanged);
            EventsPruefungen.OnAbteilungenRightsChanged -= new LanvaFen.EventsPruefungen.AbteilungenRightsChanged(GlobalDataPruefungen_OnAbteilungenRightsChanged);
            EventsPruefungen.OnKostenstellenRightsChanged -= new LanvaFen.EventsPruefungen.KostenstellenRightsChanged(GlobalDataPruefungen_OnKostenstellenRightsChanged);
            this.filterStandorte1.StandortSelected -= new FilterStandorte.StandortSelectedEventHandler(filterStandorte1_StandortSelected);
            this.filterAbteilungen1.AbteilungSelected -= new FilterAbteilungen.AbteilungSelectedEventHandler(filterAbteilungen1_AbteilungSelected);
            this.filterWarengruppen1.WarengruppeSelected -= new FilterWarengruppen.WarengruppeSelectedEventHandler(filterWarengruppen1_WarengruppeSelected);
            this.filterKostenstellen1.KostenstelleSelected -= new FilterKostenstellen.KostenstelleSelectedEventHandler(filterKostenstellen1_KostenstelleSelected);
            this.filterPersonal1.PersonalSelected -= new FilterPersonal.PersonalSelectedEventHandler(filterPersonal1_PersonalSelected);
            this.filterPruefDefinitionen.PruefDefinitionSelected -= new LanvaFen.Controls.Filter.FilterPruefdefinitionen.PruefDefinitionSelectedEventHandler(filterPruefDefinitionen_PruefDefinitionSelected);
        }

        /// <summary>
        /// Detaches the table, lets VirtualTreeBuilder build the inspection columns on the tree,
        /// and reattaches the first table if data is already loaded. The data source is assigned
        /// once and then kept.
        /// </summary>
        private void SetInventarColumnsPruefungen()
        {
            viewInventar.Table = null;
            VirtualTreeBuilder.SetColumnsPruefungen(ref virtualTree1);

            if (dsInventar != null)
            {
                if (dsInventar.Tables.Count > 0) viewInventar.Table = dsInventar.Tables[0];
            }
            if (this.virtualTree1.DataSource == null) this.virtualTree1.DataSource = viewInventar;
        }


        /// <summary>
        /// gets the currently selected filters from the Dock-Userdefinitions
        /// and sets the underlying database-statements.
        /// </summary>
        private void fillListViewInventar(string pBezeichnung, int pPageIndex, string pOrderBy, string pOrderDirection)
        {
            // Every reload in this class passes through here. The selective-filter drop-down is
            // rebuilt right after the worker starts, so it shows the parameters this load uses.
            FillListViewInventar(new FillListViewParameter(pBezeichnung, pPageIndex, pOrderBy, pOrderDirection));
            aktualisiereSelektiveFilter();
        }

        /// <summary>
        /// Carries one load request to the worker. Text and page are settable because DoWork may
        /// blank the text; sort column and direction are fixed when the object is created.
        /// </summary>
        private class FillListViewParameter
        {
            string bezeichnung;
            int pageIndex;
            string orderby;
            string orderbydirection;

            public string Bezeichnung
            {
                get { return bezeichnung; }
                set { bezeichnung = value; }
            }

            public int PageIndex
            {
                get { return pageIndex; }
                set { pageIndex = value; }
            }

            public string OrderBy
            {
                get { return orderby; }
            }
            public string OrderByDirection
            {
                get { return orderbydirection; }
            }

            public FillListViewParameter(String pBezeichnung, int pPageIndex, string pOrderBy, string pOrderByDirection)
            {
                bezeichnung = pBezeichnung;
                pageIndex = pPageIndex;
                orderby = pOrderBy;
                orderbydirection = pOrderByDirection;
            }

        }

        /// <summary>
        /// Carries the data set and the total count from DoWork to RunWorkerCompleted through
        /// e.Result.
        /// </summary>
        private class GetInventarResult
        {
            DataSet dsInventar;
            int inventarCount;

            public DataSet DSInventar
            {
                get { return dsInventar; }
            }

            public int InventarCount
            {
                get { return inventarCount; }
            }

            public GetInventarResult(DataSet pDSInventar, int pInventarCount)
            {
                dsInventar = pDSInventar;
                inventarCount = pInventarCount;
            }
        }

        /// <summary>
        /// Returns the sort column: Prueftermin, unless the tree has a sort column that exists in
        /// the loaded TBL_INVENTAR, in which case its DataField is used. StandortID is replaced by
        /// INVENTARNUMMER. Before the first load dsInventar is null, so the default is returned.
        /// </summary>
        private string GetOrderBy()
        {
            String result = "Prueftermin";
            if (virtualTree1.SortColumn != null)
            {
                if (dsInventar != null)
                {
                    if (dsInventar.Tables.Contains("TBL_INVENTAR"))
                    {
                        if (dsInventar.Tables["TBL_INVENTAR"].Columns.Contains(virtualTree1.SortColumn.DataField)) result = virtualTree1.SortColumn.DataField;
                        if (result.Equals("StandortID")) result = "INVENTARNUMMER";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns DESC only when the tree's sort direction reads Descending; no sort column or any
        /// other direction gives ASC.
        /// </summary>
        private string GetOrderByDirection()
        {
            string result = "ASC";
            if (virtualTree1.SortColumn != null)
            {
                if (virtualTree1.SortColumn.SortDirection.ToString().Equals("Descending")) result = "DESC";
            }
            return result;
        }

        /// <summary>
        /// Updates the overview and its inventory list and is used for example after an inventory was saved.
        /// </summary>
        public void Aktualisiere()
        {
            // Keeps the current page. Callers that change the result set reset
            // currentInventarPageIndex to 1 first.
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        private void CheckPersonalRight()
        {
            if (!GlobalDataPruefungen.Host.UserRights.hasObjectRight("Function", "open", "showPersonal"))
            {
                this.tsbtnFilterPersonal.Visible = false;
                this.filterPersonal1.Visible = false;
                this.toolStripSeparator10.Visible = false;
            }
        }

        /// <summary>
        /// Called through the content-notifier interface: any reported data refresh reloads the
        /// list by clicking the refresh button from code.
        /// </summary>
        public void ObjectDataRefreshed(object sender, object businessObject, string action)
        {
            this.tsbtnDatenAktualisieren.PerformClick();
        }

        private void UpdateView(Inventar inv)
        {
            if (dsInventar.Tables.Contains("TBL_INVENTAR"))
            {
                DataRow r = dsInventar.Tables["TBL_INVENTAR"].Rows.Find(inv.ID);
                if (r != null)
                {
                    r["Bezeichnung"] = inv.Bezeichnung;
                }
            }
        }

        /// <summary>
        /// After Form1_Load both date pickers use this handler; a new date reloads from page 1.
        /// </summary>
        private void datetimePicker_from_OnDatumChanged(object sender, EventArgs e)
        {
            currentInventarPageIndex = 1;
            Aktualisiere();
        }

        /// <summary>
        /// Saves the tree layout, the tool strip layout, the name of the checked filter button and
        /// the dock state of the departments pane in the per-user settings, then writes them. oUS
        /// is set only in Form1_Load, so an overview that never loaded skips all of this, including
        /// the access to dcAbteilungen.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (oUS != null)
            {
                String filtername = "Overview";
                oUS.StoreOptionVirtualTree(filtername, virtualTree1);
                oUS.StoreOptionToolStripPanelControls("Overview.ToolStrip.", toolStripContainer1.TopToolStripPanel);

                //Filter Dock
                String strFilterName = "";
                String strFilterDock = this.dcAbteilungen.PanelPane.DockState.ToString();
                // If no button is checked, the stored name is empty, and Form1_Load then falls
                // back to Abteilung.
                if (this.tsbtnFilterAbteilung.Checked) strFilterName = "Abteilung";
                else if (this.tsbtnFilterWarengruppe.Checked) strFilterName = "Warengruppe";
                else if (this.tsbtnFilterKostenstelle.Checked) strFilterName = "Kostenstelle";
                else if (this.tsbtnFilterStandort.Checked) strFilterName = "Standort";
                else if (this.tsbtnFilterPersonal.Checked) strFilterName = "Personal";
                else if (this.tsbtnFilterPruefdefinitionen.Checked) strFilterName = "Pruefdefinition";


                oUS.StoreOption("Overview.FilterName", strFilterName);
                oUS.StoreOption("Overview.FilterDock", strFilterDock);
                oUS.WriteUserSettings(GlobalDataPruefungen.Host.DAL);
            }
        }

        /// <summary>
        /// Toggling the date filter also ticks or clears the always-show-overdue option and enables
        /// or disables it together with both pickers. DoWork sends dates only from enabled pickers.
        /// The list then reloads from page 1.
        /// </summary>
        private void CBoxDatum_Click(object sender, EventArgs e)
        {
            if (!CBoxDatum.Checked) this.cbUeberfaelligeImmerAnzeigen.Checked = false;
            else this.cbUeberfaelligeImmerAnzeigen.Checked = true;


            this.cbUeberfaelligeImmerAnzeigen.Enabled = CBoxDatum.Checked;
            this.datetimePicker_from.Enabled = CBoxDatum.Checked;
            this.datetimePicker_to.Enabled = CBoxDatum.Checked;
            currentInventarPageIndex = 1;
            Aktualisiere();

        }

        /// <summary>
        /// Colours the search box: light yellow for usable text, red when it contains an apostrophe
        /// (Enter then does nothing and DoWork would drop the text), and white when empty.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (this.txtSearch.Text.Trim().Length > 0)
            {
                if (!this.txtSearch.Text.Trim().Contains("'"))
                {
                    this.txtSearch.BackColor = Color.FromArgb(255, 255, 128);
                }
                else
                {
                    this.txtSearch.BackColor = Color.IndianRed;
                }
            }
            else
            {
                this.txtSearch.BackColor = Color.White;
            }
        }


        /// <summary>
        /// Each option check box is read in DoWork, so a click only needs to reset to page 1 and
        /// reload.
        /// </summary>
        private void cbTerminiertUeberfaellig_Click(object sender, EventArgs e)
        {
            currentInventarPageIndex = 1;
            Aktualisiere();
        }

        private void cbNurAnstehendePruefungen_Click(object sender, EventArgs e)
        {
            currentInventarPageIndex = 1;
            Aktualisiere();
        }

        private void cbBerechnetUeberfaellig_Click(object sender, EventArgs e)
        {
            currentInventarPageIndex = 1;
            Aktualisiere();
        }

        private void cbUeberfaelligeImmerAnzeigen_Click(object sender, EventArgs e)
        {
            currentInventarPageIndex = 1;
            Aktualisiere();
        }

        /// <summary>
        /// Exports the currently loaded page to Excel. The data set is copied first, so removing
        /// the technical and calculation columns does not touch the table bound to the tree. Before
        /// the first load there is nothing to export.
        /// </summary>
        private void aktuelleAnsichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalDataPruefungen.frmWait.Show();
            GlobalDataPruefungen.frmWait.setMessage(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen106",GlobalDataPruefungen.Host.CultureInfo));
            Application.DoEvents();
            // Copy duplicates both schema and rows, so the removals below affect only the exported
            // copy.
            System.Data.DataSet dsExport = dsInventar != null ? dsInventar.Copy() : null;

            if (dsExport != null)
            {

                //Destruction
                System.Data.DataTable t = dsExport.Tables["TBL_INVENTAR"];

                if (t != null)
                {
                    if (t.Columns.Contains("rownum") && t.Columns.CanRemove(t.Columns["rownum"])) t.Columns.Remove(t.Columns["rownum"]);
                    if (t.Columns.Contains("Anzahl") && t.Columns.CanRemove(t.Columns["Anzahl"])) t.Columns.Remove(t.Columns["Anzahl"]);
                    if (t.Columns.Contains("ID") && t.Columns.CanRemove(t.Columns["ID"])) t.Columns.Remove(t.Columns["ID"]);
                    if (t.Columns.Contains("AbteilungsId") && t.Columns.CanRemove(t.Columns["AbteilungsId"])) t.Columns.Remove(t.Columns["AbteilungsId"]);
                    if (t.Columns.Contains("WarengruppenId") && t.Columns.CanRemove(t.Columns["WarengruppenId"])) t.Columns.Remove(t.Columns["WarengruppenId"]);
                    if (t.Columns.Contains("KostenstellenId") && t.Columns.CanRemove(t.Columns["KostenstellenId"])) t.Columns.Remove(t.Columns["KostenstellenId"]);
                    if (t.Columns.Contains("StandortID") && t.Columns.CanRemove(t.Columns["StandortID"])) t.Columns.Remove(t.Columns["StandortID"]);
                    if (t.Columns.Contains("PersonalID") && t.Columns.CanRemove(t.Columns["PersonalID"])) t.Columns.Remove(t.Columns["PersonalID"]);
                    if (t.Columns.Contains("PruefDefinitionID") && t.Columns.CanRemove(t.Columns["PruefDefinitionID"])) t.Columns.Remove(t.Columns["PruefDefinitionID"]);
                    if (t.Columns.Contains("Container") && t.Columns.CanRemove(t.Columns["Container"])) t.Columns.Remove(t.Columns["Container"]);
                    if (t.Columns.Contains("Status") && t.Columns.CanRemove(t.Columns["Status"])) t.Columns.Remove(t.Columns["Status"]);
                    if (t.Columns.Contains("StatusBezeichnung") && t.Columns.CanRemove(t.Columns["StatusBezeichnung"])) t.Columns.Remove(t.Columns["StatusBezeichnung"]);
                    if (t.Columns.Contains("InventarAktiv") && t.Columns.CanRemove(t.Columns["InventarAktiv"])) t.Columns.Remove(t.Columns["InventarAktiv"]);
                    if (t.Columns.Contains("LastPruefErgebnis") && t.Columns.CanRemove(t.Columns["LastPruefErgebnis"])) t.Columns.Remove(t.Columns["LastPruefErgebnis"]);
                    if (t.Columns.Contains("GueltigVon") && t.Columns.CanRemove(t.Columns["GueltigVon"])) t.Columns.Remove(t.Columns["GueltigVon"]);
                    if (t.Columns.Contains("WertIntervall") && t.Columns.CanRemove(t.Columns["WertIntervall"])) t.Columns.Remove(t.Columns["WertIntervall"]);
                    if (t.Columns.Contains("WarnIntervall") && t.Columns.CanRemove(t.Columns["WarnIntervall"])) t.Columns.Remove(t.Columns["WarnIntervall"]);
                    if (t.Columns.Contains("naechsterPruefterminManuell") && t.Columns.CanRemove(t.Columns["naechsterPruefterminManuell"])) t.Columns.Remove(t.Columns["naechsterPruefterminManuell"]);
                    if (t.Columns.Contains("PruefTerminBerechnetAufIntervall") && t.Columns.CanRemove(t.Columns["PruefTerminBerechnetAufIntervall"])) t.Columns.Remove(t.Columns["PruefTerminBerechnetAufIntervall"]);
                    if (t.Columns.Contains("PruefTerminBerechnetWarnung") && t.Columns.CanRemove(t.Columns["PruefTerminBerechnetWarnung"])) t.Columns.Remove(t.Columns["PruefTerminBerechnetWarnung"]);
                    if (t.Columns.Contains("PruefTerminBerechnetAufFeldwert") && t.Columns.CanRemove(t.Columns["PruefTerminBerechnetAufFeldwert"])) t.Columns.Remove(t.Columns["PruefTerminBerechnetAufFeldwert"]);
                    if (t.Columns.Contains("PruefTerminBerechnetAufFeldwertWarn") && t.Columns.CanRemove(t.Columns["PruefTerminBerechnetAufFeldwertWarn"])) t.Columns.Remove(t.Columns["PruefTerminBerechnetAufFeldwertWarn"]);
                    if (t.Columns.Contains("PruefungTerminiertAuf") && t.Columns.CanRemove(t.Columns["PruefungTerminiertAuf"])) t.Columns.Remove(t.Columns["PruefungTerminiertAuf"]);
                }

                try
                {
                    GlobalDataPruefungen.frmWait.Show();
                    Application.DoEvents();

                    if (t != null)
                    {                        
                        ZenraVo.BLL.Export.Export.DataTabletoExcel(t);
                    }

                    GlobalDataPruefungen.frmWait.Hide();
                    Application.DoEvents();

                }
                catch (Exception Ex)
                {
                    GlobalDataPruefungen.frmWait.Hide();
                    Application.DoEvents();
                    throw Ex;
                }
            }
            GlobalDataPruefungen.frmWait.Hide();
            Application.DoEvents();
            GlobalDataPruefungen.frmWait.setMessage("");
        }

        private void dockPanel1_ActiveContentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns on clipboard insertion in the tree before copying the selected values.
        /// </summary>
        private void inZwischenablageKopierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.virtualTree1.ClipboardInsertActive = true;
            this.virtualTree1.kopiereWerteInZwischenablage();
        }

        /// <summary>
        /// Selective filtering is offered only when the tree reports it can run and a column other
        /// than LastPruefDatum is selected.
        /// </summary>
        private void cmStripOverview_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.selektivenFilterSetzenToolStripMenuItem.Enabled = this.virtualTree1.CheckSelektionsSucheWorking();
            if (this.virtualTree1.SelectedColumn == null || virtualTree1.SelectedColumn.Name.Equals("LastPruefDatum")) this.selektivenFilterSetzenToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// The tree raises this after a selective search parameter is added. DoWork passes the
        /// parameters to the query through SelectedSuchparameter.
        /// </summary>
        private void virtualTree1_OnSelectedSearchParameterStart(object sender, EventArgs e)
        {
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        private void selektivenFilterSetzenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.virtualTree1.SelektionsSuche_Start();
        }

        /// <summary>
        /// Drops all selective parameters and reloads the current page.
        /// </summary>
        private void tsbtnSelectedParamZurueck_Click(object sender, EventArgs e)
        {
            this.virtualTree1.SelectedSuchparameter.Clear();
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        /// <summary>
        /// Rebuilds the drop-down of active selective parameters. Each parameter becomes an entry
        /// reading Caption: Wert, such as Typ: Leiter, and clicking it removes that parameter. With
        /// no parameters the button is disabled and shows the plain icon.
        /// </summary>
        private void aktualisiereSelektiveFilter()
        {
            this.tsbtnSelectedParamZurueck.DropDownItems.Clear();
            if (virtualTree1.SelectedSuchparameter.Count > 0)
            {
                this.tsbtnSelectedParamZurueck.Image = Overlay.getOverlayedImage(Properties.Resources.Filter2HS, this.imgOverlay);
                this.tsbtnSelectedParamZurueck.Enabled = true;
                foreach (SelectedSearchParameter item in virtualTree1.SelectedSuchparameter)
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem(item.Caption + ": " + item.Wert);
                    mi.Image = Properties.Resources.GlobalDelete;
                    mi.Tag = item;
                    mi.Click += new EventHandler(this.singleSelektiveFilter_Click);
                    this.tsbtnSelectedParamZurueck.DropDownItems.Add(mi);
                }
            }
            else
            {
                this.tsbtnSelectedParamZurueck.Image = Properties.Resources.Filter2HS;
                this.tsbtnSelectedParamZurueck.Enabled = false;
            }
        }

        /// <summary>
        /// Removes the parameter held in the clicked entry's Tag and reloads;
        /// aktualisiereSelektiveFilter then rebuilds the list without it.
        /// </summary>
        private void singleSelektiveFilter_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            if (tsmi != null && tsmi.Tag != null)
            {
                SelectedSearchParameter parameter = (SelectedSearchParameter)tsmi.Tag;
                this.virtualTree1.SelectedSuchparameter.Remove(parameter);
                fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
            }
        }

        /// <summary>
        /// The inactive-inventory flag is passed to the query, so a change reloads the current
        /// page.
        /// </summary>
        private void checkBoxInaktiveInventare_OnCheckedChanged(object sender, EventArgs e)
        {
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
        }

        /// <summary>
        /// Empties the search text, reloads, and sets the button icon back to the no-filter image.
        /// </summary>
        private void btnClearTextfilter_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, GetOrderBy(), GetOrderByDirection());
            this.btnClearTextfilter.Image = Properties.Resources.Filter2HS;
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves the current filter state under a name from the dialog, which is prefilled with the
        /// last used name. Each multi-select filter becomes a comma-separated ID list, so
        /// departments 3 and 7 give 3,7. Location and person store one ID or an empty string, and
        /// the trimmed search text is stored too. Saving under an existing name writes to the same
        /// settings key.
        /// </summary>
        private void tsbSaveFilter_Click(object sender, EventArgs e)
        {
            ZenraVo.Forms.Main.FilternameEingeben fne = new ZenraVo.Forms.Main.FilternameEingeben(this.sActSavedFiltername);
            if (fne.ShowDialog() == DialogResult.OK)
            {
                string sFiltername = fne.Filtername;

                AbteilungCollection oFilterAbteilungen = this.filterAbteilungen1.SelectedAbteilungen;
                KostenstelleDictionary oFilterKostenstellen = this.filterKostenstellen1.SelectedKostenstellen;
                Personal oFilterPersonal = this.filterPersonal1.SelectedPersonal;
                Standort oFilterStandort = this.filterStandorte1.SelectedStandort;
                WarengruppeDictionary oFilterWarengruppen = this.filterWarengruppen1.SelectedWarengruppen;
                LanvaFen.BLL.PruefDefinitionDictionary oFilterPruefDefs = this.filterPruefDefinitionen.SelectedPruefdefinitionen;
                string sFilterSuchtext = this.txtSearch.Text.Trim();

                int userid = GlobalDataPruefungen.CurrentUser.ID;
                // The settings key is the fixed prefix plus the filter name; loadSavedFilter finds
                // saved filters by this prefix.
                UserSettings us = new UserSettings(userid, "ZENRAVO-Pruefungenfilter." + sFiltername);
                oUS.ReadUserSettings(GlobalDataPruefungen.Host.DAL);
                if (us != null)
                {
                    us.StoreOption("Name", sFiltername);
                    string sAbteilungen = "";
                    if (oFilterAbteilungen != null)
                    {
                        foreach (int abtID in oFilterAbteilungen.Keys)
                        {
                            sAbteilungen += abtID + ",";
                        }
                        // The trailing comma is cut so the list splits into clean IDs when it is
                        // loaded.
                        if (sAbteilungen.EndsWith(",")) sAbteilungen = sAbteilungen.Substring(0, sAbteilungen.Length - 1);
                    }
                    us.StoreOption("Abteilungen", sAbteilungen);

                    string sKostenstellen = "";
                    if (oFilterKostenstellen != null)
                    {
                        foreach (int kostID in oFilterKostenstellen.Keys)
                        {
                            sKostenstellen += kostID + ",";
                        }
                        if (sKostenstellen.EndsWith(",")) sKostenstellen = sKostenstellen.Substring(0, sKostenstellen.Length - 1);
                    }
                    us.StoreOption("Kostenstellen", sKostenstellen);

                    string sWarengruppen = "";
                    if (oFilterWarengruppen != null)
                    {
                        foreach (int warID in oFilterWarengruppen.Keys)
                        {
                            sWarengruppen += warID + ",";
                        }
                        if (sWarengruppen.EndsWith(",")) sWarengruppen = sWarengruppen.Substring(0, sWarengruppen.Length - 1);
                    }
                    us.StoreOption("Warengruppen", sWarengruppen);


                    string sStandort = "";
                    if (oFilterStandort != null)
                    {
                        sStandort += oFilterStandort.ID + ",";
                    }
                    if (sStandort.EndsWith(",")) sStandort = sStandort.Substring(0, sStandort.Length - 1);
                    us.StoreOption("Standort", sStandort);

                    string sPersonal = "";
                    if (oFilterPersonal != null)
                    {
                        sPersonal += oFilterPersonal.ID + ",";
                    }
                    if (sPersonal.EndsWith(",")) sPersonal = sPersonal.Substring(0, sPersonal.Length - 1);
                    us.StoreOption("Personal", sPersonal);


                    string sPruefDef = "";
                    if (oFilterPruefDefs != null)
                    {
                        foreach (int pruefdefID in oFilterPruefDefs.Keys)
                        {
                            sPruefDef += pruefdefID + ",";
                        }
                        if (sPruefDef.EndsWith(",")) sPruefDef = sPruefDef.Substring(0, sPruefDef.Length - 1);
                    }
                    us.StoreOption("Pruefdefinitionen", sPruefDef);

                    us.StoreOption("Suchtext", sFilterSuchtext);

                    us.WriteUserSettings(GlobalDataPruefungen.Host.DAL);
                    // The new filter becomes the current one, and the menu is rebuilt so that it
                    // appears there.
                    this.sActSavedFiltername = sFiltername;
                    this.loadSavedFilter();
                }
            }
        }

        #region LoadFilter

        /// <summary>
        /// Rebuilds the open-filter drop-down from the current user's TBL_ANWENDUNG rows whose key
        /// starts with the saved-filter prefix, ordered by key. Clearing first prevents duplicates
        /// when this runs again after a save.
        /// </summary>
        private void loadSavedFilter()
        {
            this.tddOpenFilter.DropDownItems.Clear();
            int UserID = GlobalDataPruefungen.CurrentUser.ID;
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string query = "SELECT Schluessel FROM TBL_ANWENDUNG WHERE Schluessel like 'Settings.ZENRAVO-Pruefungenfilter.%' and UserID = " + UserID + " order by Schluessel";
            DataTable dtTags = GlobalDataPruefungen.Host.DAL.getDataTable(query, dapc);
            if (dtTags != null)
            {
                foreach (DataRow dr in dtTags.Rows)
                {
                    //Schluesselname anpassen für die Verwendung in UserSettings.cs / StoreOption & LoadOption
                    string schluessel = dr["Schluessel"].ToString();
                    // Turns the stored key into a menu caption and a settings name. For example,
                    // "Settings.ZENRAVO-Pruefungenfilter.Werkstatt.xml" gives the caption
                    // "Werkstatt" and the tag "ZENRAVO-Pruefungenfilter.Werkstatt", which
                    // tsmi_Click passes to UserSettings.
                    string filterName = schluessel.Replace("Settings.ZENRAVO-Pruefungenfilter.", "");
                    filterName = filterName.Replace(".xml", "");
                    schluessel = schluessel.Replace("Settings.", "");
                    schluessel = schluessel.Replace(".xml", "");
                    ToolStripMenuItem tsmi = new ToolStripMenuItem();
                    tsmi.Text = filterName;
                    tsmi.Tag = schluessel;
                    tsmi.Image = Properties.Resources.GlobalSearch;
                    tsmi.Click += new EventHandler(this.tsmi_Click);

                    tddOpenFilter.DropDownItems.Add(tsmi);
                }
            }
        }
        /// <summary>
        /// Applies a saved filter. It unchecks all entries, reads the settings named in the clicked
        /// entry's Tag, clears every filter control and re-selects the stored IDs. It then sets the
        /// search text and reloads once at the end.
        /// </summary>
        private void tsmi_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem tsmiFilter in this.tddOpenFilter.DropDownItems)
            {
                tsmiFilter.Checked = false;
            }

            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            string sFiltername = tsmi.Tag.ToString();

            int userid = GlobalDataPruefungen.CurrentUser.ID;
            // The chosen filter's settings are read into a local object, so the overview's own
            // settings object stays in place.
            UserSettings oUS = new UserSettings(userid, sFiltername);
            oUS.ReadUserSettings(GlobalDataPruefungen.Host.DAL);
            if (oUS != null)
            {
                this.tsbtn_AlleFilteraufheben.Image = Properties.Resources.FilterEntfernen;

                string name = oUS.LoadOption("Name");
                this.sActSavedFiltername = name;
                this.tddOpenFilter.Image = Overlay.getOverlayedImage(Properties.Resources.GlobalSearch, this.imgOverlay);
                tsmi.Checked = true;

                // Clearing first means that filters missing from the saved set end up empty
                // instead of keeping the previous selection.
                this.filterAbteilungen1.EntferneFilter();
                this.filterKostenstellen1.EntferneFilter();
                this.filterPersonal1.entferneFilter();
                this.filterStandorte1.entferneFilter();
                this.filterWarengruppen1.EntferneFilter();
                this.filterPruefDefinitionen.EntferneFilter();


                AbteilungCollection abtDict = new AbteilungCollection();
                KostenstelleDictionary kosDict = new KostenstelleDictionary();
                Personal persDict = null;
                Standort stand = null;
                WarengruppeDictionary warDict = new WarengruppeDictionary();
                LanvaFen.BLL.PruefDefinitionDictionary pruefdefDict = new LanvaFen.BLL.PruefDefinitionDictionary();

                string sFilterAbteilungen = oUS.LoadOption("Abteilungen");
                string sFilterKostenstellen = oUS.LoadOption("Kostenstellen");
                string sFilterWarengruppen = oUS.LoadOption("Warengruppen");
                string sFilterStandort = oUS.LoadOption("Standort");
                string sFilterPersonal = oUS.LoadOption("Personal");
                string sFilterPruefdefinitionen = oUS.LoadOption("Pruefdefinitionen");
                string sFilterSuchtext = oUS.LoadOption("Suchtext");


                if (!string.IsNullOrEmpty(sFilterAbteilungen))
                {
                    this.tsbtnFilterAbteilung.ToolTipText = "";
                    this.tsbtnFilterAbteilung.Image = Overlay.getOverlayedImage(Properties.Resources.f_folder, this.imgOverlay);
                    //gespeicherte Abteilungen laden/selektieren
                    string[] idList = sFilterAbteilungen.Split(',');
                    // Stored IDs that no longer exist in the host collection are skipped, and each
                    // ID must parse as an integer. For 3,7 with department 7 gone, only department
                    // 3 is selected.
                    foreach (string id in idList)
                    {
                        if (GlobalDataPruefungen.Host.Abteilungen.Contains(Convert.ToInt32(id)))
                        {
                            Abteilung abt = GlobalDataPruefungen.Host.Abteilungen[Convert.ToInt32(id)];
                            abtDict.Add(Convert.ToInt32(id), abt);
                        }
                    }
                    this.filterAbteilungen1.SelectedAbteilungen = abtDict;
                }
                if (!string.IsNullOrEmpty(sFilterKostenstellen))
                {
                    this.tsbtnFilterKostenstelle.ToolTipText = "";
                    this.tsbtnFilterKostenstelle.Image = Overlay.getOverlayedImage(Properties.Resources.f_money, this.imgOverlay);
                    //gespeicherte Kostenstellen laden/selektieren
                    string[] idList = sFilterKostenstellen.Split(',');
                    foreach (string id in idList)
                    {
                        if (GlobalDataPruefungen.Host.Kostenstellen.Contains(Convert.ToInt32(id)))
                        {
                            Kostenstelle kos = GlobalDataPruefungen.Host.Kostenstellen[Convert.ToInt32(id)];
                            kosDict.Add(Convert.ToInt32(id), kos);
                        }
                    }
                    this.filterKostenstellen1.SelectedKostenstellen = kosDict;
                }
                if (!string.IsNullOrEmpty(sFilterWarengruppen))
                {
                    this.tsbtnFilterWarengruppe.ToolTipText = "";
                    this.tsbtnFilterWarengruppe.Image = Overlay.getOverlayedImage(Properties.Resources.f_chart_organisation, this.imgOverlay);
                    //gespeicherte Warengruppen laden/selektieren
                    string[] idList = sFilterWarengruppen.Split(',');
                    foreach (string id in idList)
                    {
                        if (GlobalDataPruefungen.Host.Warengruppen.Contains(Convert.ToInt32(id)))
                        {
                            Warengruppe wag = GlobalDataPruefungen.Host.Warengruppen[Convert.ToInt32(id)];
                            warDict.Add(Convert.ToInt32(id), wag);
                        }
                    }
                    this.filterWarengruppen1.SelectedWarengruppen = warDict;
                }
                if (!string.IsNullOrEmpty(sFilterStandort))
                {
                    this.tsbtnFilterStandort.ToolTipText = "";
                    this.tsbtnFilterStandort.Image = Overlay.getOverlayedImage(Properties.Resources.f_house, this.imgOverlay);
                    // The location is applied while its selection event is detached, the same way
                    // as the person below, so no separate load starts before Aktualisiere.
                    this.filterStandorte1.StandortSelected -= new FilterStandorte.StandortSelectedEventHandler(this.filterStandorte1_StandortSelected);

                    // The stored location is a single ID, so the whole string is converted.
                    if (GlobalDataPruefungen.Host.Standorte.Contains(Convert.ToInt32(sFilterStandort)))
                    {
                        Standort sta = GlobalDataPruefungen.Host.Standorte[Convert.ToInt32(sFilterStandort)];
                        this.filterStandorte1.SelectedStandort = sta;
                    }
                    this.filterStandorte1.StandortSelected += new FilterStandorte.StandortSelectedEventHandler(this.filterStandorte1_StandortSelected);
                }
                if (!string.IsNullOrEmpty(sFilterPersonal))
                {
                    this.tsbtnFilterPersonal.ToolTipText = "";
                    this.tsbtnFilterPersonal.Image = Overlay.getOverlayedImage(Properties.Resources.Mann2.ToBitmap(), this.imgOverlay);
                    // The saved person is applied while the selection event is detached, so no
                    // load starts here.
                    this.filterPersonal1.PersonalSelected -= new FilterPersonal.PersonalSelectedEventHandler(this.filterPersonal1_PersonalSelected);
                    persDict = GlobalDataPruefungen.DBPersonal.GetPersonal(Convert.ToInt32(sFilterPersonal));
                    if (persDict != null) this.filterPersonal1.SelectedPersonal = persDict;
                    this.filterPersonal1.PersonalSelected += new FilterPersonal.PersonalSelectedEventHandler(this.filterPersonal1_PersonalSelected);
                }
                if (!string.IsNullOrEmpty(sFilterPruefdefinitionen))
                {
                    this.tsbtnFilterPruefdefinitionen.ToolTipText = "";
                    this.tsbtnFilterPruefdefinitionen.Image = Overlay.getOverlayedImage(Properties.Resources.f_shape_square, this.imgOverlay);
                    //gespeicherte Prüfdefinitionen laden/selektieren
                    string[] idList = sFilterPruefdefinitionen.Split(',');
                    foreach (string id in idList)
                    {
                        if (GlobalDataPruefungen.PruefDefinitionen.Contains(Convert.ToInt32(id)))
                        {
                            LanvaFen.BLL.PruefDefinition pruefDefinition = GlobalDataPruefungen.PruefDefinitionen[Convert.ToInt32(id)];
                            pruefdefDict.Add(Convert.ToInt32(id), pruefDefinition);
                        }
                    }
                    this.filterPruefDefinitionen.SelectedPruefdefinitionen = pruefdefDict;
                }
                // An empty stored search text leaves the box as it was.
                if (!string.IsNullOrEmpty(sFilterSuchtext))
                {
                    this.txtSearch.Text = sFilterSuchtext.Trim();
                }

                // One reload on the current page, after all filters are in place.
                Aktualisiere();
            }
        }
        #endregion

        /// <summary>
        /// Checks the menu entry whose text equals the current global page size and writes that
        /// size into the drop-down caption; if no entry matches, none is checked.
        /// </summary>
        private void SetPagingSizeText()
        {
            string PageSize = GlobalDataPruefungen.PagingSize.ToString();
            foreach (ToolStripMenuItem menuItem in this.tsbtnPagingSize.DropDownItems)
            {
                if (menuItem.Text.Equals(PageSize)) menuItem.Checked = true;
                else menuItem.Checked = false;
            }
            this.tsbtnPagingSize.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen105",GlobalDataPruefungen.Host.CultureInfo) + PageSize;
        }

        #endregion

        #region "LLReports"
        private void tsmiAbgeschlossenAnStandort_Click(object sender, EventArgs e)
        {

            LanvaFen.Controls.Forms.frmBerichtStandortWaehlen frm = new LanvaFen.Controls.Forms.frmBerichtStandortWaehlen(Standorte, UserRights, GlobalDataPruefungen.Host.DAL);
            if (frm.ShowDialog() == DialogResult.OK)
            {

            }
        }

        #endregion

    }
}
