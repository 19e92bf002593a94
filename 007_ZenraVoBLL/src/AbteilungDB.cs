/*
 * Data access for the department tree in TBL_ABTEILUNGEN. The tree is read in one query and linked
 * in memory by recursion from the root rows. The write methods first change the database and then
 * apply the same change to the passed Abteilung objects and their Childs collections. Deleting
 * works bottom-up through the tree, and the helper zaehlt backs the usage checks against inventory
 * and consumption bookings.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Liest den Abteilungsbaum (TBL_ABTEILUNGEN) und schreibt Abteilungen.
    /// </summary>
    public class AbteilungDB
    {
        private DataAccessSQLClient dal = null;

        public AbteilungDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        /// <summary>Alle Abteilungen mit Parent/Childs; das Ergebnis enthält jede Abteilung.</summary>
        public AbteilungCollection GetAbteilungen()
        {
            // One query loads every row; the tree is then built from this DataTable with Select,
            // without any further database calls.
            DataTable dt = dal.getDataTable("SELECT ID, ParentID, Name, Kuerzel, Aktiv FROM TBL_ABTEILUNGEN ORDER BY Name", new DataAccessParameterCollection());
            AbteilungCollection result = new AbteilungCollection();
            // Only rows without ParentID start a branch, so a row is added only if its chain of
            // ParentIDs reaches such a root row.
            foreach (DataRow row in dt.Select("ParentID IS NULL"))
                addRek(result, null, row, dt);
            return result;
        }

        /// <summary>
        /// Creates the department, links it to its parent's Childs and to the flat result, then
        /// recurses into the rows naming it as ParentID. Each department therefore appears both in
        /// its parent's Childs and in pResult.
        /// </summary>
        private void addRek(AbteilungCollection pResult, Abteilung pParent, DataRow row, DataTable dt)
        {
            int id = Convert.ToInt32(row["ID"]);
            Abteilung ab = new Abteilung(id, row["Name"].ToString(), row["Kuerzel"] == DBNull.Value ? null : row["Kuerzel"].ToString(), Convert.ToBoolean(row["Aktiv"]), pParent, new AbteilungCollection());
            if (pParent != null) pParent.Childs.Add(id, ab);
            pResult.Add(id, ab);
            foreach (DataRow child in dt.Select("ParentID = " + id))
                addRek(pResult, ab, child, dt);
        }

        /// <summary>Die Abteilung zur ID (mit ihrem Platz im Baum), null wenn es sie nicht gibt.</summary>
        public Abteilung GetAbteilung(int pID)
        {
            // Builds the whole tree on every call and then looks up the one ID, so the returned
            // object has its complete ancestors and descendants.
            return GetAbteilungen()[pID];
        }

        public string GetAbteilungenTimeStamp()
        {
            return TimeStamp.Read(dal, "TBL_ABTEILUNGEN");
        }

        public void updateStatus(Abteilung pAbteilung, bool pAktiv)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@Aktiv", pAktiv, SqlDbType.Bit);
            param.Add("@AbteilungID", pAbteilung.ID, SqlDbType.Int);
            // The database is written first and the in-memory flag is set afterwards; that setter
            // raises Changed only if the flag really changes.
            dal.sendStatement("UPDATE TBL_ABTEILUNGEN SET AKTIV=@Aktiv where ID = @AbteilungID", param);
            pAbteilung.Aktiv = pAktiv;
        }

        /// <summary>Hängt die Abteilung unter pParent (null: oberste Ebene), in der Datenbank und im Baum.</summary>
        public void assignParent(Abteilung pAbteilung, Abteilung pParent)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pAbteilung.ID, SqlDbType.Int);
            param.Add("@ParentID", pParent == null ? null : (object)pParent.ID, SqlDbType.Int);
            dal.sendStatement("UPDATE TBL_ABTEILUNGEN SET ParentID = @ParentID WHERE ID = @ID", param);
            // Moves the object in memory in three steps: remove it from the old parent's Childs,
            // set Parent (which raises Changed), then add it to the new parent's Childs. A
            // top-level collection passed in elsewhere is not touched.
            if (pAbteilung.Parent != null) pAbteilung.Parent.Childs.Remove(pAbteilung.ID);
            pAbteilung.Parent = pParent;
            if (pParent != null) pParent.Childs.Add(pAbteilung.ID, pAbteilung);
        }

        private bool zaehlt(string pSql, Abteilung pAbteilung)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pAbteilung.ID, SqlDbType.Int);
            return Convert.ToInt32(dal.getScalar(pSql, param)) > 0;
        }

        /// <summary>Ist der Abteilung Inventar zugeordnet?</summary>
        public bool checkOnInventory(Abteilung pAbteilung)
        {
            return zaehlt("SELECT COUNT(ID) FROM TBL_INVENTAR WHERE AbteilungsID = @ID", pAbteilung);
        }

        /// <summary>Gibt es Verbrauchsbuchungen auf die Abteilung?</summary>
        public bool checkOnVerbrauch(Abteilung pAbteilung)
        {
            return zaehlt("SELECT COUNT(Id) FROM TBL_VERBRAUCH WHERE AbteilungsId = @ID", pAbteilung);
        }

        /// <summary>Löscht die Abteilung mit allen Unterabteilungen aus der Datenbank und aus pAbteilungen.</summary>
        public void deleteAbteilung(AbteilungCollection pAbteilungen, Abteilung pAbteilung)
        {
            // Recurses into the children first, so every department row is deleted only after all
            // rows below it are deleted.
            foreach (Abteilung child in pAbteilung.Childs.ValuesSorted)
                deleteAbteilung(pAbteilungen, child);
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pAbteilung.ID, SqlDbType.Int);
            dal.sendStatement("DELETE FROM TBL_ABTEILUNGEN WHERE ID = @ID", param);
            if (pAbteilung.Parent != null) pAbteilung.Parent.Childs.Remove(pAbteilung.ID);
            // Passing null for pAbteilungen, as the single-argument overload does, removes the
            // department only from the database and from its parent's Childs.
            if (pAbteilungen != null) pAbteilungen.Remove(pAbteilung.ID);
        }

        public void deleteAbteilung(Abteilung pAbteilung)
        {
            deleteAbteilung(null, pAbteilung);
        }
    }
}
