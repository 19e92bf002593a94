using System;
using System.Drawing;
using System.Xml;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.ITF;

namespace LanmeDex
{
    /// <summary>
    /// Entry point the host loads. The plugin has no window of its own: its jobs are the personnel
    /// actions in Component (service ID card, membership card, passport photos), which the
    /// personnel overview offers in its context menu, and the Dienstausweise service. The host asks
    /// isPluginLoaded("LanmeDex") to show the printer settings for them.
    /// </summary>
    public class Plugin : IPlugin
    {
        private string m_Id = null;

        public DockContent Form
        {
            get { return null; }
        }

        public string PluginName
        {
            get { return "Dienstausweise"; }
        }

        public string CodeKey
        {
            get { return "LanmeDex"; }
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

        public ObjektExtension objektExt
        {
            get { return null; }
        }

        public XmlDocument verwaltungXML
        {
            get { return null; }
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

        /// <summary>
        /// Keeps the host for the actions and forms (BL.GlobalData.Host).
        /// </summary>
        public void Initialize(IPluginHost host)
        {
            BL.GlobalData.Host = host;
        }

        public void InitializeData()
        {
        }

        public void Dispose()
        {
        }
    }
}
