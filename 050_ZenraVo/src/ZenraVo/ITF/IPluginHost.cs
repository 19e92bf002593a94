using System.Collections;
using System.Data;
using System.Drawing;
using System.ComponentModel.Design;
using System.Globalization;

using WeifenLuo.WinFormsUI.Docking;
using System.Collections.Generic;
using ZenraVo.DAL;
using ZenraVo.BLL;
using HuDREPORTS;
using ZenraVo.CTR;
using System.Windows.Forms;
using Types;

namespace ZenraVo.ITF
{
	/// <summary>
	/// this interface represents the host of a plugin
	/// </summary>
	/// <remarks>the plugin has an instance of this interface and can
	/// access its host's members through this interface
	/// </remarks>
    public interface IPluginHost
    {

        #region Klassenvariable
        /// <summary>
        /// Shared data access for all modules; master data below is cached by the host.
        /// </summary>
        DataAccessSQLClient DAL { get; }
        StandortDictionary Standorte { get; }
        /// <summary>
        /// With pForceRefresh set the host reloads from the database; otherwise it may keep its
        /// cached set.
        /// </summary>
        void RefreshStandorte(bool pForceRefresh);
        /// <summary>
        /// The host of the inventory module, whose cached master data (Standorte ...) a plugin reads.
        /// </summary>
        IPluginHost GetInvent();

        // die Standort-Definitionen! Wichtig!! Per Default sind sie  bei jedem Neustart
        // der Host-Application verfügbar ! Standortdefinitionskategorien werden in der host
        // definiert werden, und zwar so, dass sie den Schablonen/Display Namen der plugins auf dem Display entsprechen.

        StandortDefinitionCollection StandortDefinitionen { get; }
        /// <summary>
        /// Takes no force flag, unlike the other refresh methods.
        /// </summary>
        void RefreshStandortDefinitionen();


        WarengruppeDictionary Warengruppen { get; }
        void RefreshWarengruppen(bool pForceRefresh);

        AbteilungCollection Abteilungen { get; }
        void RefreshAbteilungen(bool pForceRefresh);

        KostenstelleDictionary Kostenstellen { get; }
        void RefreshKostenstellen(bool pForceRefresh);

        NutzungsartDictionary Nutzungsarten { get; }
        void RefreshNutzungsarten(bool pForceRefresh);

        clsElnoNoReport Reports { get; }
        Rights UserRights { get; }

        Color ColorBase { get; }
        Color ColorSelection_1 { get; }
        Color ColorSelection_2 { get; }

        Feldformat Feldformat { get; }

        /// <summary>
        /// Fallback printer; the specific printer names below serve card issue, card return, staff
        /// IDs, member IDs and passport photos.
        /// </summary>
        string PrinterNameDefault { get; set; }

        string PrinterName { get; set; }
        string PrinterNameAusgabeKK { get; set; }
        string PrinterNameRuecknahmeKK { get; set; }
        string PrinterNameDienstausweise { get; set; }
        string PrinterNameMitgliedsausweise { get; set; }
        string PrinterNamePassbilder { get; set; }

        /// <summary>
        /// Shared wait dialog owned by the host; modules use it rather than creating their own.
        /// </summary>
        frmWait frmWait { get; }


        /// <summary>
        /// Culture the host uses for formatting; modules should format with it for consistent
        /// output.
        /// </summary>
        CultureInfo CultureInfo { get; }

        // Fuer Einsatz-GUI
        int EinsatzMaskenID { get; }
        int BenutzerID { get; }
        Benutzer Benutzer { get; }

        /// <summary>
        /// When true, new location names are stored in upper case.
        /// </summary>
        bool CreateStandortToUpper { get; }

        #endregion


        #region Klassenmethoden

         /// <summary>
         /// Adds a module's DockContent as a tab in the host; visible controls whether it is shown
         /// at once.
         /// </summary>
         void newTab(DockContent dockcontent, bool visible);
         void newInventarDetails(int pInventarID);
         /// <summary>
         /// NameOfFrontTab selects which tab of the detail view comes to the front.
         /// </summary>
         void newInventarDetails(int pInventarID, string NameOfFrontTab);
        void newObjektDetails(int pObjektID);
        void newEinsatzDetails(int pObjektID);

        void newReport(string pReportName, DataSet pData, bool pPrintPreview);
        void newWebReport(string ReportName, Hashtable preDefinedParams);
        /// <summary>
        /// predefinedParamets presets report parameters; iExemplare is the number of copies
        /// printed.
        /// </summary>
        void newReport(string pReportName, Hashtable predefinedParamets, DataSet pData, bool pPrintPreview);
        void newReport(string pReportName, Hashtable predefinedParamets, DataSet pData, bool pPrintPreview, int iExemplare);

        
        /// <summary>
        /// True only if the named module is loaded and the current user has rights to it.
        /// </summary>
        bool isPluginLoaded_and_gotRights(string pluginName);
        /// <summary>
        /// Returns every open content of the given type; getContent finds a single one by name.
        /// </summary>
        List<DockContent> getContents(string pType);
        DockContent getContent(string pName);

        void Log(string pMessage);

        IServiceContainer ServiceContainer { get; }
        /// <summary>
        /// Same list the host loads modules into, so changes here affect all modules.
        /// </summary>
        AvailablePlugins AvailablePlugins { get; }

        #endregion
    }
}
