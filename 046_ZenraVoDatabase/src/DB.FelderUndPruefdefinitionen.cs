/*
 * Reads and writes the field definitions, stored field values, test definitions and test steps
 * behind the partial class DB. Each method builds its own DataAccessParameterCollection and SQL
 * text or stored-procedure name, then passes both to getDataTable, sendStatement or
 * excecuteStoredProcedure on da; apart from da, the methods share no state. Field lookups go from
 * TBL_FELDDEFINITIONEN through TBL_MASKEN_FELDER and TBL_MASKEN to the mask link table of a
 * Nutzungsart or a Warengruppe. The insert, update and delete methods, plus getPruefDefinition,
 * catch every exception, wrap it in a GarbeRa that carries context entries in Data, pass it to
 * GarbeRaHandler.Handle and return -1, false or null; the other read methods let exceptions
 * propagate.
 */
using System;
using System.Text;
using ZenraVo.DAL;
using System.Data;

using ZenraVo.BLL;

namespace ZenraVo.Database
{
    public partial class DB
    {
        /// <summary>
        /// Returns ID, DatenTypCode and Name of every field on any mask linked to the given
        /// Nutzungsart, together with PFLICHTFELD from the mask-field link. There is no DISTINCT,
        /// so a field on two linked masks comes back as two rows, which can differ only in
        /// PFLICHTFELD.
        /// </summary>
        public DataTable getFelderByNutzungsart(int NutzungsartID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "SELECT TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.Name, TBL_MASKEN_FELDER.PFLICHTFELD FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID INNER JOIN TBL_NUTZUNGSARTEN_MASKEN ON TBL_MASKEN.ID = TBL_NUTZUNGSARTEN_MASKEN.MaskenID WHERE (TBL_NUTZUNGSARTEN_MASKEN.NutzungsartID = @NID)";
            parameters.Add("@NID", NutzungsartID, SqlDbType.Int);
            return da.getDataTable(strSQL,parameters);
        }

        /// <summary>
        /// Same query and columns as getFelderByNutzungsart, but for every Nutzungsart in the
        /// dictionary at once through an IN list built from their IDs.
        /// </summary>
        public DataTable getFelderByNutzungsarten(NutzungsartDictionary pNutzungsarten){

            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            StringBuilder strb = new StringBuilder();
            // Each ID is followed by a comma, so IDs 3 and 7 give "3,7," before trimming.
            foreach (Nutzungsart nts in pNutzungsarten.Values)
            {
                strb.Append(nts.ID.ToString() );
                strb.Append(",");
            }
            string strIDs = strb.ToString();
            // A single ID such as 5 gives "5,", which has length 2 and passes this check; an empty
            // dictionary gives "" and skips the query.
            if (strIDs.Length > 1)
            {
                // Drops the trailing comma, for example "3,7," becomes "3,7", which is placed
                // inside IN (…); the parameter collection stays empty because the IDs are written
                // into the text.
                strIDs = strIDs.Substring(0, strIDs.Length - 1);
                string strSQL = "SELECT TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.Name, TBL_MASKEN_FELDER.PFLICHTFELD FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID INNER JOIN TBL_NUTZUNGSARTEN_MASKEN ON TBL_MASKEN.ID = TBL_NUTZUNGSARTEN_MASKEN.MaskenID WHERE (TBL_NUTZUNGSARTEN_MASKEN.NutzungsartID IN (" + strIDs + "))";
                return da.getDataTable(strSQL, parameters);
            }
            // null, not an empty table, signals that the dictionary held no entries.
            return null;
        }

