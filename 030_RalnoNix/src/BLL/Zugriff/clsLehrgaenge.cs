/*
 * Reads and writes courses in MOD_LV_Lehrgaenge and copies course results into the personnel
 * history table pTBL_PERSONAL_LEHRGAENGE. Each method builds a new parameter collection, takes its
 * SQL from clsSQLBefehle and runs it through Global.DAL. The current user from Global.BenutzerID
 * is written as the creator on insert and as the closer in setAbgeschlossen. Two parameterless
 * methods move the status of all open courses by the server clock. RemoveLehrgangFromPersonal
 * deletes what AddLehrgang2Personal wrote for a course.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace RalnoNix.BLL.Zugriff
{
    class clsLehrgaenge
    {
        public static long GetLastRowID()
        {
            long id = -1;
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strID = Global.DAL.getScalar(clsSQLBefehle.LehrgaengeGetLastID, parameters);
            if (!string.IsNullOrEmpty(strID))
            {
                id = Convert.ToInt64(strID);
            }
            return id;
        }


        public static System.Data.DataTable GetLehrgange()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            return Global.DAL.getDataTable(clsSQLBefehle.LehrgaengeSelectAll, parameters);
        }

        public static System.Data.DataTable GetLehrgangByID(string ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@ID", ID, SqlDbType.Int);

            return Global.DAL.getDataTable(clsSQLBefehle.LehrgaengeSelectByID, parameters);
        }

        public static long AddLehrgang(object LehrgangstypID, object LehrgangsleiterID, object Start, object Ende, object MaxTeilnehmer, object MinTeilnehmer, object Memo)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@LehrgangstypID", LehrgangstypID, SqlDbType.Int);
            parameters.Add("@LehrgangsleiterID", LehrgangsleiterID, SqlDbType.Int);
            parameters.Add("@Start", Start, SqlDbType.DateTime);
            parameters.Add("@Ende", Ende, SqlDbType.DateTime);
            parameters.Add("@MaxTeilnehmer", MaxTeilnehmer, SqlDbType.Int);
            parameters.Add("@MinTeilnehmer", MinTeilnehmer, SqlDbType.Int);
            parameters.Add("@Memo", Memo, SqlDbType.VarChar);
            // The creator is always the logged-in user, not a caller argument, and UpdateLehrgang
            // never changes it.
            parameters.Add("@ErstelltVon", Global.BenutzerID, SqlDbType.Int);


            // The insert returns the ID of its own row, not the newest ID of the table.
            string strID = Global.DAL.getScalarAllowNullParams(clsSQLBefehle.LehrgangInsert, parameters);

            // -1 signals an empty result, the same sentinel GetLastRowID uses.
            return string.IsNullOrEmpty(strID) ? -1 : Convert.ToInt64(strID);
        }



        /// <summary>
        /// Rewrites the editable fields by ID. ErstelltVon, Status and the Abgeschlossen columns
        /// stay as they are.
        /// </summary>
        public static void UpdateLehrgang(object ID, object LehrgangstypID, object LehrgangsleiterID, object Start, object Ende, object MaxTeilnehmer, object MinTeilnehmer, object Memo)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@LehrgangstypID", LehrgangstypID, SqlDbType.Int);
            parameters.Add("@LehrgangsleiterID", LehrgangsleiterID, SqlDbType.Int);
            parameters.Add("@Start", Start, SqlDbType.DateTime);
            parameters.Add("@Ende", Ende, SqlDbType.DateTime);
            parameters.Add("@MaxTeilnehmer", MaxTeilnehmer, SqlDbType.Int);
            parameters.Add("@MinTeilnehmer", MinTeilnehmer, SqlDbType.Int);
            parameters.Add("@Memo", Memo, SqlDbType.VarChar);
            parameters.Add("@ID", ID, SqlDbType.Int);


            Global.DAL.sendStatement(clsSQLBefehle.LehrgangUpdate, parameters);
        }

        public static void DeleteLehrgangByID(object ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@ID", ID, SqlDbType.Int);


            Global.DAL.sendStatement(clsSQLBefehle.LehrgangDelete, parameters);
        }

        public static void setAbgeschlossen(object ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            // The closing time comes from the client clock, while SetLehrgangStatusLaufend and
            // SetLehrgangStatusBeendet compare against the server's getdate().
            parameters.Add("@AbgeschlossenAm", DateTime.Now, SqlDbType.DateTime);
            parameters.Add("@AbgeschlossenVon", Global.BenutzerID, SqlDbType.Int);
            parameters.Add("@ID", ID, SqlDbType.Int);


            Global.DAL.sendStatement(clsSQLBefehle.LehrgangSetAbgeschlossen, parameters);
        }

        /// <summary>
        /// Writes the given text as is. 'ABGESCHLOSSEN' or 'ABGESAGT' keeps a course out of the two
        /// automatic status updates below.
        /// </summary>
        public static void setStatus(object ID, object Status)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@Status", Status, SqlDbType.VarChar);
            parameters.Add("@ID", ID, SqlDbType.Int);


            Global.DAL.sendStatement(clsSQLBefehle.LehrgangSetStatus, parameters);
        }

        /// <summary>
        /// Marks each open course LAUFEND whose window from Start to one day after Ende contains
        /// the server time. For example, Start day 1 08:00 and Ende day 3 00:00 count as running
        /// until day 4 00:00 inclusive.
        /// </summary>
        public static void SetLehrgangStatusLaufend()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            Global.DAL.sendStatement(clsSQLBefehle.LehrgangSetStatusLaufend, parameters);
        }


        /// <summary>
        /// Marks courses BEENDET once the server time is past Ende plus one day. At exactly that
        /// instant the inclusive BETWEEN of the LAUFEND update still applies, so no moment matches
        /// both statements.
        /// </summary>
        public static void SetLehrgangStatusBeendet()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            Global.DAL.sendStatement(clsSQLBefehle.LehrgangSetStatusBeendet, parameters);
        }



        public static void AddLehrgang2Personal(object LehrgangID, object LehrgangstypID, object PersonalID, object NoteTheorie, object NotePraxis, object NoteGesamt, object TeilnahmeErfolgreich, object Bemerkung)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            // The history table's LehrgangsID receives the course type. The concrete course ID
            // goes into LehrgangverwaltungID, which RemoveLehrgangFromPersonal filters on.
            parameters.Add("@LehrgangsID", LehrgangstypID, SqlDbType.Int);
            parameters.Add("@LehrgangverwaltungID", LehrgangID, SqlDbType.Int);
            parameters.Add("@PersonalID", PersonalID, SqlDbType.Int);
            // Datum is the moment of copying, not the course's Start or Ende.
            parameters.Add("@Datum", DateTime.Now, SqlDbType.DateTime);
            parameters.Add("@Ergebnis", TeilnahmeErfolgreich, SqlDbType.Bit);
            parameters.Add("@Bemerkungen", Bemerkung, SqlDbType.VarChar);
            // Theory maps to the written grade and practice to the practical grade; the oral grade
            // is always stored as NULL.
            parameters.Add("@Schriftlich", NoteTheorie, SqlDbType.VarChar);
            parameters.Add("@Muendlich", DBNull.Value, SqlDbType.VarChar);
            parameters.Add("@Praktisch", NotePraxis, SqlDbType.VarChar);
            parameters.Add("@Gesamt", NoteGesamt, SqlDbType.VarChar);

            Global.DAL.sendStatement(clsSQLBefehle.LehrgangPersonalInsert, parameters);
        }

        /// <summary>
        /// Deletes every history row written for this course, for all persons at once.
        /// </summary>
        public static void RemoveLehrgangFromPersonal(object LehrgangID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@LehrgangverwaltungID", LehrgangID, SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.LehrgangPersonalRemove, parameters);
        }

    }
}
