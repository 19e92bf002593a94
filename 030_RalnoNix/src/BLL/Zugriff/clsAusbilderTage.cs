/*
 * Wraps MOD_LV_AusbilderTage, the dated days that hang off one instructor row, in the same way as
 * clsAusbilder: each static method builds a fresh parameter collection, picks a command text from
 * clsSQLBefehle and sends it through Global.DAL. Besides single-row edits, there are bulk deletes
 * by instructor and by course plus date.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace RalnoNix.BLL.Zugriff
{
    class clsAusbilderTage
    {
        public static long GetLastRowID()
        {
            // -1 is the result for a null or empty scalar; a non-numeric string would make
            // Convert.ToInt64 throw.
            long id = -1;
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strID = Global.DAL.getScalar(clsSQLBefehle.AusbilderTageGetLastID, parameters);
            if (!string.IsNullOrEmpty(strID))
            {
                id = Convert.ToInt64(strID);
            }
            return id;
        }

        public static System.Data.DataTable GetAusbilderTageByAusbilderID(string AusbilderID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@AusbilderID", AusbilderID, SqlDbType.Int);

            return Global.DAL.getDataTable(clsSQLBefehle.AusbilderTageSelectByAusbilderID, parameters);
        }

        public static long AddAusbilderTage(object AusbilderID, object Datum)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@AusbilderID", AusbilderID, SqlDbType.Int);
            // Typed DateTime, so the time of day is stored as well.
            // DeleteAusbilderTageByLehrgangIDDatum later compares this column by exact equality.
            parameters.Add("@Datum", Datum, SqlDbType.DateTime);

            Global.DAL.sendStatement(clsSQLBefehle.AusbilderTageInsert, parameters);

            return GetLastRowID();
        }

        public static long UpdateAusbilderTage(object ID, object AusbilderID, object Datum)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@AusbilderID", AusbilderID, SqlDbType.Int);
            parameters.Add("@Datum", Datum, SqlDbType.DateTime);
            parameters.Add("@ID", ID, SqlDbType.Int);


            Global.DAL.sendStatement(clsSQLBefehle.AusbilderTagerUpdate, parameters);
            return GetLastRowID();
        }

        public static void DeleteAusbilderTageByID(object ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@ID", ID, SqlDbType.Int);


            Global.DAL.sendStatement(clsSQLBefehle.AusbilderTageDelete, parameters);
        }

        /// <summary>
        /// Removes every day row of one instructor in a single statement. If no rows match, nothing
        /// is deleted.
        /// </summary>
        public static void DeleteAusbilderTageByAusbilderID(object AusbilderID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@AusbilderID", AusbilderID, SqlDbType.Int);


            Global.DAL.sendStatement(clsSQLBefehle.AusbilderTageDeleteByAusbilderID, parameters);
        }

        /// <summary>
        /// The statement reaches the course through each day's Ausbilder row, so matching days of
        /// every instructor of that course are removed. Datum must match exactly, which means a day
        /// stored at 14:00 is not hit by a midnight value.
        /// </summary>
        public static void DeleteAusbilderTageByLehrgangIDDatum(object LehrgangID, object Datum)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@LehrgangID", LehrgangID, SqlDbType.Int);
            parameters.Add("@Datum", Datum, SqlDbType.DateTime);

            Global.DAL.sendStatement(clsSQLBefehle.AusbilderTageDeleteByLehrgangIDDatum, parameters);
        }
    }
}
