/*
 * Holds static state shared across the plugin (host, data access, rights, printer name); Host must
 * be set before ResourceManagerService is read, and DAL before RefreshGlobalDBSettings runs.
 */
using ZenraVo.DAL;
using System.Drawing;
using ZenraVo.BLL;
using ZenraVo.ITF;
using HuDIvRessourceManager.Contract;

namespace QualeVik
{
    public class Global
    {
        public static string PrinterName = "";
        public static string CodeKey;

        public static DataAccessSQLClient DAL;
        public static Rights UserRights;
        public static StandortDefinitionCollection StandortDefinitionen;

        public static IPluginHost Host;
        public static int BenutzerID;
        public static Color AlternateRowColor = Color.FromArgb(203, 212, 212);

        private static IResourceManager _resourceManagerService;

        public static IResourceManager ResourceManagerService
        {
            get
            {
                // Looked up from the host's service container on first read and cached; a null
                // result is looked up again next time.
                if (_resourceManagerService == null)
                    _resourceManagerService = (IResourceManager)(Host.ServiceContainer.GetService(typeof(IResourceManager)));
                return _resourceManagerService;
            }
        }

        public static void RefreshGlobalDBSettings()
        {
            string strValue = initField("BD_PrinterName");
            // A missing or empty setting leaves the current PrinterName unchanged.
            if (!string.IsNullOrEmpty(strValue))
            { PrinterName = strValue; }
        }

        private static string initField(string strFieldName)
        {
            DataAccessParameterCollection paramCol = new DataAccessParameterCollection();
            // Reads Wert for the given Schluessel; the key goes into the query text itself, so the
            // parameter collection stays empty.
            return DAL.getScalar("SELECT Wert FROM TBL_Anwendung WHERE Schluessel = '" + strFieldName + "'", paramCol);
        }
    }
}
