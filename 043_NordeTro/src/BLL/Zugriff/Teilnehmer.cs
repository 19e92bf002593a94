/*
 * Handles the participants of a Begehung in three kinds: Teilnehmer linked by ID, Personal linked
 * by PersonalID, and custom entries stored with their own Anrede, Vorname, Nachname and Firma.
 * Every method builds a new parameter collection and hands one clsSQLBefehle statement to
 * Global.DAL. Reads go through getDataTable and writes through sendStatement. The two Verfuegbar
 * queries always send a @BegehungID and put "-1" in place of a missing one. Custom entries are
 * added with a Begehung ID but are deleted and updated by their own row ID alone.
 */
using System.Data;

namespace NordeTro.BLL.Zugriff
{
    public class Teilnehmer
    {
        /// <summary>
        /// Lists candidates from SelectAllTeilnehmerVerfuegbar for the given Begehung. The ID is
        /// only passed on, and how it narrows the list is left to that statement.
        /// </summary>
        public static DataTable GetAllTeilnehmer(string BegehungID)
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            // Null and empty both take the else branch, so the parameter is never missing. With
            // BegehungID "" the query receives "-1", and with "12" it receives "12". Whitespace
            // such as " " is not empty and is passed through unchanged.
            if (!string.IsNullOrEmpty(BegehungID))
            {
                Parameter.Add("@BegehungID", BegehungID, SqlDbType.Int);
            }
            else
            {
                Parameter.Add("@BegehungID", "-1", SqlDbType.Int);
            }
            Result = Global.DAL.getDataTable(clsSQLBefehle.SelectAllTeilnehmerVerfuegbar, Parameter);
            return Result;
        }

