/*
 * Holds process-wide static state: the plugin host, the data access object, user rights and
 * database helpers that are built on demand. Host must be assigned before ResourceManagerService
 * or createContent is used, and DAL before any refresh method, because each of these reads those
 * fields directly.
 */
using System.Resources;
using System.Windows.Forms;
using HuDIvRessourceManager.Contract;
using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.ITF;
using ZenraVo.Database;

namespace TelleNo
{
    public class Global
    {
        #region Variablendeklaration
        public enum Status
        {
            NEW,
            EDIT
        };

        #endregion
        private static IResourceManager _resourceManagerService;

        public static string CodeKey;

        public static DataAccessSQLClient DAL;
        public static Rights UserRights;
        public static StandortDefinitionCollection StandortDefinitionen;
        public static IPluginHost Host;
        public static int BenutzerID;

        public static PersonalDB personalDB = null;
        public static PersonalDictionary pDict = null;

        public static InventarDB inventarDB = null;

        public static ObjektDB objektDB = null;

        public static StandortDictionary Standorte;

        public static DB DB = null;

        static public IResourceManager ResourceManagerService
        {
            get
            {
                // The service is looked up once and reused; a null result leaves the field null,
                // so the lookup repeats on the next read.
                if (_resourceManagerService == null)
                    _resourceManagerService = (IResourceManager)Host.ServiceContainer.GetService(typeof(IResourceManager));

                return _resourceManagerService;
            }
        }
        public static void createContent(WeifenLuo.WinFormsUI.Docking.DockContent pContent,bool pVisible)
        {
            Host.newTab(pContent,pVisible);
        }

        public static void refreshRights()
        {
        }

        public static void refreshPersonalDB()
        {
            // Builds the helper and its personnel dictionary only on the first call; later calls
            // leave both unchanged.
            if (personalDB == null)
            {
                personalDB = new PersonalDB(DAL);
                pDict = personalDB.GetPersonal();
            }
        }

        public static void refreshInventarDB()
        {
            if (inventarDB == null)
            {
                // Takes UserRights as it stands at the first call, so rights must be assigned
                // before then.
                inventarDB = new InventarDB(DAL, UserRights);
            }
        }

        public static void refreshObjektDB()
        {
            if (objektDB == null)
            {
                objektDB = new ObjektDB(DAL);
            }
        }
        public static void refreshStandorte()
        {
            // Unlike the other refresh methods, this one rebuilds Standorte on every call.
            StandortBuilder sb = new StandortBuilder(DAL);
            Standorte = sb.GetStandorte();
        }

    }
}
