/*
 * Loads every Buchungsart into a new BuchungsartDictionary keyed by ID, using one query over the
 * DAL passed in at construction.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace TalviTec.BLL
{
    /// <summary>
    /// Liest die Buchungsarten der Arbeitsberichte (MOD_BUCHUNGSARTEN).
    /// </summary>
    public class BuchungsartDB
    {
        private DataAccessSQLClient dal = null;

        public BuchungsartDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        public BuchungsartDictionary GetBuchungsarten()
        {
            BuchungsartDictionary result = new BuchungsartDictionary();
            // The query takes no parameters, hence the empty collection. Each row's ID serves as
            // both the key and the Buchungsart's ID, which matches KeyOf in BuchungsartDictionary.
            foreach (DataRow row in dal.getDataTable("SELECT ID, Name FROM MOD_BUCHUNGSARTEN ORDER BY Name", new DataAccessParameterCollection()).Rows)
                result.Add(Convert.ToInt32(row["ID"]), new Buchungsart(Convert.ToInt32(row["ID"]), row["Name"].ToString()));
            return result;
        }
    }
}
