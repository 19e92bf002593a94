/*
 * Manages status rows through Global.DAL. Lookups return DataTables, the insert and the
 * initial-status query use getScalar, and the other changes go through sendStatement. Unlike the
 * other access classes here, AddStatus hands the scalar from its insert back to the caller. Two
 * methods deal with the initial status: GetInitialStatus reads it with a scalar query, and
 * UpdateIsInitial sends one status ID to its own statement.
 */
using System;
using System.Data;

namespace NordeTro.BLL.Zugriff
{
    class Status
    {
        public static DataTable GetStatusbyID(string ID)
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Result = Global.DAL.getDataTable(clsSQLBefehle.SelectStatusbyID, Parameter);
            return Result;
        }

        public static DataTable GetAllStatus()
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Result = Global.DAL.getDataTable(clsSQLBefehle.SelectAllStatus, Parameter);
            return Result;
        }

        /// <summary>
        /// Turns the scalar into an int. "7" yields 7, while null, an empty string or any
        /// non-numeric text fails TryParse and yields -1. Callers must therefore treat -1 as
        /// meaning no usable initial status was found.
        /// </summary>
        public static int GetInitialStatus()
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            string idInitialStatus = Global.DAL.getScalar(clsSQLBefehle.SelectInitialMangelStatus, Parameter);
            int retValue = -1;

            // When TryParse fails it writes 0 to retValue, so the else branch returns -1
            // explicitly rather than retValue.
            if (Int32.TryParse(idInitialStatus, out retValue)) {
                return retValue;
            }
            else
            {
                return -1;
            }
           
        }

        /// <summary>
        /// Farbe is stored as text together with the label. Returns the new status's ID.
        /// </summary>
        public static string AddStatus(string Bezeichnung, string Farbe)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            Parameter.Add("@Farbe", Farbe, SqlDbType.VarChar);
            return Global.DAL.getScalar(clsSQLBefehle.InsertStatus, Parameter);
        }

        public static void DeleteStatusbyID(string ID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Global.DAL.sendStatement(clsSQLBefehle.DeleteStatusbyID, Parameter);
        }

        public static void UpdateStatusbyID(string ID, string Bezeichnung, string Farbe)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Parameter.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            Parameter.Add("@Farbe", Farbe, SqlDbType.VarChar);
            Global.DAL.sendStatement(clsSQLBefehle.UpdateStatusbyID, Parameter);
        }

        /// <summary>
        /// Sends only the status ID. Which rows change is decided entirely by the UpdateIsInitial
        /// statement.
        /// </summary>
        public static void UpdateIsInitial(string ID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Global.DAL.sendStatement(clsSQLBefehle.UpdateIsInitial, Parameter);
        }
    }
}
