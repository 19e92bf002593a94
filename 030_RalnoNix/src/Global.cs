/*
 * Holds process-wide static state for the plugin: the host, data access, user right flags,
 * colours, personnel group IDs and cached course and department data. Host and DAL must be set
 * before the resource manager, rights, tab and refresh members are used, because those members
 * read Host or pass DAL on. The course cache is reloaded only when the stored timestamp no longer
 * matches the database timestamp, or when a refresh is forced. After a reload, subscribers to
 * LehrgaengeRefreshed are notified. Department data has no such check.
 */
using System;
using System.Collections.Generic;
using ZenraVo.BLL;
using HuDIvRessourceManager.Contract;
using System.Windows.Forms;
using System.Drawing;

namespace RalnoNix
{    
    public class Global    
    {
        /// <summary>
        /// Bearbeiten has the same underlying value as EDIT, so the two members compare equal.
        /// </summary>
        public enum Status { NEW, EDIT, Bearbeiten = EDIT };

        private static IResourceManager _resourceManagerService;
        public static string CodeKey;

        public static ZenraVo.DAL.DataAccessSQLClient DAL;
        public static Rights UserRights;
        public static StandortDefinitionCollection StandortDefinitionen;
        public static ZenraVo.ITF.IPluginHost Host;
        public static int BenutzerID;

        public static PersonalDB personalDB = null;
        public static AbteilungDB abteilungDB;
        public static AbteilungCollection abteilungen;

        public static bool bRight_CreateLehrgang = false;
        public static bool bRight_EditLehrgang = false;
        public static bool bRight_DeleteLehrgang = false;
        public static bool bRight_CloseLehrgang = false;
        public static bool bRight_EditLehrgangMasterMode = false;
        public static bool bRight_TeilnehmerZuweisen = false;
      
        public static Color ColorBase = Color.FromArgb(0, 89, 155);
        public static Color ColorSelection_1 = Color.FromArgb(255, 255, 128);
        public static Color ColorSelection_2 = Color.IndianRed;

        public static string PrinterName = null;

        //Bei Änderung der AusbilderPersonalGruppeID / LehrgangsleiterPersonalGruppeID bitte
        // auch das Datenbankskript MD_44_Lehrgangsverwaltung.sql anpassen
        public static List<string> lstAusbilderPersonalGruppenIDs = new List<string> { "2", "3" };      // 2 = Ausbilder
        public static List<string> lstLehrgangsleiterPersonalGruppenIDs = new List<string> { "2", "3" }; // 3 = Fahrzeugtechnik

        public static IResourceManager ResourceManagerService
        {
            get
            {
                // The service is looked up in the host's container on first access and then
                // cached; a null result is not cached, so the lookup is repeated on the next
                // access.
                if (_resourceManagerService == null)
                    _resourceManagerService = (IResourceManager)Host.ServiceContainer.GetService(typeof(IResourceManager));
                return _resourceManagerService;
            }
        }

        public static void createContent(WeifenLuo.WinFormsUI.Docking.DockContent pContent, bool pVisible)
        {
            Host.newTab(pContent, pVisible);
        }

        /// <summary>
        /// Each flag is read again from the host on every call, so flags set earlier are
        /// overwritten.
        /// </summary>
        public static void refreshRights()
        {
            bRight_CreateLehrgang = Host.UserRights.hasObjectRight("Function", "open", "CreateLehrgang");
            bRight_EditLehrgang = Host.UserRights.hasObjectRight("Function", "open", "EditLehrgang");
            bRight_DeleteLehrgang = Host.UserRights.hasObjectRight("Function", "open", "DeleteLehrgang");
            bRight_CloseLehrgang = Host.UserRights.hasObjectRight("Function", "open", "CloseLehrgang");
            bRight_EditLehrgangMasterMode = Host.UserRights.hasObjectRight("Function", "open", "EditLehrgangMasterMode");
            // Master mode grants the edit right, even when EditLehrgang itself was denied.
            if (bRight_EditLehrgangMasterMode)
            {
                bRight_EditLehrgang = true;
            }

            bRight_TeilnehmerZuweisen = Host.UserRights.hasObjectRight("Function", "open", "LehrgangTeilnehmerZuweisen");

        }

        public delegate void LehrgaengeRefreshedDelegate(object sender, EventArgs e);
        public static event LehrgaengeRefreshedDelegate LehrgaengeRefreshed;

        private static LehrgangDictionary lehrgaenge = null;
        /// <summary>
        /// Every read runs the timestamp check in refreshlehrgaenge, so frequent reads each call
        /// GetLehrgaengeTimeStamp.
        /// </summary>
        public static LehrgangDictionary Lehrgaenge
        {
            get
            {
                refreshlehrgaenge(false);
                return lehrgaenge;
            }
        }

        static string timeStamplehrgaenge;
        public static void refreshlehrgaenge(bool forceRefresh)
        {

            // The PersonalDB is created once and bound to whatever DAL is set at that moment.
            if (personalDB == null)
            {
                personalDB = new PersonalDB(DAL);
            }
            
            bool refreshNeeded = false;
            
            // On the first call nothing is cached, so the data is loaded without a timestamp
            // comparison.
            if (lehrgaenge == null) 
            {
                refreshNeeded = true;
            }
            else
            {
                if (!personalDB.GetLehrgaengeTimeStamp().Equals(timeStamplehrgaenge)){
                    refreshNeeded = true;
                }
            }

            if (refreshNeeded || forceRefresh)
            {
                lehrgaenge = personalDB.GetLehrgaenge();
                // The timestamp stored here is what the next call compares against.
                timeStamplehrgaenge = personalDB.GetLehrgaengeTimeStamp();
                // The event is raised after the cache and timestamp are updated, so handlers that
                // read Lehrgaenge get the new data. The sender is null.
                if (LehrgaengeRefreshed != null) LehrgaengeRefreshed(null, EventArgs.Empty);
            }
        }

        

        public static void refreshAbteilungen()
        {
            if (abteilungDB == null)
            {
                abteilungDB = new AbteilungDB(DAL);
            }
            // The list is replaced on every call.
            abteilungen = abteilungDB.GetAbteilungen();
        }

    }
}
