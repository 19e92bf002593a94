/*
 * Reads, creates, edits, closes and deletes Dienstbuch rows in MOD_DB_Dienstbuch through the
 * statements in clsSQLBefehle. Each method is stateless: it fills a new parameter collection and
 * calls Global.DAL once. Creation and closing take the acting user from Global.BenutzerID. Once
 * setAbgeschlossen has marked a row as closed, the delete statement no longer matches it. The
 * update statement has no such check.
 */
using System;
using System.Data;
using ZenraVo.DAL;
using System.Windows.Forms;

namespace WelsaLia.BLL.Zugriff
{
    class clsDienstbuch
    {
        /// <summary>
        /// Reads IDENT_CURRENT for the table, which is the last identity value generated in any
        /// session. It is -1 only when the scalar comes back null or empty.
        /// </summary>
        public static long GetLastRowID()
        {
            long LastID = -1;
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();

            String result;
            result = Global.DAL.getScalar(clsSQLBefehle.DienstbuchGetLastID, Parameters);
            if (!string.IsNullOrEmpty(result))
            {
                LastID = Convert.ToInt64(result);
            }

            return LastID;
        }

        #region Get Funktionen
        
        public static DataTable GetDienstbuecher()
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            dt = Global.DAL.getDataTable(clsSQLBefehle.DienstbuchSelectAll, parameter);

            return dt;
        }

        /// <summary>
        /// With bOnlyOpen false, both open and closed entries of the given type are returned.
        /// </summary>
        public static DataTable GetDienstbuecherOpen(String sArtID, bool bOnlyOpen)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            // An empty type ID becomes -1 so the Int parameter still has a value. The filter
            // a.DienstartID = -1 then matches only rows whose Dienstart ID is -1.
            if (String.IsNullOrEmpty(sArtID)) sArtID = "-1";

            parameter.Add("@ArtID", sArtID, SqlDbType.Int);

            string sql = clsSQLBefehle.DienstbuchSelectAllOpen;
            if (bOnlyOpen)
            {
                // The leading space keeps the appended condition apart from the @ArtID placeholder
                // at the end of the base text.
                sql += " AND a.Abgeschlossen = 0";
            }

            dt = Global.DAL.getDataTable(sql, parameter);

            return dt;
        }

        public static DataTable GetDienstbuchByID(string ID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection param = new DataAccessParameterCollection();

            param.Add("@ID", ID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(clsSQLBefehle.DienstbuchSelectByID, param);

            return dt;
        }

        #endregion

        #region Add Funktionen

        /// <summary>
        /// The parameters are object so callers can pass DBNull or typed values. Each value is
        /// bound with the SqlDbType given beside it. The creator is not passed in but taken from
        /// Global.BenutzerID.
        /// </summary>
        public static long AddDienstbuch(object AbteilungID, object EinsatzleiterID, object DienstartID, object Ort, object Start, object Ende, object Memo, object Bemerkung)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@AbteilungID", AbteilungID, SqlDbType.Int);
            parameter.Add("@EinsatzleiterID", EinsatzleiterID, SqlDbType.Int);
            parameter.Add("@DienstartID", DienstartID, SqlDbType.Int);

            parameter.Add("@Ort", Ort, SqlDbType.VarChar);
            parameter.Add("@Start", Start, SqlDbType.DateTime);
            parameter.Add("@Ende", Ende, SqlDbType.DateTime);
            parameter.Add("@Memo", Memo, SqlDbType.VarChar);
            parameter.Add("@Bemerkung", Bemerkung, SqlDbType.VarChar);
            parameter.Add("@ErstelltVon", Global.BenutzerID, SqlDbType.Int);

            // The insert returns the ID of its own row, not the newest ID of the table.
            string strID = Global.DAL.getScalarAllowNullParams(clsSQLBefehle.DienstbuchInsert, parameter);

            // The result is -1 when the insert produces no scalar. Otherwise it is the new row's
            // ID, converted from its text form.
            return string.IsNullOrEmpty(strID) ? -1 : Convert.ToInt64(strID);
        }

        #endregion

        #region Delete Funktionen
        /// <summary>
        /// The statement also requires Abgeschlossen = 0 and Imported = 0. For a closed or imported
        /// entry it matches no row.
        /// </summary>
        public static void DeleteDienstbuch(string ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@ID", ID, SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.DienstbuchDelete, parameter);
        }
        #endregion

        #region Update Funktionen

        /// <summary>
        /// Overwrites every editable column at once, so callers must pass the current values for
        /// fields they do not change. The creator and closing fields are left untouched.
        /// </summary>
        public static void UpdateDienstbuch(string ID, object AbteilungID, object EinsatzleiterID, object DienstartID, object Ort, object Start, object Ende, object Memo, object Bemerkung)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@AbteilungID", AbteilungID, SqlDbType.Int);
            parameter.Add("@EinsatzleiterID", EinsatzleiterID, SqlDbType.Int);
            parameter.Add("@DienstartID", DienstartID, SqlDbType.Int);
            parameter.Add("@Ort", Ort, SqlDbType.VarChar);
            parameter.Add("@Start", Start, SqlDbType.DateTime);
            parameter.Add("@Ende", Ende, SqlDbType.DateTime);
            parameter.Add("@Memo", Memo, SqlDbType.VarChar);
            parameter.Add("@Bemerkung", Bemerkung, SqlDbType.VarChar);

            parameter.Add("@ID", ID, SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.DienstbuchUpdate, parameter);
        }

        /// <summary>
        /// Sets Abgeschlossen to 1. No statement in clsSQLBefehle sets it back to 0.
        /// </summary>
        public static void setAbgeschlossen(object ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            // The timestamp is the client's local clock at the time of the call, not the database
            // server's time.
            parameter.Add("@AbgeschlossenAm", DateTime.Now, SqlDbType.DateTime);
            parameter.Add("@AbgeschlossenVon", Global.BenutzerID, SqlDbType.Int);
            parameter.Add("@ID", ID, SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.DienstbuchSetAbgeschlossen, parameter);
        }
        #endregion
    }
}
