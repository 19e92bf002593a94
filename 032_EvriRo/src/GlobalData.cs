/*
 * Holds process-wide static state for a personnel plugin: the data access object, the plugin host,
 * the current user, colours and settings that any class can read or assign. Several lookup
 * dictionaries (Personalgruppen, Qualifikationen, Lehrgaenge, Dienstgrade, Dienstgradgruppen,
 * Funktionen) are loaded lazily from one shared PersonalDB and reloaded when the database reports
 * a different timestamp from the one stored at the last load. Each reload raises its own static
 * event. Departments, rights, tabs and reports are passed straight through to Host, so Host must
 * be assigned before those members or ResourceManagerService are used. Personalobserver relays
 * add, change and delete notifications for Personal objects to subscribers.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Security.Cryptography;

using WeifenLuo.WinFormsUI.Docking;

using ZenraVo.ITF;
using ZenraVo.BLL;
using GarbeRa;
using HuDIvRessourceManager.Contract;

namespace EvriRo
{
    /// <summary>
    /// Die in dieser Klasse definierten Daten bzw. Variablen können von Allen Klassen aus aufgerufen werden. Hinweis: Aber aufpassen!!!
    /// </summary>
    public partial class GlobalData
    {
        /// <summary>
        /// Passed to every PersonalDB the refresh methods create, so it should be assigned before
        /// the first lookup property or refresh call.
        /// </summary>
        public static ZenraVo.DAL.DataAccessSQLClient DAL = null;
        /// <summary>
        /// Created by whichever refresh method runs first and then kept. refreshPersonalgruppen
        /// passes the departments to the constructor, while the other refresh methods pass only
        /// DAL, so the constructor that is used depends on call order.
        /// </summary>
        public static ZenraVo.BLL.PersonalDB personalDB = null;
        /// <summary>
        /// Every member that forwards to the host dereferences this field, so reading them while it
        /// is null throws a NullReferenceException.
        /// </summary>
        public static IPluginHost Host = null;
        public static String CodeKey = null;
        public static String PluginName = null;
        public static String objectID = null;
        public static Image IntroImage = null;
        /// <summary>
        /// Stays -1 until some caller assigns the logged-in user's ID.
        /// </summary>
        public static int CurrentUserID = -1;
        public static Personalobserver Personalobserver = null;
        public static Color ColorBase = Color.FromArgb(0, 89, 155);
        public static Color ColorSelection_1 = Color.FromArgb(255, 255, 128);
        public static Color ColorSelection_2 = Color.IndianRed;
        public static string PrinterName = null;

        /// <summary>
        /// Spaltenüberschrift für Inventarnummer
        /// </summary>
        public static string sdt_Inventarnummer = "Inventarnummer";

        /// <summary>
        /// Timestamps read from the database straight after the matching cache was last loaded. A
        /// later timestamp that differs from the stored one triggers a reload.
        /// </summary>
        private static string timeStampPersonalgruppen;
        private static string timeStampqualifikationen;
        private static string timeStamplehrgaenge;
        private static string timeStampdienstgrade;
        private static string timeStampdienstgradGruppen;
        private static string timeStampPlanstellen;
        private static string timeStampFunktionen;

        private static IResourceManager _resourceManagerService;
        /// <summary>
        /// Resolved lazily from the host's service container and cached. If the container returns
        /// null, the lookup is tried again on the next read.
        /// </summary>
        public static IResourceManager ResourceManagerService
        {
            get
            {
                if (_resourceManagerService == null)
                    _resourceManagerService = (IResourceManager)Host.ServiceContainer.GetService(
                        typeof(IResourceManager));
                return _resourceManagerService;
            }
        }

        public static Benutzer CurrentUser;

        private static PersonalgruppeDictionary personalgruppen = null;

        public delegate void PersonalgruppenRefreshedDelegate(object sender, EventArgs e);
        public static event PersonalgruppenRefreshedDelegate PersonalgruppenRefreshed;
        
        /// <summary>
        /// Every read runs refreshPersonalgruppen, so each access costs at least one timestamp
        /// query and may reload the whole dictionary.
        /// </summary>
        public static PersonalgruppeDictionary Personalgruppen
        {

            get
            {
                refreshPersonalgruppen(false);
                return GlobalData.personalgruppen;
            }
        }

        /// <summary>
        /// Loads when the cache is empty, when the database timestamp no longer equals the stored
        /// one, or when forceRefresh is true. Otherwise it returns without touching the data.
        /// </summary>
        public static void refreshPersonalgruppen(bool forceRefresh = false)
        {
            if (GlobalData.personalDB == null)
            {
                // Unlike the other refresh methods, this constructor also receives Abteilungen,
                // which reads Host.Abteilungen, so Host must already be set when this branch runs.
                GlobalData.personalDB = new PersonalDB(GlobalData.DAL, GlobalData.Abteilungen);
                
            }
            bool newload = false;
            if (personalgruppen == null)
            {
                newload = true;
            }
            else
            {
                // For example, the first call loads the dictionary and stores timestamp T1. A
                // later call that still sees T1 skips the reload. Once the database reports T2,
                // the dictionary is reloaded and T2 is stored.
                if (!personalDB.GetPersonalgruppenTimeStamp().Equals(timeStampPersonalgruppen))
                {
                    newload = true;
                }
            }

            if (newload || forceRefresh)
            {
                personalgruppen = personalDB.GetPersonalgruppen();
                // The timestamp is fetched in a second query after the data, and that later value
                // is what the next comparison uses.
                timeStampPersonalgruppen = personalDB.GetPersonalgruppenTimeStamp();
                // Handlers receive a null sender and EventArgs.Empty. With no subscribers the
                // event is simply skipped.
                if (PersonalgruppenRefreshed != null)
                    PersonalgruppenRefreshed(null, EventArgs.Empty); 
            }
        }

        private static QualifikationsDictionary qualifikationen = null;

        public delegate void QualifikationRefreshedDelegate(object sender, EventArgs e);
        public static event QualifikationRefreshedDelegate QualifikationenRefreshed;

        public static QualifikationsDictionary Qualifikationen
        {

            get
            {
                // Same pattern as Personalgruppen: every read checks the timestamp through
                // refreshqualifikationen.
                refreshqualifikationen(false);
                return GlobalData.qualifikationen;
            }
        }

        /// <summary>
        /// Follows the same load, timestamp and event sequence as refreshPersonalgruppen, but
        /// creates PersonalDB from DAL alone.
        /// </summary>
        public static void refreshqualifikationen(bool forceRefresh = false)
        {
            if (GlobalData.personalDB == null)
            {
                GlobalData.personalDB = new PersonalDB(GlobalData.DAL);
                
            }
            bool newload = false;
            if (qualifikationen == null)
            {
                newload = true;
            }
            else
            {
                if (!personalDB.GetQualifikationenTimeStamp().Equals(timeStampqualifikationen))
                {
                    newload = true;
                }
            }

            if (newload || forceRefresh)
            {
                qualifikationen = personalDB.GetQualifikationen();
                timeStampqualifikationen = personalDB.GetQualifikationenTimeStamp();
                if (QualifikationenRefreshed != null)
                    QualifikationenRefreshed(null, EventArgs.Empty);
            }
        }

        private static LehrgangDictionary lehrgaenge = null;

        public delegate void LehrgaengeRefreshedDelegate(object sender, EventArgs e);
        public static event LehrgaengeRefreshedDelegate LehrgaengeRefreshed;

        public static LehrgangDictionary Lehrgaenge
        {

            get
            {
                // Every read checks the Lehrgaenge timestamp and may reload.
                refreshlehrgaenge(false);
                return GlobalData.lehrgaenge;
            }
        }

        public static void refreshlehrgaenge(bool forceRefresh = false)
        {
            if (GlobalData.personalDB == null)
            {
                GlobalData.personalDB = new PersonalDB(GlobalData.DAL);
                
            }
            bool newload = false;
            if (lehrgaenge == null)
            {
                newload = true;
            }
            else
            {
                if (!personalDB.GetLehrgaengeTimeStamp().Equals(timeStamplehrgaenge))
                {
                    newload = true;
                }
            }

            if (newload || forceRefresh)
            {
                lehrgaenge = personalDB.GetLehrgaenge();
                timeStamplehrgaenge = personalDB.GetLehrgaengeTimeStamp();
                if (LehrgaengeRefreshed != null)
                    LehrgaengeRefreshed(null, EventArgs.Empty);
            }
        }


        private static DienstgradDictionary dienstgrade = null;

        public delegate void DienstgradeRefreshedDelegate(object sender, EventArgs e);
        public static event DienstgradeRefreshedDelegate DienstgradeRefreshed;

        public static DienstgradDictionary Dienstgrade
        {

            get
            {
                // Refreshes only while the cache is null, so after the first load this getter
                // never checks the timestamp. Newer ranks appear only after refreshdienstgrade is
                // called directly.
                if (dienstgrade == null) refreshdienstgrade(false);
                return GlobalData.dienstgrade;
            }
        }

        public static void refreshdienstgrade(bool forceRefresh = false)
        {
            if (GlobalData.personalDB == null)
            {
                GlobalData.personalDB = new PersonalDB(GlobalData.DAL);
                
            }
            bool newload = false;
            if (dienstgrade == null)
            {
                newload = true;
            }
            else
            {
                if (!personalDB.GetDienstgradeTimeStamp().Equals(timeStampdienstgrade))
                {
                    newload = true;
                }
            }

            if (newload || forceRefresh)
            {
                dienstgrade = personalDB.GetDienstgrade();
                timeStampdienstgrade = personalDB.GetDienstgradeTimeStamp();
                if (DienstgradeRefreshed != null)
                    DienstgradeRefreshed(null, EventArgs.Empty);
            }
        }

        private static DienstgradgruppeDictionary dienstgradgruppen = null;
        
        public delegate void DienstgradegruppenRefreshedDelegate(object sender, EventArgs e);
        public static event DienstgradegruppenRefreshedDelegate DienstgradgruppenRefreshed;

        public static DienstgradgruppeDictionary Dienstgradgruppen
        {

            get
            {
                // Every read checks the Dienstgradgruppen timestamp and may reload.
                refreshDienstgradgruppen(false);
                return GlobalData.dienstgradgruppen;
            }
        }

        public static void refreshDienstgradgruppen(bool forceRefresh = false)
        {
            if (GlobalData.personalDB == null)
            {
                GlobalData.personalDB = new PersonalDB(GlobalData.DAL);
                
            }
            bool newload = false;
            if (dienstgradgruppen == null)
            {
                newload = true;
            }
            else
            {
                if (!personalDB.GetDienstgradgruppenTimeStamp().Equals(timeStampdienstgradGruppen))
                {
                    newload = true;
                }
            }

            if (newload || forceRefresh)
            {
                dienstgradgruppen = personalDB.getDienstgradGruppen();
                timeStampdienstgradGruppen = personalDB.GetDienstgradgruppenTimeStamp();
                if (DienstgradgruppenRefreshed != null)
                    DienstgradgruppenRefreshed(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Not cached here. Each read returns the host's collection, and refreshAbteilungen asks
        /// the host to reload it.
        /// </summary>
        public static AbteilungCollection Abteilungen
        {
            get { return Host.Abteilungen; }
        }

        public static void refreshAbteilungen(bool pForceRefresh)
        {
            Host.RefreshAbteilungen(pForceRefresh);
        }

        private static FunktionDictionary funktionen = null;
        
        public delegate void FunktionenRefreshedDelegate(object sender, EventArgs e);
        public static event FunktionenRefreshedDelegate FunktionenRefreshed;

        public static FunktionDictionary Funktionen
        {

            get
            {
                // Every read checks the Funktionen timestamp and may reload.
                refreshFunktionen(false);
                return GlobalData.funktionen;
            }
        }

        public static void refreshFunktionen(bool forceRefresh = false)
        {
            if (GlobalData.personalDB == null)
            {
                GlobalData.personalDB = new PersonalDB(GlobalData.DAL);
                
            }
            bool newload = false;
            if (funktionen == null)
            {
                newload = true;
            }
            else
            {
                if (!personalDB.GetFunktionenTimeStamp().Equals(timeStampFunktionen))
                {
                    newload = true;
                }
            }

            if (newload || forceRefresh)
            {
                funktionen = personalDB.GetFunktionen();
                timeStampFunktionen = personalDB.GetFunktionenTimeStamp();
                if (FunktionenRefreshed != null)
                    FunktionenRefreshed(null, EventArgs.Empty);
            }
        }

        public static Rights UserRights
        {
            get 
            {
                // Read from the host on every access rather than stored locally.
                return Host.UserRights; 
            }
        }

        public static int PagingSize = 50;

        /// <summary>
        /// Hands the docking content to the host, which opens it as a tab, shown or not according
        /// to pVisible.
        /// </summary>
        public static void createContent(DockContent pContent, bool pVisible)
        {
            Host.newTab(pContent, pVisible);
        }

        /// <summary>
        /// Both report overloads forward to Host.newReport with a fixed true as the last argument.
        /// This overload adds no predefined parameters.
        /// </summary>
        public static void createContent_Report(string ReportName, DataSet Dataset)
        {
            Host.newReport(ReportName, Dataset, true);
        }

        public static void createContent_Report(string ReportName, System.Collections.Hashtable predefinedParameters, DataSet Dataset)
        {
            Host.newReport(ReportName, predefinedParameters, Dataset, true);
        }

        /// <summary>
        /// Opens a config file named after the manifest module of the assembly that defines the
        /// form's type, then reads the RightCodeKey app setting.
        /// </summary>
        public static void readConfigFile(Form pForm)
        {
            try
            {
                ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
                Assembly currentAsm = Assembly.GetAssembly(pForm.GetType());
                // For example, a form type defined in a module named EvriRo.dll gives the file
                // name EvriRo.dll.config.
                configFile.ExeConfigFilename = currentAsm.ManifestModule.Name + ".config";
                System.Configuration.Configuration config =
                  ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);


                // A missing key yields a null settings entry, and reading Value then throws, which
                // lands in the catch block below.
                RightCodeKey = Convert.ToString(config.AppSettings.Settings["RightCodeKey"].Value);
                
            }
            catch (Exception)
            {
                // Any failure is reported through GarbeRaHandler and not rethrown, so RightCodeKey
                // keeps its earlier value, initially the default assigned further down.
                GarbeRa.GarbeRa huErr = new GarbeRa.GarbeRa("Die Konfigurationsdatei des Personal Moduls konnte nicht gelesen werden.", 
                                        GarbeRa.GarbeRaLevel.Error);
                new GarbeRaHandler().Handle(huErr);
            }
        }

        /// <summary>
        /// Globale Methode welche das drücken von ESC an jedes Formular anhängt
        /// </summary>
        public static void ESC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Escape is 27, the character code that the Escape key produces in KeyPress.
            if (e.KeyChar == (char)(Int32)(Keys.Escape))
            {
                // The cast assumes the handler is attached to a Form's KeyPress event. Any other
                // sender type throws an InvalidCastException.
                Form f = (Form)sender;
                f.Close();
            }
        }

        /// <summary>
        /// Default right key, overwritten by readConfigFile when the config file provides
        /// RightCodeKey.
        /// </summary>
        public static string RightCodeKey = "ZenraVo.BLL.Abteilung";

        #region Progress Bar
        /// <summary>
        /// A single wait form is shared by all callers and created when GlobalData's static fields
        /// are initialised.
        /// </summary>
        public static ZenraVo.CTR.frmWait frmWait = new ZenraVo.CTR.frmWait();
        #endregion Progress Bar

    }

    /// <summary>
    /// Relays personnel changes between parts of the program that share one instance, for example
    /// through GlobalData.Personalobserver. Each Fire method raises its event only when at least
    /// one handler is subscribed.
    /// </summary>
    public class Personalobserver
    {
        public delegate void personalChanged(Personal changedPersonal);
        public event personalChanged OnPersonalChanged;

        public delegate void personalAdded(Personal newPersonal);
        public event personalAdded OnPersonalAdded;

        public delegate void personaldeleted(Personal deletedPersonal);
        public event personaldeleted OnPersonalDeleted;

        public Personalobserver()
        { }

        /// <summary>
        /// Passes the new Personal object unchanged to every OnPersonalAdded subscriber.
        /// </summary>
        public void FireAdded(Personal newPersonal)
        {
            if (OnPersonalAdded != null)
                OnPersonalAdded(newPersonal);
        }

        public void FireChanged(Personal newPersonal)
        {
            if (OnPersonalChanged != null)
                OnPersonalChanged(newPersonal);
        }

        /// <summary>
        /// Raises OnPersonalDeleted with the object being removed. The observer itself keeps no
        /// list of Personal objects.
        /// </summary>
        public void FireDelete(Personal PersonalTodelete)
        {
            if (OnPersonalDeleted != null)
                OnPersonalDeleted(PersonalTodelete);
        }
    }    
}
