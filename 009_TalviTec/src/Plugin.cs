/*
 * Presents the Arbeitsberichte module to the host through IPlugin: a fixed name and code key,
 * intro images from the resources, no form, and no inventory, personnel or object extensions. The
 * two XML documents are read from manifest resources embedded in the assembly. Initialize copies
 * the host's connection, user, colours and master data into the static GlobalData and creates the
 * module's database objects there, where the module's controls then read them.
 */
namespace TalviTec
{
    #region Using Directives
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using ZenraVo.ITF;
    using WeifenLuo.WinFormsUI.Docking;
    #endregion

    /// <summary>
    /// Das Modul Arbeitsberichte: sein Dienst (Component.Arbeitsberichte, IArbeitsberichte) öffnet
    /// neue Berichte, seine Verwaltungsbereiche und sein Widget stehen in Verwaltung.xml und
    /// widget.xml. Die Übersicht der Berichte fehlt im Modul, daher gibt es kein Form (keine
    /// Kachel auf der Startseite).
    /// </summary>
    public class Plugin : IPlugin
    {
        /// <summary>
        /// Stays null until objectID is set; nothing else in this class reads it.
        /// </summary>
        private string m_Id = null;
        private string m_Name = "Arbeitsberichte";
        private string m_CodeKey = "TalviTec";

        public Plugin() : base()
        {
        }

        public DockContent Form
        {
            get { return null; }
        }

        public string PluginName
        {
            get { return m_Name; }
        }

        public string CodeKey
        {
            get { return m_CodeKey; }
        }

        public System.Drawing.Image myIntroImage
        {
            get { return Properties.Resources.mod_Arbeitsberichte; }
        }

        public System.Drawing.Image myIntroImageHover
        {
            get { return Properties.Resources.mod_Arbeitsberichte_Hover; }
        }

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

        /// <summary>Die Verwaltungsbereiche (eingebettete Verwaltung.xml).</summary>
        public XmlDocument verwaltungXML
        {
            // Each read loads a fresh XmlDocument and nothing is cached, so a caller that needs
            // the document twice should keep the result.
            get { return ladeXML("TalviTec.Verwaltung.xml"); }
        }

        /// <summary>Die Widgets (eingebettete widget.xml).</summary>
        public XmlDocument widgetXML
        {
            get { return ladeXML("TalviTec.widget.xml"); }
        }

        private static XmlDocument ladeXML(string pName)
        {
            // Resource names are case-sensitive and must match exactly; an unknown name gives a
            // null stream, which Load cannot read. The using block closes the stream once the
            // document is built.
            using (Stream strm = Assembly.GetExecutingAssembly().GetManifestResourceStream(pName))
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(strm);
                return xdoc;
            }
        }

        public string objectID
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// Legt Host, Verbindung, Benutzer und die Datenbankobjekte in GlobalData ab; das muss vor
        /// jedem Steuerelement des Moduls geschehen.
        /// </summary>
        public void Initialize(IPluginHost pHost)
        {
            GlobalData.Host = pHost;
            GlobalData.CodeKey = m_CodeKey;
            GlobalData.DAL = pHost.DAL;
            GlobalData.CultureInfo = pHost.CultureInfo;
            GlobalData.UserRights = pHost.UserRights;
            GlobalData.CurrentUser = pHost.Benutzer;
            GlobalData.CurrentUserID = pHost.BenutzerID;
            GlobalData.ColorBase = pHost.ColorBase;
            GlobalData.ColorSelection_1 = pHost.ColorSelection_1;
            GlobalData.ColorSelection_2 = pHost.ColorSelection_2;
            GlobalData.Standorte = pHost.Standorte;
            GlobalData.abteilungen = pHost.Abteilungen;
            GlobalData.Warengruppen = pHost.Warengruppen;
            // Every database object receives the host's DAL directly; InventarDB also receives the
            // user rights.
            GlobalData.DBArbeitsberichte = new BLL.ArbeitsberichteDB(pHost.DAL);
            GlobalData.BuchungsartDB = new BLL.BuchungsartDB(pHost.DAL);
            GlobalData.inventarDB = new ZenraVo.BLL.InventarDB(pHost.DAL, pHost.UserRights);
            GlobalData.personalDB = new ZenraVo.BLL.PersonalDB(pHost.DAL);
            GlobalData.personalGruppenDB = new ZenraVo.BLL.PersonalGruppeDB(pHost.DAL);
            // This has to come after DBArbeitsberichte is created above, because it queries
            // through that object.
            GlobalData.StandardBerichtsstatus = GlobalData.DBArbeitsberichte.GetStandardBerichtsstatus();
        }

        /// <summary>
        /// All setup happens in Initialize.
        /// </summary>
        public void InitializeData()
        {
        }

        /// <summary>
        /// The plugin holds no resources of its own to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
