/*
 * Keeps static state that the rest of the plugin reads: the data access object, user rights,
 * lookup dictionaries of locations, product groups, departments and cost centres, the plugin host,
 * and print and barcode settings. RefreshGlobalDBSettings reads key/value rows from TBL_Anwendung
 * through initField and replaces a default only when a non-empty value comes back. Assigning
 * StandortIDKleiderkammer raises onStandortIDKleiderkammerChanged when the ID resolves in
 * Standorte. SetKleiderkammerStandort builds Kleiderkammerstandorte from that location's recursive
 * subtree. DAL and Standorte must be assigned before any of these run, because each of them uses
 * one or both.
 */
using System;
using System.Xml.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Resources;
using Infralution.Controls.VirtualTree;
using System.Collections.Generic;
using System.Linq;

using GarbeRa;
using ZenraVo.BLL;

using ZenraVo.ITF;
using ZenraVo.ITF;
using ZenraVo.DAL;

using IResourceManager = HuDIvRessourceManager.Contract.IResourceManager;
using HuDIvRessourceManager.Contract;

namespace RaldaTor
{
    public class Global
    {
        public static string Name = "Kleiderkammer";
        public static string InventarName = "Kleiderkammer";
        public static string ReportBasis = "Kleiderkammer";
        public static string CodeKey = "RaldaTor";

        /// <summary>
        /// Cached on first access from Host.ServiceContainer, so Host must be set before the first
        /// read. If the lookup yields null, the next read tries the lookup again.
        /// </summary>
        private static IResourceManager _resourceManagerService;
        public static IResourceManager ResourceManagerService
        {
            get
            {
                if (_resourceManagerService == null)
                    _resourceManagerService = (IResourceManager)Host.ServiceContainer.GetService(typeof(IResourceManager));
                return _resourceManagerService;
            }
        }

        /// <summary>
        /// Shared connection wrapper used by initField and SetKleiderkammerStandort; neither works
        /// until it is assigned.
        /// </summary>
        public static DataAccessSQLClient DAL;

        public static Rights UserRights;

        public static WarengruppeDictionary Warengruppen;
        /// <summary>
        /// Full location lookup. The StandortIDKleiderkammer setter and SetKleiderkammerStandort
        /// read it, so it must be filled first.
        /// </summary>
        public static StandortDictionary Standorte;
        public static PersonalDB DBPersonal;
        public static AbteilungCollection Abteilungen;
        public static KostenstelleDictionary Kostenstellen;

        public static int BenutzerID;

        public static List<string> usedAttributes;

        // Der Host !!!!!!!!
        public static IPluginHost Host;

        /// <summary>
        /// Raised by the StandortIDKleiderkammer setter with the new ID, but only when that ID is
        /// found in Standorte.
        /// </summary>
        public delegate void standortIDKleiderkammerChangedDelegate(int newStandortIDKleiderkammer);
        public static event standortIDKleiderkammerChangedDelegate onStandortIDKleiderkammerChanged;

        public static KleiderkammerDB KleiderkammerDB;
        public static int BarcodeDruckMengeAusgabe = 1;
        public static int BarcodeDruckMengeRuecknahme = 1;
        
        public static bool PrintPreview = true;
        public static bool PrintBericht = true;

        /// <summary>
        /// Starts at 0 until RefreshGlobalDBSettings or SetKleiderkammerStandort assigns it through
        /// the property.
        /// </summary>
        private static int standortIDKleiderkammer = 0;
        public static int StandortIDKleiderkammer
        {
            get
            {
                return standortIDKleiderkammer;
            }
            set
            {
                // The value is stored even when the location is unknown. Only the notification
                // depends on the lookup below.
                standortIDKleiderkammer = value;
                if (Standorte.Get(StandortIDKleiderkammer) != null)
                {
                    // An event with no subscribers is null, so it is invoked only after this
                    // check.
                    if (onStandortIDKleiderkammerChanged != null)
                    {
                        onStandortIDKleiderkammerChanged(value);
                    }
                }
                
            }
        }
        public static StandortDictionary Kleiderkammerstandorte;
        public static Standort SOAusgabe;
        public static bool BarcodeDrucken;
        public static bool BarcodeDruckenRuecknahme;

        public static int DruckMengeBericht = 1;

        public static int PagingSize = 50;

        /// <summary>
        /// Sets the active location first, which may raise the change event. It then rebuilds
        /// Kleiderkammerstandorte from scratch out of the rows GetStandortRekursiv returns for that
        /// ID.
        /// </summary>
        public static void SetKleiderkammerStandort(int pID)
        {
            StandortIDKleiderkammer = pID;
            Kleiderkammerstandorte = new StandortDictionary();
            StandortBuilder sb = new StandortBuilder(DAL);
            DataTable dtKleiderkammerstandorte = sb.GetStandortRekursiv(StandortIDKleiderkammer);
            foreach (DataRow r in dtKleiderkammerstandorte.Rows)
            {
                // Only IDs already present in Standorte are copied. For example, if the subtree
                // rows are 5, 7 and 9 and Standorte holds only 5 and 7, the dictionary gets 5 and
                // 7.
                if (Standorte.Contains(Convert.ToInt32(r["ID"].ToString())))
                {
                    Kleiderkammerstandorte.Add(Convert.ToInt32(r["ID"].ToString()), Standorte[Convert.ToInt32(r["ID"].ToString())]);
                }
            }
            // Makes sure the root location is in the set even when the recursive query did not
            // return it.
            if (!Kleiderkammerstandorte.Contains(StandortIDKleiderkammer))
            {
                Kleiderkammerstandorte.Add(StandortIDKleiderkammer, Standorte[StandortIDKleiderkammer]);
            }
        }        

