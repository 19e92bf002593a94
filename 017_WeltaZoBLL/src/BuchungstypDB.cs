/*
 * Wraps the SQL for reading, adding, changing and deleting booking types through a
 * DataAccessSQLClient, passing every value as a parameter. isBuchungstypUsed and existsBuchungstyp
 * are the checks for deleting and for naming; the write methods do not run them themselves.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace WeltaZo.BLL
{
    /// <summary>
    /// Data access for the booking types (bTBL_BUCHUNGSTYPEN), as the admin screens of the booking
    /// module use it.
    /// </summary>
    public class BuchungstypDB
    {
        public DataAccessSQLClient Dal;

        public BuchungstypDB(DataAccessSQLClient pDal)
        {
            this.Dal = pDal;
        }

        public DataTable GetBuchungstypen_Datatable()
        {
            // Rows come back sorted by name.
            string sqlStr = "Select ID, Buchungstyp, MaximalePositionen, FelddefinitionsID from bTBL_BUCHUNGSTYPEN ORDER BY Buchungstyp";
            return Dal.getDataTable(sqlStr, new DataAccessParameterCollection());
        }

        /// <summary>
        /// A type is in use while a booking or a company price refers to it.
        /// </summary>
        public bool isBuchungstypUsed(int pID)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            // Both counts are added in one query: one booking plus two company prices gives 3, and
            // any positive total means the type is in use.
            string sqlStr = "Select (Select count(ID) from bTBL_Buchungen where BuchungstypID = @ID) + (Select count(*) from bTBL_FIRMEN_PREISE where BuchungstypID = @ID)";
            dpc.Add("@ID", pID, SqlDbType.Int);
            return Convert.ToInt32(Dal.getScalar(sqlStr, dpc)) > 0;
        }

        public void deleteBuchungstyp(int pID)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            dpc.Add("@ID", pID, SqlDbType.Int);
            // Deletes by ID alone, without calling isBuchungstypUsed.
            Dal.ExecuteNonQuery("DELETE FROM bTBL_BUCHUNGSTYPEN WHERE ID = @ID", dpc);
        }

        public void addBuchungstyp(string pName, int? pMaximalePositionen, int? pFelddefinitionsID)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            dpc.Add("@Name", pName, SqlDbType.VarChar);
            // MaximalePositionen and FelddefinitionsID are optional and passed on as given.
            dpc.Add("@MaxPos", pMaximalePositionen, SqlDbType.Int);
            dpc.Add("@FeldID", pFelddefinitionsID, SqlDbType.Int);
            Dal.ExecuteNonQuery("INSERT INTO bTBL_BUCHUNGSTYPEN (Buchungstyp, MaximalePositionen, FelddefinitionsID) VALUES (@Name, @MaxPos, @FeldID)", dpc);
        }

        public void updateBuchungstyp(int pID, string pName, int? pMaximalePositionen, int? pFelddefinitionsID)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            dpc.Add("@ID", pID, SqlDbType.Int);
            dpc.Add("@Name", pName, SqlDbType.VarChar);
            dpc.Add("@MaxPos", pMaximalePositionen, SqlDbType.Int);
            dpc.Add("@FeldID", pFelddefinitionsID, SqlDbType.Int);
            Dal.ExecuteNonQuery("UPDATE bTBL_BUCHUNGSTYPEN SET Buchungstyp = @Name, MaximalePositionen = @MaxPos, FelddefinitionsID = @FeldID WHERE ID = @ID", dpc);
        }

        /// <summary>
        /// Whether another type already has this name; the type with ID pID_to_supress (-1 for a
        /// new one) does not count.
        /// </summary>
        public bool existsBuchungstyp(string pName, int pID_to_supress)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            dpc.Add("@Name", pName, SqlDbType.VarChar);
            dpc.Add("@ID", pID_to_supress, SqlDbType.Int);
            // Renaming type 5 to a name that only type 5 has counts 0 and returns false. For a new
            // type, -1 is passed, so every row with that name counts.
            return Convert.ToInt32(Dal.getScalar("Select count(ID) from bTBL_BUCHUNGSTYPEN where Buchungstyp = @Name AND ID <> @ID", dpc)) > 0;
        }
    }
}