        /// <summary>
        /// Uses the same "-1" fallback as GetAllTeilnehmer, but runs
        /// SelectAllTeilnehmerPersonalVerfuegbar against the Personal list.
        /// </summary>
        public static DataTable GetAllTeilnehmerPersonal(string BegehungID)
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            if (!string.IsNullOrEmpty(BegehungID))
            {
                Parameter.Add("@BegehungID", BegehungID, SqlDbType.Int);
            }
            else
            {
                Parameter.Add("@BegehungID", "-1", SqlDbType.Int);
            }
            Result = Global.DAL.getDataTable(clsSQLBefehle.SelectAllTeilnehmerPersonalVerfuegbar, Parameter);
            return Result;
        }

        /// <summary>
        /// Unlike the two Verfuegbar queries, this passes BegehungsID as given, with no "-1"
        /// fallback for null or empty.
        /// </summary>
        public static DataTable GetAllBegehungsTeilnehmerbyBegehungsID(string BegehungsID)
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@BegehungID", BegehungsID, SqlDbType.Int);
            Result = Global.DAL.getDataTable(clsSQLBefehle.SelectAllBegehungsTeilnehmerbyBegehungsID, Parameter);
            return Result;
        }

        /// <summary>
        /// Loads one custom participant by its own row ID, the same kind of ID that
        /// DeleteBegehungsTeilnehmerCustombyID and UpdateBegehungsTeilnehmerCustom take.
        /// </summary>
        public static DataTable GetCustomTeilnehmer(string ID)
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Result = Global.DAL.getDataTable(clsSQLBefehle.SelectCustomTeilnehmerbyID, Parameter);
            return Result;
        }

        /// <summary>
        /// Mind the argument order: the participant comes first and the Begehung second, the same
        /// order DeleteBegehungsTeilnehmerbyID uses.
        /// </summary>
        public static void AddBegehungsTeilnehmer(string TeilnehmerID, string BegehungsID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@BegehungID", BegehungsID, SqlDbType.Int);
            Parameter.Add("@TeilnehmerID", TeilnehmerID, SqlDbType.Int);
            Global.DAL.sendStatement(clsSQLBefehle.InsertBegehungsTeilnehmer, Parameter);
        }

        public static void AddBegehungsTeilnehmerPersonal(string PersonalID, string BegehungsID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@BegehungID", BegehungsID, SqlDbType.Int);
            Parameter.Add("@PersonalID", PersonalID, SqlDbType.Int);
            Global.DAL.sendStatement(clsSQLBefehle.InsertBegehungsTeilnehmerPersonal, Parameter);
        }

        /// <summary>
        /// Sends the same statement, InsertBegehungsTeilnehmerCustom, with the same five parameters
        /// as AddBegehungsTeilnehmerCustom, so any change to one path must be made in both.
        /// </summary>
        public static void AddCustomBegehungsTeilnehmer(string BegehungsID, string Anrede, string Vorname, string Nachname, string Firma)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@BegehungID", BegehungsID, SqlDbType.Int);
            Parameter.Add("@Anrede", Anrede, SqlDbType.VarChar);
            Parameter.Add("@Vorname", Vorname, SqlDbType.VarChar);
            Parameter.Add("@Nachname", Nachname, SqlDbType.VarChar);
            Parameter.Add("@Firma", Firma, SqlDbType.VarChar);
            Global.DAL.sendStatement(clsSQLBefehle.InsertBegehungsTeilnehmerCustom, Parameter);
        }

        /// <summary>
        /// Both IDs are sent, so the link is identified by the pair of participant and Begehung
        /// rather than by the participant alone.
        /// </summary>
        public static void DeleteBegehungsTeilnehmerbyID(string TeilnehmerID, string BegehungsID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@TeilnehmerID", TeilnehmerID, SqlDbType.Int);
            Parameter.Add("@BegehungID", BegehungsID, SqlDbType.Int);
            Global.DAL.sendStatement(clsSQLBefehle.DeleteBegehungsTeilnehmerbyBegehungsAndTeilnehmerID, Parameter);
        }

        public static void DeleteBegehungsTeilnehmerPersonalByID(string PersonalID, string BegehungsID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@PersonalID", PersonalID, SqlDbType.Int);
            Parameter.Add("@BegehungID", BegehungsID, SqlDbType.Int);
            Global.DAL.sendStatement(clsSQLBefehle.DeleteBegehungsTeilnehmerPersonalByBegehungsAndPersonalID, Parameter);
        }

        /// <summary>
        /// Takes only the custom row's ID, the same value GetCustomTeilnehmer uses, and no Begehung
        /// ID.
        /// </summary>
        public static void DeleteBegehungsTeilnehmerCustombyID(string ID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Global.DAL.sendStatement(clsSQLBefehle.DeleteBegehungsTeilnehmerCustombyID, Parameter);
        }

        public static void AddBegehungsTeilnehmerCustom(string BegehungsID, string Anrede, string Vorname, string Nachname, string Firma)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@BegehungID", BegehungsID, SqlDbType.Int);
            Parameter.Add("@Anrede", Anrede, SqlDbType.VarChar);
            Parameter.Add("@Vorname", Vorname, SqlDbType.VarChar);
            Parameter.Add("@Nachname", Nachname, SqlDbType.VarChar);
            Parameter.Add("@Firma", Firma, SqlDbType.VarChar);
            Global.DAL.sendStatement(clsSQLBefehle.InsertBegehungsTeilnehmerCustom, Parameter);    
        }

        /// <summary>
        /// All four text fields are sent on every call, so a caller that changes only one of them
        /// must still supply the others.
        /// </summary>
        public static void UpdateBegehungsTeilnehmerCustom(string ID, string Anrede, string Vorname, string Nachname, string Firma)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Parameter.Add("@Anrede", Anrede, SqlDbType.VarChar);
            Parameter.Add("@Vorname", Vorname, SqlDbType.VarChar);
            Parameter.Add("@Nachname", Nachname, SqlDbType.VarChar);
            Parameter.Add("@Firma", Firma, SqlDbType.VarChar);
            Global.DAL.sendStatement(clsSQLBefehle.UpdateBegehungsTeilnehmerCustombyID, Parameter);
        }
    }
}
