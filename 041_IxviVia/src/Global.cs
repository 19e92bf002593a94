/*
 * Holds process-wide static settings and shared references: report and print options, barcode
 * settings, the IPluginHost, data access, the current user and lookup collections. All fields are
 * public and mutable, so any code can reassign them. ResourceManagerService and refreshRights both
 * read Host, so Host must be set before either is used.
 */
using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.ITF;

namespace IxviVia
{
    public class Global
    {
        
        public static string ReportBasis = "Umbuchen";
        public static bool PrintBericht = true;
        public static bool PrintPreview = true;
        public static int DruckMengeBericht=1;

        public static bool bAutoLogout = true;
        public static bool bSearchUnterstandorte = true;

        public static string CodeKey;
        public static DataAccessSQLClient DAL;
        public static Rights UserRights;
        public static bool bBarcodeUseKeyboardWedge = true;
        public static string strBarcodeVendorID = "vid_05E0";
        public static string strBarcodeProductID = "pid_1200";
        public static IPluginHost Host;
        public static int BenutzerID;
        public static StandortDefinitionCollection StandortDefinitionen;
        public static WarengruppeDictionary Warengruppen;
        public static StandortDictionary Standorte;
        public static Benutzer Benutzer;
        public static KostenstelleDictionary Kostenstellen;

        static HuDIvRessourceManager.Contract.IResourceManager _resourceManagerService;
        /// <summary>
        /// Fetched from Host.ServiceContainer on first access and cached. If the lookup returns
        /// null, the null is stored and the next access asks the container again.
        /// </summary>
        public static HuDIvRessourceManager.Contract.IResourceManager ResourceManagerService
        {
            get
            {
                if (_resourceManagerService == null)
                    _resourceManagerService = (HuDIvRessourceManager.Contract.IResourceManager)Host.ServiceContainer.GetService(typeof(HuDIvRessourceManager.Contract.IResourceManager));
                return _resourceManagerService;
            }
        }

        /// <summary>
        /// Overwrites both flags with the host's current object rights, replacing their true
        /// defaults. The flags only reflect the rights as of the last call.
        /// </summary>
        public static void refreshRights()
        {
            bAutoLogout = Host.UserRights.hasObjectRight("Function", "open", "AutoLogoutUmbuchen");
            bSearchUnterstandorte = Host.UserRights.hasObjectRight("Function", "open", "UnterstandorteUmbuchen");
        }
    }
}
