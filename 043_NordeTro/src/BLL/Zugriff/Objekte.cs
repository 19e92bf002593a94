/*
 * Runs object lookups and one cleanup call through Global.DAL. Two lookups and a field query
 * return DataTables, while ClearCodeFlagFelder runs a stored procedure. Unlike the other calls,
 * that procedure is named by a literal string rather than a clsSQLBefehle constant. It also
 * receives the current user from Global.BenutzerID, so it depends on that global holding the right
 * value when it is called.
 */
using System.Data;

namespace NordeTro.BLL.Zugriff
{
    public class Objekte
    {
        public static DataTable GetAllObjekte()
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter =
               new ZenraVo.DAL.DataAccessParameterCollection();
            Result =
               Global.DAL.getDataTable(
                  clsSQLBefehle.SelectAllObjektAtObjekttypen, Parameter);
            return Result;
        }

        public static DataTable GetObjektbyID(string ID)
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter =
               new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Result = Global.DAL.getDataTable(clsSQLBefehle.SelectObjektbyID, Parameter);
            return Result;
        }

        public static DataTable GetCodeFlagFelder(int objektID)
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", objektID, SqlDbType.Int);

            Result = Global.DAL.getDataTable(clsSQLBefehle.SelectCodeFlagFelder, Parameter);

            return Result;
        }

        public static void ClearCodeFlagFelder(int ObjektID, int FeldDefinitionsID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();

            Parameter.Add("@ObjektID", ObjektID, SqlDbType.Int);
            Parameter.Add("@FelddefinitionenID", FeldDefinitionsID, SqlDbType.Int);
            Parameter.Add("@BenutzerID", Global.BenutzerID, SqlDbType.Int);

            Global.DAL.excecuteStoredProcedure("hudiv_deleteObjekt_Daten", Parameter);
        }
    }
}
