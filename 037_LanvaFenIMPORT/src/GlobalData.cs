using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.ITF;
using LanvaFen.IMPORT.BLL;

namespace LanvaFen.IMPORT
{
    /// <summary>
    /// What the importer shares between its pages, dialogs and controller: the host, its data
    /// access, the logged-in user and the database classes. Set by whoever opens the wizard.
    /// </summary>
    public static class GlobalData
    {
        public static IPluginHost _Host;
        public static DataAccessSQLClient DAL;
        public static Benutzer CurrentUser;
        public static PruefimporterDB PruefimporterDB;
        public static BenutzerDB _benutzerDB;
        public static InventarDB _inventarDB;
    }
}
