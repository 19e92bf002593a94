/*
 * Maps usage types onto TBL_NUTZUNGSARTEN, with their name, active flag and an interval in minutes
 * where NULL is read as 0. Get loads every row into a NutzungsartDictionary, and
 * getAllNutzungsarten builds on it. The check and clean-up methods count or reset rows in
 * TBL_OBJEKTE and TBL_NUTZUNGSARTEN_MASKEN through the shared zaehle helper, so callers can decide
 * whether a delete is allowed before calling deleteNutzungsart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Liest und schreibt Nutzungsarten (TBL_NUTZUNGSARTEN). Das Intervall ist in Minuten; Objekte
    /// (TBL_OBJEKTE) können ein eigenes Intervall haben.
    /// </summary>
    public class NutzungsartDB
    {
        private DataAccessSQLClient dal = null;

        public NutzungsartDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        /// <summary>Alle Nutzungsarten, aktive und inaktive.</summary>
        public NutzungsartDictionary Get()
        {
            NutzungsartDictionary result = new NutzungsartDictionary();
            foreach (DataRow row in dal.getDataTable("SELECT ID, Name, Aktiv, Intervall FROM TBL_NUTZUNGSARTEN ORDER BY Name", new DataAccessParameterCollection()).Rows)
            {
                // A NULL interval becomes 0, the same value used for "no interval" elsewhere.
                Nutzungsart n = new Nutzungsart(Convert.ToInt32(row["ID"]), row["Name"].ToString(), Convert.ToBoolean(row["Aktiv"]), row["Intervall"] == DBNull.Value ? 0 : Convert.ToInt32(row["Intervall"]));
                result.Add(n.ID, n);
            }
            return result;
        }

        /// <summary>Liest die Nutzungsarten neu, nach Bezeichnung sortiert.</summary>
        public List<Nutzungsart> getAllNutzungsarten()
        {
            // Every call runs the query again through Get, so the list reflects the database at
            // that moment.
            return Get().ValuesSorted;
        }

        public string GetNutzungsartenTimeStamp()
        {
            return TimeStamp.Read(dal, "TBL_NUTZUNGSARTEN");
        }

        public Nutzungsart addNutzungsart(string pBezeichnung, bool pAktiv, int pIntervall)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@NAME", pBezeichnung, SqlDbType.VarChar);
            param.Add("@AKTIV", pAktiv, SqlDbType.Bit);
            param.Add("@INTERVALL", pIntervall, SqlDbType.Int);
            // OUTPUT INSERTED.ID returns the new key in the same statement. The interval is stored
            // exactly as given, so 0 is saved as 0, not as NULL.
            int id = Convert.ToInt32(dal.getScalarAllowNullParams("INSERT INTO TBL_NUTZUNGSARTEN (Name, Aktiv, Intervall) OUTPUT INSERTED.ID VALUES (@NAME, @AKTIV, @INTERVALL)", param));
            return new Nutzungsart(id, pBezeichnung, pAktiv, pIntervall);
        }

        /// <summary>Schreibt die Werte und übernimmt sie in pNutzungsart, das zurückgegeben wird.</summary>
        public Nutzungsart updateNutzungsart(int pID, string pBezeichnung, bool pAktiv, int pIntervall, Nutzungsart pNutzungsart)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            param.Add("@NAME", pBezeichnung, SqlDbType.VarChar);
            param.Add("@AKTIV", pAktiv, SqlDbType.Bit);
            param.Add("@INTERVALL", pIntervall, SqlDbType.Int);
            // The row is chosen by pID. The values are then copied onto pNutzungsart without
            // checking that its ID matches pID.
            dal.sendStatement("UPDATE TBL_NUTZUNGSARTEN SET Name = @NAME, Aktiv = @AKTIV, Intervall = @INTERVALL WHERE ID = @ID", param);
            pNutzungsart.Bezeichnung = pBezeichnung;
            pNutzungsart.Aktiv = pAktiv;
            pNutzungsart.Intervall = pIntervall;
            return pNutzungsart;
        }

        private int zaehle(string pSql, int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            return Convert.ToInt32(dal.getScalar(pSql, param));
        }

        /// <summary>Löschbar, wenn kein Objekt die Nutzungsart hat.</summary>
        public bool deletable(int pID)
        {
            // Only objects are counted. Mask links are not, so ContainsMasken is a separate check.
            return zaehle("SELECT COUNT(ID) FROM TBL_OBJEKTE WHERE NutzungsartID = @ID", pID) == 0;
        }

        /// <summary>Sind der Nutzungsart Masken zugeordnet?</summary>
        public bool ContainsMasken(int pID)
        {
            return zaehle("SELECT COUNT(ID) FROM TBL_NUTZUNGSARTEN_MASKEN WHERE NutzungsartID = @ID", pID) > 0;
        }

        public void deleteNutzungsart(int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            // Deletes only the usage type row. Objects and mask links are left alone, so callers
            // check deletable and ContainsMasken first.
            dal.sendStatement("DELETE FROM TBL_NUTZUNGSARTEN WHERE ID = @ID", param);
        }

        /// <summary>Die Zahl der Objekte dieser Nutzungsart mit eigenem Intervall.</summary>
        public int getCountObjekteMitIntervallByNutzungsartID(int pID)
        {
            // Counts only objects whose own interval is not NULL, meaning objects that override
            // the usage type's interval.
            return zaehle("SELECT COUNT(ID) FROM TBL_OBJEKTE WHERE NutzungsartID = @ID AND Intervall IS NOT NULL", pID);
        }

        /// <summary>Entfernt das eigene Intervall der Objekte dieser Nutzungsart; dann gilt das der Nutzungsart.</summary>
        public void deleteObjektIntervallByNutzungsartID(int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            // Once the column is NULL, ObjektDB.getIntervall falls back to the usage type's
            // interval for these objects.
            dal.sendStatement("UPDATE TBL_OBJEKTE SET Intervall = NULL WHERE NutzungsartID = @ID", param);
        }
    }
}
