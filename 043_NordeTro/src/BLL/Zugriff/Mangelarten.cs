/*
 * Maintains Mangelarten, whose entries carry a ParentID, through Global.DAL and statements from
 * clsSQLBefehle. The class is stateless. Lookups return DataTables, while the insert, last-id and
 * Bezeichnung lookups hand back raw scalar strings without converting them.
 */
using System.Data;
using ZenraVo.DAL;


namespace NordeTro.BLL.Zugriff
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly.
    /// </summary>
    class Mangelarten
    {
        /// <summary>
        ///  Get all Mangelarten
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetAllMangelarten()
        {
            // No filter is needed, so the parameter collection goes to the DAL empty.
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            dt = Global.DAL.getDataTable(clsSQLBefehle.SelectAllMangelarten, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Mangelarten by ParentID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetMangelartenbyParentID(string ParentID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // Filters by ParentID, bound as an Int parameter.
            aParameterCollection.Add("@ParentID", ParentID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(clsSQLBefehle.SelectMangelartenbyParentID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Mangelart by ID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetMangelartenbyID(string ID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@ID", ID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(clsSQLBefehle.SelectMangelartenbyID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Add Mangelart and return new ID
        /// </summary>
        /// <returns></returns>
        public static string AddMangelart(string Bezeichnung, string ParentID)
        {
            // Returns the id as the raw scalar string the insert returns, with no numeric conversion.
            string NewID = string.Empty;
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            aParameterCollection.Add("@ParentID", ParentID, SqlDbType.VarChar);

            // The insert returns the id of its own row, not the newest id of the table.
            NewID = Global.DAL.getScalarAllowNullParams(clsSQLBefehle.InsertMangelarten, aParameterCollection);

            return NewID;
        }

        /// <summary>
        /// Delete Mangelart by ID
        /// </summary>
        /// <returns></returns>
        public static void DeleteMangelartenbyID(string ID)
        {
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@ID", ID, SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.DeleteMangelartenbyID, aParameterCollection);
        }

        /// <summary>
        ///  Update Mangelart by ID
        /// </summary>
        /// <returns></returns>
        public static void UpdateMangelartenbyID(string ID, string Bezeichnung)
        {
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // Only the Bezeichnung can change. ParentID is not a parameter here, so an entry keeps
            // the parent it was created with.
            aParameterCollection.Add("@ID", ID, SqlDbType.Int);
            aParameterCollection.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);

            Global.DAL.sendStatement(clsSQLBefehle.UpdateMangelartenbyID, aParameterCollection);
        }

        /// <summary>
        /// Unlike the GetLastRowID methods in Begehungen and Maengel, this returns the scalar as it
        /// comes, with no -1 default, so callers must handle a null or empty result.
        /// </summary>
        public static string GetLastID()
        {
            string LastID = string.Empty;
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();
            LastID = Global.DAL.getScalar(clsSQLBefehle.SelectMangelartenGetLastID, aParameterCollection);
            return LastID;
        }

        public static string GetMangelartBezeichnungByID(int? MangelartID)
        {
            // A null id returns an empty string without a query. Otherwise the Bezeichnung scalar
            // from SelectMangelartBezeichnungByID is returned unchanged.
            if (MangelartID != null)
            {
                DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

                aParameterCollection.Add("@ID", MangelartID, SqlDbType.Int);

                return Global.DAL.getScalar(clsSQLBefehle.SelectMangelartBezeichnungByID, aParameterCollection);
            }
            else
            {
                return "";
            }
        }
    }
}
