using System;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.ITF;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenleLix.Miscellaneous;
using System.Xml;
using WeifenLuo.WinFormsUI.Docking;

namespace ZenleLix
{
    public class Plugin : IPlugin
    {
        private String _objektId;
        private String _pluginName = "Massendatenerfassung";

        #region IPlugin-Member
        /// <summary>
        /// Liefert null, da dieses Plugin keine Form anbietet.
        /// </summary>
        public DockContent Form
        {
            get { return null; }
        }

        public String PluginName
        {
            get { return _pluginName; }
        }

        /// <summary>
        /// Liefert den Programm-Code-Key für dieses Plugin.
        /// </summary>
        public String CodeKey
        {
            get
            {
                // GlobalData keeps the first code key it receives, so this value must stay
                // constant.
                return "ZenleLix";
            }
        }
        
        /// <summary>
        /// This and the following extension and XML properties return null, so the plugin supplies
        /// no intro images, extensions or XML documents.
        /// </summary>
        public Image myIntroImage
        {
            get
            {
                return null;
            }
        }

        public Image myIntroImageHover
        {
            get
            {
                return null;
            }
        }

        public InventarExtension invExt
        {
            get
            {
                return null;
            }
        }

        public PersonalExtension personalExt
        {
            get
            {
                return null;
            }
        }

        public ObjektExtension objektExt
        {
            get
            {
                return null;
            }
        }

        public System.Xml.XmlDocument verwaltungXML
        {
            get { return null; }
        }

        public System.Xml.XmlDocument widgetXML
        {
            get { return null; }
        }

        public String objectID
        {
            get
            {
                // Only stored here. This class never reads it.
                return _objektId;
            }
            set
            {
                _objektId = value;
            }
        }

        /// <summary>
        /// Wird einmalig beim Start des Plugins aufgerufen. Hier können Variablen / Objekte / Controls erzeugt werden.
        /// </summary>
        /// <param name="host">IPluginHost, durch das Plugin instanziert werden</param>
        public void Initialize(IPluginHost host)
        {
            // GlobalData accepts only the first value per property, so a repeated Initialize call
            // keeps the original host and data access object.
            GlobalData.HOST = host;
            GlobalData.CodeKey = this.CodeKey;
            GlobalData.DAL = host.DAL;
        }

        /// <summary>
        /// Wird aufgerufen, wenn der ObjektManager ein anderes Objekt ausgewählt hat.
        /// </summary>
        public void InitializeData()
        {
            // Has an effect only if Initialize has not run yet, because CodeKey is write-once. The
            // value is the same constant either way.
            GlobalData.CodeKey = this.CodeKey;
        }

        #endregion IPlugin-Member

        #region IDisposable Member

        /// <summary>
        /// Nothing to release. The shared state lives in the static GlobalData and outlives this
        /// instance.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion IDisposable Member
    }
}
