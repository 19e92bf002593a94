/*
 * Holds the SQL texts for BarcodeDruckereiDB; their @ placeholders must match the parameter names
 * the callers add.
 */
namespace QualeVik.BLL
{
    class clsSQLBefehle
    {
        public clsSQLBefehle()
        {
        }
        public static string GetAll = "Select Barcode, Bezeichnung, Erstellt, Gedruckt from MOD_SAP_CREATED_INVENTNRS ORDER By ERSTELLT DESC";
        /// <summary>
        /// getdate() stamps the database server's time, not the client's.
        /// </summary>
        public static string SetGedruckt = "Update MOD_SAP_CREATED_INVENTNRS SET Gedruckt = getdate() WHERE Barcode = @BARCODE";
        public static string SetBezeichnung = "Update MOD_SAP_CREATED_INVENTNRS SET Bezeichnung = @Bezeichnung WHERE Barcode = @Barcode";
    }
}
