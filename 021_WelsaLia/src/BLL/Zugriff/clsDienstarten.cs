/*
 * Runs the read and write statements for the MOD_DB_Dienstarten table. Each static method builds a
 * new DataAccessParameterCollection, adds the parameters its clsSQLBefehle statement names, and
 * passes both to Global.DAL. Reads return DataTables and writes return nothing. No state is kept
 * between calls. The delete statement has no usage check of its own, so GetDienstartUsageCountByID
 * is how a caller learns beforehand whether Dienstbuch rows still reference the type.
 */
using System.Data;
using ZenraVo.DAL;

namespace WelsaLia.BLL.Zugriff
{
    class clsDienstarten
    {
        #region Get

        public static DataTable GetDienstartByID(string ID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            // The ID arrives as text but is bound as SqlDbType.Int, so it must hold an integer
            // string.
            parameter.Add("@ID", ID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(clsSQLBefehle.DienstartSelectByID, parameter);

            return dt;
        }

        public static DataTable GetAllDienstarten()
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            dt = Global.DAL.getDataTable(clsSQLBefehle.DienstartSelectAll, parameter);

            return dt;
        }

        /// <summary>
        /// The result is a one-row, one-column table holding COUNT(*) over MOD_DB_Dienstbuch. A
        /// value of 0 means no Dienstbuch entry uses this type.
        /// </summary>
        public static DataTable GetDienstartUsageCountByID(string ID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@DienstartID", ID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(clsSQLBefehle.DienstartGetUsageCountByID, parameter);

            return dt;
        }

        #endregion

        #region Add

        public static void AddDienstart(string Bezeichnung)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);

            Global.DAL.sendStatement(clsSQLBefehle.DienstartInsert, parameter);
        }
        
        #endregion

        #region Delete

        /// <summary>
        /// The delete runs unconditionally. Dienstbuch queries inner-join MOD_DB_Dienstarten, so
        /// entries still pointing at a deleted type drop out of those result sets.
        /// </summary>
        public static void DeleteDienstart(string ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@ID", ID, SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.DienstartDelete, parameter);
        }

        #endregion

        #region Update

        public static void UpdateDienstart(string ID, string Bezeichnung)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@ID", ID, SqlDbType.Int);
            parameter.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);

            Global.DAL.sendStatement(clsSQLBefehle.DienstartUpdate, parameter);
        }

        #endregion
    }
}
