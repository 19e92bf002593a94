/*
 * Links inventory items to a duty-book entry: it lists them, adds a link and removes one, through
 * statements in clsSQLBefehle run by Global.DAL. AddInventar writes first and then calls
 * GetLastRowID as a separate query for the ID, so that read must come after the insert. Nothing
 * here catches exceptions.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace WelsaLia.BLL.Zugriff
{
    class clsInventar
    {

        /// <summary>
        /// Returns -1 when the scalar is null or empty.
        /// </summary>
        public static Int64 GetLastRowID()
        {
            Int64 ID = -1;

            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();
            string DIString = Global.DAL.getScalar(clsSQLBefehle.InventarGetLastID, Parameters);
            if (!string.IsNullOrEmpty(DIString))
            {
                // For example "58" gives 58; text that is not a number makes Convert.ToInt64
                // throw.
                ID = Convert.ToInt64(DIString);
            }
            return ID;
        }

        public static DataTable GetInventarByDienstbuchID(object DienstbuchID)
        {
            DataTable InventarDT = new DataTable();
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();

            Parameters.Add("@DienstbuchID", DienstbuchID, System.Data.SqlDbType.Int);
            // The empty table made above is overwritten by the getDataTable result.
            InventarDT = Global.DAL.getDataTable(clsSQLBefehle.InventarSelectByDienstbuchID, Parameters);

            return InventarDT;
        }

        public static Int64 AddInventar(object DienstbuchID, object InventarID)
        {
            Int64 ID = 0;
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();
            Parameters.Add("@DienstbuchID", DienstbuchID, System.Data.SqlDbType.Int);
            Parameters.Add("@InventarID", InventarID, System.Data.SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.InventarInsert, Parameters);

            // The initial 0 is always replaced, so callers get the last-ID result, or -1 when that
            // query returns nothing.
            ID = GetLastRowID();

            return ID;
        }

        public static void DeleteInventarByInventarIDDienstbuchID(object DienstbuchID, object InventarID)
        {
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();
            Parameters.Add("@DienstbuchID", DienstbuchID, System.Data.SqlDbType.Int);
            Parameters.Add("@InventarID", InventarID, System.Data.SqlDbType.Int);

            // Removal is keyed on the pair of duty-book and inventory IDs, not on a row ID.
            Global.DAL.sendStatement(clsSQLBefehle.InventarDeleteByInventarIDDienstbuchID, Parameters);
        }

    }
}
