/*
 * Holds static state shared by the Standortwechsel module: the plugin host, which must be assigned
 * before any member using Host, and a lazily fetched resource manager. Settings come from an
 * appSettings file named after the module's assembly. Warnton and GrundErzwingen fall back to null
 * or false after reporting a warning. broadcastUpdate tells the host's content manager that an
 * Inventar changed.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using GarbeRa;
using HuDIvRessourceManager.Contract;
using ElnoNoIvContent.Contract;
using ZenraVo;
using ZenraVo.ITF;
using ZenraVo.BLL;

namespace DrareVo
{
    static class GlobalDataStandortwechsel
    {
        internal static IPluginHost Host = null;
        private static IResourceManager _resourceManagerService;
        public static string CodeKey;

        public static IResourceManager ResourceManagerService
        {
            get
            {
                // Cached after the first non-null lookup. A null result is looked up again on the
                // next access.
                if (_resourceManagerService == null)
                    _resourceManagerService = (IResourceManager)Host.ServiceContainer.GetService(typeof(IResourceManager));
                return _resourceManagerService;
            }
        }

        /// <summary>
        /// Returns the configured sound file path only if the file exists. Otherwise it reports a
        /// warning carrying the path.
        /// </summary>
        internal static string Warnton()
        {
            string lsFile = getConfigString("WarnTon");
            if (System.IO.File.Exists(lsFile)) return lsFile;
            string lsMessage = "Datei für den Warnton wurde nicht gefunden.";
            GarbeRa.GarbeRa lExHud = new GarbeRa.GarbeRa(lsMessage, GarbeRaLevel.Warning);
            lExHud.Data.Add("File", lsFile);
            GarbeRaHandler lHudHandler = new GarbeRaHandler();
            lHudHandler.Handle(lExHud);
            return null;
        }

        internal static bool GrundErzwingen()
        {
            string lsGrund = getConfigString("Kostenstellen_Grund_erzwingen");
            // A missing key yields false, and spaces and letter case are ignored.
            return lsGrund != null && lsGrund.Trim().ToUpper().Equals("TRUE");
        }

        private static string getConfigString(string key)
        {
            try
            {
                //User Config
                ExeConfigurationFileMap _fileMap = new ExeConfigurationFileMap();
                // The calling assembly is this class's own, so the file read is this module's name
                // plus .config.
                Assembly lAssembly = Assembly.GetCallingAssembly();
                _fileMap.ExeConfigFilename = lAssembly.ManifestModule.Name + ".config";
                Configuration _configuration = ConfigurationManager.OpenMappedExeConfiguration(_fileMap, ConfigurationUserLevel.None);
                KeyValueConfigurationElement _result = _configuration.AppSettings.Settings[key];
                if (_result == null)
                {
                    string lsMessage = "Kein Konfigurationseintrag zu '" + key + "' für das Modul Standortwechsel gefunden.";
                    GarbeRa.GarbeRa lExHud = new GarbeRa.GarbeRa(lsMessage, GarbeRaLevel.Warning);
                    GarbeRaHandler lHudHandler = new GarbeRaHandler();
                    lHudHandler.Handle(lExHud);
                    return null;
                }
                //else return value
                return _result.Value;
            }
            catch (Exception ex)
            {
                // Any failure, including one while reporting a missing key, is rethrown with a
                // localized message, and the original is kept as the inner exception.
                throw new Exception(ResourceManagerService.Get(CodeKey).GetString("Autogen43", Host.CultureInfo), ex);
            }
        }

        internal static void broadcastUpdate(object pSender, Inventar pInventar)
        {
            IContentManager cm = (IContentManager)Host.ServiceContainer.GetService(typeof(IContentManager));
            if (cm != null)
                cm.BuinessObjectChanged(pSender, pInventar, "U");
        }

    }
}
