/*
 * Loads one page of inventory items, filtered by the caller's selections and the user's rights,
 * and returns them as a DataSet with a parent item table and a child assignment table. getInventar
 * asks getInventar_WhereClause for a WHERE clause built from the selected departments, cost
 * centres and product groups. Where a selection is null or empty, the clause uses the IDs the
 * Rights object grants "open" instead. The sort text is bracket-quoted by quoteOrderBy, and some
 * sort keys are swapped for SQL name functions. After the paged query, each item row is flagged
 * through isContainer. Its location and personnel assignments are then loaded and their quantities
 * summed. Items with more than one assignment get their assignments copied into the child table,
 * which a DataRelation links back to the item.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using GarbeRa;

using ZenraVo.BLL;
using ZenraVo.DAL;
using System.Windows.Forms;


namespace RaldaTor
{
    public class KleiderkammerDB 
    {
        private DataAccessSQLClient dal;
        public DataAccessSQLClient Dal { get { return dal; } }

		public KleiderkammerDB(DataAccessSQLClient pDal)
		{
            dal = pDal;
		}

        /// <summary>
        /// Returns AND-joined predicates for department, cost centre, product group and search
        /// text. bWithContainer, pStandorte, pSelectedStandort and pSelectedPersonal do not change
        /// the text returned.
        /// </summary>
        private string getInventar_WhereClause(AbteilungCollection pSelectedAbteilungen,
            WarengruppeDictionary pSelectedWarengruppen,
            KostenstelleDictionary pSelectedKostenstellen,
            Standort pSelectedStandort,
            Personal pSelectedPersonal, string pSearchstring, bool bWithContainer, 
            StandortDictionary pStandorte,
            Rights pRights)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            StringBuilder sbWhere = new StringBuilder();
            String strAbteilungswhere = null;

            string strKostenstellenwhere = null;

            String strWarengruppenwhere = null;
            String strPersonalwhere = null;

            #region Abteilung
            // A non-empty selection filters on its own IDs. A null or empty selection falls back
            // to the department IDs the user may open.
            if (pSelectedAbteilungen != null)
            {
                if (pSelectedAbteilungen.Count > 0)
                {
                    string concatenatedIDs = getConcatenatedIDs(pSelectedAbteilungen);
                    strAbteilungswhere = " (ABTEILUNGSID IN (" + concatenatedIDs + ")) ";
                }
                else
                {
                    List<string> lstLIDABTEI = pRights.getObjectIDs("ZenraVo.BLL.Abteilung", "open");
                    StringBuilder sbTemp = new StringBuilder();
                    foreach (string i in lstLIDABTEI)
                    {
                        sbTemp.Append(i);
                        sbTemp.Append(",");
                    }
                    // Each ID adds at least two characters ("5,"), so a length above 1 means at
                    // least one ID. For example, rights "3" and "8" give "3,8," and then "
                    // (ABTEILUNGSID IN (3,8)) ".
                    if (sbTemp.Length > 1)
                    {
                        if (sbTemp[sbTemp.Length - 1].ToString().Equals(","))
                            sbTemp.Remove(sbTemp.Length - 1, 1);

                        strAbteilungswhere = " (ABTEILUNGSID IN (" + sbTemp.ToString() + ")) ";
                    }
                    else
                    {
                        // With no permitted departments, the predicate 1=2 is never true, so no
                        // item matches.
                        strAbteilungswhere = " (1=2) ";
                    }
                }
            }
            else
            {
                List<string> lstLIDABTEI = pRights.getObjectIDs("ZenraVo.BLL.Abteilung", "open");
                StringBuilder sbTemp = new StringBuilder();
                foreach (string i in lstLIDABTEI)
                {
                    sbTemp.Append(i);
                    sbTemp.Append(",");
                }
                if (sbTemp.Length > 1)
                {
                    if (sbTemp[sbTemp.Length - 1].ToString().Equals(","))
                        sbTemp.Remove(sbTemp.Length - 1, 1);

                    strAbteilungswhere = " (ABTEILUNGSID IN (" + sbTemp.ToString() + ")) ";
                }
                else
                {
                    strAbteilungswhere = " (1=2) ";
                }
            }
            #endregion Abteilung

            #region Kostenstellen
            if (pSelectedKostenstellen != null)
            {
                if (pSelectedKostenstellen.Count > 0)
                {
                    string concatenatedIDs = getConcatenatedIDs(pSelectedKostenstellen);
                    strKostenstellenwhere = " (KOSTENSTELLENID IN (" + concatenatedIDs + ")) ";
                }
                else
                {
                    List<string> lstLIDKST = pRights.getObjectIDs("ZenraVo.BLL.Kostenstelle", "open");
                    StringBuilder sbTemp = new StringBuilder();
                    foreach (string i in lstLIDKST)
                    {
                        sbTemp.Append(i);
                        sbTemp.Append(",");
                    }
                    if (sbTemp.Length > 1)
                    {
                        if (sbTemp[sbTemp.Length - 1].ToString().Equals(","))
                            sbTemp.Remove(sbTemp.Length - 1, 1);

                        // Unlike departments and product groups, the rights fallback also keeps
                        // items with no cost centre. With no permitted cost centres, only those
                        // items remain.
                        strKostenstellenwhere = " (KOSTENSTELLENID IN (" + sbTemp.ToString() + ") OR KOSTENSTELLENID IS NULL) ";
                    }
                    else
                    {
                        strKostenstellenwhere = " (KOSTENSTELLENID IS NULL) ";
                    }
                }
            }
            else
            {
                List<string> lstLIDKST = pRights.getObjectIDs("ZenraVo.BLL.Kostenstelle", "open");
                StringBuilder sbTemp = new StringBuilder();
                foreach (string i in lstLIDKST)
                {
                    sbTemp.Append(i);
                    sbTemp.Append(",");
                }
                if (sbTemp.Length > 1)
                {
                    if (sbTemp[sbTemp.Length - 1].ToString().Equals(","))
                        sbTemp.Remove(sbTemp.Length - 1, 1);

                    strKostenstellenwhere = " (KOSTENSTELLENID IN (" + sbTemp.ToString() + ") OR KOSTENSTELLENID IS NULL) ";
                }
                else
                {
                    strKostenstellenwhere = " (KOSTENSTELLENID IS NULL) ";
                }
            }
            #endregion Kostenstellen

            #region Warengruppen
            if (pSelectedWarengruppen != null)
            {
                if (pSelectedWarengruppen.Count > 0)
                {
                    string concatenatedIDs = getConcatenatedIDs(pSelectedWarengruppen);
                    // The column is qualified with TBL_INVENTAR, the table the product group ID is
                    // read from.
                    strWarengruppenwhere = " (TBL_INVENTAR.WARENGRUPPENID IN (" + concatenatedIDs + ")) ";
                }
                else
                {
                    List<string> lstLIDWRG = pRights.getObjectIDs("ZenraVo.BLL.Warengruppe", "open");
                    StringBuilder sbTemp = new StringBuilder();
                    foreach (string i in lstLIDWRG)
                    {
                        sbTemp.Append(i);
                        sbTemp.Append(",");
                    }
                    if (sbTemp.Length > 1)
                    {
                        if (sbTemp[sbTemp.Length - 1].ToString().Equals(","))
                            sbTemp.Remove(sbTemp.Length - 1, 1);

                        strWarengruppenwhere = " (TBL_INVENTAR.WARENGRUPPENID IN (" + sbTemp.ToString() + ")) ";
                    }
                    else
                    {
                        strWarengruppenwhere = " (1=2) ";
                    }
                }
            }
            else
            {
                List<string> lstLIDWRG = pRights.getObjectIDs("ZenraVo.BLL.Warengruppe", "open");
                StringBuilder sbTemp = new StringBuilder();
                foreach (string i in lstLIDWRG)
                {
                    sbTemp.Append(i);
                    sbTemp.Append(",");
                }
                if (sbTemp.Length > 1)
                {
                    if (sbTemp[sbTemp.Length - 1].ToString().Equals(","))
                        sbTemp.Remove(sbTemp.Length - 1, 1);

                    strWarengruppenwhere = " (TBL_INVENTAR.WARENGRUPPENID IN (" + sbTemp.ToString() + ")) ";
                }
                else
                {
                    strWarengruppenwhere = " (1=2) ";
                }
            }
            #endregion Warengruppen

            #region Standort / Personal
            // Builds a location ID list from the user's permitted locations plus every location
            // referenced by TBL_CONTAINER. IDs already in the rights list are skipped.
            List<string> lstLIDSOS = pRights.getObjectIDs("ZenraVo.BLL.Standort", "open");
            StringBuilder sbSOS = new StringBuilder();
            foreach (string i in lstLIDSOS)
            {
                sbSOS.Append(i);
                sbSOS.Append(",");
            }
            string sqlbasis = "SELECT TBL_STANDORTE.ID FROM TBL_CONTAINER INNER JOIN TBL_STANDORTE ON TBL_CONTAINER.STANDORTID = TBL_STANDORTE.ID";
            DataTable dtContainer = dal.getDataTable(sqlbasis, dapc);
            if (dtContainer != null)
            {
                if (dtContainer.Rows.Count > 0)
                {
                    foreach (DataRow row in dtContainer.Rows)
                    {
                        if (!lstLIDSOS.Contains(row["ID"].ToString()))
                        {
                            sbSOS.Append(row["ID"].ToString());
                            sbSOS.Append(",");
                        }
                    }
                }
            }

            // The combined predicate matches items at one of these locations or assigned to any
            // row in TBL_PERSONAL.
            if (sbSOS.Length > 0)
            {
                if (sbSOS[sbSOS.Length - 1].ToString().Equals(","))
                    sbSOS.Remove(sbSOS.Length - 1, 1);

                string joinsos = sbSOS.ToString();

                string strSubQueryPers = "SELECT ID FROM TBL_PERSONAL";

                strPersonalwhere = " ((TBL_INVENTAR_STANDORTE.STANDORTID IN (" + joinsos + ")) OR (TBL_INVENTAR_PERSONAL.PERSONALID IN (" + strSubQueryPers + "))) ";
            }
            #endregion Standort / Personal

            #region Query aus den Teilstücken zusammenbasteln
            // Each region above always assigns its string, so the first three parts are always
            // present and joined with AND.
            if (strAbteilungswhere != null)
            {
                sbWhere.Append(strAbteilungswhere);
            }

            if (strKostenstellenwhere != null)
            {
                if (sbWhere.Length > 0)
                {
                    sbWhere.Append(" AND ");
                }
                sbWhere.Append(strKostenstellenwhere);
            }

            if (strWarengruppenwhere != null)
            {
                if (sbWhere.Length > 0)
                {
                    sbWhere.Append(" AND ");
                }
                sbWhere.Append(strWarengruppenwhere);
            }

            // A prefix match on name or inventory number. getInventar binds @SUCHTEXT under the
            // same non-null condition. An empty string adds only '%' and so matches every non-null
            // value.
            if (pSearchstring != null)
            {
                if (sbWhere.Length > 0)
                    sbWhere.Append(" AND ((BEZEICHNUNG LIKE @SUCHTEXT + '%') OR (INVENTARNUMMER LIKE @SUCHTEXT + '%'))");
                else
                    sbWhere.Append(" ((BEZEICHNUNG LIKE @SUCHTEXT + '%') OR (INVENTARNUMMER LIKE @SUCHTEXT + '%'))");
            }
            #endregion Query aus den Teilstücken zusammenbasteln

            return sbWhere.ToString();
        }

        /// <summary>
        /// pOrderBy must not be null, and pPageIndex counts from 1. TBL_INVENTAR gets the added
        /// columns Container, StandortID, StandortTyp and Menge. TBL_INVENTAR_STANDORTE holds one
        /// row per assignment for items with several.
        /// </summary>
        public DataSet getInventar(AbteilungCollection pAbteilungen, WarengruppeDictionary pWarengruppen, Standort pStandort, StandortDictionary pStandorte,
            KostenstelleDictionary pKostenstellen, Personal pPersonal, string pSearchstring, int pPageSize, int pPageIndex, string pOrderBy,
            bool bWithContainer, Rights pRights)
        {            
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string strSQL = null;

            String sqlwhere = getInventar_WhereClause(pAbteilungen, pWarengruppen, pKostenstellen, pStandort, pPersonal, pSearchstring, bWithContainer,pStandorte, pRights);

            // An empty clause becomes a predicate that is never true, so an unfiltered query
            // returns nothing rather than everything.
            if (sqlwhere.Trim().Length == 0) sqlwhere = " (1=2) ";

            if (pSearchstring != null)
            {
                dapc.Add("@SUCHTEXT", pSearchstring, SqlDbType.NVarChar);
            }
             
            // Quoting runs first. The checks below then overwrite it for ID and the three
            // foreign-key sort keys.
            string orderByFelder = quoteOrderBy(pOrderBy);
            
            // Exactly "ID" sorts by the unquoted item key, with no direction.
            if (pOrderBy.Equals("ID")) orderByFelder = "TBL_INVENTAR.ID";
            else if (pOrderBy.StartsWith("WarengruppenID"))
            {
                // Sorting is by the product group's name, not its ID. Only the exact text
                // "WarengruppenID ASC" sorts ascending. Any other text starting with
                // WarengruppenID, including the bare name, sorts descending. The same rule applies
                // to the two branches below.
                if (pOrderBy.Equals("WarengruppenID ASC")) orderByFelder = "dbo.fnGetWarengruppenName('', TBL_INVENTAR.WARENGRUPPENID) ASC";
                else orderByFelder = "dbo.fnGetWarengruppenName('', TBL_INVENTAR.WARENGRUPPENID) DESC";
            }
            else if (pOrderBy.StartsWith("AbteilungsID"))
            {
                if (pOrderBy.Equals("AbteilungsID ASC")) orderByFelder = "dbo.fnGetAbteilungsName(TBL_INVENTAR.ABTEILUNGSID) ASC";
                else orderByFelder = "dbo.fnGetAbteilungsName(TBL_INVENTAR.ABTEILUNGSID) DESC";
            }
            else if (pOrderBy.StartsWith("KostenstellenID"))
            {
                if (pOrderBy.Equals("KostenstellenID ASC")) orderByFelder = "dbo.fnGetKostenstellenName(TBL_INVENTAR.KOSTENSTELLENID) ASC";
                else orderByFelder = "dbo.fnGetKostenstellenName(TBL_INVENTAR.KOSTENSTELLENID) DESC";
            }
           
            // The left joins repeat an item once per location and personnel row. The GROUP BY over
            // all selected item fields collapses these repeats to one row per item.
            string TABLE = " TBL_INVENTAR LEFT OUTER JOIN TBL_INVENTAR_STANDORTE ON TBL_INVENTAR.ID = TBL_INVENTAR_STANDORTE.INVENTARID LEFT OUTER JOIN TBL_INVENTAR_PERSONAL ON TBL_INVENTAR.ID = TBL_INVENTAR_PERSONAL.INVENTARID ";
            string FIELDS = " TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG, TBL_INVENTAR.WARENGRUPPENID, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, TBL_INVENTAR.STATUS ";
            string ADDFIELDS = "";
            string GROUPFIELDS = " TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG, TBL_INVENTAR.WARENGRUPPENID, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, TBL_INVENTAR.STATUS ";
            string INNERIDFIELD = " TBL_INVENTAR.ID ";


            // Only an index of 1 or more produces SQL.
            if (pPageIndex > 1)
            {
                // Paging skips the IDs of all earlier pages under the same filter and order. For
                // example, size 50 and page 3 give sqlperpage 100, so the outer TOP 50 takes rows
                // whose ID is not among the first 100.
                string sqlperpage = Convert.ToInt32((pPageSize * (pPageIndex - 1))).ToString();
                strSQL = "SELECT TOP " + pPageSize + " " + FIELDS + ADDFIELDS + " FROM " + TABLE + " WHERE " + INNERIDFIELD + " NOT IN (SELECT TOP " + sqlperpage + " " + INNERIDFIELD + " FROM " + TABLE + " WHERE " + sqlwhere + " GROUP BY " + GROUPFIELDS + " ORDER BY " + orderByFelder + " )  AND " + sqlwhere + " GROUP BY " + GROUPFIELDS + " ORDER BY " + orderByFelder;

            }
            else if (pPageIndex == 1)
            {
                strSQL = "SELECT TOP " + pPageSize + " " + FIELDS + ADDFIELDS + " FROM " + TABLE + " WHERE " + sqlwhere + " GROUP BY " + GROUPFIELDS + " ORDER BY " + orderByFelder;
            }

            DataSet result = new DataSet("INVENTAR");
            DataTable DTinventar = dal.getDataTable(strSQL, dapc);
            DTinventar.TableName = "TBL_INVENTAR";
            // These columns are empty in the query result and are filled in the loops below.
            DTinventar.Columns.Add(new DataColumn("Container", System.Type.GetType("System.Boolean")));
            DTinventar.Columns.Add(new DataColumn("StandortID", System.Type.GetType("System.Int32")));
            DTinventar.Columns.Add(new DataColumn("StandortTyp", System.Type.GetType("System.String")));
            DTinventar.Columns.Add(new DataColumn("Menge", System.Type.GetType("System.Int32")));

            // Keyed later on item ID, assignment ID and type, so a location and a person with the
            // same numeric ID can both appear for one item.
            DataTable DTinvstandort = new DataTable("TBL_INVENTAR_STANDORTE");
            DTinvstandort.Columns.Add("ID", System.Type.GetType("System.Int32"));
            DTinvstandort.Columns.Add("StandortID", System.Type.GetType("System.Int32"));
            DataColumn DCStandortTyp = DTinvstandort.Columns.Add("StandortTyp", System.Type.GetType("System.String"));
            DataColumn DCMenge = DTinvstandort.Columns.Add("Menge", System.Type.GetType("System.Int32"));
            
            DataTable DTInvZuordnungen = null;
            // Each item row triggers a separate COUNT query through isContainer.
            foreach (DataRow DRinventar in DTinventar.Rows)
            {
                if (isContainer(Convert.ToInt32(DRinventar["ID"])))
                {
                    DRinventar["Container"] = true;
                }
                else
                {
                    DRinventar["Container"] = false;
                }
            }
            int summe = 0;
            foreach (DataRow DR in DTinventar.Rows)
            {
                // summe is reset for each item, so Menge holds only that item's total.
                string strStandortIDs = "";
                summe = 0;
                if (pStandorte != null)
                {
                    // This filters with the pStandorte passed in; an empty set matches no location.
                    strStandortIDs = getConcatenatedIDs(pStandorte);
                    if (strStandortIDs.Length == 0) strStandortIDs = "NULL";
                    dapc.Add("@INVENTARID", DR["ID"], SqlDbType.Int);
                    DTInvZuordnungen = dal.getDataTable("SELECT * FROM TBL_INVENTAR_STANDORTE WHERE INVENTARID = @INVENTARID AND TBL_INVENTAR_STANDORTE.STANDORTID IN (" + strStandortIDs + ")", dapc);
                }
                else
                {
                    dapc.Add("@INVENTARID", DR["ID"], SqlDbType.Int);
                    DTInvZuordnungen = dal.getDataTable("SELECT * FROM TBL_INVENTAR_STANDORTE WHERE INVENTARID = @INVENTARID", dapc);
                }
                if (DTInvZuordnungen != null)
                {
                    // Every row returned from TBL_INVENTAR_STANDORTE is a location assignment and
                    // is tagged "S".
                    DTInvZuordnungen.Columns.Add("STANDORTTYP");
                    foreach (DataRow DR2 in DTInvZuordnungen.Rows)
                    {
                       DR2["StandortTyp"] = "S";
                    }
                }
                
                DataTable DTInvPersonal = null;
                // The same parameter collection is reused for every item, and each lookup adds
                // @INVENTARID again.
                dapc.Add("@INVENTARID", DR["ID"], SqlDbType.Int);
                DTInvPersonal = dal.getDataTable("SELECT * FROM TBL_INVENTAR_PERSONAL WHERE INVENTARID = @INVENTARID", dapc);
                if (DTInvPersonal != null)
                {
                    foreach (DataRow DR2 in DTInvPersonal.Rows)
                    {
                        if (DTInvZuordnungen != null)
                        {
                            DataRow personalDR = DTInvZuordnungen.NewRow();
                            personalDR["InventarID"] = DR2["InventarID"];
                            // Personnel assignments are stored in the location table's shape.
                            // StandortID carries the PersonalID, and the type "P" tells them apart
                            // from location rows.
                            personalDR["StandortID"] = DR2["PersonalID"];
                            personalDR["StandortTyp"] = "P";
                            personalDR["Menge"] = DR2["Menge"];
                            DTInvZuordnungen.Rows.Add(personalDR);
                        }
                    }
                }
                if (DTInvZuordnungen != null)
                {
                    if (DTInvZuordnungen.Rows.Count > 0)
                    {
                        // With several assignments, each one is copied into the child table and
                        // the item's StandortID is cleared. For example, a location with Menge 3
                        // plus a person with Menge 2 gives two child rows and Menge 5.
                        if (DTInvZuordnungen.Rows.Count > 1)
                        {
                            int menge = 0;
                            for (int i = 0; i < DTInvZuordnungen.Rows.Count; i++)
                            {
                                DataRow standortDR = DTinvstandort.NewRow();
                                standortDR["ID"] = DTInvZuordnungen.Rows[i]["InventarID"];
                                standortDR["StandortID"] = DTInvZuordnungen.Rows[i]["StandortID"];
                                standortDR["StandortTyp"] = DTInvZuordnungen.Rows[i]["StandortTyp"];
                                standortDR["Menge"] = DTInvZuordnungen.Rows[i]["Menge"];
                                DTinvstandort.Rows.Add(standortDR);

                                summe = summe + Convert.ToInt32(DTInvZuordnungen.Rows[i]["Menge"]);
                                menge = menge + Convert.ToInt32(DTInvZuordnungen.Rows[i]["Menge"]);
                            }
                            DR["StandortID"] = System.DBNull.Value;

                        }
                        else
                        {
                            // A single assignment is shown directly on the item row through its ID
                            // and type, and no child row is added. With no assignments, StandortID
                            // stays empty and Menge becomes 0.
                            DR["StandortID"] = DTInvZuordnungen.Rows[0]["StandortID"];
                            DR["StandortTyp"] = DTInvZuordnungen.Rows[0]["StandortTyp"];
                            summe = summe + Convert.ToInt32(DTInvZuordnungen.Rows[0]["Menge"]);
                        }

                    }
                }
                DR["Menge"] = summe;
            }

            // Keys are set after the rows are filled. The relation below joins the item ID to the
            // child's ID column.
            DTinventar.PrimaryKey = new DataColumn[] { DTinventar.Columns["ID"] };
            DTinvstandort.PrimaryKey = new DataColumn[] { DTinvstandort.Columns["ID"], DTinvstandort.Columns["StandortID"], DTinvstandort.Columns["StandortTyp"] };
            result.Tables.Add(DTinventar.Copy());
            result.Tables.Add(DTinvstandort.Copy());
            // If the relation cannot be created, the error goes through GarbeRaHandler, and the
            // DataSet is still returned with both tables but no relation.
            try
            {
                DataRelation rel = new DataRelation("TBL_INVENTARTBL_INVENTAR_STANDORT",
                    result.Tables["TBL_INVENTAR"].Columns["ID"],
                    result.Tables["TBL_INVENTAR_STANDORTE"].Columns["ID"]);
                result.Relations.Add(rel);
            }
            catch (Exception relex)
            {
                GarbeRaHandler ex = new GarbeRaHandler();
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(relex.Message, GarbeRaLevel.EXCEPTION, relex);
                ex.Handle(nex);
            }
            return result;
        }

        /// <summary>
        /// A trailing ASC or DESC, in any letter case, is split off and uppercased. Each
        /// dot-separated part then has its brackets stripped, any inner ] doubled and is wrapped in
        /// brackets. For example, "TBL_INVENTAR.Bezeichnung desc" becomes
        /// "[TBL_INVENTAR].[Bezeichnung] DESC", and "Bezeichnung" becomes "[Bezeichnung]".
        /// </summary>
        private static string quoteOrderBy(string pOrderBy)
        {
            string column = pOrderBy.Trim();
            string direction = "";
            // After Trim there is no leading space, so pos is above 0 whenever the text contains
            // an inner space.
            int pos = column.LastIndexOf(' ');
            if (pos > 0)
            {
                string suffix = column.Substring(pos + 1).ToUpperInvariant();
                if (suffix == "ASC" || suffix == "DESC")
                {
                    direction = " " + suffix;
                    column = column.Substring(0, pos).Trim();
                }
            }
            string[] parts = column.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = "[" + parts[i].Trim().Trim('[', ']').Replace("]", "]]") + "]";
            }
            return string.Join(".", parts) + direction;
        }

        /// <summary>
        /// Each overload joins the collection's IDs with commas and drops the trailing comma. For
        /// example, IDs 4 and 9 give "4,9", and an empty collection gives "".
        /// </summary>
        private string getConcatenatedIDs(StandortDictionary psos)
        {            
            StringBuilder stb = new StringBuilder();
            foreach (Standort pso in psos.Values)
            {
                stb.Append(pso.ID);
                stb.Append(",");
            }
            string strConcatenatedIDs = stb.ToString();
            if (strConcatenatedIDs.EndsWith(","))
            {
                strConcatenatedIDs = strConcatenatedIDs.Substring(0, strConcatenatedIDs.Length - 1);
            }
            return strConcatenatedIDs;
        }

        /// <summary>
        /// Each element is cast to Int32 by the foreach, so any element of another type throws
        /// InvalidCastException.
        /// </summary>
        private string getConcatenatedIDs(ArrayList al)
        {
            string concatenatedIDs = "";
            foreach (Int32 psoID in al)
            {
                concatenatedIDs = concatenatedIDs + psoID.ToString() + ",";
            }
            if (concatenatedIDs.EndsWith(","))
            {
                concatenatedIDs = concatenatedIDs.Substring(0, concatenatedIDs.Length - 1);
            }
            return concatenatedIDs;
        }

        private string getConcatenatedIDs(WarengruppeDictionary pwgs)
        {           
            StringBuilder stb = new StringBuilder();
            foreach (Warengruppe pwg in pwgs.Values)
            {
                
                stb.Append(pwg.ID);
                stb.Append(",");
            }
            string strConcatenatedIDs = stb.ToString();
            if (strConcatenatedIDs.EndsWith(","))
            {
                strConcatenatedIDs = strConcatenatedIDs.Substring(0, strConcatenatedIDs.Length - 1);
            }
            return strConcatenatedIDs;
        }

        private string getConcatenatedIDs(KostenstelleDictionary pkst)
        {            
            StringBuilder stb = new StringBuilder();
            foreach (Kostenstelle pkos in pkst.Values)
            {
                stb.Append(pkos.ID);
                stb.Append(",");
            }
            string strConcatenatedIDs = stb.ToString();
            if (strConcatenatedIDs.EndsWith(","))
            {
                strConcatenatedIDs = strConcatenatedIDs.Substring(0, strConcatenatedIDs.Length - 1);
            }
            return strConcatenatedIDs;
        }

        private string getConcatenatedIDs(AbteilungCollection pabs)
        {            
            StringBuilder stb = new StringBuilder();
            foreach (Abteilung pabt in pabs.Values)
            {               
                stb.Append(pabt.ID);
                stb.Append(",");
            }
            string strConcatenatedIDs = stb.ToString();
            if (strConcatenatedIDs.EndsWith(","))
            {
                strConcatenatedIDs = strConcatenatedIDs.Substring(0, strConcatenatedIDs.Length - 1);
            }
            return strConcatenatedIDs;
        }
        
        /// <summary>
        /// An item counts as a container when at least one TBL_CONTAINER row references its ID.
        /// getInventar uses this for the Container column.
        /// </summary>
        public bool isContainer(Int32 pInventarID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            bool boContainer = false;
            string strContainerResult = "SELECT COUNT(ID) FROM TBL_CONTAINER WHERE INVENTARID = @INVENTARID";
            dapc.Add("@INVENTARID", pInventarID, SqlDbType.Int);
            string strContainer = dal.getScalar(strContainerResult, dapc);
            // A null scalar leaves the result false.
            if (strContainer != null)
            {
                //das Ergebnis ist korrekt
                if (Convert.ToInt32(strContainer) > 0)
                    boContainer = true;
                else
                    boContainer = false;
            }

            return boContainer;
        }
    }
	
}