        /// <summary>
        /// Gibt die Namen aller Felder zurueck, die in mindestens einer der uebergebenden Warengruppen vorhanden sind.
        /// Es werden drei Felder abgerufen: FeldID, DatenTypCode und Name.
        /// </summary>
        public DataTable getFelderByWarengruppeShort(System.Collections.ArrayList WarengruppenIDs)
        {
            // The parameter collection is never filled; the IDs are written straight into the
            // WHERE text below.
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "SELECT " +
                                "TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.Name " +
                            "FROM " +
                                "TBL_FELDDEFINITIONEN " +
                                    "INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID " +
                                    "INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID " +
                                    "INNER JOIN TBL_WARENGRUPPEN_MASKEN ON TBL_MASKEN.ID = TBL_WARENGRUPPEN_MASKEN.MaskenID " +
                            "WHERE ";
            // The filter is one equality test per ID, joined by OR.
            string strWhere = "";
            // foreach casts each ArrayList element to int, so an element that is not a boxed int
            // throws InvalidCastException here.
            foreach (int WarengruppenID in WarengruppenIDs)
            {
                strWhere += "(TBL_WARENGRUPPEN_MASKEN.WarengruppenID = " + WarengruppenID + ") OR ";
            }
            if (strWhere.EndsWith("OR "))
            {
                // Removes the last "OR " (3 characters); IDs 2 and 9 give "(…WarengruppenID = 2)
                // OR (…WarengruppenID = 9)".
                strWhere = strWhere.Substring(0,strWhere.Length -3);
            }
            strSQL += strWhere;

            // With an empty list nothing was appended, so the text still ends in "WHERE " (6
            // characters); cutting it off leaves no filter, and the query returns fields from
            // every mask linked to any Warengruppe, with duplicates because this overload has no
            // DISTINCT.
            if (strSQL.EndsWith("WHERE "))
            {
                strSQL = strSQL.Substring(0,strSQL.Length -6);
            }

            return da.getDataTable(strSQL, parameters);

        }

        /// <summary>
        /// Like the ArrayList overload, but it takes the IDs from the Warengruppe values, removes
        /// duplicate rows with DISTINCT and always excludes fields whose DatenTypCode is
        /// 'Splitter'.
        /// </summary>
        public DataTable getFelderByWarengruppeShort(WarengruppeDictionary Warengruppen)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "SELECT DISTINCT " +
                                "TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.Name " +
                            "FROM " +
                                "TBL_FELDDEFINITIONEN " +
                                    "INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID " +
                                    "INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID " +
                                    "INNER JOIN TBL_WARENGRUPPEN_MASKEN ON TBL_MASKEN.ID = TBL_WARENGRUPPEN_MASKEN.MaskenID " +
                            "WHERE ";
            string strWhere = "";
            foreach (Warengruppe wrgr in Warengruppen.Values)
            {
                strWhere += "(TBL_WARENGRUPPEN_MASKEN.WarengruppenID = " + wrgr.ID + ") OR ";
            }
            if (strWhere.EndsWith("OR "))
            {
                // The OR chain is wrapped in parentheses because AND binds tighter than OR;
                // without them, the Splitter test appended below would apply only to the last
                // Warengruppe.
                strWhere = "(" + strWhere.Substring(0, strWhere.Length - 3) + ") ";
            }
            strSQL += strWhere;

            // An empty dictionary leaves the trailing "WHERE ", which is replaced by a WHERE
            // clause that holds only the Splitter exclusion.
            if (strSQL.EndsWith("WHERE "))
            {
                strSQL = strSQL.Substring(0, strSQL.Length - 6);
                strSQL += "Where TBL_FELDDEFINITIONEN.DatenTypCode <> 'Splitter'";
            }
            else
            {
                // strWhere ends with ") ", so this AND follows the parenthesised OR group
                // directly.
                strSQL += "AND TBL_FELDDEFINITIONEN.DatenTypCode <> 'Splitter'";
            }
            return da.getDataTable(strSQL, parameters);

        }

