/*
 * Registers the inspection module with the host application as a plugin. The host reads its name,
 * code key and images, gets its overview form and inventory detail extension, and loads two XML
 * documents from resources embedded in the assembly. Initialize stores the host and builds the
 * shared state in GlobalDataPruefungen that the rest of the module reads, so it has to run before
 * the module's forms and data classes are used. Dispose releases the overview form if it was
 * created.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Drawing;

namespace LanvaFen
{
    #region Plugin
    public class PluginPruefungen : ZenraVo.ITF.IPlugin
    {
        #region private Variablen

        private string m_Id = null;
        private WeifenLuo.WinFormsUI.Docking.DockContent m_Overview;
        private string m_Name = "Prüftermine";
        private string m_CodeKey = "LanvaFen";
        private Image m_IntroImage = ZenraVo.BLL.Global.ModPruefungen;

        private Image m_IntroImageHover = ZenraVo.BLL.Global.ModPruefungenHover;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Creates the overview form on first access and returns the same instance afterwards, so
        /// Dispose only has something to release after this getter has been read.
        /// </summary>
        public WeifenLuo.WinFormsUI.Docking.DockContent Form
        {
            get
            {
                if (m_Overview == null)
                {
                    m_Overview = new Controls.Overview();
                }
                return m_Overview;
            }
        }

        public string PluginName
        {
            get
            {
                return m_Name;
            }
        }

        public string CodeKey
        {
            get
            {
                return m_CodeKey;
            }
        }
        public Image myIntroImage
        {
            get
            {
                return m_IntroImage;
            }
        }

        public Image myIntroImageHover
        {
            get
            {
                return m_IntroImageHover;
            }
        }

        /// <summary>
        /// A new detail control is created on every access, so each caller owns its own instance.
        /// </summary>
        public ZenraVo.ITF.InventarExtension invExt
        {
            get
            {
                return new Controls.Details.InventarPruefungen();
            }
        }

        /// <summary>
        /// Returns null, so no extension is offered for personnel.
        /// </summary>
        public ZenraVo.ITF.PersonalExtension personalExt
        {
            get
            {
                return null;
            }
        }

        public ZenraVo.ITF.ObjektExtension objektExt
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the embedded resource "LanvaFen.Verwaltung.xml" into an XmlDocument. If the
        /// resource is missing, the stream is null and the StreamReader constructor throws; this
        /// and any XML parse error are reported to the GarbeRa handler and the getter returns null,
        /// so callers must check for null.
        /// </summary>
        public XmlDocument verwaltungXML
        {
            get
            {
                try
                {
                    Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("LanvaFen.Verwaltung.xml");
                    StreamReader reader = new StreamReader(stream);
                    string sxml = reader.ReadToEnd();

                    XmlDocument xmlDoc = new XmlDocument();
                    // With a null XmlResolver no external DTDs or entities are fetched while
                    // parsing.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(sxml);

                    return xmlDoc;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa eh = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    new GarbeRa.GarbeRaHandler().Handle(eh);
                    return null;
                }
            }
        }

        /// <summary>
        /// Works like verwaltungXML but reads "LanvaFen.widget.xml", with the same null result on
        /// any error.
        /// </summary>
        public XmlDocument widgetXML
        {
            get
            {
                try
                {
                    Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("LanvaFen.widget.xml");
                    StreamReader reader = new StreamReader(stream);
                    string sxml = reader.ReadToEnd();

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(sxml);

                    return xmlDoc;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa eh = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    new GarbeRa.GarbeRaHandler().Handle(eh);
                    return null;
                }
            }
        }

        public string objectID
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        #endregion
                #region Methoden

        /// <summary>
        /// The host is stored first because every following line reads Host.DAL, Host.UserRights or
        /// Host.Benutzer from it. After this, the DB objects, the current user, all inspection
        /// definitions and the inventory statuses are in GlobalDataPruefungen, and the lazy getters
        /// there can reach the service container.
        /// </summary>
        public void Initialize(ZenraVo.ITF.IPluginHost host)
        {
            GlobalDataPruefungen.Host = host;
            GlobalDataPruefungen._pruefungDB = new LanvaFen.BLL.PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
            GlobalDataPruefungen._pruefungWertDB = new LanvaFen.BLL.PruefungWertDB(GlobalDataPruefungen.Host.DAL);
            GlobalDataPruefungen._pruefdefinitionDB = new LanvaFen.BLL.PruefDefinitionDB(GlobalDataPruefungen.Host.DAL);
            GlobalDataPruefungen.DBPersonal = new ZenraVo.BLL.PersonalDB(GlobalDataPruefungen.Host.DAL);
            GlobalDataPruefungen.CurrentUser = GlobalDataPruefungen.Host.Benutzer;

            // Uses a new PruefDefinitionDB instance instead of _pruefdefinitionDB, and loads all
            // definitions once.
            GlobalDataPruefungen.PruefDefinitionen = new LanvaFen.BLL.PruefDefinitionDB(GlobalDataPruefungen.Host.DAL).GetAlleDefinitionen();

            GlobalDataPruefungen.InventarStatus = new ZenraVo.BLL.InventarDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights).getInventarStatus();

            // Copies this plugin's code key "LanvaFen" into the shared state so the rest of the
            // module can read it without a plugin instance.
            LanvaFen.GlobalDataPruefungen.CodeKey = m_CodeKey;
        }

        public void InitializeData()
        {

        }

        public void Dispose()
        {
            // The overview form is created lazily, so it is null when Form was never read.
            if (m_Overview != null)
                m_Overview.Dispose();
        }

        #endregion
    }
    #endregion
}
