/*
 * A docked plugin form that the host starts through Initialize, which copies the host's database
 * access, user, colours, rights and lookup lists into the static GlobalData and then reads the
 * module's config file. When the form loads it builds two user controls, one per tab, picks a
 * booking type and passes that type to both controls. Initialize has to run before Load, because
 * Load reads GlobalData.buchungsDB and GlobalData.BuchungsartID. After that, the booking-type
 * field, the two controls and the host's IContentManager are linked through events.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZenraVo.ITF;
using System.IO;
using System.Configuration;
using System.Reflection;
using WeltaZo.BLL;
using ZenraVo.BLL;
using WeltaZo.Controls;
using WeltaZo.Properties;
using WeifenLuo.WinFormsUI.Docking;

using GarbeRa;
using ZenraVo.DAL;
using ElnoNoIvContent.Contract;
using ZenraVo.CTR;
using ZenraVo;

namespace WeltaZo
{
    public partial class frmMain : DockContent, IPlugin
    {
        #region *** PLUGIN ***

        /// <summary>
        /// Only stored and returned through objectID; nothing else in this form reads it.
        /// </summary>
        string m_id = null;
        string m_Name = "Buchungen";
        string m_CodeKey = "WeltaZo";
        public DockContent Form
        {
            get { return this; }
        }

        public string PluginName
        {
            get { return m_Name; }
        }
        public string objectID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// Each read builds a new Buchungen from m_Host, which stays null until Initialize has run.
        /// </summary>
        public InventarExtension invExt
        {
            get { return new Buchungen(m_Host); }
        }

        /// <summary>
        /// Only the inventory extension is supplied; personalExt and objektExt always return null.
        /// </summary>
        public PersonalExtension personalExt
        {
            get { return null; }
        }

        public ObjektExtension objektExt
        {
            get { return null; }
        }
        public string CodeKey
        {
            get
            {
                return m_CodeKey;
            }
        }

        /// <summary>
        /// Both images are read once per instance, when the fields are initialised, from
        /// ZenraVo.BLL.Global.
        /// </summary>
        Image m_myIntroImage = ZenraVo.BLL.Global.ModBuchungen;
        Image m_myIntroImageHover = ZenraVo.BLL.Global.ModBuchungenHover;

        public Image myIntroImage
        {
            get
            {
                return m_myIntroImage;
            }
        }

        public Image myIntroImageHover
        {
            get
            {
                return m_myIntroImageHover;
            }
        }
        #endregion

        /// <summary>
        /// Both controls are created only in frmMain_Load, so every event handler below that uses
        /// them assumes Load has already run.
        /// </summary>
        Ausgabe_AnFirma AusgabeAnFirma;
        Buchungsuebersicht buebersicht;
        private IPluginHost m_Host;
        public IPluginHost Host
        {
            get { return m_Host; }
        }

        #region *** INITIALIZE ***
        /// <summary>
        /// Fills the static GlobalData that the rest of the module reads; CurrentUserID gets the
        /// same host value each time it is assigned. readConfig comes last, so the config values
        /// are in place before Load uses them.
        /// </summary>
        public void Initialize(IPluginHost pHost)
        {
            m_Host = pHost;

            GlobalData.Host = pHost;
            GlobalData.DAL = pHost.DAL;
            GlobalData.buchungsDB = new BuchungsDB(pHost.DAL);
            GlobalData.inventarDB = new InventarDB(pHost.DAL, pHost.UserRights);
            GlobalData.CurrentUserID = pHost.BenutzerID;
            ZenraVo.BLL.BenutzerDB bDB = new ZenraVo.BLL.BenutzerDB(GlobalData.DAL);
            GlobalData.CurrentUser = pHost.Benutzer;
            GlobalData.ColorBase = pHost.ColorBase;
            GlobalData.ColorSelection_1 = pHost.ColorSelection_1;
            GlobalData.ColorSelection_2 = pHost.ColorSelection_2;
            GlobalData.PrinterName = pHost.PrinterName;
            GlobalData.CurrentUserID = m_Host.BenutzerID;
            GlobalData.UserRights = m_Host.UserRights;
            GlobalData.Warengruppen = m_Host.Warengruppen;
            GlobalData.Standorte = m_Host.Standorte;
            GlobalData.DBPersonal = new PersonalDB(pHost.DAL);
            GlobalData.Abteilungen = m_Host.Abteilungen;
            GlobalData.Kostenstellen = m_Host.Kostenstellen;
            GlobalData.CurrentUserID = m_Host.BenutzerID;
            GlobalData.CodeKey = m_CodeKey;
            readConfig();
        }        
        public void InitializeData()
        {
        }
        #endregion

        #region *** Verwaltung XML ***
        /// <summary>
        /// Liefert die XML-Datei Anwendungsverwaltung xml zurück.
        /// </summary>
        public XmlDocument verwaltungXML
        {
            // Each read opens the embedded resource and parses it into a new XmlDocument. If the
            // resource is missing, the stream is null and the StreamReader constructor throws;
            // that error, like a parse error, is reported at Error level and the getter returns
            // null.
            get
            {
                try
                {
                    Stream strm = Assembly.GetExecutingAssembly().GetManifestResourceStream("WeltaZo.Verwaltung.xml");
                    StreamReader reader = new StreamReader(strm);
                    string xml = reader.ReadToEnd();
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.LoadXml(xml);
                    return xdoc;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa huex = new GarbeRa.GarbeRa(ex.Message,
                        GarbeRa.GarbeRaLevel.Error, ex);
                    GarbeRa.GarbeRaHandler exhandler = new GarbeRa.GarbeRaHandler();
                    exhandler.Handle(huex);
                    return null;
                }
            }
        }
        #endregion

        /// <summary>
        /// Liefert die XML-Datei Widget xml zurück.
        /// </summary>
        public XmlDocument widgetXML
        {
            // Works like verwaltungXML on a different resource, but failures are reported at Info
            // level; callers still get null.
            get
            {
                try
                {
                    Stream strm = Assembly.GetExecutingAssembly().GetManifestResourceStream("WeltaZo.widget.xml");
                    StreamReader reader = new StreamReader(strm);
                    string xml = reader.ReadToEnd();
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.LoadXml(xml);
                    return xdoc;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa huex = new GarbeRa.GarbeRa(ex.Message,
                        GarbeRa.GarbeRaLevel.Info, ex);
                    GarbeRa.GarbeRaHandler exhandler = new GarbeRa.GarbeRaHandler();
                    exhandler.Handle(huex);
                    return null;
                }
                
            }
        }

        /// <summary>
        /// The icon is set after InitializeComponent so it replaces the icon the designer code
        /// loaded from the form's resources.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            base.Icon = Resources.umbuchungen;
        }

        #region ***CONFIG***
        /// <summary>
        /// If the config file does not exist, nothing happens, and the three GlobalData settings
        /// keep the values they already had.
        /// </summary>
        private void readConfig()
        {
            try
            {
                //Pfad zur Anwendungskonfiguration an den ExeConfigurationFileMap übergeben
                ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                //holt die Datei für die Konfiguration
                Assembly TraceMethodAssembly = Assembly.GetAssembly(this.GetType());
                // The file name is the module's file name plus ".config", so "WeltaZo.dll" looks
                // for "WeltaZo.dll.config". The path is relative, so it is resolved against the
                // process's current directory.
                map.ExeConfigFilename = TraceMethodAssembly.ManifestModule.Name + ".config";

                // The relative name is checked against the process's current directory, not
                // against the folder the assembly was loaded from.
                if (System.IO.File.Exists(map.ExeConfigFilename))
                {
                    //Anwendungskonfiguration zurück geben:
                    System.Configuration.Configuration clientConfig = ConfigurationManager.OpenMappedExeConfiguration(
                        map, ConfigurationUserLevel.None);

                    // A missing key makes Settings[key] return null, so .Value throws; the catch
                    // reports it as Fatal. Settings read before the failing key stay assigned, so
                    // if BuchungsartID is missing, Firmennummerlaenge is already set.
                    GlobalData.Firmennummerlaenge = Convert.ToInt32(clientConfig.AppSettings.Settings["FirmenNummer_Laenge"].Value);
                    GlobalData.BuchungsartID = Convert.ToInt32(clientConfig.AppSettings.Settings["BuchungsartID"].Value);
                    GlobalData.Preisausgabe = Convert.ToBoolean(clientConfig.AppSettings.Settings["Preisausgabe"].Value);
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa huex = new GarbeRa.GarbeRa("Konfigurationsdatei von Modul BUCHUNGEN konnte nicht geladen werden. " + ex.Message,
                        GarbeRa.GarbeRaLevel.Fatal, ex);
                GarbeRa.GarbeRaHandler exhandler = new GarbeRa.GarbeRaHandler();
                exhandler.Handle(huex);
            }
        }
        #endregion

        /// <summary>
        /// The DAL is given to the field, and both tab controls are created, before the
        /// booking-type query and the explicit HasChanged call, because that handler uses
        /// AusgabeAnFirma and buebersicht.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            WeltaZo.GlobalData.RefreshGlobalDBSettings();
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            feld_Buchungstyp.DAL = WeltaZo.GlobalData.buchungsDB.Dal;

            AusgabeAnFirma = new Ausgabe_AnFirma();
            AusgabeAnFirma.Dock = DockStyle.Fill;
            AusgabeAnFirma.OnBuchungenChanged += new Ausgabe_AnFirma.BuchungenChanged(AusgabeAnFirma_OnBuchungenChanged);
            AusgabeAnFirma.OnBuchungProcessStarted += new Ausgabe_AnFirma.BuchungProcessStartedEventHandler(AusgabeAnFirma_OnBuchungProcessStarted);
            tpAusgabeAnFirma.Controls.Add(AusgabeAnFirma);

            buebersicht = new Buchungsuebersicht();
            buebersicht.Dock = DockStyle.Fill;
            tpInventaruebersicht.Controls.Add(buebersicht);
            buebersicht.OnBuchungProcessEnded += new Buchungsuebersicht.BuchungProcessEnded(buebersicht_OnBuchungProcessEnded);
            // Uses the SQL set on the field in the designer, so the field and this lookup read the
            // same rows.
            string sql = feld_Buchungstyp.AuswahlBoxSQL;
            DataTable dat = WeltaZo.GlobalData.buchungsDB.Dal.getDataTable(sql, parameters);

            // If the table is empty, nothing is bound and neither tab control gets a booking type.
            if (dat.Rows.Count > 0)
            {
                //Wert für Buchungsart nach Konfigurationsdatei holen.
                if (GlobalData.BuchungsartID > 0)
                {
                    foreach (DataRow row in dat.Rows)
                    {
                        if (row["ID"] != null)
                        {
                            // For example, with BuchungsartID 3 and rows with IDs 1, 2 and 3, the
                            // loop binds the third row and stops.
                            if (Convert.ToInt32(row["ID"].ToString()).Equals(GlobalData.BuchungsartID))
                            {
                                // The query returns the column "Buchungstyp"; the lookup
                                // "buchungstyp" still finds it because DataRow column lookup falls
                                // back to a case-insensitive match.
                                feld_Buchungstyp.bindControl(Convert.ToInt32(row["ID"].ToString()), row["buchungstyp"].ToString());
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // With BuchungsartID 0 or negative, which includes the case where the config
                    // file was absent and the value was never set, the first row returned is used.
                    DataRow datarow = dat.Rows[0];
                    feld_Buchungstyp.bindControl(Convert.ToInt32(datarow["ID"].ToString()), datarow["buchungstyp"].ToString());

                }
                // Called directly so that the tab controls, the tab text and the content manager
                // receive the selection bound above.
                feld_Buchungstyp_HasChanged(feld_Buchungstyp, new EventArgs());
            }

            tpAusgabeAnFirma.BringToFront();
        }

        /// <summary>
        /// Lets the user change the booking type again; the matching disable comes from a different
        /// control, AusgabeAnFirma.
        /// </summary>
        private void buebersicht_OnBuchungProcessEnded(object sender, EventArgs e)
        {
            feld_Buchungstyp.Enabled = true;
        }

        /// <summary>
        /// Locks the booking-type selector while a booking runs in AusgabeAnFirma, so the type
        /// cannot change in the middle of it.
        /// </summary>
        private void AusgabeAnFirma_OnBuchungProcessStarted(object sender, EventArgs e)
        {
            feld_Buchungstyp.Enabled = false;
        }

        /// <summary>
        /// Refreshes the overview, then tells the host's content manager, if one is registered,
        /// that a Buchung with ID 0 changed, using the code "U".
        /// </summary>
        private void AusgabeAnFirma_OnBuchungenChanged(object sender, EventArgs e)
        {
            buebersicht.aktualisiere();
            IContentManager cm = (IContentManager)GlobalData.Host.ServiceContainer.GetService(typeof(IContentManager));
            ZenraVo.BLL.Firma fir = new ZenraVo.BLL.Firma(0, "dummy", "dummy", "dummy");
            Buchung buch = new Buchung(0, fir, null, "", null, "", 0);
            if (cm != null)
                cm.BuinessObjectChanged(this, buch, "U");
             
        }

        /// <summary>
        /// Does nothing while no ID is selected. Otherwise it turns WertID into an int, loads that
        /// Buchungstyp and gives it to both tab controls, sets the tab text to the shown value,
        /// binds the field again with its own ID and value, and notifies the content manager as in
        /// AusgabeAnFirma_OnBuchungenChanged.
        /// </summary>
        private void feld_Buchungstyp_HasChanged(object sender, EventArgs e)
        {
            if (feld_Buchungstyp.WertID != null)
            {
                int buchTypID = Convert.ToInt32(feld_Buchungstyp.WertID.ToString());
                Buchungstyp buchungsTyp = WeltaZo.GlobalData.buchungsDB.GetBuchungstyp(buchTypID);
                AusgabeAnFirma.setBuchungsTyp(buchungsTyp);
                buebersicht.setBuchungsTyp(buchungsTyp);
                this.TabText = feld_Buchungstyp.Wert.ToString();
                feld_Buchungstyp.bindControl(feld_Buchungstyp.WertID, feld_Buchungstyp.Wert);
                IContentManager cm = (IContentManager)GlobalData.Host.ServiceContainer.GetService(typeof(IContentManager));
                ZenraVo.BLL.Firma fir = new ZenraVo.BLL.Firma(0, "dummy", "dummy", "dummy");
                Buchung buch = new Buchung(0, fir, null, "", null, "", 0);
                if (cm != null)
                    cm.BuinessObjectChanged(this, buch, "U");
            }
        }

        private void schliessenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Menüleiste
        /// <summary>
        /// Any item click closes the form; tsbtnSchliessen is the only item on this toolbar.
        /// </summary>
        private void toolBarFunktionen_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.Close();
        }
        #endregion

    }
}
