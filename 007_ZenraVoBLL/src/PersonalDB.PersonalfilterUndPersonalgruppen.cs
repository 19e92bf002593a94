/*
 * Builds the person filter clause and manages personnel groups and qualification lookups for the
 * personnel business class. The filter method runs one query per given criterion plus a department
 * scope that it always applies. It turns each result into a comma-separated list of person IDs and
 * joins the lists with AND into one WHERE clause, so a person must pass every applied criterion.
 * The group methods load the group table into a parent/child tree, and they create, rename, check
 * and delete groups and assign persons through stored procedures. The qualification methods fill
 * lookup tables held in Global once and read single qualification records, all through this.dal.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{

    /// <summary>
    /// business access to personal data
    /// </summary>
    public partial class PersonalDB
    {
        /// <summary>
        /// Returns a WHERE clause over person IDs (column ID) built from every non-empty filter.
        /// For example, Dienstgrade {3,5} resolving to persons 10 and 12 gives " Where ID IN (
        /// 10,12 )", and a group filter matching only person 10 then adds " AND ID IN( 10 )". The
        /// department scope is always appended, so the result is never empty; the last criterion to
        /// run is the status filter.
        /// </summary>
        private string getPersonal_WhereClause(DienstgradDictionary pDienstgrade, PersonalgruppeDictionary pGruppen, AbteilungCollection pAbteilungenSelected, LehrgangDictionary pLehrgaenge, QualifikationsDictionary pQualifikationen, FunktionDictionary pFunktionen, Dictionary<int, string> pStati, Rights pUserRights, string sRightCodeKey)
        {
            // One parameter collection is passed to most of the lookup queries below, so
            // parameters added by an earlier filter are still present when later queries run.
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            StringBuilder sbWheres = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();
            string sTMPWhere = "";
            string sDGlist = "";
            string sPDGlist = "";
            string sGLlist = "";
            string sPGLlist = "";
            string sLEGlist = "";
            string sPLEGlist = "";
            string sQUAlist = "";
            string sPQUAlist = "", sPQUAlist2 = "";
            string sFUNlist = "";
            string sPFUNlist = "";
            string sSlist = "";
            string sPSlist = "";

            // Service grade filter: collects every person holding any of the given grade IDs (the
            // dictionary keys).
            if (pDienstgrade != null && pDienstgrade.Count > 0)
            {
                StringBuilder sbDGIDs = new StringBuilder("");
                foreach (int iKey in pDienstgrade.Keys)
                {
                    sbDGIDs.Append("," + iKey);
                }
                // The keys are joined as ",3,5", and Remove(0, 1) drops the leading comma to give
                // "3,5". This is only reached with at least one key, so the string is never empty
                // here.
                string sDGIDs = sbDGIDs.ToString().Remove(0, 1);
                string sCommand = "Select PersonalID from pTBL_PERSONAL_DIENSTGRADE where DienstgradID IN (" + sDGIDs + ")";

                StringBuilder sbPDGlist = new StringBuilder("");

                // Each PersonalID row is appended with a leading comma, which is stripped
                // afterwards in the same way as the key list.
                DataTable tblPDGList = this.dal.getDataTable(sCommand, dapc);
                foreach (DataRow r in tblPDGList.Rows)
                {
                    string sID = r["PersonalID"].ToString();
                    sbPDGlist.Append("," + sID);
                }
                sDGlist = sbPDGlist.ToString();
                if (sDGlist.Length > 0)
                    sDGlist = sDGlist.Remove(0, 1);
                sPDGlist = sDGlist;

                // This is the first possible condition, so it always opens the clause with Where.
                if (sPDGlist != null && sPDGlist.Length > 0)
                {
                    sbWhere.Append(" Where ID IN ( " + sPDGlist + " )");
                }
                else
                {
                    // The always-false condition makes the whole clause match no one when nobody
                    // holds any of the requested grades, instead of dropping the filter.
                    sbWhere.Append("where 1 = 2");
                }
            }

            // Group filter: keeps only persons who are members of all selected groups, not just of
            // one of them.
            if (pGruppen != null && pGruppen.Values.Count > 0)
            {
                StringBuilder sbGLIDs = new StringBuilder("");
                foreach (int iKey in pGruppen.Keys)
                {
                    sbGLIDs.Append("," + iKey);
                }
                string sGLIDs = sbGLIDs.ToString().Remove(0, 1);
                // HAVING COUNT(*) = @GruppenCount keeps a person only if they have a membership
                // row for every selected group. For example, with 3 groups selected, a person in 2
                // of them counts 2 and is excluded.
                string sCommand = "Select PersonalID from pTBL_PERSONAL_GRUPPEN where GruppenID IN (" + sGLIDs + ") GROUP BY PersonalID HAVING      (COUNT(*) = @GruppenCount) ";
                // The count is the number of selected groups and must equal the number of IDs
                // placed in the IN list above.
                dapc.Add("@GruppenCount", pGruppen.Values.Count, SqlDbType.Int);

                StringBuilder sbPGLlist = new StringBuilder("");

                DataTable tblPGLList = this.dal.getDataTable(sCommand, dapc);
                foreach (DataRow r in tblPGLList.Rows)
                {
                    string sID = r["PersonalID"].ToString();
                    sbPGLlist.Append("," + sID);
                }
                sGLlist = sbPGLlist.ToString();
                if (sGLlist.Length > 0)
                    sGLlist = sGLlist.Remove(0, 1);
                sPGLlist = sGLlist;

                if (sPGLlist != null && sPGLlist.Length > 0)
                {
                    // Every later filter uses this pattern: AND when an earlier condition exists,
                    // otherwise the opening Where.
                    if (sbWhere.Length > 0)
                    {
                        sbWhere.Append(" AND ID IN");
                    }
                    else
                    {
                        sbWhere.Append(" Where ID IN");
                    }
                    sbWhere.Append("( " + sPGLlist + " )");
                }
                else
                {
                    // No person belongs to all selected groups, so an always-false condition is
                    // added and the result is empty.
                    if (sbWhere.Length > 0)
                    {
                        sbWhere.Append(" AND 1 = 2");
                    }
                    else
                    {
                        sbWhere.Append(" Where 1 = 2");
                    }
                }
            }

            // Course filter: collects persons with any record of the given course IDs; the
            // computed validity column from dbo.fn_addMinutesBasis30 is selected but not read
            // below.
            if (pLehrgaenge != null && pLehrgaenge.Values.Count > 0)
            {
                StringBuilder sbLEGIDs = new StringBuilder("");
                foreach (int iKey in pLehrgaenge.Keys)
                {
                    sbLEGIDs.Append("," + iKey);
                }
                string sLEGIDs = sbLEGIDs.ToString().Remove(0, 1);
                string sCommand = "SELECT pTBL_PERSONAL_LEHRGAENGE.PersonalID,dbo.fn_addMinutesBasis30(pTBL_LEHRGAENGE.Gueltigkeit, pTBL_PERSONAL_LEHRGAENGE.Datum)  FROM pTBL_PERSONAL_LEHRGAENGE INNER JOIN pTBL_LEHRGAENGE ON pTBL_PERSONAL_LEHRGAENGE.LehrgangsID = pTBL_LEHRGAENGE.ID where LehrgangsID IN (" + sLEGIDs + ")";
                dapc.Add("@HEUTE", DateTime.Today, SqlDbType.DateTime);

                StringBuilder sbPLEGlist = new StringBuilder("");

                DataTable tblPLEGList = this.dal.getDataTable(sCommand, dapc);
                foreach (DataRow r in tblPLEGList.Rows)
                {
                    string sID = r["PersonalID"].ToString();
                    sbPLEGlist.Append("," + sID);
                }
                sLEGlist = sbPLEGlist.ToString();
                if (sLEGlist.Length > 0)
                    sLEGlist = sLEGlist.Remove(0, 1);
                sPLEGlist = sLEGlist;

                // Unlike the grade and group filters, this one adds nothing when no person
                // matches, so an unmatched course selection leaves the clause unchanged.
                if (sPLEGlist != null && sPLEGlist.Length > 0)
                {
                    if (sbWhere.Length > 0)
                    {
                        sbWhere.Append(" AND ID IN");
                    }
                    else
                    {
                        sbWhere.Append(" Where ID IN");
                    }
                    sbWhere.Append("( " + sPLEGlist + " )");
                }
            }

            // Qualification filter: collects persons who hold any of the given qualifications with
            // an ErworbenAm date on or before today.
            if (pQualifikationen != null && pQualifikationen.Values.Count > 0)
            {
                StringBuilder sbQUAIDs = new StringBuilder("");
                foreach (int iKey in pQualifikationen.Keys)
                {
                    sbQUAIDs.Append("," + iKey);
                }
                string sQUAIDs = sbQUAIDs.ToString().Remove(0, 1);
                // @HEUTE is compared with ErworbenAm, so qualifications that will only be acquired
                // in the future do not count.
                string sCommand = "SELECT pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID  FROM pTBL_PERSONAL_QUALIFIKATIONEN INNER JOIN pTBL_QUALIFIKATIONEN ON pTBL_PERSONAL_QUALIFIKATIONEN.QUALIFIKATIONSID = pTBL_QUALIFIKATIONEN.ID where QUALIFIKATIONSID IN (" + sQUAIDs + ")AND (pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm <= @HEUTE )";
                dapc.Add("@HEUTE", DateTime.Today, SqlDbType.DateTime);

                StringBuilder sbQUAPList = new StringBuilder("");

                DataTable tblQUAList = this.dal.getDataTable(sCommand, dapc);
                foreach (DataRow r in tblQUAList.Rows)
                {
                    string sID = r["PersonalID"].ToString();
                    sbQUAPList.Append("," + sID);
                }
                sQUAlist = sbQUAPList.ToString();
                if (sQUAlist.Length > 0)
                    sQUAlist = sQUAlist.Remove(0, 1);

                // As with courses, an empty result adds no condition here.
                if (sQUAlist != null && sQUAlist.Length > 0)
                {
                    if (sbWhere.Length > 0)
                    {
                        sbWhere.Append(" AND ID IN");
                    }
                    else
                    {
                        sbWhere.Append(" Where ID IN");
                    }
                    sbWhere.Append("( " + sQUAlist + " )");
                }
            }

            // bAbtFilter records whether the caller chose departments; it decides below whether
            // persons without a department are included.
            bool bAbtFilter = true;
            AbteilungCollection Abteilungen = new AbteilungCollection();
            // With no departments chosen, the scope is limited to the departments the user may
            // open, as checked per department ID.
            if (pAbteilungenSelected == null || pAbteilungenSelected.Values.Count == 0)
            {
                bAbtFilter = false;
                AbteilungDB abtDB = new AbteilungDB(this.dal);
                // This is the permission boundary of the whole filter. Departments the user is not
                // entitled to never enter Abteilungen when nothing is selected.
                // sRightCodeKey is the rights type (as in ABTree), checked with the right "open".
                List<Abteilung> items = abtDB.GetAbteilungen().Values;
                foreach (Abteilung a in items)
                {
                    if (pUserRights.hasObjectRight(sRightCodeKey, "open", a.ID.ToString()))
                        Abteilungen.Add(a.ID, a);
                }

            }
            else
            {
                // Chosen departments are taken as given, without the rights check that applies
                // when nothing is chosen.
                foreach (Abteilung a in pAbteilungenSelected.Values)
                {
                    Abteilungen.Add(a.ID, a);
                }
            }




            // Personen ohne Status aber mit Berechtigung
            DataTable tblPersonal = new DataTable();
            if (bAbtFilter && Abteilungen != null && Abteilungen.Count > 0)
            {
                string sCommand = "Select ID from TBL_PERSONAL where AbteilungsID IN (" + Abteilungen.GetCSV() + ")";
                tblPersonal = this.dal.getDataTable(sCommand, new DataAccessParameterCollection());
            }
            else
            {
                string sCommand = "Select ID from TBL_PERSONAL where AbteilungsID is null";
                if (Abteilungen != null && Abteilungen.Count > 0 && Abteilungen.GetCSV().Length > 0)
                {
                    sCommand += " or AbteilungsID IN (" + Abteilungen.GetCSV() + ") ";
                }
                tblPersonal = this.dal.getDataTable(sCommand, new DataAccessParameterCollection());
            }

            StringBuilder sbSlist = new StringBuilder("");
            DataTable tblTMP = new DataTable();

            // Finds the position-function IDs of all positions that belong to the departments in
            // scope, joining positions to departments through AbteilungsID.
            sTMPWhere = "SELECT DISTINCT pTBL_PLANSTELLEN_FUNKTIONEN.ID FROM pTBL_PLANSTELLEN_FUNKTIONEN INNER JOIN TBL_ABTEILUNGEN INNER JOIN pTBL_PLANSTELLEN ON TBL_ABTEILUNGEN.ID = pTBL_PLANSTELLEN.AbteilungsID ON pTBL_PLANSTELLEN_FUNKTIONEN.PlanstellenID = pTBL_PLANSTELLEN.ID ";
            // The default always-false condition keeps the result empty when the department scope
            // has no IDs.
            string sWhere = "WHERE (1 = 2)";
            if (Abteilungen != null)
            {
                string sAbtLst = Abteilungen.GetCSV();
                if (sAbtLst != null && sAbtLst.Length > 0)
                {
                    sWhere = "WHERE (TBL_ABTEILUNGEN.ID in (@AbtLst))";
                    // The CSV of department IDs is spliced in as text in place of the @AbtLst
                    // marker, so it is never sent as a parameter.
                    sWhere = sWhere.Replace("@AbtLst", sAbtLst);
                }
            }
            sTMPWhere += sWhere;
            tblTMP = this.dal.getDataTable(sTMPWhere, new DataAccessParameterCollection());

            string sFKTPSIDs = "";
            StringBuilder sbFKTPSIDs = new StringBuilder("");

            // Builds "id1,id2,…" from the position-function IDs and strips the leading comma only
            // when at least one ID was found.
            if (tblTMP != null)
            {
                foreach (DataRow r in tblTMP.Rows)
                {
                    sbFKTPSIDs.Append("," + r["ID"].ToString());
                }
                if (sbFKTPSIDs.Length > 0)
                    sbFKTPSIDs = sbFKTPSIDs.Remove(0, 1);
            }

            sFKTPSIDs = sbFKTPSIDs.ToString();


            string sAbtLst1 = Abteilungen.GetCSV();
            // With chosen departments, only persons assigned to them are taken. Otherwise persons
            // without a department are taken, together with persons in the permitted departments
            // when there are any.
            if (bAbtFilter)
            {
                string sCommand = "Select ID from TBL_PERSONAL where AbteilungsID IN (" + sAbtLst1 + ")";
                tblPersonal = this.dal.getDataTable(sCommand, new DataAccessParameterCollection());
            }
            else
            {
                string sCommand = "Select ID from TBL_PERSONAL where AbteilungsID is null";
                if (sAbtLst1 != null && sAbtLst1.Length > 0)
                {
                    sCommand += " or AbteilungsID IN (" + sAbtLst1 + ") ";
                }
                tblPersonal = this.dal.getDataTable(sCommand, new DataAccessParameterCollection());
            }


            // The scope list combines two sources: persons holding a function at a position in the
            // departments in scope, and persons whose own AbteilungsID falls in scope. A person
            // can appear in both, which is harmless inside IN.
            if ((sFKTPSIDs.Length > 0) || (tblPersonal.Rows.Count > 0))
            {
                string sCommand;
                // With no position-function IDs, the always-false query returns no rows, and only
                // the directly assigned persons enter the list.
                if (sFKTPSIDs.Length > 0)
                    sCommand = "Select PersonalID from pTBL_PERSONAL_FUNKTIONEN where PlanstellenFunktionsID IN (" + sFKTPSIDs + ")";
                else
                    sCommand = "Select PersonalID from pTBL_PERSONAL_FUNKTIONEN where 1 = 2";

                StringBuilder sbPQUAlist = new StringBuilder("");

                DataTable tblPQUAlist = this.dal.getDataTable(sCommand, dapc);

                foreach (DataRow r in tblPQUAlist.Rows)
                {
                    string sID = r["PersonalID"].ToString();
                    sbPQUAlist.Append("," + sID);
                }

                // Person IDs from the department query are appended to the function holders in the
                // same comma list.
                foreach (DataRow r in tblPersonal.Rows)
                {
                    string sID = r["ID"].ToString();
                    sbPQUAlist.Append("," + sID);
                }

                sPQUAlist = sbPQUAlist.ToString();
                if (sPQUAlist.Length > 0)
                    sPQUAlist = sPQUAlist.Remove(0, 1);
                sPQUAlist2 = sPQUAlist;
            }


            // ***************************
            if (sPQUAlist2 != null && sPQUAlist2.Length > 0)
            {
                // This scope condition is added on every call. If neither source yielded a person,
                // the always-false condition makes the whole filter match no one.
                if (sbWhere.Length > 0)
                {
                    sbWhere.Append(" AND ID IN");
                }
                else
                {
                    sbWhere.Append(" Where ID IN");
                }
                sbWhere.Append("( " + sPQUAlist2 + " )");
            }
            else
            {
                if (sbWhere.Length > 0)
                {
                    sbWhere.Append(" AND 1 = 2");
                }
                else
                {
                    sbWhere.Append(" Where 1 = 2");
                }
            }
            // ***************************



            // 31.08.2020, Kein Filter nach Funktionen übergeben?
            if (pFunktionen != null && pFunktionen.Values.Count > 0)
            {
                // Function filter: for each given function, looks up its position-function IDs,
                // then collects every person assigned to any of them.
                List<int> Funktionen_FKTSIDs = new List<int>();
                string sFKTSC1;
                sFKTSC1 = "Select ID from pTBL_PLANSTELLEN_FUNKTIONEN where FunktionsID = @FUNKTIONSID";
                foreach (Funktion f in pFunktionen.Values)
                {
                    // A @FUNKTIONSID parameter is added on each pass of the loop, and each pass
                    // runs the position-function query for that function.
                    dapc.Add("@FUNKTIONSID", f.ID, SqlDbType.Int);
                    DataTable tblPDG = this.dal.getDataTable(sFKTSC1, dapc);
                    foreach (DataRow r in tblPDG.Rows)
                    {
                        Funktionen_FKTSIDs.Add(Convert.ToInt32(r["ID"].ToString()));
                    }
                }

                StringBuilder sbLList = new StringBuilder("");

                foreach (int i in Funktionen_FKTSIDs)
                {
                    sbLList.Append("," + i);
                }
                string sPDGlist2 = "";
                if (sbLList.Length > 0)
                    sPDGlist2 = sbLList.ToString().Remove(0, 1);
                sPFUNlist = sPDGlist2;

                string sCommand;

                // If none of the functions is attached to any position, the always-false query
                // returns no persons and the branch below adds 1 = 2.
                if (sPDGlist2.Length > 0)
                    sCommand = "Select PersonalID from pTBL_PERSONAL_FUNKTIONEN where PlanstellenFunktionsID IN (" + sPDGlist2 + ")";
                else
                    sCommand = "Select PersonalID from pTBL_PERSONAL_FUNKTIONEN where 1 = 2";

                StringBuilder sbPFUNlist = new StringBuilder("");


                DataTable tblPDList = this.dal.getDataTable(sCommand, dapc);
                foreach (DataRow r in tblPDList.Rows)
                {
                    string sID = r["PersonalID"].ToString();
                    sbPFUNlist.Append("," + sID);
                }
                sPSlist = sbPFUNlist.ToString();
                if (sPSlist.Length > 0)
                    sPSlist = sPSlist.Remove(0, 1);

                // An empty person list after a function filter makes the whole clause match no
                // one, just like the group filter.
                if (sPSlist != null && sPSlist.Length > 0)
                {
                    if (sbWhere.Length > 0)
                    {
                        sbWhere.Append(" AND ID IN");
                    }
                    else
                    {
                        sbWhere.Append(" Where ID IN");
                    }
                    sbWhere.Append("( " + sPSlist + " )");
                }
                else
                {
                    if (sbWhere.Length > 0)
                    {
                        sbWhere.Append(" AND 1 = 2");
                    }
                    else
                    {
                        sbWhere.Append(" Where 1 = 2");
                    }
                }
            }


            // Status filter: the dictionary keys are the status values to match against
            // TBL_PERSONAL.Status, and the string values are not used.
            if (pStati != null && pStati.Values.Count > 0)
            {
                StringBuilder sbStList = new StringBuilder("");
                foreach (KeyValuePair<int, string> de in pStati)
                {
                    sbStList.Append("," + de.Key);
                }
                string sSList = "";
                if (sbStList.Length > 0)
                    sSList = sbStList.ToString().Remove(0, 1);

                string sCommand;

                // Because the dictionary is non-empty, sSList is always filled here, and the else
                // branch is not reached through this path.
                if (sSList.Length > 0)
                    sCommand = "Select ID from TBL_PERSONAL where Status IN (" + sSList + ")";
                else
                    sCommand = "Select ID from TBL_PERSONAL where 1 = 2";

                StringBuilder sbPSList = new StringBuilder("");

                DataTable tblPSList = this.dal.getDataTable(sCommand, dapc);
                foreach (DataRow r in tblPSList.Rows)
                {
                    string sID = r["ID"].ToString();
                    sbPSList.Append("," + sID);
                }
                sPSlist = sbPSList.ToString();
                if (sPSlist.Length > 0)
                    sPSlist = sPSlist.Remove(0, 1);


                // If no person has one of the requested statuses, an always-false condition is
                // added.
                if (sPSlist != null && sPSlist.Length > 0)
                {
                    if (sbWhere.Length > 0)
                    {
                        sbWhere.Append(" AND ID IN");
                    }
                    else
                    {
                        sbWhere.Append(" Where ID IN");
                    }
                    sbWhere.Append("( " + sPSlist + " )");
                }
                else
                {
                    if (sbWhere.Length > 0)
                    {
                        sbWhere.Append(" AND 1 = 2");
                    }
                    else
                    {
                        sbWhere.Append(" Where 1 = 2");
                    }
                }
            }

            // The final text is exactly the accumulated sbWhere conditions, starting with " Where"
            // or "where", or "Where" in the group case, followed by the AND-joined conditions.
            sbWheres.Append(sbWhere);

            return sbWheres.ToString();
        }

        /// <summary>
        /// Gets the personalgruppen time stamp.
        /// </summary>
        /// <returns>System.String.</returns>
        public string GetPersonalgruppenTimeStamp()
        {

            return "";
        }

        /// <summary>
        /// Gets the personal gruppen by personal identifier.
        /// </summary>
        /// <param name="PersonalID">The personal identifier.</param>
        /// <returns>System.Data.DataTable.</returns>
        public DataTable getPersonalGruppenByPersonalID(int PersonalID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Returns only GruppenID values for the person, sorted by the group name through the
            // join. Membership rows whose group row does not exist are dropped by the inner join.
            string sCommand = "SELECT     TOP 100 PERCENT dbo.pTBL_PERSONAL_GRUPPEN.GruppenID " +
              "FROM         dbo.pTBL_PERSONAL_GRUPPEN INNER JOIN dbo.pTBL_PERSONALGRUPPEN ON " +
              "dbo.pTBL_PERSONAL_GRUPPEN.GruppenID = dbo.pTBL_PERSONALGRUPPEN.ID " +
              "WHERE     (dbo.pTBL_PERSONAL_GRUPPEN.PersonalID = @PersonalID) " +
              "ORDER BY dbo.pTBL_PERSONALGRUPPEN.Bezeichnung";

            dapc.Add("@PersonalID", PersonalID, SqlDbType.Int);

            System.Data.DataTable tbl = dal.getDataTable(sCommand, dapc);

            return tbl;
        }

        /// <summary>
        /// Adds the personal to gruppe.
        /// </summary>
        /// <param name="PersonalID">The personal identifier.</param>
        /// <param name="GruppenID">The gruppen identifier.</param>
        /// <param name="BenutzerID">The benutzer identifier.</param>
        public void add_Personal_toGruppe(int PersonalID, int GruppenID, int BenutzerID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // The stored procedure receives the person, the group and the acting user ID; what it
            // records is defined in the database.
            string sCommand = "hudiv_addPersonal_toGruppe";
            dapc.Add("@PersonalID", PersonalID, SqlDbType.Int);
            dapc.Add("@GruppenID", GruppenID, SqlDbType.Int);
            dapc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            dal.excecuteStoredProcedure(sCommand, dapc);
        }

        /// <summary>
        /// Removes the personal from gruppe.
        /// </summary>
        /// <param name="PersonalID">The personal identifier.</param>
        /// <param name="GruppenID">The gruppen identifier.</param>
        /// <param name="BenutzerID">The benutzer identifier.</param>
        public void remove_Personal_fromGruppe(int PersonalID, int GruppenID, int BenutzerID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            // Counterpart of add_Personal_toGruppe, with the same three parameters passed to a
            // stored procedure.
            string sCommand = "hudiv_removePersonal_fromGruppe";

            dapc.Add("@PersonalID", PersonalID, SqlDbType.Int);
            dapc.Add("@GruppenID", GruppenID, SqlDbType.Int);
            dapc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            dal.excecuteStoredProcedure(sCommand, dapc);
        }

        /// <summary>
        /// Gets the personal gruppe.
        /// </summary>
        /// <param name="ID">The identifier.</param>
        /// <returns>Personalgruppe.</returns>
        public Personalgruppe getPersonalGruppe(int ID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // ParentID is selected but not used: the returned group has a null parent and an empty
            // child dictionary, and null is returned when no row has the ID.
            string sCommand = "SELECT ID, Bezeichnung, ParentID FROM pTBL_PERSONALGRUPPEN where ID = @ID";
            dapc.Add("@ID", ID, SqlDbType.Int);
            DataTable tbl = dal.getDataTable(sCommand, dapc);
            if (tbl.Rows.Count > 0)
            {
                DataRow r = tbl.Rows[0];
                PersonalgruppeDictionary pgc = new PersonalgruppeDictionary();
                Personalgruppe PG = new Personalgruppe(Convert.ToInt32(r["ID"]), r["Bezeichnung"].ToString(), null, pgc);
                PG.Bezeichnung = r["Bezeichnung"].ToString();
                return PG;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the personalgruppen.
        /// </summary>
        /// <returns>PersonalgruppeDictionary.</returns>
        public PersonalgruppeDictionary GetPersonalgruppen()
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // All groups are read in one query; the tree is then built in memory from this table
            // without further database calls.
            string sCommand = "SELECT ID, Bezeichnung, ParentID FROM pTBL_PERSONALGRUPPEN ORDER BY Bezeichnung";
            DataTable tblPGs = dal.getDataTable(sCommand, dapc);
            PersonalgruppeDictionary pgc = new PersonalgruppeDictionary();

            // Top-level groups are the rows with no ParentID. Each one is added to the flat
            // result, and then its descendants are attached recursively.
            DataRow[] rows = tblPGs.Select("ParentID IS NULL");
            foreach (DataRow r in rows)
            {
                PersonalgruppeDictionary pgcc = new PersonalgruppeDictionary();
                Personalgruppe PG = new Personalgruppe(Convert.ToInt32(r["ID"]), r["Bezeichnung"].ToString(), null, pgcc);
                PG.Bezeichnung = r["Bezeichnung"].ToString();
                // The returned dictionary is flat and holds groups of every level by ID, while the
                // hierarchy is reachable through each group's Childs.
                pgc.Add(PG.ID, PG);
                // load Childs of each top level PG
                this.getPersonalgruppenChilds(pgc, PG, tblPGs);
            }
            return pgc;
        }

        /// <summary>
        /// Adds the personalgruppe.
        /// </summary>
        /// <param name="pParentID">The p parent identifier.</param>
        /// <param name="pBezeichnung">The p bezeichnung.</param>
        /// <returns>Personalgruppe.</returns>
        public Personalgruppe addPersonalgruppe(int? pParentID, string pBezeichnung)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // The stored procedure's result is converted to an int and used as the new group ID to
            // reload the stored row.
            string sCommand = "hudiv_addPersonalgruppe";
            dapc.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            // A null parent is passed as DBNull so the new group is stored as a top-level group.
            if (pParentID.HasValue)
                dapc.Add("@ParentID", pParentID, SqlDbType.Int);
            else
                dapc.Add("@ParentID", DBNull.Value, SqlDbType.Int);
            int iNewID = Convert.ToInt32(this.dal.excecuteStoredProcedure(sCommand, dapc));
            // Returns the group as read back from the table, so it has a null parent and no
            // children even when pParentID was given.
            Personalgruppe Gruppe = this.getPersonalGruppe(iNewID);
            return Gruppe;
        }

        /// <summary>
        /// Updates the personalgruppe.
        /// </summary>
        /// <param name="pID">The p identifier.</param>
        /// <param name="pBezeichnung">The p bezeichnung.</param>
        public void updatePersonalgruppe(int pID, string pBezeichnung)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Changes only the name; the parent link of the group stays as it is.
            string sCommand = "UPDATE pTBL_PERSONALGRUPPEN SET Bezeichnung = @Bezeichnung WHERE ID = @ID";
            dapc.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            dapc.Add("@ID", pID, SqlDbType.Int);
            this.dal.sendStatement(sCommand, dapc);
        }

        /// <summary>
        /// Checks the personalgruppe_on dynlisten relation.
        /// </summary>
        /// <param name="pPG_ID">The p pg_ identifier.</param>
        /// <returns>System.Boolean.</returns>
        public bool checkPersonalgruppe_onDynlistenRelation(int pPG_ID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // True when at least one TBL_PERSONALGRUPPEN_DYNLISTEN row refers to the group.
            string sCommand = "Select * from TBL_PERSONALGRUPPEN_DYNLISTEN where PersonalgruppenID = @PG_ID";
            dapc.Add("PG_ID", pPG_ID, SqlDbType.Int);
            DataTable tblCheck = dal.getDataTable(sCommand, dapc);
            if (tblCheck != null && tblCheck.Rows.Count > 0)
            {
                //there are relations
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the personalgruppe.
        /// </summary>
        /// <param name="pPG_ID">The p pg_ identifier.</param>
        /// <returns>System.Boolean.</returns>
        public bool checkPersonalgruppe(int pPG_ID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Existence check: true when a group row with this ID exists.
            string sCommand = "Select * from pTBL_PERSONALGRUPPEN where ID = @PG_ID";
            dapc.Add("PG_ID", pPG_ID, SqlDbType.Int);
            DataTable tblCheck = dal.getDataTable(sCommand, dapc);
            if (tblCheck != null && tblCheck.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the personalgruppe.
        /// </summary>
        /// <param name="pID">The p identifier.</param>
        public void deletePersonalgruppe(int pID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Deletes only the group row with this ID through a plain statement; child groups and
            // memberships are not touched by this method.
            string sCommand = "DELETE FROM pTBL_PERSONALGRUPPEN WHERE ID = @ID";
            dapc.Add("@ID", pID, SqlDbType.Int);
            this.dal.sendStatement(sCommand, dapc);
        }

        /// <summary>
        /// Gets the personal_ by gruppe.
        /// </summary>
        /// <param name="Gruppe">The gruppe.</param>
        /// <returns>PersonalDictionary.</returns>
        public PersonalDictionary getPersonal_ByGruppe(Personalgruppe Gruppe)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Builds a dictionary of full person objects for the group's members, calling
            // GetPersonal once per membership row and keying each by its ID.
            string sCommand = "Select PersonalID from pTBL_PERSONAL_GRUPPEN where GruppenID = @GruppenID";
            dapc.Add("@GruppenID", Gruppe.ID, SqlDbType.Int);
            DataTable tbl = dal.getDataTable(sCommand, dapc);
            PersonalDictionary col = new PersonalDictionary();
            foreach (DataRow r in tbl.Rows)
            {
                int iID = Convert.ToInt32(r["PersonalID"].ToString());
                Personal p = GetPersonal(iID);
                col.Add(p.ID, p);
            }
            return col;
        }

        /// <summary>
        /// Gets the personalgruppen childs.
        /// </summary>
        /// <param name="pPGCol">The p pg col.</param>
        /// <param name="pPG">The p pg.</param>
        /// <param name="tblPGs">The TBL pgs.</param>
        private void getPersonalgruppenChilds(PersonalgruppeDictionary pPGCol, Personalgruppe pPG, DataTable tblPGs)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Recursively attaches the direct children of pPG from the preloaded table. For
            // example, root 1 with child 4, which has child 9, gives 1.Childs {4}, 4.Childs {9}
            // and adds 4 and 9 to pPGCol.
            DataRow[] rows = tblPGs.Select("PARENTID = " + pPG.ID);
            foreach (DataRow r in rows)
            {
                PersonalgruppeDictionary pgc = new PersonalgruppeDictionary();
                // The child gets pPG as its parent and its own empty dictionary, which the
                // recursive call fills.
                Personalgruppe PG = new Personalgruppe(Convert.ToInt32(r["ID"]), r["Bezeichnung"].ToString(), pPG, pgc);
                PG.Bezeichnung = r["Bezeichnung"].ToString();
                // The child is added both to its parent's Childs and to the flat collection that
                // GetPersonalgruppen returns.
                pPG.Childs.Add(PG.ID, PG);
                pPGCol.Add(PG.ID, PG);
                this.getPersonalgruppenChilds(pPGCol, PG, tblPGs);
            }
        }

        /// <summary>
        /// Fills the data tables.
        /// </summary>
        public void fillDataTables()
        {
            // Loads each of the three shared tables in Global only while it is still null, so
            // repeated calls cost no queries once they are filled.
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            if (Global.dtFunktionQualifikationen == null)
            {
                // Maps each function (column FunktionID) to its qualifications with ID, ParentID
                // and Bezeichnung; getQualifikationenforFunktion uses the same query for the same
                // cache.
                string sCommand = "SELECT pTBL_FUNKTIONEN.ID AS FunktionID, pTBL_QUALIFIKATIONEN.ID,pTBL_QUALIFIKATIONEN.ParentID,  pTBL_QUALIFIKATIONEN.Bezeichnung FROM pTBL_FUNKTIONEN_QUALIFIKATIONEN INNER JOIN dbo.pTBL_QUALIFIKATIONEN ON dbo.pTBL_FUNKTIONEN_QUALIFIKATIONEN.QualifikationsID = dbo.pTBL_QUALIFIKATIONEN.ID INNER JOIN dbo.pTBL_FUNKTIONEN ON dbo.pTBL_FUNKTIONEN_QUALIFIKATIONEN.FunktionsID = dbo.pTBL_FUNKTIONEN.ID";
                Global.dtFunktionQualifikationen = dal.getDataTable(sCommand, dapc);
            }
            if (Global.dtFunktionLehrgaenge == null)
            {
                // Maps each function (FunktionsID) to its courses with ID and Bezeichnung.
                string sCommand = "SELECT pTBL_FUNKTIONEN_LEHRGAENGE.FunktionsID, pTBL_LEHRGAENGE.ID, pTBL_LEHRGAENGE.Bezeichnung FROM pTBL_LEHRGAENGE INNER JOIN pTBL_FUNKTIONEN_LEHRGAENGE ON pTBL_LEHRGAENGE.ID = pTBL_FUNKTIONEN_LEHRGAENGE.LehrgangsID ";
                Global.dtFunktionLehrgaenge = dal.getDataTable(sCommand, dapc);
            }
            if (Global.dtQualifikationen == null)
            {
                this.UpdateQualifikationTBL();
            }
        }

        /// <summary>
        /// Updates the qualifikation TBL.
        /// </summary>
        public void UpdateQualifikationTBL()
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Reloads the whole qualification table into Global every time it is called, replacing
            // any earlier contents.
            string sCommand = "SELECT * FROM pTBL_QUALIFIKATIONEN";
            Global.dtQualifikationen = dal.getDataTable(sCommand, dapc);
        }

        /// <summary>
        /// Gets the qualifikationenfor funktion.
        /// </summary>
        /// <param name="FunktionsID">The funktions identifier.</param>
        /// <returns>QualifikationsDictionary.</returns>
        public QualifikationsDictionary getQualifikationenforFunktion(int FunktionsID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Fills the shared function-qualification table on first use if fillDataTables has not
            // already done so.
            if (Global.dtFunktionQualifikationen == null)
            {
                string sCommand = "SELECT pTBL_FUNKTIONEN.ID AS FunktionID, pTBL_QUALIFIKATIONEN.ID,pTBL_QUALIFIKATIONEN.ParentID,  pTBL_QUALIFIKATIONEN.Bezeichnung FROM pTBL_FUNKTIONEN_QUALIFIKATIONEN INNER JOIN dbo.pTBL_QUALIFIKATIONEN ON dbo.pTBL_FUNKTIONEN_QUALIFIKATIONEN.QualifikationsID = dbo.pTBL_QUALIFIKATIONEN.ID INNER JOIN dbo.pTBL_FUNKTIONEN ON dbo.pTBL_FUNKTIONEN_QUALIFIKATIONEN.FunktionsID = dbo.pTBL_FUNKTIONEN.ID";
                Global.dtFunktionQualifikationen = dal.getDataTable(sCommand, dapc);
            }
            QualifikationsDictionary qdim = new QualifikationsDictionary();

            if (Global.dtFunktionQualifikationen != null)
            {
                // Filters the cached rows by the FunktionID alias from the query. For example,
                // FunktionsID 7 gives the filter "FunktionID = 7".
                DataRow[] rows = Global.dtFunktionQualifikationen.Select("FunktionID = " + FunktionsID);
                foreach (DataRow r in rows)
                {
                    // The cached row supplies only the ID; getQualifikation supplies the full
                    // qualification object, which is keyed by its ID.
                    Qualifikation q = getQualifikation(Convert.ToInt32(r["ID"]));
                    qdim.Add(q.ID, q);
                }
            }

            return qdim;
        }

        /// <summary>
        /// Gets the qualifikation_ gueltigkeit.
        /// </summary>
        /// <param name="ID">The identifier.</param>
        /// <returns>System.Nullable&lt;System.Int32&gt;.</returns>
        public int? getQualifikation_Gueltigkeit(int ID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string sCommand = "Select * from pTBL_QUALIFIKATIONEN where ID = @ID";
            dapc.Add("@ID", ID, SqlDbType.Int);
            DataTable tblQ = this.dal.getDataTable(sCommand, dapc);
            // Returns null both when the qualification does not exist and when its Gueltigkeit
            // column is DB null.
            if (tblQ.Rows.Count > 0)
            {
                if (tblQ.Rows[0]["Gueltigkeit"] != System.DBNull.Value)
                {
                    return Convert.ToInt32(tblQ.Rows[0]["Gueltigkeit"].ToString());
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the qualifikation_ by personal.
        /// </summary>
        /// <param name="QualifikationsID">The qualifikations identifier.</param>
        /// <param name="PersonalID">The personal identifier.</param>
        /// <returns>System.Data.DataRow.</returns>
        public DataRow getQualifikation_ByPersonal(int QualifikationsID, int PersonalID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Reads one person's record of one qualification, with the acquired, renewed and
            // expiry dates, plus the qualification's name and Gueltigkeit.
            string sCommand = "SELECT pTBL_QUALIFIKATIONEN.Bezeichnung, "
              + "pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm, "
              + "pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm,"
              + "pTBL_PERSONAL_QUALIFIKATIONEN.Ablaufdatum, "
              + "pTBL_QUALIFIKATIONEN.Gueltigkeit "
              + "FROM pTBL_QUALIFIKATIONEN INNER JOIN "
              + "pTBL_PERSONAL_QUALIFIKATIONEN ON pTBL_QUALIFIKATIONEN.ID = pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID "
              + "WHERE (pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID = @PersonalID AND pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID = @QUALIFIKATIONSID) ";
            dapc.Add("@PersonalID", PersonalID, SqlDbType.Int);
            dapc.Add("@QualifikationsID", QualifikationsID, SqlDbType.Int);
            DataTable tblQ = this.dal.getDataTable(sCommand, dapc);
            if (tblQ.Rows.Count > 0)
            {
                // Only the first matching row is returned, and null is returned when the person
                // does not hold the qualification.
                return tblQ.Rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Removes the qualifikation_ from personal.
        /// </summary>
        /// <param name="QualifikationsID">The qualifikations identifier.</param>
        /// <param name="PersonalID">The personal identifier.</param>
        /// <param name="BenutzerID">The benutzer identifier.</param>
        public void removeQualifikation_FromPersonal(int QualifikationsID, int PersonalID, int BenutzerID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            // The stored procedure removes the person's qualification record and receives the
            // acting user ID along with it.
            string sCommand = "hudiv_deletePersonal_Qualifikation";

            dapc.Add("@PersonalID", PersonalID, SqlDbType.Int);
            dapc.Add("@QualifikationsID", QualifikationsID, SqlDbType.Int);
            dapc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            dal.excecuteStoredProcedure(sCommand, dapc);
        }

    }

} //namespace ZenraVo.BLL
