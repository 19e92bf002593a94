/*
 * Exposes the GSM module to the host: it names itself, supplies intro images and a docking form,
 * and offers no extensions, XML or object id. Initialize copies the host and code key into
 * GlobalData, which later settings reads and message lookups rely on.
 */
using System.Xml;

using ZenraVo.ITF;
using WeifenLuo.WinFormsUI.Docking;

namespace GalviZo
{
    public class Plugin : IPlugin
    {
        public DockContent Form
        {
            // A new frmMain is built on every read of this property.
            get { return new frmMain(); }
        }

        public string PluginName
        {
            get { return "GSM"; }
        }

        public string CodeKey
        {
            get { return "GalviZo"; }
        }




        public System.Drawing.Image myIntroImage
        {
            get { return GalviZo.Properties.Resources.mod_SeeKuhTest; }
        }


        public System.Drawing.Image myIntroImageHover
        {
            get { return GalviZo.Properties.Resources.mod_SeeKuhTest_Hover; }
        }


        public ZenraVo.ITF.InventarExtension invExt
        {
            get { return null; }
        }


        public ZenraVo.ITF.PersonalExtension personalExt
        {
            get { return null; }
        }


        public ZenraVo.ITF.ObjektExtension objektExt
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
            get { return null; }
            // Assigned values are discarded, so the getter stays null.
            set { }
        }


        public void Initialize(ZenraVo.ITF.IPluginHost host)
        {
            GlobalData.Host = host;
            // GlobalData passes this key to the resource manager for its error texts, so it must
            // be set before any config error is raised.
            GlobalData.CodeKey = CodeKey;
        }


        public void InitializeData()
        {
        }


        public void Dispose()
        {
        }        
    }
}
