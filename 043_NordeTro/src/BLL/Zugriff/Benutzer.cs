/*
 * Reads one Benutzer row as a DataTable by its id, bound as an Int parameter, through Global.DAL
 * and the SelectBenutzerbyID statement in clsSQLBefehle.
 */
using System.Data;
using ZenraVo.DAL;

namespace NordeTro.BLL.Zugriff
{
    public class Benutzer
    {
        /// <summary>
        ///  Get Benutzer by ID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetBenutzerbyID(string ID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@ID", ID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(NordeTro.BLL.Zugriff.clsSQLBefehle.SelectBenutzerbyID, aParameterCollection);
            return dt;
        }
    }
}
