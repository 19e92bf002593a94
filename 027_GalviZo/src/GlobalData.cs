/*
 * Holds plugin-wide static state and reads settings from a config file named after the calling
 * assembly's module. Plugin.Initialize must set Host and CodeKey before the resource manager or
 * any localized error text is used, because the failure paths build their messages from them.
 * getConfigBool and getConfigInt both read through getConfigString.
 */
using System.Configuration;
using System.Reflection;
using GarbeRa;
using HuDIvRessourceManager.Contract;
using ZenraVo.ITF;


namespace GalviZo
{
    public class GlobalData
    {
        /// <summary>
        /// IPluginHost des aktuell instanziierten Plugins
        /// </summary>
        public static IPluginHost Host = null;
        public static DB DB = null;

        private static IResourceManager _resourceManagerService;

        public static IResourceManager ResourceManagerService
        {
            get
            {
                // Fetched from the host's service container on first access and cached afterwards;
                // if Host is still null here, the access throws.
                if (_resourceManagerService == null)
                    _resourceManagerService = (IResourceManager)Host.ServiceContainer.GetService(typeof(global::HuDIvRessourceManager.Contract.IResourceManager));
                return _resourceManagerService;
            }
        }

        /// <summary>
        /// CodeKey übermittelt das Plugin beim initialisieren
        /// </summary>
        public static string CodeKey;

        public static bool getConfigBool(string key)
        {
            string wert = getConfigString(key);
            
            // Only the exact text "1" is true; "true", "0", an empty value or a missing key (null)
            // all give false.
            if (wert == "1")
                return true;
            else
                return false;            
        }


        public static int getConfigInt(string key)
        {
         
                try
            {
                string wert = getConfigString(key);
            
                // A missing key yields null, so this Length call throws and lands in the catch; ""
                // gives 0, "42" gives 42, and non-numeric text also throws.
                if (wert.Length == 0)
                    return 0;
                else
                    return System.Convert.ToInt32(wert);             

            }
             catch (System.Exception ex)
            {
                throw new System.Exception(ResourceManagerService.Get(CodeKey).GetString("Autogen44",Host.CultureInfo) + key + ResourceManagerService.Get(CodeKey).GetString("Autogen45", Host.CultureInfo), ex);
            }
        }

        public static string getConfigString(string key)
        {

            try
            {
                ExeConfigurationFileMap map = new ExeConfigurationFileMap();

                // The file is named after the calling assembly's module, e.g.
                // "GalviZo.dll.config", so the caller decides which file is read.
                Assembly assembly = Assembly.GetCallingAssembly();
                map.ExeConfigFilename = assembly.ManifestModule.Name + ".config";


                Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                KeyValueConfigurationElement element = configuration.AppSettings.Settings[key];
                // A missing key is reported to GarbeRaHandler at critical level and then returns
                // null instead of throwing, so callers must expect null.
                if (element == null)
                {
                    string meldung = "Kein Konfigurationseintrag zu '" + key + "' für das Modul GSM gefunden.";
                    GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(meldung, GarbeRaLevel.critical); ;
                    GarbeRa.GarbeRaHandler hand = new GarbeRaHandler();
                    hand.Handle(ex);


                    return null;
                }
                else
                    return element.Value;
            }
            catch (System.Exception ex)
            {
                // Failures while opening or reading the file, including any thrown by the handler
                // above, are rethrown wrapped in a localized message.
                throw new System.Exception(ResourceManagerService.Get(CodeKey).GetString("Autogen46", Host.CultureInfo), ex);
            }
        }
    }
}
