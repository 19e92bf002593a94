using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.Reflection;
using System.Data;

using WeifenLuo.WinFormsUI.Docking;

using ZenraVo.ITF;
using ZenraVo.BLL;
using ZenraVo.UTL;
using ZenraVo.CTR;
using ZenraVo.DAL;

using GarbeRa;
using ZenraVo.CTR;
using GlobalIcons = ZenraVo.BLL.Global;

namespace EvriRo {
    /// <summary>
    /// Static holder for the module's shared state: host and data access references, settings and
    /// cached lookup lists. Host and DAL must be set before any cache or host wrapper is used,
    /// since every refresh and every Host call goes through them.
    /// </summary>
    public class GlobalData {

        #region Instances
        public static DataAccessSQLClient DAL = null;
        public static PersonalDB personalDB = null;
        public static IPluginHost Host = null;
        #endregion

        #region Common Variables
        public static String CodeKey = null;
        public static String PluginName = null;
        public static String objectID = null;
        public static Image IntroImage = GlobalIcons.ModPlanstellen;
        public static Image IntroImageHover = GlobalIcons.ModPlanstellenHover;
        public static Benutzer CurrentUser;
        public static int CurrentUserID = -1;
        public static int PagingSize = 50;
        /// <summary>
        /// Created once by the static initializer when GlobalData is first used, and shared by all
        /// callers.
        /// </summary>
        public static ZenraVo.CTR.frmWait frmWait = new ZenraVo.CTR.frmWait();
        

        /// <summary>
        /// Das Objekt Personalobserver ist zu Informationsweitergabe zwischen den einzelnen Ansichten 
        /// dieses Moduls.
        /// </summary>
        public static Personalobserver Personalobserver = null;
        

        #endregion

        #region Visual Variables
        public static Color ColorBase = Color.FromArgb(0, 89, 155);
        public static Color ColorSelection_1 = Color.FromArgb(255, 255, 128);
        public static Color ColorSelection_2 = Color.IndianRed;
        #endregion

        #region Config-File Variables
        public static String PrinterName = null;
        public static String sdt_Inventarnummer = "Inventarnummer";
        public static String RightCodeKey = "ZenraVo.BLL.Abteilung";
        #endregion

        #region Bind Objects to the this class

        private static PersonalgruppeDictionary personalgruppen = null;
        /// <summary>
        /// Enthält die Personalgruppen.
        /// Wird nur aktualisert wenn sich der TimeStamp ändern hat oder
        /// falls noch nicht initialisiert wurde, bzw. es forceRefresh gab.
        /// </summary>
        public static PersonalgruppeDictionary Personalgruppen {
            // Every read calls GetPersonalgruppenTimeStamp, even when nothing has changed since
            // the last load.
            get {
                refreshPersonalgruppen(false);
                return personalgruppen;
            }
        }

        /// <summary>
        /// Delegate for Event "PersonalgruppenRefreshed"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void PersonalgruppenRefreshedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Fires by doing a refresh on the personalgruppen
        /// </summary>
        public static event PersonalgruppenRefreshedDelegate PersonalgruppenRefreshed;
        /// <summary>
        /// All refresh methods follow this pattern. They reload when nothing is cached yet, when
        /// the stored timestamp differs from the current one, or when forced. The timestamp is read
        /// after the list, and then the event fires with a null sender, so handlers see both fields
        /// already updated.
        /// </summary>
        public static void refreshPersonalgruppen(bool forceRefresh) {

            //plausis
            if (personalDB == null) { personalDB = new PersonalDB(GlobalData.DAL, GlobalData.Abteilungen); }

            //Aktualisierung prüfen
            bool Aktualisierungsnotwendig = false;
            if (personalgruppen == null) {
                Aktualisierungsnotwendig = true;
            } else {
                // Any difference triggers a reload, not only a later value, because the timestamps
                // are compared as strings.
                if (!personalDB.GetPersonalgruppenTimeStamp().Equals(timeStampPersonalgruppen)) {
                    Aktualisierungsnotwendig = true;
                }
            }

            //Aktualisieren
            if (Aktualisierungsnotwendig || forceRefresh) {
                personalgruppen = personalDB.GetPersonalgruppen();
                timeStampPersonalgruppen = personalDB.GetPersonalgruppenTimeStamp();
                // Raised on every reload, including the first load, so subscribers can be called
                // from inside a property getter.
                if (PersonalgruppenRefreshed != null) { PersonalgruppenRefreshed(null, EventArgs.Empty); }
            }
        }


