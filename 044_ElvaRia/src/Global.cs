/*
 * Holds module-wide static state: the data access client, user rights, plugin host, user id and
 * the settings read from the application table. RefreshGlobalDBSettings reads each setting through
 * initField, which runs a scalar query on DAL, so DAL must be assigned before that call.
 * ResourceManagerService likewise needs Host to be set before its first read. A setting keeps its
 * current value whenever its key yields a null or empty string.
 */
namespace ElvaRia
{
    using System.Collections.Generic;
    using ZenraVo.BLL;
    using ZenraVo.DAL;
    using ZenraVo.ITF;
    using HuDIvRessourceManager.Contract;

    /// <summary>
    /// This class contains module wide global settings
    /// </summary>
    public class Global
    {
        /// <summary>
        /// Cache behind ResourceManagerService, filled on the first read of the property.
        /// </summary>
        private static IResourceManager _resourceManagerService;

        public static string CodeKey;
        public static DataAccessSQLClient DAL;
        public static Rights UserRights;
        public static Dictionary<int, int> dicZuweisungen = null;
        public static StandortDefinitionCollection StandortDefinitionen;
        public static BLL.WacheDB WacheDB;
        public static IPluginHost Host;
        public static int BenutzerID;

        /// <summary>
        /// Gets the ressource manager service.
        /// </summary>
        /// <value>The ressource manager service.</value>
        public static IResourceManager ResourceManagerService
        {
            get
            {
                // The container is asked only while the cache is null, so a null result means the
                // lookup repeats on every read; a service of another type makes the cast throw.
                if (_resourceManagerService == null)
                    _resourceManagerService = (IResourceManager)Host.ServiceContainer.GetService(typeof(IResourceManager));
                return _resourceManagerService;
            }
        }

        /// <summary>
        /// Defaults stay in place when the matching key returns nothing.
        /// </summary>
        public static bool bUseZenravoPersonal = true;
        public static int iFeldDefinitionIDWachabteilung = -1;

        public static string sHeaderFeld1 = "";
        public static string sHeaderFeld2 = "";
        public static string sHeaderFeld3 = "";
        public static string sHeaderFeld4 = "";
        public static string sHeaderFeld5 = "";
        public static string sHeaderFeld6 = "";
        public static string sHeaderFeld7 = "";

        /// <summary>
        /// Refreshes the module global db settings.
        /// </summary>
        public static void RefreshGlobalDBSettings()
        {
            string sValue = initField("WA_UseZenravoPersonal");
            if (!string.IsNullOrEmpty(sValue))
            {
                // TryParse writes straight into the field, so a non-empty value that does not
                // parse, such as "yes", sets it to false instead of keeping true.
                bool.TryParse(sValue, out Global.bUseZenravoPersonal);
            }

            sValue = initField("WA_FeldDefinitionIDWachabteilung");
            if (!string.IsNullOrEmpty(sValue))
            {
                // As above, an unparseable value such as "abc" sets the field to 0, not the
                // default -1.
                int.TryParse(sValue, out Global.iFeldDefinitionIDWachabteilung);
            }

            sValue = initField("WA_HeaderFeldBezeichnung1");
            if (!string.IsNullOrEmpty(sValue))
            {
                Global.sHeaderFeld1 = sValue;
            }
            sValue = initField("WA_HeaderFeldBezeichnung2");
            if (!string.IsNullOrEmpty(sValue))
            {
                Global.sHeaderFeld2 = sValue;
            }
            sValue = initField("WA_HeaderFeldBezeichnung3");
            if (!string.IsNullOrEmpty(sValue))
            {
                Global.sHeaderFeld3 = sValue;
            }
            sValue = initField("WA_HeaderFeldBezeichnung4");
            if (!string.IsNullOrEmpty(sValue))
            {
                Global.sHeaderFeld4 = sValue;
            }
            sValue = initField("WA_HeaderFeldBezeichnung5");
            if (!string.IsNullOrEmpty(sValue))
            {
                Global.sHeaderFeld5 = sValue;
            }
            sValue = initField("WA_HeaderFeldBezeichnung6");
            if (!string.IsNullOrEmpty(sValue))
            {
                Global.sHeaderFeld6 = sValue;
            }
            sValue = initField("WA_HeaderFeldBezeichnung7");
            if (!string.IsNullOrEmpty(sValue))
            {
                Global.sHeaderFeld7 = sValue;
            }
        }

        /// <summary>
        /// Builds the key into the SQL text as a literal: null becomes "", and each quote is
        /// doubled, so O'Neil becomes 'O''Neil'. The parameter collection passed to getScalar stays
        /// empty.
        /// </summary>
        private static string initField(string strFieldName)
        {
            DataAccessParameterCollection colDBParam = new DataAccessParameterCollection();
            return DAL.getScalar("SELECT Wert FROM TBL_Anwendung WHERE Schluessel = '" + (strFieldName ?? "").Replace("'", "''") + "'", colDBParam);
        }
    }
}
