/*
 * Holds static state shared across the program: display and report names, the data access object,
 * user rights, lookup collections, the current user's ID, paging size, the plugin host and label
 * printer settings. Apart from the cached service field, every field is public and mutable, so
 * whatever code assigns a field defines what every later reader sees. The resource manager service
 * is the only member with logic: it is fetched lazily from the host's service container and then
 * cached.
 */
using System.Collections.Generic;
using ZenraVo.BLL;
using ZenraVo.ITF;
using ZenraVo.DAL;
using System.Windows.Forms;

using ElnoNoIvContent.Contract;

using GarbeRa.Extension;

namespace LorvaRio
{
    public class Global
    {
        public static string Name = "Schlüsselverwaltung";
        public static string InventarName = "Schlüssel";
        public static string ReportBasis = "Schluesselverwaltung";
        public static string CodeKey = "LorvaRio";

        public static DataAccessSQLClient DAL;
        public static Rights UserRights;
        public static WarengruppeDictionary Warengruppen;
        public static StandortDictionary Standorte;
        public static PersonalDB DBPersonal;
        public static AbteilungCollection Abteilungen;
        public static KostenstelleDictionary Kostenstellen;
        public static int BenutzerID;
        public static List<string> usedAttributes; 

        public static int PagingSize = 50;

        public static IPluginHost Host;
        public static SchluesselverwaltungDB SchluesselverwaltungDB;

        public static int StandortIDKleiderkammer;

        public static bool BarcodeDrucken;
        public static string PrinterName;
        public static int PrinterDPI;
        public static double PrinterLabelWidth;
        public static double PrinterLabelHeight;
        public static bool PrintPreview;

        private static HuDIvRessourceManager.Contract.IResourceManager _resourceManagerService;
        public static HuDIvRessourceManager.Contract.IResourceManager ResourceManagerService
        {
            get
            {
                // Host must already be assigned on the first read. After a non-null result the
                // lookup is not repeated, while a null result is retried on the next read.
                if (_resourceManagerService == null)
                    _resourceManagerService = (HuDIvRessourceManager.Contract.IResourceManager)Host.ServiceContainer.GetService(typeof(HuDIvRessourceManager.Contract.IResourceManager));
                return _resourceManagerService;
            }
        }


    }
}
