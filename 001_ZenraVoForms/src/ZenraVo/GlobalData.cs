/*
 * Holds the program's shared state in static fields and connects the forms to the main window and
 * the database. Branding images and texts, settings read from the TBL_Anwendung key/value table,
 * printer names, the current user and that user's rights are plain static fields. Content methods
 * forward to the main form registered by initMain. Master-data caches load lazily in property
 * getters. Refresh methods reload a cache only when a database timestamp differs from the one
 * stored, or when forced, and then raise a static event. Two methods open and close a separate SQL
 * connection that counts client sessions against the licensed user count.
 */
#region

using System;
using GarbeRa;

#endregion

namespace ZenraVo
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Configuration;
    using System.Windows.Forms;
    using ZenraVo.DAL;
    using ZenraVo.BLL;
    using ZenraVo.LIC;
    using ZenraVo.CTR;
    using ZenraVo.Properties;
    using WeifenLuo.WinFormsUI.Docking;
    using System.Collections;
    using System.Drawing;
    using System.Resources;
    using System.Globalization;
    using Microsoft.Win32;
    using ZenraVo.Database;
    using System.ComponentModel;
    using ZenraVo.Forms.Main;
    using HuDREPORTS;
    using ZenraVo.Settings;

    #endregion

    /// <summary>
    /// Every member is static, so the required order is kept by the callers. DB must be set before
    /// any master-data property, refresh method, initField or RechteDB. initMain must run before
    /// any content or window method, because those dereference frmMain.
    /// </summary>
    public class GlobalData
    {
        #region anzure Datenfelder

        public static bool ShowDashboard = true;
        public static bool ShowMehrereInventareErfassen = true;

        public enum Datengruppe { Inventar = 0, Objekte = 1, Personal = 2 };
        public enum LayoutModus { DEFAULT = 0, BRANDING = 1 };
/// <summary>
/// bestimmt die Hintergrundfarbe die verwendet wird wenn ein TextBox Control gedisabled ist.
/// </summary>
        public static Color fieldBackColor = SystemColors.Control;
/// <summary>
/// Globaler "Default" Wert für den Wert aus der Datenbank
/// </summary>
        public static bool KostenstellenWechselErzwingen = false;
        /// <summary>
        /// RefreshGlobalDBSettings overwrites this from the key
        /// KK_Kostenstellenwechsel_Grund_erzwingen, but only when that key has a non-empty value.
        /// Otherwise the false set here stays.
        /// </summary>
        public static bool KostenstellenWechsel_GrundErzwingen = false;

        /// <summary>
        /// Replaced by Convert.ToBoolean of the ShowPersonalnummerInFilter key when it has a value.
        /// A value that is not "True" or "False" (in any letter case) throws a FormatException
        /// inside RefreshGlobalDBSettings.
        /// </summary>
        public static bool ShowPersonalnummerInFilter = true;

        /// <summary>
        /// Set from the AutomatischeInventarnummernvergabe key in the same way: an empty or missing
        /// key keeps false, and text that is not a boolean throws.
        /// </summary>
        public static bool AutomatischeInventarnummernvergabe = false;

        /// <summary>
        /// This initial colour only lasts until RefreshGlobalDBSettings runs. That method assigns
        /// HI2Farbe in every case: from the HI2_Farbe key, or Color.DarkOrange when the key is
        /// empty or missing.
        /// </summary>
        public static Color HI2Farbe = Color.FromArgb(50, 102, 204);
        public static Color IntroModulSchriftFarbe = Color.DarkOrange;

        public static DataTable dtTBLAnwendung = null;

        #endregion anzure Datenfelder

        #region Layout / Design-Variablen

        /// <summary>
        /// Stores the enum member's name as text, so this starts as "DEFAULT". Any comparison
        /// against it must use LayoutModus.X.ToString(), not the numeric value.
        /// </summary>
        public static string sLayoutModus = LayoutModus.DEFAULT.ToString();

        /// <summary>
        /// Default branding texts. As public static fields, any code can reassign them at run time,
        /// and readers get whatever was assigned last.
        /// </summary>
        public static string ApplicationName = "data-bee";
        public static string Mail = "info@support.example";
        public static string Telefon = "012 / 345 678 900";
        public static string Fax = "012 / 345 678 909";
        public static string Entwicklung = "Entwicklung und Erweiterung durch Musterfirma AG.";
        public static bool b2Footer = true;
        public static string EntwicklungLink = "www.musterfirma.example";
        
        /// <summary>
        /// Each image is read from the resources once, when GlobalData is first touched.
        /// Reassigning a field changes what later readers get, but not images already handed to
        /// controls.
        /// </summary>
        public static Image LoginBackground = Resources.Login;
        public static Image IntroBackground = Resources.Background_NoHiveShadow;
        public static Image IntroLogo = Resources.databee_Logo_NoOutline;
        public static Image IntroLeft = Resources.MainNav_Left;
        public static Image IntroLeftHover = Resources.MainNav_Left_Hover;
        public static Image IntroLeftHoverNeutral = Resources.MainNav_Left_Hover_Neutral;
        public static Image IntroRight = Resources.MainNav_Right;
        public static Image IntroRightHover = Resources.MainNav_Right_Hover;
        public static Image IntroRightHoverNeutral = Resources.MainNav_Right_Hover_Neutral;
        public static Image IntroPager = Resources.SubNav;
        public static Image IntroPagerActive = Resources.SubNavActive;
        public static Image IntroPagerActiveNeutral = Resources.SubNavActive_Neutral;
        public static Image IntroPagerHover = Resources.SubNavHover;
        public static Image IntroPagerHoverNeutral = Resources.SubNavHover_Neutral;
        public static Image Logo = Resources.databee_Logo_TopLeft;
        public static Image LogoRight = Resources.databee_Logo_TopLeft;
        public static Image LogoBericht = Resources.databee_Logo_Bericht;
        public static Image LogoBitteWarten = Resources.databee_Logo_TopLeft;
        public static Icon AppIcon = Resources.data_bee_32x32;

        /// <summary>
        /// Each module tile comes as a triple: the normal image, a Hover image and a HoverNeutral
        /// image. All three fields of a module should be replaced together to keep the set
        /// consistent.
        /// </summary>
        public static Image ModInventar = Resources.mod_Inventar;
        public static Image ModInventarHover = Resources.mod_Inventar_Hover;
        public static Image ModInventarHoverNeutral = Resources.mod_Inventar_Hover_Neutral;
        public static Image ModObjekte = Resources.mod_Objekte;
        public static Image ModObjekteHover = Resources.mod_Objekte_Hover;
        public static Image ModObjekteHoverNeutral = Resources.mod_Objekte_Hover_Neutral;
        public static Image ModArbeitsberichte = Resources.mod_Arbeitsberichte;
        public static Image ModArbeitsberichteHover = Resources.mod_Arbeitsberichte_Hover;
        public static Image ModArbeitsberichteHoverNeutral = Resources.mod_Arbeitsberichte_Hover_Neutral;
        public static Image ModBarcodeClient = Resources.mod_Barcode;
        public static Image ModBarcodeClientHover = Resources.mod_Barcode_Hover;
        public static Image ModBarcodeClientHoverNeutral = Resources.mod_Barcode_Hover_Neutral;
        public static Image ModBarcodeDruckerei = Resources.mod_Barcodedrucker;
        public static Image ModBarcodeDruckereiHover = Resources.mod_Barcodedrucker_Hover;
        public static Image ModBarcodeDruckereiHoverNeutral = Resources.mod_Barcodedrucker_Hover_Neutral;
        public static Image ModBerichte = Resources.mod_Berichte;
        public static Image ModBerichteHover = Resources.mod_Berichte_Hover;
        public static Image ModBerichteHoverNeutral = Resources.mod_Berichte_Hover_Neutral;
        public static Image ModBestellwesen = Resources.mod_Bestellwesen;
        public static Image ModBestellwesenHover = Resources.mod_Bestellwesen_Hover;
        public static Image ModBestellwesenHoverNeutral = Resources.mod_Bestellwesen_Hover_Neutral;
        public static Image ModBuchungen = Resources.mod_Buchungen;
        public static Image ModBuchungenHover = Resources.mod_Buchungen_Hover;
        public static Image ModBuchungenHoverNeutral = Resources.mod_Buchungen_Hover_Neutral;
        public static Image ModDienstbuch = Resources.mod_Dienstbuch;
        public static Image ModDienstbuchHover = Resources.mod_Dienstbuch_Hover;
        public static Image ModDienstbuchHoverNeutral = Resources.mod_Dienstbuch_Hover_Neutral;
        public static Image ModEinsaetze = Resources.mod_Einsätze;
        public static Image ModEinsaetzeHover = Resources.mod_Einsätze_Hover;
        public static Image ModEinsaetzeHoverNeutral = Resources.mod_Einsätze_Hover_Neutral;
        public static Image ModInventarImporter = Resources.mod_Inventarimporter;
        public static Image ModInventarImporterHover = Resources.mod_Inventarimporter_Hover;
        public static Image ModInventarImporterHoverNeutral = Resources.mod_Inventarimporter_Hover_Neutral;
        public static Image ModKleiderkammer = Resources.mod_Kleiderkammer;
        public static Image ModKleiderkammerHover = Resources.mod_Kleiderkammer_Hover;
        public static Image ModKleiderkammerHoverNeutral = Resources.mod_Kleiderkammer_Hover_Neutral;
        public static Image ModLehrgangsverwaltung = Resources.mod_Lehrgangsverwaltung;
        public static Image ModLehrgangsverwaltungHover = Resources.mod_Lehrgangsverwaltung_Hover;
        public static Image ModLehrgangsverwaltungHoverNeutral = Resources.mod_Lehrgangsverwaltung_Hover_Neutral;
        public static Image ModBrivaza = Resources.mod_Brivaza;
        public static Image ModBrivazaHover = Resources.mod_Brivaza_Hover;
        public static Image ModBrivazaHoverNeutral = Resources.mod_Brivaza_Hover_Neutral;
        public static Image ModPersonal = Resources.mod_Personal;
        public static Image ModPersonalHover = Resources.mod_Personal_Hover;
        public static Image ModPersonalHoverNeutral = Resources.mod_Personal_Hover_Neutral;
        public static Image ModPlanstellen = Resources.mod_Planstellen;
        public static Image ModPlanstellenHover = Resources.mod_Planstellen_Hover;
        public static Image ModPlanstellenHoverNeutral = Resources.mod_Planstellen_Hover_Neutral;
        public static Image ModPruefungen = Resources.mod_Prüftermine;
        public static Image ModPruefungenHover = Resources.mod_Prüftermine_Hover;
        public static Image ModPruefungenHoverNeutral = Resources.mod_Prüftermine_Hover_Neutral;
        public static Image ModPruefimporter = Resources.mod_Prüfimporter;
        public static Image ModPruefimporterHover = Resources.mod_Prüfimporter_Hover;
        public static Image ModPruefimporterHoverNeutral = Resources.mod_Prüfimporter_Hover_Neutral;
        public static Image ModSchluesselverwaltung = Resources.mod_Schlüssel;
        public static Image ModSchluesselverwaltungHover = Resources.mod_Schlüssel_Hover;
        public static Image ModSchluesselverwaltungHoverNeutral = Resources.mod_Schlüssel_Hover_Neutral;
        public static Image ModSchulungsmaterial = Resources.mod_Schulungsmaterialien;
        public static Image ModSchulungsmaterialHover = Resources.mod_Schulungsmaterialien_Hover;
        public static Image ModSchulungsmaterialHoverNeutral = Resources.mod_Schulungsmaterialien_Hover_Neutral;
        public static Image ModStandortwechsel = Resources.mod_Standorte;
        public static Image ModStandortwechselHover = Resources.mod_Standorte_Hover;
        public static Image ModStandortwechselHoverNeutral = Resources.mod_Standorte_Hover_Neutral;
        public static Image ModBrandschutz = Resources.mod_Brandschutz;
        public static Image ModBrandschutzHover = Resources.mod_Brandschutz_Hover;
        public static Image ModBrandschutzHoverNeutral = Resources.mod_Brandschutz_Hover_Neutral;
        public static Image ModWache = Resources.mod_Wache;
        public static Image ModWacheHover = Resources.mod_Wache_Hover;
        public static Image ModWacheHoverNeutral = Resources.mod_Wache_Hover_Neutral;
        public static Image ModDateisuche = Resources.mod_Dateisuche;
        public static Image ModDateisucheHover = Resources.mod_Dateisuche_Hover;
        public static Image ModDateisucheHoverNeutral = Resources.mod_Dateisuche_Hover_Neutral;
        public static Image ModUmbuchen = Resources.mod_Umbuchen;
        public static Image ModUmbuchenHover = Resources.mod_Umbuchen_Hover;
        public static Image ModUmbuchenHoverNeutral = Resources.mod_Umbuchen_Hover_Neutral;

        #endregion Layout / Design-Variablen

        /// <summary>
        /// No instance state exists. Everything is reached through the static members, so creating
        /// an instance has no effect.
        /// </summary>
        public GlobalData()
        {
        }

        #region private/public variables

        public static Splash splash = null;

        public static string sdt_Inventarnummer = "Inventarnummer";
        #region user properties

        /// <summary>
        /// Must be set before SetUserRights, which builds the Rights object from this user. While
        /// it is null, SetUserRights passes null on to Rights.
        /// </summary>
        public static Benutzer CurrentUser = null;

        #endregion
        #region configfile properties / setting

        /// <summary>
        /// Filled by bool.TryParse from the BarcodeLogin key. TryParse always writes its out
        /// argument, so a non-empty value that does not parse sets this to false rather than
        /// keeping the old value.
        /// </summary>
        public static bool AllowBarcodeLogin = false;

        public static bool SQL2005Sync = false;
        /// <summary>
        /// Replaced by Convert.ToInt32 of the AutoTimeOut key. The default of 60 stays only while
        /// that key is empty or missing.
        /// </summary>
        public static int AutoTimeOut = 60;
        /// <summary>
        /// An empty list means refreshStandorte keeps every location. RefreshGlobalDBSettings fills
        /// it from a comma-separated key; the value "-1" leaves it empty on purpose.
        /// </summary>
        public static List<int> InventarStandortTypen = new List<int>();

        #region printer configuration, from database DB

        /// <summary>
        /// These printer names stay null until some code assigns them. Readers must handle null as
        /// "no printer configured".
        /// </summary>
        public static string PrinterNameDefault = null;
        public static string PrinterName = null;
        public static string PrinterNameAusgabeKK = null;
        public static string PrinterNameRuecknahmeKK = null;
        public static string PrinterNameDienstausweise = null;
        public static string PrinterNameMitgliedsausweise = null;
        public static string PrinterNamePassbilder = null;

        #endregion printer configuration, from database DB
        /// <summary>
        /// -1 acts as "no mask chosen" until some code assigns a real ID.
        /// </summary>
        public static int EinsatzMaskenID = -1;

        #region storages and managers

        /// <summary>
        /// Replaced as a whole by refreshStandortDefinitionen. getInventarStandortTypen reads it,
        /// so the definitions must be loaded before refreshStandorte whenever InventarStandortTypen
        /// is not empty.
        /// </summary>
        public static StandortDefinitionCollection StandortDefinitionen = new StandortDefinitionCollection();
        /// <summary>Inventare, bei denen Bestand liegt (Standorttyp "I"), nach ID.</summary>
        public static InventarLookup Inventar = new InventarLookup();
        /// <summary>
        /// Both status caches are filled together by refreshInventarStatus and stay null until
        /// their property is first read.
        /// </summary>
        private static Dictionary<string, InventarStatus> inventarStatus = null;
        private static InventarStatusDictionary inventarStatusNew = null;
        /// <summary>
        /// In this class it is created only by refreshInventarStatus, with the UserRights value at
        /// that moment. testInventar_Berechtigung calls it directly, so a status refresh must have
        /// run before any details window is opened through that check.
        /// </summary>
        public static InventarDB inventarDB = null;
        /// <summary>
        /// Each cache has a DB helper, which is created on the first refresh and then reused. A
        /// helper keeps the DB.DAL it was built with, even if GlobalData.DB is later replaced.
        /// </summary>
        private static PersonalDictionary personal = null;
        private static PersonalDB personalDB = null;
        private static StandortDictionary standorte = null;
        private static StandortBuilder standortDB = null;
        private static AbteilungCollection abteilungen = null;
        private static AbteilungDB abteilungDB = null;
        private static KostenstelleDictionary kostenstellen = null;
        private static KostenstellenDB kostenstellenDB = null;
        private static WarengruppeDictionary warengruppen = null;
        private static WarengruppeDB warengruppenDB = null;
        private static NutzungsartDictionary nutzungsarten = null;
        private static NutzungsartDB nutzungsartenDB = null;
        public static DataTable BuchungsartenWGs = null;
        public static DataTable BuchungsartenPlugins = null;

        #endregion storages and managers

        #region resources

        public static string Language = "de-DE";
        /// <summary>
        /// Stays null until some code assigns it. Nothing here creates it from Language.
        /// </summary>
        public static ResourceManager ResourceManager = null;

        #endregion resources

        #endregion configfile properties / setting
        public static bool CreateStandortToUpper = false;
        /// <summary>
        /// Created in the static initializer, so the wait form exists as soon as GlobalData is
        /// first touched, before any main form is registered.
        /// </summary>
        public static frmWait frmWait = new frmWait();
        public static PluginServices Plugins = new PluginServices();

        /// <summary>
        /// Needed by nearly every method here. openConnectionForLicenceCheck replaces it with
        /// DBServer.
        /// </summary>
        public static DB DB = null;
        private static ZenraVo.BLL.Rechte.RechteDB rechteDB = null;

        /// <summary>
        /// A second DB instance. After a license check it becomes the active DB.
        /// </summary>
        public static DB DBServer = null;

        /// <summary>
        /// Read by openConnectionForLicenceCheck, which converts ProductUserCount to an int and
        /// uses it as the session limit.
        /// </summary>
        public static LicenseKeyReader License = null;
        /// <summary>
        /// Paging sizes of 50 rows for the Inventar and Objekte lists, for any code that reads
        /// them.
        /// </summary>
        public static int PagingSizeInventar = 50;
        public static int PagingSizeObjekte = 50;

        public static Color ColorBase = Color.White;
        public static Color ColorSelection_1 = Color.White;
        public static Color ColorSelection_2 = Color.White;

        #region reports

        public static Feldformat Feldformat = null;
        public static Color AlternateRowColor = Color.FromArgb(203, 212, 212);

        #endregion reports

        public static string PublicationName = "";
        /// <summary>
        /// Set either by SetUserRights or by the UserRights setter. Until then the UserRights
        /// property returns null.
        /// </summary>
        private static ZenraVo.BLL.Rights _UserRights = null;

        /// <summary>
        /// getPreDefinedParams indexes ReportDefinitionen on this object. While it is null, that
        /// call fails inside its try block and returns an empty Hashtable.
        /// </summary>
        public static clsElnoNoReport Reports = null;

        #endregion private/public variables

        #region additional classes
        /// <summary>
        /// Created on first use by the ServiceContainer property, and replaced by
        /// ClearServiceContainer.
        /// </summary>
        private static System.ComponentModel.Design.IServiceContainer m_ServiceContainer;
        /// <summary>
        /// Registered by initMain. Every forwarding method here dereferences it, so they all throw
        /// NullReferenceException until it is set.
        /// </summary>
        internal static ZenraVo.Forms.Main.Main frmMain;
        /// <summary>
        /// Stays 0 until RefreshGlobalDBSettings finds a non-empty MengeneinheitID key and converts
        /// it with Convert.ToInt32.
        /// </summary>
        public static int MengeneinheitID;
        #endregion additional classes

        #region static methode

        /// <summary>
        /// Creates the container on first access, so callers never get null. Every caller shares
        /// the same instance until ClearServiceContainer replaces it.
        /// </summary>
        public static System.ComponentModel.Design.IServiceContainer ServiceContainer
        {
            get
            {
                if (m_ServiceContainer == null) m_ServiceContainer = new ServiceContainer();
                return m_ServiceContainer;
            }
        }

        /// <summary>
        /// Acts only when a container already exists. It replaces that container with an empty one
        /// and has the main form register its services again, so frmMain must be set. If no
        /// container was created yet, nothing happens, and the next ServiceContainer read creates
        /// an empty container without calling InitServiceContainer.
        /// </summary>
        public static void ClearServiceContainer()
        {
            if (m_ServiceContainer != null)
            {
                m_ServiceContainer = new ServiceContainer();
                frmMain.InitServiceContainer();
            }
        }

        /// <summary>
        /// Has to be called once the main form exists and before any createContent, content-query
        /// or logout method is used.
        /// </summary>
        public static void initMain(Forms.Main.Main pMain)
        {
            frmMain = pMain;
        }

        #region content

        public static void createContent_InventarOverview_S()
        {
            frmMain.newInventarOverview();
        }

        #region Inventar-Allgemein

        /// <summary>
        /// Opens the details window only when testInventar_Berechtigung returns true. It passes
        /// along the Inventar loaded during that check, with no front tab name. If the check fails,
        /// only an information box appears and no window opens.
        /// </summary>
        public static void createContent_InventarDetails(int pInventarID)
        {
            Inventar inventar;
            if (testInventar_Berechtigung(pInventarID, out inventar))
            {
                frmMain.newInventarDetails(ZenraVo.Forms.Details.Details.Status.Standard,
                    pInventarID, null, null, null, "", inventar);
            }
            else
            {
                MessageBox.Show("Der angemeldete Benutzer verfügt nicht über die erforderlichen Rechte um fortzufahren.",
                    "Inventar Details", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Same as the overload above, but names the tab to bring to the front in the details
        /// window.
        /// </summary>
        public static void createContent_InventarDetails(int pInventarID, string pNameofFrontTab)
        {
            Inventar inventar;
            if (testInventar_Berechtigung(pInventarID, out inventar))
            {
                frmMain.newInventarDetails(ZenraVo.Forms.Details.Details.Status.Standard,
                    pInventarID, null, null, null, pNameofFrontTab, inventar);
            }
            else
            {
                MessageBox.Show("Der angemeldete Benutzer verfügt nicht über die erforderlichen Rechte um fortzufahren.",
                    "Inventar Details", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Starts from true and can only lower the result, never raise it back. The item fails when
        /// its Warengruppe or its Abteilung is null. Containers, and items whose Warengruppe
        /// attributes contain "EINZEL", must also have their first recorded location present in the
        /// Standorte cache. Example: an item has Warengruppe and Abteilung set, IstContainer is
        /// true, and its first location row has StandortID 12. If Standorte.Get(12) returns null,
        /// the result is false.
        /// </summary>
        public static bool testInventar_Berechtigung(int pInventarID, out Inventar inventar)
        {
            bool berech = true;

            inventar = inventarDB.getInventar(pInventarID);
            if (inventar.Warengruppe == null)
                berech = false;
            if (inventar.Abteilung == null)
                berech = false;
            // Containers always take the location test. Other items take it only when they have a
            // real ID (not -1) and a Warengruppe whose Attribute contains "EINZEL".
            if (inventar.IstContainer || (inventar.ID != -1 && inventar.Warengruppe != null && inventar.Warengruppe.Attribute.Contains("EINZEL")))
            {
                // Uses a new InventarDB built with the current UserRights, not the shared
                // inventarDB. A null table or an empty table leaves the result as it was.
                System.Data.DataTable tableLocation = new ZenraVo.BLL.InventarDB(DB.DAL, UserRights).OBJEKTE_getInventarStandorte(pInventarID);
                if (tableLocation != null)
                {
                    if (tableLocation.Rows.Count > 0)
                    {
                        // Only the first location row is checked. Standorte may be filtered by
                        // InventarStandortTypen, so a location outside the configured types counts
                        // as missing here.
                        Standort standort = GlobalData.Standorte.Get(Convert.ToInt32(tableLocation.Rows[0]["StandortID"]));

                        if (standort == null) berech = false;
                    }
                }
            }

            return berech;
        }

        /// <summary>
        /// Opens an empty details window in Neuanlage_Inventar status with no ID. The given
        /// Abteilung, Warengruppe and Standort are preset.
        /// </summary>
        public static void createContent_InventarNeu(ZenraVo.BLL.Abteilung pAbteilung,
                                                     ZenraVo.BLL.Warengruppe pWarengruppe,
                                                     ZenraVo.BLL.Kostenstelle pKostenstelle,
                                                     ZenraVo.BLL.Standort pStandort
            )
        {
            frmMain.newInventarDetails(ZenraVo.Forms.Details.Details.Status.Neuanlage_Inventar,
                null, pAbteilung, pWarengruppe, pStandort, "", null);
        }

        /// <summary>
        /// Opens the details window in Kopie status with the source item's ID and no preloaded
        /// Inventar, so the form works from the ID alone.
        /// </summary>
        public static void createContent_InventarKopie(int pInventarID)
        {
            frmMain.newInventarDetails(ZenraVo.Forms.Details.Details.Status.Kopie,
                pInventarID, null, null, null, "", null);
        }

        #endregion Inventar-Allgemein

        #region Container
        /// <summary>
        /// Same call as a new item, but with Neuanlage_Container status, so the main form creates a
        /// container instead.
        /// </summary>
        public static void createContent_ContainerNeu(ZenraVo.BLL.Abteilung pAbteilung,
                                             ZenraVo.BLL.Warengruppe pWarengruppe,
                                             ZenraVo.BLL.Kostenstelle pKostenstelle,
                                             ZenraVo.BLL.Standort pStandort)
        {
            frmMain.newInventarDetails(ZenraVo.Forms.Details.Details.Status.Neuanlage_Container,
                null, pAbteilung, pWarengruppe, pStandort, "", null);
        }
        #endregion Container

        #region Report

        /// <summary>
        /// Prints or previews a single copy by passing 1 as the copy count.
        /// </summary>
        public static void createContent_Report(string pReportName, Hashtable predefinedParams, DataSet pData, bool pPrintPreview)
        {
            frmMain.newReport(pReportName, predefinedParams, pData, pPrintPreview, 1);
        }

        /// <summary>
        /// Passes the caller's copy count through unchanged.
        /// </summary>
        public static void createContent_Report(string pReportName, Hashtable predefinedParams, DataSet pData, bool pPrintPreview, int iExemplare)
        {
            frmMain.newReport(pReportName, predefinedParams, pData, pPrintPreview, iExemplare);
        }

        /// <summary>
        /// Adds a target object for the report and prints one copy.
        /// </summary>
        public static void createContent_Report(string pReportName, Hashtable predefinedParams, DataSet pData, Object pTarger, bool pPrintPreview)
        {
            frmMain.newReport(pReportName, predefinedParams, pData, pTarger, pPrintPreview, 1);
        }

        /// <summary>
        /// Opens a report held on the report server. The name is that server-side report's name.
        /// </summary>
        public static void createContent_WebReport(string ServerReportName, Hashtable predefinedParams)
        {
            frmMain.newServerReport(ServerReportName, predefinedParams);
        }

        /// <summary>
        /// Builds the preset values for a report's parameters. Only parameters bound to a field
        /// definition are filled, using the object value for Daten_ID. Parameters without a
        /// FelddefinitionsID are left out of the table. Example: parameters A (field definition 7)
        /// and B (none) give {A: DB.getObjektWert(Daten_ID, 7)}. Any failure is passed to the error
        /// handler, and whatever was collected so far is returned.
        /// </summary>
        public static Hashtable getPreDefinedParams(string ReportName, Datengruppe pDatengruppe, int Daten_ID)
        {
            Hashtable retVal = new Hashtable();
            try
            {
                ZenraVo.Forms.Report.ReportViewer rv = new ZenraVo.Forms.Report.ReportViewer();
                // If the name is not registered, or the report has no parameters, the loop is
                // skipped and an empty Hashtable comes back.
                HuDREPORTS.clsReportDefiniftion repDef = (HuDREPORTS.clsReportDefiniftion)Reports.ReportDefinitionen[ReportName];
                if (repDef != null && repDef.ReportParameterCollection.Length > 0)
                {
                    foreach (HuDREPORTS.Parametereingabe.Berichtsparameter b in repDef.ReportParameterCollection)
                    {
                        if (b.FelddefinitionsID != null)
                        {
                            string wert = DB.getObjektWert(Daten_ID, b.FelddefinitionsID.Value);
                            // Hashtable.Add throws when a name repeats. The catch below then
                            // handles it, and entries added before the repeat are kept.
                            retVal.Add(b.Name, wert);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is wrapped as a Severe GarbeRa with the report viewer's error text
                // and handed to the handler. It is not rethrown, so callers always get a
                // Hashtable.
                GarbeRaHandler ieh = new GarbeRaHandler();
                GarbeRa.GarbeRa ie = new GarbeRa.GarbeRa(
                            ZenraVo.Forms.Report.ReportViewer.GetReportViewerErrText(),
                            GarbeRaLevel.Severe,
                            ex);

                ieh.Handle(ie);
            }

            return retVal;
        }

        #endregion Report

        #region Excellist

        /// <summary>
        /// The export itself is done by the main form. This only passes on the table and the target
        /// path.
        /// </summary>
        public static void createExcelListe(DataTable table_toExport, string path_toSave)
        {
            frmMain.newExcelExport(table_toExport, path_toSave);
        }

        #endregion Excellist

        #region Objekte

        /// <summary>
        /// These Objekte, Einsatz, custom and plugin methods only forward to the main form. Their
        /// arguments arrive there unchanged.
        /// </summary>
        public static void createContent_ObjektOverview()
        {
            frmMain.newObjektOverview();
        }

        public static void createContent_ObjektDetails(int pObjektID, bool pVisible)
        {
            frmMain.newObjektDetails(pObjektID, pVisible);
        }

        #endregion Objekte

        #region Einsätze

        public static void createContent_EinsatzDetails(int pObjektID, bool pVisible)
        {
            frmMain.newEinsatzDetails(pObjektID, pVisible);
        }

        #endregion Einsätze

        #region Custom

        /// <summary>
        /// The caller builds the DockContent, and the main form only shows it. pVisible is passed
        /// through as given.
        /// </summary>
        public static void createContent_Custom(DockContent pContent, bool pVisible)
        {
            frmMain.newCustomContent(pContent, pVisible);
        }

        #endregion Custom

        #region Plugins

        public static void createContent_Plugin(string pPluginName)
        {
            frmMain.newPlugin(pPluginName);
        }

        #endregion Plugins

        #endregion content

        /// <summary>
        /// These content queries match open windows by name or by type string, as the main form
        /// defines them.
        /// </summary>
        public static bool CheckForContent(string pName)
        {
            return frmMain.CheckForContent(pName);
        }

        public static void CloseContent(string pName)
        {
            frmMain.CloseContent(pName);
        }

        public static DockContent GetContent(string pName)
        {
            return frmMain.GetContent(pName);
        }

        public static List<DockContent> GetContents(string pType)
        {
            return frmMain.GetContents(pType);
        }


        public static void SetFocus(object sender)
        {
            frmMain.SetFocus(sender);
        }

        /// <summary>
        /// pAutoLogout is passed through, so the main form can tell a logout after AutoTimeOut
        /// apart from a manual one.
        /// </summary>
        public static void Abmelden(bool pAutoLogout)
        {
            frmMain.Abmelden(pAutoLogout);
        }

        public static void BenutzerWechsel()
        {
            frmMain.BenutzerWechsel();
        }

        #region globale Tabellen / Stammdaten

        #region Report settings

        /// <summary>
        /// Simple process-wide settings. Of these, only ReportServername is filled in this class,
        /// from the ReportServer key and only when that key has a value.
        /// </summary>
        public static string DatabaseServer
        {
            get;
            set;
        }
        public static string ServerName
        {
            get;
            set;
        }
        public static string ServerDBName
        {
            get;
            set;
        }
        public static string ReportServername
        {
            get;
            set;
        }
        public static System.Globalization.CultureInfo CultureInfo
        {
            get;
            set;
        }
        #endregion Report settings

        /// <summary>
        /// Loads on first access. refreshInventarStatus fills both status dictionaries at once, so
        /// reading either one also prepares the other. If that load was handled as an error, the
        /// field is still null and the lock throws ArgumentNullException. The lock covers only the
        /// return, not later use of the dictionary.
        /// </summary>
        public static Dictionary<string, InventarStatus> InventarStatus
        {
            get
            {
                if (inventarStatus == null)
                {
                    refreshInventarStatus();
                }
                lock (inventarStatus)
                {
                    return inventarStatus;
                }

            }
        }

        /// <summary>
        /// Same lazy load as InventarStatus. It goes through the same refresh, which reloads both
        /// caches.
        /// </summary>
        public static InventarStatusDictionary InventarStatusNew
        {
            get
            {
                if (inventarStatusNew == null)
                {
                    refreshInventarStatus();
                }
                lock (inventarStatusNew)
                {
                    return inventarStatusNew;
                }

            }
        }

        /// <summary>
        /// Loads through refreshPersonal only when the cache is null. Later reads do not check the
        /// timestamp, so changes appear only after a refresh method runs again.
        /// </summary>
        public static PersonalDictionary Personal
        {
            get
            {
                if (personal == null) refreshPersonal(false);
                lock (personal)
                {
                    return personal;
                }
            }
        }

        /// <summary>
        /// The cache may be a filtered subset when InventarStandortTypen is set, so a Standort that
        /// exists in the database can be missing here.
        /// </summary>
        public static StandortDictionary Standorte
        {
            get
            {
                if (standorte == null) refreshStandorte(false);
                lock (standorte)
                {
                    return standorte;
                }
            }
        }

        /// <summary>
        /// Same lazy pattern. Once loaded, it updates only through refreshAbteilungen or the
        /// collection's own Refreshed event.
        /// </summary>
        public static AbteilungCollection Abteilungen
        {
            get
            {
                if (abteilungen == null) refreshAbteilungen(false);
                lock (abteilungen)
                {
                    return abteilungen;
                }
            }
        }

        /// <summary>
        /// Same lazy pattern for Kostenstellen. The collection's own Refreshed event can request
        /// reloads.
        /// </summary>
        public static KostenstelleDictionary Kostenstellen
        {
            get
            {
                if (kostenstellen == null) refreshKostenstellen(false);
                lock (kostenstellen)
                {
                    return kostenstellen;
                }
            }
        }

        /// <summary>
        /// Same lazy pattern for Warengruppen, which testInventar_Berechtigung relies on indirectly
        /// through each Inventar.
        /// </summary>
        public static WarengruppeDictionary Warengruppen
        {
            get
            {
                if (warengruppen == null) refreshWarengruppen(false);
                lock (warengruppen)
                {
                    return warengruppen;
                }
            }
        }

        /// <summary>
        /// Same lazy pattern for Nutzungsarten. No Refreshed handler is attached to this
        /// dictionary.
        /// </summary>
        public static NutzungsartDictionary Nutzungsarten
        {
            get
            {
                if (nutzungsarten == null) refreshNutzungsarten(false);
                lock (nutzungsarten)
                {
                    return nutzungsarten;
                }
            }
        }

        #region Rechte

        /// <summary>
        /// Created on first access and bound to the DB.DAL of that moment. If GlobalData.DB is
        /// replaced later, this instance keeps the earlier DAL.
        /// </summary>
        public static ZenraVo.BLL.Rechte.RechteDB RechteDB
        {
            get
            {
                if (rechteDB == null)
                {
                    rechteDB = new ZenraVo.BLL.Rechte.RechteDB(DB.DAL);
                }

                return rechteDB;
            }
        }

        #endregion Rechte

        #region Personal

        /// <summary>
        /// Shares the personalDB field with refreshPersonal, so whichever of the two runs first
        /// creates the helper, and both then use it.
        /// </summary>
        public static PersonalDB DBPersonal
        {
            get
            {
                if (personalDB == null)
                {
                    personalDB = new PersonalDB(DB.DAL);
                }

                return personalDB;
            }
        }

        #endregion Personal

        #region Benutzer
        /// <summary>
        /// Must run after CurrentUser and DB are set. It replaces any Rights object set earlier,
        /// including one set through the UserRights setter.
        /// </summary>
        public static void SetUserRights()
        {
            _UserRights = new ZenraVo.BLL.Rights(CurrentUser, DB.DAL);
        }

        /// <summary>
        /// Returns null until rights are set. The getter locks on the Rights object itself, while
        /// the setter locks on typeof(GlobalData). A read and a write therefore do not share a
        /// lock.
        /// </summary>
        public static ZenraVo.BLL.Rights UserRights
        {
            get
            {
                if (_UserRights != null)
                {
                    lock (_UserRights)
                    {
                        return _UserRights;
                    }
                }
                else return null;
            }
            set
            {
                lock (typeof(GlobalData))
                {
                    _UserRights = value;
                }
            }
        }

        /// <summary>
        /// EventHandler: Wird aufgerufen, nachdem die Nutzungsarten gerefreshed wurden
        /// </summary>
        public delegate void NutzungsartenRefreshedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised through the matching *Rights_Changed methods, so windows can react when a user's
        /// rights on a data group change.
        /// </summary>
        public delegate void NutzungsartenRightsChanged(object sender, EventArgs e);
        public delegate void AbteilungenRightsChanged(object sender, EventArgs e);
        public delegate void WarengruppenRightsChanged(object sender, EventArgs e);
        public delegate void KostenstellenRightsChanged(object sender, EventArgs e);
        public delegate void StandorteRightsChanged(object sender, EventArgs e);
        public delegate void FelderRightsChanged(object sender, EventArgs e);

        /// <summary>
        /// Static events keep every subscriber alive for the life of the process unless it
        /// unsubscribes. Windows that subscribe should remove their handler when they close.
        /// </summary>
        public static event NutzungsartenRightsChanged OnNutzungsartenRightsChanged;
        public static event AbteilungenRightsChanged OnAbteilungenRightsChanged;
        public static event WarengruppenRightsChanged OnWarengruppenRightsChanged;
        public static event KostenstellenRightsChanged OnKostenstellenRightsChanged;
        public static event StandorteRightsChanged OnStandorteRightsChanged;
        public static event FelderRightsChanged OnFelderRightsChanged;
        #endregion Benutzer

        #region Events

        /// <summary>
        /// Carries the collection that was just loaded, so handlers can use it without reading the
        /// Abteilungen property again.
        /// </summary>
        public class AbteilungenRefreshedEventArgs : System.EventArgs
        {
            public AbteilungCollection Abteilungen
            {
                get { return abteilungen; }
                set { abteilungen = value; }
            }
            private AbteilungCollection abteilungen = null;
            public AbteilungenRefreshedEventArgs(AbteilungCollection pAbteilungen)
            {
                abteilungen = pAbteilungen;
            }
        }

        /// <summary>
        /// AbteilungenRefreshed uses the typed arguments above. The other refresh events pass
        /// EventArgs.Empty with a null sender.
        /// </summary>
        public delegate void AbteilungenRefreshedDelegate(object sender, AbteilungenRefreshedEventArgs e);
        public delegate void WarengruppenRefreshedDelegate(object sender, EventArgs e);
        public delegate void StandorteRefreshedDelegate(object sender, EventArgs e);
        public delegate void KostenstellenRefreshedDelegate(object sender, EventArgs e);
        public delegate void PersonalRefreshedDelegate(object sender, EventArgs e);
        public delegate void PruefDefinitionenRefreshedDelegate(object sender, EventArgs e);
        public delegate void StandortDefinitionenRefreshedDelegate(object sender, EventArgs e);

        public static event AbteilungenRefreshedDelegate AbteilungenRefreshed;
        public static event WarengruppenRefreshedDelegate WarengruppenRefreshed;
        public static event StandorteRefreshedDelegate StandorteRefreshed;
        public static event KostenstellenRefreshedDelegate KostenstellenRefreshed;
        public static event PersonalRefreshedDelegate PersonalRefreshed;
        public static event PruefDefinitionenRefreshedDelegate PruefDefinitionenRefreshed;
        public static event NutzungsartenRefreshedDelegate NutzungsartenRefreshed;
        public static event StandortDefinitionenRefreshedDelegate StandortDefinitionenRefreshed;

        /// <summary>
        /// Raised by the *_initiateChange methods to tell open windows that one item's assignment,
        /// or the links between several items, has changed.
        /// </summary>
        public delegate void Abteilungszuweisung_Changed(int InventarID, int AbteilungsID);
        public delegate void Kostenstellenzuweisung_Changed(int InventarID, int KostenstellenID);
        public delegate void Standortzuweisung_Changed(int InventarID, int? StandortID);
        public delegate void Inventarbeziehungen_changed(List<int> BetroffeneInventarIDs);

        public static event Abteilungszuweisung_Changed AbteilungszuweisungChanged;
        public static event Kostenstellenzuweisung_Changed KostenstellenzuweisungChanged;
        public static event Standortzuweisung_Changed StandortzuweisungChanged;
        public static event Inventarbeziehungen_changed InventarbeziehungenChanged;

        public delegate void SavedInventarfilterRefreshedDelegate(object sender, EventArgs e);
        public delegate void SavedPersonalfilterRefreshedDelegate(object sender, EventArgs e);
        public static event SavedInventarfilterRefreshedDelegate SavedInventarfilterRefreshed;
        public static event SavedPersonalfilterRefreshedDelegate SavedPersonalfilterRefreshed;

        public delegate void AppIconRefreshedDelegate(object sender, EventArgs e);
        public static event AppIconRefreshedDelegate AppIconRefreshed;

        /// <summary>
        /// The null check is needed because an event with no subscribers is null. Each rights event
        /// passes a fresh object as sender, so handlers cannot identify the caller from it.
        /// </summary>
        public static void NutzungsartenRights_Changed()
        {
            if (OnNutzungsartenRightsChanged != null) OnNutzungsartenRightsChanged(new object(), new EventArgs());
        }

        public static void AbteilungenRights_Changed()
        {
            if (OnAbteilungenRightsChanged != null) OnAbteilungenRightsChanged(new object(), new EventArgs());
        }

        public static void KostenstellenRights_Changed()
        {
            if (OnKostenstellenRightsChanged != null) OnKostenstellenRightsChanged(new object(), new EventArgs());
        }

        public static void StandorteRights_Changed()
        {
            if (OnStandorteRightsChanged != null) OnStandorteRightsChanged(new object(), new EventArgs());
        }

        public static void WarengruppenRights_Changed()
        {
            if (OnWarengruppenRightsChanged != null) OnWarengruppenRightsChanged(new object(), new EventArgs());
        }
        public static void FelderRights_Changed()
        {
            if (OnFelderRightsChanged != null) OnFelderRightsChanged(new object(), new EventArgs());
        }
        /// <summary>
        /// Always reloads, with no timestamp check, and replaces StandortDefinitionen. It does not
        /// refresh Standorte, so a filtered location cache keeps the old filter until
        /// refreshStandorte reloads it.
        /// </summary>
        public static void refreshStandortDefinitionen()
        {
            StandortDefinitionBuilder sdb = new StandortDefinitionBuilder(DB.DAL);
            StandortDefinitionen = sdb.GetStandortDefinitionen();
            if (StandortDefinitionenRefreshed != null) StandortDefinitionenRefreshed(null, EventArgs.Empty);
        }

        /// <summary>
        /// Reloads Kostenstellen when there is no cache yet, when the database timestamp differs
        /// from the stored one, or when forceRefresh is set. Example: stored "A" and database "B"
        /// cause a reload, "B" is stored, and KostenstellenRefreshed is raised. A later call with
        /// the database still at "B" and no force does nothing and raises no event.
        /// </summary>
        public static void refreshKostenstellen(bool forceRefresh)
        {
            if (kostenstellenDB == null)
            {
                kostenstellenDB = new KostenstellenDB(DB.DAL);
            }

            bool doRefresh = false;
            if (kostenstellen == null)
            {
                doRefresh = true;
            }
            else
            {
                if (!kostenstellenDB.GetKostenstellenTimeStamp().Equals(timeStampKostenstellen))
                {
                    doRefresh = true;
                }
            }

            // The single | evaluates both operands. Neither has side effects, so this gives the
            // same result as ||.
            if (doRefresh | forceRefresh)
            {
                kostenstellen = kostenstellenDB.GetKostenstellen();

                // The flag is set once and never cleared. Only the dictionary from the first load
                // gets this handler, and dictionaries loaded later are not subscribed here.
                if (!KostenstellenRefreshedEventAdded)
                {
                    KostenstellenRefreshedEventAdded = true;
                    kostenstellen.Refreshed += new KostenstelleDictionary.RefreshedDelegate(kostenstellen_Refreshed);
                }

                // The timestamp is read again after loading, and the next call compares against
                // that second read.
                timeStampKostenstellen = kostenstellenDB.GetKostenstellenTimeStamp();
                if (KostenstellenRefreshed != null) KostenstellenRefreshed(null, EventArgs.Empty);
            }

        }

        /// <summary>
        /// Called when the dictionary asks for a reload. The request's Force flag is passed on, so
        /// without Force a reload happens only if the timestamp changed.
        /// </summary>
        private static void kostenstellen_Refreshed(object sender, KostenstelleDictionary.ForceRefreshEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("KostenstellenDictionary REFRESH ...!");
            refreshKostenstellen(e.Force);
        }

        /// <summary>
        /// Both status dictionaries are loaded together. An GarbeRa is handed to the
        /// handler and not rethrown, leaving the previous values in place.
        /// </summary>
        public static void refreshInventarStatus()
        {
            // Created only once. The UserRights it receives is whatever was set at that moment,
            // and it is null if SetUserRights has not run.
            if (inventarDB == null)
            {
                inventarDB = new InventarDB(DB.DAL, UserRights);
            }

            try
            {
                // If getInventarStatus succeeds and getInventarStatusNew then throws, the first
                // cache is already replaced, and the two can come from different loads. Only
                // GarbeRa exceptions are caught here; any other exception reaches the caller.
                inventarStatus = inventarDB.getInventarStatus();
                inventarStatusNew = inventarDB.getInventarStatusNew();
            }
            catch (GarbeRa.GarbeRa ex)
            {
                GarbeRaHandler ieh = new GarbeRaHandler();
                ieh.Handle(ex);
            }
        }

        /// <summary>
        /// Same timestamp-driven reload as refreshKostenstellen, with its own helper, timestamp and
        /// one-time Refreshed subscription.
        /// </summary>
        public static void refreshWarengruppen(bool forceRefresh)
        {
            if (warengruppenDB == null)
            {
                warengruppenDB = new WarengruppeDB(DB.DAL);
            }

            bool doRefresh = false;
            if (warengruppen == null)
            {
                doRefresh = true;
            }
            else
            {
                if (!warengruppenDB.GetWarengruppenTimeStamp().Equals(timeStampWarengruppen))
                {
                    doRefresh = true;
                }
            }

            if (doRefresh | forceRefresh)
            {
                warengruppen = warengruppenDB.GetWarengruppen();
                if (!WarengruppenRefreshedEventAdded)
                {
                    WarengruppenRefreshedEventAdded = true;
                    warengruppen.Refreshed += new WarengruppeDictionary.RefreshedDelegate(warengruppen_Refreshed);
                }

                timeStampWarengruppen = warengruppenDB.GetWarengruppenTimeStamp();
                if (WarengruppenRefreshed != null) WarengruppenRefreshed(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Passes the dictionary's Force request on to refreshWarengruppen.
        /// </summary>
        private static void warengruppen_Refreshed(object sender, WarengruppeDictionary.ForceRefreshEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("WarengruppeDictionay REFRESH ...!");
            refreshWarengruppen(e.Force);
        }

        /// <summary>
        /// Same timestamp check as the other caches. On reload it also publishes the dictionary and
        /// a separately queried DataTable to Global, so those copies are refreshed only here. No
        /// Refreshed subscription is made for Personal.
        /// </summary>
        public static void refreshPersonal(bool forceRefresh)
        {
            if (personalDB == null)
            {
                personalDB = new PersonalDB(DB.DAL);
            }

            bool doRefresh = false;
            if (personal == null)
            {
                doRefresh = true;
            }
            else
            {
                if (!personalDB.GetPersonalTimeStamp().Equals(timeStampPersonal))
                {
                    doRefresh = true;
                }
            }

            if (doRefresh | forceRefresh)
            {
                personal = personalDB.GetPersonal();
                Global.personalDic = personal;
                Global.dtPersonal = personalDB.GetPersonal_Datatable();
                timeStampPersonal = personalDB.GetPersonalTimeStamp();

                if (PersonalRefreshed != null) PersonalRefreshed(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reloads the locations by timestamp or when forced. When InventarStandortTypen is not
        /// empty, the cache is narrowed to the definitions from getInventarStandortTypen, which
        /// reads StandortDefinitionen. Example: types {3, 5}, with only 3 defined and mobile
        /// definition 8, keep locations of definitions 3 and 8.
        /// </summary>
        public static void refreshStandorte(bool forceRefresh)
        {
            if (standortDB == null)
            {
                standortDB = new StandortBuilder(DB.DAL);
            }

            bool doRefresh = false;
            if (standorte == null)
            {
                doRefresh = true;
            }
            else
            {
                if (!standortDB.GetStandorteTimeStamp().Equals(timeStampStandorte))
                {
                    doRefresh = true;
                }
            }

            if (doRefresh | forceRefresh)
            {
                standorte = standortDB.GetStandorte();
                if (InventarStandortTypen.Count > 0)
                    standorte = standorte.ValuesByDefinitionen(getInventarStandortTypen());
                timeStampStandorte = standortDB.GetStandorteTimeStamp();
                if (StandorteRefreshed != null) StandorteRefreshed(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Standort-Typen die für Inventar gültig sind, also alle konfigurierten + alle mobilen.
        /// </summary>
        private static StandortDefinitionCollection getInventarStandortTypen()
        {
            StandortDefinitionCollection retVal = new StandortDefinitionCollection();

            foreach (int stdTypen_ID in InventarStandortTypen)
            {
                // Configured IDs that have no loaded definition are skipped without error.
                if (StandortDefinitionen.Contains(stdTypen_ID))
                    retVal.Add(StandortDefinitionen[stdTypen_ID].ID, StandortDefinitionen[stdTypen_ID]);
            }

            // Mobile definitions are added only when at least one configured ID matched. If none
            // matched, the empty collection goes to ValuesByDefinitionen unchanged.
            if (retVal.Count > 0)
            {
                foreach (StandortDefinition std in StandortDefinitionen.Mobile.Values)
                {
                    if (!retVal.Contains(std.ID))
                        retVal.Add(std.ID, std);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Same timestamp-driven reload. The event hands the new collection to handlers through
        /// AbteilungenRefreshedEventArgs.
        /// </summary>
        public static void refreshAbteilungen(bool forceRefresh)
        {
            if (abteilungDB == null)
            {
                abteilungDB = new AbteilungDB(DB.DAL);
            }

            bool doRefresh = false;
            if (abteilungen == null)
            {
                doRefresh = true;
            }
            else
            {
                if (!abteilungDB.GetAbteilungenTimeStamp().Equals(timeStampAbteilungen))
                {
                    doRefresh = true;
                }
            }

            if (doRefresh | forceRefresh)
            {
                abteilungen = abteilungDB.GetAbteilungen();

                if (!AbteilungenRefreshedEventAdded)
                {
                    AbteilungenRefreshedEventAdded = true;
                    abteilungen.Refreshed += new AbteilungCollection.RefreshedDelegate(abteilungen_Refreshed);
                }

                timeStampAbteilungen = abteilungDB.GetAbteilungenTimeStamp();
                if (AbteilungenRefreshed != null) AbteilungenRefreshed(null, new AbteilungenRefreshedEventArgs(abteilungen));
            }
        }

        /// <summary>
        /// Passes the collection's Force request on to refreshAbteilungen.
        /// </summary>
        private static void abteilungen_Refreshed(object sender, AbteilungCollection.ForceRefreshEventArgs e)
        {
            Console.WriteLine("AbteilungsCollection REFRESH ...!");
            refreshAbteilungen(e.Force);
        }

        /// <summary>
        /// Same reload rule as the other caches, but no Refreshed handler is attached to the loaded
        /// dictionary.
        /// </summary>
        public static void refreshNutzungsarten(bool forceRefresh)
        {
            if (nutzungsartenDB == null)
            {
                nutzungsartenDB = new NutzungsartDB(DB.DAL);
            }

            bool doRefresh = false;
            if (nutzungsarten == null)
            {
                doRefresh = true;
            }
            else
            {
                if (!nutzungsartenDB.GetNutzungsartenTimeStamp().Equals(timeStampNutzungsarten))
                {
                    doRefresh = true;
                }
            }

            if (doRefresh | forceRefresh)
            {
                nutzungsarten = nutzungsartenDB.Get();
                timeStampNutzungsarten = nutzungsartenDB.GetNutzungsartenTimeStamp();
                if (NutzungsartenRefreshed != null) NutzungsartenRefreshed(null, EventArgs.Empty);
            }
        }

        #endregion Events

        #region Timestamps

        /// <summary>
        /// These hold the timestamp strings read after each load. They are null before the first
        /// load, which forces that first reload through the null-cache branch anyway.
        /// </summary>
        private static string timeStampKostenstellen;
        private static string timeStampWarengruppen;
        private static string timeStampPersonal;
        private static string timeStampStandorte;
        private static string timeStampAbteilungen;
        private static string timeStampNutzungsarten;

        #endregion Timestamps

        /// <summary>
        /// Mark that the Refreshed handler has been attached once. The Kostenstellen, Warengruppen
        /// and Abteilungen refreshes each have one flag.
        /// </summary>
        private static bool KostenstellenRefreshedEventAdded = false;
        private static bool WarengruppenRefreshedEventAdded = false;
        private static bool AbteilungenRefreshedEventAdded = false;

        #endregion globale Tabellen / Stammdaten

        #region Filter
        /// <summary>
        /// These only raise the events. Subscribers reload their own saved filters.
        /// </summary>
        public static void refreshSavedInventarfilter()
        {
            if (SavedInventarfilterRefreshed != null) SavedInventarfilterRefreshed(null, EventArgs.Empty);
        }

        public static void refreshSavedPersonalfilter()
        {
            if (SavedPersonalfilterRefreshed != null) SavedPersonalfilterRefreshed(null, EventArgs.Empty);
        }
        #endregion

        #region keypress

        /// <summary>
        /// Closes the sending form on Escape, so it can only be attached to a Form's KeyPress. A
        /// Control sender fails the cast. A focused child control gets the key first, so the form
        /// sees it only with KeyPreview on or when the form itself has focus.
        /// </summary>
        public static void ESC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Escape)
            {
                Form form = (Form)sender;

                form.Close();
            }
        }

        #endregion keypress

        #endregion static methode

        #region additional methode

        public static void ClearUpBerechtigungen()
        {
        }

        /// <summary>
        /// The check of both load state and rights is done by the main form.
        /// </summary>
        public static bool isPluginLoaded_and_gotRights(string pluginName)
        {
            return frmMain.isPluginLoaded_and_gotRights(pluginName);
        }

        public static bool isPluginLoaded(string pluginName)
        {
            return frmMain.isPluginLoaded(pluginName);
        }

        #region Events zuweisen

        /// <summary>
        /// Each method raises its event only when there are subscribers. No data is changed here.
        /// </summary>
        public static void AbteilungZuweisung_initiateChange(int InventarID, int AbteilungsID)
        {
            if (AbteilungszuweisungChanged != null) AbteilungszuweisungChanged(InventarID, AbteilungsID);
        }
        public static void Kostenstellen_initiateChange(int InventarID, int KostenstellenID)
        {
            if (KostenstellenzuweisungChanged != null) KostenstellenzuweisungChanged(InventarID, KostenstellenID);
        }
        public static void Standort_initiateChange(int InventarID, int? StandortID)
        {
            if (StandortzuweisungChanged != null) StandortzuweisungChanged(InventarID, StandortID);
        }
        public static void InventarBeziehungen_initiateChange(List<int> Betroffene_InventarIDs)
        {
            if (InventarbeziehungenChanged != null) InventarbeziehungenChanged(Betroffene_InventarIDs);
        }
        #endregion

        #endregion additional methode

        #region globale Parameter initialisieren

        /// <summary>
        /// Loads the whole TBL_Anwendung table first, so every initField call after that reads from
        /// memory. A key overrides its field only when it has a value. A Convert call on bad text
        /// throws, which stops every key after it.
        /// </summary>
        public static void RefreshGlobalDBSettings()
        {
            preloadAnwendungsdata();
            // the languages that names are stored under (DB.getSprachID: the location definitions' names)
            ZenraVo.BLL.Global.dtSprachen = DB.DAL.getDataTable("SELECT ID, Name FROM TBL_SPRACHEN", new DataAccessParameterCollection());

            string schl_BarcodeLogin = initField("BarcodeLogin");
            if (!String.IsNullOrEmpty(schl_BarcodeLogin))
            {
                // TryParse writes false into AllowBarcodeLogin when the text is not a boolean, so
                // a bad value turns barcode login off.
                bool.TryParse(schl_BarcodeLogin, out AllowBarcodeLogin);
            }

            string schl_InventarStandortTypen = initField("InventarStandortTypen");
            if (!String.IsNullOrEmpty(schl_InventarStandortTypen))
            {
                // A new list replaces the old one, and refreshStandorte uses it only at its next
                // reload. Example: "3,7" gives [3, 7], while "-1" gives an empty list and so no
                // filtering.
                InventarStandortTypen = new List<int>();
                if (!schl_InventarStandortTypen.Equals("-1"))
                {
                    string[] typen = schl_InventarStandortTypen.Split(new char[] { ',' });
                    foreach (string typ in typen)
                    {
                        InventarStandortTypen.Add(Convert.ToInt32(typ));
                    }
                }
            }

            string schl_AutoTimeOut = initField("AutoTimeOut");
            if (!String.IsNullOrEmpty(schl_AutoTimeOut))
            {
                AutoTimeOut = Convert.ToInt32(schl_AutoTimeOut);
            }

            string schl_CreateStandortToUpper = initField("CreateStandortToUpper");
            if (!String.IsNullOrEmpty(schl_CreateStandortToUpper))
            {
                CreateStandortToUpper = Convert.ToBoolean(schl_CreateStandortToUpper);
            }

            string schl_ReportServer = initField("ReportServer");
            if (!String.IsNullOrEmpty(schl_ReportServer))
            {
                ReportServername = schl_ReportServer;
            }

            string schl_MengeneinheitID = initField("MengeneinheitID");
            if (!String.IsNullOrEmpty(schl_MengeneinheitID))
            {
                MengeneinheitID = Convert.ToInt32(schl_MengeneinheitID);
            }

            string ShowPersonalnummerInFilter = initField("ShowPersonalnummerInFilter");
            if (!String.IsNullOrEmpty(ShowPersonalnummerInFilter))
            {
                GlobalData.ShowPersonalnummerInFilter = Convert.ToBoolean(ShowPersonalnummerInFilter);
            }

            string autoSetInventarnummer = initField("AutomatischeInventarnummernvergabe");
            if (!String.IsNullOrEmpty(autoSetInventarnummer))
            {
                GlobalData.AutomatischeInventarnummernvergabe = Convert.ToBoolean(autoSetInventarnummer);
            }

            string strHI2Farbe = initField("HI2_Farbe");
            if (!String.IsNullOrEmpty(strHI2Farbe))
            {
                // On failure TryParse sets i to 0, so the -1 start value is never used. The number
                // is read as a packed 32-bit ARGB value.
                int i = -1;
                Int32.TryParse(strHI2Farbe, out i);
                Color c = Color.FromArgb(i);
                HI2Farbe = c;
            }
            else
            {
                // An empty or missing key resets the colour to DarkOrange, not to the field's
                // initial value.
                HI2Farbe = Color.DarkOrange;
            }

            string KostenstellenwechselGrundErzwingen = initField("KK_Kostenstellenwechsel_Grund_erzwingen");
            if (!String.IsNullOrEmpty(KostenstellenwechselGrundErzwingen))
            {
                KostenstellenWechsel_GrundErzwingen = System.Convert.ToBoolean(KostenstellenwechselGrundErzwingen);
            }
           

        }

        /// <summary>
        /// Returns the Wert for a key. Single quotes are doubled so the key stays a literal, for
        /// example a'b becomes a''b. With the preloaded table, the first matching row's Wert is
        /// returned; a NULL Wert gives "", and a missing key gives null. The database branch runs
        /// only when dtAnwendungsdata is null. That field starts as an empty table until
        /// preloadAnwendungsdata replaces it.
        /// </summary>
        public static string initField(string strFieldName)
        {
            String ret = "";
            string escapedFieldName = (strFieldName ?? "").Replace("'", "''");
            if (dtAnwendungsdata != null)
            {
                DataRow[] row = dtAnwendungsdata.Select("Schluessel = '" + escapedFieldName + "'");
                if (row.Length > 0)
                {
                    DataRow r = row[0];
                    ret = r["Wert"].ToString();
                    return ret;
                }
            }
            else
            {
                DataAccessParameterCollection param = new DataAccessParameterCollection();
                return DB.DAL.getScalar("SELECT CONVERT(varchar(500), Wert) As Wert FROM TBL_Anwendung WHERE Schluessel = '" + escapedFieldName + "'", param);
            }
            return null;
        }


        /// <summary>
        /// The in-memory copy of TBL_Anwendung. Rows added to the database afterwards are seen only
        /// after preloadAnwendungsdata runs again.
        /// </summary>
        private static System.Data.DataTable dtAnwendungsdata = new System.Data.DataTable();
        /// <summary>
        /// Each Wert is converted to varchar(500), so longer values are cut to 500 characters in
        /// the cached table.
        /// </summary>
        public static void preloadAnwendungsdata()
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            dtAnwendungsdata = DB.DAL.getDataTable("SELECT Schluessel, CONVERT(varchar(500), Wert) As Wert FROM TBL_Anwendung", param);
        }



        #region HI2-Farbe
        /// <summary>
        /// RefreshHI2Farbe only raises this event. It does not reread the colour, so HI2Farbe must
        /// be updated first, as RefreshGlobalDBSettings does.
        /// </summary>
        public delegate void HI2FarbeRefreshedDelegate(object sender, EventArgs e);
        public static event HI2FarbeRefreshedDelegate HI2FarbeRefreshed;

        public static void RefreshHI2Farbe()
        {
            if (HI2FarbeRefreshed != null) HI2FarbeRefreshed(null, new EventArgs());
        }

        #endregion

        #endregion globale Parameter initialisieren


        #region LizenzverwaltungB
        /// <summary>
        /// Opens a connection tagged with the application name HI2-DB and counts server sessions
        /// with that name on the database named by Database= in the DatabaseServer app setting. It
        /// then switches DB to DBServer. It returns false when the count exceeds
        /// License.ProductUserCount, or on any exception. Example: a limit of 5 with 6 sessions
        /// gives false, and exactly 5 gives true.
        /// </summary>
        public static Boolean openConnectionForLicenceCheck()
        {
            try
            {
                String dbString = "";
                String baseConnection = GlobalData.DB.DAL.ConnectionString + ";Application Name=HI2-DB";
                string dbservers = System.Configuration.ConfigurationManager.AppSettings["DatabaseServer"];
                string[] serverarray = dbservers.Split(new char[] { ';' });
                foreach (string keyvalue in serverarray)
                {
                    string pair = keyvalue;
                    // The setting is split on ';' and each part is trimmed of spaces. If several
                    // parts start with Database=, the last one wins.
                    pair = pair.TrimEnd(new char[] { ' ' }).TrimStart(new char[] { ' ' });
                    if (pair.StartsWith("Database="))
                    {
                        dbString = pair.Replace("Database=", "");
                    }
                }
                // On success this connection stays open until closeConnectionForLicenceCheck is
                // called. While open, it is itself a session named HI2-DB.
                licCon = new SqlConnection(baseConnection);
                licCon.Open();
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM (SELECT hostname FROM master.dbo.sysprocesses, master.dbo.sysdatabases" +
                                                 " WHERE master.dbo.sysprocesses.dbid = master.dbo.sysdatabases.dbid AND UPPER(master.dbo.sysdatabases.Name) = UPPER(@dbName)" +
                                                 " AND UPPER(master.dbo.sysprocesses.program_name) = UPPER('HI2-DB')) AS clientnames", licCon);
                cmd.Parameters.AddWithValue("@dbName", dbString);
                object result = cmd.ExecuteScalar();
                string clientConts = result.ToString();
                int cliCount = Convert.ToInt32(clientConts);

                // The switch happens before the count is compared, so it stays in effect even when
                // false is returned.
                GlobalData.DB = GlobalData.DBServer;
                string Kennung = "";
                DataAccessParameterCollection DAP = new DataAccessParameterCollection();
                string command = "SELECT WERT FROM TBL_ANWENDUNG WHERE Schluessel = 'Lizenz'";
                Kennung = GlobalData.DB.DAL.getScalar(command, DAP);
                if (cliCount > Convert.ToInt32(License.ProductUserCount))
                {
                    // Only this refusal path closes the connection before returning. The true path
                    // leaves it open.
                    licCon.Close();
                    MessageBox.Show("Die maximale Anzahl der Nutzerlizenzen ist bereits in Benutzung.\n" +
                        "Bitte versuchen Sie es später noch einmal.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Shared by the open and close methods. closeConnectionForLicenceCheck needs a previous
        /// open call to have assigned it.
        /// </summary>
        static SqlConnection licCon;
        public static void closeConnectionForLicenceCheck()
        {
            licCon.Close();
        }
        #endregion
    }
}
