/*
 * Maps location definitions and their fields between database tables and StandortDefinition and
 * StandortDefinitionFeld objects, through the DataAccessSQLClient given to each builder. Reading a
 * definition also reads its fields through a new StandortDefinitionFeldBuilder, which costs one
 * extra query per definition. Inserts go through stored procedures whose return value is taken as
 * the new ID and then read back, so the returned object shows what is stored. Updates of
 * definitions write the database first and only then change the passed object. Deletes remove the
 * link rows in TBL_STANDORTTYPEN_FELDER before the main row.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Liest und schreibt Standortdefinitionen (TBL_STANDORTTYPEN, Bezeichnung über TBL_BEZEICHNUNGEN in
    /// Deutsch) mit ihren Feldern (TBL_STANDORTTYPEN_FELDER).
    /// </summary>
    public class StandortDefinitionBuilder
    {
        private DataAccessSQLClient dal = null;

        /// <summary>
        /// Names come only from TBL_BEZEICHNUNGEN rows whose SprachID belongs to the language named
        /// 'Deutsch', so a definition without such a label row is not returned. The query ends
        /// inside its WHERE clause, so callers extend it with AND conditions.
        /// </summary>
        private const string selectDefinition = "SELECT dbo.TBL_STANDORTTYPEN.ID, dbo.TBL_STANDORTTYPEN.CodeFlag, dbo.TBL_STANDORTTYPEN.Praefix, dbo.TBL_BEZEICHNUNGEN.Text AS BEZEICHNUNG FROM dbo.TBL_STANDORTTYPEN INNER JOIN dbo.TBL_BEZEICHNUNGEN ON dbo.TBL_STANDORTTYPEN.BezeichnungID = dbo.TBL_BEZEICHNUNGEN.ID WHERE (dbo.TBL_BEZEICHNUNGEN.SprachID = (SELECT ID FROM dbo.TBL_SPRACHEN WHERE (Name = 'Deutsch')))";

        public StandortDefinitionBuilder(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        private StandortDefinition toDefinition(DataRow row)
        {
            int id = Convert.ToInt32(row["ID"]);
            // Each call runs a further query for the fields of this definition; the ID is read
            // once and used both for the object and for that query.
            return new StandortDefinition(id, row["Praefix"].ToString(), row["BEZEICHNUNG"].ToString(), new StandortDefinitionFeldBuilder(dal).GetStandortDefinitionFelder(id), row["CodeFlag"].ToString());
        }

        public StandortDefinitionCollection GetStandortDefinitionen()
        {
            StandortDefinitionCollection result = new StandortDefinitionCollection();
            // The query has no parameters, so every definition with a German label is loaded, each
            // with its fields.
            foreach (DataRow row in dal.getDataTable(selectDefinition, new DataAccessParameterCollection()).Rows)
            {
                StandortDefinition def = toDefinition(row);
                result.Add(def.ID, def);
            }
            return result;
        }

        /// <summary>Die Standortdefinition zur ID, null wenn es sie nicht gibt.</summary>
        public StandortDefinition GetStandortDefinition(int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            // The ID condition is appended to the existing WHERE; if no row matches, the result is
            // null rather than an exception.
            DataTable dt = dal.getDataTable(selectDefinition + " AND (dbo.TBL_STANDORTTYPEN.ID = @ID)", param);
            return dt.Rows.Count > 0 ? toDefinition(dt.Rows[0]) : null;
        }

        /// <summary>Legt eine Standortdefinition ohne Felder an (CodeFlag 'S' fest, 'M' mobil).</summary>
        public StandortDefinition addStandortDefinition(char pCodeFlag, string pPraefix, int pBezeichnungID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // The char is sent as a one-character string.
            param.Add("@CodeFlag", pCodeFlag.ToString(), SqlDbType.VarChar);
            param.Add("@Praefix", pPraefix, SqlDbType.VarChar);
            param.Add("@BezeichnungID", pBezeichnungID, SqlDbType.Int);
            // The procedure's return value is converted to the new ID and read back through
            // GetStandortDefinition. The returned definition has no fields until they are linked
            // with addFeldToStandortDefinition. If pBezeichnungID refers to a label that is not in
            // German, the read-back returns null.
            return GetStandortDefinition(Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_addStandortDefinition", param)));
        }

        private void update(int pID, string pSql, string pWert)
        {
            // Shared by the three update methods: pSql must use @ID for the definition and @WERT
            // for the new value, and both are bound here.
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            param.Add("@WERT", pWert, SqlDbType.VarChar);
            dal.sendStatement(pSql, param);
        }

        public StandortDefinition updateBezeichnung(StandortDefinition pDefinition, string pBezeichnung)
        {
            // Changes the text of the label row the definition points to, not the definition row
            // itself; any other row that points at the same BezeichnungID shows the new text too.
            update(pDefinition.ID, "UPDATE TBL_BEZEICHNUNGEN SET Text = @WERT WHERE ID = (SELECT BezeichnungID FROM TBL_STANDORTTYPEN WHERE ID = @ID)", pBezeichnung);
            // Runs after the statement, so if sendStatement throws, the object keeps its old name.
            pDefinition.Bezeichnung = pBezeichnung;
            return pDefinition;
        }

        public StandortDefinition updatePraefix(StandortDefinition pDefinition, string pPraefix)
        {
            update(pDefinition.ID, "UPDATE TBL_STANDORTTYPEN SET Praefix = @WERT WHERE ID = @ID", pPraefix);
            pDefinition.Erkennungszeichen = pPraefix;
            return pDefinition;
        }

        public StandortDefinition updateCodeFlag(StandortDefinition pDefinition, string pCodeFlag)
        {
            update(pDefinition.ID, "UPDATE TBL_STANDORTTYPEN SET CodeFlag = @WERT WHERE ID = @ID", pCodeFlag);
            pDefinition.CodeFlag = pCodeFlag;
            return pDefinition;
        }

        /// <summary>Löscht die Standortdefinition mit ihren Feldzuordnungen.</summary>
        public void deleteStandortDefinition(int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            // The link rows go first so that no TBL_STANDORTTYPEN_FELDER row is left pointing at
            // the removed definition; the field rows in TBL_STANDORTFELDER themselves stay.
            dal.sendStatement("DELETE FROM TBL_STANDORTTYPEN_FELDER WHERE TypID = @ID", param);
            param.Add("@ID", pID, SqlDbType.Int);
            dal.sendStatement("DELETE FROM TBL_STANDORTTYPEN WHERE ID = @ID", param);
        }
    }

    /// <summary>
    /// Liest und schreibt die Felder (Ebenen) der Standortdefinitionen (TBL_STANDORTFELDER).
    /// </summary>
    public class StandortDefinitionFeldBuilder
    {
        private DataAccessSQLClient dal = null;

        /// <summary>
        /// Unlike selectDefinition, it has no language filter and no WHERE. It ends with a space,
        /// so callers can append either a WHERE or a further JOIN directly.
        /// </summary>
        private const string selectFeld = "SELECT dbo.TBL_STANDORTFELDER.ID, dbo.TBL_STANDORTFELDER.IndexStart, dbo.TBL_STANDORTFELDER.IndexLaenge, dbo.TBL_BEZEICHNUNGEN.Text AS BEZEICHNUNG FROM dbo.TBL_STANDORTFELDER INNER JOIN dbo.TBL_BEZEICHNUNGEN ON dbo.TBL_STANDORTFELDER.BezeichnungID = dbo.TBL_BEZEICHNUNGEN.ID ";

        public StandortDefinitionFeldBuilder(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        private static StandortDefinitionFeld toFeld(DataRow row)
        {
            // Column lookup in a DataRow ignores case, so INDEXSTART and INDEXLAENGE match the
            // IndexStart and IndexLaenge columns of the query.
            return new StandortDefinitionFeld(Convert.ToInt32(row["ID"]), row["BEZEICHNUNG"].ToString(), Convert.ToInt32(row["INDEXSTART"]), Convert.ToInt32(row["INDEXLAENGE"]));
        }

        /// <summary>Das Feld zur ID, null wenn es es nicht gibt.</summary>
        public StandortDefinitionFeld GetStandortDefinitionFeld(int pFeldID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pFeldID, SqlDbType.Int);
            DataTable dt = dal.getDataTable(selectFeld + "WHERE dbo.TBL_STANDORTFELDER.ID = @ID", param);
            return dt.Rows.Count > 0 ? toFeld(dt.Rows[0]) : null;
        }

        /// <summary>Die Felder einer Standortdefinition, nach IndexStart geordnet.</summary>
        public StandortDefinitionFeldCollection GetStandortDefinitionFelder(int pTypID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@TYPID", pTypID, SqlDbType.Int);
            StandortDefinitionFeldCollection result = new StandortDefinitionFeldCollection();
            // The join through the link table returns only the fields assigned to pTypID, in
            // ascending IndexStart; fields starting at 5, 0 and 2 come back as 0, 2, 5.
            foreach (DataRow row in dal.getDataTable(selectFeld + "INNER JOIN dbo.TBL_STANDORTTYPEN_FELDER ON dbo.TBL_STANDORTFELDER.ID = dbo.TBL_STANDORTTYPEN_FELDER.FeldID WHERE dbo.TBL_STANDORTTYPEN_FELDER.TypID = @TYPID ORDER BY dbo.TBL_STANDORTFELDER.IndexStart", param).Rows)
                result.Add(toFeld(row));
            return result;
        }

        public StandortDefinitionFeld addStandortFeld(int pIndexStart, int pIndexLaenge, int pBezeichnungID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@IndexStart", pIndexStart, SqlDbType.Int);
            param.Add("@IndexLaenge", pIndexLaenge, SqlDbType.Int);
            param.Add("@BezeichnungID", pBezeichnungID, SqlDbType.Int);
            // Creates a field that belongs to no definition yet; it is linked later with
            // addFeldToStandortDefinition. The new ID is the procedure's return value, and the
            // field is read back by that ID.
            return GetStandortDefinitionFeld(Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_addStandortFeld", param)));
        }

        public void addFeldToStandortDefinition(int pTypID, int pFeldID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@TYPID", pTypID, SqlDbType.Int);
            param.Add("@FELDID", pFeldID, SqlDbType.Int);
            // Writes only the link row; a StandortDefinition already loaded does not see the new
            // field until it is read again.
            dal.sendStatement("INSERT INTO TBL_STANDORTTYPEN_FELDER (TypID, FeldID) VALUES (@TYPID, @FELDID)", param);
        }

        public int getBezeichnungByFeldID(int pFeldID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pFeldID, SqlDbType.Int);
            // Returns the label ID, not the label text.
            return Convert.ToInt32(dal.getScalar("SELECT BezeichnungID FROM TBL_STANDORTFELDER WHERE ID = @ID", param));
        }

        public StandortDefinitionFeld updateDefinitionFeld(StandortDefinitionFeld pFeld, int pIndexStart, int pIndexLaenge, int pBezeichnungID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pFeld.ID, SqlDbType.Int);
            param.Add("@IndexStart", pIndexStart, SqlDbType.Int);
            param.Add("@IndexLaenge", pIndexLaenge, SqlDbType.Int);
            param.Add("@BezeichnungID", pBezeichnungID, SqlDbType.Int);
            dal.sendStatement("UPDATE TBL_STANDORTFELDER SET IndexStart = @IndexStart, IndexLaenge = @IndexLaenge, BezeichnungID = @BezeichnungID WHERE ID = @ID", param);
            // Returns a newly read object. pFeld itself keeps its old IndexStart, IndexLaenge and
            // label, unlike the definition update methods, which change the passed object.
            return GetStandortDefinitionFeld(pFeld.ID);
        }

        /// <summary>Löscht das Feld mit seinen Zuordnungen zu Standortdefinitionen.</summary>
        public void deleteStandortDefinitionFeld(int pFeldID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pFeldID, SqlDbType.Int);
            // Link rows go first, so no definition still refers to the field when its row is
            // removed.
            dal.sendStatement("DELETE FROM TBL_STANDORTTYPEN_FELDER WHERE FeldID = @ID", param);
            param.Add("@ID", pFeldID, SqlDbType.Int);
            dal.sendStatement("DELETE FROM TBL_STANDORTFELDER WHERE ID = @ID", param);
        }
    }
}
