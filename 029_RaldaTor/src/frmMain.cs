/*
 * A dockable plugin window that a host drives in a fixed order: the constructor builds the UI,
 * Initialize copies the host's services into the static Global class and then reads this
 * assembly's config file, and the Load event creates the two tab controls that read those Global
 * values. Location changes raised by the settings control or the issue control are passed on to
 * the overview control, and the settings control is redrawn when the issue control changes the
 * location. Update notifications from the host are forwarded to the content of each tab page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Configuration;
using System.Reflection;
using ZenraVo.ITF;
using ZenraVo.BLL;
using ZenraVo.DAL;
using WeifenLuo.WinFormsUI.Docking;

namespace RaldaTor
{
    /// <summary>
    /// Dieses Plugin ermöglicht die Verwaltung der Kleiderkammer
    /// </summary>
    public partial class frmMain : WeifenLuo.WinFormsUI.Docking.DockContent, IPlugin, IContentNotifier
    {

        /// <summary>
        /// Null until Initialize runs, so Host and anything reading Global.Host only work after
        /// that call.
        /// </summary>
        private IPluginHost m_Host = null;

        /// <summary>
        /// Backing field for objectID; this class only stores it and never reads it itself.
        /// </summary>
        private string m_id = null;
        /// <summary>
        /// Returned as PluginName and also used as the tab caption in the constructor.
        /// </summary>
        private string m_Name = "Kleiderkammer";
        private string m_CodeKey = "RaldaTor"; 

        private Image m_myIntroImage = ZenraVo.BLL.Global.ModKleiderkammer;
        private Image m_myIntroImageHover = ZenraVo.BLL.Global.ModKleiderkammerHover;


        /// <summary>
        /// Both controls are created in frmMain_Load, not in the constructor; the location-change
        /// handlers call into ctrOverview and rely on that assignment.
        /// </summary>
        private Controls.ctrlAusgabeAnPerson ctrAusgabeAnPerson = null;
        private Controls.ctrlOverview ctrOverview = null;


        #region Properties
        /// <summary>
        /// Gibt das Fenster des DockContent zurück
        /// </summary>
        public DockContent Form 
        {
            get { return this; }
        }

        /// <summary>
        /// Gibt den Plugin Namen aus 
        /// </summary>
        public string PluginName
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Gibt den CodeKey zurück
        /// </summary>
        public string CodeKey
        {
            get { return m_CodeKey; }
        }

        /// <summary>
        /// Gibt das angezeigte Image auf dem IntroButton zurück
        /// </summary>
        public Image myIntroImage
        {
            get { return m_myIntroImage; }
        }

        /// <summary>
        /// Gibt das Hover Bild des IntroButton zurück
        /// </summary>
        public Image myIntroImageHover
        {
            get { return m_myIntroImageHover; }
        }

        /// <summary>
        /// Gibt die ID zurück bzw. setzt sie
        /// </summary>
        public string objectID
        {
            get { return m_id; }
            set { m_id = value; }
        }


        /// <summary>
        /// This plugin supplies no inventory, staff or object extension, nor any XML documents;
        /// these members return null.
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
        /// Gibt den zu diesem Element zugehörigen VerwaltungsXML Eintrag zurück
        /// </summary>
        public XmlDocument verwaltungXML
        {
            get { return null; }
        }

        /// <summary>
        /// Gibt den zu diesem Element zugehörigen WidgetXML Eintrag zurück
        /// </summary>
        public XmlDocument widgetXML
        {
            get { return null; }
        }

        /// <summary>
        /// Gibt die Instanz der PluginHost Funktionen wieder
        /// Ist erst nach dem Initialize verfügbar
        /// </summary>
        public IPluginHost Host
        {
            get { return m_Host; }
        }
        #endregion

        /// <summary>
        /// Konstruktor für dieses Plugin
        /// muss immer aufgerfufen werden
        /// </summary>
        public frmMain()
        {
            // Icon and TabText are set after InitializeComponent so they replace whatever the
            // designer resources applied.
            InitializeComponent();

            //Defaul Icon setzen
            this.Icon = Properties.Resources.kleider;
            this.TabText = m_Name;
        }

        /// <summary>
        /// Initialisierung der Ansicht
        /// </summary>
        public void Initialize(IPluginHost host)
        {
            // Everything below writes static Global state, so a second Initialize call replaces
            // the values shared by all code that reads Global.
            m_Host = host;

            Global.Host = m_Host;
            Global.DAL = m_Host.DAL;
            Global.UserRights = m_Host.UserRights;
            //Datenbankobjekte initalisieren
            Global.Warengruppen = m_Host.Warengruppen;
            Global.Standorte = m_Host.Standorte;
            // The store's location set is rebuilt from these locations once a store is chosen;
            // KleiderkammerDB.getInventar filters by it.
            Global.Kleiderkammerstandorte = null;
            Global.DBPersonal = new PersonalDB(host.DAL);
            Global.Abteilungen = m_Host.Abteilungen;
            Global.Kostenstellen = m_Host.Kostenstellen;
            
            Global.BenutzerID = m_Host.BenutzerID;

            
            // readConfig runs last because its error path reads Global.Host for the culture and
            // uses the resource key held in Global.CodeKey.
            Global.KleiderkammerDB= new KleiderkammerDB(m_Host.DAL);
            readConfig();
        }

        /// <summary>
        /// Initialisiert die Anzeige der Daten
        /// </summary>
        public void InitializeData()
        {
        }

        /// <summary>
        /// Rebuilds Global.usedAttributes and loads plugin settings from the file next to the
        /// executing assembly; if that file does not exist only the attribute list is reset and
        /// every other Global setting keeps its previous value.
        /// </summary>
        private void readConfig()
        {
            try
            {
                // A fresh list on each call, so the Contains check below always adds "KLEIDUNG" as
                // the first entry.
                Global.usedAttributes = new List<String>();
                ExeConfigurationFileMap configfile = new ExeConfigurationFileMap();
                Assembly assembly = Assembly.GetExecutingAssembly();
                // The config name is the full assembly path with ".config" appended, e.g.
                // "C:\x\RaldaTor.dll" becomes "C:\x\RaldaTor.dll.config".
                configfile.ExeConfigFilename = assembly.Location + ".config";
                if (!Global.usedAttributes.Contains("KLEIDUNG"))
                    Global.usedAttributes.Add("KLEIDUNG");

                if (File.Exists(configfile.ExeConfigFilename))
                {
                    Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configfile, ConfigurationUserLevel.None);
                    // This key is required; if it is absent, Settings returns null, the exception
                    // lands in the catch block and none of the later settings are read. Split does
                    // not trim, so "GROESSE, FARBE" yields "GROESSE" and " FARBE".
                    String[] sizeAttributes = config.AppSettings.Settings["Attribute"].Value.Split(new char[] { ',' });
                    foreach (String sizeAtt in sizeAttributes)
                    {
                        // Duplicates are skipped, so listing "KLEIDUNG" in the config does not add
                        // it twice.
                        if (!Global.usedAttributes.Contains(sizeAtt))
                            Global.usedAttributes.Add(sizeAtt);
                    }

                    Global.Name      = config.AppSettings.Settings["Name"].Value;
                    Global.InventarName = config.AppSettings.Settings["InventarName"].Value;
                    Global.ReportBasis = config.AppSettings.Settings["ReportBasisName"].Value;
                    // From here on, Global.CodeKey comes from the config, and the catch block uses
                    // it to pick the resource set.
                    Global.CodeKey = config.AppSettings.Settings["CodeKey"].Value;
                    
                    Global.StandortIDKleiderkammer  =  Convert.ToInt32(config.AppSettings.Settings["KK_StandortID"].Value);
                    // The three quantity and print flags are optional: each is read only when its
                    // key exists, otherwise the Global value stays as it was.
                    if (config.AppSettings.Settings["KK_PrintBarcodesRuecknahme"] != null)
                    {
                        Global.BarcodeDruckenRuecknahme = Convert.ToBoolean(config.AppSettings.Settings["KK_PrintBarcodesRuecknahme"].Value);
                    }
                    if (config.AppSettings.Settings["KK_MengeAusgabe"] != null)
                    {
                        Global.BarcodeDruckMengeAusgabe = Convert.ToInt32(config.AppSettings.Settings["KK_MengeAusgabe"].Value);
                    }
                    if (config.AppSettings.Settings["KK_MengeRuecknahme"] != null)
                    {
                        Global.BarcodeDruckMengeRuecknahme = Convert.ToInt32(config.AppSettings.Settings["KK_MengeRuecknahme"].Value);
                    }
                    // The host's printer name wins; the config is consulted only when the host has
                    // none, and when the config also gives none, the system default printer is
                    // used.
                    if (String.IsNullOrEmpty(Global.Host.PrinterNameRuecknahmeKK))
                    {
                        if (config.AppSettings.Settings["KK_PrinterNameRuecknahme"] != null)
                        {
                            Global.Host.PrinterNameRuecknahmeKK = Convert.ToString(config.AppSettings.Settings["KK_PrinterNameRuecknahme"].Value);
                        }

                        if (String.IsNullOrEmpty(Global.Host.PrinterNameRuecknahmeKK))
                        {
                            System.Drawing.Printing.PrinterSettings myPrinter = new System.Drawing.Printing.PrinterSettings();
                            String defaultPrinter = myPrinter.PrinterName;
                            Global.Host.PrinterNameRuecknahmeKK = defaultPrinter;
                        }
                    }

                    // Same three-step fallback as for the return printer: host value, then
                    // KK_Printername, then the system default printer.
                    if (String.IsNullOrEmpty(Global.Host.PrinterNameAusgabeKK))
                    {
                        if (config.AppSettings.Settings["KK_Printername"] != null)
                        {
                            Global.Host.PrinterNameAusgabeKK = config.AppSettings.Settings["KK_Printername"].Value.ToString();
                        }

                        if (String.IsNullOrEmpty(Global.Host.PrinterNameAusgabeKK))
                        {
                            System.Drawing.Printing.PrinterSettings myPrinter = new System.Drawing.Printing.PrinterSettings();
                            String defaultPrinter = myPrinter.PrinterName;
                            Global.Host.PrinterNameAusgabeKK = defaultPrinter;
                        }
                    }

                    // These keys have no null checks; a missing key or a value Convert cannot
                    // parse throws, so settings after it stay unset.
                    Global.BarcodeDrucken            =Convert.ToBoolean(config.AppSettings.Settings["KK_PrintBarcodes"].Value);
                    Global.PrintPreview              =Convert.ToBoolean(config.AppSettings.Settings["KK_PrintPreview"].Value);
                    Global.KostenstellenWechselErzwingen = Convert.ToBoolean(config.AppSettings.Settings["Kostenstellenwechsel_erzwingen"].Value);
                    Global.KostenstellenWechsel_GrundErzwingen = Convert.ToBoolean(config.AppSettings.Settings["Kostenstellenwechsel_Grund_erzwingen"].Value);
                    Global.Kostenstellenpraefix_Ausgabe = config.AppSettings.Settings["Kostenstellenpraefix_Ausgabe"].Value;
                    Global.Kostenstellenpraefix_Ruecknahme = config.AppSettings.Settings["Kostenstellenpraefix_Ruecknahme"].Value;
                }

            }
            catch (Exception ex)
            {
                // Any failure is reported through the handler rather than rethrown, so Initialize
                // always completes. The message is the resource text followed by the exception
                // message.
                GarbeRa.GarbeRa hex =
                    new GarbeRa.GarbeRa(
                        Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen21", Global.Host.CultureInfo) + ex.Message,
                        GarbeRa.GarbeRaLevel.Error, ex);

                GarbeRa.GarbeRaHandler hdeh =
                    new GarbeRa.GarbeRaHandler();

                hdeh.Handle(hex);
            }
        }

        #region Ereignisse

        /// <summary>
        /// Formularen Lade Ereignis
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Runs before the child controls are created so they start from current database
            // settings.
            Global.RefreshGlobalDBSettings();

            // Init is called before the handler is attached, so a location change raised during
            // Init does not reach the overview.
            this.ctrlEinstellungen1.Init();
            this.ctrlEinstellungen1.StandortChanged += new EventHandler(ctrlEinstellungen1_StandortChanged);
            //Blatt für Kleiderkammer einfügen
            ctrOverview = new Controls.ctrlOverview();
            ctrOverview.Dock = DockStyle.Fill;
            this.tpInventaruebersicht.Controls.Add(ctrOverview);

            // The issue control gets the DAL that Initialize stored in Global, so Initialize must
            // have run before the form loads.
            ctrAusgabeAnPerson = new Controls.ctrlAusgabeAnPerson(Global.DAL);
            ctrAusgabeAnPerson.StandortChanged += new EventHandler(ctrAusgabeAnPerson_StandortChanged);
            ctrAusgabeAnPerson.Dock = DockStyle.Fill;
            this.tpAusgabeAnPerson.Controls.Add(ctrAusgabeAnPerson);
            // Keeps the issue control above any other controls on its tab page.
            ctrAusgabeAnPerson.BringToFront();


            // The info picture is shown only to users holding the right to open the administration
            // function.
            if (Global.UserRights.hasObjectRight("Function", "open", "showAdministration"))
            {
                pbInfoKleiderkammer.Visible = true;
            }
            else
            {
                pbInfoKleiderkammer.Visible = false;
            }

        }

        /// <summary>
        /// A location change made in the issue control must also refresh the settings display and
        /// the overview, so both stay on the same location.
        /// </summary>
        private void ctrAusgabeAnPerson_StandortChanged(object sender, EventArgs e)
        {
            this.ctrlEinstellungen1.Redraw();
            ctrOverview.KKStandortChanged();
        }

        /// <summary>
        /// A change in the settings control only refreshes the overview; the settings control
        /// already shows the new value.
        /// </summary>
        private void ctrlEinstellungen1_StandortChanged(object sender, EventArgs e)
        {
            ctrOverview.KKStandortChanged();
        }

        /// <summary>
        /// Öffnet die Kleideranforderung in einem neuen Tab
        /// </summary>
        private void kleideranforderungDruckenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Controls.frmKleideranforderung myFrame = new Controls.frmKleideranforderung();

            // The request form opens as a separate tab of the host rather than inside this window.
            Global.Host.newTab(myFrame, true);

        }

        /// <summary>
        /// Schliessen die Ansicht
        /// </summary>
        private void schließenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wird aufgerufen wenn ein Datensatz im Objektexplorer aktualisiert wurde
        /// </summary>
        public void ObjectDataRefreshed(System.Object sender, System.Object businessObject, String pAction)
        {
            // Only the action "U" is forwarded; any other action value is ignored.
            if (pAction == "U")
            {
                foreach (TabPage tp in TCKleiderkammer.TabPages)
                {
                    // Only controls placed directly on a tab page are checked, so a notifier
                    // nested inside another control is not reached; this form is passed as the
                    // sender.
                    foreach (Control c in tp.Controls)
                    {
                        if (c is IContentNotifier)
                        {
                            IContentNotifier cn = (IContentNotifier)c;
                            cn.ObjectDataRefreshed(this, businessObject, pAction);
                        }
                    }

                }
            }
        }

        private void tsbtnSchliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Lists which configured fields carry the plugin's CodeFlags, so administrators can see
        /// where issue dates and membership are stored.
        /// </summary>
        private void pbInfoKleiderkammer_Click(object sender, EventArgs e)
        {
            //Alle genutzten Felder des Plugins und CodeFlags anzeigen.

            String KErsteAusgabe = "";
            String KLetzteAusgabe = "";
            String HZugehoerigkeit = "";
            String ausgabe = "";

            // Each lookup takes the Name of the first matching field definition; a null table or
            // no rows leaves that part out of the message.
            DataTable dtPersInf = Global.DAL.getDataTable("SELECT Name FROM TBL_FELDDEFINITIONEN WHERE TBL_FELDDEFINITIONEN.CodeFlag = 'KK_ERSTE_AUSGABE'", new DataAccessParameterCollection());
            if (dtPersInf != null)
            {
                if (dtPersInf.Rows.Count > 0)
                {
                    DataRow dtr = dtPersInf.Rows[0];
                    KErsteAusgabe = dtr["Name"].ToString();
                    ausgabe = ausgabe + "Das Feld '" + KErsteAusgabe + "' des Inventars wird zur Speicherung der ersten Ausgabe genutzt.\nDas CodeFlag lautet 'KK_ERSTE_AUSGABE'"; ;
                }
            }

            dtPersInf = Global.DAL.getDataTable("SELECT Name FROM TBL_FELDDEFINITIONEN WHERE TBL_FELDDEFINITIONEN.CodeFlag = 'KK_LETZTE_AUSGABE'", new DataAccessParameterCollection());
            if (dtPersInf != null)
            {
                if (dtPersInf.Rows.Count > 0)
                {
                    DataRow dtr = dtPersInf.Rows[0];
                    KLetzteAusgabe = dtr["Name"].ToString();
                    // A blank line is inserted only between parts, e.g. when just the second and
                    // third flags are found the message starts with the second part and has one
                    // blank line between them.
                    if (!String.IsNullOrEmpty(ausgabe))
                    {
                        ausgabe += "\n\n";
                    }
                    ausgabe = ausgabe + "Das Feld '" + KLetzteAusgabe + "' des Inventars wird zur Speicherung der letzten Ausgabe genutzt.\nDas CodeFlag lautet 'KK_LETZTE_AUSGABE'"; ;
                }
            }

            dtPersInf = Global.DAL.getDataTable("SELECT Name FROM TBL_FELDDEFINITIONEN WHERE TBL_FELDDEFINITIONEN.CodeFlag = 'ELNONO2_ZUGEHOERIGKEIT'", new DataAccessParameterCollection());
            if (dtPersInf != null)
            {
                if (dtPersInf.Rows.Count > 0)
                {
                    DataRow dtr = dtPersInf.Rows[0];
                    HZugehoerigkeit = dtr["Name"].ToString();
                    if (!String.IsNullOrEmpty(ausgabe))
                    {
                        ausgabe += "\n\n";
                    }
                    ausgabe = ausgabe + "Das Feld '" + HZugehoerigkeit + "' des Personals wird zur Speicherung der Zugehörigkeit genutzt.\nDas CodeFlag lautet 'ELNONO2_ZUGEHOERIGKEIT'"; ;
                 }
            }

            // When none of the three flags is defined, no message box appears at all.
            if (!String.IsNullOrEmpty(ausgabe))
                MessageBox.Show(ausgabe);
        }
    }
}
