/*
 * Maintains Mangeltexte, text entries each stored with a Mangelart id, through Global.DAL and
 * statements from clsSQLBefehle. The class is stateless. Reads return DataTables, while the insert
 * and last-id methods return raw scalar strings.
 */
using System.Data;
using ZenraVo.DAL;


namespace NordeTro.BLL.Zugriff
{
    /// <summary>
    /// No access modifier, so the class is internal to its assembly.
    /// </summary>
    class Mangeltexte
    {
        /// <summary>
        ///  Get all Mangeltexte
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetAllMangeltext()
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // Takes no filter, so the parameter collection is passed empty.
            dt = Global.DAL.getDataTable(clsSQLBefehle.SelectAllMangeltexte, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Mangeltexte by ParentID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetMangeltextbyParentID(string ParentID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // ParentID here is a Mangelart id. It is bound as @MangelartID, the same parameter
            // AddMangeltext uses to attach a text.
            aParameterCollection.Add("@MangelartID", ParentID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(clsSQLBefehle.SelectMangeltextbyMangelartID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Mangeltexte by ID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetMangeltextbyID(string ID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // Looks up one text by its own id, bound as Int; GetMangeltextbyParentID filters by
            // Mangelart instead.
            aParameterCollection.Add("@ID", ID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(clsSQLBefehle.SelectMangeltextbyID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Add Mangeltext and return new ID
        /// </summary>
        /// <returns></returns>
        public static string AddMangeltext(string Bezeichnung, string Beschreibung, string ParentID)
        {
            string NewID = string.Empty;
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            aParameterCollection.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);
            aParameterCollection.Add("@MangelartID", ParentID, SqlDbType.Int);

            // The insert returns the id of its own row as a string; it may be null or empty if it
            // returns nothing.
            NewID = Global.DAL.getScalarAllowNullParams(clsSQLBefehle.InsertMangeltext, aParameterCollection);

            return NewID;
        }

        /// <summary>
        /// Delete Mangeltexte by ID
        /// </summary>
        /// <returns></returns>
        public static void DeleteMangeltextbyID(string ID)
        {
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@ID", ID, SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.DeleteMangeltextbyID, aParameterCollection);
        }

        /// <summary>
        ///  Update Mangeltexte by ID
        /// </summary>
        /// <returns></returns>
        public static void UpdateMangeltextbyID(string ID, string Bezeichnung, string Beschreibung)
        {
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // Only Bezeichnung and Beschreibung can change; the Mangelart of a text is not a
            // parameter here.
            aParameterCollection.Add("@ID", ID, SqlDbType.Int);
            aParameterCollection.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            aParameterCollection.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);

            Global.DAL.sendStatement(clsSQLBefehle.UpdateMangeltextbyID, aParameterCollection);
        }

        /// <summary>
        /// Returns the scalar of SelectMangeltexteGetLastID as it comes, with no conversion or
        /// default. It is a separate query from the one that gives AddMangeltext its id.
        /// </summary>
        public static string GetLastID()
        {
            string LastID = string.Empty;
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();
            LastID = Global.DAL.getScalar(clsSQLBefehle.SelectMangeltexteGetLastID, aParameterCollection);
            return LastID;
        }
    }
}
