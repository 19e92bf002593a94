/*
 * Wraps the MOD_LV_Ausbilder table, which assigns personnel as instructors to a course. Each
 * static method builds its own parameter collection, takes a command text from clsSQLBefehle and
 * runs both through Global.DAL, so no state is shared between calls. AddAusbilder and
 * UpdateAusbilder finish by calling GetLastRowID.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace RalnoNix.BLL.Zugriff
{
    class clsAusbilder
    {
        public static long GetLastRowID()
        {
            // Stays -1 when the identity query returns null or an empty string. IDENT_CURRENT
            // gives the last identity SQL Server generated for the table in any session, so the
            // value is the newest row of the table.
            long id = -1;
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strID = Global.DAL.getScalar(clsSQLBefehle.AusbilderGetLastID, parameters);
            if (!string.IsNullOrEmpty(strID))
            {
                id = Convert.ToInt64(strID);
            }
            return id;
        }

        public static System.Data.DataTable GetAusbilderByLehrgangID(string LehrgangsID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@LehrgangID", LehrgangsID, SqlDbType.Int);

            return Global.DAL.getDataTable(clsSQLBefehle.AusbilderSelectByLehrgangsID, parameters);
        }

        public static long AddAusbilder(object LehrgangsID, object PersonalID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@LehrgangID", LehrgangsID, SqlDbType.Int);
            parameters.Add("@PersonalID", PersonalID, SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.AusbilderInsert, parameters);

            // The returned ID comes from a second query, run through GetLastRowID after the insert
            // has finished.
            return GetLastRowID();
        }

        public static long UpdateAusbilder(object ID, object LehrgangsID, object PersonalID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@LehrgangID", LehrgangsID, SqlDbType.Int);
            parameters.Add("@PersonalID", PersonalID, SqlDbType.Int);
            parameters.Add("@ID", ID, SqlDbType.Int);


            Global.DAL.sendStatement(clsSQLBefehle.AusbilderUpdate, parameters);
            return GetLastRowID();
        }

        public static void DeleteAusbilderByID(object ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@ID", ID, SqlDbType.Int);


            Global.DAL.sendStatement(clsSQLBefehle.AusbilderDelete, parameters);
        }
    }
}
