/*
 * Holds the plugin's shared state. Plugin.Initialize stores the host, its DAL and the code key
 * here, and every getter below reads HOST, so HOST must be set before ResourceManagerService,
 * ContentManager or Benutzer is used. Both services are fetched from the host's service container
 * on first use and then cached. The user record is also cached, but it is reloaded whenever the
 * host reports another user ID.
 */
using ElnoNoIvContent.Contract;
using GarbeRa;
using GarbeRa.Component;
using HuDIvRessourceManager.Contract;
using System.Drawing;
using System.Windows.Forms;

namespace VellaRen
{
    internal static class GlobalData
    {
        private static IResourceManager _resourceManagerService;

        /// <summary>
        /// Einstellungsschlüssel in der Quellcode-Datei des verwendeten Resource-Managers.
        /// </summary>
        public static string CodeKey;

        /// <summary>
        /// Die Host-Anwendung (LINK2INVENT) für dieses Plugin.
        /// </summary>
        internal static ZenraVo.ITF.IPluginHost HOST;

        /// <summary>
        /// Der Datenbank-Zugriff.
        /// </summary>
        internal static ZenraVo.DAL.DataAccessSQLClient DAL;

        private static ZenraVo.BLL.Benutzer _benutzer;

        /// <summary>
        /// Der Resource-Manager-Dienst.
        /// </summary>
        public static IResourceManager ResourceManagerService
        {
            get
            {
                // A null result from GetService is not cached, so the lookup is tried again on
                // every access until the service is available.
                if (_resourceManagerService == null)
                    _resourceManagerService = (IResourceManager)HOST.ServiceContainer.GetService(typeof(IResourceManager));
                return _resourceManagerService;
            }
        }

        internal static ZenraVo.BLL.Benutzer Benutzer
        {
            get
            {
                // Reload when nothing is cached or the host's current user has changed. For
                // example, a cached ID of 5 while HOST.BenutzerID is now 7 fetches user 7.
                if (_benutzer == null || !(_benutzer.ID == HOST.BenutzerID))
                {
                    ZenraVo.BLL.BenutzerDB benutzerDB = new ZenraVo.BLL.BenutzerDB(HOST.DAL);
                    if (benutzerDB != null)
                        _benutzer = benutzerDB.GetBenutzer(HOST.BenutzerID);
                }

                return _benutzer;
            }
        }

        /// <summary>
        /// Plugin.ReadAppConfigSettings fills this only when the CODEFLAG setting is non-empty;
        /// otherwise it stays null.
        /// </summary>
        internal static string CODEFLAG = null;

        internal static bool ShowMappings = false;

        private static IContentManager _contentManager = null;
        /// <summary>
        /// Der Content-Manager-Dienst.
        /// </summary>
        internal static IContentManager ContentManager
        {
            get
            {
                if (_contentManager == null)
                    _contentManager = (IContentManager)HOST.ServiceContainer.GetService(typeof(IContentManager));
                return _contentManager;
            }
        }

        internal static Color ColorError = Color.IndianRed;
        internal static Color ColorSuccess = Color.Green;

        /// <summary>
        /// Stellt die Feldformatierung entsprechend der vom Benutzer gemachten Einstellungen ein.
        /// </summary>
        /// <param name="pControl">Das zu formatierende Control.</param>
        internal static void SetFeldFormat(Control pControl)
        {
            // The getter caches the instance, so the second ContentManager read reuses it. Without
            // a manager the control stays unformatted and an Error-level GarbeRa is handled.
            if (ContentManager != null)
                ContentManager.SetFeldFormat(pControl);
            else
            {
                string msg = "[Modul Verbrauchsbuchung]: ContentManager konnte nicht initialisiert werden!";
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(msg, GarbeRaLevel.Error);
                new GarbeRaHandler().Handle(hex);
            }
        }
    }
}
