using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;
using GarbeRa;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.ITF;

namespace NordeTro
{
    /// <summary>
    /// Entry point the host loads from Plugins/ElnoNoIvCTRNordeTro.dll: the inspection list as its
    /// window, the inspections of an object as the object-details tab, and the defect categories,
    /// types and statuses as admin areas. Initialize fills Global, which the data classes read.
    /// </summary>
    public class Plugin : IPlugin
    {
        private string m_Id = null;
        private string m_Name = "Begehungen";
        private string m_CodeKey = "NordeTro";
        private IPluginHost m_Host = null;
        private frmMain m_Form = null;

        #region IPlugin Member

        public DockContent Form
        {
            // Created on first use and kept, so the host always gets the same window.
            get { if (m_Form == null || m_Form.IsDisposed) m_Form = new frmMain(); return m_Form; }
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
            get { return null; }
        }

        public Image myIntroImageHover
        {
            get { return null; }
        }

        public InventarExtension invExt
        {
            get { return null; }
        }

        public PersonalExtension personalExt
        {
            get { return null; }
        }

        /// <summary>
        /// Each read gives a new tab for one object's details window.
        /// </summary>
        public ObjektExtension objektExt
        {
            get { return new Controls.ctrlBegehungen4Objekt(m_Host); }
        }

        public XmlDocument verwaltungXML
        {
            get
            {
                try
                {
                    Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("NordeTro.Verwaltung.xml");
                    StreamReader reader = new StreamReader(stream);
                    XmlDocument xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.LoadXml(reader.ReadToEnd());
                    return xml;
                }
                catch (Exception ex)
                {
                    new GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Critical, ex));
                    return null;
                }
            }
        }

        public XmlDocument widgetXML
        {
            get { return null; }
        }

        public string objectID
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public void Initialize(IPluginHost host)
        {
            m_Host = host;
            Global.Host = host;
            Global.DAL = host.DAL;
            Global.UserRights = host.UserRights;
            Global.BenutzerID = host.BenutzerID;
        }

        public void InitializeData()
        {
            // The user may have changed since Initialize (a new login).
            Global.UserRights = m_Host.UserRights;
            Global.BenutzerID = m_Host.BenutzerID;
            if (m_Form != null && !m_Form.IsDisposed) m_Form.loadData();
        }

        public void Dispose()
        {
            if (m_Form != null) m_Form.Dispose();
            m_Form = null;
        }

        #endregion
    }
}
