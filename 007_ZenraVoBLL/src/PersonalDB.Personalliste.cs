/*
 * Builds paged T-SQL queries over TBL_PERSONAL and loads personnel lists, with their courses
 * (Lehrgaenge) and qualifications, into DataSets. buildSQLStatement assembles a derived table from
 * person columns, optional custom-field subqueries and a ROW_NUMBER column chosen from the sort
 * key. It then either counts the table's rows or cuts one page out of it by RowNumber.
 * GetPersonalCount and the two dataset loaders take SQL from this builder, or from
 * buildSQLStatementForSelectedCell when selected search parameters are involved, and run it
 * through the shared dal field. The loaders then query course and qualification rows for the
 * person IDs on the page and, outside the flat modes, link the three tables with DataRelations on
 * the person ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace ZenraVo.BLL
{
    public partial class PersonalDB
    {
        /// <summary>
        /// Returns SQL text and does not run it. With count true the text yields one COUNT(*) over
        /// every matching row; with count false it yields one page of rows ordered by RowNumber.
        /// The flat modes join each person to their qualification or course rows, so a person then
        /// appears once per joined row.
        /// </summary>
        public string buildSQLStatement(bool count, string filter,
            DienstgradDictionary pDienstgrade, PersonalgruppeDictionary pGruppen, AbteilungCollection pAbteilungen,
            LehrgangDictionary pLehrgaenge, QualifikationsDictionary pQualifikationen,
            FunktionDictionary pFunktionen, Dictionary<int,string> pStati, string pSearchstring, int pPageSize, int pPageIndex,
            string pOrderBy, string pOrderDirection, List<ColumnDefinition> pColumns, Rights pUserRights, bool pLehrgaengeFlach, bool pQualifikationenFlach, string sRightCodeKey)
        {
            // Sort keys reach the string concatenation below only as letters, digits and
            // underscores, or as custom-field keys containing a semicolon. Anything else, such as
            // "Nachname DESC" or an empty string, throws ArgumentException, and a null pOrderBy
            // fails on Contains.
            if (!pOrderBy.Contains(";") && !IsColumnIdentifier(pOrderBy))
                throw new ArgumentException("Invalid sort column.", "pOrderBy");

            // The sort key is rewritten in place into an SQL expression, and the rewritten text
            // still picks the ROW_NUMBER branch further down. For example, the department
            // expression still contains "Abteilung", so it lands in that branch.
            if (pOrderBy.Equals("Abteilung"))
            {
                pOrderBy = "dbo.fnGetAbteilungsName(TBL_PERSONAL.AbteilungsID)";
            }
            else if (pOrderBy.Contains(";"))
            {
                // A custom-field key such as 12;Name becomes '12;Name'. Outer quotes are trimmed
                // first, so an already quoted key is not wrapped twice.
                pOrderBy = "'" + pOrderBy.Trim(new Char[] { '\'' }) + "'";
            }
            else if (pOrderBy == "Ablaufdatum")
            {
                // Ablaufdatum maps to the expiry of the active flat mode, and qualifications win
                // when both flags are set. With neither flag it stays a plain column name.
                if (pQualifikationenFlach)
                    pOrderBy = "PQ.Ablaufdatum ";
                else if (pLehrgaengeFlach)
                    pOrderBy = "dbo.fn_addMinutesBasis30(L.Gueltigkeit,PL.Datum)";
            }
            
            else if (pOrderBy == "Qualifikation_Datum")
            {
                // Sorts by the renewal date when there is one, otherwise by the acquisition date,
                // the same rule as the Qualifikation_Datum column built further down.
                if (pQualifikationenFlach)
                    pOrderBy = " (CASE WHEN PQ.ErneuertAm IS NOT NULL THEN PQ.ErneuertAm ELSE PQ.ErworbenAm END) ";
            }
            else if (pOrderBy == "bestanden_am")
            {
                // The rewritten text " PL.Datum " contains "Datum", so it later takes the course
                // branch of ROW_NUMBER.
                if (pLehrgaengeFlach)
                    pOrderBy = " PL.Datum ";
            }
            

            // A non-empty result from getPersonal_WhereClause is used as a complete clause: the
            // name filter below is only appended to it with AND.
            string where = "";
            where += getPersonal_WhereClause(pDienstgrade, pGruppen, pAbteilungen, pLehrgaenge, pQualifikationen, pFunktionen, pStati, pUserRights,sRightCodeKey);
            where = where.Replace("ID", "P.ID");
            // Doubles single quotes so the filter text stays inside the quoted LIKE literals; for
            // example, O'Neil becomes O''Neil.
            if (filter != null)
                filter = filter.Replace("'", "''");
            // With no restrictions the filter opens the WHERE clause itself. It is a prefix match
            // on three columns, so "Mü" matches Nachname "Müller". A filter made only of
            // whitespace adds nothing.
            if (where.Trim().Length == 0)
            {
                where = "";
                if (filter != null)
                    if (filter.Trim().Length > 0)
                        where += "where P.Personalnummer LIKE '" + filter + "%' OR P.Vorname LIKE '" + filter + "%' OR P.Nachname LIKE '" + filter + "%'";
            }
            else
            {
                // The parentheses keep the three ORs from binding to the conditions already in the
                // clause.
                if (filter != null)
                    if (filter.Trim().Length > 0)
                        where += " AND (P.Personalnummer LIKE '" + filter + "%' OR P.Vorname LIKE '" + filter + "%' OR P.Nachname LIKE '" + filter + "%')";
            }

            // Holds extra select-list entries, each starting with a comma, for custom fields.
            string additional = "";
            if (pColumns != null)
            {
                if (pColumns.Count > 0)
                {
                    System.Text.StringBuilder sbtmp = new System.Text.StringBuilder();
                    foreach (ColumnDefinition cd in pColumns)
                    {
                        // Only column names containing a semicolon count as custom fields. Each
                        // becomes a correlated subquery that reads Wert from pTBL_PERSONAL_DATEN
                        // by FeldDefinitionID and is aliased with the column name, quotes doubled.
                        // Its TBL_PERSONAL. prefix is rewritten to P. further down.
                        if (cd.ColumnName.Contains(";"))
                        {
                            string add = " ,(SELECT PD.Wert FROM pTBL_PERSONAL_DATEN AS PD WHERE PD.FeldDefinitionenID = " + cd.FeldDefinitionID + " AND PD.PersonalID = TBL_PERSONAL.ID) AS '" + cd.ColumnName.Replace("'", "''") + "' ";
                            sbtmp.Append(add);
                        }
                    }
                    additional = sbtmp.ToString();
                }
            }

            string rowNumberColumn = "";
            // Any direction other than exactly "DESC", including "desc" or null, sorts ascending.
            string order = "ASC";
            if (pOrderDirection == "DESC") order = "DESC";

            // RowNumber is the only basis for paging. Each branch below sorts by a scalar subquery
            // correlated to the current outer row through P.ID.
            if (pOrderBy.Contains("Abteilung"))
            {
                rowNumberColumn = ",ROW_NUMBER() OVER (ORDER BY  " +
                    "(SELECT dbo.fnGetAbteilungsName(P.AbteilungsID) as Abteilung FROM TBL_PERSONAL " +
                    "WHERE TBL_Personal.ID = P.ID) " + order + ") AS 'RowNumber'";
            }
            else if (pOrderBy.Equals("StatusBezeichnung"))
            {
                // Sorts by the status text looked up from pTBL_STATUS rather than by the numeric
                // P.Status.
                rowNumberColumn = ",ROW_NUMBER() OVER (ORDER BY  (SELECT Status FROM pTBL_STATUS " +
                    "WHERE pTBL_STATUS.ID = P.Status) " + order + ") AS 'RowNumber' ";
            }
            else if (pOrderBy.Contains(";"))
            {
                // '12;Name' is trimmed and split into "12" and "Name", giving feldDefID "12". A
                // part before the semicolon that is not an integer makes int.Parse throw
                // FormatException, so only a parsed integer is put into the SQL.
                string[] elem = pOrderBy.Trim(new Char[] { '\'' }).Split(new Char[] { ';' });
                string feldDefID = int.Parse(elem[0]).ToString(System.Globalization.CultureInfo.InvariantCulture);
                rowNumberColumn = ",ROW_NUMBER() OVER (ORDER BY  " +
                    "(SELECT PD.Wert FROM pTBL_PERSONAL_DATEN AS PD WHERE PD.FeldDefinitionenID = "
                                        + feldDefID + " AND PD.PersonalID = P.ID) " +
                    order + ") AS 'RowNumber'";
            }
            else if (pQualifikationenFlach && 
                (pOrderBy.Contains("ErworbenAm") || pOrderBy.Contains("ErneuertAm") || pOrderBy.Contains("Bezeichnung")))
            {
                rowNumberColumn = ",ROW_NUMBER() OVER (ORDER BY  (SELECT " + pOrderBy
                    + " FROM TBL_PERSONAL " +
                        "INNER JOIN pTBL_PERSONAL_QUALIFIKATIONEN ON TBL_PERSONAL.ID = pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID " +
                        "INNER JOIN pTBL_QUALIFIKATIONEN ON pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID = pTBL_QUALIFIKATIONEN.ID " +
                        "WHERE pTBL_QUALIFIKATIONEN.ID = Q.ID AND TBL_Personal.ID = P.ID) " + order + ") AS 'RowNumber' ";
            }
            else if (pLehrgaengeFlach &&
                (pOrderBy.Contains("Datum") || pOrderBy.Contains("Gesamt")||pOrderBy.Contains("Bezeichnung")))
            {
                // Same idea for courses: both the bestanden_am rewrite and the course expiry
                // expression contain "Datum", so they sort through this join on L.ID and P.ID.
                rowNumberColumn = ",ROW_NUMBER() OVER (ORDER BY  (SELECT " + pOrderBy
                    + " FROM TBL_PERSONAL " +
                        "INNER JOIN pTBL_PERSONAL_LEHRGAENGE ON TBL_PERSONAL.ID = pTBL_PERSONAL_LEHRGAENGE.PersonalID " +
                        "INNER JOIN pTBL_LEHRGAENGE ON pTBL_PERSONAL_LEHRGAENGE.LehrgangsID = pTBL_LEHRGAENGE.ID " +
                        "WHERE pTBL_LEHRGAENGE.ID = L.ID AND TBL_Personal.ID = P.ID) " + order + ") AS 'RowNumber' ";
            }
            else
            {
                // Default case: the key is read as a TBL_PERSONAL column, so "Nachname" becomes
                // SELECT Nachname FROM TBL_PERSONAL WHERE TBL_Personal.ID = P.ID. The flat
                // qualification rewrite "PQ.Ablaufdatum " also ends up here and refers to the
                // outer PQ alias.
                rowNumberColumn = ",ROW_NUMBER() OVER (ORDER BY  (SELECT " + pOrderBy + " FROM TBL_PERSONAL " +
                                            "WHERE TBL_Personal.ID = P.ID) " +
                    order + ") AS 'RowNumber'";
            }

            // All three stay empty unless a flat mode is on, so the plain query has one row per
            // person.
            string innerjoinquali = "";
            string qualiSpalten = "";
            string qialiWhere = "";

            if (pQualifikationenFlach)
            {
                innerjoinquali = " INNER JOIN pTBL_PERSONAL_QUALIFIKATIONEN AS PQ ON P.ID = PQ.PersonalID " +
                        "  INNER JOIN pTBL_QUALIFIKATIONEN AS Q ON PQ.QualifikationsID = Q.ID ";

                // The trailing comma is there because the StatusBezeichnung column follows in the
                // select list.
                qualiSpalten = " (Case when PQ.ErneuertAm is not null then PQ.ErneuertAm else PQ.ErworbenAm END) as Qualifikation_Datum, " +
                " PQ.AblaufDatum, Q.Bezeichnung, Q.Gueltigkeit, ";
                // Keys 3 and 7 give "3,7". With an empty dictionary no IN filter is added and
                // every qualification of each person is joined.
                string IDs = "";
                foreach (int ID in pQualifikationen.Keys)
                {
                    IDs += ID.ToString() + ",";
                }
                if (IDs.EndsWith(","))
                    IDs = IDs.Substring(0, IDs.Length - 1);

                if (pQualifikationen.Keys.Count > 0)
                {
                    qialiWhere = " AND Q.ID IN (" + IDs + ")";
                }
            }

            if (pLehrgaengeFlach)
            {
                // When both flags are set this block runs second and replaces the join, the
                // columns and the ID filter set by the qualification block.
                innerjoinquali = " INNER JOIN pTBL_PERSONAL_LEHRGAENGE AS PL ON P.ID = PL.PersonalID " +
                    "  INNER JOIN pTBL_LEHRGAENGE AS L ON PL.LehrgangsID = L.ID ";
                // Failed courses (Ergebnis 0) get null for both date and expiry. The expiry is
                // computed with dbo.fn_addMinutesBasis30 from Gueltigkeit and the course date only
                // when Gueltigkeit is set.
                qualiSpalten = "  CASE WHEN PL.Ergebnis = 0 THEN null ELSE PL.Datum END as bestanden_am, CASE WHEN PL.Ergebnis = 0 THEN NULL ELSE (Case when L.Gueltigkeit is not null then (select dbo.fn_addMinutesBasis30(L.Gueltigkeit,PL.Datum)) else null END) END as Ablaufdatum, PL.Gesamt, L.Bezeichnung, L.Gueltigkeit, ";
                string IDs = "";
                foreach (int ID in pLehrgaenge.Keys)
                {
                    IDs += ID.ToString() + ",";
                }
                if (IDs.EndsWith(","))
                    IDs = IDs.Substring(0, IDs.Length - 1);

                if (pLehrgaenge.Keys.Count > 0)
                {
                    qialiWhere = " AND L.ID IN (" + IDs + ")";
                }
            }

            // Points the custom-field subqueries, built against TBL_PERSONAL., at the P alias of
            // the inner query.
            additional = additional.Replace("TBL_PERSONAL.", "P.");
            // Pages are 1-based: pPageIndex 3 with pPageSize 20 gives RowNumber BETWEEN 41 AND 60.
            // Page index 0 gives -19 to 0, which matches no row.
            string pageWindow = "WHERE RowNumber BETWEEN " + ((pPageIndex - 1) * pPageSize + 1) + " AND " + (pPageIndex * pPageSize);
            string sql = "";

            if (count)
            {
                // The count form keeps the same derived table but leaves out the page window, so
                // the total covers every match and not just one page. The page form further down
                // also selects NaechsterGeburtstag and Mitgliedsnummer.
                sql = "SELECT count(*) FROM ( SELECT P.ID, P.Personalnummer, P.Anrede, P.Vorname, P.Nachname,  " +
                                "P.Geschlecht, P.Status, P.Geburtsdatum, P.Geburtsort, P.Familienstand, P.Eintrittsdatum, P.Austrittsdatum, " +
                                qualiSpalten +
                                "(SELECT Status FROM pTBL_STATUS WHERE pTBL_STATUS.ID = P.Status) AS StatusBezeichnung," +
                                "dbo.fnGetAbteilungsName(P.AbteilungsID) as Abteilung " + additional + rowNumberColumn +
                                " FROM TBL_PERSONAL AS P " +
                         innerjoinquali +
                        where + qialiWhere + ") AS TBL_PERSONAL ";
            }
            else
                sql = "SELECT * FROM ( SELECT P.ID, P.Personalnummer, P.Anrede, P.Vorname, P.Nachname,  " +
                                "P.Geschlecht, P.Status, P.Geburtsdatum," +
                                "dbo.fn_GetNaechsterGeburtstag(P.Geburtsdatum) as NaechsterGeburtstag,"+
                                "P.Geburtsort, P.Familienstand, P.Eintrittsdatum, P.Austrittsdatum, Mitgliedsnummer, " + 
                                qualiSpalten +
                                "(SELECT Status FROM pTBL_STATUS WHERE pTBL_STATUS.ID = P.Status) AS StatusBezeichnung," +
                                "dbo.fnGetAbteilungsName(P.AbteilungsID) as Abteilung " + additional + rowNumberColumn +
                                " FROM TBL_PERSONAL AS P " +
                         innerjoinquali +
                        where + qialiWhere + ") AS TBL_PERSONAL " + pageWindow;

            // ROW_NUMBER alone does not fix the order of an SQL result, so the page query sorts by
            // it explicitly; a single count value needs no order.
            if (!count) //nur für DIV abfrage
                sql += " ORDER BY RowNumber";

            return sql;
        }

        private static bool IsColumnIdentifier(string name)
        {
            // "Eintrittsdatum" passes, while "P.Name" fails because of the dot.
            // char.IsLetterOrDigit also accepts Unicode letters such as ü, and null or empty input
            // returns false.
            return !string.IsNullOrEmpty(name) && name.All(c => char.IsLetterOrDigit(c) || c == '_');
        }

        /// <summary>
        /// Returns the number of matching rows. When search parameters are selected, the count
        /// comes from the selected-cell query built with count true.
        /// </summary>
        public int GetPersonalCount(string filter, DienstgradDictionary pDienstgrade, PersonalgruppeDictionary pGruppen, AbteilungCollection pAbteilungen, LehrgangDictionary pLehrgaenge, QualifikationsDictionary pQualifikationen, FunktionDictionary pFunktionen, Dictionary<int, string> pStati, string pSearchstring, int pPageSize, int pPageIndex, string pOrderBy, string pOrderDirection, List<ColumnDefinition> pColumns, Rights pUserRights, bool pLehrgaengeFlach, bool pQualifikationenFlach, string sRightCodeKey, List<SelectedSearchParameter> pSelectedSuchparameter)
        {
            string sSQL = "";

            // pSelectedSuchparameter must not be null. Both branches pass count true, so pPageSize
            // and pPageIndex do not limit the number returned.
            if (pSelectedSuchparameter.Count > 0)
            {
                sSQL = buildSQLStatementForSelectedCell(true, filter, pDienstgrade, pGruppen, pAbteilungen, pLehrgaenge, pQualifikationen,
           pFunktionen, pStati, pSearchstring, pPageSize, pPageIndex,
           pOrderBy, pOrderDirection, pColumns, pUserRights, pLehrgaengeFlach, pQualifikationenFlach, sRightCodeKey, pSelectedSuchparameter);

            }
            else
            {
                sSQL = buildSQLStatement(true, filter, pDienstgrade, pGruppen, pAbteilungen, pLehrgaenge, pQualifikationen,
                pFunktionen, pStati, pSearchstring, pPageSize, pPageIndex,
                pOrderBy, pOrderDirection, pColumns, pUserRights, pLehrgaengeFlach, pQualifikationenFlach, sRightCodeKey);
            }

            // getScalar reads the first column of the first row, which is the COUNT(*).
            return Convert.ToInt32(dal.getScalar(sSQL, new DAL.DataAccessParameterCollection()));
        }

        /// <summary>
        /// Runs the selected-cell page query, then loads the courses and qualifications of exactly
        /// the persons on that page into a three-table DataSet. Unlike GetPersonal_Dataset, it does
        /// not narrow the child rows to the pLehrgaenge or pQualifikationen selections.
        /// </summary>
        public DataSet GetPersonal_Dataset_ForSelectedCell(string filter, DienstgradDictionary pDienstgrade, PersonalgruppeDictionary pGruppen,
           AbteilungCollection pAbteilungen, LehrgangDictionary pLehrgaenge, QualifikationsDictionary pQualifikationen,
           FunktionDictionary pFunktionen, Dictionary<int, string> pStati, string pSearchstring, int pPageSize, int pPageIndex, string pOrderBy,
           string pOrderDirection, List<ColumnDefinition> pColumns, Rights pUserRights, bool pLehrgaengeFlach, bool pQualifikationenFlach, string sRightCodeKey, List<SelectedSearchParameter> pSelectedSuchparameter)
        {

            // Stays empty, because every value is written into the SQL text itself.
            DAL.DataAccessParameterCollection par = new DAL.DataAccessParameterCollection();
      

            DataSet ds = new DataSet();
            DataTable dtPersonal = new DataTable();
            dtPersonal.TableName = "TBL_PERSONAL";
            DataTable dtLehrgaenge = new DataTable();
            DataTable dtQualifikationen = new DataTable();

            string sSQL = buildSQLStatementForSelectedCell(false, filter, pDienstgrade, pGruppen, pAbteilungen, pLehrgaenge, pQualifikationen,
           pFunktionen, pStati, pSearchstring, pPageSize, pPageIndex,
           pOrderBy, pOrderDirection, pColumns, pUserRights, pLehrgaengeFlach, pQualifikationenFlach, sRightCodeKey, pSelectedSuchparameter);

            dtPersonal = dal.getDataTable(sSQL, par);

            // Persons 5 and 9 give ",5,9"; removing the first character leaves "5,9" for the IN
            // lists.
            System.Text.StringBuilder PersonalIDs = new System.Text.StringBuilder("");
            foreach (DataRow R in dtPersonal.Rows)
            {
                PersonalIDs.Append("," + R["ID"].ToString());
            }
            if (PersonalIDs.Length > 0)
                PersonalIDs.Remove(0, 1);

            // bestanden_am holds the course date only for Ergebnis 1, and the expiry is null for
            // Ergebnis 0.
            string sqlLehrgaenge = "SELECT pTBL_PERSONAL_LEHRGAENGE.ID, pTBL_PERSONAL_LEHRGAENGE.PersonalID, pTBL_LEHRGAENGE.Bezeichnung, case when pTBL_PERSONAL_LEHRGAENGE.Ergebnis = 1 THEN pTBL_PERSONAL_LEHRGAENGE.Datum ELSE NULL END as bestanden_am, " +
                                        @"pTBL_LEHRGAENGE.Gueltigkeit, 
                                         case when pTBL_PERSONAL_LEHRGAENGE.Ergebnis = 0 THEN null ELSE (Case when pTBL_LEHRGAENGE.Gueltigkeit is not null then (select dbo.fn_addMinutesBasis30(pTBL_LEHRGAENGE.Gueltigkeit,pTBL_PERSONAL_LEHRGAENGE.Datum)) else null END) END as Ablaufdatum 
                                        FROM pTBL_LEHRGAENGE INNER JOIN 
                                        pTBL_PERSONAL_LEHRGAENGE ON pTBL_LEHRGAENGE.ID = pTBL_PERSONAL_LEHRGAENGE.LehrgangsID";
            string where = "";
            if (PersonalIDs.Length > 0)
            {
                if (where.Length == 0)
                    where = " where pTBL_PERSONAL_LEHRGAENGE.PersonalID in (" + PersonalIDs.ToString() + ")";
                else
                    where += " AND pTBL_PERSONAL_LEHRGAENGE.PersonalID in (" + PersonalIDs.ToString() + ")";
            }
            else
            {
                // With no persons on the page, "1 = 2" returns no rows but still returns the
                // columns, so PersonalID exists when the relation is built.
                if (where.Length == 0)
                    where = " where 1 = 2";
                else
                    where = " AND 1 = 2";
            }
            sqlLehrgaenge += where;
            
           
            dtLehrgaenge = dal.getDataTable(sqlLehrgaenge, par);
            // Rewrites each pass date as a short date string in the current culture. A null date
            // turns into an empty string, which Convert.ToDateTime rejects, and the empty catch
            // then leaves that row unchanged.
            foreach (DataRow R in dtLehrgaenge.Rows)
            {
                try
                {
                    R["bestanden_am"] = Convert.ToDateTime(R["bestanden_am"].ToString()).ToShortDateString();
                }
                catch (Exception) { }
            }

            string sqlQuali = "SELECT pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID, dbo.pTBL_QUALIFIKATIONEN.Bezeichnung, dbo.pTBL_QUALIFIKATIONEN.Gueltigkeit,  dbo.pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm, dbo.pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm, (Case when pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm is not null then pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm else pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm END) as Qualifikation_Datum,  pTBL_PERSONAL_QUALIFIKATIONEN.AblaufDatum  FROM pTBL_QUALIFIKATIONEN Right Outer JOIN  dbo.pTBL_PERSONAL_QUALIFIKATIONEN ON dbo.pTBL_QUALIFIKATIONEN.ID = dbo.pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID";
            where = "";
            // In flat qualification mode the qualifications are already columns of the person
            // rows, so no query runs and dtQualifikationen stays an empty table without columns.
            if (!pQualifikationenFlach)
            {
                if (PersonalIDs.Length > 0)
                {
                    if (where.Length == 0)
                        where = " where pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID in (" + PersonalIDs.ToString() + ")";
                    else
                        where += " AND pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID in (" + PersonalIDs.ToString() + ")";
                }
                else
                {
                    if (where.Length == 0)
                        where = " where 1 = 2";
                    else
                        where = " AND 1 = 2";
                }
                sqlQuali += where;
                dtQualifikationen = dal.getDataTable(sqlQuali, par);
            }

            // Callers can reach the three tables by these names or by positions 0 to 2.
            dtPersonal.TableName = "TBL_PERSONAL";
            dtLehrgaenge.TableName = "pTBL_LEHRGAENGE";
            dtQualifikationen.TableName = "pTBL_QUALIFIKATIONEN";

            ds.Tables.Add(dtPersonal.Copy());
            ds.Tables.Add(dtLehrgaenge.Copy());
            ds.Tables.Add(dtQualifikationen.Copy());


            ds.Tables[0].TableName = "TBL_PERSONAL";
            ds.Tables[1].TableName = "pTBL_LEHRGAENGE";
            ds.Tables[2].TableName = "pTBL_QUALIFIKATIONEN";

            // In flat mode a person's ID repeats once per joined row, so it cannot serve as the
            // unique parent key of a relation. In flat qualification mode the qualification table
            // has no PersonalID column either. In the else branch both flags are false, so both
            // relations are added.
            if (pLehrgaengeFlach | pQualifikationenFlach)
            {
            }
            else
            { 
                // A person row reaches its course and qualification rows through these relation
                // names.
                DataRelation relPersonalLehrgaenge = new DataRelation("TBL_PERSONALpTBL_LEHRGAENGE", ds.Tables[0].Columns["ID"], ds.Tables[1].Columns["PersonalID"]);
                DataRelation relPersonalQualifikationen = new DataRelation("TBL_PERSONALpTBL_QUALIFIKATIONEN", ds.Tables[0].Columns["ID"], ds.Tables[2].Columns["PersonalID"]);
                if (!pLehrgaengeFlach) ds.Relations.Add(relPersonalLehrgaenge);
                if (!pQualifikationenFlach) ds.Relations.Add(relPersonalQualifikationen);
            }

            return ds;

        }

        /// <summary>
        /// Same shape as GetPersonal_Dataset_ForSelectedCell, but it uses buildSQLStatement and
        /// narrows the child rows to the course and qualification IDs selected in pLehrgaenge and
        /// pQualifikationen.
        /// </summary>
        public DataSet GetPersonal_Dataset(string filter, DienstgradDictionary pDienstgrade, PersonalgruppeDictionary pGruppen,
            AbteilungCollection pAbteilungen, LehrgangDictionary pLehrgaenge, QualifikationsDictionary pQualifikationen,
            FunktionDictionary pFunktionen, Dictionary<int,string> pStati, string pSearchstring, int pPageSize, int pPageIndex, string pOrderBy,
            string pOrderDirection, List<ColumnDefinition> pColumns, Rights pUserRights, bool pLehrgaengeFlach, bool pQualifikationenFlach, string sRightCodeKey)
        {

            DAL.DataAccessParameterCollection par = new DAL.DataAccessParameterCollection();

            DataSet ds = new DataSet();
            DataTable dtPersonal = new DataTable();
            dtPersonal.TableName = "TBL_PERSONAL";
            DataTable dtLehrgaenge = new DataTable();
            DataTable dtQualifikationen = new DataTable();

            string sSQL = buildSQLStatement(false, filter, pDienstgrade, pGruppen, pAbteilungen, pLehrgaenge, pQualifikationen,
            pFunktionen, pStati, pSearchstring, pPageSize, pPageIndex,
            pOrderBy, pOrderDirection, pColumns, pUserRights, pLehrgaengeFlach, pQualifikationenFlach, sRightCodeKey);
            
            dtPersonal = dal.getDataTable(sSQL, par);

            System.Text.StringBuilder PersonalIDs = new System.Text.StringBuilder("");
            foreach (DataRow R in dtPersonal.Rows)
            {
                PersonalIDs.Append(","+R["ID"].ToString());
            }
            if(PersonalIDs.Length>0)
                PersonalIDs.Remove(0,1);

            string sqlLehrgaenge = @"SELECT pTBL_PERSONAL_LEHRGAENGE.ID, pTBL_PERSONAL_LEHRGAENGE.PersonalID, pTBL_LEHRGAENGE.Bezeichnung, case when pTBL_PERSONAL_LEHRGAENGE.Ergebnis = 1 THEN pTBL_PERSONAL_LEHRGAENGE.Datum ELSE NULL END as bestanden_am, 
                                        pTBL_LEHRGAENGE.Gueltigkeit, 
                                         case when pTBL_PERSONAL_LEHRGAENGE.Ergebnis = 0 THEN null ELSE (Case when pTBL_LEHRGAENGE.Gueltigkeit is not null then (select dbo.fn_addMinutesBasis30(pTBL_LEHRGAENGE.Gueltigkeit,pTBL_PERSONAL_LEHRGAENGE.Datum)) else null END) END as Ablaufdatum 
                                        FROM pTBL_LEHRGAENGE INNER JOIN 
                                        pTBL_PERSONAL_LEHRGAENGE ON pTBL_LEHRGAENGE.ID = pTBL_PERSONAL_LEHRGAENGE.LehrgangsID";
            string where = "";
            // With no persons on the page no WHERE is added, so the query returns every course
            // assignment, narrowed only by the course IDs below.
            if (PersonalIDs.Length > 0)
            {
                where = " WHERE pTBL_PERSONAL_LEHRGAENGE.PersonalID in (" + PersonalIDs.ToString() + ")";
            }

            sqlLehrgaenge += where;

            // pLehrgaenge must not be null. The search for uppercase "WHERE" detects the person
            // clause added above, since the base text contains none. Persons 5 and 9 with course 3
            // give "... WHERE ...PersonalID in (5,9) AND pTBL_LEHRGAENGE.ID IN (3)".
            if (pLehrgaenge.Count > 0)
            {
                string IDs = "";
                foreach (int ID in pLehrgaenge.Keys)
                {
                    IDs += ID.ToString() + ",";
                }
                if (IDs.EndsWith(","))
                    IDs = IDs.Substring(0, IDs.Length - 1);

                if (sqlLehrgaenge.IndexOf("WHERE") > -1)
                {
                    sqlLehrgaenge = sqlLehrgaenge + " AND pTBL_LEHRGAENGE.ID IN (" + IDs + ")";
                }
                else
                {
                    sqlLehrgaenge = sqlLehrgaenge + " WHERE pTBL_LEHRGAENGE.ID IN (" + IDs + ")";
                }
            }

            dtLehrgaenge = dal.getDataTable(sqlLehrgaenge, par);
            // Pass dates become short date strings here too, and rows whose value cannot be
            // converted keep it.
            foreach (DataRow R in dtLehrgaenge.Rows)
            {
                try
                {
                    R["bestanden_am"] = Convert.ToDateTime(R["bestanden_am"].ToString()).ToShortDateString();
                }
                catch (Exception) { }
            }

            string sqlQuali = @"SELECT pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID, dbo.pTBL_QUALIFIKATIONEN.Bezeichnung, dbo.pTBL_QUALIFIKATIONEN.Gueltigkeit,  dbo.pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm, dbo.pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm, (Case when pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm is not null then pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm else pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm END) as Qualifikation_Datum,  pTBL_PERSONAL_QUALIFIKATIONEN.AblaufDatum  FROM pTBL_QUALIFIKATIONEN Right Outer JOIN  dbo.pTBL_PERSONAL_QUALIFIKATIONEN ON dbo.pTBL_QUALIFIKATIONEN.ID = dbo.pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID";
            where = "";
            // Qualifications are loaded only outside flat qualification mode. As with courses, the
            // person filter is left out when the page is empty.
            if (!pQualifikationenFlach)
            {
                if (PersonalIDs.Length > 0)
                {
                    where = " WHERE pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID in (" + PersonalIDs.ToString() + ")";
                }
                sqlQuali += where;

                if (pQualifikationen.Count > 0)
                {
                    string IDs = "";
                    foreach (int ID in pQualifikationen.Keys)
                    {
                        IDs += ID.ToString() + ",";
                    }
                    if (IDs.EndsWith(","))
                        IDs = IDs.Substring(0, IDs.Length - 1);

                    // The same uppercase "WHERE" check decides whether the selected qualification
                    // IDs join an existing clause or open one.
                    if (sqlQuali.IndexOf("WHERE") > -1)
                    {
                        sqlQuali = sqlQuali + " AND pTBL_QUALIFIKATIONEN.ID IN (" + IDs + ")";
                    }
                    else
                    {
                        sqlQuali = sqlQuali + " WHERE pTBL_QUALIFIKATIONEN.ID IN (" + IDs + ")";
                    }
                }
                dtQualifikationen = dal.getDataTable(sqlQuali, par);
            }

            dtPersonal.TableName = "TBL_PERSONAL";
            dtLehrgaenge.TableName = "pTBL_LEHRGAENGE";
            dtQualifikationen.TableName = "pTBL_QUALIFIKATIONEN";

            ds.Tables.Add(dtPersonal.Copy());
            ds.Tables.Add(dtLehrgaenge.Copy());
            ds.Tables.Add(dtQualifikationen.Copy());


            ds.Tables[0].TableName = "TBL_PERSONAL"; 
            ds.Tables[1].TableName = "pTBL_LEHRGAENGE";
            ds.Tables[2].TableName = "pTBL_QUALIFIKATIONEN";

            if (pLehrgaengeFlach | pQualifikationenFlach)
            {
            }
            else
            {
                DataRelation relPersonalLehrgaenge = new DataRelation("TBL_PERSONALpTBL_LEHRGAENGE", ds.Tables[0].Columns["ID"], ds.Tables[1].Columns["PersonalID"]);
                DataRelation relPersonalQualifikationen = new DataRelation("TBL_PERSONALpTBL_QUALIFIKATIONEN", ds.Tables[0].Columns["ID"], ds.Tables[2].Columns["PersonalID"]);
                // Relations are added only when persons were loaded. With none, the child queries
                // ran without a person filter, so their rows would have no parent row, which the
                // relation's foreign key constraint would reject.
                if (ds != null && ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        if (!pLehrgaengeFlach) ds.Relations.Add(relPersonalLehrgaenge);
                        if (!pQualifikationenFlach) ds.Relations.Add(relPersonalQualifikationen);
                    }
                }
            }

            return ds;

        }
    }
}
