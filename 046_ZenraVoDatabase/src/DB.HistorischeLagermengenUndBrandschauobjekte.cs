/*
 * Builds the data for two reports: historical stock quantities of inventory items per storage
 * site, and lists and counts of objects that need fire inspections ("Brandschau"). Each method
 * builds SQL text from WHERE fragments returned by clause builders of the partial DB class, runs
 * it through the shared data accessor da, and then reworks the returned DataTable in memory. The
 * stock method adds each site's historical quantity to that of its child sites, then copies the
 * result into a flat report table. The inspection methods either group follow-up inspections under
 * their main inspection through a DataRelation, or add each object's latest open and completed
 * inspection to a page of objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Text.RegularExpressions;
using HuDIvDAL = ZenraVo.DAL;
using HuDIvBLL = ZenraVo.BLL;


namespace ZenraVo.Database
{
    public partial class DB
    {
        /// <summary>
        /// Returns a DataSet named INVENTAR holding one table, TBL_LINEAR, with one row per
        /// storage-site row on the requested page and its quantity as of pHistorischesDatum.
        /// pPageIndex is 1-based. pOrderBy must not be null, because it is upper-cased before any
        /// other check.
        /// </summary>
        public DataSet getInventarLagermengenHistorisch(
            HuDIvBLL.AbteilungCollection pAbteilungen,
            HuDIvBLL.WarengruppeDictionary pWarengruppen,
            HuDIvBLL.Standort pStandort,
            HuDIvBLL.StandortDictionary pStandorte,
            HuDIvBLL.KostenstelleDictionary pKostenstellen,
            string pSearchstring, int pPageSize, int pPageIndex,
            string pOrderBy,
            HuDIvBLL.Rights pRights,
            bool GroupByWarengruppen, DateTime pHistorischesDatum)
        {
            DataSet ds = new DataSet("INVENTAR");
            HuDIvDAL.DataAccessParameterCollection dap = new HuDIvDAL.DataAccessParameterCollection();

            // Loaded once per call and reused in every hasAttribut_Standort check below, so site
            // attributes are not queried again for each row and child site.
            DataTable tblattr = da.getDataTable("SELECT Code, StandortID, ATTRIBUTID \r\n" +
                                                                "                                                                FROM TBL_ATTRIBUTE INNER JOIN \r\n" +
                                                                "                                                                TBL_STANDORTE_ATTRIBUTE ON TBL_ATTRIBUTE.ID = TBL_STANDORTE_ATTRIBUTE.AttributID", dap);
            string SQL = null;

            // The clause builder returns the conditions without the keyword. The keyword is added
            // here and stripped again with Substring when the same conditions are reused in the
            // paging query.
            string WHERE = "WHERE " +
                    getInventarLagermengen_WhereClause(pAbteilungen,
                                                    pWarengruppen,
                                                    pKostenstellen,
                                                    pStandort,
                                                    pSearchstring,
                                                    false,
                                                    pStandorte, pRights);



            // ORDER BY vorbereiten
            string ORDERBY = pOrderBy;

            // The first test compares case-insensitively against five allowed column names. The
            // regex then admits only one word with an optional ASC or DESC. Anything else, for
            // example an empty string or "Bezeichnung DESC, ID", falls back to sorting by
            // inventory number.
            if ((!pOrderBy.ToUpper().StartsWith("WARENGRUPPENID") &&
                !pOrderBy.ToUpper().StartsWith("ABTEILUNGSID") &&
                !pOrderBy.ToUpper().StartsWith("KOSTENSTELLENID") &&
                !pOrderBy.ToUpper().StartsWith("INVENTARNUMMER") &&
                !pOrderBy.ToUpper().StartsWith("BEZEICHNUNG")) ||
                !Regex.IsMatch(pOrderBy, @"^\w+(\s+(ASC|DESC))?$", RegexOptions.IgnoreCase))
                ORDERBY = "TBL_INVENTAR.INVENTARNUMMER";
            else if (pOrderBy.StartsWith("WarengruppenID"))
            {
                // Only the exact text "WarengruppenID ASC" sorts ascending; a bare
                // "WarengruppenID" or "WarengruppenID asc" gives DESC. The branch test is
                // case-sensitive, so "warengruppenid ASC" passes validation, skips this branch and
                // is used unchanged. The same rule holds for the two branches below.
                if (pOrderBy.Equals("WarengruppenID ASC"))
                    ORDERBY = "dbo.fnGetWarengruppenName('', TBL_INVENTAR.WARENGRUPPENID) ASC";
                else
                    ORDERBY = "dbo.fnGetWarengruppenName('', TBL_INVENTAR.WARENGRUPPENID) DESC";

            }
            else if (pOrderBy.StartsWith("AbteilungsID"))
            {
                if (pOrderBy.Equals("AbteilungsID ASC"))
                    ORDERBY = "dbo.fnGetAbteilungsName(TBL_INVENTAR.ABTEILUNGSID) ASC";
                else
                    ORDERBY = "dbo.fnGetAbteilungsName(TBL_INVENTAR.ABTEILUNGSID) DESC";
            }
            else if (pOrderBy.StartsWith("KostenstellenID"))
            {
                if (pOrderBy.Equals("KostenstellenID ASC"))
                    ORDERBY = "dbo.fnGetKostenstellenName(TBL_INVENTAR.KOSTENSTELLENID) ASC";
                else
                    ORDERBY = "dbo.fnGetKostenstellenName(TBL_INVENTAR.KOSTENSTELLENID) DESC";
            }

            // The LEFT OUTER JOIN keeps storage rows that have no inventory item. Those rows come
            // back with a null ID and are treated as product-group rows in the loop below.
            string TABELLE = " TBL_STANDORTE_LAGER LEFT OUTER JOIN TBL_INVENTAR ON TBL_STANDORTE_LAGER.InventarID = TBL_INVENTAR.ID ";

            // Inventory number, description, department, cost centre and status come from
            // TBL_INVENTAR and are null for product-group rows. Product group, site and the three
            // target quantities come from TBL_STANDORTE_LAGER.
            string SELECT = "TBL_STANDORTE_LAGER.ID as PrimKey, TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG, TBL_STANDORTE_LAGER.WARENGRUPPENID, " +
                "dbo.fnGetWarengruppenName('',TBL_STANDORTE_LAGER.WARENGRUPPENID) as Warengruppe, TBL_STANDORTE_LAGER.StandortID, dbo.fnGetStandortName('',TBL_STANDORTE_LAGER.StandortID) as Standort," +
                "TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, TBL_INVENTAR.STATUS, TBL_STANDORTE_LAGER.Mindestmenge, TBL_STANDORTE_LAGER.Warnmenge, TBL_STANDORTE_LAGER.Sollmenge ";

            string NEWSELECT = "";
            // Every selected column is grouped, so a column added to SELECT has to be added here
            // as well.
            string GROUPBY = "TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER,TBL_INVENTAR.WarengruppenID, TBL_INVENTAR.BEZEICHNUNG, TBL_STANDORTE_LAGER.WARENGRUPPENID, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, TBL_INVENTAR.STATUS, TBL_STANDORTE_LAGER.Mindestmenge, TBL_STANDORTE_LAGER.Warnmenge, TBL_STANDORTE_LAGER.Sollmenge, TBL_STANDORTE_LAGER.StandortID,TBL_STANDORTE_LAGER.ID";
            string KEY = "PrimKey"; ;
            if (pPageIndex > 1)
            {
                string last = System.Convert.ToInt32(pPageSize * (pPageIndex - 1)).ToString();
                // Keyset paging: the inner TOP selects the IDs of all earlier pages and the outer
                // query skips them. Example: page size 20, page index 3 gives last = 40, so rows
                // 41 to 60 are returned. The outer query applies the same filter conditions as
                // the NOT IN subquery.
                SQL = "SELECT TOP " + pPageSize + " " + SELECT + NEWSELECT + " FROM " + TABELLE + " WHERE TBL_STANDORTE_LAGER.ID NOT IN (SELECT TOP " + last + " TBL_STANDORTE_LAGER.ID FROM " + TABELLE + " " + WHERE + " GROUP BY " + GROUPBY + " ORDER BY " + ORDERBY + " ) AND (" + WHERE.Substring("WHERE ".Length) + ")   GROUP BY " + GROUPBY + " ORDER BY " + ORDERBY;
            }
            else if (pPageIndex == 1)
            {
                // The first page needs no exclusion subquery; TOP alone picks the first pPageSize
                // rows of the ordered, filtered set.
                SQL = "SELECT TOP " + pPageSize + " " + SELECT + NEWSELECT + " FROM " + TABELLE + " " + WHERE + " GROUP BY " + GROUPBY + " ORDER BY " + ORDERBY;
            }

            DataTable dt = da.getDataTable(SQL, dap);
            // IstMenge and PK are added without a type, so they hold strings; the decimal quantity
            // is stored in its string form.
            dt.Columns.Add("IstMenge");
            dt.Columns.Add("PK");
            // Counts processed rows from 1; the value is written to PK below.
            int i = 0;

            foreach (DataRow dr in dt.Rows)
            {
                i++;
                // A non-null ID marks a row for a concrete inventory item. Otherwise the quantity
                // is taken per product group at the site.
                if (dr["ID"] != System.DBNull.Value)
                {
                    int InventarID = System.Convert.ToInt32(dr["ID"].ToString());
                    int StandortID = System.Convert.ToInt32(dr["StandortID"].ToString());
                    decimal Menge = System.Convert.ToDecimal(getMengeByInventarID_StandortId_Historisch(InventarID, StandortID, pHistorischesDatum));
                    // A site without the LAGER attribute contributes nothing of its own, but its
                    // child sites are still added below. Example: a parent without LAGER holding
                    // 5, with LAGER children holding 3 and 4, gives IstMenge 7.
                    if (!hasAttribut_Standort(tblattr, StandortID, "LAGER"))
                        Menge = 0;

                    // Die Mengen der Kindstandorte addieren
                    DataTable tblStandortChilds = this.getStandortChilds(StandortID, null);
                    if (tblStandortChilds.Rows.Count > 0)
                    {
                        foreach (DataRow dr_ in tblStandortChilds.Rows)
                        {
                            // Each child is checked for the LAGER attribute before its quantity is
                            // added; children without it are skipped.
                            if (hasAttribut_Standort(tblattr, System.Convert.ToInt32(dr_["ID"].ToString()), "LAGER"))
                            {
                                Menge = Menge + System.Convert.ToDecimal(this.getMengeByInventarID_StandortId_Historisch(InventarID,
                                                                                                System.Convert.ToInt32(dr_["ID"].ToString()),
                                                                                                pHistorischesDatum));
                            }
                        }
                    }

                    dr["IstMenge"] = Menge;

                    // Writes the counter to every row on the page with the same inventory ID. When
                    // an item appears at several sites, all its rows end up with the counter of
                    // the last one processed. PK is removed again before the report table is
                    // built.
                    DataRow[] drs = dt.Select("ID = " + InventarID);
                    foreach (DataRow drx in drs)
                    {
                        drx["PK"] = i;
                    }
                }
                else
                {
                    // For product-group rows, WarengruppenID and StandortID must be non-null,
                    // since Convert.ToInt32 of the empty string that DBNull turns into throws.
                    int WarengruppenID = System.Convert.ToInt32(dr["WarengruppenID"].ToString());
                    int StandortID = System.Convert.ToInt32(dr["StandortID"].ToString());
                    // Same scheme as for items: the site's own quantity counts only for a LAGER
                    // site, plus the quantities of its LAGER child sites.
                    decimal Menge = this.getMengeAtStandortByWarengruppe_Historisch(WarengruppenID, StandortID, pHistorischesDatum);
                    if (!hasAttribut_Standort(tblattr, StandortID, "LAGER"))
                        Menge = 0;

                    DataTable tblStandortChilds = this.getStandortChilds(StandortID, null);
                    if (tblStandortChilds.Rows.Count > 0)
                    {
                        foreach (DataRow dr_ in tblStandortChilds.Rows)
                        {
                            if (hasAttribut_Standort(tblattr, System.Convert.ToInt32(dr_["ID"].ToString()), "LAGER"))
                                Menge = Menge + System.Convert.ToDecimal(this. getMengeAtStandortByWarengruppe_Historisch(WarengruppenID,
                                                                                System.Convert.ToInt32(dr_["ID"].ToString()),
                                                                                pHistorischesDatum));
                            
                        }
                    }
                    dr["IstMenge"] = Menge;

                    // This filter also matches inventory-item rows of the same product group, so
                    // their PK is overwritten with the current counter as well.
                    DataRow[] drs = dt.Select("WarengruppenID = " + WarengruppenID);
                    foreach (DataRow drx in drs)
                    {
                        drx["PK"] = i;
                    }
                }
            }

            #region Arbeitsliste aufbereiten            
            // The report table has fixed columns that do not depend on the query. Each row of dt
            // is copied in page order.
            DataTable tableReport = new DataTable("TBL_INVENTAR");
            tableReport.Columns.Add("Warengruppe");
            tableReport.Columns.Add("Inventarnummer");
            tableReport.Columns.Add("Bezeichnung");
            tableReport.Columns.Add("StandortID");
            tableReport.Columns.Add("Standort");
            tableReport.Columns.Add("Mindestmenge");
            tableReport.Columns.Add("Warnmenge");
            tableReport.Columns.Add("Sollmenge");
            tableReport.Columns.Add("IstMenge");
            tableReport.Columns.Add("StandortTyp");
            // PK is dropped here, so it never reaches the report.
            dt.Columns.Remove("PK");

            foreach (DataRow dr in dt.Rows)
            {
                DataRow drR = tableReport.NewRow();
                drR["Warengruppe"] = dr["Warengruppe"];
                drR["Inventarnummer"] = dr["Inventarnummer"];
                drR["Bezeichnung"] = dr["Bezeichnung"];
                drR["Standort"] = dr["Standort"];
                drR["Mindestmenge"] = dr["Mindestmenge"];
                drR["Warnmenge"] = dr["Warnmenge"];
                drR["Sollmenge"] = dr["Sollmenge"];
                drR["IstMenge"] = dr["IstMenge"];
                // Every report row is marked with site type "S".
                drR["StandortTyp"] = "S";
                tableReport.Rows.Add(drR);
            }
            #endregion

            // The returned DataSet holds this renamed copy, not tableReport itself.
            DataTable tbl = tableReport.Copy();
            tbl.TableName = "TBL_LINEAR";
            tbl.PrimaryKey = null;
            ds.Tables.Add(tbl);

            return ds;
        }

        /// <summary>
        /// Recursively adds the quantity booked in TBL_INVENTAR_STANDORTE for one item at
        /// GrundStandort and at every site below it in the Childs tree, carrying the running total
        /// through pMenge. Example: starting at 0, with 5 at the site, 3 at its child and 2 at that
        /// child's child, the result is 10. Only the first matching row per site counts, and Menge
        /// must be an integer string, or Convert.ToInt32 throws.
        /// </summary>
        private int addMengenforStandortKinder(int InventarID, int pMenge, HuDIvBLL.Standort GrundStandort)
        {
            HuDIvDAL.DataAccessParameterCollection dap = new HuDIvDAL.DataAccessParameterCollection();

            string SQL_Pruefe = "SELECT * FROM TBL_INVENTAR_STANDORTE WHERE INVENTARID = @INVENTARID AND STANDORTID = @STANDORTID ";
            dap.Add("@INVENTARID", InventarID, SqlDbType.Int);
            dap.Add("@STANDORTID", GrundStandort.ID, SqlDbType.Int);
            DataTable tbl = da.getDataTable(SQL_Pruefe, dap);
            if (tbl.Rows.Count > 0)
            {
                pMenge = pMenge + System.Convert.ToInt32(tbl.Rows[0]["Menge"].ToString());
            }

            if (GrundStandort.Childs.Count > 0)
            {
                foreach (HuDIvBLL.Standort sx in GrundStandort.Childs.Values)
                {
                    pMenge = addMengenforStandortKinder(InventarID, pMenge, sx);
                }
            }

            return pMenge;
        }

        /// <summary>
        /// Counts rows of the join between inspection-obliged objects and their inspections. An
        /// object with three inspections counts three times, and one with none is not counted. Both
        /// WHERE fragments are built from the search string as well as the filter dictionaries, and
        /// they are joined with AND.
        /// </summary>
        public int getObjekteCount_AlleBrandschauen(HuDIvBLL.NutzungsartDictionary pNutzungsarten, HuDIvBLL.StandortDictionary pStandorte, string pSearchstring)
        {
            HuDIvDAL.DataAccessParameterCollection dap = new HuDIvDAL.DataAccessParameterCollection();

            string WHERE = "";
            string WHERE_Nutzungsarten = getObjekte_WhereClause_Nutzungsarten(pNutzungsarten, pSearchstring);
            WHERE = WHERE + WHERE_Nutzungsarten + " AND ";
            string WHERE_Standorte = getObjekte_WhereClause_Standorte(pStandorte, pSearchstring);
            WHERE += WHERE_Standorte;

            string SQL = "SELECT COUNT(*) FROM TBL_OBJEKTE INNER JOIN TBL_BRANDSCHAU ON TBL_OBJEKTE.ID = TBL_BRANDSCHAU.ObjektID WHERE (TBL_OBJEKTE.Brandschaupflichtig = 1) AND " + WHERE;
            string Anzahl = da.getScalar(SQL, dap);
            return System.Convert.ToInt32(Anzahl);
        }

        /// <summary>
        /// Counts inspection-obliged objects that match the filters, one per object, however many
        /// inspections each has.
        /// </summary>
        public int getObjekteCount_Brandschau(HuDIvBLL.NutzungsartDictionary pNutzungsarten, HuDIvBLL.StandortDictionary pStandorte, string pSearchstring)
        {
            HuDIvDAL.DataAccessParameterCollection dap = new HuDIvDAL.DataAccessParameterCollection();

            string WHERE = "";
            string WHERE_Nutzungsarten = getObjekte_WhereClause_Nutzungsarten(pNutzungsarten, pSearchstring);
            WHERE = WHERE + WHERE_Nutzungsarten + " AND ";
            string WHERE_Standorte = getObjekte_WhereClause_Standorte(pStandorte, pSearchstring);
            WHERE += WHERE_Standorte;

            string SQL = "SELECT COUNT(*) FROM TBL_OBJEKTE WHERE (Brandschaupflichtig) = 1 AND " + WHERE;
            string Anzahl = da.getScalar(SQL, dap);
            return System.Convert.ToInt32(Anzahl);
        }

        /// <summary>
        /// Counts matching objects without requiring the inspection flag. The grouped subquery
        /// yields each matching ID once, and the outer query counts the TBL_OBJEKTE rows with those
        /// IDs.
        /// </summary>
        public int getObjekteCount(HuDIvBLL.NutzungsartDictionary pNutzungsarten, HuDIvBLL.StandortDictionary pStandorte, string pSearchstring, string pOrderBy)
        {
            HuDIvDAL.DataAccessParameterCollection dap = new HuDIvDAL.DataAccessParameterCollection();

            string WHERE = "";
            string WHERE_Nutzungsarten = getObjekte_WhereClause_Nutzungsarten(pNutzungsarten, pSearchstring);
            WHERE = WHERE + WHERE_Nutzungsarten + " AND ";
            string WHERE_Standorte = getObjekte_WhereClause_Standorte(pStandorte, pSearchstring);
            WHERE += WHERE_Standorte;

            string TABELLE = " TBL_OBJEKTE ";
            string GROUPBY = " ID, STANDORTID, BEZEICHNUNG, BRANDSCHAUPFLICHTIG, NUTZUNGSARTID ";
            string KEY = " TBL_OBJEKTE.ID ";

            string SQL = "SELECT COUNT(" + KEY + ") FROM TBL_OBJEKTE WHERE " + KEY + " IN (SELECT " + KEY + " FROM " + TABELLE + " WHERE " + WHERE + " GROUP BY " + GROUPBY + ")";
            string Anzahl = da.getScalar(SQL, dap);
            return System.Convert.ToInt32(Anzahl);
        }

        /// <summary>
        /// Returns a DataSet with TBL_BRANDSCHAUEN (main inspections) and TBL_NACHSCHAUEN
        /// (follow-ups) linked on RelationID. The main query has no TOP or ORDER BY, so all
        /// matching inspections are loaded, and RelationIDs follow the order in which the database
        /// returns rows.
        /// </summary>
        public DataSet getObjekte_AlleBrandschauen(HuDIvBLL.NutzungsartDictionary pNutzungsarten, HuDIvBLL.StandortDictionary pStandorte, string pSearchstring, int pPageSize, int pPageIndex, string pOrderBy, string pOrderDirection, List<HuDIvBLL.ColumnDefinition> pColumns)
        {
            HuDIvDAL.DataAccessParameterCollection dap = new HuDIvDAL.DataAccessParameterCollection();
            string SQL = null;

            string WHERE = "";
            string WHERE_Nutzungsarten = getObjekte_WhereClause_Nutzungsarten(pNutzungsarten, pSearchstring);
            WHERE = WHERE + WHERE_Nutzungsarten + " AND TBL_OBJEKTE.BRANDSCHAUPFLICHTIG = 1 AND ";
            string WHERE_Standorte = getObjekte_WhereClause_Standorte(pStandorte, pSearchstring);
            WHERE += WHERE_Standorte;

            if (pSearchstring != null)
            {
                // The appended % makes this a prefix match: "Lager" matches "Lagerhalle" but not
                // "Hauptlager".
                dap.Add("@SEARCHSTRING", pSearchstring + "%", SqlDbType.NVarChar);
                if (WHERE.Length > 0)
                    WHERE = WHERE + " AND ((BEZEICHNUNG LIKE @SEARCHSTRING) )";
                else
                    WHERE = WHERE + " ((BEZEICHNUNG LIKE @SEARCHSTRING))";
            }

            // Both tables share these ten columns, all typed as string, so the RelationID column
            // has the same type on both sides of the DataRelation.
            string[] Spalten = new string[] { "ID", "BrandschauID", "RelationID", "Brandschaunummer", "Bezeichnung", "Anlass", "Datum", "DurchgefuehrtAm", "DurchgefuehrtVon", "Ergebnis" };

            DataTable tblBrandschauen = new DataTable();
            DataTable tblNachschauen = new DataTable();
            foreach (string Spalte in Spalten)
            {
                tblBrandschauen.Columns.Add(Spalte);
                tblNachschauen.Columns.Add(Spalte);
            }

            SQL = "SELECT TBL_OBJEKTE.ID, TBL_BRANDSCHAU.ID as BrandschauID , TBL_BRANDSCHAU.Brandschaunummer, TBL_OBJEKTE.Bezeichnung, TBL_BRANDSCHAU.Datum, TBL_BRANDSCHAU.Anlass, TBL_BRANDSCHAU.DurchgefuehrtAm, TBL_BRANDSCHAU.DurchgefuehrtVon, TBL_BRANDSCHAU.Ergebnis FROM TBL_OBJEKTE INNER JOIN TBL_BRANDSCHAU ON TBL_OBJEKTE.ID = TBL_BRANDSCHAU.ObjektID where" + WHERE;
            DataTable dt = da.getDataTable(SQL, dap);

            // Brandschauen (Nummer mit vierstelligem Jahr) sammeln
            Dictionary<int, DataRow> Brandschauen = new Dictionary<int, DataRow>();
            // Main inspections are numbered from 1 in result order. The number becomes the
            // RelationID and the dictionary key.
            int RelationID = 1;
            foreach (DataRow dr in dt.Rows)
            {
                string Nummer = dr["Brandschaunummer"].ToString();
                // Each Brandschaunummer must contain a '/', or index 1 throws. A second segment of
                // exactly four characters marks a main inspection, such as "K1/2345". Only the
                // segment up to any second '/' is examined.
                string Jahr = Nummer.Split('/')[1];
                if (Jahr.Length == 4)
                {
                    Brandschauen.Add(RelationID, dr);
                    RelationID++;
                }
            }

            // Nachschauen der passenden Brandschau zuordnen
            foreach (DataRow dr in dt.Rows)
            {
                string Nummer = dr["Brandschaunummer"].ToString();
                string Praefix = Nummer.Split('/')[0];
                string Jahr = Nummer.Split('/')[1];
                // A longer second segment marks a follow-up, and its first four characters name
                // its main inspection: "K1/2345a" belongs to "K1/2345" of the same object ID. Rows
                // with a shorter segment go into neither table.
                if (Jahr.Length > 4)
                {
                    string Stammnummer = Praefix + "/" + Jahr.Substring(0, 4);
                    foreach (KeyValuePair<int, DataRow> kvp in Brandschauen)
                    {
                        DataRow drB = kvp.Value;
                        // The first main inspection in numbering order with the same number and
                        // object wins. A follow-up with no such main inspection is not added.
                        if (drB["Brandschaunummer"].ToString() == Stammnummer && dr["ID"].ToString() == drB["ID"].ToString())
                        {
                            // The lower-case "bezeichnung" still resolves, because DataRow column
                            // lookup falls back to a case-insensitive match.
                            tblNachschauen.Rows.Add(new object[] { dr["ID"], dr["BrandschauID"], kvp.Key, dr["Brandschaunummer"], dr["bezeichnung"], dr["Anlass"], dr["Datum"], dr["DurchgefuehrtAm"], dr["DurchgefuehrtVon"], dr["Ergebnis"] });
                            break;
                        }
                    }
                }
            }

            // Main inspections are added after their follow-ups. This works because the relation
            // is created only once both tables are filled.
            foreach (KeyValuePair<int, DataRow> kvp in Brandschauen)
            {
                DataRow drB = kvp.Value;
                tblBrandschauen.Rows.Add(new object[] { drB["ID"], drB["BrandschauID"], kvp.Key, drB["Brandschaunummer"], drB["bezeichnung"], drB["Anlass"], drB["Datum"], drB["DurchgefuehrtAm"], drB["DurchgefuehrtVon"], drB["Ergebnis"] });
            }

            tblBrandschauen.TableName = "TBL_BRANDSCHAUEN";
            tblNachschauen.TableName = "TBL_NACHSCHAUEN";

            DataSet ds = new DataSet();
            ds.Tables.Add(tblBrandschauen);
            ds.Tables.Add(tblNachschauen);

            // With default settings, the relation also puts a unique constraint on the parent
            // RelationID and a foreign key on the child. Sequential keys and follow-ups that are
            // added only when matched satisfy both.
            DataRelation rel = new DataRelation("TBL_BRANDSCHAUENTBL_NACHSCHAUEN",
                                                ds.Tables["TBL_BRANDSCHAUEN"].Columns["RelationID"],
                                                ds.Tables["TBL_NACHSCHAUEN"].Columns["RelationID"]);
            ds.Relations.Add(rel);

            return ds;
        }

        /// <summary>
        /// Returns a DataSet named OBJEKTE holding one page of inspection-obliged objects in
        /// TBL_OBJEKTE. The page carries optional extra data columns and details of each object's
        /// latest open and latest completed inspection.
        /// </summary>
        public DataSet getObjekte_Brandschau(HuDIvBLL.NutzungsartDictionary pNutzungsarten, HuDIvBLL.StandortDictionary pStandorte, string pSearchstring, int pPageSize, int pPageIndex, string pOrderBy, string pOrderDirection, List<HuDIvBLL.ColumnDefinition> pColumns)
        {
            HuDIvDAL.DataAccessParameterCollection dap = new HuDIvDAL.DataAccessParameterCollection();

            string WHERE = "";
            string WHERE_Nutzungsarten = getObjekte_WhereClause_Nutzungsarten(pNutzungsarten, pSearchstring);
            WHERE = WHERE + WHERE_Nutzungsarten + " AND TBL_OBJEKTE.BRANDSCHAUPFLICHTIG = 1 AND ";
            string WHERE_Standorte = getObjekte_WhereClause_Standorte(pStandorte, pSearchstring);
            WHERE += WHERE_Standorte;

            if (pSearchstring != null)
            {
                dap.Add("@SEARCHSTRING", pSearchstring + "%", SqlDbType.NVarChar);
                if (WHERE.Length > 0)
                    WHERE = WHERE + " AND ((BEZEICHNUNG LIKE @SEARCHSTRING) )";
                else
                    WHERE = WHERE + " ((BEZEICHNUNG LIKE @SEARCHSTRING))";
            }

            // These columns are both selected and grouped on, and the sort check below accepts
            // only names from this list.
            string SELECT = " ID, STANDORTID, BEZEICHNUNG, BRANDSCHAUPFLICHTIG, NUTZUNGSARTID ";

            // Zusätzliche Spalten aus den Objektdaten
            string NEWSELECT = "";
            if (pColumns != null && pColumns.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (HuDIvBLL.ColumnDefinition col in pColumns)
                {
                    // Only column definitions whose name contains ';' become extra columns. Each
                    // one is a correlated subquery that reads the value of its field definition
                    // for the current object, aliased with the column name with single quotes
                    // doubled.
                    if (col.ColumnName.Contains(";"))
                    {
                        sb.Append(" ,(SELECT OD.Wert FROM TBL_OBJEKTE_DATEN AS OD WHERE OD.FeldDefinitionenID = " + col.FeldDefinitionID +
                                  " AND OD.ObjektID = TBL_OBJEKTE.ID) AS '" + col.ColumnName.Replace("'", "''") + "' ");
                    }
                }
                NEWSELECT = sb.ToString();
            }

            // ORDER BY vorbereiten
            string ORDER = pOrderBy + " " + pOrderDirection;
            // The requested sort is accepted only if the column is part of the select list and
            // the direction is empty, ASC or DESC. Otherwise the sort falls back to ID.
            if (!Array.Exists(SELECT.Split(','), c => c.Trim().Equals(pOrderBy, StringComparison.OrdinalIgnoreCase)) ||
                !Regex.IsMatch(pOrderDirection ?? "", @"^(ASC|DESC)?$", RegexOptions.IgnoreCase))
                ORDER = "ID";

            string ORDERBY = ORDER;
            // ORDER is pOrderBy, a space and the direction, so an empty direction leaves
            // "StandortID " and falls into the DESC branch. Only the exact "StandortID ASC" or
            // "NutzungsartID ASC" sorts ascending, and "asc" in lower case also gives DESC.
            // StartsWith is case-sensitive, so other spellings pass through unchanged.
            if (ORDER.StartsWith("NutzungsartID"))
            {
                if (ORDER.Equals("NutzungsartID ASC"))
                    ORDERBY = "dbo.fnGetNutzungsartName(TBL_OBJEKTE.NUTZUNGSARTID) ASC";
                else
                    ORDERBY = "dbo.fnGetNutzungsartName(TBL_OBJEKTE.NUTZUNGSARTID) DESC";
            }
            else if (ORDER.StartsWith("StandortID"))
            {
                if (ORDER.Equals("StandortID ASC"))
                    ORDERBY = "dbo.fnGetStandortName('',TBL_OBJEKTE.STANDORTID) ASC";
                else
                    ORDERBY = "dbo.fnGetStandortName('',TBL_OBJEKTE.STANDORTID) DESC";
            }

            string TABELLE = " TBL_OBJEKTE ";
            string KEY = " ID ";
            string SQL = null;

            // Same keyset paging as in the stock query: page 3 with size 25 excludes the first 50
            // IDs of the ordered, filtered set and takes the next 25.
            if (pPageIndex > 1)
            {
                string last = System.Convert.ToInt32(pPageSize * (pPageIndex - 1)).ToString();
                SQL = "SELECT TOP " + pPageSize + " " + SELECT + NEWSELECT + " FROM " + TABELLE + " WHERE " + KEY + " NOT IN (SELECT TOP " + last + " " + KEY + " FROM " + TABELLE + " WHERE " + WHERE + " GROUP BY " + SELECT + " ORDER BY " + ORDERBY + " )  AND " + WHERE + " GROUP BY " + SELECT + " ORDER BY " + ORDERBY;
            }
            else if (pPageIndex == 1)
            {
                SQL = "SELECT TOP " + pPageSize + " " + SELECT + NEWSELECT + " FROM " + TABELLE + " WHERE " + WHERE + " GROUP BY " + SELECT + " ORDER BY " + ORDERBY;
            }

            DataSet ds = new DataSet("OBJEKTE");
            DataTable dt = da.getDataTable(SQL, dap);
            dt.TableName = "TBL_OBJEKTE";

            // Setting ID as primary key requires each ID to appear only once in the page result.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };
            // BrandschauDatum is typed DateTime; the other three added columns default to string.
            dt.Columns.Add("BrandschauDatum", typeof(DateTime));
            dt.Columns.Add("BrandschauAnlass");
            dt.Columns.Add("BrandschauDurchgefuehrtAm");
            dt.Columns.Add("BrandschauErgebnis");

            foreach (DataRow dr in dt.Rows)
            {
                // Letzte offene Brandschau
                dap.Add("@ID", System.Convert.ToInt32(dr["ID"].ToString()), SqlDbType.Int);
                // The open inspection is the most recent one with ERGEBNIS 0, ordered by
                // DurchgefuehrtAm. Each object row can cost two extra queries.
                DataTable tblOffen = da.getDataTable("SELECT TOP 1 Datum, Anlass, DurchgefuehrtAm, DurchgefuehrtVon, Ergebnis FROM TBL_BRANDSCHAU WHERE OBJEKTID = @ID AND ERGEBNIS = 0 ORDER BY DurchgefuehrtAm DESC", dap);
                // The completed inspection is looked up only when an open one exists. An object
                // with no open inspection gets nulls in all four columns, even if it has completed
                // inspections.
                if (tblOffen.Rows.Count == 1)
                {
                    dr["BrandschauDatum"] = tblOffen.Rows[0]["DATUM"];
                    dr["BrandschauAnlass"] = tblOffen.Rows[0]["ANLASS"];

                    // Letzte durchgeführte Brandschau
                    dap.Add("@ID", System.Convert.ToInt32(dr["ID"].ToString()), SqlDbType.Int);
                    DataTable tblDurchgefuehrt = da.getDataTable("SELECT TOP 1 Datum, Anlass, DurchgefuehrtAm, DurchgefuehrtVon, Ergebnis FROM TBL_BRANDSCHAU WHERE OBJEKTID = @ID AND ERGEBNIS > 0 ORDER BY DurchgefuehrtAm DESC", dap);
                    if (tblDurchgefuehrt.Rows.Count == 1)
                    {
                        // Combines the short date of the completed inspection with who performed
                        // it, separated by ", ".
                        dr["BrandschauDurchgefuehrtAm"] = System.Convert.ToDateTime(tblDurchgefuehrt.Rows[0]["DURCHGEFUEHRTAM"]).ToShortDateString() + ", " + tblDurchgefuehrt.Rows[0]["DURCHGEFUEHRTVON"].ToString();
                        dr["BrandschauErgebnis"] = tblDurchgefuehrt.Rows[0]["ERGEBNIS"];
                    }
                    else
                    {
                        dr["BrandschauDurchgefuehrtAm"] = System.DBNull.Value;
                        dr["BrandschauErgebnis"] = System.DBNull.Value;
                    }
                }
                else
                {
                    dr["BrandschauDatum"] = System.DBNull.Value;
                    dr["BrandschauAnlass"] = System.DBNull.Value;
                    dr["BrandschauDurchgefuehrtAm"] = System.DBNull.Value;
                    dr["BrandschauErgebnis"] = System.DBNull.Value;
                }
            }

            // The DataSet receives a copy of the page table, including its ID primary key.
            ds.Tables.Add(dt.Copy());
            return ds;
        }
    }
}
