/*
 * Writes and reads the change log of duty-book entries in MOD_DB_Dienstbuch_HISTORIE. Each row
 * holds one changed field, its old and new value, and the acting user. Both methods use inline
 * parameterised SQL sent through Global.DAL. Writing lets exceptions pass to the caller, while
 * reading turns them into null.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace WelsaLia.BLL.Zugriff
{
    class clsDienstbuchHistorie
    {
        public static void AddDienstbuchHistorie(object DienstbuchID, object Feld, object WertAlt, object WertNeu, object BenutzerID, object Benutzername)
        {
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();

            // There is no try/catch here, so a failed insert throws to the caller, unlike the read
            // below.
            string Statement = "INSERT INTO MOD_DB_Dienstbuch_HISTORIE (DienstbuchID, Feld, WertAlt, WertNeu, BenutzerID, Benutzername) VALUES(@DienstbuchID, @Feld, @WertAlt, @WertNeu, @BenutzerID, @Benutzername)";
            Parameters.Add("@DienstbuchID", DienstbuchID, System.Data.SqlDbType.Int);
            Parameters.Add("@Feld", Feld, System.Data.SqlDbType.VarChar);
            Parameters.Add("@WertAlt", WertAlt, System.Data.SqlDbType.VarChar);
            Parameters.Add("@WertNeu", WertNeu, System.Data.SqlDbType.VarChar);
            Parameters.Add("@BenutzerID", BenutzerID, System.Data.SqlDbType.Int);
            Parameters.Add("@Benutzername", Benutzername, System.Data.SqlDbType.VarChar);
            WelsaLia.Global.DAL.sendStatement(Statement, Parameters);
        }

        public static DataTable GetDienstbuchHistorieByID(object DienstbuchID)
        {
            try
            {
                DataAccessParameterCollection Parameters = new DataAccessParameterCollection();
                // ORDER BY ID DESC puts the highest log ID first, so the newest entries come first
                // as long as IDs rise with each insert.
                string Statement = "SELECT * FROM MOD_DB_Dienstbuch_HISTORIE WHERE DienstbuchID = @DienstbuchID ORDER BY ID DESC";
                Parameters.Add("@DienstbuchID", DienstbuchID, System.Data.SqlDbType.Int);
                return WelsaLia.Global.DAL.getDataTable(Statement, Parameters);
            }
            catch (Exception)
            {
                // Callers must check for null, because any failure, including a DienstbuchID that
                // cannot be sent as Int, gives null rather than an empty table.
                return null;
            }
        }
    }
}
