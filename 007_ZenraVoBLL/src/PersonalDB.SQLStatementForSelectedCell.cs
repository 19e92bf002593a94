/*
 * Builds and runs SQL Server queries for personnel records. The lookup and check methods each fill
 * their own parameter collection and call the shared dal object directly. The search methods only
 * assemble SQL text and never execute it. buildSQLStatementForSelectedCell is the search entry
 * point: it normalises the sort column and merges the where clause from getPersonal_WhereClause
 * with the fragments from personalWhereClause. personalWhereClause in turn calls
 * lehrgaengsWhereClause and QualifikationsWhereClause for course and qualification subqueries. The
 * result is wrapped in a ROW_NUMBER derived table that either pages the rows or counts them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Data.Odbc;
using System.Text;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    public partial class PersonalDB 
    {
        /// <summary>
        /// Prüfen, ob es Mitarbeiter in einem bestimmten Status gibt
        /// </summary>
        /// <param name="pStatusID"></param>
        /// <returns></returns>
        public bool check_Personal_Status(int pStatusID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            string strSQL;

            // All columns of every matching row are loaded, although only the row count decides
            // the result: one or more rows gives true, none gives false.
            strSQL = "Select * from TBL_PERSONAL where Status = @STATUSID";

            lstParams.Add("@STATUSID", pStatusID, SqlDbType.Int);
            System.Data.DataTable dt = dal.getDataTable(strSQL, lstParams);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Liefert einen Personendatensatz anhand der personalnummer
        /// </summary>
        /// <param name="PersonalNummer"></param>
        /// <returns></returns>
        public Personal GetPersonal(string PersonalNummer)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            string strSQL = "SELECT ID FROM TBL_PERSONAL where PERSONALNUMMER = @PNR";
            lstParams.Add("@PNR", PersonalNummer, SqlDbType.VarChar);
            // Only the ID is read here; the full object is built afterwards by the integer
            // overload of GetPersonal.
            System.Data.DataTable dt = dal.getDataTable(strSQL, lstParams);
            if (dt.Rows.Count > 0)
            {
                // If several records share the same Personalnummer, the first row returned wins;
                // no ordering is specified, so which one that is depends on the database.
                int iPersonalId = Convert.ToInt32(dt.Rows[0]["ID"].ToString());
                return this.GetPersonal(iPersonalId);
            }
            else
                return null;
        }

        /// <summary>
        /// Prueft, ob der Personaleintrag schon in der Tabelle vorhanden ist
        /// </summary>
        /// <param name="Personalnummer">System.string \ Personalnummer</param>
        /// <returns>System.Boolean \ Exists</returns>
        public bool ExistsPersonal(string Personalnummer)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            string strSQL = "SELECT ID FROM TBL_PERSONAL where PERSONALNUMMER = @PNR";
            lstParams.Add("@PNR", Personalnummer, SqlDbType.VarChar);
            System.Data.DataTable dt = dal.getDataTable(strSQL, lstParams);
            // Same query as GetPersonal(string), but only the presence of at least one row
            // matters.
            if (dt.Rows.Count > 0) return true; else return false;
        }
        /// <summary>
        /// Prueft, ob der Personaleintrag schon in der Tabelle vorhanden ist
        /// </summary>
        /// <param name="PersonalID">System.Int32 \ PersonalID</param>
        /// <returns>System.Boolean \ Exists</returns>
        public bool ExistsPersonal(int PersonalID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            // The existence test runs on the server and comes back as the text 'TRUE' or 'FALSE',
            // so a single scalar is enough.
            string strSQL = @"IF EXISTS (SELECT 1 FROM TBL_PERSONAL  WHERE ID = @ID) SELECT 'TRUE' ELSE SELECT 'FALSE'";
            lstParams.Add("@ID", PersonalID, SqlDbType.Int);
            string strTrue = dal.getScalar(strSQL, lstParams);
            // Convert.ToBoolean parses "TRUE"/"FALSE" without regard to case; a null string
            // converts to false.
            return Convert.ToBoolean(strTrue);
        }
        /// <summary>
        /// Liefert die Funktionsliste für ein Personalmitglied
        /// </summary>
        /// <param name="PersonalID">System.Int32 \ PersonalID Key</param>
        ///<returns>FunktionDictionary \ Liste der Funktionen</returns>
        public FunktionDictionary getFunktionen_for_Personal(int PersonalID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            // A Funktion reaches a person only indirectly, through a Planstelle:
            // pTBL_PERSONAL_FUNKTIONEN points to a pTBL_PLANSTELLEN_FUNKTIONEN row, which points
            // to the Funktion. No date range is checked, so past and future assignments are
            // included.
            string strSQL = @"SELECT pTBL_FUNKTIONEN.ID, pTBL_FUNKTIONEN.Bezeichnung_m, pTBL_FUNKTIONEN.Bezeichnung_f, pTBL_FUNKTIONEN.Beschreibung 
FROM pTBL_FUNKTIONEN INNER JOIN pTBL_PLANSTELLEN_FUNKTIONEN ON pTBL_FUNKTIONEN.ID =  pTBL_PLANSTELLEN_FUNKTIONEN.FunktionsID 
INNER JOIN dbo.pTBL_PERSONAL_FUNKTIONEN ON pTBL_PLANSTELLEN_FUNKTIONEN.ID = pTBL_PERSONAL_FUNKTIONEN.PlanstellenFunktionsID
WHERE (pTBL_PERSONAL_FUNKTIONEN.PersonalID = @PersonalID)";

            lstParams.Add("@PersonalID", PersonalID, SqlDbType.Int);

            System.Data.DataTable dt = dal.getDataTable(strSQL, lstParams);

            FunktionDictionary Funktionen = new FunktionDictionary();

            foreach (System.Data.DataRow dr in dt.Rows)
            {
                //erzeuge die Funktion
                int FunktionID = Convert.ToInt32(dr["ID"].ToString());
                // The selected description columns are not used; each Funktion is loaded again by
                // ID through getFunktion, which means one extra lookup per row.
                Funktion funkt = this.getFunktion(FunktionID);
                // The dictionary is keyed by the ID of the loaded Funktion, not by the ID read
                // from the row.
                Funktionen.Add(funkt.ID, funkt);
            }
            return Funktionen;
        }
        /// <summary>
        /// Liefert die Funktionsliste für ein Personalmitglied
        /// </summary>
        /// <param name="PersonalID">System.Int32 \ PersonalID Key</param>
        ///<returns>System.Data.DataTable \ Justzuweisene Funktionen</returns>
        public System.Data.DataTable getFunktionen_for_Personal_aktuellzugewiesen(int PersonalID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            // Same join as getFunktionen_for_Personal, extended by the assignment keys and limited
            // to assignments whose period contains today. ZugewiesenBis being null means the
            // assignment is open-ended.
            string strSQL = @"SELECT pTBL_FUNKTIONEN.ID, dbo.pTBL_FUNKTIONEN.Bezeichnung_m, pTBL_FUNKTIONEN.Bezeichnung_f, pTBL_FUNKTIONEN.Beschreibung,
dbo.pTBL_PERSONAL_FUNKTIONEN.PersonalID,dbo.pTBL_PERSONAL_FUNKTIONEN.PlanstellenFunktionsID  
FROM pTBL_FUNKTIONEN INNER JOIN pTBL_PLANSTELLEN_FUNKTIONEN ON dbo.pTBL_FUNKTIONEN.ID = dbo.pTBL_PLANSTELLEN_FUNKTIONEN.FunktionsID 
INNER JOIN pTBL_PERSONAL_FUNKTIONEN ON pTBL_PLANSTELLEN_FUNKTIONEN.ID = pTBL_PERSONAL_FUNKTIONEN.PlanstellenFunktionsID 
WHERE ((pTBL_PERSONAL_FUNKTIONEN.PersonalID = @PersonalID) AND (pTBL_PERSONAL_FUNKTIONEN.ZugewiesenVon <= @HEUTE AND 
((pTBL_PERSONAL_FUNKTIONEN.ZugewiesenBis >= @HEUTE) OR pTBL_PERSONAL_FUNKTIONEN.ZugewiesenBis is null)))";

            lstParams.Add("@PersonalID", PersonalID, SqlDbType.Int);
            // DateTime.Today carries no time part. An assignment that starts today therefore only
            // matches if ZugewiesenVon is stored at midnight or earlier.
            lstParams.Add("@HEUTE", DateTime.Today, SqlDbType.DateTime);

            System.Data.DataTable dt = dal.getDataTable(strSQL, lstParams);
            // The raw table is returned instead of Funktion objects, so callers see the PersonalID
            // and PlanstellenFunktionsID columns as well.
            return dt;
        }

        /// <summary>
        /// Liefert das Recordset für das Personal
        /// </summary>
        /// <param name="PersonalID">System.Int32 \ PersonalID</param>
        /// <returns>System.Data.DataRow \ Datenzeile</returns>
        public System.Data.DataRow getPersonal_Datarow(int PersonalID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            string strSQL;

            strSQL = "Select * from TBL_PERSONAL where ID = @ID";
            lstParams.Add("@ID", PersonalID, SqlDbType.Int);
            System.Data.DataTable dt = dal.getDataTable(strSQL, lstParams);
            // Returns null when no record has this ID, so callers must check before reading
            // fields.
            if (dt.Rows.Count > 0) return dt.Rows[0]; else return null;
        }

        /// <summary>
        /// Liefert das Recordset für das Personal
        /// </summary>
        /// <param name="PersonalID">System.Int32 \ PersonalID</param>
        ///<param name="sFieldname">System.String \ Feld</param>
        /// <returns>System.Data.DataRow \ Datenzeile</returns>
        public System.Data.DataRow getPersonal_DatarowField(int PersonalID, string sFieldname)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            string strSQL;

            // sFieldname is placed verbatim into the select list, so the caller decides which
            // columns the returned row contains, for example "Vorname, Nachname".
            strSQL = "Select " + sFieldname + " from TBL_PERSONAL where ID = @ID";
            lstParams.Add("@ID", PersonalID, SqlDbType.Int);
            System.Data.DataTable dt = dal.getDataTable(strSQL, lstParams);
            if (dt.Rows.Count > 0) return dt.Rows[0]; else return null;
        }

        /// <summary>
        /// Liefert das Gueltigkeitsdatum für eine Qualifikation
        /// </summary>
        /// <param name="QualifikationID">System.Int32 \ Qualifikationsid</param>
        /// <returns>DateTime \ Datum der Gültigkeit</returns>
        public DateTime? getQualifikation_gueltigBis(int QualifikationID, int PersonalID)
        {
            // The expiry date is resolved in up to three queries: the stored Ablaufdatum of the
            // person's qualification, then the validity period of the qualification definition,
            // then a computed date.
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            //Prüfe zuerst ob es ein Ablaufdatum gibt
            string strSQL;
            strSQL = @"Select Ablaufdatum from pTBL_PERSONAL_QUALIFIKATIONEN where (pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID = @ID) AND 
                          (pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID = @PersonalID)";
            lstParams.Add("@ID", QualifikationID, SqlDbType.Int);
            lstParams.Add("@PersonalID", PersonalID, SqlDbType.Int);
            string strDatum = dal.getScalar(strSQL, lstParams);
            // A null or empty scalar means no explicit Ablaufdatum is stored for this person and
            // qualification, so the date has to be derived.
            if (strDatum == null || strDatum.Length == 0)
            {
                // Kein Ablaufdatum gesetzt -> Gültigkeit aus der Qualifikations-Definitionstabelle lesen
                strSQL = "Select Gueltigkeit from pTBL_QUALIFIKATIONEN where ID = @ID";
                lstParams.Add("@ID", QualifikationID, SqlDbType.Int);
                // Gueltigkeit is the validity period stored on the qualification definition; the
                // same column is passed as the minutes argument of fn_addMinutesBasis30 in the
                // next query.
                string strQual = dal.getScalar(strSQL, lstParams);

                //Qualifikation hat eine Gültigkeit
                if (strQual != null && strQual.Length > 0)
                {
                    //Datensatz aus pTBL_PERSONAL_QUALIFIKATIONEN lesen
                    strSQL = @"SELECT (select dbo.fn_addMinutesBasis30(pTBL_QUALIFIKATIONEN.Gueltigkeit,(Case when pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm is not null then pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm else pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm END))) as AblaufDatum
FROM pTBL_QUALIFIKATIONEN INNER JOIN
                pTBL_PERSONAL_QUALIFIKATIONEN ON pTBL_QUALIFIKATIONEN.ID = pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID
WHERE (pTBL_QUALIFIKATIONEN.ID = @ID) AND (pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID = @PersonalID) ";
                    lstParams.Add("@ID", QualifikationID, SqlDbType.Int);
                    lstParams.Add("@PersonalID", PersonalID, SqlDbType.Int);
                    System.Data.DataTable dt = dal.getDataTable(strSQL, lstParams);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // A DBNull result, for example when neither ErneuertAm nor ErworbenAm is
                        // set, falls through to the null return.
                        if (dt.Rows[0]["AblaufDatum"] != System.DBNull.Value)
                        {
                            DateTime? dtAblauf = Convert.ToDateTime(dt.Rows[0]["AblaufDatum"].ToString());
                            return dtAblauf;
                        }
                    }
                }
                // Null means the qualification has no expiry: no stored date, or no validity
                // period on the definition, or no computable date.
                return null;
            }
            else
                return Convert.ToDateTime(strDatum);
        }
        /// <summary>
        /// Errechnet das neue Statusendedatum 
        /// </summary>
        /// <param name="dtStartDate">System.DateTime \ Datum an dem der Zähler einsetzt</param>
        /// <param name="minutesToAdd">System.Int32 \ Minutenanzahl, die beim neuen Datum Addiert wird</param>
        /// <returns>System.DateTime \new Datum</returns>
        public System.DateTime addMinutesStatus30(DateTime dtStartDate, int minutesToAdd)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            string strSQL;

            // The date arithmetic is done by the database function so that the result matches the
            // server-side calculations in the search statements, which use fn_addMinutesBasis30 as
            // well.
            strSQL = @"SELECT (select dbo.fn_addMinutesBasis30(@Minutes,@Start) )as Datum ";

            lstParams.Add("@Minutes", minutesToAdd, SqlDbType.Int);
            lstParams.Add("@Start", dtStartDate, SqlDbType.DateTime);

            // A null scalar would convert to DateTime.MinValue instead of throwing.
            return Convert.ToDateTime(dal.getScalar(strSQL, lstParams));
        }
        #region SQL-Statement
        /// <summary>
        /// Erstellt die Where-Clause für die Personalsuche
        /// </summary>
        /// <param name="pSelectedSuchparameter">List<SelectedSearchParameter> \ Liste an gefilterten personalbezogenen Spalten</param>
        /// <returns></returns>
        private string personalWhereClause(List<SelectedSearchParameter> pSelectedSuchparameter)
        {
            // strWHERE is declared outside the loop, so it keeps the last fragment built between
            // iterations.
            string strWHERE = "";
            StringBuilder strWhereClause = new StringBuilder();
            // A null list gives an empty string, so nothing is added to the caller's where clause.
            if (pSelectedSuchparameter != null)
            {
                foreach (SelectedSearchParameter spLehrgang in pSelectedSuchparameter)
                {
                    Int32 iFieldDefinitionsID = 0;
                    string sWert = spLehrgang.Wert;
                    // Values are spliced into SQL literals, so each single quote is doubled to
                    // stay inside the literal; for example Wert "ab'c" on Spalte "Nachname"
                    // becomes " AND (P.Nachname LIKE 'ab''c%')".
                    if (sWert.Contains("'"))
                    {
                        sWert = sWert.Replace("'", "''");
                    }
                    // Free data fields are passed as a Spalte containing ";"; the first segment is
                    // parsed as the FeldDefinitionenID, and if it is not numeric the ID stays 0
                    // and the default case adds nothing.
                    if (spLehrgang.Spalte.Contains(";"))
                    { //DataDefinitionen;ID
                        string[] strCArray = spLehrgang.Spalte.Split(';');
                        if (strCArray != null)
                        {
                            bool blConvert = Int32.TryParse(strCArray[0].ToString(), out iFieldDefinitionsID);
                        }
                    }

                    #region Auf gequeryte Spalte testen

                        // Text columns match as a prefix (LIKE 'value%'). Date columns must match
                        // exactly and are parsed with style 104 (dd.mm.yyyy), so Wert has to be
                        // given in that format.
                        switch (spLehrgang.Spalte)
                    {
                        case "Personalnummer":
                            strWHERE = " AND (P.Personalnummer LIKE '" + sWert + "%')";
                            break;
                        case "Nachname":
                            strWHERE = " AND (P.Nachname LIKE '" + sWert + "%')";
                            break;
                        case "Vorname":
                            strWHERE = " AND (P.Vorname LIKE '" + sWert + "%')";
                            break;
                        case "Geburtsdatum":
                            strWHERE = " AND (P.Geburtsdatum = CONVERT(DATETIME, '" + sWert + "', 104)) ";
                            break;
                        case "Geburtsort":
                            strWHERE = " AND (P.Geburtsort LIKE '" + sWert + "%')";
                            break;
                        case "NaechsterGeburtstag":
                            strWHERE = " AND (dbo.fn_GetNaechsterGeburtstag(P.Geburtsdatum) = CONVERT(DATETIME, '" + sWert + "', 104)) ";
                            break;
                        case "Familienstand":
                            strWHERE = " AND (P.Familienstand LIKE '" + sWert + "%')";
                            break;
                        case "Eintrittsdatum":
                            strWHERE = " AND (P.Eintrittsdatum = CONVERT(DATETIME, '" + sWert + "', 104)) ";
                            break;
                        case "Austrittsdatum":
                            strWHERE = " AND (P.Austrittsdatum = CONVERT(DATETIME, '" + sWert + "', 104)) ";
                            break;
                        case "StatusBezeichnung":
                            // The status is stored as an ID on the person; the comparison is made
                            // against the text looked up in pTBL_STATUS.
                            strWHERE = " AND ( (SELECT Status FROM pTBL_STATUS WHERE pTBL_STATUS.ID = P.Status) LIKE '" + sWert + "%')";
                            break;
                        case "Abteilung":
                            strWHERE = " AND (dbo.fnGetAbteilungsName(P.AbteilungsID) LIKE '" + sWert + "%')";
                            break;
                        default:
                            // A free data field matches only when the stored Wert in
                            // pTBL_PERSONAL_DATEN equals the given value exactly, with no prefix
                            // matching.
                            if (iFieldDefinitionsID > 0)
                            {
                                strWHERE = " AND (SELECT PD.Wert FROM pTBL_PERSONAL_DATEN AS PD WHERE PD.FeldDefinitionenID = " + iFieldDefinitionsID + " AND PD.PersonalID = P.ID) = '" +
                                           sWert + "'";
                            }
                            break;
                    }
                    // These checks run after the switch and replace any fragment it built. Course
                    // and qualification names live in other tables, so the person's ID is matched
                    // against a subquery built from the whole parameter list.
                    if (spLehrgang.Tabelle.Equals("pTBL_LEHRGAENGE") && spLehrgang.Spalte.Equals("Bezeichnung"))
                    {//Untertabellen....
                        strWHERE = " AND (ID IN (" + this.lehrgaengsWhereClause(pSelectedSuchparameter) + "))";
                    }
                    if (spLehrgang.Tabelle.Equals("pTBL_QUALIFIKATIONEN") && spLehrgang.Spalte.Equals("Bezeichnung"))
                    {//Untertabellen....
                        strWHERE = " AND (ID IN (" + this.QualifikationsWhereClause(pSelectedSuchparameter) + "))";
                    }
                    #endregion
                    // Parameters without a Datarow are inspected but contribute nothing to the
                    // clause.
                    if (spLehrgang.Datarow != null)
                        strWhereClause.Append(strWHERE);
                }
            }

            return strWhereClause.ToString();
        }

        /// <summary>
        /// Build the WhereClause for Personalnummersearch from the LehrgangFieldname(s)
        /// </summary>
        /// <param name="pSelectedSuchparameter">List<SelectedSearchParameter> \ selected Lehrgang-fieldname</param>
        /// <returns>
        /// " SELECT dbo.pTBL_PERSONAL_LEHRGAENGE.PersonalID AS ID FROM dbo.pTBL_LEHRGAENGE INNER JOIN
        ///  dbo.pTBL_PERSONAL_LEHRGAENGE ON dbo.pTBL_LEHRGAENGE.ID = dbo.pTBL_PERSONAL_LEHRGAENGE.LehrgangsID
        ///  AND (pTBL_LEHRGAENGE.Bezeichnung LIKE 'Sani-Lehrgang%')"
        /// </returns>
        private string lehrgaengsWhereClause(List<SelectedSearchParameter> pSelectedSuchparameter)
        {
            string strWHERE = "";
            StringBuilder strWhereClause = new StringBuilder();
            // The subquery lists PersonalIDs of persons with a matching course and is embedded by
            // personalWhereClause as "ID IN (...)".
            if (pSelectedSuchparameter != null)
            {
                //das ist die Untertabelle
                strWHERE = " SELECT dbo.pTBL_PERSONAL_LEHRGAENGE.PersonalID AS ID " +
                           "FROM dbo.pTBL_LEHRGAENGE INNER JOIN dbo.pTBL_PERSONAL_LEHRGAENGE ON dbo.pTBL_LEHRGAENGE.ID = dbo.pTBL_PERSONAL_LEHRGAENGE.LehrgangsID ";
                // The subquery has no WHERE keyword; the " AND (...)" fragments appended below
                // extend the JOIN's ON condition instead.
                strWhereClause.Append(strWHERE);
                strWHERE = "";
                //Hier die Einzelfelder testen...
                foreach (SelectedSearchParameter spLehrgang in pSelectedSuchparameter)
                {
                    Int32 iFieldDefinitionsID = 0;
                    string sWert = spLehrgang.Wert;
                    if (sWert.Contains("'"))
                    {
                        sWert = sWert.Replace("'", "''");
                    }
                    if (spLehrgang.Spalte.Contains(";"))
                    { //DataDefinitionen;ID
                        string[] strCArray = spLehrgang.Spalte.Split(';');
                        if (strCArray != null)
                        {
                            bool blConvert = Int32.TryParse(strCArray[0].ToString(), out iFieldDefinitionsID);
                        }
                    }
                    #region Auf gequeryte Spalte testen

                    switch (spLehrgang.Spalte)
                    {
                        case "Bezeichnung":
                            // Only Bezeichnung parameters that belong to pTBL_LEHRGAENGE add a
                            // prefix match on the course name; each further match adds another
                            // AND, so all given names must fit the same joined row.
                            if (spLehrgang.Tabelle.Equals("pTBL_LEHRGAENGE"))
                                strWHERE = " AND (pTBL_LEHRGAENGE.Bezeichnung LIKE '" + sWert + "%')";
                            break;
                    }
                    #endregion
                    strWhereClause.Append(strWHERE);
                }
            }

            return strWhereClause.ToString();
        }

        /// <summary>
        /// Build the WhereClause for Personalnummersearch from the QualifikationFieldname(s)
        /// </summary>
        /// <param name="pSelectedSuchparameter">List<SelectedSearchParameter> \ selected Lehrgang-fieldname</param>
        /// <returns>
        /// " SELECT dbo.pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID AS ID FROM dbo.pTBL_PERSONAL_QUALIFIKATIONEN 
        /// INNER JOIN dbo.pTBL_QUALIFIKATIONEN ON dbo.pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID = dbo.pTBL_QUALIFIKATIONEN.ID AND (dbo.pTBL_QUALIFIKATIONEN.Bezeichnung LIKE 'Sani-Lehrgang%') "
        /// </returns>
        private string QualifikationsWhereClause(List<SelectedSearchParameter> pSelectedSuchparameter)
        {
            string strWHERE = "";
            StringBuilder strWhereClause = new StringBuilder();
            // Mirrors lehrgaengsWhereClause for qualifications: it returns PersonalIDs of persons
            // holding a qualification whose name starts with the given value.
            if (pSelectedSuchparameter != null)
            {
                //das ist die Untertabelle
                strWHERE = " SELECT dbo.pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID AS ID " +
                           "FROM dbo.pTBL_PERSONAL_QUALIFIKATIONEN INNER JOIN dbo.pTBL_QUALIFIKATIONEN ON dbo.pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID = dbo.pTBL_QUALIFIKATIONEN.ID ";
                // As with the course subquery, the AND fragments appended after this start become
                // part of the JOIN's ON condition.
                strWhereClause.Append(strWHERE);
                strWHERE = "";
                //Hier die Einzelfelder testen...
                foreach (SelectedSearchParameter spQualifikation in pSelectedSuchparameter)
                {
                    Int32 iFieldDefinitionsID = 0;
                    string sWert = spQualifikation.Wert;
                    if (sWert.Contains("'"))
                    {
                        sWert = sWert.Replace("'", "''");
                    }
                    if (spQualifikation.Spalte.Contains(";"))
                    { //DataDefinitionen;ID
                        string[] strCArray = spQualifikation.Spalte.Split(';');
                        if (strCArray != null)
                        {
                            bool blConvert = Int32.TryParse(strCArray[0].ToString(), out iFieldDefinitionsID);
                        }
                    }
                    #region Auf gequeryte Spalte testen

                    switch (spQualifikation.Spalte)
                    {
                        case "Bezeichnung":
                            // The table check keeps course Bezeichnung parameters out of the
                            // qualification subquery.
                            if (spQualifikation.Tabelle.Equals("pTBL_QUALIFIKATIONEN"))
                                strWHERE = " AND (dbo.pTBL_QUALIFIKATIONEN.Bezeichnung LIKE '" + sWert + "%') ";
                            break;
                    }
                    #endregion
                    strWhereClause.Append(strWHERE);
                }
            }

            return strWhereClause.ToString();
        }
        /// <summary>
        /// Erstellt das SQL-Statement 
        /// </summary>
        /// <param name="count">Boolean \ soll die Zeilenanzahl ausgegeben werden</param>
        /// <param name="filter">System.String \ Eingabe des Benutzers für freie Filterung</param>
        /// <param name="pDienstgrade">DienstgradDictionary \class</param>
        /// <param name="pGruppen">PersonalgruppeDictionary \class</param>
        /// <param name="pAbteilungen">AbteilungCollection \class</param>
        /// <param name="pLehrgaenge">LehrgangDictionary \class</param>
        /// <param name="pQualifikationen">QualifikationsDictionary \class</param>
        /// <param name="pFunktionen">FunktionDictionary \class</param>
        /// <param name="pStati">Dictionary<int,string> \class</param>
        /// <param name="pSearchstring">System.String \ Schnellsuchstring</param>
        /// <param name="pPageSize">System.Int32 \ Ausgabezeilen</param>
        /// <param name="pPageIndex">System.Int32 \ Aktuelle Ausgabezeile</param>
        /// <param name="pOrderBy">System.String \ Tabellenspalte für die Sortierung</param>
        /// <param name="pOrderDirection">System.String \ Sortierung auf- oder absteigender</param>
        /// <param name="pColumns">List<ColumnDefinition>\ Liste an gefilterten Spalten</param>
        /// <param name="pUserRights">Rights \ Rechtestufe des Users</param>
        /// <param name="pLehrgaengeFlach">System.Boolean \ Lehrgangsspalten</param>
        /// <param name="pQualifikationenFlach">System.Boolean \ Qualifikationenspalten</param>
        /// <param name="sRightCodeKey">System.String \ Für Testzwecke</param>        
        /// <param name="pSelectedSuchparameter">List<SelectedSearchParameter> \ personalbezogene Felder</param>
        /// <returns>SQL-Statement</returns>
        public string buildSQLStatementForSelectedCell(bool count, String filter, DienstgradDictionary pDienstgrade,
           PersonalgruppeDictionary pGruppen, AbteilungCollection pAbteilungen, LehrgangDictionary pLehrgaenge, QualifikationsDictionary pQualifikationen,
           FunktionDictionary pFunktionen, Dictionary<int, string> pStati, String pSearchstring, int pPageSize, int pPageIndex, String pOrderBy, String pOrderDirection,
           List<ColumnDefinition> pColumns, Rights pUserRights, Boolean pLehrgaengeFlach, Boolean pQualifikationenFlach, String sRightCodeKey, List<SelectedSearchParameter> pSelectedSuchparameter)
        {
            // pOrderBy is later spliced into the statement, so it must either be a free-field key
            // containing ";" or pass IsColumnIdentifier; otherwise an ArgumentException is thrown.
            // A null pOrderBy throws already at the Contains call.
            if (!pOrderBy.Contains(";") && !IsColumnIdentifier(pOrderBy))
                throw new ArgumentException("Invalid sort column.", "pOrderBy");

            if (pOrderBy.Equals("Abteilung"))
            {
                // The rewritten expression still contains "Abteilung", so the row-number step
                // below takes its Abteilung branch for it.
                pOrderBy = "dbo.fnGetAbteilungsName(TBL_PERSONAL.AbteilungsID)";
            }
            else if (pOrderBy.Contains(";"))
            {
                //entferne Quote, setze Extraquote - siehe Case DataFields
                pOrderBy = "'" + pOrderBy.Trim('\'') + "'";
            }
            else if (pOrderBy == "Ablaufdatum")
            {
                //Abfangen Lehrgang / Qualifikationen Ablaufdatum
                if (pQualifikationenFlach)
                    pOrderBy = "PQ.Ablaufdatum ";
                else if (pLehrgaengeFlach)
                    pOrderBy = "dbo.fn_addMinutesBasis30(L.Gueltigkeit,PL.Datum)";
            }
            else if (pOrderBy == "Qualifikation_Datum")
            {
                //Abfangen Qualifikationen erworben/erneuert am
                if (pQualifikationenFlach)
                    pOrderBy = " (CASE WHEN PQ.ErneuertAm IS NOT NULL THEN PQ.ErneuertAm ELSE PQ.ErworbenAm END) ";
            }
            else if (pOrderBy == "bestanden_am")
            {
                //Abfangen Lehrgang bestanden am
                if (pLehrgaengeFlach)
                    pOrderBy = " PL.Datum ";
            }
            // The free filter is also spliced into LIKE literals, so its single quotes are doubled
            // here.
            if (filter != null)
                filter = filter.Replace("'", "''");
            string strWhereClause = "";
            strWhereClause += this.getPersonal_WhereClause(pDienstgrade, pGruppen, pAbteilungen, pLehrgaenge, pQualifikationen, pFunktionen, pStati, pUserRights, sRightCodeKey);
            // Every "ID" substring in the clause from getPersonal_WhereClause is replaced, so that
            // bare ID references point to the outer alias P.
            strWhereClause = strWhereClause.Replace("ID", "P.ID");
            // Without base conditions, only the free filter is used, introduced with its own
            // "where". The selected search parameters are not applied in this case.
            if (strWhereClause.Trim().Length == 0)
            {
                strWhereClause = "";
                if (filter != null && filter.Trim().Length > 0)
                    strWhereClause += "where P.Personalnummer LIKE '" + filter + "%' OR P.Vorname LIKE '" + filter + "%' OR P.Nachname LIKE '" + filter + "%'";
            }
            else
            {
                // The fragments from personalWhereClause all start with " AND ", so they rely on
                // the clause from getPersonal_WhereClause already containing a WHERE.
                strWhereClause += this.personalWhereClause(pSelectedSuchparameter);
                if (filter != null && filter.Trim().Length > 0)
                    strWhereClause += " AND (P.Personalnummer LIKE '" + filter + "%' OR P.Vorname LIKE '" + filter + "%' OR P.Nachname LIKE '" + filter + "%')";
            }

            string strColumns = "";

            if (pColumns != null && pColumns.Count > 0)
            {
                StringBuilder sbColumns = new StringBuilder();
                foreach (ColumnDefinition cd in pColumns)
                {
                    // Only free data fields (names containing ";") add columns here; each becomes
                    // a correlated subquery on pTBL_PERSONAL_DATEN, aliased with the column name.
                    if (cd.ColumnName.Contains(";"))
                    {
                        string strColumnns =
                            " ,(SELECT PD.Wert FROM pTBL_PERSONAL_DATEN AS PD WHERE PD.FeldDefinitionenID = " + cd.FeldDefinitionID +
                            " AND PD.PersonalID = TBL_PERSONAL.ID) AS '" + cd.ColumnName + "' ";
                        sbColumns.Append(strColumnns);
                    }
                }
                strColumns = sbColumns.ToString();
            }

            String sRowNumber = "";
            String orderDir = "ASC";
            // Any direction other than exactly "DESC", including lowercase "desc", sorts
            // ascending.
            if (pOrderDirection == "DESC")
                orderDir = "DESC";

            // ROW_NUMBER both orders the rows and supplies the numbers used for paging, so the
            // chosen sort expression has to be a scalar that can be evaluated per row of P.
            if (pOrderBy.Contains("Abteilung"))
            {
                sRowNumber = ",ROW_NUMBER() OVER (ORDER BY  (SELECT dbo.fnGetAbteilungsName(P.AbteilungsID) as Abteilung " +
                             "FROM TBL_PERSONAL WHERE TBL_Personal.ID = P.ID) " + orderDir + ") AS 'RowNumber'";
            }
            else if (pOrderBy.Equals("StatusBezeichnung"))
            {
                sRowNumber = ",ROW_NUMBER() OVER (ORDER BY  (SELECT Status FROM pTBL_STATUS WHERE pTBL_STATUS.ID = P.Status) " + orderDir + ") AS 'RowNumber' ";
            }
            else if (pOrderBy.Contains(";"))
            {
                // For a key "'12;X'", trimming the quotes and splitting gives "12", and int.Parse
                // turns it back into 12. A non-numeric first segment throws a FormatException.
                string[] definitionIDs = pOrderBy.Trim('\'').Split(';');
                string strFieldDefinitionsID = int.Parse(definitionIDs[0]).ToString();
                sRowNumber = ",ROW_NUMBER() OVER (ORDER BY  (SELECT PD.Wert FROM pTBL_PERSONAL_DATEN AS PD WHERE PD.FeldDefinitionenID = " +
                             strFieldDefinitionsID + " AND PD.PersonalID = P.ID) " + orderDir + ") AS 'RowNumber'";
            }
            else if (pQualifikationenFlach && (pOrderBy.Contains("ErworbenAm") || pOrderBy.Contains("ErneuertAm") || pOrderBy.Contains("Bezeichnung")))
            { //Qualifikationen
                sRowNumber = ",ROW_NUMBER() OVER (ORDER BY  (SELECT " + pOrderBy + " FROM TBL_PERSONAL " +
                             "INNER JOIN pTBL_PERSONAL_QUALIFIKATIONEN ON TBL_PERSONAL.ID = pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID " +
                             "INNER JOIN pTBL_QUALIFIKATIONEN ON pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID = pTBL_QUALIFIKATIONEN.ID " +
                             "WHERE pTBL_QUALIFIKATIONEN.ID = Q.ID AND TBL_Personal.ID = P.ID) " + orderDir + ") AS 'RowNumber' ";
            }
            else if (pLehrgaengeFlach && (pOrderBy.Contains("Datum") || pOrderBy.Contains("Gesamt") || pOrderBy.Contains("Bezeichnung")))
            {// Lehrgänge
                sRowNumber = ",ROW_NUMBER() OVER (ORDER BY  (SELECT " + pOrderBy + " FROM TBL_PERSONAL " +
                             "INNER JOIN pTBL_PERSONAL_LEHRGAENGE ON TBL_PERSONAL.ID = pTBL_PERSONAL_LEHRGAENGE.PersonalID " +
                             "INNER JOIN pTBL_LEHRGAENGE ON pTBL_PERSONAL_LEHRGAENGE.LehrgangsID = pTBL_LEHRGAENGE.ID " +
                             "WHERE pTBL_LEHRGAENGE.ID = L.ID AND TBL_Personal.ID = P.ID) " + orderDir + ") AS 'RowNumber' ";
            }
            else
            {
                // Generic case: pOrderBy is read as a column of TBL_PERSONAL for the current P
                // row.
                sRowNumber = ",ROW_NUMBER() OVER (ORDER BY  (SELECT " + pOrderBy + " FROM TBL_PERSONAL WHERE TBL_Personal.ID = P.ID) " + orderDir + ") AS 'RowNumber'";
            }

            string sSpalten = "";
            string sTabellen = "";
            // Flat modes join one output row per course or qualification of a person. Persons
            // without any entry drop out because the joins are inner joins.
            if (pQualifikationenFlach)
            {
                sTabellen = " INNER JOIN pTBL_PERSONAL_QUALIFIKATIONEN AS PQ ON P.ID = PQ.PersonalID " +
                            "  INNER JOIN pTBL_QUALIFIKATIONEN AS Q ON PQ.QualifikationsID = Q.ID ";
                sSpalten = " (Case when PQ.ErneuertAm is not null then PQ.ErneuertAm else PQ.ErworbenAm END) as Qualifikation_Datum, " +
                           " PQ.AblaufDatum, Q.Bezeichnung, Q.Gueltigkeit, ";
            }
            // sTabellen and sSpalten are assigned, not appended, so if both flags are set only the
            // course joins and columns remain.
            if (pLehrgaengeFlach)
            {
                sTabellen = " INNER JOIN pTBL_PERSONAL_LEHRGAENGE AS PL ON P.ID = PL.PersonalID " +
                            "  INNER JOIN pTBL_LEHRGAENGE AS L ON PL.LehrgangsID = L.ID ";
                sSpalten = " PL.Datum as bestanden_am, (Case when L.Gueltigkeit is not null then (select dbo.fn_addMinutesBasis30(L.Gueltigkeit,PL.Datum)) else null END) as " +
                           "Ablaufdatum, PL.Gesamt, L.Bezeichnung, L.Gueltigkeit, ";
            }
            // The free-field subqueries were built against TBL_PERSONAL, but inside the derived
            // table the person table is aliased P.
            strColumns = strColumns.Replace("TBL_PERSONAL.", "P.");

            // pPageIndex is 1-based; for example pPageIndex 3 with pPageSize 20 gives BETWEEN 41
            // AND 60.
            String PagingClause = "WHERE RowNumber BETWEEN " + ((pPageIndex - 1) * pPageSize + 1) + " AND " + (pPageIndex * pPageSize);
            String strStatement = "";
            if (count)
            {
                // The count variant counts all rows of the derived table without paging or
                // ordering, so it gives the total for the pager. It omits NaechsterGeburtstag and
                // Mitgliedsnummer, which count(*) does not need.
                strStatement =
                    "SELECT count(*) FROM ( SELECT P.ID, P.Personalnummer, P.Vorname, P.Nachname, P.Geschlecht, P.Status, P.Geburtsdatum, P.Geburtsort, P.Familienstand, P.Eintrittsdatum, P.Austrittsdatum, " +
                    sSpalten + "(SELECT Status FROM pTBL_STATUS WHERE pTBL_STATUS.ID = P.Status) AS StatusBezeichnung, dbo.fnGetAbteilungsName(P.AbteilungsID) as Abteilung " +
                    strColumns + sRowNumber + " FROM TBL_PERSONAL AS P " + sTabellen + strWhereClause + ") AS TBL_PERSONAL ";
            }
            else
                strStatement = "SELECT * FROM ( SELECT P.ID, P.Personalnummer, P.Vorname, P.Nachname, P.Geschlecht, P.Status, P.Geburtsdatum," +
                    "dbo.fn_GetNaechsterGeburtstag(P.Geburtsdatum) as NaechsterGeburtstag, P.Geburtsort, P.Familienstand, P.Eintrittsdatum, P.Austrittsdatum, P.Mitgliedsnummer, " +
                    sSpalten + "(SELECT Status FROM pTBL_STATUS WHERE pTBL_STATUS.ID = P.Status) AS StatusBezeichnung, dbo.fnGetAbteilungsName(P.AbteilungsID) as Abteilung " +
                    strColumns + sRowNumber + " FROM TBL_PERSONAL AS P " + sTabellen + strWhereClause + ") AS TBL_PERSONAL " + PagingClause;

            // ORDER BY is only added to the paged variant; the derived table itself carries no
            // order, so RowNumber is what fixes the output order.
            if (!count)
                strStatement += " ORDER BY RowNumber";

            return strStatement;
        }
        #endregion
    }
}
