using System.Drawing;
using System.Xml;
using ZenraVo.ITF;

namespace WelroDex
{
    /// <summary>
    /// Entry point the host loads for the barcode client (CodeKey WelroDex, the key 001's general settings
    /// ask for): its window moves items to another cost centre by scanning. No admin screens, widgets
    /// or extensions.
    /// </summary>
    public class Plugin : IPlugin
    {
        private string m_Id = null;
        private string m_Name = "BarcodeClient";
        private string m_CodeKey = "WelroDex";
        private IPluginHost m_Host;
        private frmMain m_Form;

        public string PluginName { get { return m_Name; } }

        public string CodeKey { get { return m_CodeKey; } }

        /// <summary>
        /// The window is created on first request and reused until it is closed.
        /// </summary>
        public WeifenLuo.WinFormsUI.Docking.DockContent Form
        {
            get
            {
                if (m_Form == null || m_Form.IsDisposed) m_Form = new frmMain(m_Host);
                return m_Form;
            }
        }

        public Image myIntroImage { get { return Properties.Resources.mod_Barcode; } }

        public Image myIntroImageHover { get { return Properties.Resources.mod_Barcode_Hover; } }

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

        public void Initialize(IPluginHost host)
        {
            m_Host = host;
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