        private static QualifikationsDictionary qualifikationen = null;
        /// <summary>
        /// Enthält die Qualifikationen.
        /// Wird nur aktualisert wenn sich der TimeStamp ändern hat oder
        /// falls noch nicht initialisiert wurde, bzw. es forceRefresh gab.
        /// </summary>
        public static QualifikationsDictionary Qualifikationen {
            get {
                refreshqualifikationen(false);
                return GlobalData.qualifikationen;
            }
        }

        /// <summary>
        /// Delegate for Event "QualifikationenRefreshed"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void QualifikationRefreshedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Fires by doing a refresh on the Qualifikationen
        /// </summary>
        public static event QualifikationRefreshedDelegate QualifikationenRefreshed;
        public static void refreshqualifikationen(bool forceRefresh) {

            //plausis
            if (personalDB == null) { personalDB = new PersonalDB(GlobalData.DAL); }

            //Aktualisierung prüfen
            bool Aktualisierungsnotwendig = false;
            if (GlobalData.qualifikationen == null) {
                Aktualisierungsnotwendig = true;
            } else {
                if (!personalDB.GetQualifikationenTimeStamp().Equals(timeStampqualifikationen)) {
                    Aktualisierungsnotwendig = true;
                }
            }

            //Aktualisieren
            if (Aktualisierungsnotwendig || forceRefresh) {
                GlobalData.qualifikationen = personalDB.GetQualifikationen();
                timeStampqualifikationen = personalDB.GetQualifikationenTimeStamp();
                if (QualifikationenRefreshed != null) { QualifikationenRefreshed(null, EventArgs.Empty); }
            }
        }

        // Lehrgänge
        private static LehrgangDictionary lehrgaenge = null;

        /// <summary>
        /// Enthält die Lehrgänge.
        /// Wird nur aktualisert wenn sich der TimeStamp ändern hat oder
        /// falls noch nicht initialisiert wurde, bzw. es forceRefresh gab.
        /// </summary>
        public static LehrgangDictionary Lehrgaenge {
            get {
                refreshlehrgaenge(false);
                return GlobalData.lehrgaenge;
            }
        }

        /// <summary>
        /// Delegate for Event "LehrgaengeRefreshed"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void LehrgaengeRefreshedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Fires by doing a refresh on the Lehrgaenge
        /// </summary>
        public static event LehrgaengeRefreshedDelegate LehrgaengeRefreshed;
        public static void refreshlehrgaenge(bool forceRefresh) {

            //plausis
            if (personalDB == null) { personalDB = new PersonalDB(GlobalData.DAL); }

            //Aktualisierung prüfen
            bool Aktualisierungsnotwendig = false;
            if (lehrgaenge == null) {
                Aktualisierungsnotwendig = true;
            } else {
                if (!personalDB.GetLehrgaengeTimeStamp().Equals(timeStamplehrgaenge)) {
                    Aktualisierungsnotwendig = true;
                }
            }

            //Aktualisieren
            if (Aktualisierungsnotwendig || forceRefresh) {
                lehrgaenge = personalDB.GetLehrgaenge();
                timeStamplehrgaenge = personalDB.GetLehrgaengeTimeStamp();
                if (LehrgaengeRefreshed != null) { LehrgaengeRefreshed(null, EventArgs.Empty); }
            }
        }

        //DIENSTGRADE
        private static DienstgradDictionary dienstgrade = null;
        /// <summary>
        /// Enthält die Dienstgrade.
        /// Wird nur geladen, falls noch nicht initialisiert wurde.
        /// </summary>
        public static DienstgradDictionary Dienstgrade {
            // Unlike Personalgruppen, this getter never checks the timestamp once loaded, so a
            // changed list is only picked up by an explicit refreshdienstgrade call.
            // Dienstgradgruppen and Planstellen behave the same way.
            get {
                if (dienstgrade == null) refreshdienstgrade(false);
                return dienstgrade;
            }
        }

        /// <summary>
        /// Delegate for Event "DienstgradeRefreshed"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DienstgradeRefreshedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Fires by doing a refresh on the Dienstgrade
        /// </summary>
        public static event DienstgradeRefreshedDelegate DienstgradeRefreshed;
        public static void refreshdienstgrade(bool forceRefresh) {

            //plausis
            if (personalDB == null) { personalDB = new PersonalDB(GlobalData.DAL); }

            //Aktualisierung prüfen
            bool Aktualisierungsnotwendig = false;
            if (dienstgrade == null) {
                Aktualisierungsnotwendig = true;
            } else {
                if (!personalDB.GetDienstgradeTimeStamp().Equals(timeStampdienstgrade)) {
                    Aktualisierungsnotwendig = true;
                }
            }

            //Aktualisieren
            if (Aktualisierungsnotwendig || forceRefresh) {
                dienstgrade = personalDB.GetDienstgrade();
                timeStampdienstgrade = personalDB.GetDienstgradeTimeStamp();
                if (DienstgradeRefreshed != null) { DienstgradeRefreshed(null, EventArgs.Empty); }
            }
        }