        /// <summary>
        /// Each key is read separately. A null or empty result keeps the field's current value, so
        /// the initializers on the fields act as defaults.
        /// </summary>
        public static void RefreshGlobalDBSettings()
        {
            string strPPV = initField("KK_PrintPreview");
            if (!string.IsNullOrEmpty(strPPV))
            {
                // Boolean.TryParse accepts "true" or "false" in any letter case. Any other
                // non-empty text sets the flag to false.
                Boolean.TryParse(strPPV, out PrintPreview);
            }

            string strPB = initField("KK_PrintBericht");
            if (!string.IsNullOrEmpty(strPB))
            {
                Boolean.TryParse(strPB, out PrintBericht);
            }

            string strID = initField("KK_StandortID");
            if (!string.IsNullOrEmpty(strID))
            {
                // Assigned through the property, so the change event can fire here. Standorte must
                // already be loaded.
                StandortIDKleiderkammer = Convert.ToInt32(strID);
            }

            string strPrintBarcodes = initField("KK_PrintBarcodes");
            if (!string.IsNullOrEmpty(strPrintBarcodes))
            {
                Boolean.TryParse(strPrintBarcodes, out BarcodeDrucken);
            }

            string strBCA = initField("KK_MengeAusgabe");
            if (!string.IsNullOrEmpty(strBCA))
            {
                // Convert.ToInt32 throws on non-numeric text, which stops every setting read after
                // this one.
                BarcodeDruckMengeAusgabe = Convert.ToInt32(strBCA);
            }

            string strPrintBarcodesRuecknahme = initField("KK_PrintBarcodesRuecknahme");
            if (!string.IsNullOrEmpty(strPrintBarcodesRuecknahme))
            {
                Boolean.TryParse(strPrintBarcodesRuecknahme, out BarcodeDruckenRuecknahme);
            }

            string strBCR = initField("KK_MengeRuecknahme");
            if (!string.IsNullOrEmpty(strBCR))
            {
                BarcodeDruckMengeRuecknahme = Convert.ToInt32(strBCR);
            }

            string strKostenstellenWechselErzwingen = initField("KK_Kostenstellenwechsel_erzwingen");
            if (!string.IsNullOrEmpty(strKostenstellenWechselErzwingen))
            {
                Boolean.TryParse(strKostenstellenWechselErzwingen, out KostenstellenWechselErzwingen);
            }
            string strKostenstellenWechsel_GrundErzwingen = initField("KK_Kostenstellenwechsel_Grund_erzwingen");
            if (!string.IsNullOrEmpty(strKostenstellenWechsel_GrundErzwingen))
            {
                Boolean.TryParse(strKostenstellenWechsel_GrundErzwingen, out KostenstellenWechsel_GrundErzwingen);
            }

            string strKST_Ausgabe = initField("KK_Kostenstellenpraefix_Ausgabe");
            if (!string.IsNullOrEmpty(strKST_Ausgabe))
            {
                Kostenstellenpraefix_Ausgabe = strKST_Ausgabe;
            }

            string strKST_Ruecknahme = initField("KK_Kostenstellenpraefix_Ruecknahme");
            if (!string.IsNullOrEmpty(strKST_Ruecknahme))
            {
                Kostenstellenpraefix_Ruecknahme = strKST_Ruecknahme;
            }

            string strDruckMengeBericht = initField("KK_MengeBericht");
            if (!string.IsNullOrEmpty(strDruckMengeBericht))
            {
                DruckMengeBericht = Convert.ToInt32(strDruckMengeBericht);
            }
        }

        /// <summary>
        /// Reads the Wert column of the TBL_Anwendung row whose Schluessel equals the given key.
        /// The key is bound as an NVarChar parameter.
        /// </summary>
        private static string initField(string strFieldName)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            dapc.Add("@SCHLUESSEL", strFieldName, SqlDbType.NVarChar);
            return DAL.getScalar("SELECT Wert FROM TBL_Anwendung WHERE Schluessel = @SCHLUESSEL", dapc);
        }

        /// <summary>
        /// Both flags stay false unless their KK_Kostenstellenwechsel settings parse as true.
        /// </summary>
        public static bool KostenstellenWechselErzwingen;
        public static bool KostenstellenWechsel_GrundErzwingen;

        /// <summary>
        /// Both prefixes default to "KST". A non-empty KK_Kostenstellenpraefix setting replaces
        /// them.
        /// </summary>
        public static string Kostenstellenpraefix_Ausgabe = "KST";
        public static string Kostenstellenpraefix_Ruecknahme = "KST";

        public static string CodeFlagZugehoerigkeit = "HUD2_ZUGEHOERIGKEIT";
        public static string CodeFlagLetzteAusgabe = "KK_LETZTE_AUSGABE";

    }

}
