/*
 * Holds the module-wide shared state: the plugin host, services fetched from the host's service
 * container, the database access objects, the current user and cached lookup data.
 * PluginPruefungen.Initialize fills most fields, and Host must be set first, because every lazy
 * getter here calls Host.ServiceContainer and would throw a NullReferenceException otherwise. The
 * service getters cache what they fetch, but a null result is not cached, so the container is
 * asked again on the next access.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ElnoNoIvContent.Contract;
using HuDIvRessourceManager.Contract;
using LanvaFen.BLL;

namespace LanvaFen
{
    /// <summary>
    /// Every member is static, so all forms of the module share the same instances.
    /// </summary>
    static class GlobalDataPruefungen
    {
        private static HuDIvRessourceManager.Contract.IResourceManager _resourceManagerService;

        public static HuDIvRessourceManager.Contract.IResourceManager ResourceManagerService
        {
            get
            {
                if (_resourceManagerService == null)
                {
                    // The cast is direct, so a registered object that does not implement the
                    // interface throws an InvalidCastException.
                    _resourceManagerService = (HuDIvRessourceManager.Contract.IResourceManager)Host.ServiceContainer.GetService(typeof(HuDIvRessourceManager.Contract.IResourceManager));
                }
                return _resourceManagerService;
            }
        }

        internal static ZenraVo.ITF.IPluginHost Host = null;
        private static ZenraVo.CTR.frmWait m_frmWait;
        /// <summary>
        /// Creates one wait form on first access and returns that same instance afterwards.
        /// </summary>
        internal static ZenraVo.CTR.frmWait frmWait
        {
            get
            {
                if (m_frmWait == null) m_frmWait = new ZenraVo.CTR.frmWait();
                return m_frmWait;
            }
        }

        public static string CodeKey = null;


        internal static IContentManager m_ContentManger = null;

        /// <summary>
        /// Looks up the content manager on first use and then applies its field formatting to the
        /// given control. If the service cannot be found, a fatal error is passed to the GarbeRa
        /// handler instead of throwing, and the control keeps its formatting.
        /// </summary>
        internal static void SetFeldFormat(Control pControl)
        {
            if (m_ContentManger == null) m_ContentManger = (IContentManager)Host.ServiceContainer.GetService(typeof(IContentManager));
            if (m_ContentManger != null)
            {
                m_ContentManger.SetFeldFormat(pControl);
            }
            else
            {
                string strMsg = "[Modul Prüfungen]: ContentManager konnte nicht initialisiert werden!";
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(strMsg, GarbeRa.GarbeRaLevel.Fatal);
                GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                eh.Handle(ex);
            }
        }

        internal static ElnoNoIvLOG.Contract.ILogService LogService
        {
            get
            {
                if (m_logger == null)
                {
                    m_logger = (ElnoNoIvLOG.Contract.ILogService)Host.ServiceContainer.GetService(typeof(ElnoNoIvLOG.Contract.ILogService));
                }
                return m_logger;
            }
        }

        internal static string sdt_Inventarnummer = "Inventarnummer";

        /// <summary>
        /// Page size used when results are loaded in pages; 50 rows per page.
        /// </summary>
        internal static int PagingSize = 50;

        internal static ZenraVo.BLL.Benutzer CurrentUser = null;

        internal static Dictionary<string, ZenraVo.BLL.InventarStatus> InventarStatus;

        #region interne Datenbankzugriffe

        private static ElnoNoIvLOG.Contract.ILogService m_logger;
        /// <summary>
        /// Set in PluginPruefungen.Initialize; code that reads it earlier gets null.
        /// </summary>
        internal static LanvaFen.BLL.PruefungDB _pruefungDB = null;
        internal static LanvaFen.BLL.PruefungWertDB _pruefungWertDB = null;
        internal static LanvaFen.BLL.PruefDefinitionDB _pruefdefinitionDB = null;
        internal static ZenraVo.BLL.PersonalDB DBPersonal = null;

        #endregion

        #region interne zwischengespeicherte Datenbankzugriffe
        /// <summary>
        /// Filled once in Initialize from all definitions and kept for the session, so later
        /// changes in the database are not seen until it is reloaded.
        /// </summary>
        internal static PruefDefinitionDictionary PruefDefinitionen;

        private static TriggerTypDictionary _triggerTypen;
        /// <summary>
        /// Loads the trigger types from _pruefungDB on first access and then keeps them, so
        /// Initialize must have run first.
        /// </summary>
        public static TriggerTypDictionary TriggerTypen
        {
            get
            {
                if (_triggerTypen == null)
                {
                    _triggerTypen = _pruefungDB.GetTriggerTypenDict();
                }
                return _triggerTypen;
            }
        }

        #endregion
    }
}
