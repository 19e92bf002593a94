/*
 * Holds static state shared across the plugin: the host, data access, user rights, lookup
 * collections and lazily created BLL database objects. Host and DAL are assigned from outside and
 * must be set before any refresh method runs. The refresh methods cache the Dienstbuch rights as
 * flags and load the Einsatzleiter personnel group IDs.
 */
using System;
using System.Collections.Generic;


using ZenraVo.BLL;
using ZenraVo.ITF;

namespace WelsaLia
{
    public class Global
    {
        public enum Status
        {
            NEW = 0,
            EDIT = 1
        }

        static private HuDIvRessourceManager.Contract.IResourceManager _resourceManagerService = null;
        /// <summary>
        /// Resolves the resource manager from the host's service container on first access and
        /// caches it. If the lookup returns null, it is tried again on the next access.
        /// </summary>
        static public HuDIvRessourceManager.Contract.IResourceManager ResourceManagerService
        {
            get
            {
                if (_resourceManagerService == null)
                    _resourceManagerService = (HuDIvRessourceManager.Contract.IResourceManager)
                        Host.ServiceContainer.GetService(typeof(HuDIvRessourceManager.Contract.IResourceManager));
                return _resourceManagerService;
            }
        }

        static public string CodeKey;

        public static ZenraVo.DAL.DataAccessSQLClient DAL;
        public static ZenraVo.BLL.Rights UserRights;
        public static StandortDefinitionCollection StandortDefinitionen;
        public static IPluginHost Host;
        public static int BenutzerID;

        public static ZenraVo.BLL.AbteilungDB abteilungDB = null;
        public static ZenraVo.BLL.AbteilungCollection abteilungen;
        public static ZenraVo.BLL.AbteilungCollection abteilungenKuerzel;
        public static WarengruppeDictionary Warengruppen;
        public static StandortDictionary Standorte;
        public static PersonalDB personalDB = null;
        public static InventarDB inventarDB = null;

        public static void createContent(WeifenLuo.WinFormsUI.Docking.DockContent pContent, bool pVisible)
        {
            Host.newTab(pContent, pVisible);
        }

        /// <summary>
        /// Starts with two default group IDs, which refreshEinsatzleiter may replace or extend.
        /// </summary>
        public static List<string> lstEinsatzleiterPersonalGruppenIDs = new List<string>() { "201", "3" };

        #region Rechte

        public static bool bRight_CreateDienstbuch = false;
        public static bool bRight_EditDienstbuch = false;
        public static bool bRight_DeleteDienstbuch = false;
        public static bool bRight_CloseDienstbuch = false;

        #endregion

        /// <summary>
        /// Rechte aktuallisieren
        /// </summary>
        public static void refreshRights()
        {
            // Each flag checks the "open" action on a named function object. The flags stay false
            // until this method runs.
            bRight_CreateDienstbuch = Host.UserRights.hasObjectRight("Function", "open", "CreateDienstbuch");
            bRight_EditDienstbuch = Host.UserRights.hasObjectRight("Function", "open", "EditDienstbuch");
            bRight_DeleteDienstbuch = Host.UserRights.hasObjectRight("Function", "open", "DeleteDienstbuch");
            bRight_CloseDienstbuch = Host.UserRights.hasObjectRight("Function", "open", "CloseDienstbuch");
        }

        public static void refreshPersonalDB()
        {
            // Created only once, so later calls keep the first instance even if DAL has changed
            // since.
            if (personalDB == null)
            {
                personalDB = new PersonalDB(Global.DAL);
            }
        }

        public static void refreshAbteilungen()
        {
            // Abteilungen laden
            if (abteilungDB == null)
            {
                abteilungDB = new AbteilungDB(Global.DAL);
            }

            // Unlike the other refresh methods, the collection is reloaded on every call, while
            // the AbteilungDB instance is reused.
            Global.abteilungen = abteilungDB.GetAbteilungen();
        }

        public static void refreshInventarDB()
        {
            if (inventarDB == null)
            {
                inventarDB = new InventarDB(DAL, UserRights);
            }
        }

        public static void refreshEinsatzleiter()
        {
            List<string> lstLeiter = new List<string>();

            string ids = BLL.Zugriff.clsEinsatzleiter.GetEinsatzleiterPGs();

            if (ids != null)
            {
                // For example, "201,3,7" gives three entries. An empty string still gives one
                // empty entry, so Count is never zero here and the list is always replaced.
                string[] pgs = ids.Split(',');

                lstLeiter.AddRange(pgs);

                if (lstLeiter.Count > 0)
                {
                    lstEinsatzleiterPersonalGruppenIDs.Clear();
                    lstEinsatzleiterPersonalGruppenIDs.AddRange(lstLeiter);
                }
            }
            else
            {
                // With no IDs, "0" is appended rather than replacing the list, so each such call
                // adds another "0".
                lstEinsatzleiterPersonalGruppenIDs.Add("0");
            }
        }
    }
}
