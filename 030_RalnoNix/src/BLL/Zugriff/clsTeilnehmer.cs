/*
 * Data-access methods for course participants (Teilnehmer), whose rows link a person (PersonalID)
 * to a course. Each row holds theory, practical and overall grades, a success flag and a remark.
 * Each method builds a parameter collection and sends one clsSQLBefehle statement through
 * Global.DAL. Scalar results arrive as strings; GetLastRowID and the count method turn them into
 * long and use -1 when nothing came back. The add and update methods return the result of
 * GetLastRowID, so they rely on no other insert occurring between the write and that query.
 */
using System;
using ZenraVo.DAL;
using System.Data;

namespace RalnoNix.BLL.Zugriff
{
    class clsTeilnehmer
    {
        /// <summary>
        /// Gibt die letzte Auto Increment ID zurück! Diese Funktion muss unmittelbar nach der Speicherung
        /// des Datensatzes passieren.
        /// </summary>
        /// <returns>ID</returns>
        public static long GetLastRowID()
        {
            // -1 marks an empty result; Convert.ToInt64 throws FormatException if the scalar text
            // is not numeric.
            long returnwert = -1;
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            string rueckgabe = Global.DAL.getScalar(clsSQLBefehle.TeilnehmerGetLastID, lstParameter);
            if (!string.IsNullOrEmpty(rueckgabe))
            {
                returnwert = Convert.ToInt64(rueckgabe);
            }
            return returnwert;
        }

        public static DataTable GetTeilnehmerByLehrgangID(object LehrgangID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@LehrgangID", LehrgangID, SqlDbType.Int);

            return Global.DAL.getDataTable(clsSQLBefehle.TeilnehmerSelectByLehrgangID, lstParameter);
        }

        /// <summary>
        /// Returns the scalar string unchanged. Its format is set by the
        /// TeilnehmerGetLehrgaengeIDsByTeilnehmerID query, and nothing here parses it.
        /// </summary>
        public static string GetLehrgaengeIDsByTeilnehmerID(object PersonalID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@PersonalID", PersonalID, SqlDbType.Int);

            return Global.DAL.getScalar(clsSQLBefehle.TeilnehmerGetLehrgaengeIDsByTeilnehmerID, lstParameter);
        }

        /// <summary>
        /// Counts the participants of one course from one department. -1 means the query returned
        /// nothing, which differs from a real count of 0.
        /// </summary>
        public static long GetTeilnehmerCountByLehrgangIDAbteilungID(object LehrgangID, object AbteilungID)
        {
            long returnwert = -1;
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@LehrgangID", LehrgangID, SqlDbType.Int);
            lstParameter.Add("@AbteilungID", AbteilungID, SqlDbType.Int);
            string rueckgabe = Global.DAL.getScalar(clsSQLBefehle.TeilnehmerSelectCountByLehrgangIDAbteilungID, lstParameter);
            if (!string.IsNullOrEmpty(rueckgabe))
            {
                returnwert = Convert.ToInt64(rueckgabe);
            }

            return returnwert;

        }


        public static long AddTeilnehmer(
              object LehrgangsID,
              object PersonalID,
              object NoteTheorie,
              object NotePraxis,
              object NoteGesamt,
              object TeilnahmeErfolgreich,
              object Bemerkung
           )
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();            
            lstParameter.Add("@LehrgangID", LehrgangsID, SqlDbType.Int);
            lstParameter.Add("@PersonalID", PersonalID, SqlDbType.Int);
            lstParameter.Add("@NoteTheorie", NoteTheorie, SqlDbType.Decimal);
            lstParameter.Add("@NotePraxis", NotePraxis, SqlDbType.Decimal);
            lstParameter.Add("@NoteGesamt", NoteGesamt, SqlDbType.Decimal);
            lstParameter.Add("@TeilnahmeErfolgreich", TeilnahmeErfolgreich, SqlDbType.Bit);
            lstParameter.Add("@Bemerkung", Bemerkung, SqlDbType.VarChar);

            // The insert and the ID lookup are separate calls, so the returned ID comes from the
            // lookup, not from the insert itself.
            Global.DAL.sendStatement(clsSQLBefehle.TeilnehmerInsert, lstParameter);
            return GetLastRowID();
        }

        public static long UpdateTeilnehmer(
              object ID,
              object LehrgangsID,
              object PersonalID,
              object NoteTheorie,
              object NotePraxis,
              object NoteGesamt,
              object TeilnahmeErfolgreich,
              object Bemerkung
           )
        {
            // Same bindings as AddTeilnehmer, plus @ID to select the row to change.
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();           
            lstParameter.Add("@LehrgangID", LehrgangsID, SqlDbType.Int);
            lstParameter.Add("@PersonalID", PersonalID, SqlDbType.Int);
            lstParameter.Add("@NoteTheorie", NoteTheorie, SqlDbType.Decimal);
            lstParameter.Add("@NotePraxis", NotePraxis, SqlDbType.Decimal);
            lstParameter.Add("@NoteGesamt", NoteGesamt, SqlDbType.Decimal);
            lstParameter.Add("@TeilnahmeErfolgreich", TeilnahmeErfolgreich, SqlDbType.Bit);
            lstParameter.Add("@Bemerkung", Bemerkung, SqlDbType.VarChar);
            lstParameter.Add("@ID", ID, SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.TeilnehmerUpdate, lstParameter);
            // Returns the result of GetLastRowID after the update, as AddTeilnehmer does.
            return GetLastRowID();

        }

        /// <summary>
        /// Deletes a single participant row by its own ID.
        /// </summary>
        public static void DeleteTeilnehmerByID(object ID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@ID", ID, SqlDbType.Int);
            Global.DAL.sendStatement(clsSQLBefehle.TeilnehmerDelete, lstParameter);
        }

        /// <summary>
        /// Deletes by the course and person pair instead of by row ID. The arguments take the
        /// course first and the person second, the reverse of the order in the method name.
        /// </summary>
        public static void DeleteTeilnehmerByPersonalIDLehrgangID(object LehrgangsID, object PersonalID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@LehrgangID", LehrgangsID, SqlDbType.Int);
            lstParameter.Add("@PersonalID", PersonalID, SqlDbType.Int);
            // Runs the TeilnehmerByPersonalIDLehrgangID statement with both keys bound as Int.
            Global.DAL.sendStatement(clsSQLBefehle.TeilnehmerByPersonalIDLehrgangID, lstParameter);
        }


    }
}