        /// <summary>
        /// Returns the detailed field list for one Warengruppe: editability, selection box, the
        /// regex and hint, the mandatory flag and the linked selection ID.
        /// </summary>
        public DataTable getFelderByWarengruppeLong(int WarengruppenID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            // The two LEFT OUTER JOINs keep fields that have no RegexID or SelectionID match; for
            // those fields Regex, Hint and SelektionenID come back as DBNull.
            string strSQL = "SELECT " +
                                "TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.SelectionBox, TBL_FELDDEFINITIONEN.Name, TBL_FELDDEFINITIONEN.EDITIERBAR, TBL_REGEX.Regex, TBL_REGEX.Hint, TBL_MASKEN_FELDER.Pflichtfeld, TBL_SELEKTIONEN.ID AS SelektionenID " +
                            "FROM " +
                                "TBL_FELDDEFINITIONEN " +
                                    "INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID " +
                                    "INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID " +
                                    "INNER JOIN TBL_WARENGRUPPEN_MASKEN ON TBL_MASKEN.ID = TBL_WARENGRUPPEN_MASKEN.MaskenID " +
                                    "LEFT OUTER JOIN TBL_REGEX ON TBL_FELDDEFINITIONEN.RegexID = TBL_REGEX.ID " +
                                    "LEFT OUTER JOIN TBL_SELEKTIONEN ON TBL_FELDDEFINITIONEN.SelectionID = TBL_SELEKTIONEN.ID " +
                            "WHERE (TBL_WARENGRUPPEN_MASKEN.WarengruppenID = @WGID)";
            parameters.Add("@WGID", WarengruppenID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);

        }
        /// <summary>
        /// Returns one row per stored value of the given TBL_INVENTAR item, each with the field ID
        /// and field name. Because the joins are inner joins, a value whose FeldDefinitionenID
        /// matches no field definition is left out.
        /// </summary>
        public DataTable getInventar20Werte(int InventarID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "SELECT " +
                                "TBL_INVENTAR_DATEN.WERT, TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.Name " +
                            "FROM " +
                                "TBL_INVENTAR " +
                                    "INNER JOIN TBL_INVENTAR_DATEN ON TBL_INVENTAR.ID = TBL_INVENTAR_DATEN.InventarID " +
                                    "INNER JOIN TBL_FELDDEFINITIONEN ON TBL_INVENTAR_DATEN.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID " +
                            "WHERE TBL_INVENTAR.ID = @INVENTARID";
            parameters.Add("@INVENTARID", InventarID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// The same value query as getInventar20Werte, but for an object read through TBL_OBJEKTE
        /// and TBL_OBJEKTE_DATEN.
        /// </summary>
        public DataTable getObjektWerte(int pObjektID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "SELECT " +
                                "TBL_OBJEKTE_DATEN.WERT, TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.Name " +
                            "FROM " +
                                "TBL_OBJEKTE " +
                                    "INNER JOIN TBL_OBJEKTE_DATEN ON TBL_OBJEKTE.ID = TBL_OBJEKTE_DATEN.ObjektID " +
                                    "INNER JOIN TBL_FELDDEFINITIONEN ON TBL_OBJEKTE_DATEN.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID " +
                            "WHERE TBL_OBJEKTE.ID = @OBJEKTID";
            parameters.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Reads the single value of one field for one object without joining the field definition
        /// table.
        /// </summary>
        public string getObjektWert(int ObjektID, int FeldID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "Select Wert from TBL_OBJEKTE_DATEN where ObjektID = @OBJEKTID AND FelddefinitionenID = @FELDID";
            parameters.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            parameters.Add("@FELDID", FeldID, SqlDbType.Int);
            DataTable tblWert = da.getDataTable(strSQL, parameters);
            // When several rows match, only the first returned row is used; the query has no ORDER
            // BY, so which row comes first is not fixed.
            if (tblWert.Rows.Count > 0)
            {
                // A DBNull Wert becomes an empty string through ToString, so "" means a stored
                // NULL while null means no row at all.
                return tblWert.Rows[0]["Wert"].ToString();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the TBL_INVENTAR items whose PARENTID equals the given ID, with key columns and
        /// the ID of a linked TBL_CONTAINER row. Through the outer join, CONTAINERID is DBNull for
        /// items without a container, and an item linked to several containers appears once per
        /// container.
        /// </summary>
        public DataTable getInventarVerknuepfungen(int InventarID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "SELECT TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.WARENGRUPPENID, TBL_INVENTAR.KOSTENSTELLENID, TBL_CONTAINER.ID AS CONTAINERID FROM TBL_INVENTAR LEFT OUTER JOIN TBL_CONTAINER ON TBL_INVENTAR.ID = TBL_CONTAINER.INVENTARID WHERE PARENTID = @ID";
            parameters.Add("@ID", InventarID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }

        public int addWarengruppeAndRetrieveID(int ParentID,string Name, string Kennung, int Nutzungsdauer,bool GWG, bool Aktiv)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            try
            {
                parameters.Add("@ParentID", ParentID, SqlDbType.Int);
                parameters.Add("@Bezeichnung", Name, SqlDbType.VarChar);
                parameters.Add("@Kennung", Kennung, SqlDbType.VarChar);
                parameters.Add("@Nutzungsdauer", Nutzungsdauer, SqlDbType.Int);
                parameters.Add("@GWG", GWG, SqlDbType.Bit);
                parameters.Add("@Aktiv", Aktiv, SqlDbType.Bit);
                return Convert.ToInt32( da.excecuteStoredProcedure("hudiv_addWarengruppe", parameters));
            }
            catch (Exception oex)
            {
                // Error level; the original exception is kept as inner exception, and the entries
                // below record the procedure, the parameters and every argument.
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(oex.Message, GarbeRa.GarbeRaLevel.Error, oex);
                ex.Data.Add("StoredProcedure", "hudiv_addWarengruppe");
                ex.Data.Add("Parameter", parameters);
                ex.Data.Add("ParentID", ParentID);
                // Name and Kennung are recorded only when they are not null.
                if (Name != null) ex.Data.Add("Name", Name);
                if (Kennung != null) ex.Data.Add("Kennung", Kennung);
                ex.Data.Add("Nutzungsdauer", Nutzungsdauer);
                ex.Data.Add("GWG", GWG);
                ex.Data.Add("Aktiv", Aktiv);
                new GarbeRa.GarbeRaHandler().Handle(ex);
                return -1;
            }
        }
        #region "Pruefdefs - Methoden (Alter, Austausch, Migration)"

        /// <summary>
        /// Returns every column of every row in TBL_PRUEFDEFINITIONEN.
        /// </summary>
        public DataTable getallePruefdefs()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "Select * from TBL_PRUEFDEFINITIONEN";
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Deletes every test definition that no row in TBL_PRUEFDEFINITIONEN_SCHRITTE references.
        /// Under SQL NOT IN semantics, a single NULL PruefDefinitionenID in the subquery makes the
        /// condition unknown for every row, and then nothing is deleted.
        /// </summary>
        public void LoescheUeberfluessigePruefDefs()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "Delete from TBL_PRUEFDEFINITIONEN where ID not in (Select PruefDefinitionenID from TBL_PRUEFDEFINITIONEN_SCHRITTE)";
            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Returns all step links sorted by Pruefverfahren, so links that share a procedure are
        /// adjacent.
        /// </summary>
        public DataTable getEveryVerfahren()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "Select * from TBL_PRUEFDEFINITIONEN_SCHRITTE order by Pruefverfahren";
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Moves the link of step SchrittID from test definition PruefDefID to NEUPRUEFDEFID.
        /// Whatever Pruefverfahren the link had, it is overwritten with the fixed value
        /// 'Sichtprüfung'. If no link matches, nothing changes and no error is raised.
        /// </summary>
        public void alterSchritteByVerfahren(int SchrittID, int PruefDefID, int NEUPRUEFDEFID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "UPDATE TBL_PRUEFDEFINITIONEN_SCHRITTE SET PruefDefinitionenID=@NEUPRUEFDEFID, Pruefverfahren = 'Sichtprüfung' where PruefDefinitionenID=@PruefDefID AND SchrittID = @SCHRITTID";
            parameters.Add("@NEUPRUEFDEFID", NEUPRUEFDEFID, SqlDbType.Int);
            parameters.Add("@PruefDefID", PruefDefID, SqlDbType.Int);
            parameters.Add("@SCHRITTID", SchrittID, SqlDbType.Int);
            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Looks up a test definition by exact Beschreibung and returns its ID, or -1 when there is
        /// none.
        /// </summary>
        public int getPruefDefinitionByName(string name)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "Select * from TBL_PRUEFDEFINITIONEN where Beschreibung = @name";
            parameters.Add("@name", name, SqlDbType.VarChar);

            DataTable tbl = da.getDataTable(strSQL, parameters);
            if (tbl.Rows.Count > 0) //Prüfdefinition bereits vorhanden
            {
                // With duplicate descriptions the first returned row wins; the query has no ORDER
                // BY, so which one that is stays undefined.
                DataRow row = tbl.Rows[0]; //Daten sammeln
                int PruefDefinitionenID = Convert.ToInt32(row["ID"]);
                return PruefDefinitionenID;
            }
            return -1;
        }

        #endregion "Pruefdefs - Methoden (Alter, Austausch, Migration)"

        
        /// <summary>
        /// Returns the tests recorded for an inventory item, each with its definition data and the
        /// tester's first and last name.
        /// </summary>
        public DataTable OBJEKTE_getPruefungen(int InventarID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            // The comma joins with WHERE conditions act as inner joins, so a test whose
            // PRUEFDEFINITIONENID or BENUTZERID has no matching row is not returned.
            string strSQL = "SELECT " +
                                "TBL_PRUEFUNGEN.ID, TBL_PRUEFUNGEN.PRUEFDEFINITIONENID, TBL_PRUEFUNGEN.STATUS, TBL_PRUEFUNGEN.DATUM, TBL_PRUEFUNGEN.BENUTZERID, TBL_PRUEFDEFINITIONEN.BESCHREIBUNG, TBL_PRUEFDEFINITIONEN.NORM, TBL_PRUEFDEFINITIONEN.GUELTIGVON, TBL_PRUEFDEFINITIONEN.GUELTIGBIS, TBL_PRUEFDEFINITIONEN.INTERVALL, TBL_PRUEFDEFINITIONEN.AKTIV, TBL_BENUTZER.VORNAME, TBL_BENUTZER.NACHNAME " +
                            "FROM " +
                                "TBL_PRUEFUNGEN, TBL_PRUEFDEFINITIONEN, TBL_BENUTZER " +
                            "WHERE " +
                                "TBL_PRUEFUNGEN.PRUEFDEFINITIONENID = TBL_PRUEFDEFINITIONEN.ID AND " +
                                "TBL_PRUEFUNGEN.BENUTZERID = TBL_BENUTZER.ID AND " +
                                "TBL_PRUEFUNGEN.INVENTARID = @INVENTARID";
            parameters.Add("@INVENTARID", InventarID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);

        }

        /// <summary>
        /// Same columns and joins as OBJEKTE_getPruefungen, but it selects one test by its own ID.
        /// </summary>
        public DataTable OBJEKTE_getPruefung(int PruefungsID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "SELECT " +
                                "TBL_PRUEFUNGEN.ID, TBL_PRUEFUNGEN.PRUEFDEFINITIONENID, TBL_PRUEFUNGEN.STATUS, TBL_PRUEFUNGEN.DATUM, TBL_PRUEFUNGEN.BENUTZERID, TBL_PRUEFDEFINITIONEN.BESCHREIBUNG, TBL_PRUEFDEFINITIONEN.NORM, TBL_PRUEFDEFINITIONEN.GUELTIGVON, TBL_PRUEFDEFINITIONEN.GUELTIGBIS, TBL_PRUEFDEFINITIONEN.INTERVALL, TBL_PRUEFDEFINITIONEN.AKTIV, TBL_BENUTZER.VORNAME, TBL_BENUTZER.NACHNAME " +
                            "FROM " +
                                "TBL_PRUEFUNGEN, TBL_PRUEFDEFINITIONEN, TBL_BENUTZER " +
                            "WHERE " +
                                "TBL_PRUEFUNGEN.PRUEFDEFINITIONENID = TBL_PRUEFDEFINITIONEN.ID AND " +
                                "TBL_PRUEFUNGEN.BENUTZERID = TBL_BENUTZER.ID AND " +
                                "TBL_PRUEFUNGEN.ID = @ID";
            parameters.Add("@ID", PruefungsID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Returns the row of one test definition, or null when the ID does not exist or the query
        /// fails.
        /// </summary>
        public DataRow getPruefDefinition(int PruefDefinitionID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "Select * from TBL_PRUEFDEFINITIONEN WHERE ID = @PRUEFDEFINITIONID";

            try
            {
                parameters.Add("@PRUEFDEFINITIONID", PruefDefinitionID, SqlDbType.Int);
                DataTable tbl = da.getDataTable(strSQL, parameters);
                // With no matching ID, Rows[0] throws IndexOutOfRangeException; the catch below
                // turns that into a Warning-level GarbeRa and returns null.
                DataRow row = tbl.Rows[0];
                return row;
            }
            catch (Exception oex)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(oex.Message, GarbeRa.GarbeRaLevel.Warning, oex);
                ex.Data.Add("SQL", strSQL);
                ex.Data.Add("Parameter", parameters);
                ex.Data.Add("PruefDefinitionID", PruefDefinitionID);
                new GarbeRa.GarbeRaHandler().Handle(ex);
                return null;
            }
        }

        /// <summary>
        /// Sets the AKTIV flag of one test definition. It returns true when the statement runs
        /// without an exception, even if no row has that ID, and false after the exception has been
        /// passed to the handler.
        /// </summary>
        public bool activatePruefDefinition(int PruefDefinitionID, bool Aktiv)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "UPDATE TBL_PRUEFDEFINITIONEN SET AKTIV=@Aktiv where ID = @PruefDefinitionID";
            try
            {
                parameters.Add("@PruefDefinitionID", PruefDefinitionID, SqlDbType.Int);
                parameters.Add("@Aktiv",Aktiv,SqlDbType.Bit);
                da.sendStatement(strSQL, parameters);
                return true;
            }
            catch (Exception oex)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(oex.Message, GarbeRa.GarbeRaLevel.Warning, oex);
                ex.Data.Add("SQL", strSQL);
                ex.Data.Add("Parameter", parameters);
                ex.Data.Add("PruefDefinitionID", PruefDefinitionID);
                ex.Data.Add("Aktiv", Aktiv);
                new GarbeRa.GarbeRaHandler().Handle(ex);
                return false;
            }
        }

        /// <summary>
        /// Calls hudiv_addPruefDefinition and returns the result converted to int, or -1 after an
        /// exception has been handled.
        /// </summary>
        public int addPruefDefinition(string Beschreibung, string Norm, DateTime? GueltigVon, DateTime? GueltigBis, int Intervall, bool Aktiv)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            try
            {
                // Only null becomes DBNull here; an empty Beschreibung or Norm is stored as an
                // empty string, unlike min and max in addPruefSchritt.
                if (Beschreibung != null)
                {
                    parameters.Add("@BESCHREIBUNG", Beschreibung, SqlDbType.VarChar);
                }
                else
                {
                    parameters.Add("@BESCHREIBUNG", DBNull.Value, SqlDbType.VarChar);
                }
                if (Norm != null)
                {
                    parameters.Add("@NORM", Norm, SqlDbType.VarChar);
                }
                else
                {
                    parameters.Add("@NORM", DBNull.Value, SqlDbType.VarChar);
                }
                
                // A nullable date without a value is sent as DBNull, so the stored validity bound
                // stays NULL.
                if(GueltigVon.HasValue)
                    parameters.Add("@GUELTIGVON", GueltigVon, SqlDbType.DateTime);
                else
                    parameters.Add("@GUELTIGVON", DBNull.Value, SqlDbType.DateTime);

                if (GueltigBis.HasValue)
                    parameters.Add("@GUELTIGBIS", GueltigBis, SqlDbType.DateTime);
                else
                    parameters.Add("@GUELTIGBIS", DBNull.Value, SqlDbType.DateTime);

                parameters.Add("@INTERVALL", Intervall, SqlDbType.Int);
                parameters.Add("@AKTIV", Aktiv, SqlDbType.Bit);

                return Convert.ToInt32( da.excecuteStoredProcedure("hudiv_addPruefDefinition", parameters));
            }
            catch (Exception oex)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(oex.Message, GarbeRa.GarbeRaLevel.Error, oex);
                ex.Data.Add("StoredProcedure", "hudiv_addPruefDefinition");
                ex.Data.Add("Parameter", parameters);
                // Beschreibung and Norm are recorded only when they are not null; the nullable
                // dates are always recorded, even without a value.
                if (Beschreibung != null) ex.Data.Add("Beschreibung", Beschreibung);
                if (Norm != null) ex.Data.Add("Norm", Norm);
                ex.Data.Add("GueltigVon", GueltigVon);
                ex.Data.Add("GueltigBis", GueltigBis);
                ex.Data.Add("Intervall", Intervall);
                ex.Data.Add("Aktiv", Aktiv);
                new GarbeRa.GarbeRaHandler().Handle(ex);
                return -1;
            }
        }

        /// <summary>
        /// Calls hudiv_addPruefSchritt for a step bound to one field definition and returns its
        /// result converted to int, or -1 after a handled exception.
        /// </summary>
        public int addPruefSchritt(string Name, string Anweisung, int FeldDefinitionenID,string min, string max)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            try
            {
                // Name and Anweisung become DBNull only when they are null; empty strings are
                // passed on as they are.
                if (Name != null)
                {
                    parameters.Add("@NAME", Name, SqlDbType.VarChar);
                }
                else
                {
                    parameters.Add("@NAME", DBNull.Value, SqlDbType.VarChar);
                }
                if (Anweisung != null)
                {
                    parameters.Add("@ANWEISUNG", Anweisung, SqlDbType.VarChar);
                }
                else
                {
                    parameters.Add("@ANWEISUNG", DBNull.Value, SqlDbType.VarChar);
                }

                parameters.Add("@FELDDEFINITIONENID", FeldDefinitionenID, SqlDbType.Int);
                // For min and max, both null and "" become DBNull, so a blank bound is stored as
                // NULL rather than as an empty string.
                if (min != null && min != "")
                {
                    parameters.Add("@MIN", min , SqlDbType.VarChar);
                }
                else
                {
                    parameters.Add("@MIN", DBNull.Value, SqlDbType.VarChar);
                }

                if (max != null && max != "")
                {
                    parameters.Add("@MAX", max, SqlDbType.VarChar);
                }
                else
                {
                    parameters.Add("@MAX", DBNull.Value, SqlDbType.VarChar);
                }
            
                return Convert.ToInt32( da.excecuteStoredProcedure("hudiv_addPruefSchritt", parameters));
            }
            catch (Exception oex)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(oex.Message, GarbeRa.GarbeRaLevel.Error, oex);
                ex.Data.Add("StoredProcedure", "hudiv_addPruefSchritt");
                ex.Data.Add("Parameter", parameters);
                if (Name != null) ex.Data.Add("Name", Name);
                if (Anweisung != null) ex.Data.Add("Anweisung", Anweisung); 
                ex.Data.Add("FeldDefinitionenID", FeldDefinitionenID);
                // Here only null is skipped, so an empty min or max still appears in the exception
                // data.
                if (min != null) ex.Data.Add("min", min);
                if (max != null) ex.Data.Add("max", max); 
                new GarbeRa.GarbeRaHandler().Handle(ex);
                return -1;
            }
        }

