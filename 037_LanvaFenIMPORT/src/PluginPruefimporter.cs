using System.Drawing;
using System.Xml;
using ZenraVo.BLL;
using ZenraVo.ITF;
using LanvaFen.IMPORT.BLL;

namespace LanvaFen.IMPORT
{
    /// <summary>
    /// Entry point the host loads: the importer of inspection results. Its window (frmPruefimporter)
    /// holds the import wizard; it has no admin screens, widgets or extensions.
    /// </summary>
    public class PluginPruefimporter : IPlugin
    {
        private string m_Id = null;
        private string m_Name = "Prüfimporter";
        private string m_CodeKey = "LanvaFenIMPORT";
        private frmPruefimporter m_Form;

        public string PluginName { get { return m_Name; } }

        public string CodeKey { get { return m_CodeKey; } }

        /// <summary>
        /// The window is created on first request and reused until it is closed.
        /// </summary>
        public WeifenLuo.WinFormsUI.Docking.DockContent Form
        {
            get
            {
                if (m_Form == null || m_Form.IsDisposed) m_Form = new frmPruefimporter();
                return m_Form;
            }
        }

        public Image myIntroImage { get { return Properties.Resources.mod_Pruefimporter; } }

        public Image myIntroImageHover { get { return Properties.Resources.mod_Pruefimporter_Hover; } }

        public InventarExtension invExt { get { return null; } }

        public PersonalExtension personalExt { get { return null; } }

        public ObjektExtension objektExt { get { return null; } }

        public XmlDocument verwaltungXML { get { return null; } }

        public XmlDocument widgetXML { get { return null; } }

        public string objectID
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// Hands the host's data access and user to the importer's pages and database classes.
        /// </summary>
        public void Initialize(IPluginHost host)
        {
            GlobalData._Host = host;
            GlobalData.DAL = host.DAL;
            GlobalData.CurrentUser = host.Benutzer;
            GlobalData.PruefimporterDB = new PruefimporterDB(host.DAL);
            GlobalData._benutzerDB = new BenutzerDB(host.DAL);
            GlobalData._inventarDB = new InventarDB(host.DAL, host.UserRights);
        }

        public void InitializeData()
        {
        }

        public void Dispose()
        {
            if (m_Form != null) m_Form.Dispose();
        }
    }
}
