/*
 * Data-access methods for the days (Lehrgangstage) of a course; each builds its parameters and
 * sends one clsSQLBefehle statement through Global.DAL. The insert and update methods follow their
 * statement with GetLastRowID, so the value they return is whatever the last-ID query yields right
 * after the write.
 */
using System;
using ZenraVo.DAL;
using System.Data;

namespace RalnoNix.BLL.Zugriff
{
    class clsLehrgangstage
    {
        /// <summary>
        /// Gibt die letzte Auto Increment ID zurück! Diese Funktion muss unmittelbar nach der Speicherung
        /// des Datensatzes passieren.
        /// </summary>
        /// <returns>ID</returns>
        public static long GetLastRowID()
        {
            // Starts at -1, so an empty or null scalar result comes back as -1. Any other text
            // goes through Convert.ToInt64, which throws FormatException if the text is not
            // numeric.
            long returnwert = -1;
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            string rueckgabe = Global.DAL.getScalar(clsSQLBefehle.LehrgangstageGetLastID, lstParameter);
            if (!string.IsNullOrEmpty(rueckgabe))
            {
                returnwert = Convert.ToInt64(rueckgabe);
            }
            return returnwert;
        }

        /// <summary>
        /// The course ID arrives as a string but is bound as an Int parameter.
        /// </summary>
        public static DataTable GetLehrgangsTageByLehrgangsID(string LehrgangsID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@LehrgangsID", LehrgangsID, SqlDbType.Int);

            return Global.DAL.getDataTable(clsSQLBefehle.LehrgangstageSelectByLehrgangsID, lstParameter);
        }

        public static long AddLehrgangsTage(
              object LehrgangsID,
              object Datum
           )
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@LehrgangsID", LehrgangsID, SqlDbType.Int);
            lstParameter.Add("@Datum", Datum, SqlDbType.DateTime);

            // The insert and the ID query are two separate calls, so another insert between them
            // would change what GetLastRowID returns here.
            Global.DAL.sendStatement(clsSQLBefehle.LehrgangstageInsert, lstParameter);
            return GetLastRowID();
        }

        public static long UpdateLehrgangsTage(
              object ID,
              object LehrgangsID,
              object Datum
           )
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@LehrgangsID", LehrgangsID, SqlDbType.Int);
            lstParameter.Add("@Datum", Datum, SqlDbType.DateTime);
            lstParameter.Add("@ID", ID, SqlDbType.Int);

            // Like AddLehrgangsTage, this returns the result of GetLastRowID after the statement,
            // not the ID argument.
            Global.DAL.sendStatement(clsSQLBefehle.LehrgangstageUpdate, lstParameter);
            return GetLastRowID();

        }

        public static void DeleteLehrgangsTageByID(object ID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@ID", ID, SqlDbType.Int);
            // Deletes by row ID only, and nothing is returned.
            Global.DAL.sendStatement(clsSQLBefehle.LehrgangstageDelete, lstParameter);
        }

    }
}
