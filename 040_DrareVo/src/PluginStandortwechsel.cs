namespace DrareVo
{
    #region Using Directives
    using ZenraVo.ITF;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using WeifenLuo.WinFormsUI.Docking;

    #endregion

    public class PluginStandortwechsel : IPlugin
    {
        private DockContent m_Main = null;
        private string m_Id = null;
        private string m_Name = "Standortwechsel";
        private string m_CodeKey = "DrareVo";

        /// <summary>
        /// Both menu images are read once when the plugin object is created, and the getters always
        /// return these same instances.
        /// </summary>
        private Image m_myIntroImage = ZenraVo.BLL.Global.ModStandortwechsel;
        private System.Drawing.Image m_myIntroImageHover = ZenraVo.BLL.Global.ModStandortwechselHover;
        ///<summary>
        ///  Konstruktor
        ///</summary>
        public PluginStandortwechsel() : base()
        {
        }

        ///<summary>
        ///  Hauptformular des Moduls.
        ///</summary>
        public DockContent Form
        {
            get
            {
                // The main window is created lazily on first access and the same instance is
                // returned afterwards, so the host always docks one window.
                if (m_Main == null)
                    m_Main = new Main();
                return m_Main;
            }
        }
        ///<summary>
        ///  Bibliothekname.
        ///</summary>
        public string PluginName
        {
            get { return m_Name; }
        }

        public string CodeKey
        {
            get { return m_CodeKey; }
        }

        /// <summary>
        /// Request for the custom module image.
        /// </summary>
        public Image myIntroImage
        {
            get { return m_myIntroImage; }
        }

        /// <summary>
        /// Request for the custom module image when the mouse hovers over the image.
        /// </summary>
        public System.Drawing.Image myIntroImageHover
        {
            get { return m_myIntroImageHover; }
        }


        ///<summary>
        ///  Erweiterung Inventarliste
        ///</summary>
        public InventarExtension invExt
        {
            // This module adds nothing to the inventory, personnel, object or administration
            // extensions, so these getters always return null.
            get { return null; }
        }
        ///<summary>
        ///  Erweiterung Personalmodul
        ///</summary>
        public PersonalExtension personalExt
        {
            get { return null; }
        }
        ///<summary>
        ///  Erweiterung Objektinformationsmodul
        ///</summary>
        public ObjektExtension objektExt
        {
            get { return null; }
        }
        ///<summary>
        ///  Erweiterung Verwaltung
        ///</summary>
        public XmlDocument verwaltungXML
        {
            get { return null; }
        }
        ///<summary>
        ///  Erweiterung Portal.
        ///</summary>
        public XmlDocument widgetXML
        {
            // No portal widget is provided either.
            get { return null; }
        }
        ///<summary>
        ///  Erweiterung Übergabeparameter.
        ///</summary>
        public string objectID
        {
            get { return m_Id; }
            // Holds whatever object id the host passes in; this class never reads it itself.
            set { m_Id = value; }
        }
        ///<summary>
        ///  Initialisierung
        ///</summary>
        public void Initialize(IPluginHost host)
        {
            // Stores the host and code key in shared static data, so this must run before module
            // code reads them.
            GlobalDataStandortwechsel.Host = host;
            GlobalDataStandortwechsel.CodeKey = CodeKey;
        }
        ///<summary>
        ///  Menu-Initialisierung
        ///</summary>
        public void InitializeData()
        {
        }
        ///<summary>
        ///  Aufräumarbeiten
        ///</summary>
        public void Dispose()
        {
            // Disposes the main window only if Form was ever read; otherwise no window exists to
            // release.
            if (m_Main != null)
                m_Main.Dispose();
        }
    }
}
