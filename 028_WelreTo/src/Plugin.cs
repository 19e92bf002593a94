/*
 * Exposes the plugin to its host: Initialize stores the host in GlobalData for the rest of the
 * code, the name and code key come from configReader, and each read of Form builds a new frmMain.
 * The extension, XML and object-ID members return null or ignore writes, and InitializeData and
 * Dispose do nothing.
 */
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.BLL;
using ZenraVo.ITF;
using System.Drawing;

namespace WelreTo
{
    public class Plugin : IPlugin
    {
        public DockContent Form
        {
            // Each access constructs a fresh window, so reading Form twice gives two separate
            // instances.
            get { return new frmMain(); }
        }

        public string PluginName
        {
            get { return configReader.Header; }
        }

        public string CodeKey
        {
            get { return configReader.CodeKey; }
        }

        public Image myIntroImage
        {
            get
            {
                return Global.ModInventarImporter;
            }
        }

        public Image myIntroImageHover
        {
            get
            {
                return Global.ModInventarImporterHover;
            }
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

        public System.Xml.XmlDocument verwaltungXML
        {
            get { return null; }
        }

        public System.Xml.XmlDocument widgetXML
        {
            get { return null; }
        }

        public string objectID
        {
            get { return null; }
            set { }
        }

        public void Initialize(IPluginHost host)
        {
            // Must run before anything uses GlobalData.Host, which stays null until then.
            GlobalData.Host = host;
        }

        public void InitializeData()
        {
        }

        public void Dispose()
        {
        }
    }
}
