/*
 * Runs one day of a duty plan as a dockable plugin form: a host calls Initialize to hand over the
 * data layer, then the form's Load creates the day's plan record and fills three areas.
 * LoadMitarbeiter fills the staff list and type filter, LoadModule builds one Modul control per
 * module type in the flow panel, and LoadHeader fills the header names, strength boxes and shift
 * group. Staff are dragged from lvPersonal onto header boxes, which store "Nachname, Vorname"
 * under the current dienstplanID. Date buttons, the date picker and Refresh repeat the same load
 * sequence. Archiving a day locks all editing areas, and the loaders restore that locked state
 * whenever an archived date is shown again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Xml;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using ZenraVo.ITF;
using WeifenLuo.WinFormsUI.Docking;
using ElvaRia.BLL;
using ElvaRia.Forms;
using ElvaRia.Controls;
using ElvaRia.Properties;
using ElvaRia.BLL.Zugriff;

namespace ElvaRia
{
    public partial class frmMain : DockContent, IPlugin
    {
        /// <summary>
        /// Host given to Initialize; Initialize also copies it into Global.Host.
        /// </summary>
        private IPluginHost m_Host = null;
        /// <summary>
        /// Data access for all reads and writes of the form. It is created only in Initialize, so
        /// Initialize must run before Load or any handler that uses it.
        /// </summary>
        private WacheDB WacheDB;
        /// <summary>
        /// Plan record of the shown day, returned by WacheDB.AddDienstplan on every date load.
        /// Header, strength and shift group writes all go to this ID, so it must be set for the new
        /// date before any of those handlers run.
        /// </summary>
        private int dienstplanID = 0;
        #region Initialisieren

        /// <summary>
        /// Set and read by the host through objectID; the form itself never reads it.
        /// </summary>
        private string m_id = null;                                     // Variable fuer Form-Id
        private string m_Name = "Wache";                                  // Private Variable fuer Plugin-Namen
        private string m_CodeKey = "ElvaRia";                       // Private Variable fuer Plugin-CodeKey
        private Image m_myIntroImage = ZenraVo.BLL.Global.ModWache;          // Variable fr das Intro-Image
        private Image m_myIntroImageHover = ZenraVo.BLL.Global.ModWacheHover;// Variable fr das Intro-Hover-Image

        /// <summary>
        /// Zugriff auf Form
        /// </summary>
        public DockContent Form
        {
            // The plugin is its own dock content, so the host docks this instance directly.
            get { return this; }
        }

        /// <summary>
        /// Zugriff auf Pluginnamen
        /// </summary>
        public string PluginName
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Zugriff auf Plugin-CodeKey
        /// </summary>
        public string CodeKey
        {
            get { return m_CodeKey; }
        }

        /// <summary>
        /// Zugriff auf Intro-Image
        /// </summary>
        public Image myIntroImage
        {
            get { return m_myIntroImage; }
        }

        /// <summary>
        /// Zugriff auf Intro-Hover-Image
        /// </summary>
        public Image myIntroImageHover
        {
            get { return m_myIntroImageHover; }
        }

        /// <summary>
        /// Zugriff auf Form-Id
        /// </summary>
        public string objectID
        {
            // Plain backing field; no checks on set.
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// Zugriff auf InventarExtention
        /// </summary>
        public InventarExtension invExt
        {
            // This plugin supplies no inventory extension, so callers get null.
            get { return null; }
        }

        /// <summary>
        /// Zugriff auf PersonalExtention
        /// </summary>
        public PersonalExtension personalExt
        {
            // No personnel extension is supplied; always null.
            get { return null; }
        }

        /// <summary>
        /// Zugriff auf ObjektExtention
        /// </summary>
        public ObjektExtension objektExt
        {
            // No object extension is supplied; always null.
            get { return null; }
        }

        /// <summary>
        /// Zugriff auf Verwaltungs-XML
        /// </summary>
        public XmlDocument verwaltungXML
        {
            get
            {
                try
                {
                    // Reads the XML embedded in the assembly under "ElvaRia.Verwaltung.xml" on
                    // every access, so each get returns a new XmlDocument. A missing resource
                    // gives a null stream, and the StreamReader constructor then throws, which the
                    // catch below handles.
                    System.IO.Stream myStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaRia.Verwaltung.xml");
                    System.IO.StreamReader myReader = new System.IO.StreamReader(myStream);
                    string xml = myReader.ReadToEnd();
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xml);
                    return xmlDoc;
                }
                catch (Exception ex)
                {
                    // Errors go to the GarbeRa handler and the property returns null, so
                    // callers must handle a null document.
                    GarbeRa.GarbeRa huex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    GarbeRa.GarbeRaHandler exhandler = new GarbeRa.GarbeRaHandler();
                    exhandler.Handle(huex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Zugriff auf Widget-XML
        /// </summary>
        public XmlDocument widgetXML
        {
            // No widget definition is supplied; always null.
            get { return null; }
        }

        /// <summary>
        /// Zugriff auf Host
        /// </summary>
        public IPluginHost Host
        {
            get { return m_Host; }
        }

        /// <summary>
        /// Entry point from the host; must run before the form loads, because Load and every
        /// handler use WacheDB created here.
        /// </summary>
        public void Initialize(IPluginHost host)
        {
            m_Host = host;
            // Global is shared static state; Host, DAL, CodeKey and BenutzerID copied here are
            // read through Global by other classes.
            Global.Host = host;
            WacheDB = new WacheDB(host.DAL);
            Global.DAL = host.DAL;
            Global.CodeKey = CodeKey;
            Global.BenutzerID = host.BenutzerID;
            // lvPersonal has AllowDrop set in the designer; this handler gives drags over it a
            // Copy effect.
            lvPersonal.DragEnter += new DragEventHandler(lvPersonal_DragEnter);
        }

        public void InitializeData()
        {
        }

        #endregion

        /// <summary>
        /// All staff rows of the shown day. LoadMitarbeiter replaces it, and
        /// ddlTypen_SelectedIndexChanged filters and regroups from it without going back to the
        /// database.
        /// </summary>
        private DataTable dtPersonal = null;

        public frmMain()
        {
            InitializeComponent();
            // Replaces the icon the designer loaded from form resources.
            this.Icon = global::ElvaRia.Properties.Resources.wache;
            typeof(DataGridView).InvokeMember("DoubleBuffered",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty,
                null, flowLayoutPanel1, new object[] { true });
        }

        /// <summary>
        /// Fills lvPersonal and the type filter for one date, and sets the controls to archived or
        /// editable. Returns false only when the table has no rows, after showing the info panel; a
        /// null table returns true. Callers load modules only on true, and the header for any day.
        /// </summary>
        private bool LoadMitarbeiter(DateTime date, string filter)
        {
            // Hides the info panel from a previous load; it is shown again only if this day yields
            // no staff.
            panel1.Visible = false;
            flowLayoutPanel1.Controls.Clear();

            // With ZenraVo personnel the date plays no part: all staff are read and grouped by
            // the configured field definition.
            if (!Global.bUseZenravoPersonal)
            {
                // Staff of the given date. Rows must carry "Typ" and "MaName", and the first
                // column is used later as the drag payload.
                dtPersonal = WacheDB.GetMitarbeiterByDate(date);
            }
            else
            {
                dtPersonal = WacheDB.GetAllHI2Personal(Global.iFeldDefinitionIDWachabteilung);
            }

            // A null table skips every step below, including the archive check, and the method
            // returns true.
            if (dtPersonal != null)
            {
                DataView personalView = new DataView(dtPersonal);
                // Distinct "Typ" values. Example: staff types "", "UR", "UR", "KR" give three rows
                // "", "UR", "KR".
                DataTable dtTypen = personalView.ToTable(true, "Typ");

                #region Combobox mit Direktmenü füllen

                if (dtTypen != null && dtTypen.Rows.Count > 0)
                {
                    //leere rows ändern
                    foreach (DataRow typ in dtTypen.Rows)
                    {
                        string sTyp = typ["Typ"].ToString();
                        // Empty types are shown as "unbekannt". This changes only the copied
                        // distinct table, not dtPersonal.
                        if (string.IsNullOrEmpty(sTyp)) typ["Typ"] = "unbekannt";
                    }


                    // Detached while the data source is bound, because binding selects the first
                    // entry and would otherwise run the filter handler, which rebuilds the list
                    // before this method fills it.
                    ddlTypen.SelectedIndexChanged -= new EventHandler(ddlTypen_SelectedIndexChanged);

                    DataRow newRow = dtTypen.NewRow();
                    newRow["Typ"] = "Alle";
                    // "Alle" goes first. For the example above the list reads "Alle", "unbekannt",
                    // "UR", "KR", and "Alle" is the entry the binding selects.
                    dtTypen.Rows.InsertAt(newRow, 0);
                    ddlTypen.DataSource = dtTypen;
                    ddlTypen.ValueMember = "Typ";
                    ddlTypen.DisplayMember = "Typ";

                    ddlTypen.SelectedIndexChanged += new EventHandler(ddlTypen_SelectedIndexChanged);
                }

                #endregion

                // An archived day hides and collapses the staff side, disables the module area,
                // and swaps the archive button to the closed lock. The other branch reverses every
                // one of these settings, so moving from an archived to an open day unlocks again.
                if (WacheDB.GetWacheArchivierung(date))
                {
                    ddlTypen.Enabled = false;
                    lvPersonal.Visible = false;
                    splitContainer1.Panel2Collapsed = true;
                    splitContainer1.Panel2.Hide();
                    flowLayoutPanel1.Enabled = false;
                    tsbtnArchivieren.Enabled = false;
                    tsbtnTagesbericht.Enabled = true;
                    tsbtnRefresh.Enabled = false;
                    tsbtnArchivieren.Image = global::ElvaRia.Properties.Resources._lock;
                }
                else
                {
                    lvPersonal.Visible = true;
                    splitContainer1.Panel2Collapsed = false;
                    ddlTypen.Enabled = true;
                    flowLayoutPanel1.Enabled = true;
                    tsbtnArchivieren.Enabled = true;
                    tsbtnTagesbericht.Enabled = true;
                    tsbtnRefresh.Enabled = true;
                    tsbtnArchivieren.Image = ElvaRia.Properties.Resources.lock_open;
                }

                #region Mitarabieter in Liste laden

                // The list is rebuilt in full. BeginUpdate and a single AddRange keep it from
                // redrawing after each item.
                lvPersonal.Items.Clear();
                List<ListViewItem> lstMitarbeiter = new List<ListViewItem>();
                lvPersonal.BeginUpdate();

                foreach (DataRow ma in dtPersonal.Rows)
                {
                    ListViewGroup group = null;
                    string maTyp = ma["Typ"].ToString();
                    string maGroupName = "";

                    if (!Global.bUseZenravoPersonal)
                    {
                        // Maps absence codes to the designer groups: "UR" goes to Urlaub, "KR" to
                        // Krank, "BR" and "FREI" to Abwesend, and every other code, empty
                        // included, to Anwesend.
                        if (maTyp == "UR")
                            maGroupName = "Urlaub";
                        else if (maTyp == "KR")
                            maGroupName = "Krank";
                        else if (maTyp == "BR")
                            maGroupName = "Abwesend";
                        else if (maTyp == "FREI")
                            maGroupName = "Abwesend";
                        else
                            maGroupName = "Anwesend";
                    }
                    else
                    {
                        // With ZenraVo personnel the type text itself is the group name, and empty
                        // becomes "unbekannt".
                        if (string.IsNullOrEmpty(maTyp))
                            maGroupName = "unbekannt";
                        else
                            maGroupName = maTyp;
                    }

                    // Exact, case-sensitive name match against the existing groups. If no group
                    // has that name, group stays null and the item is shown without a group.
                    foreach (ListViewGroup typgrp in lvPersonal.Groups)
                    {
                        if (typgrp.Name.Equals(maGroupName))
                        {
                            group = typgrp;
                            break;
                        }
                    }

                    ListViewItem item = new ListViewItem();
                    item.Text = ma["MaName"].ToString();
                    item.Group = group;
                    // The source row goes into Tag; lvPersonal_MouseDown reads its first column as
                    // the ID to drag.
                    item.Tag = ma;
                    lstMitarbeiter.Add(item);
                }

                lvPersonal.Items.AddRange(lstMitarbeiter.ToArray());
                lvPersonal.EndUpdate();

                #endregion

                // True means staff exist and modules may be built. An empty table shows the
                // message and returns false, so callers skip LoadModule but still load the header.
                if (dtPersonal != null && dtPersonal.Rows.Count > 0) return true;
                else
                {
                    lblInfo.Text = "Keine Mitarbeiter für den gewählten Tag verfügbar.";
                    lblInfo.Visible = true;
                    panel1.Visible = true;
                }

                return false;
            }
            return true;
        }

        private void LoadModule(DateTime date)
        {
            // Clears old modules before suspending layout, then DoEvents lets the cleared panel
            // repaint before the slower build starts.
            flowLayoutPanel1.Controls.Clear();
            flowLayoutPanel1.SuspendLayout();
            Application.DoEvents();

            DataTable dtModultypen = WacheDB.GetModultypen();
            // Staff for assignment are read once and the same table is handed to every Modul, so
            // all modules of the day share one staff source.
            DataTable dtMitarbeiter = WacheDB.GetMitarbeiterForZuordnung(date);

            if (dtModultypen != null && dtModultypen.Rows.Count > 0)
            {
                foreach (DataRow modultyp in dtModultypen.Rows)
                {
                    // The "ID" column goes through ToString and Convert.ToInt32. A null value
                    // becomes "" and throws FormatException.
                    int modultypid = Convert.ToInt32(modultyp["ID"].ToString());
                    Modul modul = new Modul(WacheDB, modultypid, date, dtMitarbeiter);
                    if (modul != null)
                    {
                        flowLayoutPanel1.Controls.Add(modul);
                        // Widths are set after the module is added to the panel, using the panel
                        // width at that moment. frmMain_Resize sets them again later with a 5
                        // pixel margin.
                        modul.resizeGrid(flowLayoutPanel1.Width);
                    }
                }
            }
            else
            {
                // Only an empty or null module type table shows this message; the panel stays
                // empty.
                lblInfo.Text = "Keine Module für den gewählten Tag verfügbar.";
                lblInfo.Visible = true;
                panel1.Visible = true;
            }

            // Matches the SuspendLayout above, so all modules are laid out in one pass.
            flowLayoutPanel1.ResumeLayout();
        }

        private void LoadHeader(DateTime date)
        {

            // The archive flag is read again here, so the header lock follows the date even when
            // LoadMitarbeiter returned early on a null staff table.
            if (WacheDB.GetWacheArchivierung(date))
            {
                splitContainer2.Panel1.Enabled = false;
                btnStaerkeSpeichern.Visible = false;
                // Turning off AllowDrop on all seven header boxes is what stops staff drops on
                // archived days; the DragEnter handlers themselves do not check the archive flag.
                txtHeader1.AllowDrop=txtHeader2.AllowDrop=txtHeader3.AllowDrop=txtHeader4.AllowDrop=txtHeader5.AllowDrop=txtHeader6.AllowDrop=txtHeader7.AllowDrop = false;
                ddlWachabteilung.Enabled = false;
            }
            else
            {
                splitContainer2.Panel1.Enabled = true;
                btnStaerkeSpeichern.Visible = true;
                txtHeader1.AllowDrop = txtHeader2.AllowDrop = txtHeader3.AllowDrop = txtHeader4.AllowDrop = txtHeader5.AllowDrop = txtHeader6.AllowDrop = txtHeader7.AllowDrop =true;
                ddlWachabteilung.Enabled = true;
            }

            // A null result or a table with no rows leaves labels, texts and strengths as they
            // were for the previous date.
            DataTable dtHeader = WacheDB.GetDienstplanHeaderByDate(date);
            if (dtHeader != null)
            {
                // Each row overwrites every control, so with several rows the last row decides
                // what is shown.
                foreach (DataRow row in dtHeader.Rows) 
                {
                    // Label captions come from Global.sHeaderFeld1 to 7 and replace the designer
                    // texts; they are set only when a header row exists.
                    lblHeaderFeld1.Text = Global.sHeaderFeld1;
                    lblHeaderFeld2.Text = Global.sHeaderFeld2;
                    lblHeaderFeld3.Text = Global.sHeaderFeld3;
                    lblHeaderFeld4.Text = Global.sHeaderFeld4;
                    lblHeaderFeld5.Text = Global.sHeaderFeld5;
                    lblHeaderFeld6.Text = Global.sHeaderFeld6;
                    lblHeaderFeld7.Text = Global.sHeaderFeld7;

                    txtHeader1.Text = row["Headerfeld1"].ToString();
                    txtHeader2.Text = row["Headerfeld2"].ToString();
                    txtHeader3.Text = row["Headerfeld3"].ToString();
                    txtHeader4.Text = row["Headerfeld4"].ToString();
                    txtHeader5.Text = row["Headerfeld5"].ToString();
                    txtHeader6.Text = row["Headerfeld6"].ToString();
                    txtHeader7.Text = row["Headerfeld7"].ToString();

                    txtStaerke1.Text = row["Staerke1"].ToString();
                    txtStaerke2.Text = row["Staerke2"].ToString();
                    txtStaerke3.Text = row["Staerke3"].ToString();
                    txtStaerke4.Text = row["Staerke4"].ToString();
                    
                    // Null or empty shift group clears the combo text. Setting Text to a listed
                    // entry changes the selected index, which runs
                    // ddlWachabteilung_SelectedIndexChanged.
                    if (string.IsNullOrEmpty(row["Wachabteilung"].ToString()))
                    { ddlWachabteilung.Text = ""; }
                    else
                    {
                        ddlWachabteilung.Text = row["Wachabteilung"].ToString();
                    }
                }
            }
        }

        #region Mitarbeiterliste

        private void lvPersonal_MouseDown(object sender, MouseEventArgs e)
        {
            // Nothing to drag when the list is empty.
            if (lvPersonal.Items.Count < 1) { return;}
            // Item is found from the current cursor position, turned into list coordinates.
            Point pt = lvPersonal.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            ListViewItem item = lvPersonal.GetItemAt(pt.X, pt.Y);
            if (item != null)
            {
                DataRow tMA = (DataRow)item.Tag;
                if (tMA != null)
                {
                    // First column of the row, as text, is the drag payload. The header drop
                    // handlers turn it back into an int with Convert.ToInt32, so this column must
                    // hold a numeric staff ID.
                    string personalId = tMA[0].ToString();
                    // DoDragDrop blocks until the drop ends or is cancelled and returns the effect
                    // the target chose.
                    DragDropEffects dde1 = DoDragDrop(personalId, DragDropEffects.All);

                    if (dde1 == DragDropEffects.All)
                    {
                    }
                }
            }
        }

        #endregion

        private void lvPersonal_DragEnter(object sender, DragEventArgs e)
        {
            // Copy here; header boxes answer with All.
            e.Effect = DragDropEffects.Copy;
        }

        private void tsbtnSchliessen_Click(object sender, EventArgs e)
        {
            // The toolbar button and the tab context menu item both use this handler.
            this.Close();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnDateVor_Click(object sender, EventArgs e)
        {
            // ValueChanged is detached so setting Value below does not run dtpWache_ValueChanged
            // as well and load the day twice.
            dtpWache.ValueChanged -= dtpWache_ValueChanged;
            dtpWache.Value = dtpWache.Value.AddDays(1);
            // Plan ID for the new date is fetched before the loads, so header and strength writes
            // go to the new day.
            dienstplanID = WacheDB.AddDienstplan(dtpWache.Value);
            // Assignments of the previous day are cleared before the new modules are built. Load
            // creates this dictionary; the date handlers only clear it.
            Global.dicZuweisungen.Clear();

            // Modules are built only when staff exist; the header is loaded in both cases.
            if (LoadMitarbeiter(dtpWache.Value, ""))
            {
                LoadModule(dtpWache.Value);
            }
            LoadHeader(dtpWache.Value);
            // Reattached after loading, so later user edits of the picker reload again.
            dtpWache.ValueChanged += dtpWache_ValueChanged;
        }

        /// <summary>
        /// Same sequence as btnDateVor_Click, one day back. MinDate is 1 January 2000, and setting
        /// a value below it throws.
        /// </summary>
        private void btnDateZurueck_Click(object sender, EventArgs e)
        {
            dtpWache.ValueChanged -= dtpWache_ValueChanged;
            dtpWache.Value = dtpWache.Value.AddDays(-1);
            dienstplanID = WacheDB.AddDienstplan(dtpWache.Value);
            Global.dicZuweisungen.Clear();

            if (LoadMitarbeiter(dtpWache.Value, ""))
            {
                LoadModule(dtpWache.Value);
            }
            LoadHeader(dtpWache.Value);
            dtpWache.ValueChanged += dtpWache_ValueChanged;
        }

        /// <summary>
        /// Runs on user edits of the picker only, since the day buttons detach it while they set
        /// the value.
        /// </summary>
        private void dtpWache_ValueChanged(object sender, EventArgs e)
        {
            // Today's date at midnight.
            DateTime dtmin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            if (dtpWache.Value < dtmin)
            {
            }

            // Same load sequence as the day buttons, with the dictionary cleared before the plan
            // ID is fetched.
            Global.dicZuweisungen.Clear();
            dienstplanID = WacheDB.AddDienstplan(dtpWache.Value);
            if (LoadMitarbeiter(dtpWache.Value, ""))
            {
                LoadModule(dtpWache.Value);
            }
            LoadHeader(dtpWache.Value);
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            // Every child of flowLayoutPanel1 is cast to Modul. Only LoadModule adds children, and
            // anything else in the panel would throw InvalidCastException here.
            foreach (Control cntrl in flowLayoutPanel1.Controls)
            {
                Modul modul = (Modul)cntrl;
                // Five pixels narrower than the panel. Example: a panel 1411 wide gives grids 1406
                // wide.
                modul.resizeGrid(flowLayoutPanel1.Width-5);
            }
        }

        private void tsbtnTagesbericht_Click(object sender, EventArgs e)
        {
            // Opens a separate, non-modal window for the picker's date with the same WacheDB.
            Tagesbericht tb = new Tagesbericht(dtpWache.Value, WacheDB);
            tb.Show();
        }

        private void tsmiDienstplan_Click(object sender, EventArgs e)
        {
            // Export of the picker's date, passing this form's data access.
            Export.ExportWacheZuordnung(dtpWache.Value, WacheDB);
        }

        private void tsmiTagesbericht_Click(object sender, EventArgs e)
        {
            Export.ExportTagesbericht(dtpWache.Value,WacheDB);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The plan record of the picker's date is created first, so dienstplanID is valid
            // before any header edit.
            dienstplanID = WacheDB.AddDienstplan(dtpWache.Value);
            Global.RefreshGlobalDBSettings();
            // The only place the dictionary is created; every later load path calls Clear on it
            // and relies on this having run.
            Global.dicZuweisungen = new Dictionary<int, int>();

            // Staff and type filter are loaded for today's date, while modules and header use the
            // picker's value.
            if (LoadMitarbeiter(DateTime.Now, ""))
            {
                LoadModule(dtpWache.Value);
            }
            LoadHeader(dtpWache.Value);
        }

        private void ddlTypen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is a DataRowView because LoadMitarbeiter binds a DataTable; column 0 is
            // "Typ".
            DataRowView drv = (DataRowView)ddlTypen.SelectedItem;
            string filter = drv[0].ToString();

            ListViewGroup group = null;
            string gruppeName = "";
            string maGroupName = "";
            // Items are cleared, but groups already in lvPersonal stay. The branches below add
            // their own groups to them.
            lvPersonal.Items.Clear();

            if (filter == "Alle")
            {
                DataView personalView = new DataView(dtPersonal);
                // Distinct types of the current dtPersonal, read again from memory.
                DataTable dtTypen = personalView.ToTable(true, "Typ");

                group = new ListViewGroup();

                foreach (DataRow Typ in dtTypen.Rows)
                {
                    maGroupName = Typ["Typ"].ToString();
                    if (string.IsNullOrEmpty(maGroupName)) maGroupName = "unbekannt";
                    // One group per distinct type, named and headed with the type text; empty
                    // types become "unbekannt".
                    group = new ListViewGroup();
                    group.Name = maGroupName;
                    group.Header = maGroupName;
                    group.Items.Add(maGroupName);
                    lvPersonal.Groups.Add(group);
                }

                List<ListViewItem> lstMitarbeiter = new List<ListViewItem>();
                lvPersonal.BeginUpdate();

                foreach (DataRow ma in dtPersonal.Rows)
                {
                    // Empty type is matched as "unbekannt", the same name its group got above.
                    string maTyp = ma["Typ"].ToString();
                    if (string.IsNullOrEmpty(maTyp)) maTyp = "unbekannt";

                    // First group with a matching name wins, so a group left from an earlier load
                    // with the same name takes the item. With no match, group keeps the last value
                    // it had.
                    foreach (ListViewGroup typgrp in lvPersonal.Groups)
                    {
                        if (typgrp.Name.Equals(maTyp))
                        {
                            group = typgrp;
                            break;
                        }
                    }
                    ListViewItem item = new ListViewItem();
                    item.Text = ma["MaName"].ToString();
                    item.Group = group;
                    item.Tag = ma;
                    lstMitarbeiter.Add(item);
                }
                lvPersonal.Items.AddRange(lstMitarbeiter.ToArray());
                lvPersonal.EndUpdate();
            }
            else if (filter == "" || filter == "unbekannt")
            {
                group = new ListViewGroup();
                group.Name = "unbekannt";
                group.Header = "unbekannt";
                group.Items.Add("unbekannt");
                lvPersonal.Groups.Add(group);

                List<ListViewItem> lstMitarbeiter = new List<ListViewItem>();
                lvPersonal.BeginUpdate();

                // DataTable expression: rows whose Typ is the text "unbekannt", a single space, or
                // null.
                DataRow[] drMA = dtPersonal.Select("Typ = 'unbekannt' OR Typ = ' ' OR Typ is NULL");
                foreach (DataRow ma in drMA)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = ma["MaName"].ToString();
                    item.Group = group;
                    item.Tag = ma;
                    lstMitarbeiter.Add(item);
                }
                lvPersonal.Items.AddRange(lstMitarbeiter.ToArray());
                lvPersonal.EndUpdate();
            }
            else
            {
                group = new ListViewGroup();
                group.Name = filter;
                group.Header = filter;
                group.Items.Add(filter);
                lvPersonal.Groups.Add(group);

                List<ListViewItem> lstMitarbeiter = new List<ListViewItem>();
                lvPersonal.BeginUpdate();

                // Single quotes are doubled so the DataTable expression stays one literal.
                // Example: filter A'B becomes Typ = 'A''B'.
                DataRow[] drMA = dtPersonal.Select("Typ = '" + filter.Replace("'", "''") + "'");
                foreach (DataRow ma in drMA)
                {

                    ListViewItem item = new ListViewItem();
                    item.Text = ma["MaName"].ToString();
                    item.Group = group;
                    item.Tag = ma;
                    lstMitarbeiter.Add(item);
                }
                lvPersonal.Items.AddRange(lstMitarbeiter.ToArray());
                lvPersonal.EndUpdate();
            }
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        #region Dragdrop
        
        private void txtHeader1_DragEnter(object sender, DragEventArgs e)
        {
            // All is accepted for any dragged data; the DragDrop handler checks the format.
            e.Effect = DragDropEffects.All;
        }

        private void txtHeader1_DragDrop(object sender, DragEventArgs e)
        {
            // Only string drops are taken, such as the ID from lvPersonal_MouseDown; anything else
            // is ignored.
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {
                
                string sPersonalID = (string)e.Data.GetData(DataFormats.StringFormat);
                // A non-numeric string makes Convert.ToInt32 throw FormatException.
                int id = Convert.ToInt32(sPersonalID);
                ZenraVo.BLL.Personal person = EvriRo.GlobalData.personalDB.GetPersonal(id);
                // Shown and stored as "Nachname, Vorname".
                string sName = person.Nachname + ", " + person.Vorname;
                txtHeader1.Text = sName;
                // The field name picks the header column written for the current dienstplanID; the
                // box is updated first, then the database.
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld1", sName);
            }
        }

        private void txtHeader2_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void txtHeader2_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {

                string sPersonalID = (string)e.Data.GetData(DataFormats.StringFormat);
                int id = Convert.ToInt32(sPersonalID);
                ZenraVo.BLL.Personal person = EvriRo.GlobalData.personalDB.GetPersonal(id);
                string sName = person.Nachname + ", " + person.Vorname;
                txtHeader2.Text = sName;
                // Same as header field 1, writing "Headerfeld2".
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld2", sName);
            }
        }

        private void txtHeader3_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void txtHeader3_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {

                string sPersonalID = (string)e.Data.GetData(DataFormats.StringFormat);
                int id = Convert.ToInt32(sPersonalID);
                ZenraVo.BLL.Personal person = EvriRo.GlobalData.personalDB.GetPersonal(id);
                string sName = person.Nachname + ", " + person.Vorname;
                txtHeader3.Text = sName;
                // Same as header field 1, writing "Headerfeld3".
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld3", sName);
            }
        }

        private void txtHeader4_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void txtHeader4_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {

                string sPersonalID = (string)e.Data.GetData(DataFormats.StringFormat);
                int id = Convert.ToInt32(sPersonalID);
                ZenraVo.BLL.Personal person = EvriRo.GlobalData.personalDB.GetPersonal(id);
                string sName = person.Nachname + ", " + person.Vorname;
                txtHeader4.Text = sName;
                // Same as header field 1, writing "Headerfeld4".
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld4", sName);
            }
        }

        private void txtHeader5_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void txtHeader5_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {

                string sPersonalID = (string)e.Data.GetData(DataFormats.StringFormat);
                int id = Convert.ToInt32(sPersonalID);
                ZenraVo.BLL.Personal person = EvriRo.GlobalData.personalDB.GetPersonal(id);
                string sName = person.Nachname + ", " + person.Vorname;
                txtHeader5.Text = sName;
                // Same as header field 1, writing "Headerfeld5".
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld5", sName);
            }
        }

        private void txtHeader6_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void txtHeader6_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {

                string sPersonalID = (string)e.Data.GetData(DataFormats.StringFormat);
                int id = Convert.ToInt32(sPersonalID);
                ZenraVo.BLL.Personal person = EvriRo.GlobalData.personalDB.GetPersonal(id);
                string sName = person.Nachname + ", " + person.Vorname;
                txtHeader6.Text = sName;
                // Same as header field 1, writing "Headerfeld6".
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld6", sName);
            }
        }
        
        #endregion

        private void btnStaerkeSpeichern_Click(object sender, EventArgs e)
        {
            // The four strength texts are passed as typed, without parsing here, to the current
            // plan record.
            WacheDB.UpdateDienstplanStaerke(dienstplanID, txtStaerke1.Text, txtStaerke2.Text,txtStaerke3.Text,txtStaerke4.Text);
        }

        private void tsbtnArchivieren_Click(object sender, EventArgs e)
        {
            DialogResult result;
            // Archiving goes ahead only on Yes; No leaves the day editable.
            result=MessageBox.Show("Soll dieser Tag wirklich archiviert werden?","Archivieren",MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                ddlTypen.Enabled = false;
                ddlWachabteilung.Enabled = false;
                lvPersonal.Visible = false;
                splitContainer1.Panel2Collapsed = true;
                splitContainer1.Panel2.Hide();
                flowLayoutPanel1.Enabled = false;
                splitContainer2.Panel1.Enabled = false;
                btnStaerkeSpeichern.Visible = false;
                // The flag is stored between the UI changes; the loaders read it again on later
                // visits to this date.
                WacheDB.SetWacheArchivierung(dtpWache.Value, true);
                tsbtnArchivieren.Enabled = false;
                tsbtnRefresh.Enabled = false;
                tsbtnArchivieren.Image = global::ElvaRia.Properties.Resources._lock;
                // Modules are resized once more after the staff side collapses, since the panel is
                // now wider.
                foreach (Control cntrl in flowLayoutPanel1.Controls)
                {
                    Modul modul = (Modul)cntrl;
                    modul.resizeGrid(flowLayoutPanel1.Width - 5);
                }
            }
           
        }

        private void txtHeader1_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click clears the field on screen and in the database. The boxes are
            // read-only, so drop and right click are the only ways to change them.
            if (e.Button == MouseButtons.Right)
            {
                txtHeader1.Text = "";
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld1", "");
            }
        }

        private void txtHeader3_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                txtHeader3.Text = "";
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld3", "");
            }
        }

        private void txtHeader2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                txtHeader2.Text = "";
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld2", "");
            }
        }

        private void txtHeader4_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                txtHeader4.Text = "";
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld4", "");
            }
        }

        private void txtHeader5_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                txtHeader5.Text = "";
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld5", "");
            }
        }

        private void tsbtnRefresh_Click(object sender, EventArgs e)
        {
            // Disabled during the reload and enabled again at the end. A load that throws leaves
            // it disabled.
            tsbtnRefresh.Enabled = false;
            flowLayoutPanel1.Controls.Clear();
            Global.dicZuweisungen.Clear();
            // Reloads the same date without calling AddDienstplan, so dienstplanID is kept.
            if (LoadMitarbeiter(dtpWache.Value, ""))
            {
                LoadModule(dtpWache.Value);
            }
            LoadHeader(dtpWache.Value);
            tsbtnRefresh.Enabled = true;
        }

        private void ddlWachabteilung_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes only for open days. This also runs when LoadHeader sets the combo text, so
            // loading an open day writes the loaded value back to the same plan.
            if (!WacheDB.GetWacheArchivierung(dtpWache.Value))
            {
                // The shown text is stored, for example "B - Wachabteilung", or "" for the empty
                // first entry.
                WacheDB.UpdateDienstplanWachabteilung(dienstplanID, ddlWachabteilung.Text);
            }
        }

        private void txtHeader7_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                txtHeader7.Text = "";
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld7", "");
            }
        }

        private void txtHeader7_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {

                string sPersonalID = (string)e.Data.GetData(DataFormats.StringFormat);
                int id = Convert.ToInt32(sPersonalID);
                ZenraVo.BLL.Personal person = EvriRo.GlobalData.personalDB.GetPersonal(id);
                string sName = person.Nachname + ", " + person.Vorname;
                txtHeader7.Text = sName;
                // Same as header field 1, writing "Headerfeld7".
                WacheDB.UpdateDienstplanHeader(dienstplanID, "Headerfeld7", sName);
            }
        }

        private void txtHeader7_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }
    }
}
