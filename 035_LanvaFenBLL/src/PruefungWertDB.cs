/*
 * Reads and writes inspection step values in TBL_PRUEFWERTE through the data access object passed
 * in, always with query parameters. ExistsPruefWert tells whether a row exists for an inspection
 * ID and step ID, which decides whether InsertPruefWert or UpdatePruefWert fits. Both of those
 * store the value as text and stamp the date with the server's getDate(). GetPruefungWerte reads
 * all values of one inspection back, with their step names, into a dictionary keyed by step ID.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace LanvaFen.BLL
{
    /// <summary>
    /// Liest und schreibt die Werte der Prüfschritte (TBL_PRUEFWERTE). Fehler der Datenbank erreichen
    /// den Aufrufer.
    /// </summary>
    public class PruefungWertDB
    {
        /// <summary>
        /// Set only by the constructor, which does not check it, so a null passed in fails at the
        /// first query.
        /// </summary>
        DataAccessSQLClient dal = null;

        public PruefungWertDB(DataAccessSQLClient pDAL)
        {
            this.dal = pDAL;
        }

        public bool ExistsPruefWert(int pPruefungsID, int pSchrittID)
        {
            var p = new DataAccessParameterCollection();
            var sql = "SELECT COUNT(*) FROM TBL_PRUEFWERTE WHERE PruefungsID = @PRUEFUNGSID AND SchrittID = @SCHRITTID";
            p.Add("@PRUEFUNGSID", pPruefungsID, SqlDbType.Int);
            p.Add("@SCHRITTID", pSchrittID, SqlDbType.Int);
            // Any count above zero gives true, so two rows for the same pair also count as
            // existing.
            return Convert.ToInt32(dal.getScalar(sql, p)) > 0;
        }

        /// <summary>
        /// Der Wert wird als Text gespeichert; das Datum ist die Zeit des Servers.
        /// </summary>
        public void InsertPruefWert(int pPruefungsID, int pSchrittID, object pWert, string pBemerkungen, int pBenutzerID)
        {
            var p = new DataAccessParameterCollection();
            var sql = "INSERT INTO TBL_PRUEFWERTE (PruefungsID, SchrittID, Wert, Bemerkungen, Datum, BenutzerID) VALUES (@PRUEFUNGSID, @SCHRITTID, @WERT, @BEMERKUNGEN, getDate(), @BENUTZERID)";
            p.Add("@PRUEFUNGSID", pPruefungsID, SqlDbType.Int);
            p.Add("@SCHRITTID", pSchrittID, SqlDbType.Int);
            // A null value is stored as SQL NULL. Anything else goes through ToString, so a double
            // 1.5 is stored in the current culture's format, for example "1,5" under a German
            // culture.
            p.Add("@WERT", pWert == null ? (object)DBNull.Value : pWert.ToString(), SqlDbType.VarChar);
            p.Add("@BEMERKUNGEN", pBemerkungen == null ? (object)DBNull.Value : pBemerkungen, SqlDbType.VarChar);
            p.Add("@BENUTZERID", pBenutzerID, SqlDbType.Int);
            dal.sendStatement(sql, p);
        }

        public void UpdatePruefWert(int pPruefungsID, int pSchrittID, object pWert, string pBemerkungen, int pBenutzerID)
        {
            var p = new DataAccessParameterCollection();
            // Changes every row matching the pair. The affected row count is not checked here, so
            // a missing row is not reported by this method.
            var sql = "UPDATE TBL_PRUEFWERTE SET Wert = @WERT, Bemerkungen = @BEMERKUNGEN, BenutzerID = @BENUTZERID, Datum = getDate() WHERE PruefungsID = @PRUEFUNGSID AND SchrittID = @SCHRITTID";
            p.Add("@WERT", pWert == null ? (object)DBNull.Value : pWert.ToString(), SqlDbType.VarChar);
            p.Add("@BEMERKUNGEN", pBemerkungen == null ? (object)DBNull.Value : pBemerkungen, SqlDbType.VarChar);
            p.Add("@BENUTZERID", pBenutzerID, SqlDbType.Int);
            p.Add("@PRUEFUNGSID", pPruefungsID, SqlDbType.Int);
            p.Add("@SCHRITTID", pSchrittID, SqlDbType.Int);
            dal.sendStatement(sql, p);
        }

        /// <summary>
        /// Die Werte einer Prüfung mit dem Namen ihres Prüfschritts.
        /// </summary>
        public PruefungWertDictionary GetPruefungWerte(int pPruefungsID)
        {
            var p = new DataAccessParameterCollection();
            // The LEFT OUTER JOIN keeps values whose step has no row in TBL_PRUEFSCHRITTE. Their
            // Name is DBNull, which ToString turns into an empty string.
            var sql = @"SELECT TBL_PRUEFWERTE.SchrittID, TBL_PRUEFWERTE.Wert, TBL_PRUEFWERTE.Bemerkungen, TBL_PRUEFWERTE.Datum, TBL_PRUEFWERTE.BenutzerID, TBL_PRUEFSCHRITTE.Name
                        FROM TBL_PRUEFWERTE LEFT OUTER JOIN TBL_PRUEFSCHRITTE ON TBL_PRUEFWERTE.SchrittID = TBL_PRUEFSCHRITTE.ID
                        WHERE TBL_PRUEFWERTE.PruefungsID = @PRUEFUNGSID ORDER BY TBL_PRUEFWERTE.ID";
            p.Add("@PRUEFUNGSID", pPruefungsID, SqlDbType.Int);
            DataTable dt = dal.getDataTable(sql, p);

            PruefungWertDictionary result = new PruefungWertDictionary();
            foreach (DataRow dr in dt.Rows)
            {
                int schrittID = Convert.ToInt32(dr["SchrittID"]);
                // The value comes back as the stored text, not in the type it had when it was
                // written.
                object wert = dr["Wert"] == DBNull.Value ? null : dr["Wert"];
                // A missing date becomes DateTime.MinValue, and a missing user becomes 0.
                DateTime datum = dr["Datum"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["Datum"]);
                int benutzerID = dr["BenutzerID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["BenutzerID"]);
                string bemerkungen = dr["Bemerkungen"] == DBNull.Value ? null : dr["Bemerkungen"].ToString();
                // The indexer overwrites entries, and rows come in ascending ID order. If two rows
                // share step ID 7, the one with the higher ID is the one kept.
                result[schrittID] = new PruefungWert(schrittID, wert, datum, benutzerID, bemerkungen, dr["Name"].ToString());
            }
            return result;
        }
    }
}