        private static DienstgradgruppeDictionary dienstgradgruppen = null;
        /// <summary>
        /// Enthält die Dienstgradegruppen.
        /// Wird nur geladen, falls noch nicht initialisiert wurde.
        /// </summary>
        public static DienstgradgruppeDictionary Dienstgradgruppen {
            get {
                if (dienstgradgruppen == null) refreshDienstgradgruppen(false);
                return dienstgradgruppen;
            }
        }

        /// <summary>
        /// Delegate for Event "DienstgradgruppenRefreshed"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DienstgradegruppenRefreshedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Fires by doing a refresh on the Dienstgradgruppen
        /// </summary>
        public static event DienstgradegruppenRefreshedDelegate DienstgradgruppenRefreshed;
        public static void refreshDienstgradgruppen(bool forceRefresh) {

            //plausis
            if (personalDB == null) { personalDB = new PersonalDB(GlobalData.DAL); }

            //Aktualisierung prüfen
            bool Aktualisierungsnotwendig = false;
            if (dienstgradgruppen == null) {
                Aktualisierungsnotwendig = true;
            } else {
                if (!personalDB.GetDienstgradgruppenTimeStamp().Equals(timeStampdienstgradGruppen)) {
                    Aktualisierungsnotwendig = true;
                }
            }

            //Aktualisieren
            if (Aktualisierungsnotwendig || forceRefresh) {
                dienstgradgruppen = personalDB.getDienstgradGruppen();
                timeStampdienstgradGruppen = personalDB.GetDienstgradgruppenTimeStamp();
                if (DienstgradgruppenRefreshed != null) { DienstgradgruppenRefreshed(null, EventArgs.Empty); }
            }
        }


        //PLANSTELLEN
        private static PlanstellenDictionary planstellen = null;
        /// <summary>
        /// Enthält die Planstellen.
        /// Wird nur geladen, falls noch nicht initialisiert wurde.
        /// </summary>
        public static PlanstellenDictionary Planstellen {
            get {
                if (planstellen == null) refreshPlanstellen(false);
                return planstellen;
            }
        }

        /// <summary>
        /// Delegate for Event "PlanstellenRefreshed"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void PlanstellenRefreshedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Fires by doing a refresh on the Planstellen
        /// </summary>
        public static event PlanstellenRefreshedDelegate PlanstellenRefreshed;
        public static void refreshPlanstellen(bool forceRefresh) {

            //plausis
            if (personalDB == null) { personalDB = new PersonalDB(GlobalData.DAL); }

            //Aktualisierung prüfen
            bool Aktualisierungsnotwendig = false;
            if (planstellen == null) {
                Aktualisierungsnotwendig = true;
            } else {
                if (!personalDB.GetPlanstellenTimeStamp().Equals(timeStampPlanstellen)) {
                    Aktualisierungsnotwendig = true;
                }
            }

            //Aktualisieren
            if (Aktualisierungsnotwendig || forceRefresh) {
                planstellen = personalDB.GetPlanstellen();
                timeStampPlanstellen = personalDB.GetPlanstellenTimeStamp();
                if (PlanstellenRefreshed != null) { PlanstellenRefreshed(null, EventArgs.Empty); }
            }
        }

        /// <summary>
        /// Abteilungen komplett.
        /// Für die Hierarchie und so einfacher verwenden.
        /// </summary>
        public static AbteilungCollection Abteilungen {
            // Not cached here; each read returns the host's current list.
            get {
                return Host.Abteilungen;
            }
        }
        /// <summary>
        /// The host decides whether anything reloads; pForceRefresh is passed through unchanged.
        /// </summary>
        public static void refreshAbteilungen(bool pForceRefresh) {
            Host.RefreshAbteilungen(pForceRefresh);
        }
        

