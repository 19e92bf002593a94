/*
 * Hosts a dockable personnel overview as a plugin: Initialize copies the host's data access, user,
 * colours and printer into the shared GlobalData and builds the server-report menu, and the form's
 * Load event then builds seven filter panels, restores the user's toolbar layout and preselected
 * filter, and adds local report entries. The personnel list is reloaded through
 * fillListViewPersonal, including whenever the shared Personalobserver reports an added, changed
 * or deleted person. Initialize has to run before Load, because Load reads GlobalData.DAL,
 * GlobalData.CurrentUser, GlobalData.Host and GlobalData.Personalobserver, which only Initialize
 * assigns. Report buttons keep their report key in Tag, and on click they pass the ID of the
 * selected tree row as a parameter when a row is selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using EvriRo.Controls;
using GarbeRa;
using ZenraVo.BLL;
using ZenraVo.BLL.Reports;
using ZenraVo.CTR;
using ZenraVo.CTR.Filter;
using ZenraVo.DAL;
using ZenraVo.ITF;
using ZenraVo.Settings;
using NorveLix.BLL.Zugriff;
using Infralution.Controls.VirtualTree;
using WeifenLuo.WinFormsUI.Docking;

namespace EvriRo.Forms
{
    public partial class frmOverview : DockContent, IPlugin
    {
        /// <summary>
        /// Filter panels created and bound in frmOverview_Load; each raises a selection event
        /// handled by this form, and all exist before createDockingFilters is called.
        /// </summary>
        private FilterDienstgrade filterDienstgrade;
        private FilterPersonalgruppen2 filterPersonalgruppen;
        private FilterAbteilungen filterAbteilungen;
        private FilterLehrgaenge filterLehrgaenge;
        private FilterQualifikationen filterQualifikationen;
        private FilterFunktionen filterFunktionen;
        private FilterStatus filterStatus;
        /// <summary>
        /// Set in the constructor from the WarningHS resource.
        /// </summary>
        private Image imgOverlay;
        private int personalcount;
        private int personalPages;
        /// <summary>
        /// Created in frmOverview_Load from GlobalData.DAL, so it is null until the form has
        /// loaded.
        /// </summary>
        private PersonalResolver personalresolver;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem schließenToolStripMenuItem;
        private ImageList imageListLVOrtswehr;
        private ContextMenuStrip cmsPersonalLV;
        private ToolStripMenuItem personalBearbeitenToolStripMenuItem;
        private ToolStripStatusLabel tsslAnzahl;
        private StatusStrip statusStrip1;
        private ToolStrip tsMain;
        private ToolStripMenuItem personalLoeschenToolStripMenuItem;
        private ToolStripMenuItem personalbarcodeDruckenToolStripMenuItem;
        /// <summary>
        /// Both report click handlers cast SelectedItem to DataRow and read its "ID" column, so the
        /// items shown here must be DataRows that carry that column.
        /// </summary>
        private ZenraVo.CTR.MiroVex virtualTree1;
        private ToolStripLabel tslblNavigation;
        private ToolStripButton tsbtnPagingLeft;
        private ToolStripLabel tslblPaging;
        private ToolStripButton tsbtnPagingRight;
        private ToolStripDropDownButton tsbtnPagingSize;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolbarFilter;
        private ToolStripButton tsbtnFilterDienstgrad;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbtnFilterGruppe;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbtnFilterAbteilung;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsbtnFilterQualifikationen;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsbtnFilterLehrgaenge;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnFilterFunktionen;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton tsbtn_FilterStatus;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tbtn_alleFilterentfernen;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbPeronalNew;
        private ToolStripButton tsbtnPersonalDelete;
        private ToolStripButton tsbtn_Personal_indieDatenbank;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripDropDownButton tsBerichte;
        private ToolStripMenuItem listeAktuelleAnsichtToolStripMenuItem;
        private ToolStripMenuItem listeGesamtübersichtToolStripMenuItem;
        private ToolStripMenuItem listeLehrgängeQualifikationenToolStripMenuItem;
        private ToolStripMenuItem listeAltersstrukturToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton tsbtnOrganigramm;
        private ToolStripButton tsbtnAktualisiereDaten;
        private ToolStripDropDownButton tsbtnAnsicht;
        private ToolStripMenuItem tsbtnAnsichtEinfach;
        private ToolStripMenuItem tsbtnAnsichtQualifikationen;
        private ToolStripMenuItem tsbtnAnsichtLehrgaenge;
        private ToolStripSeparator tsSepFlacheDarstellungen;
        private HudToolStrip_Checkbox cbQualifikationenFlach;
        private HudToolStrip_Checkbox cbLehrgaengeFlach;
        private Panel panelTop;
        private ToolStripMenuItem inZwischenablageKopierenToolStripMenuItem;
        private ToolStripMenuItem selektivenFilterSetzenToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton tsbtnSelectedParamZurueck;
        private ToolStripDropDownButton tsBTnBerichte;
        private ToolStripMenuItem serverberichteToolStripMenuItem;
        private Panel pnlFilterArea;
        private ToolStripButton tsbtnSchliessen;
        private Label lblFilternNach;
        private Button btnClearTextfilter;
        private TextBox txtSearch;
        private Label lblSuchenNach;
        private DockPanel dockPanel1;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton tsbSaveFilter;
        private ToolStripDropDownButton tddOpenFilter;
        private Panel panel1;

        #region Plugin

        /// <summary>
        /// Last value given to objectID; null until the host sets it.
        /// </summary>
        private string m_id = null;
        private string m_Name = "Personal";
        /// <summary>
        /// Copied into GlobalData.CodeKey by Initialize.
        /// </summary>
        private string m_CodeKey = "TorvaTra";

        /// <summary>
        /// Read from Global once, when the form instance is constructed.
        /// </summary>
        private Image m_myIntroImage = ZenraVo.BLL.Global.ModPersonal;

        private Image m_myIntroImageHover = ZenraVo.BLL.Global.ModPersonalHover;

        /// <summary>
        /// The host receives the plugin instance itself as its dockable form.
        /// </summary>
        public DockContent Form
        {
            get { return this; }
        }

        public string PluginName
        {
            get { return m_Name; }
        }

        public string CodeKey { get { return m_CodeKey; } }

        public Image myIntroImage
        {
            get { return m_myIntroImage; }
        }

        public Image myIntroImageHover
        {
            get { return m_myIntroImageHover; }
        }

        /// <summary>
        /// Setting opens a detail window for that person: the string is converted to an int, the
        /// person is loaded, and the Details form is named "Personal#" plus the ID (for "42" the
        /// name is "Personal#42") before it is handed to GlobalData.createContent. A non-numeric
        /// value throws in Convert.ToInt32 and ends in the handler below. m_id keeps the new value
        /// in every case, because it is assigned before the try.
        /// </summary>
        public string objectID
        {
            set
            {
                m_id = value;
                try
                {

                    Personal p = GlobalData.personalDB.GetPersonal(Convert.ToInt32(m_id));
                    Details formDetails = new Details(p, Details.Status.Standard);
                    formDetails.Name = "Personal#" + p.ID.ToString();
                    GlobalData.createContent(formDetails, true);

                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                    new GarbeRaHandler().Handle(exc);
                }
            }

            // Returns the raw string last set, not the loaded person's ID.
            get
            {
                return m_id;
            }
        }

        /// <summary>
        /// This plugin supplies none of the three extension objects.
        /// </summary>
        public InventarExtension invExt
        {
            get { return null; }
        }

        public PersonalExtension personalExt
        {
            get { return null; }
        }

        public ObjektExtension objektExt
        {
            get { return null; }
        }

        /// <summary>
        /// Reads the embedded resource again on each access and returns a new XmlDocument each
        /// time. A missing resource is reported at Error level and null is returned; a parse error
        /// is reported at the same level and also yields null.
        /// </summary>
        public XmlDocument verwaltungXML
        {
            get
            {
                try
                {

                    string strDialogXML_Ressource_Name = "EvriRo.Verwaltung.xml";
                    Stream fs = Assembly.GetExecutingAssembly().GetManifestResourceStream(strDialogXML_Ressource_Name);

                    if (fs == null)
                    {
                        GarbeRa.GarbeRa exElnoNo = new GarbeRa.GarbeRa("EvriRo.Verwaltung.xml ResourceSteram ist null!", GarbeRa.GarbeRaLevel.Error);
                        new GarbeRaHandler().Handle(exElnoNo);
                        return null;
                    }
                    StreamReader sr = new StreamReader(fs);
                    string strTextData = sr.ReadToEnd();
                    XmlDocument dialogXML = new XmlDocument();
                    dialogXML.LoadXml(strTextData);
                    return dialogXML;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa exElnoNo = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    new GarbeRaHandler().Handle(exElnoNo);
                    return null;
                }
            }
        }

        /// <summary>
        /// Unlike verwaltungXML there is no null check on the stream: a missing resource raises an
        /// exception in the StreamReader constructor, which is reported at Notify level and gives
        /// null.
        /// </summary>
        public XmlDocument widgetXML
        {
            get
            {

                try
                {
                    Stream fs = Assembly.GetExecutingAssembly().GetManifestResourceStream("EvriRo.widget.xml");
                    StreamReader sr = new StreamReader(fs);
                    string strWidgetXML = sr.ReadToEnd();
                    XmlDocument builtinWidgets = new XmlDocument();
                    builtinWidgets.LoadXml(strWidgetXML);
                    return builtinWidgets;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa exElnoNo =
                        new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Notify, ex);
                    new GarbeRaHandler().Handle(exElnoNo);
                    return null;
                }
            }
        }

        /// <summary>
        /// Stores the host and its services in GlobalData in dependency order: DAL is assigned
        /// before BenutzerDB and PersonalDB are built on it. loadServerBerichte comes last, because
        /// it reads GlobalData.Host and GlobalData.DAL.
        /// </summary>
        public void Initialize(IPluginHost pHost)
        {
            GlobalData.Host = pHost;

            GlobalData.DAL = pHost.DAL;
            GlobalData.CodeKey = m_CodeKey;
            GlobalData.PluginName = PluginName;
            GlobalData.CurrentUserID = pHost.BenutzerID;

            BenutzerDB oBenutzerDB = new BenutzerDB(GlobalData.DAL);
            GlobalData.CurrentUser = pHost.Benutzer;
            // Receives m_id, which is still null unless objectID was set before Initialize.
            GlobalData.objectID = this.objectID;
            GlobalData.IntroImage = this.myIntroImage;
            GlobalData.personalDB = new PersonalDB(GlobalData.DAL);

            GlobalData.ColorBase = pHost.ColorBase;
            GlobalData.ColorSelection_1 = pHost.ColorSelection_1;
            GlobalData.ColorSelection_2 = pHost.ColorSelection_2;

            GlobalData.PrinterName = pHost.PrinterName;
            // A new observer is created for each Initialize call; Load subscribes to whichever
            // instance is current at that time.
            GlobalData.Personalobserver = new Personalobserver();

            GlobalData.readConfigFile(this);
            loadServerBerichte();
        }

        /// <summary>
        /// Fills serverberichteToolStripMenuItem from the report tree returned for
        /// "Personal"/"Personalübersicht". A node with a Tag becomes a clickable button; a node
        /// without one becomes a submenu whose subtree buildChildren fills.
        /// </summary>
        private void loadServerBerichte()
        {
            // The SSRS plugin must be loaded and the user must hold rights for it. Otherwise no
            // server is queried and the reports button is hidden unless it holds local reports
            // (an item besides the server-reports entry).
            bool noAccess = (!(GlobalData.Host.isPluginLoaded_and_gotRights("MivaLia")));

            if (!noAccess)
            {
                // Clearing first means a repeated call replaces the entries instead of appending
                // duplicates.
                serverberichteToolStripMenuItem.DropDownItems.Clear();

                ServerReportProvider rp = new ServerReportProvider(GlobalData.DAL, GlobalData.UserRights);
                TreeStruct<string> reports = rp.GetServerReports("Personal", "Personalübersicht");

                // noAccess is reused here to mean "no reports found", so the final visibility line
                // also hides the entry when the server returns an empty tree.
                noAccess = (reports.Nodes.Count == 0);

                ToolStripMenuItem menuitemTarget = serverberichteToolStripMenuItem;
                if (reports.Nodes.Count > 0)
                {
                    foreach (Node<string> rN in reports.Nodes)
                    {
                        // The Tag carries the report key that ServerReportBtn_Click passes to
                        // newWebReport.
                        if (rN.Tag != null)
                        {
                            ToolStripButton tsb = new ToolStripButton();
                            tsb.Tag = rN.Tag;
                            tsb.Name = "#tsReport" + rN.Value;
                            tsb.Click += new EventHandler(ServerReportBtn_Click);
                            tsb.Text = rN.Value;
                            tsb.Size = new Size(158, 22);
                            menuitemTarget.DropDownItems.Add(tsb);
                        }
                        else
                        {
                            // The constructor argument becomes the item's Text, which the next
                            // line replaces with the plain node value.
                            ToolStripMenuItem tsm = new ToolStripMenuItem("#tsReport" + rN.Value);
                            tsm.Text = rN.Value;
                            menuitemTarget.DropDownItems.Add(tsm);
                            if (rN.Childnodes.Count > 0)
                                buildChildren(rN, tsm);
                        }
                    }
                }
                else
                    tsBTnBerichte.Visible = tsBTnBerichte.DropDownItems.Count > 1;
            }
            else
                tsBTnBerichte.Visible = tsBTnBerichte.DropDownItems.Count > 1;

            // The entry is visible only when the plugin is loaded with rights and at least one
            // top-level report node came back.
            this.serverberichteToolStripMenuItem.Visible = !noAccess;
        }

        /// <summary>
        /// Recursively mirrors one level of the report tree into menuitemTarget, using the same
        /// leaf/branch rule as loadServerBerichte. The depth of recursion equals the depth of the
        /// tree. A child without a Tag and with no children ends as an empty submenu, because its
        /// own loop finds nothing.
        /// </summary>
        void buildChildren(Node<string> parentnode, ToolStripMenuItem menuitemTarget)
        {
            foreach (Node<string> childNode in parentnode.Childnodes)
            {
                if (childNode.Tag != null)
                {
                    ToolStripButton childReport = new ToolStripButton();
                    childReport.Tag = childNode.Tag;
                    childReport.Name = "#tsReport" + childNode.Value;
                    childReport.Click += new EventHandler(ServerReportBtn_Click);
                    childReport.Text = childNode.Value;
                    childReport.Size = new Size(158, 22);
                    menuitemTarget.DropDownItems.Add(childReport);
                }
                else
                {
                    ToolStripMenuItem childReports = new ToolStripMenuItem("#tsReport" + childNode.Value);
                    childReports.Text = childNode.Value;
                    menuitemTarget.DropDownItems.Add(childReports);
                    // Inside this loop parentnode has at least one child, so every branch child is
                    // recursed into.
                    if (parentnode.Childnodes.Count > 0)
                    {
                        buildChildren(childNode, childReports);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a server report named by the clicked button's Tag through the host. The wait
        /// dialog is shown first, and Application.DoEvents lets it paint before the synchronous
        /// newWebReport call. The dialog is hidden on both the success path and the error path.
        /// </summary>
        private void ServerReportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripButton senderButton = (ToolStripButton)sender;
                string reportname = senderButton.Tag.ToString();

                GlobalData.frmWait.setMessage("Öffne Report...");
                GlobalData.frmWait.Show();
                Application.DoEvents();

                Hashtable reportParameters = new Hashtable();
                // With no selection the report gets an empty parameter table; otherwise PERS_DET
                // is the row's ID, so a row with ID "17" sends 17.
                if (virtualTree1.SelectedItem != null)
                {
                    DataRow oRow = (DataRow)virtualTree1.SelectedItem;
                    int PersonalID = Convert.ToInt32(oRow["ID"].ToString());
                    reportParameters.Add("PERS_DET", PersonalID);
                }
                GlobalData.Host.newWebReport(reportname, reportParameters);
                GlobalData.frmWait.Hide();
            }
            catch (Exception ex)
            {
                GlobalData.frmWait.Hide();
                GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Exception, ex);
                new GarbeRaHandler().Handle(exc);
            }
        }

        private ZenraVo.BLL.Rights userRights = null;

        private DataTable tblSpalten = null;

        DataViewRowBinding viewBinding = new DataViewRowBinding();

        DataRowRowBinding rowBinding = new DataRowRowBinding();

        /// <summary>
        /// All three observer handlers ignore the passed person and reload the whole list. They
        /// pass the current search text, page index and sort, so the user stays on the same page
        /// and ordering.
        /// </summary>
        void Personalobserver_OnPersonalAdded(Personal newPersonal)
        {

            fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, this.getOrderBy(), this.getOrderByDirection());
        }

        void Personalobserver_OnPersonalChanged(Personal changedPersonal)
        {
            fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, this.getOrderBy(), this.getOrderByDirection());
        }

        void Personalobserver_OnPersonalDeleted(Personal deletedPersonal)
        {
            fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, this.getOrderBy(), this.getOrderByDirection());
        }

        /// <summary>
        /// Overrides sdt_Inventarnummer only when a field name is found for the key; otherwise the
        /// earlier value stays in place.
        /// </summary>
        public void InitializeData()
        {
            CTRDB ctrDB = new CTRDB(GlobalData.Host.DAL);
            string feldName = ctrDB.GetFeldName("ELNONO2_INVENTARNUMMER");
            if (feldName != null)
                GlobalData.sdt_Inventarnummer = feldName;
        }

        /// <summary>
        /// Starts at 1, which matches Load disabling the left paging button.
        /// </summary>
        private int currentPersonalPageIndex = 1;

        private DataSet dsPersonal = null;

        private Font fontRegular = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular);
        private Font fontBold = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);

        private DataView viewPersonal = new DataView();

        #endregion

        /// <summary>
        /// Settings for the current user under "ZENRAVO-Personal", created and read in
        /// frmOverview_Load; they supply the stored toolbar layout and filter choice.
        /// </summary>
        private UserSettings oUS = null;

        private string sActSavedFiltername = "";

        private List<CustomSqlErrorEventArgs> _customSqlErrorEvents = new List<CustomSqlErrorEventArgs>();

        private frmSpaltenOptionenPersonalgruppen zFrmSpaltenOptionenPersonalgruppen = null;

        /// <summary>
        /// Docking hosts for the filter panels. Load dereferences their PanelPane only after
        /// createDockingFilters has run, so they must be assigned by then.
        /// </summary>
        private DockContent dcAbteilungen = null;
        private DockContent dcDienstgrade = null;
        private DockContent dcLehrgaenge = null;
        private DockContent dcPersonalGruppen = null;
        private DockContent dcQualifikationen = null;
        private DockContent dcStatus = null;
        private DockContent dcFunktionen = null;

        /// <summary>
        /// InitializeComponent must run first because the following lines and SetPagingSizeText
        /// touch designer-created controls.
        /// </summary>
        public frmOverview()
        {
            InitializeComponent();
            Icon = global::EvriRo.Properties.Resources.personal1;
            this.imgOverlay = global::EvriRo.Properties.Resources.WarningHS;

            // Load focuses the search box again as its last step, once the form is actually shown.
            txtSearch.Focus();

            SetPagingSizeText();
        }

        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Recomputed twice in Load from the view menu items and the two flat-display check boxes.
        /// </summary>
        private Sicht mSicht = Sicht.PersonalPur;

        private VirtualTreeBuilderPersonal mVirtualTreeBuilder = null;

        /// <summary>
        /// Builds everything the overview needs in a fixed order. Actions and the tree builder come
        /// first, then user settings and lookup data, the tree options, the seven filter panels and
        /// their docking. After that come the observer subscriptions, the columns, the restored
        /// toolbar layout and filter, saved filters and local reports.
        /// </summary>
        private void frmOverview_Load(object sender, EventArgs e)
        {
            this.fillActions();

            this.mVirtualTreeBuilder = new VirtualTreeBuilderPersonal(GlobalData.DAL, GlobalData.Host);

            BenutzerDB db = new BenutzerDB(GlobalData.DAL);
            Benutzer oUser = GlobalData.CurrentUser;
            int BenutzerID = GlobalData.CurrentUser.ID;

            // Settings are keyed by the current user's ID, so each user restores their own layout.
            oUS = new UserSettings(BenutzerID, "ZENRAVO-Personal");
            oUS.ReadUserSettings(GlobalData.DAL);

            this.InitializeData();

            virtualTree1.SelektionsSuche = true;

            virtualTree1.ShowColumnOptions = true;

            // The tree shows a column-options button, and its click is routed to
            // virtualTree1_SpaltenOptionenClicked.
            virtualTree1.SpaltenOptionenClicked += new ZenraVo.CTR.VirtualTree.SpaltenOptionenEventHandler(virtualTree1_SpaltenOptionenClicked);

            this.removeHeaderContextMenuItem();

            // Each filter panel follows the same steps: construct, bind its data, set a minimum
            // size of 25 by 234, fill its host, and subscribe to its selection event.
            this.filterDienstgrade = new FilterDienstgrade();

            this.filterDienstgrade.bindDienstgrade();

            this.filterDienstgrade.MinimumSize = new Size(25, 234);
            this.filterDienstgrade.Visible = true;
            this.filterDienstgrade.Dock = DockStyle.Fill;
            this.filterDienstgrade.DienstgradSelected += new FilterDienstgrade.DienstgradSelectedEventHandler(filterDienstgrade_DienstgradSelected);

            this.filterFunktionen = new FilterFunktionen();

            this.filterFunktionen.bindFunktionen();

            this.filterFunktionen.MinimumSize = new Size(25, 234);
            this.filterFunktionen.Visible = true;
            this.filterFunktionen.Dock = DockStyle.Fill;
            this.filterFunktionen.FunktionSelected += new FilterFunktionen.FunktionSelectedEventHandler(filterFunktionen_FunktionSelected);

            this.filterPersonalgruppen = new FilterPersonalgruppen2();

            this.filterPersonalgruppen.bindData();

            this.filterPersonalgruppen.MinimumSize = new Size(25, 234);
            this.filterPersonalgruppen.Visible = true;
            this.filterPersonalgruppen.Dock = DockStyle.Fill;
            this.filterPersonalgruppen.PersonalgruppeSelected += new FilterPersonalgruppen2.PersonalgruppeSelectedEventHandler(filterPersonalgruppen_PersonalGruppeSelected);

            // The department filter is the only one given the right code key and bound with the
            // host's departments, the user rights and the current user.
            this.filterAbteilungen = new FilterAbteilungen(GlobalData.RightCodeKey);

            this.filterAbteilungen.BindAbteilungen(GlobalData.DAL, GlobalData.Host.Abteilungen, GlobalData.UserRights, GlobalData.CurrentUser);

            this.filterAbteilungen.MinimumSize = new Size(25, 234);
            this.filterAbteilungen.Visible = true;
            this.filterAbteilungen.Dock = DockStyle.Fill;
            this.filterAbteilungen.AbteilungSelected += new FilterAbteilungen.AbteilungSelectedEventHandler(filterAbteilungen_AbteilungSelected);

            this.filterLehrgaenge = new FilterLehrgaenge();

            this.filterLehrgaenge.bindLehrgaenge();

            this.filterLehrgaenge.MinimumSize = new Size(25, 234);
            this.filterLehrgaenge.Visible = true;
            this.filterLehrgaenge.Dock = DockStyle.Fill;
            this.filterLehrgaenge.LehrgangSelected += new FilterLehrgaenge.LehrgangSelectedEventHandler(filterLehrgaenge_LehrgangSelected);

            this.filterQualifikationen = new FilterQualifikationen();

            this.filterQualifikationen.bindQualifikationen();

            this.filterQualifikationen.MinimumSize = new Size(25, 234);
            this.filterQualifikationen.Visible = true;
            this.filterQualifikationen.Dock = DockStyle.Fill;
            this.filterQualifikationen.QualifikationSelected += new FilterQualifikationen.QualifikationSelectedEventHandler(filterQualifikationen_QualifikationSelected);

            this.filterStatus = new FilterStatus();

            this.filterStatus.bindStati();

            this.filterStatus.MinimumSize = new Size(25, 234);
            this.filterStatus.Visible = true;
            this.filterStatus.Dock = DockStyle.Fill;
            this.filterStatus.StatusSelected += new FilterStatus.StatusSelectedEventHandler(filterStatus_StatusSelected);

            // Runs only after all seven filter panels exist and are bound.
            this.createDockingFilters();

            // From here on, changes made through the shared observer reload this list.
            GlobalData.Personalobserver.OnPersonalAdded += new Personalobserver.personalAdded(Personalobserver_OnPersonalAdded);
            GlobalData.Personalobserver.OnPersonalChanged += new Personalobserver.personalChanged(Personalobserver_OnPersonalChanged);
            GlobalData.Personalobserver.OnPersonalDeleted += new Personalobserver.personaldeleted(Personalobserver_OnPersonalDeleted);

            this.personalresolver = new PersonalResolver(GlobalData.DAL);

            // The view is computed before setColumns(true), which needs the current Sicht to build
            // the columns.
            this.mSicht = getSicht(this.tsbtnAnsichtLehrgaenge.Checked, this.tsbtnAnsichtQualifikationen.Checked, this.cbLehrgaengeFlach.Checked, this.cbQualifikationenFlach.Checked);

            setColumns(true);

            GlobalData.Host.Feldformat.Format(this);

            tsbtnPagingLeft.Enabled = false;

            if (oUS != null)
            {
                bool isToolStripLayoutSet = oUS.LoadOptionToolStripPanelControls("Overview.ToolStrip.", this.toolStripContainer1.TopToolStripPanel);

                // The fallbacks "Abteilung" and "DockLeft" apply when the user has no stored
                // value.
                string sPreSelectedFilter = oUS.LoadOptionString("Overview.FilterName", "Abteilung");
                string sPreSelectedFilterDock = oUS.LoadOptionString("Overview.FilterDock", "DockLeft");
                DockState dState = DockState.DockLeft;
                // Enum.Parse throws for a name that is not a DockState member; the fallback is
                // DockLeft, and the bad value is reported.
                try
                {
                    dState = ((DockState)Enum.Parse(typeof(DockState), sPreSelectedFilterDock));
                }
                catch (Exception ep)
                {
                    dState = DockState.DockLeft;
                    GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa("Ungültigen Filter DockState gelesen, benuzte Default! " + ep.Message, GarbeRaLevel.Error, ep);
                    if (sender != null) { exc.Data.Add("sender", sender); }
                    new GarbeRaHandler().Handle(exc);
                }

                // Stored names map to their filter buttons, and any unrecognised name falls back
                // to the department filter. The dock state is assigned before and again after the
                // button handler runs, so the pane ends in the restored state whatever the handler
                // does to it.
                if (sPreSelectedFilter != null)
                {
                    if (sPreSelectedFilter == "Abteilung")
                    {
                        this.dcAbteilungen.PanelPane.DockState = dState;
                        tsbtnFilterAbteilung_Click(this, new EventArgs());
                        this.dcAbteilungen.PanelPane.DockState = dState;
                    }
                    else if (sPreSelectedFilter == "Dienstgrad")
                    {
                        this.dcDienstgrade.PanelPane.DockState = dState;
                        tsbtnFilterDienstgrad_Click(this, new EventArgs());
                        this.dcDienstgrade.PanelPane.DockState = dState;
                    }
                    else if (sPreSelectedFilter == "Lehrgang")
                    {
                        this.dcLehrgaenge.PanelPane.DockState = dState;
                        tsbtnFilterLehrgang_Click(this, new EventArgs());
                        this.dcLehrgaenge.PanelPane.DockState = dState;
                    }
                    else if (sPreSelectedFilter == "Gruppe")
                    {
                        this.dcPersonalGruppen.PanelPane.DockState = dState;
                        tsbtnFilterGruppe_Click(this, new EventArgs());
                        this.dcPersonalGruppen.PanelPane.DockState = dState;
                    }
                    else if (sPreSelectedFilter == "Qualifikation")
                    {
                        this.dcQualifikationen.PanelPane.DockState = dState;
                        tsbtnFilterQualifikation_Click(this, new EventArgs());
                        this.dcQualifikationen.PanelPane.DockState = dState;
                    }
                    else if (sPreSelectedFilter == "Status")
                    {
                        this.dcStatus.PanelPane.DockState = dState;
                        tsbtn_FilterStatus_Click(this, new EventArgs());
                        this.dcStatus.PanelPane.DockState = dState;
                    }
                    else if (sPreSelectedFilter == "Funktion")
                    {
                        this.dcFunktionen.PanelPane.DockState = dState;
                        tsbtnFilterFunktionen_Click(this, new EventArgs());
                        this.dcFunktionen.PanelPane.DockState = dState;
                    }
                    else
                    {
                        this.dcAbteilungen.PanelPane.DockState = dState;
                        tsbtnFilterAbteilung_Click(this, new EventArgs());
                        this.dcAbteilungen.PanelPane.DockState = dState;
                    }
                }
            }
            // Recomputed after the filter restore from the same four check states.
            this.mSicht = getSicht(this.tsbtnAnsichtLehrgaenge.Checked, this.tsbtnAnsichtQualifikationen.Checked, this.cbLehrgaengeFlach.Checked, this.cbQualifikationenFlach.Checked);
            this.tsbtnAnsicht.Visible = true;


            // Saved filters and local reports are loaded last, after the server reports that
            // Initialize added.
            this.loadSavedFilter();

            loadLLBerichte();

            txtSearch.Focus();
        }

        /// <summary>
        /// Adds an "LL Berichte" submenu to the reports drop-down, with one button per dataset of
        /// type "Personalübersicht", ordered by name. A null table adds nothing.
        /// </summary>
        private void loadLLBerichte()
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string strSqlLine = "SELECT ID, Name FROM MOD_BERICHTE_DATASETS WHERE Typ = 'Personalübersicht' ORDER By Name";
            DataTable Typen = GlobalData.DAL.getDataTable(strSqlLine, dapc);
            if (Typen != null)
            {
                ToolStripMenuItem LL_Berichte = new ToolStripMenuItem();

                // The "LL Berichte" submenu is attached only when at least one dataset exists.
                // With an empty result the drop-down gets no empty entry. The reports button,
                // hidden when no server reports are offered, is shown for the submenu.
                if (Typen.Rows.Count > 0)
                {
                    tsBTnBerichte.Visible = true;
                    LL_Berichte.Text = "LL Berichte";
                    LL_Berichte.Size = new Size(158, 22);
                    tsBTnBerichte.DropDownItems.Add(LL_Berichte);
                }

                List<ListViewItem> LVIs = new List<ListViewItem>();
                foreach (DataRow drTyp in Typen.Rows)
                {
                    // The dataset ID goes into Tag and is later passed to LoadReport as the report
                    // name.
                    string ID = drTyp["ID"].ToString();
                    string Name = drTyp["NAME"].ToString();
                    ToolStripButton tsbBericht = new ToolStripButton();
                    tsbBericht.Tag = ID;
                    tsbBericht.Text = Name;
                    tsbBericht.Click += new EventHandler(LLReportBtn_Click);
                    tsbBericht.Size = new Size(158, 22);
                    LL_Berichte.DropDownItems.Add(tsbBericht);
                }
            }
        }

        private void LLReportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripButton senderButton = (ToolStripButton)sender;
                string reportname = senderButton.Tag.ToString();

                GlobalData.frmWait.setMessage("Bitte warten!"); //öffne LL Bericht
                GlobalData.frmWait.Show();
                Application.DoEvents();

                Hashtable reportParameters = new Hashtable();
                if (virtualTree1.SelectedItem != null)
                {
                    DataRow oRow = (DataRow)virtualTree1.SelectedItem;
                    int PersonalID = Convert.ToInt32(oRow["ID"].ToString());
                    reportParameters.Add("@int:PERSONALID", PersonalID);
                }
                GlobalData.frmWait.Hide();
                LLVorschau oPrview = new LLVorschau();
                oPrview.LoadReport(reportname, reportParameters, true);

            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Exception, ex);
                new GarbeRaHandler().Handle(exc);
            }
        }

        /// <summary>
        /// Reruns loadSavedFilter, the same step Load performs after restoring the filter panel.
        /// </summary>
        private void GlobalData_SavedPersonalfilterRefreshed(object sender, EventArgs e)
        {
            loadSavedFilter();
        }
    }
}
