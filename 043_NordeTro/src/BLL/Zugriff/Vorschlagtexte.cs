/*
 * Stores Vorschlagtext rows, each tied to a Mangelart, through Global.DAL. Lookups return
 * DataTables, changes go through sendStatement, and the add and name lookups return a scalar
 * string. Throughout, the C# name ParentID is bound to the SQL parameter @MangelartID. There are
 * two ways to get an ID: AddVorschlagtext returns the one from its own insert, while GetLastID
 * runs a separate query.
 */
using System.Data;

namespace NordeTro.BLL.Zugriff
{
    class Vorschlagtexte
    {
        public static DataTable GetVorschlagtextbyParentID(string ParentID)
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@MangelartID", ParentID, SqlDbType.Int);
            Result = Global.DAL.getDataTable(
                  clsSQLBefehle.SelectVorschlagtextbyMangelartID,
              Parameter);
            return Result;
        }

        public static DataTable GetVorschlagtextbyID(string ID)
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Result = Global.DAL.getDataTable(clsSQLBefehle.SelectVorschlagtextbyID, Parameter);
            return Result;
        }

        public static DataTable GetAllVorschlagtexte()
        {
            DataTable Result = new DataTable();
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Result = Global.DAL.getDataTable(clsSQLBefehle.SelectAllVorschlagtext, Parameter);
            return Result;
        }

        /// <summary>
        /// Neuen Vorschlagtext anlegen
        /// </summary>
        /// <param name="Bezeichnung">Bezeichnung</param>
        /// <param name="Beschreibung">Beschreibung</param>
        /// <param name="ParentID">Parent-ID</param>
        /// <returns>ID des hinzugefügten Vorschlagtextes</returns>
        public static string AddVorschlagtext(string Bezeichnung, string Beschreibung, string ParentID)
        {
            // Uses getScalarAllowNullParams rather than the getScalar used elsewhere in this
            // class. The string.Empty start value lasts only until that call overwrites it.
            string Result = string.Empty;
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            Parameter.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);
            Parameter.Add("@MangelartID", ParentID, SqlDbType.Int);
            // The insert returns the ID of its own row, not the newest ID of the table.
            Result = Global.DAL.getScalarAllowNullParams(clsSQLBefehle.InsertVorschlagtext, Parameter);
            return Result;
        }

        /// <summary>
        /// Deletes one text by its own ID and sends nothing about its Mangelart.
        /// </summary>
        public static void DeleteVorschlagtextbyID(string ID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Global.DAL.sendStatement(clsSQLBefehle.DeleteVorschlagtextbyID, Parameter);
        }

        /// <summary>
        /// Bezeichnung und Beschreibung zu einem Vorschlagtext ändern
        /// </summary>
        /// <param name="ID">ID des zu ändernden Vorschlagtextes</param>
        /// <param name="Bezeichnung">Bezeichnung, auf die geändert werden soll</param>
        /// <param name="Beschreibung">Beschreibung, auf die geändert werden soll</param>
        public static void UpdateVorschlagtextbyID(string ID, string Bezeichnung, string Beschreibung)
        {
            // Only the two texts and the ID are sent, with no Mangelart, so this method cannot
            // move a text to another Mangelart.
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Parameter.Add("@ID", ID, SqlDbType.Int);
            Parameter.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            Parameter.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);
            Global.DAL.sendStatement(clsSQLBefehle.UpdateVorschlagtextbyID, Parameter);
        }

        /// <summary>
        /// Reads an ID through its own scalar query, with no link to any particular
        /// AddVorschlagtext call. For the ID of a row just inserted, use the value AddVorschlagtext
        /// returns.
        /// </summary>
        public static string GetLastID()
        {
            string Result = string.Empty;
            ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
            Result =
                Global.DAL.getScalar(clsSQLBefehle.SelectVorschlagtextGetLastID, Parameter);
            return Result;
        }

        /// <summary>
        /// Bezeichnung eines Vorschlagstextes holen.
        /// </summary>
        public static string GetVorschlagtextBezeichnungByID(int? MangelartID) {
            // The parameter is called MangelartID but is bound to @ID, the same name
            // GetVorschlagtextbyID uses for a Vorschlagtext's own ID.
            if (MangelartID.HasValue)
            {
                ZenraVo.DAL.DataAccessParameterCollection Parameter = new ZenraVo.DAL.DataAccessParameterCollection();
                Parameter.Add("@ID", MangelartID, SqlDbType.Int);
                return Global.DAL.getScalar(clsSQLBefehle.SelectVorschlagtextBezeichnungByID, Parameter);
            }
            else {
                // With null the database is not queried at all. For example,
                // GetVorschlagtextBezeichnungByID(null) returns "" at once, while
                // GetVorschlagtextBezeichnungByID(5) runs the query.
                return "";
            }   
        }
    }
}
