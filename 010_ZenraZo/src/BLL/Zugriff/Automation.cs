/*
 * Static data-access wrappers for automation tasks, whose columns hold a name, mail subject,
 * recipients, an SQL data query, an interval and optional report settings. Each task method fills
 * a DataAccessParameterCollection and runs a named command from clsSQLBefehle through Global.DB.
 * Read methods return a DataTable, or null when an exception is caught. Write methods return true
 * only when at least one row was affected, and false on zero rows or on any exception. getBenutzer
 * builds its own SQL and, unlike the task methods, catches nothing.
 */
using System;
using System.Data;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraZo.BLL.Zugriff
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and usable only within its own
    /// assembly.
    /// </summary>
    class Automation
    {
        /// <summary>
        /// Wird für einen eindeutigen Task benötigt
        /// </summary>
        /// <param name="sName">Name des Tasks</param>
        /// <returns></returns>
        public static DataTable GetTask(string sName)
        {
            // Any exception is swallowed and turned into null, so callers cannot tell a failed
            // query from a null result of getDataTable.
            try
            {
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                // The task name is sent as VarChar; how names are matched is decided by the
                // AutomationGetTaskByName command.
                parColl.Add("@NAME", sName, SqlDbType.VarChar);

                DataTable dt = Global.DB.getDataTable(clsSQLBefehle.AutomationGetTaskByName, parColl);

                // Both branches return the same value as dt, so the result is simply passed
                // through.
                if (dt != null)
                    return dt;
                else
                    return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Liste aller vorhandenen Tasks
        /// </summary>
        /// <returns></returns>
        public static DataTable GetTasks()
        {
            try
            {
                // The command takes no parameters, so an empty collection is passed.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                return Global.DB.getDataTable(clsSQLBefehle.AutomationGetAllTasks, parColl);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Wird für einen bestimmten Task aufgerufen
        /// </summary>
        /// <param name="iID">ID</param>
        /// <returns></returns>
        public static DataTable GetTaskByID(int iID)
        {
            try
            {
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                // An ID with no matching task yields whatever getDataTable returns for an empty
                // result, not an exception.
                parColl.Add("@ID", iID, SqlDbType.Int);

                return Global.DB.getDataTable(clsSQLBefehle.AutomationGetTaskById, parColl);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Fügt einen neuen Task hinzu
        /// </summary>
        /// <param name="sName">Name des Tasks</param>
        /// <param name="sBetreff">Mailbetreff</param>
        /// <param name="sEmpfaenger">Mailadressen</param>
        /// <param name="sDatenabfrage">Datenabfrage (SQL)</param>
        /// <param name="sIntervall">Wann wird der Task ausgeführt (Tag,Mo-Fr,4.8.,1-2-2,4-8-12-16)?</param>
        /// <returns></returns>
        public static bool AddTask(string sName, string sBetreff, string sEmpfaenger, string sDatenabfrage, string sIntervall, bool bVordefiniert, string sVordefiniertName, int iLLBerichtID, string sLLParameterName, string sLLParameterFeld, bool bGesamtbericht)
        {
            try
            {
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                // Text fields are sent as SqlDbType.Text; values are passed as given without
                // trimming or length checks.
                parColl.Add("@NAME", sName, SqlDbType.Text);
                parColl.Add("@BETREFF", sBetreff, SqlDbType.Text);
                parColl.Add("@EMPFAENGER", sEmpfaenger, SqlDbType.Text);
                parColl.Add("@DATENABFRAGE", sDatenabfrage, SqlDbType.Text);
                parColl.Add("@INTERVALL", sIntervall, SqlDbType.Text);
                parColl.Add("@VORDEFINIERT", bVordefiniert, SqlDbType.Bit);
                parColl.Add("@VORDEFINIERTNAME", sVordefiniertName, SqlDbType.Text);
                // A report ID of 0 or below is stored as database NULL, e.g. 0 gives NULL while 12
                // is stored as 12.
                if (iLLBerichtID > 0)
                    parColl.Add("@LLBERICHTID", iLLBerichtID, SqlDbType.Int);
                else
                    parColl.Add("@LLBERICHTID", System.DBNull.Value, SqlDbType.Int);
                // Both null and empty strings become database NULL, so an empty parameter name is
                // never stored.
                if (!string.IsNullOrEmpty(sLLParameterName))
                    parColl.Add("@LLParameterName", sLLParameterName, SqlDbType.VarChar);
                else
                    parColl.Add("@LLParameterName", System.DBNull.Value, SqlDbType.VarChar);
                if (!string.IsNullOrEmpty(sLLParameterFeld))
                    parColl.Add("@LLParameterFeld", sLLParameterFeld, SqlDbType.VarChar);
                else
                    parColl.Add("@LLParameterFeld", System.DBNull.Value, SqlDbType.VarChar);
                parColl.Add("@GESAMTBERICHT", bGesamtbericht, SqlDbType.Bit);

                // ExecuteNonQuery returns the number of affected rows; an insert of one row gives
                // 1 and therefore true.
                int iRet = Global.DB.ExecuteNonQuery(clsSQLBefehle.AutomationTaskAdd, parColl);

                if (iRet > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                // Any failure, such as a connection or constraint error, reports false exactly
                // like an insert that affected no rows.
                return false;
            }
        }
        /// <summary>
        /// Ändert einen bestehenden Task
        /// </summary>
        /// <param name="iID">ID</param>
        /// <param name="sName">Name des Tasks</param>
        /// <param name="sBetreff">Betreff der Mail</param>
        /// <param name="sEmpfaenger">Mailempfänger</param>
        /// <param name="sDatenabfrage">Datenabfrage (SQL)</param>
        /// <param name="sIntervall">Wann wird der Task ausgeführt (Tag, Mo-Fr, 4.8. ,1-2-2, 4-8-12-16) ?</param>
        /// <returns></returns>
        public static bool UpdateTask(int iID, string sName, string sBetreff, string sEmpfaenger, string sDatenabfrage, string sIntervall, bool bVordefiniert, string sVordefiniertName, int iLLBerichtID, string sLLParameterName, string sLLParameterFeld, bool bGesamtbericht)
        {
            try
            {
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                // @ID selects the row to update; when no task has that ID the affected count is 0
                // and the method returns false.
                parColl.Add("@ID", iID, SqlDbType.Int);
                parColl.Add("@NAME", sName, SqlDbType.Text);
                parColl.Add("@BETREFF", sBetreff, SqlDbType.Text);
                parColl.Add("@EMPFAENGER", sEmpfaenger, SqlDbType.Text);
                parColl.Add("@DATENABFRAGE", sDatenabfrage, SqlDbType.Text);
                parColl.Add("@INTERVALL", sIntervall, SqlDbType.Text);
                parColl.Add("@VORDEFINIERT", bVordefiniert, SqlDbType.Bit);
                parColl.Add("@VORDEFINIERTNAME", sVordefiniertName, SqlDbType.Text);
                // Applies the same NULL mapping as AddTask, so insert and update store missing
                // report settings the same way.
                if (iLLBerichtID > 0)
                    parColl.Add("@LLBERICHTID", iLLBerichtID, SqlDbType.Int);
                else
                    parColl.Add("@LLBERICHTID", System.DBNull.Value, SqlDbType.Int);
                if (!string.IsNullOrEmpty(sLLParameterName))
                    parColl.Add("@LLParameterName", sLLParameterName, SqlDbType.VarChar);
                else
                    parColl.Add("@LLParameterName", System.DBNull.Value, SqlDbType.VarChar);
                if (!string.IsNullOrEmpty(sLLParameterFeld))
                    parColl.Add("@LLParameterFeld", sLLParameterFeld, SqlDbType.VarChar);
                else
                    parColl.Add("@LLParameterFeld", System.DBNull.Value, SqlDbType.VarChar);
                // All columns are rewritten on every update, so callers must pass the current
                // values of fields they do not mean to change.
                parColl.Add("@GESAMTBERICHT", bGesamtbericht, SqlDbType.Bit);

                int iRet = Global.DB.ExecuteNonQuery(clsSQLBefehle.AutomationTaskUpdate, parColl);

                if (iRet > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Ändert lediglich die Empfänger eines Tasks
        /// </summary>
        /// <param name="iID">ID</param>
        /// <param name="sEmpfaenger">Neue Empfängerliste (; getrennt)</param>
        /// <returns></returns>
        public static bool UpdateTaskEmpfaenger(int iID, string sEmpfaenger)
        {
            try
            {
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                parColl.Add("@ID", iID, SqlDbType.Int);
                // The recipient string is passed unchanged; splitting on the separator is left to
                // whatever reads the column.
                parColl.Add("@EMPFAENGER", sEmpfaenger, SqlDbType.Text);

                int iRet = Global.DB.ExecuteNonQuery(clsSQLBefehle.AutomationTaskUpdateEmpfaenger, parColl);

                if (iRet > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Aktiviert/Deaktiviert einen bestimmten Task
        /// </summary>
        /// <param name="iID">ID</param>
        /// <param name="bAktiv">True=aktiv, False=Inaktiv</param>
        /// <returns></returns>
        public static bool UpdateTaskAktiv(int iID, bool bAktiv)
        {
            try
            {
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                parColl.Add("@ID", iID, SqlDbType.Int);
                parColl.Add("@AKTIV", bAktiv, SqlDbType.Bit);

                // Only the active flag is changed; all other task columns keep their values.
                int iRet = Global.DB.ExecuteNonQuery(clsSQLBefehle.AutomationTaskUpdateAktiv, parColl);

                if (iRet > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Löscht einen bestimmten Task
        /// </summary>
        /// <param name="iID">ID</param>
        /// <returns></returns>
        public static bool DeleteTask(int iID)
        {
            try
            {
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                parColl.Add("@ID", iID, SqlDbType.Int);

                // Deleting an ID that does not exist affects 0 rows and returns false, the same as
                // a caught exception.
                int iRet = Global.DB.ExecuteNonQuery(clsSQLBefehle.AutomationTaskDelete, parColl);

                if (iRet > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns users ordered by last name, then first name. The aktiv filter is added only when
        /// aktivOnly is true, so passing false returns every user, active and inactive, rather than
        /// only inactive ones.
        /// </summary>
        public static System.Data.DataTable getBenutzer(bool aktivOnly)
        {
            DataAccessParameterCollection parColl = new DataAccessParameterCollection();
            DataTable dt = new DataTable("TBL_BENUTZER");
            string sql = "SELECT * FROM TBL_Benutzer";
            if (aktivOnly)
            {
                sql += " WHERE aktiv = @AKTIV";
                // The value bound here is always true, because this branch runs only when
                // aktivOnly is true.
                parColl.Add("@AKTIV", aktivOnly, SqlDbType.Bit);
            }
            sql += " ORDER BY Nachname, Vorname";

            dt = Global.DB.getDataTable(sql, parColl);
            if (dt != null)
            {
                // The first column becomes the primary key so rows can be looked up with
                // Rows.Find; assigning the key throws if that column contains duplicate or null
                // values.
                if (dt.Columns.Count > 0)
                    dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };
            }
            // Exceptions from getDataTable or from the key assignment propagate to the caller, and
            // a null result from the DAL is returned as null.
            return dt;
        }
    }
}
