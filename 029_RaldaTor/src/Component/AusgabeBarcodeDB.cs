/*
 * Reads from V_INVENTAR the person-type locations (STANDORTTYP 'P') of one inventory item, with
 * their location IDs and quantities.
 */
using System.Data;

using ZenraVo.BLL;
using ZenraVo.DAL;

namespace RaldaTor.Component
{
    public class AusgabeBarcodeDB
    {
        private DataAccessSQLClient dal;

        public AusgabeBarcodeDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        public DataTable GetStandorteAnPersonal(int pInventarID)
        {
            //InventarID
            DataAccessParameterCollection sqlParams = new DataAccessParameterCollection();
            string strSQL = "SELECT STANDORTID, MENGE " +
                            "FROM V_INVENTAR " +
                            "WHERE STANDORTTYP = 'P' " +
                            "AND ID = @INVENTARID";

            // The item ID goes in as a typed int parameter and is not spliced into the SQL text.
            sqlParams.Add("@INVENTARID", pInventarID, SqlDbType.Int);

            DataTable tbl = dal.getDataTable(strSQL, sqlParams);

            return tbl;
        }
    }
}
