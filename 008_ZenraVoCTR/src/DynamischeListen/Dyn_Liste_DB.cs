/*
 * Reads the configuration of dynamic list columns through the passed data access object.
 * GetFeldDefintionsID maps a list and column name to a field definition ID, which callers pass to
 * GetFeldDefinition. Rules and selections are fetched by ID through the shared getByID.
 */
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.CTR.DynamischeListen
{
    /// <summary>
    /// Liest die Felddefinitionen, Regeln und Selektionen der Spalten einer dynamischen Liste.
    /// </summary>
    public class Dyn_Liste_DB
    {
        private DataAccessSQLClient dal;

        public Dyn_Liste_DB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        /// <summary>
        /// Die Felddefinition (erste Spalte) und das Pflichtfeld-Kennzeichen der Spalte der Liste.
        /// </summary>
        public DataTable GetFeldDefintionsID(int pDynListenID, string pSpalte)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@DynListenID", pDynListenID, SqlDbType.Int);
            p.Add("@Spalte", pSpalte, SqlDbType.VarChar);
            // The table is empty when the column has no definition, so callers must check
            // Rows.Count before reading the first row.
            return dal.getDataTable("SELECT FeldDefinitionsID, Pflichtfeld FROM TBL_DYNLISTEN_FELDDEFINITIONEN WHERE DynListenID = @DynListenID AND Spalte = @Spalte", p);
        }

        public DataTable GetFeldDefinition(int pID)
        {
            return getByID("TBL_FELDDEFINITIONEN", pID);
        }

        public DataRow GetRegelByID(int pID)
        {
            // When no row has the ID, Rows[0] throws instead of returning null; the same holds for
            // GetSelektionByID.
            return getByID("TBL_REGEX", pID).Rows[0];
        }

        public DataRow GetSelektionByID(int pID)
        {
            return getByID("TBL_SELEKTIONEN", pID).Rows[0];
        }

        private DataTable getByID(string pTabelle, int pID)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@ID", pID, SqlDbType.Int);
            // Only the ID is a parameter; the table name becomes part of the statement text and
            // comes from the constant names in the methods above.
            return dal.getDataTable("SELECT * FROM " + pTabelle + " WHERE ID = @ID", p);
        }
    }
}
