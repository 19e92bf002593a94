/*
 * Covers fire inspections (Brandschau): the data types for a definition, its text blocks and an
 * inspection, and two data access classes. BrandschauDB reads an inspection with its steps and,
 * when a definition ID is set, the definition through BrandschauDefinitionDB.
 * BrandschauDefinitionDB creates and changes definitions, copies template texts from
 * TBL_BRANDSCHAUTEXTE into a definition, and handles the linked statements in TBL_STELLUNGNAME.
 * Lookups that return an ID go through int.TryParse, so an empty result leads to null instead of
 * an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>Ein Textbaustein einer Brandschaudefinition (Überschrift aus TBL_BRANDSCHAUTEXTE, Text der Definition).</summary>
    public class BrandschauText
    {
        private int id;
        private string header;
        /// <summary>
        /// Holds the text stored with the definition, which AssignTextToDefinition copies from the
        /// template. It can therefore differ from the template text in TBL_BRANDSCHAUTEXTE.
        /// </summary>
        private string text;

        public BrandschauText(int pID, string pHeader, string pText)
        {
            id = pID;
            header = pHeader;
            text = pText;
        }

        public int ID { get { return id; } }
        public string Header { get { return header; } }
        public string Text { get { return text; } set { text = value; } }
    }

    /// <summary>Die Brandschaudefinition eines Objekts: Hinweise, Intervall (Minuten) und Textbausteine.</summary>
    public class BrandschauDefinition
    {
        private int id;
        private string hinweise;
        /// <summary>
        /// Null when the Intervall column is DBNull.
        /// </summary>
        private int? intervall;
        private List<BrandschauText> texte;

        public BrandschauDefinition(int pID, string pHinweise, int? pIntervall, List<BrandschauText> pTexte)
        {
            id = pID;
            hinweise = pHinweise;
            intervall = pIntervall;
            texte = pTexte;
        }

        public int ID { get { return id; } }
        public string Hinweise { get { return hinweise; } }
        public int? Intervall { get { return intervall; } }
        public List<BrandschauText> Texte { get { return texte; } }
    }

    /// <summary>Eine durchgeführte Brandschau mit Ergebnis (1 = ohne Auflagen) und ihren Schritten.</summary>
    public class Brandschau
    {
        private int id;
        /// <summary>
        /// A DBNull Ergebnis in the database is stored here as 0.
        /// </summary>
        private int ergebnis;
        /// <summary>
        /// Null when the inspection row has no BrandschauDefinitionID or the referenced definition
        /// is not found.
        /// </summary>
        private BrandschauDefinition definition;
        private List<BrandschauSchritt> schritte;

        public Brandschau(int pID, int pErgebnis, BrandschauDefinition pDefinition, List<BrandschauSchritt> pSchritte)
        {
            id = pID;
            ergebnis = pErgebnis;
            definition = pDefinition;
            schritte = pSchritte;
        }

        public int ID { get { return id; } }
        public int Ergebnis { get { return ergebnis; } }
        public BrandschauDefinition BrandschauDefinition { get { return definition; } }
        public List<BrandschauSchritt> Schritte { get { return schritte; } }
    }

    /// <summary>Liest Brandschauen (TBL_BRANDSCHAU) mit ihren Schritten (TBL_BRANDSCHAU_SCHRITTE).</summary>
    public class BrandschauDB
    {
        private DataAccessSQLClient dal = null;

        public BrandschauDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        public DataRow GetBrandschau_dataRow(int pBrandschauID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pBrandschauID, SqlDbType.Int);
            DataTable dt = dal.getDataTable("SELECT ID,ObjektID,BrandschauDefinitionID,Datum,Anlass,Ergebnis,DurchgefuehrtAm,DurchgefuehrtVon,Brandschaunummer FROM TBL_BRANDSCHAU WHERE ID = @ID", param);
            // Only the first row is used, and null is returned when there is none; GetBrandschau
            // depends on this null check.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>Die Brandschau mit Definition und Schritten, null wenn es sie nicht gibt.</summary>
        public Brandschau GetBrandschau(int pBrandschauID)
        {
            DataRow row = GetBrandschau_dataRow(pBrandschauID);
            if (row == null) return null;
            BrandschauDefinition definition = null;
            // The definition is optional, and a missing reference leaves definition null instead
            // of failing the whole read.
            if (row["BrandschauDefinitionID"] != DBNull.Value)
                definition = new BrandschauDefinitionDB(dal).GetDefinitionByID(Convert.ToInt32(row["BrandschauDefinitionID"]));
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pBrandschauID, SqlDbType.Int);
            List<BrandschauSchritt> schritte = new List<BrandschauSchritt>();
            // Steps are read in ID order. The flag columns go through Convert.ToBoolean, while
            // Bemerkung is taken through ToString, so DBNull becomes an empty string.
            foreach (DataRow schrittRow in dal.getDataTable("SELECT ID, BrandschauTextID, Ergebnis, Bemerkung, Baulich, Organisatorisch, Einsatzrelevant FROM TBL_BRANDSCHAU_SCHRITTE WHERE BrandschauID = @ID ORDER BY ID", param).Rows)
                schritte.Add(new BrandschauSchritt(Convert.ToInt32(schrittRow["ID"]), Convert.ToInt32(schrittRow["BrandschauTextID"]), Convert.ToBoolean(schrittRow["Ergebnis"]), schrittRow["Bemerkung"].ToString(),
                    Convert.ToBoolean(schrittRow["Baulich"]), Convert.ToBoolean(schrittRow["Organisatorisch"]), Convert.ToBoolean(schrittRow["Einsatzrelevant"])));
            return new Brandschau(pBrandschauID, row["Ergebnis"] == DBNull.Value ? 0 : Convert.ToInt32(row["Ergebnis"]), definition, schritte);
        }

        /// <summary>Die zuletzt durchgeführte Brandschau des Objekts, null ohne.</summary>
        public Brandschau getLatestBrandschau(Objekt pObjekt)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@OBJEKTID", pObjekt.ID, SqlDbType.Int);
            int id;
            // Only inspections with a DurchgefuehrtAm date count, and the newest one wins. If none
            // is found, TryParse fails and the result is null.
            return int.TryParse(dal.getScalar("SELECT TOP 1 ID FROM TBL_BRANDSCHAU WHERE ObjektID = @OBJEKTID AND DurchgefuehrtAm IS NOT NULL ORDER BY DurchgefuehrtAm DESC", param), out id) ? GetBrandschau(id) : null;
        }

        /// <summary>Der Text des Bausteins in der Definition.</summary>
        public string getTextByTextID(int pBrandschauDefinitionID, int pTextID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@BRANDSCHAUDEFINITIONID", pBrandschauDefinitionID, SqlDbType.Int);
            param.Add("@BRANDSCHAUTEXTID", pTextID, SqlDbType.Int);
            return dal.getScalar("SELECT TEXT FROM TBL_BRANDSCHAUDEFINITION_TEXTE WHERE BRANDSCHAUDEFINITIONID = @BRANDSCHAUDEFINITIONID AND BRANDSCHAUTEXTID = @BRANDSCHAUTEXTID", param);
        }

        /// <summary>Die Brandschaunummern ("laufende Nummer/Jahr") des Jahres von pDatum.</summary>
        public DataTable get_Brandschaunummern_In_Jahr(DateTime pDatum)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // For a date in year Y the pattern is "%/Y", which matches every number ending in
            // "/Y", such as "12/Y".
            param.Add("@MUSTER", "%/" + pDatum.Year, SqlDbType.VarChar);
            return dal.getDataTable("SELECT Brandschaunummer FROM TBL_BRANDSCHAU WHERE Brandschaunummer LIKE @MUSTER", param);
        }

        /// <summary>Die Nummer der Brandschau, von der aus nachgeschaut wird.</summary>
        public string getLast_wiedervorlagennummer(int pBrandschauID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pBrandschauID, SqlDbType.Int);
            // Returns the stored Brandschaunummer of exactly this inspection ID.
            return dal.getScalar("Select Brandschaunummer from TBL_BRANDSCHAU where ID = @ID", param);
        }
    }

    /// <summary>
    /// Brandschaudefinitionen (TBL_BRANDSCHAUDEFINITION) mit ihren Textbausteinen
    /// (TBL_BRANDSCHAUDEFINITION_TEXTE) und Stellungnahmen (TBL_STELLUNGNAME).
    /// </summary>
    public class BrandschauDefinitionDB
    {
        private DataAccessSQLClient dal = null;

        public BrandschauDefinitionDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        /// <summary>Die Definition zur ID mit ihren Texten, null wenn es sie nicht gibt.</summary>
        public BrandschauDefinition GetDefinitionByID(int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            DataTable dt = dal.getDataTable("SELECT * FROM TBL_BRANDSCHAUDEFINITION WHERE ID = @ID", param);
            // Texts are read only after the definition row is known to exist.
            if (dt.Rows.Count == 0) return null;
            // The second query reuses the same parameter collection, which still holds @ID next to
            // the new @BRANDSCHAUDEFINITIONID.
            param.Add("@BRANDSCHAUDEFINITIONID", pID, SqlDbType.Int);
            List<BrandschauText> texte = new List<BrandschauText>();
            // Joins the assigned texts with their templates to get each HEADER, ordered by HEADER,
            // while TEXT comes from the definition's own copy.
            foreach (DataRow textRow in dal.getDataTable("SELECT TBL_BRANDSCHAUDEFINITION_TEXTE.BRANDSCHAUTEXTID, TBL_BRANDSCHAUTEXTE.HEADER, TBL_BRANDSCHAUDEFINITION_TEXTE.TEXT FROM TBL_BRANDSCHAUDEFINITION_TEXTE, TBL_BRANDSCHAUTEXTE WHERE TBL_BRANDSCHAUDEFINITION_TEXTE.BRANDSCHAUTEXTID = TBL_BRANDSCHAUTEXTE.ID AND TBL_BRANDSCHAUDEFINITION_TEXTE.BRANDSCHAUDEFINITIONID = @BRANDSCHAUDEFINITIONID ORDER BY TBL_BRANDSCHAUTEXTE.HEADER", param).Rows)
                texte.Add(new BrandschauText(Convert.ToInt32(textRow["BRANDSCHAUTEXTID"]), textRow["HEADER"].ToString(), textRow["TEXT"].ToString()));
            DataRow row = dt.Rows[0];
            return new BrandschauDefinition(pID, row["Hinweise"].ToString(), row["Intervall"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["Intervall"]), texte);
        }

        private BrandschauDefinition definitionAus(string pSql, int pObjektID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            int id;
            return int.TryParse(dal.getScalar(pSql, param), out id) ? GetDefinitionByID(id) : null;
        }

        /// <summary>Die jüngste Definition des Objekts, null ohne.</summary>
        public BrandschauDefinition GetDefinition(Objekt pObjekt)
        {
            // The newest definition is the one with the highest ID, not a date.
            return definitionAus("SELECT TOP 1 ID FROM TBL_BRANDSCHAUDEFINITION WHERE ObjektID = @OBJEKTID ORDER BY ID DESC", pObjekt.ID);
        }

        /// <summary>Die Definition der jüngsten Stellungnahme des Objekts, null ohne.</summary>
        public BrandschauDefinition GetDefinition_By_latestStellungname(Objekt pObjekt)
        {
            // The newest statement is chosen by Datum, and its BrandschaudefinitionID decides
            // which definition is loaded.
            return definitionAus("SELECT TOP 1 BrandschaudefinitionID FROM TBL_STELLUNGNAME WHERE ObjektID = @OBJEKTID ORDER BY Datum DESC", pObjekt.ID);
        }

        /// <summary>
        /// Legt eine Definition an (hudiv_addBrandschauDefinition), mit pStellungnahme auch eine offene
        /// Stellungnahme zu ihr.
        /// </summary>
        public BrandschauDefinition InsertDefinition(int pObjektID, string pHinweise, Benutzer pBenutzer, bool pStellungnahme)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            param.Add("@HINWEISE", pHinweise, SqlDbType.VarChar);
            param.Add("@BENUTZERID", pBenutzer.ID, SqlDbType.Int);
            // The stored procedure's return value is taken as the new definition ID.
            int id = Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_addBrandschauDefinition", param));
            // The statement is added to the same parameter collection that was used for the
            // procedure call. It is saved with no Anlass, the current time and Abgeschlossen
            // false.
            if (pStellungnahme)
            {
                param.Add("@ANLASS", null, SqlDbType.VarChar);
                param.Add("@DATUM", DateTime.Now, SqlDbType.DateTime);
                param.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
                param.Add("@DEFINITIONID", id, SqlDbType.Int);
                param.Add("@ABGESCHLOSSEN", false, SqlDbType.Bit);
                dal.sendStatement("Insert into TBL_STELLUNGNAME (Anlass,Datum,ObjektID,BrandschaudefinitionID,Abgeschlossen) VALUES(@ANLASS,@DATUM,@OBJEKTID,@DEFINITIONID,@ABGESCHLOSSEN)", param);
            }
            // The definition is read back from the database, so the caller gets it with its texts
            // as stored.
            return GetDefinitionByID(id);
        }

        /// <summary>Wie InsertDefinition, mit dem Intervall (Minuten).</summary>
        public BrandschauDefinition InsertDefinition(int pObjektID, string pHinweise, Benutzer pBenutzer, bool pStellungnahme, int? pIntervall)
        {
            // Inserts first and then updates Intervall in a second statement; the definition is
            // read back after each of the two steps.
            return AlterIntervall_OnBrandschaudefinition(InsertDefinition(pObjektID, pHinweise, pBenutzer, pStellungnahme).ID, pIntervall);
        }

        public BrandschauDefinition AlterIntervall_OnBrandschaudefinition(int pID, int? pIntervall)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            param.Add("@INTERVALL", pIntervall, SqlDbType.Int);
            dal.sendStatement("UPDATE TBL_BRANDSCHAUDEFINITION SET Intervall = @INTERVALL WHERE ID = @ID", param);
            // Returns the reloaded definition, since BrandschauDefinition has no setter for
            // Intervall.
            return GetDefinitionByID(pID);
        }

        public void UpdateDefinition_Hinweise(BrandschauDefinition pDefinition, string pHinweise)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pDefinition.ID, SqlDbType.Int);
            param.Add("@HINWEISE", pHinweise, SqlDbType.VarChar);
            // Only the database row changes; the passed pDefinition keeps its old Hinweise because
            // the class has no setter for it.
            dal.sendStatement("UPDATE TBL_BRANDSCHAUDEFINITION SET Hinweise = @HINWEISE WHERE ID = @ID", param);
        }

        /// <summary>Gibt es den Textbaustein in TBL_BRANDSCHAUTEXTE?</summary>
        public bool ExistsText(int pTextID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pTextID, SqlDbType.Int);
            return Convert.ToInt32(dal.getScalar("SELECT COUNT(*) FROM TBL_BRANDSCHAUTEXTE WHERE ID = @ID", param)) > 0;
        }

        /// <summary>Ist der Textbaustein der Definition schon zugeordnet?</summary>
        public bool isBrandschuTextInUse(BrandschauDefinition pDefinition, int pTextID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@BRANDSCHAUDEFINITIONID", pDefinition.ID, SqlDbType.Int);
            param.Add("@BRANDSCHAUTEXTID", pTextID, SqlDbType.Int);
            // COUNT(TEXT) counts only rows whose TEXT is not NULL, so an assignment stored with a
            // NULL text counts as not in use.
            return Convert.ToInt32(dal.getScalar("SELECT COUNT(TEXT) FROM TBL_BRANDSCHAUDEFINITION_TEXTE WHERE BRANDSCHAUDEFINITIONID = @BRANDSCHAUDEFINITIONID AND BRANDSCHAUTEXTID = @BRANDSCHAUTEXTID", param)) > 0;
        }

        /// <summary>Ordnet den Baustein der Definition zu, mit seinem Text aus TBL_BRANDSCHAUTEXTE.</summary>
        public void AssignTextToDefinition(BrandschauDefinition pDefinition, int pTextID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pTextID, SqlDbType.Int);
            // The template text is read first and stored as a copy in the definition, so later
            // changes to the template do not reach existing definitions.
            string text = dal.getScalar("SELECT Text FROM TBL_BRANDSCHAUTEXTE WHERE ID = @ID", param);
            param.Add("@BRANDSCHAUDEFINITIONID", pDefinition.ID, SqlDbType.Int);
            param.Add("@BRANDSCHAUTEXTID", pTextID, SqlDbType.Int);
            // The parameter collection now also holds @ID from the first query, alongside the
            // three insert parameters.
            param.Add("@TEXT", text, SqlDbType.VarChar);
            dal.sendStatement("INSERT INTO TBL_BRANDSCHAUDEFINITION_TEXTE (BRANDSCHAUDEFINITIONID,BRANDSCHAUTEXTID,TEXT) VALUES (@BRANDSCHAUDEFINITIONID,@BRANDSCHAUTEXTID,@TEXT)", param);
        }

        public void RemoveTextToDefinition(BrandschauDefinition pDefinition, int pTextID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@BRANDSCHAUDEFINITIONID", pDefinition.ID, SqlDbType.Int);
            param.Add("@BRANDSCHAUTEXTID", pTextID, SqlDbType.Int);
            // Removes every assignment of this text ID to this definition; the template in
            // TBL_BRANDSCHAUTEXTE stays.
            dal.sendStatement("DELETE FROM TBL_BRANDSCHAUDEFINITION_TEXTE WHERE BRANDSCHAUDEFINITIONID = @BRANDSCHAUDEFINITIONID AND BRANDSCHAUTEXTID = @BRANDSCHAUTEXTID", param);
        }

        /// <summary>Ist die Stellungnahme (TBL_STELLUNGNAME) abgeschlossen?</summary>
        public bool checkStellungnahme_onAbgeschlossen(int pStellungnahmeID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pStellungnahmeID, SqlDbType.Int);
            bool abgeschlossen;
            // Only a value that parses as true gives true; a missing statement or an unparsable
            // value gives false.
            return bool.TryParse(dal.getScalar("SELECT Abgeschlossen FROM TBL_STELLUNGNAME WHERE ID = @ID", param), out abgeschlossen) && abgeschlossen;
        }
    }
}
