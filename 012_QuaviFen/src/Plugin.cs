/*
 * Implements the host's plugin contract for a barcode designer. It reports a fixed name and code
 * key, and supplies an embedded XML resource as its verwaltungXML document. It offers no form,
 * intro images, extensions or widget document. Initialize stores the host in Global.Host, so that
 * field stays null until the host has called it. InitializeData and Dispose do nothing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using GarbeRa;
using ZenraVo.ITF;

namespace QuaviFen
{
    public class Plugin : IPlugin
    {
        private string name = "Barcode Designer";
        private string codeKey = "QuaviFen";

        #region IPlugin Member

        public WeifenLuo.WinFormsUI.Docking.DockContent Form
        {
            get { return null; }
        }

        public string PluginName
        {
            get { return this.name; }
        }

        public string CodeKey
        {
            get { return this.codeKey; }
        }

        public System.Drawing.Image myIntroImage
        {
            get { return null; }
        }

        public System.Drawing.Image myIntroImageHover
        {
            get
            { return null; }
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
            get
            {
                try
                {

                    // If no embedded resource has this name, the stream is null and the
                    // StreamReader constructor throws, which lands in the catch below.
                    Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuaviFen.Verwaltung.xml");
                    StreamReader streamReader = new StreamReader(stream);
                    string xmlText = streamReader.ReadToEnd();
                    XmlDocument xmlDoc = new XmlDocument();

                    xmlDoc.LoadXml(xmlText);

                    return xmlDoc;
                }
                catch (Exception ex)
                {
                    // Any failure while reading or parsing is wrapped with its message at level
                    // Undefined and passed to the handler, and the getter then returns null
                    // instead of throwing.
                    GarbeRaHandler exceptionHandler = new GarbeRaHandler();
                    GarbeRa.GarbeRa ex1 = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Undefined, ex);
                    exceptionHandler.Handle(ex1);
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
            get
            {
                return null;
            }
            set
            {
            }
        }


        public void Initialize(IPluginHost host)
        {
            Global.Host = host;

        }

        public void InitializeData()
        {
        }

        public void Dispose()
        {
        }

        #endregion
    }
}