        /// <summary>
        /// Inserts one link row that places a step inside a test definition, with its position
        /// (Reihenfolge), its procedure and the optional flag. It returns true when the insert runs
        /// without an exception, and false after a handled exception such as a constraint
        /// violation.
        /// </summary>
        public bool addPruefSchrittToPruefDefinition_Schritte(int PruefDefinitionenID, int PruefSchrittID, int Reihenfolge, string Pruefverfahren, bool optional)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "Insert into TBL_PRUEFDEFINITIONEN_SCHRITTE (PruefDefinitionenID,SchrittID, Reihenfolge, Pruefverfahren, optional) VALUES (@PruefDefinitionenID, @PruefSchrittID, @Reihenfolge, @Pruefverfahren, @optional)";
            try
            {
                parameters.Add("@PruefDefinitionenID", PruefDefinitionenID, SqlDbType.Int);
                parameters.Add("@PruefSchrittID", PruefSchrittID, SqlDbType.Int);
                parameters.Add("@Reihenfolge", Reihenfolge, SqlDbType.Int);
                parameters.Add("@Pruefverfahren", Pruefverfahren, SqlDbType.VarChar);
                parameters.Add("@optional", optional , SqlDbType.Bit);
                da.sendStatement(strSQL, parameters);
                return true;
            }
            catch (Exception oex)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(oex.Message, GarbeRa.GarbeRaLevel.Error, oex);
                ex.Data.Add("SQL", strSQL);
                ex.Data.Add("Parameter", parameters);
                ex.Data.Add("PruefDefinitionenID", PruefDefinitionenID);
                ex.Data.Add("PruefSchrittID", PruefSchrittID);
                ex.Data.Add("Reihenfolge", Reihenfolge);
                if (Pruefverfahren != null) ex.Data.Add("Pruefverfahren", Pruefverfahren);
                ex.Data.Add("optional", optional);
                new GarbeRa.GarbeRaHandler().Handle(ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes only the test definition row. Its step links in TBL_PRUEFDEFINITIONEN_SCHRITTE
        /// are removed separately by deletePruefDefinitionFromPruefDefinition_Schritte.
        /// </summary>
        public bool deletePruefDefinition(int ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "delete from TBL_PRUEFDEFINITIONEN where ID = @ID";
            try
            {
                parameters.Add("@ID",ID,SqlDbType.Int);
                da.sendStatement(strSQL, parameters);
                return true;
            }
            catch (Exception oex)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(oex.Message, GarbeRa.GarbeRaLevel.Error, oex);
                ex.Data.Add("SQL", strSQL);
                ex.Data.Add("Parameter", parameters);
                ex.Data.Add("ID", ID);
                new GarbeRa.GarbeRaHandler().Handle(ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes one row from TBL_PRUEFSCHRITTE by ID and returns false only when an exception
        /// was handled.
        /// </summary>
        public bool deletePruefSchritt(int ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "delete from TBL_PRUEFSCHRITTE where ID = @ID";
            try
            {
                parameters.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(strSQL, parameters);
                return true;
            }
            catch (Exception oex)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(oex.Message, GarbeRa.GarbeRaLevel.Error, oex);
                ex.Data.Add("SQL", strSQL);
                ex.Data.Add("Parameter", parameters);
                ex.Data.Add("ID", ID);
                new GarbeRa.GarbeRaHandler().Handle(ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes every step link of one test definition; the definition row and the step rows
        /// themselves stay. It returns true even when there were no links to delete.
        /// </summary>
        public bool deletePruefDefinitionFromPruefDefinition_Schritte(int PruefDefinitionenID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "delete from TBL_PRUEFDEFINITIONEN_SCHRITTE where PruefDefinitionenID = @PruefDefinitionenID";
            try
            {
                parameters.Add("@PruefDefinitionenID", PruefDefinitionenID, SqlDbType.Int);
                da.sendStatement(strSQL, parameters);
                return true;
            }
            catch (Exception oex)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(oex.Message, GarbeRa.GarbeRaLevel.Error, oex);
                ex.Data.Add("SQL", strSQL);
                ex.Data.Add("Parameter", parameters);
                ex.Data.Add("PruefDefinitionenID", PruefDefinitionenID);
                new GarbeRa.GarbeRaHandler().Handle(ex);
                return false;
            }
        }
    }
}
