using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;
using GarbeRa;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.ITF;

namespace WelsaLia
{
    /// <summary>
    /// Entry point the host loads from Plugins/ElnoNoIvCTRWelsaLia.dll: the duty log ("Dienstbuch").
    /// Initialize copies the host's data access, user and master data into Global, where the
    /// editor, the widget and the admin controls read them.
    /// </summary>
    public class Plugin : IPlugin
    {
        private string m_Id = null;
        private string m_Name = "Dienstbuch";
        private string m_CodeKey = "WelsaLia";
        private Image m_IntroImage = Properties.Resources.Einsatz2;
        private Image m_IntroImageHover = Properties.Resources.Einsatz2;
        private Forms.DienstbuchUebersicht _overview;

        public DockContent Form
        {
            // Created lazily and reused; a closed overview is created anew.
            get
            {
                if (_overview == null || _overview.IsDisposed) _overview = new Forms.DienstbuchUebersicht();
                return _overview;
            }
        }

        public string PluginName { get { return m_Name; } }

        public string CodeKey { get { return m_CodeKey; } }

        public Image myIntroImage { get { return m_IntroImage; } }

        public Image myIntroImageHover { get { return m_IntroImageHover; } }

        public InventarExtension invExt { get { return null; } }

        public PersonalExtension personalExt { get { return null; } }

        public ObjektExtension objektExt { get { return null; } }

        /// <summary>The admin areas: the types of duty and the product groups that count as vehicles.</summary>
        public XmlDocument verwaltungXML { get { return readXml("WelsaLia.Verwaltung.xml"); } }

        /// <summary>The start page widget of open log entries.</summary>
        public XmlDocument widgetXML { get { return readXml("WelsaLia.widget.xml"); } }

        public string objectID
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public void Initialize(IPluginHost host)
        {
            Global.Host = host;
            Global.CodeKey = m_CodeKey;
            Global.DAL = host.DAL;
            Global.UserRights = host.UserRights;
            Global.BenutzerID = host.BenutzerID;
            Global.Warengruppen = host.Warengruppen;
            Global.Standorte = host.Standorte;
            Global.StandortDefinitionen = host.StandortDefinitionen;
            // The widget and the editor can be opened before the plugin's own window.
            InitializeData();
        }

        /// <summary>
        /// Reads what needs the logged-in user and the database: rights, departments, the personnel
        /// and inventory access and the personnel groups of incident commanders.
        /// </summary>
        public void InitializeData()
        {
            Global.CodeKey = m_CodeKey;
            Global.UserRights = Global.Host.UserRights;
            Global.BenutzerID = Global.Host.BenutzerID;
            Global.refreshRights();
            Global.refreshAbteilungen();
            Global.refreshPersonalDB();
            Global.refreshInventarDB();
            Global.refreshEinsatzleiter();
        }

        public void Dispose()
        {
            if (_overview != null && !_overview.IsDisposed) _overview.Dispose();
            _overview = null;
        }

        private XmlDocument readXml(string resource)
        {
            try
            {
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource);
                StreamReader xmlReader = new StreamReader(stream);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xmlReader.ReadToEnd());
                return doc;
            }
            catch (Exception ex)
            {
                new GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Debug, ex));
                return null;
            }
        }
    }
}