        private static FunktionDictionary funktionen = null;
        /// <summary>
        /// Enthält die Funktionen.
        /// Wird nur aktualisert wenn sich der TimeStamp ändern hat oder
        /// falls noch nicht initialisiert wurde, bzw. es forceRefresh gab.
        /// </summary>
        public static FunktionDictionary Funktionen {
            // Checks the timestamp on every read, like Personalgruppen, Qualifikationen and
            // Lehrgaenge.
            get {
                refreshFunktionen(false);
                return funktionen;
            }
        }

        /// <summary>
        /// Delegate for Event "FunktionenRefreshed"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void FunktionenRefreshedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Fires by doing a refresh on the Funktionen
        /// </summary>
        public static event FunktionenRefreshedDelegate FunktionenRefreshed;
        public static void refreshFunktionen(bool forceRefresh) {

            //plausis
            if (personalDB == null) { personalDB = new PersonalDB(GlobalData.DAL); }

            //Aktualisierung prüfen
            bool Aktualisierungsnotwendig = false;
            if (funktionen == null) {
                Aktualisierungsnotwendig = true;
            } else {
                if (!personalDB.GetFunktionenTimeStamp().Equals(timeStampFunktionen)) {
                    Aktualisierungsnotwendig = true;
                }
            }

            //Aktualisieren
            if (Aktualisierungsnotwendig || forceRefresh) {
                funktionen = personalDB.GetFunktionen();
                timeStampFunktionen = personalDB.GetFunktionenTimeStamp();
                if (FunktionenRefreshed != null) { FunktionenRefreshed(null, EventArgs.Empty); }
            }
        }

        public static Rights UserRights {
            get {
                return Host.UserRights;
            }
        }
        
        #endregion

        #region Variables/Properties holding TimeStamps for the objects

        /// <summary>
        /// Each field holds the timestamp of the last loaded list. It is null until the first load,
        /// which does not depend on it because the list itself is still null.
        /// </summary>
        private static string timeStampPersonalgruppen;
        private static string timeStampqualifikationen;
        private static string timeStamplehrgaenge;
        private static string timeStampdienstgrade;
        private static string timeStampdienstgradGruppen;
        private static string timeStampPlanstellen;
        private static string timeStampFunktionen;

        #endregion

        #region Methods

        public static void createContent(DockContent pContent, bool pVisible) {
            Host.newTab(pContent, pVisible);
        }

        public static void createContent_Report(String ReportName, DataSet Dataset) {
            Host.newReport(ReportName, Dataset, true);
        }

        public static void createContent_Report(String ReportName, Hashtable predefinedParameters, DataSet Dataset) {
            Host.newReport(ReportName, predefinedParameters, Dataset, true);
        }

        public static bool CheckForContent(String pName) {
            return true;
        }

        /// <summary>
        /// Reads RightCodeKey from a config file named after the manifest module of the assembly
        /// that defines pForm's type. For a module named Plan.dll the file name is Plan.dll.config.
        /// </summary>
        public static void readConfigFile(Form pForm) {
            try {
                System.Configuration.ExeConfigurationFileMap configSetup = new ExeConfigurationFileMap();
                System.Reflection.Assembly myAssembly = Assembly.GetAssembly(pForm.GetType());
                configSetup.ExeConfigFilename = myAssembly.ManifestModule.Name + ".config";
                Configuration config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(configSetup, ConfigurationUserLevel.None);

                // A missing key makes the indexer return null, and reading Value then throws. The
                // catch reports a warning, and RightCodeKey keeps its previous value, initially
                // "ZenraVo.BLL.Abteilung".
                RightCodeKey = Convert.ToString(config.AppSettings.Settings["RightCodeKey"].Value);
            }
            catch (Exception) {
                // Every failure, whether a missing file or a missing key, ends up here as a
                // warning and is not rethrown, so the caller continues with the current values.
                GarbeRaHandler pExeptionHandler = new GarbeRaHandler();
                GarbeRa.GarbeRa pException = new GarbeRa.GarbeRa("Die Konfigurationsdatei des Planstellen Moduls konnte nicht gelesen werden.", GarbeRaLevel.WARNING);
                pExeptionHandler.Handle(pException);
            }
        }
        #endregion

        #region Allgemeine Eventhandler

        /// <summary>
        /// Meant as a KeyPress handler on a Form. The sender is cast to Form, so attaching it to
        /// any other control throws InvalidCastException when Escape is pressed.
        /// </summary>
        public static void ESC_KeyPress(Object sender, KeyPressEventArgs e) {
            if (e.KeyChar == 27) { //ESC
                Form myForm = (Form)sender;
                myForm.Close();
            }
        }

        #endregion Allgemeine Eventhandler        
    }
}
