/*
 * Implements the host's plugin contract for the code key "MivaLia". Initialize copies the host and
 * code key into GlobalData, and the verwaltungXML getter later reads them back to look up
 * localized error text. Each read of verwaltungXML loads an embedded XML resource into a new
 * XmlDocument. On failure it reports through a GarbeRa handler and returns null. Most other
 * members return fixed values or null.
 */
using System;
using System.Xml;
using System.IO;
using ZenraVo.ITF;
using WeifenLuo.WinFormsUI.Docking;

namespace MivaLia
{
    public class Plugin : IPlugin
    {
        #region Deklarationen
        private DockContent m_Overview;
        private string m_Id = null;
        private string m_Name = "SQL Reporting Services";
        private string m_CodeKey = "MivaLia";
        private System.Drawing.Image m_IntroImage = null;
        private System.Drawing.Image m_IntroImageHover = null;
        #endregion

        #region Eigenschaften
        public WeifenLuo.WinFormsUI.Docking.DockContent Form { get { return null; } }
        public string PluginName { get { return m_Name; } }
        public string CodeKey { get { return m_CodeKey; } }
        public System.Drawing.Image myIntroImage { get { return m_IntroImage; } }
        public System.Drawing.Image myIntroImageHover { get { return m_IntroImageHover; } }
        /// <summary>
        /// Every read constructs a fresh instance, so callers do not share one object.
        /// </summary>
        public ZenraVo.ITF.InventarExtension invExt { get { return new ZenraVo.ITF.InventarExtension(); } }
        public ZenraVo.ITF.PersonalExtension personalExt { get { return null; } }
        public ZenraVo.ITF.ObjektExtension objektExt { get { return null; } }
        public System.Xml.XmlDocument verwaltungXML
        {
            get
            {
                try
                {
                    // The manifest name is the embedded file's name prefixed with "MivaLia.". The
                    // stream is null if no resource has that exact name.
                    Stream fileStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MivaLia.Verwaltung.xml");
                    if (fileStream == null)
                    {
                        // The message text comes from the resource manager under key "Autogen12"
                        // in the host's culture, so Initialize must have run before this getter is
                        // used.
                        GarbeRa.GarbeRa hudex = new GarbeRa.GarbeRa(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen12", GlobalData.Host.CultureInfo), GarbeRa.GarbeRaLevel.Error);
                        new GarbeRa.GarbeRaHandler().Handle(hudex);
                        return null;
                    }
                    StreamReader sr = new StreamReader(fileStream);
                    string text = sr.ReadToEnd();
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(text);
                    return doc;
                }
                catch (Exception ex)
                {
                    // Any exception, such as malformed XML or a failure during the message lookup
                    // above, is reported with the original exception attached, and the getter
                    // returns null instead of throwing.
                    GarbeRa.GarbeRa hudEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    new GarbeRa.GarbeRaHandler().Handle(hudEx);
                    return null;
                }
            }
        }
        public XmlDocument widgetXML { get { return null; } }
        public string objectID { get { return m_Id; } set { m_Id = value; } }
        #endregion

        /// <summary>
        /// This must run before verwaltungXML or GlobalData.ResourceManagerService is used, because
        /// both depend on the host stored here.
        /// </summary>
        public void Initialize(ZenraVo.ITF.IPluginHost host)
        {
            GlobalData.Host = host;
            GlobalData.CodeKey = CodeKey;
        }

        public void InitializeData()
        {

        }

        public void Dispose()
        {

            if (m_Overview != null)
                m_Overview.Dispose();
        }
    }
}
