/*
 * Reads and writes course (Lehrgang) and rank (Dienstgrad, Dienstgradgruppe) data for personnel
 * through the shared dal field, with every value passed as a typed parameter rather than spliced
 * into the SQL. Most readers run one query into a DataTable and either return it or turn each row
 * into a Lehrgang, Dienstgrad or Dienstgradgruppe keyed by ID in a dictionary. The course tree is
 * built in memory from a single table load, by a recursive pass that starts at the rows without a
 * parent. Rank tables meant for display are copied and reduced to the one name column that matches
 * the person's Geschlecht, renamed to Bezeichnung. Update methods for ranks reload the rank record
 * afterwards and return it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    public partial class PersonalDB
    {
        /// <summary>
        /// Updates one person-course assignment row, selected by that row's own ID and not by the
        /// course ID. The four score values are stored as text. If no row has that ID, the
        /// statement changes nothing, and no check here reports it.
        /// </summary>
        public void updateLehrgang_OnPersonal(int ID, DateTime pDatum, bool pErgebnis, string pBemerkungen,
            string pSchriftlich, string pMuendlich, string pPraktisch, string pGesamt)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                new ZenraVo.DAL.DataAccessParameterCollection();

            // Every column except ID is overwritten, so a caller that wants to keep a value must
            // pass in its current content.
            string sqlStatement = @"UPDATE pTBL_PERSONAL_Lehrgaenge set Datum=@Datum,Ergebnis=@Ergebnis, Bemerkungen=@Bemerkungen, Schriftlich=@Schriftlich, Muendlich=@Muendlich, Praktisch=@Praktisch, Gesamt=@Gesamt WHERE ID=@ID";

            spDic.Add("@Datum", pDatum, SqlDbType.DateTime);
            spDic.Add("@Ergebnis", pErgebnis, SqlDbType.Bit);
            spDic.Add("@Bemerkungen", pBemerkungen, SqlDbType.VarChar);
            spDic.Add("@Schriftlich", pSchriftlich, SqlDbType.VarChar);
            spDic.Add("@Muendlich", pMuendlich, SqlDbType.VarChar);
            spDic.Add("@Praktisch", pPraktisch, SqlDbType.VarChar);
            spDic.Add("@Gesamt", pGesamt, SqlDbType.VarChar);
            spDic.Add("@ID", ID, SqlDbType.Int);

            dal.ExecuteNonQuery(sqlStatement, spDic);
        }

         /// <summary>
         /// Writes one audit row per call, with Aktion fixed to 'U', Tabelle fixed to the
         /// person-course table, and PK set to the person ID rather than to the assignment row ID.
         /// </summary>
         public void updateLehrgang_OnPersonal_Historie(string pLehrgangsBezeichnung, int pPersonalID, string pBenutzername,
            string pFeld, object pFeldWert)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                new ZenraVo.DAL.DataAccessParameterCollection();

            // Column mapping as written: Spalte receives the course name, AlterWert receives
            // pFeld, NeuerWert receives pFeldWert, and TS takes the database server's clock from
            // getDate(), not the client's.
            string sqlStatement = @"INSERT INTO pTBL_HISTORIE_PERSONAL (Tabelle,PK,Aktion,Spalte,AlterWert,NeuerWert,TS,Benutzer) VALUES ('pTBL_PERSONAL_LEHRGAENGE', @PersonalID,'U',@LehrgangsBezeichnung,@Feld,@FeldWert,getDate(), @Benutzername);";

            spDic.Add("@PersonalID", pPersonalID, SqlDbType.Int);
            spDic.Add("@LehrgangsBezeichnung", pLehrgangsBezeichnung, SqlDbType.VarChar);
            spDic.Add("@Feld", pFeld, SqlDbType.VarChar);
            // pFeldWert is an object but is sent as VarChar, so its value has to be representable
            // as text.
            spDic.Add("@FeldWert", pFeldWert, SqlDbType.VarChar);
            spDic.Add("@Benutzername", pBenutzername, SqlDbType.VarChar);

            dal.ExecuteNonQuery(sqlStatement, spDic);
        }

        /// <summary>
        /// Finds the IDs of all courses assigned to the person, whatever the result, and loads each
        /// one in full through getLehrgang. That costs one extra lookup per assignment row, and the
        /// result is keyed by course ID.
        /// </summary>
        public ZenraVo.BLL.LehrgangDictionary getLehrGaenge_for_Personal(int PersonalID)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic=
                new ZenraVo.DAL.DataAccessParameterCollection();
            
            // The join drops assignments whose LehrgangsID has no matching course row. Only ID is
            // read back; Bezeichnung is selected but not used.
            string sqlStatement = @"Select " +
                "dbo.pTBL_PERSONAL_LEHRGAENGE.LehrgangsID AS ID, " +
                "dbo.pTBL_LEHRGAENGE.Bezeichnung " +
                "FROM dbo.pTBL_PERSONAL_LEHRGAENGE " +
                    "INNER JOIN  dbo.pTBL_LEHRGAENGE " +
                    "ON dbo.pTBL_PERSONAL_LEHRGAENGE.LehrgangsID = dbo.pTBL_LEHRGAENGE.ID " +
                "WHERE     (dbo.pTBL_PERSONAL_LEHRGAENGE.PersonalID =  @PersonalID)";

            spDic.Add("@PersonalID", PersonalID, SqlDbType.Int);

            DataTable tblLehrgaenge = dal.getDataTable(sqlStatement, spDic);
            LehrgangDictionary leCol = new LehrgangDictionary();
            foreach (DataRow rowLehrgang in tblLehrgaenge.Rows)
            {
                // The course object comes from getLehrgang and is not built from this row, so the
                // result holds whatever getLehrgang returns for that ID.
                Lehrgang le = getLehrgang(Convert.ToInt32(rowLehrgang["ID"]));
                
                
                leCol.Add(le.ID, le);
            }
            
            return leCol;
        }

        /// <summary>
        /// Same as getLehrGaenge_for_Personal, but keeps only passed assignments (Ergebnis = 1)
        /// that are still valid at the current moment.
        /// </summary>
        public ZenraVo.BLL.LehrgangDictionary getLehrGaenge_for_Personal_Erfolgreich(int PersonalID)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = @"Select " +
                "dbo.pTBL_PERSONAL_LEHRGAENGE.LehrgangsID AS ID, " +
                "dbo.pTBL_LEHRGAENGE.Bezeichnung " +
                "FROM dbo.pTBL_PERSONAL_LEHRGAENGE" +
                    " INNER JOIN  dbo.pTBL_LEHRGAENGE " +
                    "ON dbo.pTBL_PERSONAL_LEHRGAENGE.LehrgangsID = dbo.pTBL_LEHRGAENGE.ID" +
                " WHERE (@HEUTE < dbo.fn_addMinutesBasis30(pTBL_LEHRGAENGE.Gueltigkeit, pTBL_PERSONAL_LEHRGAENGE.Datum)" +
                    " OR pTBL_LEHRGAENGE.Gueltigkeit is NULL)" +
                    "  AND (dbo.pTBL_PERSONAL_LEHRGAENGE.PersonalID =  @PersonalID" +
                    " AND Ergebnis = 1 )";

            spDic.Add("@PersonalID", PersonalID, SqlDbType.Int);
            // @HEUTE is the client's local DateTime.Now, not server time, so the cut-off follows
            // the machine running this code.
            spDic.Add("@HEUTE", DateTime.Now, SqlDbType.DateTime);

            DataTable tblLehrgaenge = dal.getDataTable(sqlStatement, spDic);
            LehrgangDictionary leCol = new LehrgangDictionary();
            foreach (DataRow rowLehrgang in tblLehrgaenge.Rows)
            {
                Lehrgang le = getLehrgang(Convert.ToInt32(rowLehrgang["ID"]));

                leCol.Add(le.ID, le);
            }

            return leCol;
        }
        

     
        /// <summary>
        /// Lade die Lehrgänge als Treeview aus der Datenbank
        /// </summary>
        public LehrgangDictionary GetLehrgaenge()
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                                          new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = "SELECT ID, ParentID, Bezeichnung FROM pTBL_LEHRGAENGE ORDER BY Bezeichnung";
            DataTable tblLes = dal.getDataTable(sqlStatement, spDic);

            LehrgangDictionary leCol = new LehrgangDictionary();
            // Roots are the rows with NULL ParentID. Each root starts a depth-first walk that adds
            // all its descendants to the same flat leCol.
            DataRow[] parentRows = tblLes.Select("ParentID IS NULL");

            foreach (DataRow rowLehrgang in parentRows)
            {
                LehrgangDictionary saveLeCol = new LehrgangDictionary();

                // A root gets null as its parent and a new, empty dictionary for its children,
                // which the recursive walk then fills.
                Lehrgang le = new Lehrgang(Convert.ToInt32(rowLehrgang["ID"]), rowLehrgang["Bezeichnung"].ToString(), null, saveLeCol);
                le.Bezeichnung = rowLehrgang["Bezeichnung"].ToString();

                leCol.Add(le.ID, le);

                // Must run after the root has been added to leCol, because the recursion adds the
                // descendants to the same dictionary.
                getLehrgaengeChilds(leCol, le, tblLes);
            }
            return leCol;
        }

        /// <summary>
        /// Recursive step over the table that is already loaded: selects the rows whose PARENTID
        /// equals pLe.ID, links each one to pLe, adds it to the flat collection and then descends
        /// into it. No database access happens here.
        /// </summary>
        private void getLehrgaengeChilds(LehrgangDictionary pLecol, Lehrgang pLe, DataTable tblLes)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                                             new ZenraVo.DAL.DataAccessParameterCollection();
            
            // The filter is built from an int ID, so it needs no quoting. For example, pLe.ID = 7
            // gives the filter "PARENTID = 7".
            DataRow[] childRows = tblLes.Select("PARENTID = " + pLe.ID);
                        
            foreach (DataRow rowLehrgang in childRows)
            {
                LehrgangDictionary saveLeCol = new LehrgangDictionary();

                Lehrgang le = new Lehrgang(Convert.ToInt32(rowLehrgang["ID"]), rowLehrgang["Bezeichnung"].ToString(), pLe, saveLeCol);
                le.Bezeichnung = rowLehrgang["Bezeichnung"].ToString();

                // Each child goes into two places, its parent's Childs and the flat pLecol. The
                // two need to stay consistent for callers that use either view.
                pLe.Childs.Add(le.ID, le);
                pLecol.Add(le.ID, le);

                getLehrgaengeChilds(pLecol, le, tblLes);
            }            
        }

        /// <summary>
        /// Database-backed variant of the recursive step. It runs one query per node, so a tree of
        /// n nodes costs n queries, compared with a single query for the DataTable overload.
        /// </summary>
        private void getLehrgaengeChilds(LehrgangDictionary pLecol, Lehrgang pLe)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                                             new ZenraVo.DAL.DataAccessParameterCollection();

            // GROUP BY ID, Bezeichnung folds rows with an identical ID and name pair into one, so
            // each child is linked once.
            string sqlStatement = "SELECT ID, Bezeichnung FROM pTBL_LEHRGAENGE WHERE PARENTID = @PARENTID GROUP BY ID, Bezeichnung ORDER BY Bezeichnung";

            spDic.Add("@PARENTID", pLe.ID, SqlDbType.Int);

            DataTable tblLes = dal.getDataTable(sqlStatement, spDic);

            foreach (DataRow rowLehrgang in tblLes.Rows)
            {
                LehrgangDictionary saveLeCol = new LehrgangDictionary();

                Lehrgang le = new Lehrgang(Convert.ToInt32(rowLehrgang["ID"]), rowLehrgang["Bezeichnung"].ToString(), pLe, saveLeCol);
                le.Bezeichnung = rowLehrgang["Bezeichnung"].ToString();

                pLe.Childs.Add(le.ID, le);

                pLecol.Add(le.ID, le);

                getLehrgaengeChilds(pLecol, le);
            }
        }

      /// <summary>
        /// Lade die Lehrgänge aus der Datenbank
        /// </summary>
        public DataTable GetLehrgaenge_Datatable()
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                                          new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = "SELECT ID, Bezeichnung FROM pTBL_LEHRGAENGE ORDER BY Bezeichnung";
            DataTable dt = dal.getDataTable(sqlStatement, spDic);
            return dt;
        }

        /// <summary>
        /// Returns every person-course assignment for all personnel, joined with the course name
        /// and Ergebnis and sorted by course name. No filter parameter is used, so the size grows
        /// with the total number of assignments.
        /// </summary>
        public DataTable getLehrgaenge_Mapping()
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                                          new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement =
                " SELECT pTBL_PERSONAL_LEHRGAENGE.ID, pTBL_PERSONAL_LEHRGAENGE.PersonalID, dbo.pTBL_PERSONAL_LEHRGAENGE.LehrgangsID, "
                + " pTBL_LEHRGAENGE.Bezeichnung, pTBL_PERSONAL_LEHRGAENGE.Ergebnis "
                + " FROM pTBL_LEHRGAENGE INNER JOIN "
                + " pTBL_PERSONAL_LEHRGAENGE ON pTBL_LEHRGAENGE.ID = pTBL_PERSONAL_LEHRGAENGE.LehrgangsID "
                + " ORDER BY pTBL_LEHRGAENGE.Bezeichnung ";            
            return dal.getDataTable(sqlStatement, spDic);
        }
        /// <summary>
        /// Returns the course's Gueltigkeit as an int, or null when the course does not exist or
        /// its Gueltigkeit is DBNull. A caller cannot tell these two null cases apart.
        /// </summary>
        public int? getLehrgang_Gueltigkeit(int ID)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                                          new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = "Select * from pTBL_LEHRGAENGE where ID = @ID";

            spDic.Add("@ID", ID, SqlDbType.Int);

            DataTable dt = dal.getDataTable(sqlStatement, spDic);

            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["Gueltigkeit"] != System.DBNull.Value)
                {
                    // The value goes through its text form. For example, a stored 12 becomes "12"
                    // and then 12. Text that does not parse as an integer throws a
                    // FormatException.
                    return Convert.ToInt32(dt.Rows[0]["Gueltigkeit"].ToString());
                }
                else
                    return null;
            }
            else
                return null;
        
        }

       /// <summary>
        /// Versucht den Timestamp der Dienstgradgruppen zu lesen
        /// </summary>
        public string GetDienstgradgruppenTimeStamp()
        {
            DataAccessParameterCollection dbParams = new DataAccessParameterCollection();

            string sqlStatement = "SELECT TOP 1 LastChanged FROM pTBL_DienstgradGruppen ORDER BY LastChanged DESC";

            object result = dal.getScalarObject(sqlStatement, dbParams);

            // An empty string stands for "no value". Only a null result is checked here.
            if (result == null)
                return "";
            else
            {
                // The result must be a byte array with at least eight entries; anything else makes
                // the cast or the indexing throw. Each byte is written in decimal with no
                // separator. For example, bytes 0,0,0,0,0,0,7,209 give "0000007209".
                byte[] ts = (byte[])result;
                return ts[0].ToString() + ts[1].ToString() + ts[2].ToString() + ts[3].ToString() + ts[4].ToString() + ts[5].ToString() + ts[6].ToString() + ts[7].ToString();
            }
        }



        /// <summary>
        /// Returns true when a rank other than DienstgradID_to_supress already has this Ranghoehe
        /// in the group. Leaving out the rank's own ID keeps a rank that is being edited from
        /// colliding with its own stored value.
        /// </summary>
        public bool check_DienstgradGruppe_OnExistingRanghoehe(int DienstgradID_to_supress, int DienstgradGruppenID, int Ranghoehe)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                                          new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = "Select * from pTBL_DIENSTGRADE where Ranghoehe = @RANGHOEHE AND DienstgradGruppenID = @DIENSTGRADGRUPPENID AND ID <> @ID ";

            spDic.Add("@ID", DienstgradID_to_supress, SqlDbType.Int);
            spDic.Add("@DIENSTGRADGRUPPENID", DienstgradGruppenID, SqlDbType.Int);
            spDic.Add("@RANGHOEHE", Ranghoehe, SqlDbType.Int);

            DataTable dt = dal.getDataTable(sqlStatement, spDic);

            // Any matching row counts, so two or more duplicates give the same true as one.
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same check without excluding any ID, for a rank that has no ID of its own yet. It
        /// returns true as soon as any rank in the group has this Ranghoehe.
        /// </summary>
        public bool check_DienstgradGruppe_OnExistingRanghoehe(int DienstgradGruppenID, int Ranghoehe)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                                          new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = "Select * from pTBL_DIENSTGRADE where Ranghoehe = @RANGHOEHE AND DienstgradGruppenID = @DIENSTGRADGRUPPENID";

            spDic.Add("@DIENSTGRADGRUPPENID", DienstgradGruppenID, SqlDbType.Int);
            spDic.Add("@RANGHOEHE", Ranghoehe, SqlDbType.Int);

            DataTable dt = dal.getDataTable(sqlStatement, spDic);

            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sucht die für den Dienstgrad zuständige Dienstgradgruppe
        /// </summary>
        /// <param name="dienstgradID">ID des Dienstgrades</param>
        /// <returns>Dienstgradgruppe</returns>
        public Dienstgradgruppe getDienstgradGruppeBydienstgradID(int dienstgradID)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                                          new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = "Select DienstgradGruppenId from pTBL_DIENSTGRADE where ID = @ID";

            spDic.Add("@ID", dienstgradID, SqlDbType.Int);


            // If the scalar comes back null, Convert.ToInt32 yields 0, and the lookup continues
            // with group ID 0.
            int dienstgradgruppenID = Convert.ToInt32(dal.getScalar(sqlStatement, spDic));

            Dienstgradgruppe dienstgradGruppe = getDienstgradGruppe(dienstgradgruppenID);

            return dienstgradGruppe;
        }

        /// <summary>
        /// Lade die Dienstgradgruppen aus der Datenbank
        /// </summary>
        public DienstgradgruppeDictionary getDienstgradGruppen()
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                                          new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = "SELECT ID, Gruppenname FROM pTBL_dienstgradgruppen ORDER BY Gruppenname";
            DataTable tblDienstgradGruppen = dal.getDataTable(sqlStatement, spDic);

            DienstgradgruppeDictionary dgGruppen = new DienstgradgruppeDictionary();
            foreach (DataRow rowDGruppe in tblDienstgradGruppen.Rows)
            {
                DienstgradDictionary dienstgrade = getDienstgrade_by_DienstgradgruppenID(Convert.ToInt32(rowDGruppe["ID"].ToString()));

                Dienstgradgruppe DGruppe = new Dienstgradgruppe(Convert.ToInt32(rowDGruppe["ID"]),
                    rowDGruppe["Gruppenname"].ToString(), dienstgrade);
                DGruppe.Bezeichnung = rowDGruppe["Gruppenname"].ToString();

                dgGruppen.Add(DGruppe.ID, DGruppe);
            }
            return dgGruppen;
        }

        /// <summary>
        /// Lade die Dienstgradgruppen aus der Datenbank
        /// </summary>
        public DataTable getDienstgradGruppenDatatable()
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                                          new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = "SELECT ID, Gruppenname FROM pTBL_dienstgradgruppen ORDER BY Gruppenname";
            DataTable dt = dal.getDataTable(sqlStatement, spDic);
            return dt;
        }

        /// <summary>
        /// Loads one group by ID together with its ranks, or returns null when no row matches.
        /// </summary>
        public Dienstgradgruppe getDienstgradGruppe(int dienstgradGruppenID)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                                          new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = "SELECT ID, Gruppenname FROM pTBL_dienstgradgruppen where ID = @ID";

            spDic.Add("@ID", dienstgradGruppenID, SqlDbType.Int);

            DataTable tblDienstgradGruppe = dal.getDataTable(sqlStatement, spDic);

            if (tblDienstgradGruppe.Rows.Count > 0)
            {
                DataRow rowDGruppe = tblDienstgradGruppe.Rows[0];

                DienstgradDictionary dienstgrade = getDienstgrade_by_DienstgradgruppenID(Convert.ToInt32(rowDGruppe["ID"].ToString()));

                Dienstgradgruppe DGruppe = new Dienstgradgruppe(Convert.ToInt32(rowDGruppe["ID"]),
                rowDGruppe["Gruppenname"].ToString(), dienstgrade);

                return DGruppe;
            }
            else
                return null;
        }

     /// <summary>
        /// Versucht den Timestamp der Dienstgrade zu lesen
        /// </summary>
        public string GetDienstgradeTimeStamp()
        {
            DataAccessParameterCollection dbParams = new DataAccessParameterCollection();

            string sqlStatement = "SELECT TOP 1 LastChanged FROM pTBL_Dienstgrade ORDER BY LastChanged DESC";

            object result = dal.getScalarObject(sqlStatement, dbParams);

            if (result == null)
                return "";
            else
            {
                // Needs at least eight bytes, exactly as in GetDienstgradgruppenTimeStamp.
                byte[] ts = (byte[])result;
                return ts[0].ToString() + ts[1].ToString() + ts[2].ToString() + ts[3].ToString() + ts[4].ToString() + ts[5].ToString() + ts[6].ToString() + ts[7].ToString();
            }
        }

        /// <summary>
        /// Returns the person's rank assignments joined to the rank master data: both gendered
        /// names, Ranghoehe and group ID. Assignment dates are not included.
        /// </summary>
        public System.Data.DataTable GetDienstgrade_for_Personal_as_Datatable(int PersonalID)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic=
                new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = @"SELECT dbo.pTBL_DIENSTGRADE.ID, dbo.pTBL_DIENSTGRADE.Bezeichnung_M, dbo.pTBL_DIENSTGRADE.Bezeichnung_F,dbo.pTBL_DIENSTGRADE.Ranghoehe, pTBL_DIENSTGRADE.DienstgradGruppenID " +
                "FROM dbo.pTBL_PERSONAL_DIENSTGRADE" +
                " INNER JOIN dbo.pTBL_DIENSTGRADE ON dbo.pTBL_PERSONAL_DIENSTGRADE.DienstgradID = dbo.pTBL_DIENSTGRADE.ID " +
                "WHERE (dbo.pTBL_PERSONAL_DIENSTGRADE.PersonalID = @PersonalID)";

            spDic.Add("@PersonalID", PersonalID, SqlDbType.Int);

            DataTable dtDienstgrade = dal.getDataTable(sqlStatement, spDic);

            return dtDienstgrade;
        }

        /// <summary>
        /// Returns the first assignment row matching person, rank and group, or null. When several
        /// rows match, which one comes first is not fixed, because the query has no ORDER BY.
        /// </summary>
        public System.Data.DataRow getDienstgrade_ByPersonal(int pPersonalID, int pDienstgradGruppeID, int pDienstgradeID)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic =
                new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = "SELECT ID, PersonalID, DienstgradID, DienstgradGruppenID, ZugewiesenVon, ZugewiesenBis " +
                " FROM dbo.pTBL_PERSONAL_DIENSTGRADE " +
                "WHERE     (PersonalID = @PersonalID) AND (DienstgradID = @DienstgradeID) AND (DienstgradGruppenID = @DienstgradgruppeID)";

            spDic.Add("@PersonalID", pPersonalID, SqlDbType.Int);
            spDic.Add("@DienstgradeID", pDienstgradeID, SqlDbType.Int);
            spDic.Add("@DienstgradgruppeID", pDienstgradGruppeID, SqlDbType.Int);

            DataTable dtDienstgrade = dal.getDataTable(sqlStatement, spDic);

            if (dtDienstgrade.Rows.Count > 0)
            {
                return dtDienstgrade.Rows[0];
            }

            return null;
        }

        /// <summary>
        /// Turns the person's rank rows into Dienstgrad objects keyed by rank ID.
        /// </summary>
        public DienstgradDictionary GetDienstgrade_for_Personal(int PersonalID)
        {
            ZenraVo.DAL.DataAccessParameterCollection spDic=
                new ZenraVo.DAL.DataAccessParameterCollection();
            
            DataTable dtDienstgrade = GetDienstgrade_for_Personal_as_Datatable(PersonalID);
            DienstgradDictionary dienstgrade = new DienstgradDictionary();

            foreach (DataRow rowDienstgrad in dtDienstgrade.Rows)
            {
                // Ranghoehe and DienstgradGruppenID are converted through their text form, so a
                // DBNull value (text "") throws a FormatException.
                Dienstgrad dg = new Dienstgrad(Convert.ToInt32(rowDienstgrad["ID"]),
                    rowDienstgrad["Bezeichnung_M"].ToString(), rowDienstgrad["Bezeichnung_F"].ToString(),
                    Convert.ToInt32(rowDienstgrad["Ranghoehe"].ToString()),
                    Convert.ToInt32(rowDienstgrad["DienstgradGruppenID"].ToString()));
                dg.Bezeichnung_M = rowDienstgrad["Bezeichnung_M"].ToString();
                dg.Bezeichnung_F = rowDienstgrad["Bezeichnung_F"].ToString();
                
                dienstgrade.Add(dg.ID, dg);
            }

            return dienstgrade;
        }

        /// <summary>
        /// Lists the ranks of a group that the person can still be given, ordered by Ranghoehe.
        /// Ranks the person holds open-ended or beyond today are removed from the list. The columns
        /// are then reduced to ID, Bezeichnung and DienstgradgruppenID according to gender.
        /// </summary>
        public DataTable getExtra_Dienstgrade(Personal Personal, int DienstgradgruppenID)
        {
            DataAccessParameterCollection dbParams = new DataAccessParameterCollection();

            string sqlStatement = "SELECT ID, Bezeichnung_M, Bezeichnung_F FROM pTBL_DIENSTGRADE where DienstgradgruppenID = @DGID ORDER BY pTBL_DIENSTGRADE.Ranghoehe ";

            dbParams.Add("DGID", DienstgradgruppenID, SqlDbType.Int);

            DataTable dtDienstgrade = dal.getDataTable(sqlStatement, dbParams);

            // A group with no ranks returns a new DataTable with no columns at all, not the
            // renamed TBL_DIENSTGRADE shape. Callers must allow for both.
            if (dtDienstgrade.Rows.Count > 0)
            {

                string statement = "SELECT pTBL_DIENSTGRADE.ID, pTBL_DIENSTGRADE.Bezeichnung_M, pTBL_DIENSTGRADE.Bezeichnung_F, pTBL_DIENSTGRADE.DienstgradgruppenID," +
                    " pTBL_PERSONAL_DIENSTGRADE.PersonalID, pTBL_PERSONAL_DIENSTGRADE.ZugewiesenBis" +
                    " FROM pTBL_DIENSTGRADE INNER JOIN pTBL_PERSONAL_DIENSTGRADE ON pTBL_DIENSTGRADE.ID = pTBL_PERSONAL_DIENSTGRADE.DienstgradID" +
                    " WHERE ( pTBL_DIENSTGRADE.DienstgradgruppenID = @DienstgradgruppenID) AND ( pTBL_PERSONAL_DIENSTGRADE.PersonalID = @PersonalID)" +
                    " ORDER BY pTBL_DIENSTGRADE.Ranghoehe";                
                    
                // The second query reuses the same parameter collection, so it also still carries
                // the DGID entry from the first query.
                dbParams.Add("@PersonalID", Personal.ID, SqlDbType.Int);
                dbParams.Add("@DienstgradgruppenID", DienstgradgruppenID, SqlDbType.Int);

                DataTable AktiveDienstgrade = dal.getDataTable(statement, dbParams);

                        if(AktiveDienstgrade.Rows.Count > 0)                        
                        { 
                            foreach(DataRow neu in AktiveDienstgrade.Rows)
                            {
                                if (neu["zugewiesenBis"] != System.DBNull.Value)
                                {
                                    // An assignment blocks the rank only while its end lies after
                                    // today. For example, if today is the 10th, an end on the 11th
                                    // removes the rank, while an end on the 10th or earlier leaves
                                    // it selectable. The date is parsed back from text in the
                                    // current culture.
                                    if (Convert.ToDateTime(neu["zugewiesenBis"].ToString()) > DateTime.Today)
                                    {
                                        // The filter string is built from the integer ID, so no
                                        // quoting is needed. A rank held in two rows is removed
                                        // once; the second row finds nothing.
                                        DataRow deleteRow = dtDienstgrade.Select("ID =" + neu["ID"].ToString()).FirstOrDefault();
                                        if (deleteRow != null)
                                            dtDienstgrade.Rows.Remove(deleteRow);
                                    }
                                }
                                else
                                {
                                        // A NULL ZugewiesenBis counts as an open-ended assignment,
                                        // so the rank is always removed from the selectable list.
                                        DataRow deleteRow = dtDienstgrade.Select("ID =" + neu["ID"].ToString()).FirstOrDefault();
                                        if (deleteRow != null)
                                            dtDienstgrade.Rows.Remove(deleteRow);
                                }                                
                            }                        
                        }
            }
            else
                return new DataTable();
           
            // The filtered table is copied before renaming, so the column changes below apply only
            // to the returned table.
            DataTable dts = dtDienstgrade.Copy();
            dts.TableName = "TBL_DIENSTGRADE";

            // Only the exact text "männlich" selects the masculine name. Any other value,
            // including null, gets the feminine name.
            if (Personal.Geschlecht == "männlich")
            {
                dts.Columns.Remove("Bezeichnung_F");
                dts.Columns["Bezeichnung_M"].ColumnName = "Bezeichnung";
            }
            else
            {
                dts.Columns.Remove("Bezeichnung_M");
                dts.Columns["Bezeichnung_F"].ColumnName = "Bezeichnung";
            }
            return dts;
        }
        
        /// <summary>
        /// Returns all of the person's assignments within one group, with the From and To dates, as
        /// a table whose single name column is chosen by gender. The rows are in no fixed order.
        /// </summary>
        public DataTable get_Dienstgrade_ByPersonal_AND_Dienstgradgruppe(Personal Personal, int DienstgradgruppenID)
        {
            DataAccessParameterCollection dbParams = new DataAccessParameterCollection();

            string statement =
                "SELECT pTBL_DIENSTGRADE.ID, pTBL_DIENSTGRADE.Bezeichnung_M, pTBL_DIENSTGRADE.Bezeichnung_F, dbo.pTBL_PERSONAL_DIENSTGRADE.ZugewiesenVon, dbo.pTBL_PERSONAL_DIENSTGRADE.ZugewiesenBis "
                + "FROM pTBL_PERSONAL_DIENSTGRADE INNER JOIN "
                + "pTBL_DIENSTGRADE ON pTBL_PERSONAL_DIENSTGRADE.DienstgradID = pTBL_DIENSTGRADE.ID "
                + "WHERE (pTBL_PERSONAL_DIENSTGRADE.PersonalID = @PERSONALID) AND (pTBL_DIENSTGRADE.DienstgradgruppenID = @DIENSTGRADGRUPPENID)";
                    
            dbParams.Add("@PersonalID", Personal.ID, SqlDbType.Int);
            dbParams.Add("@DIENSTGRADGRUPPENID", DienstgradgruppenID, SqlDbType.Int);

            DataTable dtDienstgrade = dal.getDataTable(statement, dbParams);         

            // Same gender projection as in getExtra_Dienstgrade. A person with no assignments gets
            // an empty table that still has the renamed columns.
            DataTable dts = dtDienstgrade.Copy();
            dts.TableName = "TBL_DIENSTGRADE";

            if (Personal.Geschlecht == "männlich")
            {
                dts.Columns.Remove("Bezeichnung_F");
                dts.Columns["Bezeichnung_M"].ColumnName = "Bezeichnung";
            }
            else
            {
                dts.Columns.Remove("Bezeichnung_M");
                dts.Columns["Bezeichnung_F"].ColumnName = "Bezeichnung";
            }
            return dts;
        }

         /// <summary>
         /// Picks the person's assignment in the group with the latest ZugewiesenVon and returns it
         /// after the gender projection, or null when there is none.
         /// </summary>
         public DataRow get_DienstgradByPersonalAndDienstgradgruppe_latest(Personal Personal, int DienstgradgruppenID)
        {
            DataAccessParameterCollection dbParams = new DataAccessParameterCollection();


            // In SQL Server, NULL sorts lowest, so with DESC a row with NULL ZugewiesenVon is
            // picked only when no dated row exists.
            string statement =
                                   "SELECT TOP 1 pTBL_DIENSTGRADE.ID, pTBL_DIENSTGRADE.Bezeichnung_M, pTBL_DIENSTGRADE.Bezeichnung_F, dbo.pTBL_PERSONAL_DIENSTGRADE.ZugewiesenVon, dbo.pTBL_PERSONAL_DIENSTGRADE.ZugewiesenBis "
                                   + "FROM pTBL_PERSONAL_DIENSTGRADE INNER JOIN "
                                   + "pTBL_DIENSTGRADE ON pTBL_PERSONAL_DIENSTGRADE.DienstgradID = pTBL_DIENSTGRADE.ID "
                                   + "WHERE (pTBL_PERSONAL_DIENSTGRADE.PersonalID = @PERSONALID) AND (pTBL_DIENSTGRADE.DienstgradgruppenID = @DIENSTGRADGRUPPENID) order by dbo.pTBL_PERSONAL_DIENSTGRADE.ZugewiesenVon desc";

            dbParams.Add("@PersonalID", Personal.ID, SqlDbType.Int);
            dbParams.Add("@DIENSTGRADGRUPPENID", DienstgradgruppenID, SqlDbType.Int);

            DataTable dtDienstgrade = dal.getDataTable(statement, dbParams);

            DataTable dts = dtDienstgrade.Copy();
            dts.TableName = "TBL_DIENSTGRADE";

            if (Personal.Geschlecht == "männlich")
            {
                dts.Columns.Remove("Bezeichnung_F");
                dts.Columns["Bezeichnung_M"].ColumnName = "Bezeichnung";
            }
            else
            {
                dts.Columns.Remove("Bezeichnung_M");
                dts.Columns["Bezeichnung_F"].ColumnName = "Bezeichnung";
            }

            // The returned row belongs to the copied table, so its name column is Bezeichnung, not
            // Bezeichnung_M or Bezeichnung_F.
            if (dts.Rows.Count > 0) 
                return dts.Rows[0];
            else 
                return null;
    
        }
     
        /// <summary>
        /// Inserts a rank through the stored procedure hudiv_addDienstgrad and reloads it. The
        /// procedure's return value must convert to the new integer ID, because that ID is what
        /// GetDienstgrad loads.
        /// </summary>
        public Dienstgrad addDienstgrad(int DienstgradGruppenID, string Bezeichnung_M, string Bezeichnung_F, int Ranghoehe)
        {
            DataAccessParameterCollection dbParams = new DataAccessParameterCollection();

            string sqlStatement = "hudiv_addDienstgrad";


            dbParams.Add("@DienstgradgruppenID", DienstgradGruppenID, SqlDbType.Int);
            dbParams.Add("@BEZEICHNUNG_M", Bezeichnung_M, SqlDbType.VarChar);
            dbParams.Add("@BEZEICHNUNG_F", Bezeichnung_F, SqlDbType.VarChar);
            dbParams.Add("@Ranghoehe", Ranghoehe, SqlDbType.Int);

            // The result is converted through ToString, so a null result throws before
            // GetDienstgrad is called.
            int newID = Convert.ToInt32(dal.excecuteStoredProcedure(sqlStatement, dbParams).ToString());
            Dienstgrad dg = GetDienstgrad(newID);

            return dg;
        }

        /// <summary>
        /// Sets ZugewiesenBis on every assignment row matching person, rank and group, then returns
        /// the rank's master record, not the updated assignment.
        /// </summary>
        public Dienstgrad UpdatedienstgradDatum(int pPersonalID, int pDienstgradGruppeID, int pDienstgradeID, DateTime pZugewiesenBis)
        {
            DataAccessParameterCollection dbParams = new DataAccessParameterCollection();

            // The WHERE clause does not use the assignment's own ID, so if the same triple is
            // stored more than once, all of those rows get the new date.
            string sqlStatement = " Update dbo.pTBL_PERSONAL_DIENSTGRADE set ZugewiesenBis = @ZugewiesenBis " +
                " FROM dbo.pTBL_PERSONAL_DIENSTGRADE WHERE" +
                "     (PersonalID = @PersonalID) AND (DienstgradID = @DienstgradeID) AND (DienstgradGruppenID = @DienstgradgruppeID)";
                        
            dbParams.Add("@PersonalID", pPersonalID, SqlDbType.Int);
            dbParams.Add("@DienstgradeID", pDienstgradeID, SqlDbType.Int);
            dbParams.Add("@DienstgradgruppeID", pDienstgradGruppeID, SqlDbType.VarChar);

            dbParams.Add("@ZugewiesenBis", pZugewiesenBis, SqlDbType.DateTime);
            
            
            dal.sendStatement(sqlStatement, dbParams);

            Dienstgrad dg = GetDienstgrad(pDienstgradeID);

            return dg;
        }

        /// <summary>
        /// Sets both dates on the matching assignment rows. A null pZugewiesenBis is written as
        /// DBNull, which makes the assignment open-ended, and getExtra_Dienstgrade then treats the
        /// rank as always held.
        /// </summary>
        public Dienstgrad UpdatedienstgradDatum(int pPersonalID, int pDienstgradGruppeID, int pDienstgradeID, object pZugewiesenVon, object pZugewiesenBis)
        {
            DataAccessParameterCollection dbParams = new DataAccessParameterCollection();

            string sqlStatement = " Update dbo.pTBL_PERSONAL_DIENSTGRADE set ZugewiesenVon = @ZugewiesenVon, ZugewiesenBis = @ZugewiesenBis " +
                " FROM dbo.pTBL_PERSONAL_DIENSTGRADE WHERE" +
                "     (PersonalID = @PersonalID) AND (DienstgradID = @DienstgradeID) AND (DienstgradGruppenID = @DienstgradgruppeID)";

            dbParams.Add("@PersonalID", pPersonalID, SqlDbType.Int);
            dbParams.Add("@DienstgradeID", pDienstgradeID, SqlDbType.Int);
            dbParams.Add("@DienstgradgruppeID", pDienstgradGruppeID, SqlDbType.VarChar);
            // pZugewiesenVon goes through Convert.ToDateTime, so it must be a DateTime or a value
            // that converts to one.
            dbParams.Add("@ZugewiesenVon",Convert.ToDateTime(pZugewiesenVon), SqlDbType.DateTime);

            if (pZugewiesenBis != null)
            {
                dbParams.Add("@ZugewiesenBis", pZugewiesenBis, SqlDbType.DateTime);
            }
            else
            {
                dbParams.Add("@ZugewiesenBis", System.DBNull.Value, SqlDbType.DateTime);
            }



            dal.sendStatement(sqlStatement, dbParams);

            Dienstgrad dg = GetDienstgrad(pDienstgradeID);

            return dg;
        }

        /// <summary>
        /// Overwrites group, both names and Ranghoehe of one rank, then reloads it. Nothing here
        /// checks that Ranghoehe is unique; check_DienstgradGruppe_OnExistingRanghoehe has to be
        /// called beforehand for that.
        /// </summary>
        public Dienstgrad updatedienstgrad(int DienstgradID, int DienstgradGruppenID, string Bezeichnung_M, string Bezeichnung_F, int Ranghoehe)
        {
            DataAccessParameterCollection dbParams = new DataAccessParameterCollection();

            string sqlStatement = "Update pTBL_DIENSTGRADE set DienstgradGruppenID = @DIENSTGRADGRUPPENID, Bezeichnung_M = @BEZEICHNUNG_M, Bezeichnung_F = @BEZEICHNUNG_F," +
                " Ranghoehe = @RANGHOEHE where ID = @ID";

            dbParams.Add("@ID", DienstgradID, SqlDbType.Int);
            dbParams.Add("@DienstgradgruppenID", DienstgradGruppenID, SqlDbType.Int);
            dbParams.Add("@BEZEICHNUNG_M", Bezeichnung_M, SqlDbType.VarChar);
            dbParams.Add("@BEZEICHNUNG_F", Bezeichnung_F, SqlDbType.VarChar);
            dbParams.Add("@Ranghoehe", Ranghoehe, SqlDbType.Int);

            dal.sendStatement(sqlStatement, dbParams);

            Dienstgrad lz = GetDienstgrad(DienstgradID);

            return lz;
        }

        /// <summary>
        /// Deletes only the rank master row by ID. Whatever happens to the rows in
        /// pTBL_PERSONAL_DIENSTGRADE that point at it is decided by the database, not here.
        /// </summary>
        public void deleteDienstgrad(int DienstgradID)
        {
            DataAccessParameterCollection dbParams = new DataAccessParameterCollection();

            string sqlStatement = "Delete from pTBL_DIENSTGRADE where ID = @ID";

            dbParams.Add("@ID", DienstgradID, SqlDbType.Int);

            dal.sendStatement(sqlStatement, dbParams);
        }



    }
}
