/*
 * Reads and writes Mangeltyp rows through the shared Global.DAL, and each method builds a fresh
 * parameter collection and runs one statement from clsSQLBefehle. Reads return the DataTable from
 * getDataTable. Add, delete and update go through sendStatement and return nothing, so callers get
 * no ID or row count back. The class has no access modifier, so it is internal to its assembly.
 */
using System.Data;

namespace NordeTro.BLL.Zugriff
{
    class Mangeltypen
    {
        /// <summary>
        /// The ID arrives as a string but is declared to the DAL as SqlDbType.Int. The empty
        /// DataTable created first is replaced by whatever getDataTable returns.
        /// </summary>
        public static DataTable GetMangeltypbyID(string ID)
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Result = Global.DAL.getDataTable(clsSQLBefehle.SelectMangeltypbyID, Parameter);
            return Result;
        }

        public static DataTable GetAllMangeltypen()
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Result = Global.DAL.getDataTable(clsSQLBefehle.SelectAllMangeltypen, Parameter);
            return Result;
        }

        /// <summary>
        /// Only the label is sent and no ID comes back, so a caller that needs the new row must
        /// query again, for example through GetAllMangeltypen.
        /// </summary>
        public static void AddMangeltyp(string Bezeichnung)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            Global.DAL.sendStatement(clsSQLBefehle.InsertMangeltyp, Parameter);
        }

        public static void DeleteMangeltypbyID(string ID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Global.DAL.sendStatement(clsSQLBefehle.DeleteMangeltypbyID, Parameter);
        }

        public static void UpdateMangeltypbyID(string ID, string Bezeichnung)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Parameter.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            Global.DAL.sendStatement(clsSQLBefehle.UpdateMangeltypbyID, Parameter);
        }
    }
}
