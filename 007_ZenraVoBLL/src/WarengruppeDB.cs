/*
 * Loads the whole product group tree from the database and writes changes to single groups,
 * keeping the in-memory tree in step with each write. GetWarengruppen reads all groups and all
 * attribute links in two queries and builds the tree in memory by recursion from the root rows;
 * GetWarengruppe relies on it. Each write method sends its statement first and then changes the
 * passed Warengruppe, whose setters raise Changed. The delete check and the delete itself work on
 * the group together with its whole subtree, using ChildsRek.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Liest den Warengruppenbaum (TBL_WARENGRUPPEN mit TBL_WARENGRUPPEN_ATTRIBUTE) und schreibt Warengruppen.
    /// </summary>
    public class WarengruppeDB
    {
        private DataAccessSQLClient dal = null;

        public WarengruppeDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        /// <summary>
        /// Baut alle Warengruppen mit Parent/Childs auf; das Ergebnis enthält jede Warengruppe, nicht nur
        /// die obersten.
        /// </summary>
        public WarengruppeDictionary GetWarengruppen()
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // Both tables are read once and filtered in memory with DataTable.Select, so building
            // the tree takes two database round trips whatever its size.
            DataTable dt = dal.getDataTable("SELECT ID, ParentID, Name, Kennung, Aktiv, Nutzungsdauer, GWG FROM TBL_WARENGRUPPEN ORDER BY Name", param);
            DataTable dtAttribute = dal.getDataTable("SELECT a.WarengruppenID, b.Code FROM TBL_WARENGRUPPEN_ATTRIBUTE a JOIN TBL_ATTRIBUTE b ON a.AttributID = b.ID", param);
            WarengruppeDictionary result = new WarengruppeDictionary();
            // Only rows with a null ParentID start the recursion; a row is loaded only if its
            // chain of parents reaches such a root.
            foreach (DataRow row in dt.Select("ParentID IS NULL"))
                addRek(result, null, row, dt, dtAttribute);
            return result;
        }

        private void addRek(WarengruppeDictionary pResult, Warengruppe pParent, DataRow row, DataTable dt, DataTable dtAttribute)
        {
            int id = Convert.ToInt32(row["ID"]);
            List<string> attribute = new List<string>();
            // Attribute codes are found by filtering the preloaded link table on this ID; a group
            // without links gets an empty list, never null.
            foreach (DataRow attributRow in dtAttribute.Select("WarengruppenID = " + id)) attribute.Add(attributRow["Code"].ToString());
            // A null GWG is read as false and a null Nutzungsdauer as 0; Aktiv has no such
            // default.
            Warengruppe wg = new Warengruppe(id, row["Name"].ToString(), row["Kennung"].ToString(), Convert.ToBoolean(row["Aktiv"]), pParent,
                new WarengruppeDictionary(), attribute, row["GWG"] != DBNull.Value && Convert.ToBoolean(row["GWG"]),
                row["Nutzungsdauer"] == DBNull.Value ? 0 : Convert.ToInt32(row["Nutzungsdauer"]));
            // The group is put into its parent's Childs and into the flat result before its own
            // children are built, so the children created in the recursion can be attached to it.
            if (pParent != null) pParent.Childs.Add(id, wg);
            pResult.Add(id, wg);
            foreach (DataRow child in dt.Select("ParentID = " + id))
                addRek(pResult, wg, child, dt, dtAttribute);
        }

        /// <summary>Die Warengruppe zur ID (mit ihrem Platz im Baum), null wenn es sie nicht gibt.</summary>
        public Warengruppe GetWarengruppe(int pID)
        {
            // Rebuilds the whole tree on every call and then picks the group by ID, so its Parent
            // and Childs are set just as in GetWarengruppen.
            return GetWarengruppen()[pID];
        }

        public string GetWarengruppenTimeStamp()
        {
            return TimeStamp.Read(dal, "TBL_WARENGRUPPEN");
        }

        public Warengruppe insertWarengruppe(Warengruppe pParent, string pBezeichnung, string pCode, int pNutzungsdauer, bool pGWG, bool pAktiv)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // A null parent is sent as a null value, so the new group is stored at the top level;
            // the cast to object lets both branches share one type.
            param.Add("@ParentID", pParent == null ? null : (object)pParent.ID, SqlDbType.Int);
            param.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            param.Add("@Kennung", pCode, SqlDbType.VarChar);
            param.Add("@Nutzungsdauer", pNutzungsdauer, SqlDbType.Int);
            param.Add("@GWG", pGWG, SqlDbType.Bit);
            param.Add("@Aktiv", pAktiv, SqlDbType.Bit);
            // The procedure's return value is taken as the new ID. The in-memory object is then
            // built from the arguments, with no attributes, instead of being read back.
            int id = Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_addWarengruppe", param));
            Warengruppe wg = new Warengruppe(id, pBezeichnung, pCode, pAktiv, pParent, new WarengruppeDictionary(), new List<string>(), pGWG, pNutzungsdauer);
            // Only the parent's Childs is updated; a dictionary of all groups held by the caller
            // does not get the new group from here.
            if (pParent != null) pParent.Childs.Add(id, wg);
            return wg;
        }

        private void updateSpalte(Warengruppe pWarengruppe, string pSpalte, object pWert, SqlDbType pTyp)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pWarengruppe.ID, SqlDbType.Int);
            param.Add("@WERT", pWert, pTyp);
            // The column name becomes part of the SQL text, so only the fixed column names from
            // the methods below are passed; the value itself is bound as @WERT.
            dal.sendStatement("UPDATE TBL_WARENGRUPPEN SET " + pSpalte + " = @WERT WHERE ID = @ID", param);
        }

        public void updateBezeichnung(Warengruppe pWarengruppe, string pBezeichnung)
        {
            updateSpalte(pWarengruppe, "Name", pBezeichnung, SqlDbType.VarChar);
            // The object is changed only after the statement has run, so an update that throws
            // leaves it as it was.
            pWarengruppe.Bezeichnung = pBezeichnung;
        }

        public void updateCode(Warengruppe pWarengruppe, string pCode)
        {
            updateSpalte(pWarengruppe, "Kennung", pCode, SqlDbType.VarChar);
            pWarengruppe.Code = pCode;
        }

        public void updateNutzungsdauer(Warengruppe pWarengruppe, int pNutzungsdauer)
        {
            updateSpalte(pWarengruppe, "Nutzungsdauer", pNutzungsdauer, SqlDbType.Int);
            pWarengruppe.Nutzungsdauer = pNutzungsdauer;
        }

        public void updateGWGStatus(Warengruppe pWarengruppe, bool pGWG)
        {
            updateSpalte(pWarengruppe, "GWG", pGWG, SqlDbType.Bit);
            pWarengruppe.isGWG = pGWG;
        }

        public void updateAktivStatus(Warengruppe pWarengruppe, bool pAktiv)
        {
            updateSpalte(pWarengruppe, "Aktiv", pAktiv, SqlDbType.Bit);
            pWarengruppe.Aktiv = pAktiv;
        }

        /// <summary>Hängt die Warengruppe unter pParent (null: oberste Ebene), in der Datenbank und im Baum.</summary>
        public void assignParent(Warengruppe pWarengruppe, Warengruppe pParent)
        {
            // The database is written first. Then the group is taken out of its old parent's
            // Childs, its Parent is set, and it is added to the new parent's Childs. A null
            // pParent leaves it without a parent, as a top-level group.
            updateSpalte(pWarengruppe, "ParentID", pParent == null ? null : (object)pParent.ID, SqlDbType.Int);
            if (pWarengruppe.Parent != null) pWarengruppe.Parent.Childs.Remove(pWarengruppe.ID);
            pWarengruppe.Parent = pParent;
            if (pParent != null) pParent.Childs.Add(pWarengruppe.ID, pWarengruppe);
        }

        /// <summary>Löschbar, wenn weder die Warengruppe noch eine Unterwarengruppe Inventar hat.</summary>
        public bool Deletable(Warengruppe pWarengruppe)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // ChildsRek includes the group itself, so the IN list covers the group and every
            // descendant; for group 4 with child 7, the inventory of 4 and 7 is counted.
            string sql = "SELECT COUNT(ID) FROM TBL_INVENTAR WHERE WarengruppenID IN (" + pWarengruppe.ChildsRek.GetCSV() + ")";
            return Convert.ToInt32(dal.getScalar(sql, param)) == 0;
        }

        /// <summary>Löscht die Warengruppe mit allen Unterwarengruppen aus der Datenbank und aus pWarengruppen.</summary>
        public bool deleteWarengruppe(WarengruppeDictionary pWarengruppen, Warengruppe pWarengruppe)
        {
            // For each group in the subtree, the attribute links are deleted before the group row,
            // and the group is also removed from pWarengruppen when that is given.
            foreach (Warengruppe wg in pWarengruppe.ChildsRek.ValuesSorted)
            {
                DataAccessParameterCollection param = new DataAccessParameterCollection();
                param.Add("@ID", wg.ID, SqlDbType.Int);
                dal.sendStatement("DELETE FROM TBL_WARENGRUPPEN_ATTRIBUTE WHERE WarengruppenID = @ID", param);
                param.Add("@ID", wg.ID, SqlDbType.Int);
                dal.sendStatement("DELETE FROM TBL_WARENGRUPPEN where ID = @ID", param);
                if (pWarengruppen != null) pWarengruppen.Remove(wg.ID);
            }
            // Only the top group has to be unlinked from its parent, because the descendants go
            // with it. The method returns true whenever it runs to the end.
            if (pWarengruppe.Parent != null) pWarengruppe.Parent.Childs.Remove(pWarengruppe.ID);
            return true;
        }

        private Dictionary<int, string> getPersonalgruppen(int pWarengruppenID, string pSpalte)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@WGID", pWarengruppenID, SqlDbType.Int);
            // pSpalte becomes part of the SQL text and names the flag column that is tested for 1;
            // it is called only with IsDefault or Dispatcher.
            DataTable dt = dal.getDataTable("SELECT pTBL_PERSONALGRUPPEN.ID, pTBL_PERSONALGRUPPEN.Bezeichnung FROM TBL_WARENGRUPPEN_PERSONALGRUPPEN INNER JOIN pTBL_PERSONALGRUPPEN ON TBL_WARENGRUPPEN_PERSONALGRUPPEN.PersonalgruppenID = pTBL_PERSONALGRUPPEN.ID WHERE TBL_WARENGRUPPEN_PERSONALGRUPPEN.WarengruppenID = @WGID AND TBL_WARENGRUPPEN_PERSONALGRUPPEN." + pSpalte + " = 1", param);
            Dictionary<int, string> result = new Dictionary<int, string>();
            foreach (DataRow row in dt.Rows)
                if (!result.ContainsKey(Convert.ToInt32(row["ID"]))) result.Add(Convert.ToInt32(row["ID"]), row["Bezeichnung"].ToString());
            return result;
        }

        /// <summary>Die als Standard zugeordneten Personalgruppen der Warengruppe (ID, Bezeichnung).</summary>
        public Dictionary<int, string> getDefaultPersonalGruppe(int pWarengruppenID)
        {
            return getPersonalgruppen(pWarengruppenID, "IsDefault");
        }

        /// <summary>Die als Dispatcher zugeordneten Personalgruppen der Warengruppe (ID, Bezeichnung).</summary>
        public Dictionary<int, string> getDispatcherPersonalGruppe(int pWarengruppenID)
        {
            return getPersonalgruppen(pWarengruppenID, "Dispatcher");
        }
    }
}
