/*
 * Connects the "ZenraZo" plugin, shown as "Automation", to its host. Initialize must run first: it
 * copies the host reference, database access, code key and user rights into the static Global
 * fields that other code reads. Most IPlugin members return null, meaning the plugin offers no
 * form, images, extensions or widget XML. verwaltungXML builds its document from the embedded
 * Verwaltung.xml resource.
 */
namespace ZenraZo
{
    using System;
    using System.Drawing;
    
    using WeifenLuo.WinFormsUI.Docking;
    
    using ZenraVo.ITF;

    using GarbeRa;
    using System.Xml;
    using System.IO;
    using System.Reflection;
    

    public class Plugin : IPlugin
    {
        #region Member

        private string name = "Automation";
        private string codeKey = "ZenraZo";
        
        #endregion
 
        #region IPlugin Members
 
        public DockContent Form { get { return null; } }
 
        public string PluginName { get { return name; } }
 
        public string CodeKey { get { return codeKey; } }
 
        public Image myIntroImage { get { return null; } }
 
        public Image myIntroImageHover { get { return null; } }
 
        public InventarExtension invExt { get { return null; } }
 
        public PersonalExtension personalExt { get { return null; } }
 
        public ObjektExtension objektExt { get { return null; } }

        public XmlDocument verwaltungXML
        {
            get
            {

                try
                {
                            // Each get reads the whole embedded resource into a string and parses
                            // it, so every call returns a new XmlDocument.
                            Stream myStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZenraZo.Verwaltung.xml");
                            StreamReader myStreamReader = new StreamReader(myStream);

                            string fileContent = myStreamReader.ReadToEnd();

                            XmlDocument XMLContent = new XmlDocument();
                            XMLContent.LoadXml(fileContent);
                            
                            return XMLContent;

                }
                catch (Exception ex)
                {
                    // Any failure, such as a missing resource or malformed XML, is wrapped at
                    // ERROR level and passed to the GarbeRa handler. The property then returns
                    // null, so callers receive null instead of an exception.
                    GarbeRaHandler ExceptionHandler = new GarbeRaHandler();

                    GarbeRa myHuDI4Exception = new GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                    ExceptionHandler.Handle(myHuDI4Exception);

                    return null;

                }
            }
        }
 
        public XmlDocument widgetXML { get { return null; } }
        
        public string objectID
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
 
        public void Initialize(IPluginHost host)
        {

            // The host reference is stored first, so code using Global.Host can reach the host's
            // service container.
            Global.Host = host;
            // The host's data access layer is stored in Global.DB.
            Global.DB = host.DAL;
            Global.CodeKey = this.CodeKey;
            Global.UserRights = host.UserRights;

        }
 
        public void InitializeData()
        {
            throw new NotImplementedException();
        }
 
        public void Dispose()
        {
        }
 
        #endregion
    }
}
