/*
 * Reads and changes Mängel, their photos and their documents through Global.DAL. Each method fills
 * a fresh typed parameter collection and runs one named statement from clsSQLBefehle. Lookups
 * return DataTables filtered by one id. Inserts return the id the statement yields, as a long for
 * a Mangel and as the raw string for a photo. Begehungen calls DeleteMangelbyBegehungsID after
 * removing a Begehung, and UpdateFotoMangelIDs sets the Mangel of one stored photo by its FotoID.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace NordeTro.BLL.Zugriff
{
    /// <summary>
    /// Stateless: all members are static and share nothing between calls.
    /// </summary>
    public class Maengel
    {
        /// <summary>
        ///  Get Maengel by MangelartID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetMangelbyMangelartID(string MangelartID)
        {
            // Every id argument in this class is a string bound with SqlDbType.Int; how a
            // non-numeric string is handled is left to the data layer.
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@MangelartID", MangelartID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(NordeTro.BLL.Zugriff.clsSQLBefehle.SelectMangelbyMangelartID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Maengel by StatusID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetMangelbyStatusID(string StatusID)
        {
            // Filters by status id alone; no Begehung or Mangelart restriction is added here.
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@StatusID", StatusID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(NordeTro.BLL.Zugriff.clsSQLBefehle.SelectMangelbyStatusID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Maengel by MangeltypID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetMangelbyMangeltypID(string MangeltypID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@MangeltypID", MangeltypID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(NordeTro.BLL.Zugriff.clsSQLBefehle.SelectMangelbyMangeltypID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Maengel by BegehungsID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetMangelbyBegehungsID(string BegehungsID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // GetMangelDokumentebyBegehungsID binds its Begehung id under this same parameter
            // name.
            aParameterCollection.Add("@BegehungID", BegehungsID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(NordeTro.BLL.Zugriff.clsSQLBefehle.SelectMangelbyBegehungsID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Mangel by MangelID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetMangelbyMangelID(string MangelID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@ID", MangelID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(NordeTro.BLL.Zugriff.clsSQLBefehle.SelectMangelbyMangelID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Maengel by BegehungsID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetMangelbyObjektID(string BegehungsID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@BegehungID", BegehungsID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(NordeTro.BLL.Zugriff.clsSQLBefehle.SelectMangelbyBegehungsID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Fotos By MangelID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetFotosByMangelID(string MangelID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // Photos are looked up by their Mangel id, the link that UpdateFotoMangelIDs sets on a
            // photo.
            aParameterCollection.Add("@MangelID", MangelID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(NordeTro.BLL.Zugriff.clsSQLBefehle.SelectFotosByMangelID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Datasource for combobox Mangeldokumente by BegehungsID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetMangelDokumentebyBegehungsID(string BegehungsID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@BegehungID", BegehungsID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(NordeTro.BLL.Zugriff.clsSQLBefehle.SelectMangelDokumentebyBegehungsID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Mangeldokument by DokumentID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetDokumentByDokumentID(string DokumentID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@DokumentID", DokumentID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(NordeTro.BLL.Zugriff.clsSQLBefehle.SelectDokumentByDokumentID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Add Mangelfoto and return its new ID
        /// </summary>
        /// <returns></returns>
        public static string AddMangelFoto(string MangelID, object Bild, string dateiname)
        {
            // Bild is bound as Binary and Dateiname as VarChar. The id comes back as the raw
            // scalar string, with no conversion or -1 default, so callers must check it before
            // converting.
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@MangelID", MangelID, SqlDbType.Int);
            aParameterCollection.Add("@Bild", Bild, SqlDbType.Binary);
            aParameterCollection.Add("@Dateiname", dateiname, SqlDbType.VarChar);

            return Global.DAL.getScalarAllowNullParams(NordeTro.BLL.Zugriff.clsSQLBefehle.InsertMangelFoto, aParameterCollection);
        }

        /// <summary>
        ///  Add Mangel and return new ID
        /// </summary>
        /// <returns>Long</returns>
        public static long AddMangel(string MangeltypID, string MangelartID, string Mangeltext, string Vorschlagtext, string StatusID, string BegehungsID, string Fristende, string Ort, string Unverzueglich)
        {
            // Returns the id the insert returns for its own row, or -1 if nothing comes back.
            long returnID = 0;

            // The argument order differs from UpdateMangelbyID: here Fristende comes before Ort,
            // there Ort comes before Fristende. Both are strings, so a swapped call still
            // compiles.
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();
            aParameterCollection.Add("@MangeltypID", MangeltypID, SqlDbType.Int);
            aParameterCollection.Add("@Mangeltext", Mangeltext, SqlDbType.VarChar);
            aParameterCollection.Add("@Vorschlagtext", Vorschlagtext, SqlDbType.VarChar);
            aParameterCollection.Add("@MangelstatusID", StatusID, SqlDbType.Int);
            aParameterCollection.Add("@BegehungID", BegehungsID, SqlDbType.Int);
            aParameterCollection.Add("@MangeartID", MangelartID, SqlDbType.Int);
            // Fristende arrives as a string bound as Date, and Unverzueglich as a string bound as
            // Bit.
            aParameterCollection.Add("@Fristende", Fristende, SqlDbType.Date);
            aParameterCollection.Add("@Ort", Ort, SqlDbType.VarChar);
            aParameterCollection.Add("@Unverzueglich", Unverzueglich, SqlDbType.Bit);

            // The insert returns the ID of its own row, not the newest ID of the table.
            string sNewID = Global.DAL.getScalarAllowNullParams(NordeTro.BLL.Zugriff.clsSQLBefehle.InsertMangel, aParameterCollection);
            // A non-numeric result throws a FormatException from Convert.ToInt64 instead of giving
            // -1.
            returnID = string.IsNullOrEmpty(sNewID) ? -1 : Convert.ToInt64(sNewID);

            return returnID;
        }

        /// <summary>
        /// Runs strMangelGetLastID, a separate query from the insert, and returns -1 when it yields
        /// null or empty.
        /// </summary>
        public static long GetLastRowID()
        {
            long iLastID = -1;
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();
            string sLastID = Global.DAL.getScalar(clsSQLBefehle.strMangelGetLastID, aParameterCollection);

            if (!string.IsNullOrEmpty(sLastID))
            {
                iLastID = Convert.ToInt64(sLastID);
            }
            return iLastID;
        }

        /// <summary>
        /// Delete Mangel by ID
        /// </summary>
        /// <returns></returns>
        public static void DeleteMangelbyID(string MangelID)
        {
            // Deletes by the Mangel's own id; DeleteMangelbyBegehungsID removes all Mängel of a
            // Begehung instead.
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@ID", MangelID, SqlDbType.Int);

            Global.DAL.sendStatement(NordeTro.BLL.Zugriff.clsSQLBefehle.DeleteMangelbyID, aParameterCollection);
        }

        /// <summary>
        /// Delete Mangel by BegehungsID
        /// </summary>
        /// <returns></returns>
        public static void DeleteMangelbyBegehungsID(string BegehungsID)
        {
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // The Begehung id is bound under @ID. Begehungen.DeleteBegehungbyID calls this right
            // after deleting the Begehung itself.
            aParameterCollection.Add("@ID", BegehungsID, SqlDbType.Int);

            Global.DAL.sendStatement(NordeTro.BLL.Zugriff.clsSQLBefehle.DeleteMangelbyBegehungsID, aParameterCollection);
        }

        /// <summary>
        ///  Update Mangel by MangelID
        /// </summary>
        /// <returns></returns>
        public static void UpdateMangelbyID(string MangelID, string MangeltypID, string MangelartID, string Mangeltext, string Vorschlagtext, string StatusID, string BegehungsID, string Ort, string Fristende, string Unverzueglich)
        {
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // @ID selects the Mangel to change; the other parameters mirror AddMangel with the
            // same SQL types.
            aParameterCollection.Add("@ID", MangelID, SqlDbType.Int);
            aParameterCollection.Add("@MangeltypID", MangeltypID, SqlDbType.Int);
            aParameterCollection.Add("@Mangeltext", Mangeltext, SqlDbType.VarChar);
            aParameterCollection.Add("@Vorschlagtext", Vorschlagtext, SqlDbType.VarChar);
            aParameterCollection.Add("@MangelstatusID", StatusID, SqlDbType.Int);
            aParameterCollection.Add("@BegehungID", BegehungsID, SqlDbType.Int);
            aParameterCollection.Add("@MangelartID", MangelartID, SqlDbType.Int);
            aParameterCollection.Add("@Fristende", Fristende, SqlDbType.Date);
            aParameterCollection.Add("@Ort", Ort, SqlDbType.VarChar);
            aParameterCollection.Add("@Unverzueglich", Unverzueglich, SqlDbType.Bit);

            Global.DAL.sendStatement(NordeTro.BLL.Zugriff.clsSQLBefehle.UpdateMangelbyID, aParameterCollection);
        }

        /// <summary>
        ///  Update Foto MangelIDs
        /// </summary>
        /// <returns></returns>
        public static void UpdateFotoMangelIDs(string ID, string FotoID)
        {
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // ID is the Mangel the photo is linked to, and FotoID picks the photo row to change.
            aParameterCollection.Add("@ID", ID, SqlDbType.Int);
            // Only this photo is linked, and only while it still waits under -1.
            aParameterCollection.Add("@FotoID", FotoID, SqlDbType.Int);
            Global.DAL.sendStatement(NordeTro.BLL.Zugriff.clsSQLBefehle.UpdateFotoMangelIDs, aParameterCollection);
        }

        /// <summary>
        /// Delete MangelFoto by ID
        /// </summary>
        /// <returns></returns>
        public static void DeleteMangelFotobyID(string ID)
        {
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // Deletes a single photo by the photo's own id, not by its Mangel.
            aParameterCollection.Add("@ID", ID, SqlDbType.Int);

            Global.DAL.sendStatement(NordeTro.BLL.Zugriff.clsSQLBefehle.DeleteMangelFotobyID, aParameterCollection);
        }
    }
}
