/*
 * Holds process-wide static state for the application: data-access objects, the plugin host,
 * colors, the current user, lookup collections and settings read from the database.
 * RefreshGlobalDBSettings reads four keys from TBL_Anwendung through initField, which needs DAL
 * assigned first. A key whose value is null or empty leaves that field at its declared default.
 * ResourceManagerService is resolved from Host's service container, so Host must be set before its
 * first use.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ZenraVo.ITF;
using WeltaZo.BLL;
using ZenraVo.DAL;
using ZenraVo.BLL;
using HuDIvRessourceManager.Contract;
namespace WeltaZo {
	public class GlobalData {
		public static DataAccessSQLClient DAL=null;
		public static BuchungsDB buchungsDB=null;
		public static InventarDB inventarDB=null;
		public static IPluginHost Host=null;
		public static string CodeKey=null;
		public static Color ColorBase=Color.FromArgb(0, 89, 155);
		public static Color ColorSelection_1= Color.FromArgb(255, 255, 128);
		public static Color ColorSelection_2= Color.IndianRed;

		public static string PrinterName=null;

		private static HuDIvRessourceManager.Contract.IResourceManager _resourceManagerService;
		public static HuDIvRessourceManager.Contract.IResourceManager ResourceManagerService
		{
			get
			{
				// Resolved on first access and then cached; if the container returns null, the
				// lookup runs again on every get.
				if (_resourceManagerService == null) _resourceManagerService = (HuDIvRessourceManager.Contract.IResourceManager)Host.ServiceContainer.GetService(typeof(HuDIvRessourceManager.Contract.IResourceManager));
				return _resourceManagerService;
			}
		}
		public static frmMain frmMain;
		public static WarengruppeDictionary Warengruppen;
		public static Rights UserRights;
		public static StandortDictionary Standorte;
		public static PersonalDB DBPersonal;
		public static AbteilungCollection Abteilungen;
		public static KostenstelleDictionary Kostenstellen;
		public static int CurrentUserID;
		public static Benutzer CurrentUser;
		public static bool PrintPreview = true;
		public static int BuchungsartID = 0;
		/// <summary>
		/// Flag für das Anzeigen des Preises der Inventarsystemdatenbank.
		/// </summary>
		public static bool Preisausgabe = false;
		public static int Firmennummerlaenge = 0;
		#region public static void RefreshGlobalDBSettings()
		public static void RefreshGlobalDBSettings()
		{
			// Druck Vorschau
			var strPrintPreview = initField("BU_PrintPreview");
			
			if (!string.IsNullOrEmpty(strPrintPreview))
			{
				// bool.TryParse sets the out field to false when the text is not "true" or
				// "false", so an unparseable value turns the preview off despite the default of
				// true.
				bool.TryParse(strPrintPreview, out PrintPreview);
			}

			// Firmennummerlaenge
			var strFirmennummerLaenge = initField("BU_FirmenNummer_Laenge");
			
			if (!string.IsNullOrEmpty(strFirmennummerLaenge))
			{
				// Convert.ToInt32 throws on non-numeric text, which stops the method before
				// BuchungsartID and Preisausgabe are read.
				Firmennummerlaenge = Convert.ToInt32(strFirmennummerLaenge);
			}

			// BuchungsartID
			var strBuchungsartID = initField("BU_BuchungsartID");
			
			if (!string.IsNullOrEmpty(strBuchungsartID))
			{
				BuchungsartID = Convert.ToInt32(strBuchungsartID);
			}
			// Preisausgabe
			var strPreisausgabe = initField("BU_Preisausgabe");
			
			if (!string.IsNullOrEmpty(strPreisausgabe))
			{
				bool.TryParse(strPreisausgabe, out Preisausgabe);
			}
		}

		#endregion

		private static string initField(string strFieldName)
		{
			DataAccessParameterCollection param = new DataAccessParameterCollection();
			// Returns the Wert of the row whose Schluessel matches the given key.
			return DAL.getScalar("SELECT Wert FROM TBL_Anwendung WHERE Schluessel = '" + strFieldName + "'", param);
		}
	}
}
