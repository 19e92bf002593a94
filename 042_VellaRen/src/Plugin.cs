using ZenraVo.ITF;
using GarbeRa;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;
using WeifenLuo.WinFormsUI.Docking;

namespace VellaRen
{
    /// <summary>
    /// Entry point the host loads; Initialize must run before Form is shown, because the tree and
    /// data classes read GlobalData.HOST.
    /// </summary>
    public class Plugin : IPlugin
    {
        private string m_Id = null;
        private string m_Name = "Verbrauchsbuchungen";
        /// <summary>
        /// This key selects the resource set for captions and is copied to GlobalData.CodeKey on
        /// both Initialize and InitializeData.
        /// </summary>
        private string m_CodeKey = "VellaRenen";
        private Image m_IntroImage = null;
        private Image m_myIntroImageHover = null;
        private DockContent _overview;

        #region IPlugin Member

        public DockContent Form
        {
            // Created lazily and reused, so the host always gets the same overview window.
            get { if (_overview == null) _overview = new VellaRen.UserControls.Overview(); return _overview; }
        }

        public string PluginName
        {
            get { return m_Name; }
        }

        public string CodeKey
        {
            get { return m_CodeKey; }
        }

        public Image myIntroImage
        {
            get { return m_IntroImage; }
        }

        public Image myIntroImageHover
        {
            get { return m_myIntroImageHover; }
        }

        /// <summary>
        /// Ruft die InventarExtension ab.
        /// </summary>
        public InventarExtension invExt
        {
            get { return null; }
        }

        /// <summary>
        /// Ruft die PersonalExtension ab.
        /// </summary>
        public PersonalExtension personalExt
        {
            get { return null; }
        }

        /// <summary>
        /// Ruft die ObjektExtension ab.
        /// </summary>
        public ObjektExtension objektExt
        {
            get { return null; }
        }

        /// <summary>
        /// Ruft das XmlDocument ab.
        /// </summary>
        public XmlDocument verwaltungXML
        {
            get
            {
                try
                {
                    // Verwaltungs-Info als XmlDocument bereitstellen
                    Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("VellaRen.Verwaltung.xml");
                    // The embedded resource name must be the default namespace plus the file name;
                    // if it is not found the stream is null and the failure ends in the catch,
                    // which returns null.
                    StreamReader xmlReader = new StreamReader(stream);
                    string verwaltungXmlStr = xmlReader.ReadToEnd();

                    XmlDocument verwaltungsXmlDoc = new XmlDocument();
                    // A null resolver keeps LoadXml from fetching any external DTD or entity the
                    // document names.
                    verwaltungsXmlDoc.XmlResolver = null;
                    verwaltungsXmlDoc.LoadXml(verwaltungXmlStr);
                    return verwaltungsXmlDoc;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Debug, ex);
                    new GarbeRaHandler().Handle(hex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Ruft das Widget-XmlDocument ab.
        /// </summary>
        public XmlDocument widgetXML
        {
            get { return null; }
        }

        /// <summary>
        /// Datenbank-PrimaryKey-Wert des vom Plugin verwendeten Datensatzes.
        /// </summary>
        public string objectID
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// Initialisierung des Plugins. 
        /// Übergeben wird die Referenz des Hosts, die Datenbankverbindung, sowie die Container ID (übergebene Daten von Außerhalb).
        /// </summary>
        public void Initialize(ZenraVo.ITF.IPluginHost host)
        {
            // Eigene App.Config einlesen
            try
            {
                // A missing or broken config only reports an error; the defaults for name,
                // CODEFLAG and ShowMappings stay in force and initialization continues.
                ReadAppConfigSettings();
            }
            catch (Exception)
            {
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(String.Format("'{0}': Fehler beim Lesen der Konfigurationsdatei!", m_Name), GarbeRaLevel.Error);
                new GarbeRaHandler().Handle(hex);
            }

            // Set after the config is read, so ReadAppConfigSettings must not depend on HOST or
            // DAL.
            GlobalData.HOST = host;
            GlobalData.CodeKey = CodeKey;
            GlobalData.DAL = host.DAL;
        }

        /// <summary>
        /// Initialisierung der Daten. 
        /// Übergeben wird die Referenz des Hosts, die Datenbankverbindung, sowie die Container ID (übergebene Daten von Außerhalb).
        /// </summary>
        public void InitializeData()
        {
            GlobalData.CodeKey = CodeKey;
        }

        /// <summary>
        /// Schließt das Plugin/Fenster.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        /// <summary>
        /// Methode zum Einlesen der Einstellungen in der App.Config des Plugins.
        /// </summary>
        private void ReadAppConfigSettings()
        {
            // Dokumentanpassungs Plugin-Einstellungen
            System.Configuration.ExeConfigurationFileMap configFile = new System.Configuration.ExeConfigurationFileMap();
            Assembly pluginAssembly = Assembly.GetExecutingAssembly();
            // The config is looked for next to the plug-in DLL, as e.g. VellaRen.dll.config, not in
            // the host program's own config.
            configFile.ExeConfigFilename = pluginAssembly.Location + ".config";
            System.Configuration.Configuration appConfiguration = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(configFile, System.Configuration.ConfigurationUserLevel.None);
            // A missing NAME key makes Settings return null and .Value throws, which the caller
            // catches; the same holds for the two keys below, and later keys are then not read.
            string pluginName = appConfiguration.AppSettings.Settings["NAME"].Value;
            if (!String.IsNullOrEmpty(pluginName))
                m_Name = pluginName;

            string codeFlag = appConfiguration.AppSettings.Settings["CODEFLAG"].Value;
            if (!String.IsNullOrEmpty(codeFlag))
                GlobalData.CODEFLAG = codeFlag;

            string showMappings = appConfiguration.AppSettings.Settings["ShowMappings"].Value;
            if (!String.IsNullOrEmpty(showMappings))
            {
                Boolean tempShowMappings = false;
                // Text that is not "true" or "false" leaves the value false, so a typo switches
                // the mappings off.
                Boolean.TryParse(showMappings, out tempShowMappings);
                GlobalData.ShowMappings = tempShowMappings;
            }
        }
    }
}
