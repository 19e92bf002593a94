/*
 * Data-access methods for course reservations, where each row ties a department (AbteilungID) to a
 * reserved quantity for one course. Every method builds its parameter collection and sends one
 * clsSQLBefehle statement through Global.DAL. AddReservierung and UpdateReservierung then call
 * GetLastRowID. Their return value is therefore what the last-ID query gives directly after the
 * write, and it depends on no other insert happening in between.
 */
using System;
using ZenraVo.DAL;
using System.Data;

namespace RalnoNix.BLL.Zugriff
{
    class clsReservierungen
    {
        /// <summary>
        /// Gibt die letzte Auto Increment ID zurück! Diese Funktion muss unmittelbar nach der Speicherung
        /// des Datensatzes passieren.
        /// </summary>
        /// <returns>ID</returns>
        public static long GetLastRowID()
        {
            // -1 stands for an empty or null scalar result; any other text goes through
            // Convert.ToInt64, which throws on non-numeric input.
            long returnwert = -1;
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            string rueckgabe = Global.DAL.getScalar(clsSQLBefehle.ReservierungenGetLastID, lstParameter);
            if (!string.IsNullOrEmpty(rueckgabe))
            {
                returnwert = Convert.ToInt64(rueckgabe);
            }
            return returnwert;
        }

        /// <summary>
        /// The string course ID is bound as Int, as in the other course-keyed lookups.
        /// </summary>
        public static DataTable GetReservierungenByLehrgangID(string LehrgangsID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@LehrgangsID", LehrgangsID, SqlDbType.Int);

            return Global.DAL.getDataTable(clsSQLBefehle.ReservierungenSelectByLehrgangsID, lstParameter);
        }

        public static long AddReservierung(
              object LehrgangsID,
              object AbteilungID,
              object MengeReservierung
           )
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@LehrgangsID", LehrgangsID, SqlDbType.Int);
            lstParameter.Add("@AbteilungID", AbteilungID, SqlDbType.Int);
            // The reserved amount is bound as Int, so it is a whole number per department.
            lstParameter.Add("@MengeReservierung", MengeReservierung, SqlDbType.Int);

            // Two round trips: first the insert, then the separate ID lookup, whose result becomes
            // the return value.
            Global.DAL.sendStatement(clsSQLBefehle.ReservierungenInsert, lstParameter);
            return GetLastRowID();
        }

        public static long UpdateReservierung(
              object ID,
              object LehrgangsID,
              object AbteilungID,
              object MengeReservierung
           )
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@LehrgangsID", LehrgangsID, SqlDbType.Int);
            lstParameter.Add("@AbteilungID", AbteilungID, SqlDbType.Int);
            lstParameter.Add("@MengeReservierung", MengeReservierung, SqlDbType.Int);
            lstParameter.Add("@ID", ID, SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.ReservierungenUpdate, lstParameter);
            // Returns the result of the last-ID query after the update, not the ID passed in.
            return GetLastRowID();

        }

        public static void DeleteReservierungByID(object ID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@ID", ID, SqlDbType.Int);
            // Deletes one reservation by its row ID and returns nothing.
            Global.DAL.sendStatement(clsSQLBefehle.ReservierungenDelete, lstParameter);
        }

    }
}
