/*
 * Reads inventory data for list views and test scheduling through the shared data-access object
 * `da`. The main path pages through the items that match a filter and adds to each one its total
 * quantity and its location or holding person. It can also add test-status flags, product-group
 * specific fields and open booking numbers, and it returns an item table linked to a per-location
 * child table. `getInventar_WhereClause` supplies the filter both to the paged list and to the
 * count of items with active test definitions. Further methods build the test schedule for one
 * item row, sum the stock of a product group at a location and collect every descendant of a
 * location from an in-memory table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.BLL.Enum;
using System.ComponentModel;

namespace ZenraVo.Database
{
    public partial class DB
    {
        /// <summary>
        /// Builds one page of the filtered item list plus its location breakdown and returns both
        /// tables in a DataSet. Items come from one SQL query, and then several queries per item
        /// fill the computed columns. When `pPageIndex` is below 1, no select statement is built.
        /// The worker is only read for `CancellationPending` and gets no progress reports.
        /// </summary>
        public DataSet getInventarBackGroundWorker(
           AbteilungCollection pAbteilungen,
           WarengruppeDictionary pWarengruppen,
           Standort pStandort,
           StandortDictionary pStandorte,
           KostenstelleDictionary pKostenstellen,
           Personal pPersonal,
           string pSearchstring,
           int pPageSize,
           int pPageIndex,
           string pOrderBy,
           bool pShowPrueftermine,
           bool pShowBuchungen,
           bool bWithContainer,
           bool aktiveOnly,
           Rights pRights,
           BackgroundWorker pBGW
           )
        {
            // Named "INVENTAR". If cancellation is already pending at entry, this empty DataSet is
            // what the caller gets back.
            DataSet ds = new DataSet("INVENTAR");

            // The body runs at most once, because it ends in an unconditional `break`. A
            // cancellation requested while the body runs is not seen, so the result is then still
            // built in full.
            while (!(pBGW.CancellationPending))
            {
                // One collection serves every follow-up query of this pass, and each query adds
                // its parameters to it. The paged select itself adds none.
                DataAccessParameterCollection paramColl = new DataAccessParameterCollection();

                string sqlSelect = null;
                // The same filter builder feeds the count query below, so the page contents and
                // the counted total rest on the same criteria.
                string whereClause = getInventar_WhereClause(
                   pAbteilungen,
                   pWarengruppen,
                   pKostenstellen,
                   pStandort,
                   pPersonal,
                   pSearchstring,
                   bWithContainer,
                   pStandorte,
                   aktiveOnly,
                   pRights
                   );
                // An empty filter becomes a condition that is always false, so the query returns
                // no rows instead of the whole inventory.
                if (whereClause.Trim().Length == 0) whereClause = " (1=2) ";
                // nur Feldname mit optionaler Sortierrichtung zulassen
                if (!Regex.IsMatch(pOrderBy, @"^\s*[A-Za-z_.]+(\s+(ASC|DESC))?\s*$", RegexOptions.IgnoreCase))
                    pOrderBy = string.Empty;
                // Only a sort term that passed the regex and starts with one of five known fields
                // is kept, and the prefix check ignores case. Anything else, including the empty
                // string set above, falls back to sorting by inventory number. For example,
                // "Status DESC" becomes "TBL_INVENTAR.INVENTARNUMMER".
                string orderBy = pOrderBy;
                // überprüfen des Parameters OrderBy auf gültige Feldnamen
                if (!pOrderBy.ToUpper().StartsWith("WARENGRUPPENID") &&
                    !pOrderBy.ToUpper().StartsWith("ABTEILUNGSID") &&
                    !pOrderBy.ToUpper().StartsWith("KOSTENSTELLENID") &&
                    !pOrderBy.ToUpper().StartsWith("INVENTARNUMMER") &&
                    !pOrderBy.ToUpper().StartsWith("BEZEICHNUNG"))
                    orderBy = "TBL_INVENTAR.INVENTARNUMMER";
                else if (pOrderBy.StartsWith("WarengruppenID"))
                {
                    // ID columns are sorted by the names that the database functions return for
                    // them, not by the numeric IDs. Only the exact text "WarengruppenID ASC" sorts
                    // ascending, and any other value starting with "WarengruppenID", a bare field
                    // name included, sorts descending. An upper-case spelling that passes the
                    // prefix check but not these case-sensitive ones is used as given.
                    if (pOrderBy.Equals("WarengruppenID ASC"))
                        orderBy = "dbo.fnGetWarengruppenName('', TBL_INVENTAR.WARENGRUPPENID) ASC";
                    else
                        orderBy = "dbo.fnGetWarengruppenName('', TBL_INVENTAR.WARENGRUPPENID) DESC";
                }
                else if (pOrderBy.StartsWith("AbteilungsID"))
                {
                    // Same name-based sorting rule as above, applied to departments.
                    if (pOrderBy.Equals("AbteilungsID ASC"))
                        orderBy = "dbo.fnGetAbteilungsName(TBL_INVENTAR.ABTEILUNGSID) ASC";
                    else
                        orderBy = "dbo.fnGetAbteilungsName(TBL_INVENTAR.ABTEILUNGSID) DESC";
                }
                else if (pOrderBy.StartsWith("KostenstellenID"))
                {
                    // Same name-based sorting rule as above, applied to cost centres.
                    if (pOrderBy.Equals("KostenstellenID ASC"))
                        orderBy = "dbo.fnGetKostenstellenName(TBL_INVENTAR.KOSTENSTELLENID) ASC";
                    else
                        orderBy = "dbo.fnGetKostenstellenName(TBL_INVENTAR.KOSTENSTELLENID) DESC";
                }

                // Both left joins repeat an item once per location row and once per person row.
                // The GROUP BY over all selected columns in the queries below folds these repeats
                // back into one row per item.
                string fromClause = " TBL_INVENTAR LEFT OUTER JOIN TBL_INVENTAR_STANDORTE " +
                    "ON TBL_INVENTAR.ID = TBL_INVENTAR_STANDORTE.INVENTARID " +
                    "LEFT OUTER JOIN TBL_INVENTAR_PERSONAL " +
                    "ON TBL_INVENTAR.ID = TBL_INVENTAR_PERSONAL.INVENTARID ";
                string fieldListSelect = " TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG, " +
                    "TBL_INVENTAR.WARENGRUPPENID, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, " +
                    "TBL_INVENTAR.STATUS ";
                string fieldListSelect2 = "";
                string fieldListGroup = " TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG, " +
                    "TBL_INVENTAR.WARENGRUPPENID, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, " +
                    "TBL_INVENTAR.STATUS";
                // The key column that the paging subquery compares with NOT IN.
                string fieldListTau = " TBL_INVENTAR.ID ";

                // Paging skips every row of the earlier pages by excluding their IDs. For example,
                // with page size 20 and page index 3, the subquery takes the first 40 IDs under
                // the same filter, grouping and order, and the outer query takes the next 20.
                if (pPageIndex > 1)
                {
                    int howmany = Convert.ToInt32(pPageSize * (pPageIndex - 1));
                    string tools = howmany.ToString();

                    sqlSelect = "SELECT TOP " + pPageSize + " " +
                        fieldListSelect +
                        fieldListSelect2 +
                        " FROM " + fromClause +
                        " WHERE " + fieldListTau +
                        " NOT IN (SELECT TOP " + tools +
                        " " + fieldListTau + " FROM " + fromClause +
                        " WHERE " + whereClause +
                        " GROUP BY " + fieldListGroup +
                        " ORDER BY " + orderBy + " ) " +
                        " AND " + whereClause +
                        " GROUP BY " + fieldListGroup +
                        " ORDER BY " + orderBy;
                }
                else if (pPageIndex == 1)
                {
                    // The first page needs no exclusion subquery, so TOP alone is enough.
                    sqlSelect = "SELECT TOP " + pPageSize + " " +
                        fieldListSelect +
                        fieldListSelect2 +
                        " FROM " + fromClause +
                        " WHERE " + whereClause +
                        " GROUP BY " + fieldListGroup +
                        " ORDER BY " + orderBy;
                }

                // The columns added below are not filled by SQL. The loops that follow compute
                // them for each item.
                DataTable dtInventar = da.getDataTable(sqlSelect, paramColl);
                dtInventar.TableName = "TBL_INVENTAR";

                // Container, StandortID, StandortTyp and Menge always exist. BuchungsID and
                // Pruefungen exist only when their flags ask for them, and the later loops write
                // to them under the same flags.
                dtInventar.Columns.Add(new DataColumn("Container", System.Type.GetType("System.Boolean")));
                dtInventar.Columns.Add(new DataColumn("StandortID", System.Type.GetType("System.Int32")));
                dtInventar.Columns.Add(new DataColumn("StandortTyp", System.Type.GetType("System.String")));
                dtInventar.Columns.Add(new DataColumn("Menge", System.Type.GetType("System.Int32")));
                if (pShowBuchungen)
                    dtInventar.Columns.Add(new DataColumn("BuchungsID", System.Type.GetType("System.Int32")));
                if (pShowPrueftermine)
                    dtInventar.Columns.Add(new DataColumn("Pruefungen", System.Type.GetType("System.String")));

                // Child table that gets one row per holding location or person, but only for items
                // held in more than one place.
                DataTable dtInventarStandorte = new DataTable("TBL_INVENTAR_STANDORTE");
                dtInventarStandorte.Columns.Add("ID", System.Type.GetType("System.Int32"));
                dtInventarStandorte.Columns.Add("StandortID", System.Type.GetType("System.Int32"));
                dtInventarStandorte.Columns.Add("StandortTyp", System.Type.GetType("System.String"));
                dtInventarStandorte.Columns.Add("Menge", System.Type.GetType("System.Int32"));

                // Reused: first as the per-item location buffer, later as the list of
                // product-group fields.
                DataTable dtStandorteBuf = null;

                foreach (DataRow row in dtInventar.Rows)
                {
                    // One lookup per item on the current page.
                    if (isContainer(Convert.ToInt32(row["ID"])))
                    {
                        row["Container"] = true;
                    }
                    else
                    {
                        row["Container"] = false;
                    }

                    //hier Prüfungen aufbereiten ... 
                    if (pShowPrueftermine)
                    {
                        // Returns the test definitions of this item. The item's status is then
                        // checked against each definition on its own.
                        DataTable prDefinitions = getInventarPruefungen(Convert.ToInt32(row["ID"]));

                        // Each flag becomes true when any one definition reports that status, and
                        // it stays true for the rest of the loop.
                        bool expired = false;
                        bool warn = false;
                        bool notexists = false;

                        if (prDefinitions.Rows.Count > 0)
                        {
                            foreach (DataRow prDefinition in prDefinitions.Rows)
                            {
                                // A null status leaves all three flags unchanged.
                                int? pruefStatus = getInventarPruefungsStatus(Convert.ToInt32(row["ID"]), Convert.ToInt32(prDefinition["ID"]), Convert.ToInt32(prDefinition["Intervall"]), Convert.ToInt32(prDefinition["Warnintervall"]), Convert.ToDateTime(prDefinition["GueltigVon"]));
                                if (pruefStatus != null)
                                {
                                    if (pruefStatus == (int)PruefungsStatus.InArbeit)
                                        notexists = true;
                                    if (pruefStatus == (int)PruefungsStatus.Anstehend)
                                        warn = true;
                                    if (pruefStatus == (int)PruefungsStatus.Ueberfaellig)
                                        expired = true;
                                }
                            }
                        }

                        // Produces three comma-separated 0/1 flags in the fixed order InArbeit,
                        // Anstehend, Ueberfaellig. For example, one definition that is InArbeit
                        // and another that is Ueberfaellig give "1,0,1". An item with no
                        // definitions gets "0,0,0".
                        string pruefungsFlags = "";
                        if (notexists) pruefungsFlags += "1,";
                        else pruefungsFlags += "0,";

                        if (warn) pruefungsFlags += "1,";
                        else pruefungsFlags += "0,";

                        if (expired) pruefungsFlags += "1";
                        else pruefungsFlags += "0";

                        row["Pruefungen"] = pruefungsFlags;

                    }
                }

               
                int menge = 0;
                // A null list means no location restriction applies, and then every location row
                // of an item is read.
                List<string> standorteBerechtigt = getStandorteBerechtigt(
                   pStandort,
                   pStandorte,
                   pRights
                   );


                    // This loop runs three queries for each item: the item's locations, the
                    // persons holding it, and their combined quantity.
                    foreach (DataRow row in dtInventar.Rows)
                {
                    string strStandorteBerechtigt = "";
                    // menge adds up the quantity of one item across every location and person row, so
                    // it must start at zero for each item.
                    menge = 0;

                    // Turns the allowed location IDs into numbered parameters for the IN list. For
                    // example, IDs 4 and 9 yield "@STANDORT0,@STANDORT1".
                    if (standorteBerechtigt != null)
                    {
                        StringBuilder sb = new StringBuilder();
                        int standortIndex = 0;
                        foreach (string standortID in standorteBerechtigt)
                        {
                            string paramName = "@STANDORT" + standortIndex++;
                            paramColl.Add(paramName, standortID, SqlDbType.Int);
                            sb.Append(paramName);
                            sb.Append(",");
                        }

                        strStandorteBerechtigt = sb.ToString();
                        // Removes the trailing comma that the loop leaves behind.
                        if (strStandorteBerechtigt.Length > 1)
                            strStandorteBerechtigt = strStandorteBerechtigt.Substring(0, strStandorteBerechtigt.Length - 1);

                        paramColl.Add("@INVENTARID", row["ID"], SqlDbType.Int);
                        dtStandorteBuf = da.getDataTable("SELECT * FROM TBL_INVENTAR_STANDORTE WHERE INVENTARID = @INVENTARID AND " +
                            "TBL_INVENTAR_STANDORTE.STANDORTID IN (" + strStandorteBerechtigt + ")", paramColl);
                    }
                    else
                    {
                        paramColl.Add("@INVENTARID", row["ID"], SqlDbType.Int);
                        dtStandorteBuf = da.getDataTable("SELECT * FROM TBL_INVENTAR_STANDORTE WHERE INVENTARID = @INVENTARID", paramColl);
                    }

                    if (dtStandorteBuf != null)
                    {
                        // Location rows have no type column in the database, so the column is
                        // added here and each row is marked "S". Person rows added below are
                        // marked "P".
                        dtStandorteBuf.Columns.Add("STANDORTTYP");
                        foreach (DataRow rowStd in dtStandorteBuf.Rows)
                        {
                            rowStd["StandortTyp"] = "S";
                        }
                    }

                    DataTable dtPersonen = null;

                    // Mengen und Standorte hinzufuegen:
                    paramColl.Add("@INVENTARID", row["ID"], SqlDbType.Int);
                    // Person holdings are always read for the item, whatever locations the user is
                    // allowed to see.
                    dtPersonen = da.getDataTable("SELECT * FROM TBL_INVENTAR_PERSONAL WHERE INVENTARID = @INVENTARID", paramColl);

                    if (dtPersonen != null)
                    {
                        foreach (DataRow rowStd in dtPersonen.Rows)
                        {
                            // Each person holding is stored as a pseudo-location. The person's ID
                            // goes into StandortID, so StandortTyp is what tells the two kinds
                            // apart.
                            DataRow newRow = dtStandorteBuf.NewRow();
                            newRow["InventarID"] = rowStd["InventarID"];
                            newRow["StandortID"] = rowStd["PersonalID"];
                            newRow["StandortTyp"] = "P";
                            newRow["Menge"] = rowStd["Menge"];
                            dtStandorteBuf.Rows.Add(newRow);
                        }
                    }

                    if (dtStandorteBuf != null)
                    {
                        if (dtStandorteBuf.Rows.Count > 0)
                        {
                            // An item held in several places keeps its StandortID empty and gets
                            // one child row for each place. An item held in exactly one place
                            // stores that place directly on its own row and gets no child row. For
                            // example, 3 units at location 5 plus 2 units with a person give two
                            // child rows and Menge 5.
                            if (dtStandorteBuf.Rows.Count > 1)
                            {
                                int Sum = 0;
                                for (int i = 0; i < dtStandorteBuf.Rows.Count; i++)
                                {
                                    DataRow newRow = dtInventarStandorte.NewRow();
                                    newRow["ID"] = dtStandorteBuf.Rows[i]["InventarID"];
                                    newRow["StandortID"] = dtStandorteBuf.Rows[i]["StandortID"];
                                    newRow["StandortTyp"] = dtStandorteBuf.Rows[i]["StandortTyp"];
                                    newRow["Menge"] = dtStandorteBuf.Rows[i]["Menge"];
                                    dtInventarStandorte.Rows.Add(newRow);
                                    menge += Convert.ToInt32(dtStandorteBuf.Rows[i]["Menge"]);
                                    Sum += Convert.ToInt32(dtStandorteBuf.Rows[i]["Menge"]);
                                }
                                // StandortTyp is left unset in this case, so it stays null.
                                row["StandortID"] = DBNull.Value;
                            }
                            else
                            {
                                // StandortTyp is taken from the buffer, so it is "S" or "P".
                                row["StandortID"] = dtStandorteBuf.Rows[0]["StandortID"];
                                row["StandortTyp"] = dtStandorteBuf.Rows[0]["StandortTyp"];
                                menge += Convert.ToInt32(dtStandorteBuf.Rows[0]["Menge"]);
                            }
                        }
                    }

                    // An item with no location and no person rows ends with Menge 0.
                    row["Menge"] = menge;
                }

                // Product-group specific fields are added only when the caller passes at least one
                // product group.
                if (pWarengruppen != null)
                {
                    if (pWarengruppen.Count > 0)
                    {
                        dtStandorteBuf = getFelderByWarengruppeShort(pWarengruppen);

                        if (dtStandorteBuf != null)
                        {
                            foreach (DataRow rowFeld in dtStandorteBuf.Rows)
                            {
                                // Spalte(n) im Ergebnis-Set hinzufügen
                                if (!dtInventar.Columns.Contains(rowFeld["Name"].ToString()))
                                {
                                    DataColumn colFeld = new DataColumn(rowFeld["Name"].ToString());
                                    // "Integer" and "Double" fields become typed columns. Any
                                    // other type code keeps the DataColumn default of string.
                                    if (rowFeld["DatenTypCode"].ToString() == "Integer")
                                        colFeld.DataType = typeof(int);
                                    else if (rowFeld["DatenTypCode"].ToString() == "Double")
                                        colFeld.DataType = typeof(Double);
                                    dtInventar.Columns.Add(colFeld);
                                }
                            }
                        }

                        // Inventarartikel laden
                        foreach (DataRow rowInven in dtInventar.Rows)
                        {
                            // Each returned row carries a field name and its value for this item.
                            DataTable dtInventar20 = getInventar20Werte(Convert.ToInt32(rowInven["ID"].ToString()));
                            if (dtInventar20 != null)
                            {
                                if (dtInventar20.Rows.Count > 0)
                                {
                                    for (int i = 0; i < dtInventar20.Rows.Count; i++)
                                    {
                                        try
                                        {
                                            // The value is placed by column name. A name that has
                                            // no column, or a value the column type cannot hold,
                                            // throws here. The error is reported as a warning and
                                            // the loop goes on with the next value.
                                            rowInven[dtInventar.Columns.IndexOf(dtInventar20.Rows[i]["Name"].ToString())] = dtInventar20.Rows[i]["WERT"];
                                        }
                                        catch (Exception ex)
                                        {
                                            // Reported at Warning level together with the page
                                            // query and the parameter collection, then passed to
                                            // the handler instead of being rethrown.
                                            GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(
                                               ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                                            newEx.Data.Add("SQL", sqlSelect);
                                            newEx.Data.Add("Parameter", paramColl);
                                            GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                                            exHandler.Handle(newEx);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                // Looks up where a personal item is booked out, from booking positions that have
                // no return date.
                if (pShowBuchungen)
                {
                    // Buchungsnummern zu Inventar Buchung zur Angabe wo das Artikel bei pers. Artikel eingebucht ist rausbekommen
                    foreach (DataRow rowInven in dtInventar.Rows)
                    {
                        int invenID = Convert.ToInt32(rowInven["ID"].ToString());
                        // Only positions without a return date count as open.
                        string sqlBuchungNr = "Select BuchungsID from bTBL_BUCHUNGEN_POSITIONEN where INVENTARID = @InventarID AND Ruecknahmedatum is null";
                        paramColl.Add("@InventarID", invenID, SqlDbType.Int);
                        DataTable dtInvenBuchungNR = da.getDataTable(sqlBuchungNr, paramColl);
                        if (dtInvenBuchungNR.Rows.Count > 0)
                        {
                            // When several positions are open, the first row returned is used.
                            DataRow boNr = dtInvenBuchungNR.Rows[0];
                            int buchungNr = Convert.ToInt32(boNr["BuchungsID"].ToString());
                            rowInven["BuchungsID"] = buchungNr;
                        }
                        else
                        {
                            rowInven["BuchungsID"] = DBNull.Value;
                        }


                    }
                }


                // Keys are set only after every row exists. The child key includes StandortTyp, so
                // a location and a person with the same numeric ID remain separate rows.
                dtInventar.PrimaryKey = new DataColumn[] { dtInventar.Columns["ID"] };
                dtInventarStandorte.PrimaryKey = new DataColumn[] { 
                dtInventarStandorte.Columns["ID"], 
                dtInventarStandorte.Columns["StandortID"],
                dtInventarStandorte.Columns["StandortTyp"]
            };

                // Copies go into the DataSet, which takes over the tables with their keys.
                ds.Tables.Add(dtInventar.Copy());
                ds.Tables.Add(dtInventarStandorte.Copy());
                try
                {
                    // Links each item to its location rows by ID. If creating the relation fails,
                    // a warning is reported and the DataSet is still returned without the
                    // relation.
                    ds.Relations.Add(new DataRelation("TBL_INVENTARTBL_INVENTAR_STANDORT", ds.Tables["TBL_INVENTAR"].Columns["ID"], ds.Tables["TBL_INVENTAR_STANDORTE"].Columns["ID"]));
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(
                       ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                    newEx.Data.Add("SQL", sqlSelect);
                    newEx.Data.Add("Parameter", paramColl);
                    GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                    exHandler.Handle(newEx);
                }
                
                // Ends the single pass of the outer loop.
                break;
            }
            return ds;
        }


        /// <summary>
        /// Counts the items that match the list filter and have at least one test definition that
        /// is active and currently valid through their product group. Each item is counted once.
        /// </summary>
        public int getInventarCountPruefungen(
            AbteilungCollection pAbteilungen,
            WarengruppeDictionary pWarengruppen,
            Standort pStandort,
            KostenstelleDictionary pKostenstellen,
            Personal pPersonal,
            string pSearchstring,
            StandortDictionary pStandorte,
            bool pActiveOnly,
            Rights pRights
            )
        {
            DataAccessParameterCollection paramColl = new DataAccessParameterCollection();

            // The container flag is always passed as true here, unlike the list method, which
            // takes it from its caller.
            string whereClause = getInventar_WhereClause(pAbteilungen, pWarengruppen, pKostenstellen, pStandort, pPersonal, pSearchstring, true, pStandorte, pActiveOnly, pRights);
            // A definition counts only if it started strictly before now, has no end date or ends
            // after now, and is active both itself and in its product-group link.
            whereClause += " AND (TBL_PRUEFDEFINITIONEN.GUELTIGVON < getdate() AND( TBL_PRUEFDEFINITIONEN.GUELTIGBIS > getdate() OR TBL_PRUEFDEFINITIONEN.GUELTIGBIS is NULL) AND TBL_PRUEFDEFINITIONEN.AKTIV = 1 AND TBL_WARENGRUPPEN_PRUEFDEFINITIONEN.AKTIV = 1) ";

            // The inner joins keep only items whose product group has a test definition. The
            // location and person joins exist so that the shared filter can refer to their
            // columns.
            string fromClause = " TBL_INVENTAR LEFT OUTER JOIN TBL_INVENTAR_STANDORTE " +
                "ON TBL_INVENTAR.ID = TBL_INVENTAR_STANDORTE.INVENTARID " +
                "LEFT OUTER JOIN TBL_INVENTAR_PERSONAL " +
                "ON TBL_INVENTAR.ID = TBL_INVENTAR_PERSONAL.INVENTARID " +
                "LEFT OUTER JOIN TBL_WARENGRUPPEN " +
                "ON TBL_INVENTAR.WARENGRUPPENID = TBL_WARENGRUPPEN.ID " +
                "INNER JOIN TBL_WARENGRUPPEN_PRUEFDEFINITIONEN " +
                "ON TBL_INVENTAR.WARENGRUPPENID = TBL_WARENGRUPPEN_PRUEFDEFINITIONEN.WARENGRUPPENID " +
                "INNER JOIN TBL_PRUEFDEFINITIONEN ON TBL_WARENGRUPPEN_PRUEFDEFINITIONEN.PRUEFDEFINITIONENID = TBL_PRUEFDEFINITIONEN.ID ";
            string fieldListSelect = " TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG, TBL_INVENTAR.WARENGRUPPENID, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, TBL_INVENTAR.STATUS ";
            string fieldListGroup = " TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG, TBL_INVENTAR.WARENGRUPPENID, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, TBL_INVENTAR.STATUS ";
            string fieldListTau = " TBL_INVENTAR.ID ";


            // The inner query groups away the join repeats, and the outer COUNT over
            // `TBL_INVENTAR` counts each matching ID exactly once.
            string sqlSelect = "SELECT COUNT(" + fieldListTau + ") FROM TBL_INVENTAR WHERE " + fieldListTau + " IN (SELECT " + fieldListTau + " FROM " + fromClause + " WHERE " + whereClause + " GROUP BY " + fieldListGroup + ")";
            return Convert.ToInt32(da.getScalar(sqlSelect, paramColl));
        }

        /// <summary>
        /// Builds the test schedule for one item row, which must provide ID and WarengruppenID.
        /// With exactly one valid definition, the results are written into `row` itself, so its
        /// table must also have the columns PruefDefinition, Warnintervall, Intervall, GueltigVon,
        /// PruefDatum, WarnDatum, LastPruefDatum and LastPruefErgebnis. With several definitions,
        /// one row per definition goes into a second table.
        /// </summary>
        public DataSet getPruefDatenforInventar(DataRow row)
        {
            DataAccessParameterCollection paramColl = new DataAccessParameterCollection();
            // Receives only the passed row, imported at the end. It is not filled from a query.
            DataTable dtInventar = new DataTable();
            dtInventar.TableName = "TBL_INVENTAR";

            dtInventar.Columns.Add(new DataColumn("Container", System.Type.GetType("System.Boolean")));
            dtInventar.Columns.Add(new DataColumn("StandortID", System.Type.GetType("System.Int32")));
            dtInventar.Columns.Add(new DataColumn("StandortTyp", System.Type.GetType("System.String")));
            dtInventar.Columns.Add(new DataColumn("Menge", System.Type.GetType("System.Int32")));

            dtInventar.Columns.Add(new DataColumn("PruefDefinition", System.Type.GetType("System.String")));
            dtInventar.Columns.Add(new DataColumn("Warnintervall", System.Type.GetType("System.Int32")));
            dtInventar.Columns.Add(new DataColumn("Intervall", System.Type.GetType("System.Int32")));
            dtInventar.Columns.Add(new DataColumn("GueltigVon", System.Type.GetType("System.DateTime")));
            dtInventar.Columns.Add(new DataColumn("PruefDatum", System.Type.GetType("System.DateTime")));
            dtInventar.Columns.Add(new DataColumn("WarnDatum", System.Type.GetType("System.DateTime")));
            dtInventar.Columns.Add(new DataColumn("LastPruefDatum", System.Type.GetType("System.String")));
            dtInventar.Columns.Add(new DataColumn("LastPruefErgebnis", System.Type.GetType("System.Int32")));

            // Filled only when the product group has more than one valid definition. ID holds the
            // item ID, which links the rows back to the item.
            DataTable dtPrufung = new DataTable("TBL_INVENTAR_PRUEFUNGEN");
            dtPrufung.Columns.Add(new DataColumn("ID", System.Type.GetType("System.Int32")));
            dtPrufung.Columns.Add(new DataColumn("PruefDefinition", System.Type.GetType("System.String")));
            dtPrufung.Columns.Add(new DataColumn("Warnintervall", System.Type.GetType("System.Int32")));
            dtPrufung.Columns.Add(new DataColumn("Intervall", System.Type.GetType("System.Int32")));
            dtPrufung.Columns.Add(new DataColumn("GueltigVon", System.Type.GetType("System.DateTime")));
            dtPrufung.Columns.Add(new DataColumn("PruefDatum", System.Type.GetType("System.DateTime")));
            dtPrufung.Columns.Add(new DataColumn("WarnDatum", System.Type.GetType("System.DateTime")));
            dtPrufung.Columns.Add(new DataColumn("LastPruefDatum", System.Type.GetType("System.String")));
            dtPrufung.Columns.Add(new DataColumn("LastPruefErgebnis", System.Type.GetType("System.Int32")));

            DataTable dtPruefungen = null;
            // Valid definitions are active in the link and in themselves, have started by now
            // (inclusive), and have no end date or one from now on.
            paramColl.Add("@WGID", row["WarengruppenID"], SqlDbType.Int);
            dtPruefungen = da.getDataTable("SELECT A.PRUEFDEFINITIONENID, A.WARNINTERVALL, B.BESCHREIBUNG, B.INTERVALL, B.GUELTIGVON FROM TBL_WARENGRUPPEN_PRUEFDEFINITIONEN A, TBL_PRUEFDEFINITIONEN B WHERE A.PRUEFDEFINITIONENID = B.ID AND A.AKTIV = 1 AND B.AKTIV = 1 AND B.GUELTIGVON <= getdate() AND (B.GUELTIGBIS >= getdate() OR B.GUELTIGBIS is null) AND A.WARENGRUPPENID = @WGID", paramColl);
            // Zero definitions skip both branches, so the row is imported unchanged and the second
            // table stays empty.
            if (dtPruefungen.Rows.Count > 1)
            {
                foreach (DataRow rowPruefung in dtPruefungen.Rows)
                {
                    DataRow newRow = dtPrufung.NewRow();

                    newRow["ID"] = row["ID"];
                    newRow["PruefDefinition"] = rowPruefung["BESCHREIBUNG"];
                    newRow["Warnintervall"] = rowPruefung["WARNINTERVALL"];
                    newRow["Intervall"] = rowPruefung["INTERVALL"];
                    newRow["GueltigVon"] = rowPruefung["GUELTIGVON"];

                    paramColl.Add("@ID", row["ID"], SqlDbType.Int);
                    paramColl.Add("@PDID", rowPruefung["PRUEFDEFINITIONENID"], SqlDbType.Int);

                    // Reads the latest test of this item under this definition, newest by DATUM.
                    DataTable dtLastPruef = da.getDataTable("SELECT TOP 1 DATUM, STATUS, BENUTZERID, naechsterPrueftermin FROM TBL_PRUEFUNGEN WHERE INVENTARID = @ID AND PRUEFDEFINITIONENID = @PDID ORDER BY DATUM DESC", paramColl);
                    if (dtLastPruef.Rows.Count == 1)
                    {
                        // When the latest test has STATUS 0, the due date still comes from that
                        // test, but the date and result shown as the last test come from the test
                        // before it. Without an earlier test, both last-test fields stay empty.
                        if (dtLastPruef.Rows[0]["STATUS"].ToString().Equals("0"))
                        {
                            DateTime until = Convert.ToDateTime(dtLastPruef.Rows[0]["naechsterPrueftermin"]);
                            string sqlSelectlastlast = "SELECT TOP 2 DATUM, STATUS, BENUTZERID FROM TBL_PRUEFUNGEN WHERE INVENTARID = @ID AND PRUEFDEFINITIONENID = @PDID ORDER BY DATUM DESC";
                            paramColl.Add("@ID", row["ID"], SqlDbType.Int);
                            paramColl.Add("@PDID", rowPruefung["PRUEFDEFINITIONENID"], SqlDbType.Int);
                            DataTable dtLastPruefTwo = da.getDataTable(sqlSelectlastlast, paramColl);
                            if (dtLastPruefTwo.Rows.Count == 2)
                            {
                                string BenutzerNameLP = "unbekannt";
                                DataRow username = getBenutzerByID(Convert.ToInt32(dtLastPruefTwo.Rows[0]["BENUTZERID"]));
                                if (username != null)
                                {
                                    BenutzerNameLP = username["Vorname"].ToString() + " " + username["Nachname"].ToString();
                                }

                                // Stored as text in the form "short date, user name". The name
                                // part is "unbekannt" when no user is found.
                                newRow["LastPruefDatum"] = Convert.ToDateTime(dtLastPruefTwo.Rows[1]["DATUM"]).ToShortDateString() + ", " + BenutzerNameLP;
                                newRow["LastPruefErgebnis"] = Convert.ToInt32(dtLastPruefTwo.Rows[1]["STATUS"]);
                            }
                            else
                            {
                                newRow["LastPruefDatum"] = DBNull.Value;
                                newRow["LastPruefErgebnis"] = DBNull.Value;
                            }
                            newRow["PruefDatum"] = until;
                            // WARNINTERVALL counts minutes. For example, a value of 1440 puts the
                            // warning date one day before the due date.
                            newRow["WarnDatum"] = until.AddMinutes(-Convert.ToInt32(rowPruefung["WARNINTERVALL"]));
                        }
                        else
                        {
                            // With any other STATUS, the latest test supplies both the next due
                            // date and the last-test text and result.
                            DateTime until = Convert.ToDateTime(dtLastPruef.Rows[0]["naechsterPrueftermin"]);
                            string BenutzerName = "unbekannt";
                            DataRow username = getBenutzerByID(Convert.ToInt32(dtLastPruef.Rows[0]["BENUTZERID"]));
                            if (username != null)
                            {
                                BenutzerName = username["Vorname"].ToString() + " " + username["Nachname"].ToString();
                            }

                            newRow["PruefDatum"] = until;
                            newRow["LastPruefDatum"] = Convert.ToDateTime(dtLastPruef.Rows[0]["DATUM"]).ToShortDateString() + ", " + BenutzerName;
                            newRow["LastPruefErgebnis"] = Convert.ToInt32(dtLastPruef.Rows[0]["STATUS"]);
                            newRow["WarnDatum"] = until.AddMinutes(-Convert.ToInt32(rowPruefung["WARNINTERVALL"]));
                        }
                    }
                    else
                    {
                        // An item that was never tested under this definition is due from the
                        // definition's valid-from date, and it has no last test.
                        DateTime until = Convert.ToDateTime(rowPruefung["GUELTIGVON"]);
                        newRow["PruefDatum"] = until;
                        newRow["WarnDatum"] = until.AddMinutes(-Convert.ToInt32(rowPruefung["WARNINTERVALL"]));
                        newRow["LastPruefDatum"] = DBNull.Value;
                        newRow["LastPruefErgebnis"] = DBNull.Value;
                    }
                    dtPrufung.Rows.Add(newRow);
                }
            }
            else if (dtPruefungen.Rows.Count == 1)
            {
                // Same rules as the multi-definition branch, written straight into the passed row.
                row["PruefDefinition"] = dtPruefungen.Rows[0]["BESCHREIBUNG"];
                row["Warnintervall"] = dtPruefungen.Rows[0]["WARNINTERVALL"];
                row["Intervall"] = dtPruefungen.Rows[0]["INTERVALL"];
                row["GueltigVon"] = dtPruefungen.Rows[0]["GUELTIGVON"];


                paramColl.Add("@ID", row["ID"], SqlDbType.Int);
                paramColl.Add("@PDID", dtPruefungen.Rows[0]["PRUEFDEFINITIONENID"], SqlDbType.Int);

                DataTable dtLastPruef = da.getDataTable("SELECT TOP 1 DATUM, STATUS, BENUTZERID, naechsterPrueftermin FROM TBL_PRUEFUNGEN WHERE INVENTARID = @ID AND PRUEFDEFINITIONENID = @PDID ORDER BY DATUM DESC", paramColl);
                if (dtLastPruef.Rows.Count == 1)
                {
                    if (dtLastPruef.Rows[0]["STATUS"].ToString().Equals("0"))
                    {
                        DateTime until = Convert.ToDateTime(dtLastPruef.Rows[0]["naechsterPrueftermin"]);
                        string sqlSelectlastlast = "SELECT TOP 2 DATUM, STATUS, BENUTZERID FROM TBL_PRUEFUNGEN WHERE INVENTARID = @ID AND PRUEFDEFINITIONENID = @PDID ORDER BY DATUM DESC";
                        paramColl.Add("@ID", row["ID"], SqlDbType.Int);
                        paramColl.Add("@PDID", dtPruefungen.Rows[0]["PRUEFDEFINITIONENID"], SqlDbType.Int);
                        DataTable dtLastPruefTwo = da.getDataTable(sqlSelectlastlast, paramColl);
                        if (dtLastPruefTwo.Rows.Count == 2)
                        {
                            string BenutzerNameLP = "unbekannt";
                            DataRow username = getBenutzerByID(Convert.ToInt32(dtLastPruefTwo.Rows[0]["BENUTZERID"]));
                            if (username != null)
                            {
                                BenutzerNameLP = username["Vorname"].ToString() + " " + username["Nachname"].ToString();
                            }

                            row["LastPruefDatum"] = Convert.ToDateTime(dtLastPruefTwo.Rows[1]["DATUM"]).ToShortDateString() + ", " + BenutzerNameLP;
                            row["LastPruefErgebnis"] = Convert.ToInt32(dtLastPruefTwo.Rows[1]["STATUS"]);
                        }
                        else
                        {
                            row["LastPruefDatum"] = DBNull.Value;
                            row["LastPruefErgebnis"] = DBNull.Value;
                        }
                        row["PruefDatum"] = until;
                        row["WarnDatum"] = until.AddMinutes(-Convert.ToInt32(dtPruefungen.Rows[0]["WARNINTERVALL"]));
                    }
                    else
                    {
                        DateTime until = Convert.ToDateTime(dtLastPruef.Rows[0]["naechsterPrueftermin"]);
                        string BenutzerName = "unbekannt";
                        DataRow username = getBenutzerByID(Convert.ToInt32(dtLastPruef.Rows[0]["BENUTZERID"]));
                        if (username != null)
                        {
                            BenutzerName = username["Vorname"].ToString() + " " + username["Nachname"].ToString();
                        }

                        row["PruefDatum"] = until;
                        row["LastPruefDatum"] = Convert.ToDateTime(dtLastPruef.Rows[0]["DATUM"]).ToShortDateString() + ", " + BenutzerName;
                        row["LastPruefErgebnis"] = Convert.ToInt32(dtLastPruef.Rows[0]["STATUS"]);
                        row["WarnDatum"] = until.AddMinutes(-Convert.ToInt32(dtPruefungen.Rows[0]["WARNINTERVALL"]));
                    }
                }
                else
                {
                    // An item never tested is due from the definition's valid-from date.
                    DateTime until = Convert.ToDateTime(dtPruefungen.Rows[0]["GUELTIGVON"]);
                    row["PruefDatum"] = until;
                    row["WarnDatum"] = until.AddMinutes(-Convert.ToInt32(dtPruefungen.Rows[0]["WARNINTERVALL"]));
                    row["LastPruefDatum"] = DBNull.Value;
                    row["LastPruefErgebnis"] = DBNull.Value;
                }
            }
            // Copies the passed row, with any values set above, into the returned item table.
            dtInventar.ImportRow(row);
            DataSet ds = new DataSet();
            ds.Tables.Add(dtInventar);
            ds.Tables.Add(dtPrufung);
            return ds;
        }

        /// <summary>
        /// Sums the quantities stored at one location for every item in one product group. Person
        /// holdings and child locations are not included.
        /// </summary>
        public Decimal getMengeAtStandortByWarengruppe(int WarengruppenID, int StandortID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string sqlSelect = "SELECT SUM(dbo.TBL_INVENTAR_STANDORTE.Menge) AS Bestand " +
                "FROM dbo.TBL_INVENTAR INNER JOIN TBL_INVENTAR_STANDORTE " +
                "ON dbo.TBL_INVENTAR.ID = dbo.TBL_INVENTAR_STANDORTE.InventarID " +
                "WHERE (dbo.TBL_INVENTAR.WarengruppenID = @WGID) AND (dbo.TBL_INVENTAR_STANDORTE.StandortID = @SOID)";

            parameters.Add("@SOID", StandortID, SqlDbType.Int);
            parameters.Add("@WGID", WarengruppenID, SqlDbType.Int);
            DataTable dt = da.getDataTable(sqlSelect, parameters);

            // SUM over no matching rows gives one row holding NULL. That case and an empty result
            // both return zero.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["Bestand"] != DBNull.Value)
                {
                    decimal bestand = Convert.ToDecimal(dt.Rows[0]["Bestand"]);
                    return bestand;
                }
                else
                    return Decimal.Zero;
            }
            else
                return Decimal.Zero;
        }

        /// <summary>
        /// Collects every descendant of a location from an in-memory table, depth first. Each child
        /// is followed directly by its own descendants, and the start location itself is not
        /// included. For example, with 1 → {2, 3} and 2 → {4}, a call for 1 yields 2, 4, 3 in the
        /// order `Select` returns the children. ParentID links must form a tree, because a cycle
        /// would make the recursion endless.
        /// </summary>
        public DataTable getStandortChilds(DataTable dtStandorte, int StandortID, DataTable dtChilds)
        {
            if (dtChilds == null)
            {
                // The outer call passes null and gets an empty table with the same schema.
                // Recursive calls pass that same table on, so every level adds its rows to one
                // result.
                dtChilds = dtStandorte.Clone();
            }

            // StandortID is an int, so the filter text is always a plain numeric comparison.
            DataRow[] childRows = dtStandorte.Select("ParentID = " + StandortID);

            if (childRows.Length > 0)
            {
                foreach (DataRow childRow in childRows)
                {
                    dtChilds.ImportRow(childRow);
                    // The returned table is assigned back. It is the same instance, passed down so
                    // that deeper levels keep adding to it.
                    dtChilds = getStandortChilds(dtStandorte, Convert.ToInt32(childRow["ID"].ToString()), dtChilds);
                }
            }

            return dtChilds;
        }

    }
}
