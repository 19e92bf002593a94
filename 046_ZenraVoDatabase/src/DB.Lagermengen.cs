/*
 * Computes stock figures for stock-level records of locations and returns them as DataSets for a
 * grid. getStandortChilds walks the location tree depth first, one query per level. Both
 * getInventarLagermengen methods build a paged, ordered SQL query over TBL_STANDORTE_LAGER
 * left-joined to TBL_INVENTAR and load attribute, quantity and location tables in full. For each
 * result row they add up the quantity of the row's location and of its descendant locations that
 * carry the "LAGER" attribute code into IstMenge, then derive FehlMenge as the shortfall below
 * Sollmenge. Rows with an article use per-article quantities, and rows without one use sums per
 * WarengruppenID. The background-worker variant can merge rows that share a PK into a parent/child
 * pair of tables or return a flat TBL_LINEAR table, while the other variant returns only the flat
 * table.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data;
using System.ComponentModel;


using Microsoft.Win32;

using ZenraVo.DAL;
using ZenraVo.BLL;

namespace ZenraVo.Database
{
    public partial class DB
    {
        /// <summary>
        /// Collects every descendant of StandortID into dtEveryChild, depth first, with one query
        /// per visited location. Callers pass null to start, and the same table is then handed down
        /// the recursion. Example: if 1 has children 2 and 3, and 2 has child 4, a call for 1
        /// yields rows in the order 2, 4, 3. The starting location is not added itself, and a
        /// location without children yields an empty table with the TBL_STANDORTE schema.
        /// </summary>
        public DataTable getStandortChilds(int StandortID, DataTable dtEveryChild)
        {

            DataAccessParameterCollection dpc = new DataAccessParameterCollection();

            // ParentID is bound as a parameter, so only child rows of the given location are
            // returned.
            string sql = "Select * from TBL_STANDORTE where ParentID = @ParentID";

            dpc.Add("@ParentID", StandortID, SqlDbType.Int);

            DataTable dt = da.getDataTable(sql, dpc);

            // The key has to be set before the Clone below, so that the result table inherits the
            // ID key that Rows.Contains needs.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };

            if (dtEveryChild == null)
            {
                dtEveryChild = new DataTable();
                // The clone copies columns and the ID primary key but no rows, so the first level
                // starts from an empty table of the right shape.
                dtEveryChild = dt.Clone();
            }

            foreach (DataRow dr in dt.Rows)
            {
                // A location that is already collected is skipped and not descended into again, so
                // an ID reached twice is added only once and a ParentID cycle ends instead of
                // recursing without end.
                if (!(dtEveryChild.Rows.Contains(Convert.ToInt32(dr["ID"].ToString()))))
                {
                    dtEveryChild.ImportRow(dr);

                    // The recursive call returns the table it was given, so reassigning keeps the
                    // same collection that later siblings are checked against.
                    dtEveryChild = getStandortChilds(Convert.ToInt32(dr["ID"].ToString()), dtEveryChild);
                }
            }

            return dtEveryChild;

        }

        /// <summary>
        /// Runs the stock query once and can shape the result in two ways: GroupByWarengruppen true
        /// gives a TBL_INVENTAR/TBL_STANDORTE pair joined by PK, and false gives one flat
        /// TBL_LINEAR table. The worker is only checked for cancellation before the work starts.
        /// </summary>
        public DataSet getInventarLagermengenBackGroundWorker(AbteilungCollection pAbteilungen,
            WarengruppeDictionary pWarengruppen, Standort pStandort,
            StandortDictionary pStandorte,
            KostenstelleDictionary pKostenstellen, string pSearchstring,
            int pPageSize, int pPageIndex, string pOrderBy, Rights pRights,
            BackgroundWorker pBGW, bool GroupByWarengruppen)
        {
            // If cancellation is already pending, the loop body never runs and this empty DataSet
            // is returned.
            DataSet ds = new DataSet("INVENTAR");

            // The body ends in a break, so this loop runs at most once.
            while (!pBGW.CancellationPending)
            {

                DataAccessParameterCollection dpc = new DataAccessParameterCollection();
                string sql = null;



                // The helper's conditions get a "WHERE " prefix here, and the paging query strips
                // that prefix again to reuse the same conditions after AND.
                string WhereClause = "WHERE " + getInventarLagermengen_WhereClause(pAbteilungen,
                    pWarengruppen, pKostenstellen, pStandort, pSearchstring, false, pStandorte, pRights);


                // pOrderBy is used as given only if it is one word, optionally followed by ASC or
                // DESC (case-insensitive), and starts with one of five column names. Anything
                // else, for example "Bezeichnung, ID", falls back to ordering by INVENTARNUMMER.
                // InventarNummer and Bezeichnung pass through unchanged.
                string OrderByClause = pOrderBy;
                if (!Regex.IsMatch(pOrderBy, @"^\w+( (ASC|DESC))?$", RegexOptions.IgnoreCase)
                    || !((pOrderBy.ToUpper().StartsWith("WARENGRUPPENID")) || (pOrderBy.ToUpper().StartsWith("ABTEILUNGSID"))
                    || (pOrderBy.ToUpper().StartsWith("KOSTENSTELLENID")) || (pOrderBy.ToUpper().StartsWith("INVENTARNUMMER"))
                    || (pOrderBy.ToUpper().StartsWith("BEZEICHNUNG"))))
                    OrderByClause = "TBL_INVENTAR.INVENTARNUMMER";
                else
                    if (pOrderBy.StartsWith("WarengruppenID"))
                    {
                        // The three ID columns are replaced by name functions so that sorting
                        // follows the displayed names. Only the exact text "... ASC" maps to ASC,
                        // so "WarengruppenID" with no direction sorts DESC. The mapping compares
                        // case-sensitively, so "warengruppenid ASC" passes the check above but
                        // stays as the plain column text.
                        if (pOrderBy.Equals("WarengruppenID ASC"))
                            OrderByClause = "dbo.fnGetWarengruppenName('', TBL_INVENTAR.WARENGRUPPENID) ASC";
                        else
                            OrderByClause = "dbo.fnGetWarengruppenName('', TBL_INVENTAR.WARENGRUPPENID) DESC";
                    }
                    else
                        if (pOrderBy.StartsWith("AbteilungsID"))
                        {
                            // Same rule for departments: exactly "AbteilungsID ASC" gives ASC, and
                            // any other accepted form gives DESC.
                            if (pOrderBy.Equals("AbteilungsID ASC"))
                                OrderByClause = "dbo.fnGetAbteilungsName(TBL_INVENTAR.ABTEILUNGSID) ASC";
                            else
                                OrderByClause = "dbo.fnGetAbteilungsName(TBL_INVENTAR.ABTEILUNGSID) DESC";
                        }
                        else
                            if (pOrderBy.StartsWith("KostenstellenID"))
                            {
                                // Same rule for cost centres: exactly "KostenstellenID ASC" gives
                                // ASC, and any other accepted form gives DESC.
                                if (pOrderBy.Equals("KostenstellenID ASC"))
                                    OrderByClause = "dbo.fnGetKostenstellenName(TBL_INVENTAR.KOSTENSTELLENID) ASC";
                                else
                                    OrderByClause = "dbo.fnGetKostenstellenName(TBL_INVENTAR.KOSTENSTELLENID) DESC";
                            }

                // With the left join, stock-level rows that have no matching article still come
                // back, with a null ID. The else branch further down handles those rows by
                // Warengruppe.
                string viewBasisquery = " TBL_STANDORTE_LAGER LEFT OUTER JOIN TBL_INVENTAR ON TBL_STANDORTE_LAGER.InventarID = TBL_INVENTAR.ID ";
                // PrimKey aliases the stock-level row ID. The unit name comes from a correlated
                // subquery on MengeneinheitID.
                string selectFields = "TBL_STANDORTE_LAGER.ID as PrimKey, TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG, TBL_STANDORTE_LAGER.WARENGRUPPENID, TBL_STANDORTE_LAGER.StandortID, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, TBL_INVENTAR.STATUS, TBL_STANDORTE_LAGER.Mindestmenge, TBL_STANDORTE_LAGER.Warnmenge, TBL_STANDORTE_LAGER.Sollmenge, "
                    + "(SELECT Bezeichnung FROM TBL_INVENTAR_MENGENEINHEITEN WHERE ID = TBL_INVENTAR.MengeneinheitID) AS MengeneinheitBezeichnung ";


                string selectFields_GroupBy = "";

                // GROUP BY has to list every plain selected column, plus MengeneinheitID for the
                // subquery. Because TBL_STANDORTE_LAGER.ID is among the keys, rows with different
                // stock-level IDs are never merged.
                string groupByFields = "TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER,TBL_INVENTAR.WarengruppenID, TBL_INVENTAR.BEZEICHNUNG, TBL_STANDORTE_LAGER.WARENGRUPPENID, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, TBL_INVENTAR.STATUS, TBL_STANDORTE_LAGER.Mindestmenge, TBL_STANDORTE_LAGER.Warnmenge, TBL_STANDORTE_LAGER.Sollmenge, TBL_STANDORTE_LAGER.StandortID,TBL_STANDORTE_LAGER.ID, TBL_INVENTAR.MengeneinheitID ";

                string primarykey = "PrimKey";

                if (pPageIndex > 1)
                {
                    // The number of rows to skip is page size times the earlier pages. This
                    // expression is only reached for pages after the first.
                    string start = Convert.ToInt32(pPageSize * (pPageIndex - 1)).ToString();
                    // Paging skips earlier rows with NOT IN over the first start IDs in the same
                    // order. Example: page size 50 and page 3 give start = 100, so the first 100
                    // IDs are excluded and the next 50 are returned. The inner and the outer
                    // query both carry the WHERE clause, so both see the same filtered rows.
                    sql = "SELECT TOP " + pPageSize + " " + selectFields + selectFields_GroupBy + " FROM " + viewBasisquery + " WHERE TBL_STANDORTE_LAGER.ID NOT IN " +
                        "(" + "SELECT TOP " + start + " TBL_STANDORTE_LAGER.ID FROM " + viewBasisquery + " " + WhereClause + " GROUP BY " + groupByFields + " ORDER BY " + OrderByClause + " " + ")" +
                        " AND (" + WhereClause.Substring("WHERE ".Length) + ")" +
                      "  GROUP BY " + groupByFields + " ORDER BY " + OrderByClause;
                }
                else
                    if (pPageIndex == 1)
                    {
                        // The first page needs no exclusion and takes the top pPageSize rows
                        // directly. A pPageIndex of 0 or less matches neither branch, and sql
                        // stays null.
                        sql = "SELECT TOP " + pPageSize + " " + selectFields + selectFields_GroupBy + " FROM " + viewBasisquery + " " + WhereClause + " GROUP BY " + groupByFields + " ORDER BY " + OrderByClause;
                    }

                // The columns added next have no type, so they hold strings. IstMenge and
                // FehlMenge are later read back through ToString and TryParse, and PK is compared
                // as quoted text.
                DataTable dt = da.getDataTable(sql, dpc);

                dt.Columns.Add("IstMenge");
                dt.Columns.Add("FehlMenge");
                dt.Columns.Add("PK");

                // A new, empty parameter collection, because none of the following lookup queries
                // takes parameters.
                dpc = new DataAccessParameterCollection();

                // All location/attribute code pairs are loaded once. hasAttribut_Standort then
                // searches them in memory for each row and each child location.
                sql = "SELECT Code, StandortID, ATTRIBUTID \r\n" +
                                                                            "FROM TBL_ATTRIBUTE INNER JOIN \r\n" +
                                                                            "TBL_STANDORTE_ATTRIBUTE ON TBL_ATTRIBUTE.ID = TBL_STANDORTE_ATTRIBUTE.AttributID";
                DataTable dtAttribute = da.getDataTable(sql, dpc);

                // All per-article, per-location quantities are loaded in full and filtered in
                // memory with DataTable.Select.
                DataTable dtInventar_Standort = da.getDataTable("Select Menge, InventarID, StandortID from TBL_INVENTAR_STANDORTE", dpc);
                // The whole location table goes to the three-argument getStandortChilds overload.
                // The other method here calls the query-per-level version instead.
                DataTable dtStandorte = da.getDataTable("SELECT * FROM TBL_STANDORTE", dpc);

                // Sums Menge per WarengruppenID and StandortID over all articles. This feeds the
                // rows without an article.
                DataTable dtInventar_WarengruppeSummarystandort = da.getDataTable(
                                                                                "SELECT SUM(dbo.TBL_INVENTAR_STANDORTE.Menge) AS Bestand, WarengruppenID, StandortID\r\n" +
                                                                                "FROM dbo.TBL_INVENTAR \r\n" +
                                                                                "INNER JOIN TBL_INVENTAR_STANDORTE ON dbo.TBL_INVENTAR.ID = dbo.TBL_INVENTAR_STANDORTE.InventarID \r\n" +
                                                                                "group by TBL_INVENTAR.WarengruppenID, TBL_INVENTAR_STANDORTE.StandortID", dpc);

                // Running 1-based row number. It becomes the PK group value of the current row and
                // of its related rows.
                int counter = 0;

                foreach (DataRow dr in dt.Rows)
                {
                    counter++;
                    // A null ID means the left join found no article. That row is then valued by
                    // its Warengruppe instead.
                    if (!(dr["ID"] == System.DBNull.Value))
                    {
                        int inventarID = Convert.ToInt32(dr["ID"].ToString());
                        int standortID = Convert.ToInt32(dr["StandortID"].ToString());
                        decimal Sum = 0;
                        // The filter is built from integers parsed just above, so it always holds
                        // two numbers. Only the first matching row is used.
                        DataRow[] inventar_Standort_rows = dtInventar_Standort.Select("InventarID = " + inventarID + " AND StandortID = " + standortID);

                        if (inventar_Standort_rows.Length > 0)
                        {
                            DataRow drMenge = inventar_Standort_rows[0];

                            // If Menge does not parse, TryParse sets Sum to 0.
                            decimal.TryParse(drMenge["Menge"].ToString(), out Sum);
                        }

                        // The location's own quantity counts only if it carries the "LAGER" code.
                        // Children are checked one by one below, so own 5, a LAGER child with 3
                        // and a non-LAGER child with 7 gives 3.
                        if (!hasAttribut_Standort(dtAttribute, standortID, "LAGER"))
                            Sum = 0;

                        // Passing null starts a fresh descendant table for every row.
                        DataTable dtChildstandorte = getStandortChilds(dtStandorte, standortID, null);

                        if (dtChildstandorte.Rows.Count > 0)
                        {
                            foreach (DataRow drChild in dtChildstandorte.Rows)
                            {
                                if (hasAttribut_Standort(dtAttribute, Convert.ToInt32(drChild["ID"].ToString()), "LAGER"))
                                {
                                    decimal ChildSum = 0;
                                    inventar_Standort_rows = dtInventar_Standort.Select("InventarID = " + inventarID + " AND StandortID = " + Convert.ToInt32(drChild["ID"].ToString()));
                                    if (inventar_Standort_rows.Length > 0)
                                    {
                                        DataRow drMenge = inventar_Standort_rows[0];
                                        decimal.TryParse(drMenge["Menge"].ToString(), out ChildSum);
                                    }
                                    // Only the first matching quantity row per article and
                                    // location is taken. A child without a row adds 0, and a value
                                    // that cannot be parsed also adds 0, because TryParse sets
                                    // ChildSum to 0 on failure.
                                    Sum += ChildSum;
                                }
                            }
                        }


                        // Stored as the decimal's string form, because the column was created
                        // untyped.
                        dr["IstMenge"] = Sum;

                        // Das ist zum Gruppieren des Grids, damit die Inventarnummern alle untereinander stehen - festgelegt durch PK (Primary Key)
                        DataRow[] Inventare = dt.Select("ID = " + inventarID);

                        // Every row with this article ID gets the current counter. A later row of
                        // the same article overwrites it, so article 7 in rows 1 and 3 first gets
                        // PK 1 and then both rows get PK 3.
                        foreach (DataRow drInventare in Inventare)
                        {
                            drInventare["PK"] = counter;
                        }

                    }
                    else
                    {
                        // A row without an article has to carry a WarengruppenID and StandortID,
                        // because Convert.ToInt32 of an empty string throws.
                        int warengruppenID = Convert.ToInt32(dr["WarengruppenID"].ToString());;
                        int standortID = Convert.ToInt32(dr["StandortID"].ToString());
                        decimal Sum = 0;
                        // Group rows take the precomputed group sum for the location, not a
                        // per-article quantity.
                        DataRow[] warengruppen_Standort_rows = dtInventar_WarengruppeSummarystandort.Select("WarengruppenID = " + warengruppenID + " AND StandortID = " + standortID);

                        if (warengruppen_Standort_rows.Length > 0)
                        {
                            DataRow drMenge = warengruppen_Standort_rows[0];

                            decimal.TryParse(drMenge["Bestand"].ToString(), out Sum);
                        }

                        // Same "LAGER" rule as for article rows: a location without the code adds
                        // nothing of its own.
                        if (!hasAttribut_Standort(dtAttribute, standortID, "LAGER"))
                            Sum = 0;

                        DataTable dtChildstandorte = getStandortChilds(dtStandorte, standortID, null);

                        if (dtChildstandorte.Rows.Count > 0)
                        {
                            foreach (DataRow drChild in dtChildstandorte.Rows)
                            {
                                if (hasAttribut_Standort(dtAttribute, Convert.ToInt32(drChild["ID"].ToString()), "LAGER"))
                                {
                                    decimal ChildSum = 0;
                                    warengruppen_Standort_rows = dtInventar_WarengruppeSummarystandort.Select("WarengruppenID = " + warengruppenID + " AND StandortID = " + Convert.ToInt32(drChild["ID"].ToString()));
                                    if (warengruppen_Standort_rows.Length > 0)
                                    {
                                        DataRow drMenge = warengruppen_Standort_rows[0];
                                        decimal.TryParse(drMenge["Bestand"].ToString(), out ChildSum);
                                    }
                                    // A child without a group-sum row, or with a value that does
                                    // not parse, adds 0.
                                    Sum += ChildSum;
                                }
                            }
                        }

                        dr["IstMenge"] = Sum;

                        // Das ist zum Gruppieren des Grids, damit die Inventarnummern alle untereinander stehen - festgelegt durch PK (Primary Key)
                        DataRow[] warengruppen = dt.Select("WarengruppenID = " + warengruppenID);

                        // This selects every row of the Warengruppe, including article rows, so
                        // their PK is replaced by this counter too.
                        foreach (DataRow drWarengruppen in warengruppen)
                        {
                            drWarengruppen["PK"] = counter;
                        }
                    }
                }

                // Berechne Fehlmenge
                foreach (DataRow dr in dt.Rows)
                {
                    decimal soll = 0;
                    decimal ist = 0;

                    // The lookup asks for "SollMenge", while the query returns "Sollmenge".
                    // DataRow name lookup falls back to a case-insensitive match, so this
                    // resolves. A DBNull value becomes an empty string and parses as 0.
                    decimal.TryParse(dr["SollMenge"].ToString(), out soll);

                    decimal.TryParse(dr["IstMenge"].ToString(), out ist);


                    // FehlMenge is the shortfall, with a floor of 0. Soll 10 and Ist 4 give 6, and
                    // Soll 10 and Ist 12 give "0".
                    if (ist < soll)
                    {
                        dr["FehlMenge"] = soll - ist;
                    }
                    else
                    {
                        dr["FehlMenge"] = "0";
                    }
                }


                // One row per PK group. Rows that share a PK are merged into it further down.
                DataTable dtDisplay = new DataTable("TBL_INVENTAR");


                dtDisplay.Columns.Add("PK");
                dtDisplay.Columns.Add("WarengruppenID");
                dtDisplay.Columns.Add("ID");
                dtDisplay.Columns.Add("Inventarnummer");
                dtDisplay.Columns.Add("Bezeichnung");
                dtDisplay.Columns.Add("StandortID");
                dtDisplay.Columns.Add("Mindestmenge");
                dtDisplay.Columns.Add("Warnmenge");
                dtDisplay.Columns.Add("Sollmenge");
                dtDisplay.Columns.Add("IstMenge");
                dtDisplay.Columns.Add("FehlMenge");
                dtDisplay.Columns.Add("StandortTyp");
                dtDisplay.Columns.Add("MengeneinheitBezeichnung");


                // PK is the key so that Contains and Find can locate a group's row.
                dtDisplay.PrimaryKey = new DataColumn[] { dtDisplay.Columns["PK"] };

                // Per-location detail rows of a group, keyed on PK plus StandortID so that each
                // location appears once per group.
                DataTable dtDisplayStandort = new DataTable("TBL_STANDORTE");
                dtDisplayStandort.Columns.Add("PK");
                dtDisplayStandort.Columns.Add("StandortID");
                dtDisplayStandort.Columns.Add("Mindestmenge");
                dtDisplayStandort.Columns.Add("Warnmenge");
                dtDisplayStandort.Columns.Add("Sollmenge");
                dtDisplayStandort.Columns.Add("IstMenge");
                dtDisplayStandort.Columns.Add("StandortTyp");
                dtDisplayStandort.Columns.Add("Fehlmenge");
                dtDisplayStandort.Columns.Add("MengeneinheitBezeichnung");


                dtDisplayStandort.PrimaryKey = new DataColumn[] { dtDisplayStandort.Columns["PK"], dtDisplayStandort.Columns["StandortID"] };


                foreach (DataRow dr in dt.Rows)
                {
                    // The first row of a PK group is copied whole, and later rows only add to its
                    // quantities.
                    if (!dtDisplay.Rows.Contains(dr["PK"]))
                    {
                        DataRow dr2 = dtDisplay.NewRow();
                        dr2["PK"] = dr["PK"];
                        dr2["WarengruppenID"] = dr["WarengruppenID"];
                        dr2["ID"] = dr["ID"];
                        dr2["Inventarnummer"] = dr["Inventarnummer"];
                        dr2["Bezeichnung"] = dr["Bezeichnung"];

                        dr2["StandortID"] = dr["StandortID"];
                        dr2["Mindestmenge"] = dr["Mindestmenge"];
                        dr2["Warnmenge"] = dr["Warnmenge"];
                        dr2["Sollmenge"] = dr["Sollmenge"];
                        dr2["IstMenge"] = dr["IstMenge"];
                        dr2["FehlMenge"] = dr["FehlMenge"];
                        dr2["MengeneinheitBezeichnung"] = dr["MengeneinheitBezeichnung"];
                        
                        // Zum Gruppieren im hFrmInventarsuche_Grid festgelegt.
                        dr2["StandortTyp"] = "S";

                        dtDisplay.Rows.Add(dr2);
                    }
                    else
                    {
                        DataRow dr2 = dtDisplay.Rows.Find(dr["PK"]);

                        // Rows of the same group are summed. Two rows with Sollmenge 10 and 5 give
                        // 15. FehlMenge and StandortID keep the first row's values.
                        dr2["Mindestmenge"] = Convert.ToDecimal(dr2["Mindestmenge"]) + Convert.ToDecimal(dr["Mindestmenge"]);
                        dr2["Warnmenge"] = Convert.ToDecimal(dr2["Warnmenge"]) + Convert.ToDecimal(dr["Warnmenge"]);
                        dr2["Sollmenge"] = Convert.ToDecimal(dr2["Sollmenge"]) + Convert.ToDecimal(dr["Sollmenge"]);
                        dr2["IstMenge"] = Convert.ToDecimal(dr2["IstMenge"]) + Convert.ToDecimal(dr["IstMenge"]);
                    }

                    // A detail row is written only when the group has more than one row in dt. A
                    // single-row group gets no detail row.
                    if (!dtDisplayStandort.Rows.Contains(new object[] { dr["PK"], dr["StandortID"] }))
                    {

                        string pk = dr["PK"].ToString();

                        // PK holds strings, so the filter compares it as quoted text.
                        DataRow[] rows = dt.Select("PK = '" + pk + "'");

                        if (rows.Length > 1)
                        {
                            DataRow dr2 = dtDisplayStandort.NewRow();
                            dr2["PK"] = dr["PK"];
                            dr2["StandortID"] = dr["StandortID"];
                            dr2["Mindestmenge"] = dr["Mindestmenge"];
                            dr2["Warnmenge"] = dr["Warnmenge"];
                            dr2["Sollmenge"] = dr["Sollmenge"];
                            dr2["IstMenge"] = dr["IstMenge"];
                            dr2["StandortTyp"] = "S";
                            dr2["FehlMenge"] = dr["FehlMenge"];
                            dr2["MengeneinheitBezeichnung"] = dr["MengeneinheitBezeichnung"];
                            
                            
                            dtDisplayStandort.Rows.Add(dr2);
                        }
                    }
                }

                if (GroupByWarengruppen)
                {
                    ds.Tables.Add(dtDisplay);
                    ds.Tables.Add(dtDisplayStandort);
                    // The relation also adds a foreign key on the child PK. Each child PK was
                    // added to dtDisplay earlier in the same loop pass, so every child has a
                    // parent row.
                    ds.Relations.Add(new DataRelation("TBL_INVENTARTBL_STANDORTE", dtDisplay.Columns["PK"], dtDisplayStandort.Columns["PK"]));
                }
                else
                {
                    // Clone copies the columns and the key but no rows.
                    DataTable linearLagerTable = dtDisplay.Clone();

                    linearLagerTable.TableName = "TBL_LINEAR";

                    // The key has to be cleared first, because a column that belongs to the
                    // primary key cannot be removed.
                    linearLagerTable.PrimaryKey = null;

                    linearLagerTable.Columns.Remove("PK");

                    foreach (DataRow dr in dtDisplay.Rows)
                    {
                        // Group rows that have detail rows are left out, since their details
                        // follow as separate rows. Single-row groups are imported as they are.
                        // ImportRow matches columns by name, so the PK value is dropped.
                        if (!(dtDisplayStandort.Rows.Contains(new object[] { dr["PK"], dr["StandortID"] })))
                            linearLagerTable.ImportRow(dr);
                    }

                    foreach (DataRow dr in dtDisplayStandort.Rows)
                    {
                        // Each detail row becomes a flat row. Article ID, number, name and
                        // Warengruppe are filled in from its group row, looked up by PK.
                        DataRow linearRow = linearLagerTable.NewRow();

                        linearRow["StandortID"] = dr["StandortID"];
                        linearRow["Mindestmenge"] = dr["Mindestmenge"];
                        linearRow["Warnmenge"] = dr["Warnmenge"];
                        linearRow["Sollmenge"] = dr["Sollmenge"];
                        linearRow["IstMenge"] = dr["IstMenge"];
                        linearRow["FehlMenge"] = dr["FehlMenge"];
                        linearRow["MengeneinheitBezeichnung"] = dr["MengeneinheitBezeichnung"];
                        linearRow["StandortTyp"] = "S";

                        // The quoted filter matches the string PK of the group row.
                        DataRow[] selectRows = dtDisplay.Select("PK = '" + dr["PK"].ToString() + "'");

                        if (selectRows.Length > 0)
                        {
                            DataRow RowfromWarengruppe = selectRows[0];

                            linearRow["WarengruppenID"] = RowfromWarengruppe["WarengruppenID"];
                            linearRow["ID"] = RowfromWarengruppe["ID"];
                            linearRow["Inventarnummer"] = RowfromWarengruppe["Inventarnummer"];
                            linearRow["Bezeichnung"] = RowfromWarengruppe["Bezeichnung"];
                        }

                        linearLagerTable.Rows.Add(linearRow);
                    }

                    // In this mode the DataSet holds only TBL_LINEAR.
                    ds.Tables.Add(linearLagerTable);
                }

                break;

            }

            return ds;

        }


        /// <summary>
        /// Returns one flat TBL_LINEAR table with Warengruppe and Standort names resolved in SQL.
        /// The lookup tables are loaded before the main query. Child locations are found with the
        /// query-per-level getStandortChilds, so each row costs one extra query for its location
        /// plus one per descendant. A location with 3 descendants gives 4 queries.
        /// </summary>
        public DataSet getInventarLagermengen(AbteilungCollection pAbteilungen, WarengruppeDictionary pWarengruppen,
            Standort pStandort, StandortDictionary pStandorte, KostenstelleDictionary pKostenstellen, string pSearchstring,
            int pPageSize, int pPageIndex, string pOrderBy, Rights pRights, bool GroupByWarengruppen)
        {

            DataSet ds = new DataSet("INVENTAR");

            DataAccessParameterCollection dpc = new DataAccessParameterCollection();

            // Attribute codes, quantities and group sums are loaded once and searched in memory
            // for every row below.
            string sql = "SELECT Code, StandortID, ATTRIBUTID \r\n" +
                                                                            "FROM TBL_ATTRIBUTE INNER JOIN \r\n" +
                                                                            "TBL_STANDORTE_ATTRIBUTE ON TBL_ATTRIBUTE.ID = TBL_STANDORTE_ATTRIBUTE.AttributID";
            DataTable dtAttribute = da.getDataTable(sql, dpc);

            DataTable dtInventar_Standort = da.getDataTable("Select Menge, InventarID, StandortID from TBL_INVENTAR_STANDORTE", dpc);
            DataTable dtStandorte = da.getDataTable("SELECT * FROM TBL_STANDORTE", dpc);

            DataTable dtInventar_WarengruppeSummarystandort = da.getDataTable(
                                                                            "SELECT SUM(dbo.TBL_INVENTAR_STANDORTE.Menge) AS Bestand, WarengruppenID, StandortID\r\n" +
                                                                            "FROM dbo.TBL_INVENTAR \r\n" +
                                                                            "INNER JOIN TBL_INVENTAR_STANDORTE ON dbo.TBL_INVENTAR.ID = dbo.TBL_INVENTAR_STANDORTE.InventarID \r\n" +
                                                                            "group by TBL_INVENTAR.WarengruppenID, TBL_INVENTAR_STANDORTE.StandortID", dpc);

            // sql is reused for the main query.
            sql = null;

            string WhereClause = "WHERE " + getInventarLagermengen_WhereClause(pAbteilungen,
                pWarengruppen, pKostenstellen, pStandort, pSearchstring, false, pStandorte, pRights);

            // Same ordering rules as in the background-worker variant: a disallowed pOrderBy falls
            // back to INVENTARNUMMER, and the ID columns sort by name.
            string OrderByClause = pOrderBy;
            if (!Regex.IsMatch(pOrderBy, @"^\w+( (ASC|DESC))?$", RegexOptions.IgnoreCase)
                || !((pOrderBy.ToUpper().StartsWith("WARENGRUPPENID")) || (pOrderBy.ToUpper().StartsWith("ABTEILUNGSID"))
                || (pOrderBy.ToUpper().StartsWith("KOSTENSTELLENID")) || (pOrderBy.ToUpper().StartsWith("INVENTARNUMMER"))
                || (pOrderBy.ToUpper().StartsWith("BEZEICHNUNG"))))
                OrderByClause = "TBL_INVENTAR.INVENTARNUMMER";
            else
                if (pOrderBy.StartsWith("WarengruppenID"))
                {
                    if (pOrderBy.Equals("WarengruppenID ASC"))
                        OrderByClause = "dbo.fnGetWarengruppenName('', TBL_INVENTAR.WARENGRUPPENID) ASC";
                    else
                        OrderByClause = "dbo.fnGetWarengruppenName('', TBL_INVENTAR.WARENGRUPPENID) DESC";
                }
                else
                    if (pOrderBy.StartsWith("AbteilungsID"))
                    {
                        if (pOrderBy.Equals("AbteilungsID ASC"))
                            OrderByClause = "dbo.fnGetAbteilungsName(TBL_INVENTAR.ABTEILUNGSID) ASC";
                        else
                            OrderByClause = "dbo.fnGetAbteilungsName(TBL_INVENTAR.ABTEILUNGSID) DESC";
                    }
                    else
                        if (pOrderBy.StartsWith("KostenstellenID"))
                        {
                            if (pOrderBy.Equals("KostenstellenID ASC"))
                                OrderByClause = "dbo.fnGetKostenstellenName(TBL_INVENTAR.KOSTENSTELLENID) ASC";
                            else
                                OrderByClause = "dbo.fnGetKostenstellenName(TBL_INVENTAR.KOSTENSTELLENID) DESC";
                        }

            string viewBasisquery = " TBL_STANDORTE_LAGER LEFT OUTER JOIN TBL_INVENTAR ON TBL_STANDORTE_LAGER.InventarID = TBL_INVENTAR.ID ";
            // Beyond the fields of the other variant, it adds Warengruppe and Standort names. The
            // name functions take grouped columns as arguments, so GROUP BY needs no extra
            // entries.
            string selectFields = "TBL_STANDORTE_LAGER.ID as PrimKey, TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG, TBL_STANDORTE_LAGER.WARENGRUPPENID, " +
                "dbo.fnGetWarengruppenName('',TBL_STANDORTE_LAGER.WARENGRUPPENID) as Warengruppe, " +
                "TBL_STANDORTE_LAGER.StandortID, dbo.fnGetStandortName('',TBL_STANDORTE_LAGER.StandortID) as Standort," +
                "TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, TBL_INVENTAR.STATUS, TBL_STANDORTE_LAGER.Mindestmenge, " +
                "TBL_STANDORTE_LAGER.Warnmenge, TBL_STANDORTE_LAGER.Sollmenge, "
                + "(SELECT Bezeichnung FROM TBL_INVENTAR_MENGENEINHEITEN WHERE ID = TBL_INVENTAR.MengeneinheitID) AS MengeneinheitBezeichnung ";

            string selectFields_GroupBy = "";

            string groupByFields = "TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER,TBL_INVENTAR.WarengruppenID, TBL_INVENTAR.BEZEICHNUNG, TBL_STANDORTE_LAGER.WARENGRUPPENID, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, TBL_INVENTAR.STATUS, TBL_STANDORTE_LAGER.Mindestmenge, TBL_STANDORTE_LAGER.Warnmenge, TBL_STANDORTE_LAGER.Sollmenge, TBL_STANDORTE_LAGER.StandortID,TBL_STANDORTE_LAGER.ID,TBL_INVENTAR.MengeneinheitID ";

            string primarykey = "PrimKey";

            if (pPageIndex > 1)
            {
                // Rows to skip: page size 20 on page 2 gives 20, so that page starts at the 21st
                // row in the same order and filter.
                string start = Convert.ToInt32(pPageSize * (pPageIndex - 1)).ToString();
                sql = "SELECT TOP " + pPageSize + " " + selectFields + selectFields_GroupBy + " FROM " + viewBasisquery + " WHERE TBL_STANDORTE_LAGER.ID NOT IN " +
                    "(" + "SELECT TOP " + start + " TBL_STANDORTE_LAGER.ID FROM " + viewBasisquery + " " + WhereClause + " GROUP BY " + groupByFields + " ORDER BY " + OrderByClause + " " + ")" +
                    " AND (" + WhereClause.Substring("WHERE ".Length) + ")" +
                  "  GROUP BY " + groupByFields + " ORDER BY " + OrderByClause;
            }
            else
                if (pPageIndex == 1)
                {
                    // The first page takes the top pPageSize rows directly. pPageIndex below 1
                    // leaves sql null.
                    sql = "SELECT TOP " + pPageSize + " " + selectFields + selectFields_GroupBy + " FROM " + viewBasisquery + " " + WhereClause + " GROUP BY " + groupByFields + " ORDER BY " + OrderByClause;
                }

            DataTable dt = da.getDataTable(sql, dpc);

            dt.Columns.Add("IstMenge");
            dt.Columns.Add("FehlMenge");
            dt.Columns.Add("PK");

            // Running row number used as the PK group value, assigned as in the other variant.
            int counter = 0;

            foreach (DataRow dr in dt.Rows)
            {
                counter++;
                if (!(dr["ID"] == System.DBNull.Value))
                {
                    int inventarID = Convert.ToInt32(dr["ID"].ToString());
                    int standortID = Convert.ToInt32(dr["StandortID"].ToString());
                    decimal Sum = 0;
                    DataRow[] inventar_Standort_rows = dtInventar_Standort.Select("InventarID = " + inventarID + " AND StandortID = " + standortID);

                    if (inventar_Standort_rows.Length > 0)
                    {
                        DataRow drMenge = inventar_Standort_rows[0];

                        // A quantity that does not parse leaves Sum at 0, because TryParse sets it
                        // on failure.
                        decimal.TryParse(drMenge["Menge"].ToString(), out Sum);
                    }

                    // The own quantity is dropped when the location lacks the "LAGER" code. LAGER
                    // children are still added below.
                    if (!hasAttribut_Standort(dtAttribute, standortID, "LAGER"))
                        Sum = 0;

                    // One query for this location's children, then one more for each child found.
                    DataTable dtChildstandorte = getStandortChilds(standortID, null);

                    if (dtChildstandorte.Rows.Count > 0)
                    {
                        foreach (DataRow drChild in dtChildstandorte.Rows)
                        {
                            if (hasAttribut_Standort(dtAttribute, Convert.ToInt32(drChild["ID"].ToString()), "LAGER"))
                            {
                                decimal ChildSum = 0;
                                inventar_Standort_rows = dtInventar_Standort.Select("InventarID = " + inventarID + " AND StandortID = " + Convert.ToInt32(drChild["ID"].ToString()));
                                if (inventar_Standort_rows.Length > 0)
                                {
                                    DataRow drMenge = inventar_Standort_rows[0];
                                    decimal.TryParse(drMenge["Menge"].ToString(), out ChildSum);
                                }
                                // Only the first quantity row per article and child location
                                // counts. A child without a row adds 0.
                                Sum += ChildSum;
                            }
                        }
                    }


                    dr["IstMenge"] = Sum;

                    // Das ist zum Gruppieren des Grids, damit die Inventarnummern alle untereinander stehen - festgelegt durch PK (Primary Key)
                    DataRow[] Inventare = dt.Select("ID = " + inventarID);

                    // All rows of the same article take the latest counter, so the last row of
                    // that article decides its PK.
                    foreach (DataRow drInventare in Inventare)
                    {
                        drInventare["PK"] = counter;
                    }

                }
                else
                    {
                        // A row without an article needs a numeric WarengruppenID and StandortID,
                        // otherwise Convert.ToInt32 throws.
                        int warengruppenID = Convert.ToInt32(dr["WarengruppenID"].ToString());
                        int standortID = Convert.ToInt32(dr["StandortID"].ToString());
                        decimal Sum = 0;
                        DataRow[] warengruppen_Standort_rows = dtInventar_WarengruppeSummarystandort.Select("WarengruppenID = " + warengruppenID + " AND StandortID = " + standortID);

                        if (warengruppen_Standort_rows.Length > 0)
                        {
                            DataRow drMenge = warengruppen_Standort_rows[0];

                            // Group sum of all articles of the Warengruppe at this location.
                            decimal.TryParse(drMenge["Bestand"].ToString(), out Sum);
                        }

                        if (!hasAttribut_Standort(dtAttribute, standortID, "LAGER"))
                            Sum = 0;

                        DataTable dtChildstandorte = getStandortChilds(standortID, null);

                        if (dtChildstandorte.Rows.Count > 0)
                        {
                            foreach (DataRow drChild in dtChildstandorte.Rows)
                            {
                                if (hasAttribut_Standort(dtAttribute, Convert.ToInt32(drChild["ID"].ToString()), "LAGER"))
                                {
                                    decimal ChildSum = 0;
                                    warengruppen_Standort_rows = dtInventar_WarengruppeSummarystandort.Select("WarengruppenID = " + warengruppenID + " AND StandortID = " + Convert.ToInt32(drChild["ID"].ToString()));
                                    if (warengruppen_Standort_rows.Length > 0)
                                    {
                                        DataRow drMenge = warengruppen_Standort_rows[0];
                                        decimal.TryParse(drMenge["Bestand"].ToString(), out ChildSum);
                                    }
                                    Sum += ChildSum;
                                }
                            }
                        }

                        dr["IstMenge"] = Sum;

                        // Das ist zum Gruppieren des Grids, damit die Inventarnummern alle untereinander stehen - festgelegt durch PK (Primary Key)
                        DataRow[] warengruppen = dt.Select("WarengruppenID = " + warengruppenID);

                        // Every row of the Warengruppe, article rows included, gets this counter
                        // as PK.
                        foreach (DataRow drWarengruppen in warengruppen)
                        {
                            drWarengruppen["PK"] = counter;
                        }
                    }
            }

            // Berechne Fehlmenge
            foreach (DataRow dr in dt.Rows)
            {
                decimal soll = 0;
                decimal ist = 0;

                // Soll 8 and Ist 8 give "0", and Soll 8 and Ist 5 give 3. An empty Sollmenge
                // parses as 0.
                decimal.TryParse(dr["SollMenge"].ToString(), out soll);

                decimal.TryParse(dr["IstMenge"].ToString(), out ist);


                if (ist < soll)
                {
                    dr["FehlMenge"] = soll - ist;
                }
                else
                {
                    dr["FehlMenge"] = "0";
                }
            }

            
            // Änderung der Logik, Daten werden nicht mehr gruppiert.
            
            DataTable dtDisplay = new DataTable("TBL_INVENTAR");


            // Flat display schema with names instead of IDs. Every column is untyped, so values
            // are held as strings.
            dtDisplay.Columns.Add("Warengruppe");
            dtDisplay.Columns.Add("Inventarnummer");
            dtDisplay.Columns.Add("Bezeichnung");
            dtDisplay.Columns.Add("StandortID");
            dtDisplay.Columns.Add("Standort");
            dtDisplay.Columns.Add("Mindestmenge");
            dtDisplay.Columns.Add("Warnmenge");
            dtDisplay.Columns.Add("Sollmenge");
            dtDisplay.Columns.Add("IstMenge");
            dtDisplay.Columns.Add("FehlMenge");
            dtDisplay.Columns.Add("Mengeneinheit");
            dtDisplay.Columns.Add("StandortTyp");

            // PK is not copied into the flat table, so it is removed from the working table once
            // the counters are no longer needed.
            dt.Columns.Remove("PK");
            
            // One display row per query row, in query order. The unit name moves from
            // MengeneinheitBezeichnung to Mengeneinheit.
            foreach (DataRow dr in dt.Rows)
            {
                DataRow dr2 = dtDisplay.NewRow();
                dr2["Warengruppe"] = dr["Warengruppe"];
                dr2["Inventarnummer"] = dr["Inventarnummer"];
                dr2["Bezeichnung"] = dr["Bezeichnung"];

                dr2["Standort"] = dr["Standort"];
                dr2["Mindestmenge"] = dr["Mindestmenge"];
                dr2["Warnmenge"] = dr["Warnmenge"];
                dr2["Sollmenge"] = dr["Sollmenge"];
                dr2["IstMenge"] = dr["IstMenge"];
                dr2["FehlMenge"] = dr["FehlMenge"];
                dr2["Mengeneinheit"] = dr["MengeneinheitBezeichnung"];
                
                // Zum Gruppieren im hFrmInventarsuche_Grid festgelegt.
                dr2["StandortTyp"] = "S";

                dtDisplay.Rows.Add(dr2);
            }
            

            // Copy takes the schema and all rows. The copy is renamed TBL_LINEAR, and only it is
            // added to the returned DataSet.
            DataTable linearLagerTable = dtDisplay.Copy();
            linearLagerTable.TableName = "TBL_LINEAR";

            linearLagerTable.PrimaryKey = null;

            ds.Tables.Add(linearLagerTable);

            return ds;

        }
    }
}
