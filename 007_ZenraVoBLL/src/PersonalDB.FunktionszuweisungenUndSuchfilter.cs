/*
 * Reads and writes the database side of duties (Funktion) on posts (Planstelle). It links a duty
 * to a post, assigns persons to such a post-duty link for a period, loads and saves duty
 * definitions with their required courses and qualifications, and turns search filters into
 * comma-separated ID lists. The methods that handle assignments first resolve the ID of the
 * pTBL_PLANSTELLEN_FUNKTIONEN row for the post and duty, because rows in pTBL_PERSONAL_FUNKTIONEN
 * refer to that ID and not to post or duty directly. All database access goes through the shared
 * dal field, with a parameter collection built inside each method. Add_Funktion_ToPersonal uses
 * getPersonal_forFunktion_Zeitraum_previous to end the previous holder's period, and addFunktion
 * and updateFunktion return the duty re-read through getFunktion.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace ZenraVo.BLL
{
    public partial class PersonalDB
    {
        #region Zuweisungen

        /// <summary>
        /// Returns the row of the person who holds the duty on the post right now, with PersonalID,
        /// ZugewiesenVon, ZugewiesenBis, Bemerkungen and a Name column, or null when nobody holds
        /// it at this moment.
        /// </summary>
        public DataRow getPersonal_forFunktion_Aktuellzugewiesen(int FunktionsID, int PlanstellenID)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            String sqlString = "Select ID from pTBL_PLANSTELLEN_FUNKTIONEN where PlanstellenID = @PlanstellenID AND FunktionsID = @FunktionsID";
            paramCollection.Add("@PlanstellenID", PlanstellenID, SqlDbType.Int);
            paramCollection.Add("@FunktionsID", FunktionsID, SqlDbType.Int);
            // The ID of the post-duty link row is the key that pTBL_PERSONAL_FUNKTIONEN uses, so
            // the assignment query below filters on it instead of on post and duty.
            int PlanstellenFunktionsID = Convert.ToInt32(dal.getScalar(sqlString, paramCollection));

            // A row counts as current when it started at or before now and either has no end or
            // ends after now, so a period ending exactly now is already over. Name is built as
            // surname, " , " and first name.
            string sqlString2 = "SELECT pTBL_PERSONAL_FUNKTIONEN.PersonalID, pTBL_PERSONAL_FUNKTIONEN.ZugewiesenVon, pTBL_PERSONAL_FUNKTIONEN.ZugewiesenBis, "+
                " pTBL_PERSONAL_FUNKTIONEN.Bemerkungen, TBL_PERSONAL.Nachname + ' , ' + TBL_PERSONAL.Vorname AS Name "+
                " FROM dbo.pTBL_PERSONAL_FUNKTIONEN INNER JOIN "+
                " TBL_PERSONAL ON dbo.pTBL_PERSONAL_FUNKTIONEN.PersonalID = TBL_PERSONAL.ID" +
                " where pTBL_PERSONAL_FUNKTIONEN.PlanstellenFunktionsID = @PlanstellenFunktionsID AND (pTBL_PERSONAL_FUNKTIONEN.ZugewiesenBis is NULL OR pTBL_PERSONAL_FUNKTIONEN.ZugewiesenBis > @Heute )" +
                " AND (pTBL_PERSONAL_FUNKTIONEN.ZugewiesenVon <= @Heute)";

            paramCollection.Add("@PlanstellenFunktionsID", PlanstellenFunktionsID, SqlDbType.Int);
            // @Heute is read once from the local clock, so both date tests in the query compare
            // against the same instant.
            paramCollection.Add("@Heute", System.DateTime.Now, SqlDbType.DateTime);

            DataTable dt = dal.getDataTable(sqlString2, paramCollection);

            if (dt.Rows.Count > 0)
            {
                DataRow pTempDataRow = null;

                // An open-ended assignment beats any assignment with an end date, and the first
                // such row in result order is taken.
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["ZugewiesenBis"] == System.DBNull.Value)
                    {
                        pTempDataRow = dr; break; //zugewiesen ohne Enddatum ist immer zugewiesen
                    }
                }

                // Without an open-ended row, the row that ends soonest is chosen. With rows ending
                // in 10 days and in 3 days, the loop keeps the 3-day row. On a tie the earlier row
                // stays, because the comparison is strict.
                if (pTempDataRow == null) //noch kein aktuellzugewiesenes Objekt gefunden
                {
                    pTempDataRow = dt.Rows[0];

                    foreach (DataRow dr in dt.Rows)
                    {
                        if (Convert.ToDateTime(dr["ZugewiesenBis"]) < Convert.ToDateTime(pTempDataRow["ZugewiesenBis"]))
                        {
                           pTempDataRow = dr;
                        }
                    }
                }


                if (pTempDataRow != null)
                {
                    return pTempDataRow;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // Also reached when the link has assignments but none of them is current.
                return null;
            }
        }

        /// <summary>
        /// Finds the person whose assignment on the post-duty link starts latest before
        /// ZugewiesenVon, whether or not that assignment has already ended, and loads that person
        /// through GetPersonal. Returns null when no earlier start exists.
        /// </summary>
        public Personal getPersonal_forFunktion_Zeitraum_previous(int FunktionsID, int PlanstellenID, DateTime ZugewiesenVon)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            String sqlString = "Select ID from pTBL_PLANSTELLEN_FUNKTIONEN where PlanstellenID = @PlanstellenID AND FunktionsID = @FunktionsID";
            paramCollection.Add("@PlanstellenID", PlanstellenID, SqlDbType.Int);
            paramCollection.Add("@FunktionsID", FunktionsID, SqlDbType.Int);
            int PlanstellenFunktionsID = Convert.ToInt32(dal.getScalar(sqlString, paramCollection));

            // The test is strictly less than, so an assignment starting exactly at ZugewiesenVon
            // is not its own predecessor. TOP 1 with a descending start picks the latest earlier
            // start.
            string sqlString2 = "Select TOP 1 PersonalID from pTBL_Personal_FUNKTIONEN where ZugewiesenVon < @ZugewiesenVon AND PlanstellenFunktionsID = @PlanstellenFunktionsID order by ZugewiesenVon DESC";
            
            paramCollection.Add("@ZugewiesenVon", ZugewiesenVon, SqlDbType.DateTime);
            paramCollection.Add("@PlanstellenFunktionsID", PlanstellenFunktionsID, SqlDbType.Int);
            DataTable dt = dal.getDataTable(sqlString2, paramCollection);

            if (dt.Rows.Count > 0)
            {
                int PersonalID = Convert.ToInt32(dt.Rows[0]["PersonalID"].ToString());
                return GetPersonal(PersonalID);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Links a duty to a post by inserting a pTBL_PLANSTELLEN_FUNKTIONEN row. Persons assigned
        /// later refer to the ID of this row.
        /// </summary>
        public void Add_Funktion_toPlanstelle(int PlanstellenID, int FunktionsID)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            string sqlString2 = "Insert into pTBL_PLANSTELLEN_FUNKTIONEN(PlanstellenID, FunktionsID) VALUES(@PLANSTELLENID, @FUNKTIONSID)";
            paramCollection.Add("@PLANSTELLENID", PlanstellenID, SqlDbType.Int);
            paramCollection.Add("@FUNKTIONSID", FunktionsID, SqlDbType.Int);
            dal.sendStatement(sqlString2, paramCollection);
        }

        /// <summary>
        /// Deletes every link row for this post and duty pair. This statement leaves rows in
        /// pTBL_PERSONAL_FUNKTIONEN that point to the link unchanged.
        /// </summary>
        public void Remove_Funktion_fromPlanstelle(int PlanstellenID, int FunktionsID)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            string sqlString2 = "Delete from pTBL_PLANSTELLEN_FUNKTIONEN where PlanstellenID = @PLANSTELLENID AND FunktionsID = @FUNKTIONSID";
            paramCollection.Add("@PLANSTELLENID", PlanstellenID, SqlDbType.Int);
            paramCollection.Add("@FUNKTIONSID", FunktionsID, SqlDbType.Int);
            dal.sendStatement(sqlString2, paramCollection);
        }

        /// <summary>
        /// Deletes the one assignment period of the person on the post-duty link that is identified
        /// by its start. ZugewiesenVon is compared for equality, so the caller must pass the stored
        /// start with its time part. Other periods of the same person are kept.
        /// </summary>
        public void RemoveFunktion_From_Personal(int FunktionsID, int PlanstellenID, int PersonalID, DateTime ZugewiesenVon)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            string sqlString = "Select ID from pTBL_PLANSTELLEN_FUNKTIONEN where PlanstellenID = @PlanstellenID AND FunktionsID = @FunktionsID";
            paramCollection.Add("@PlanstellenID", PlanstellenID, SqlDbType.Int);
            paramCollection.Add("@FunktionsID", FunktionsID, SqlDbType.Int);
            int PlanstellenFunktionsID = Convert.ToInt32(dal.getScalar(sqlString, paramCollection));

            string sqlString2 = "Delete from pTBL_PERSONAL_FUNKTIONEN where PersonalID = @PersonalID AND PlanstellenFunktionsID = @PLANSTELLENFUNKTIONSID AND ZugewiesenVon = @ZUGEWIESENVON";
            paramCollection.Add("@PERSONALID", PersonalID, SqlDbType.Int);
            paramCollection.Add("@PLANSTELLENFUNKTIONSID", PlanstellenFunktionsID, SqlDbType.Int);
            paramCollection.Add("@ZUGEWIESENVON", ZugewiesenVon, SqlDbType.DateTime);
            dal.sendStatement(sqlString2, paramCollection);

        }

        /// <summary>
        /// Overwrites end and remarks of the one assignment this person has on the post-duty link
        /// that starts exactly at ZugewiesenVon; the start identifies the period, as in
        /// RemoveFunktion_From_Personal, so the person's other periods keep their values.
        /// </summary>
        public void Update_Funktion_ToPersonal(int FunktionsID, int PlanstellenID, int PersonalID, DateTime ZugewiesenVon, DateTime? ZugewiesenBis, String pBemerkungen)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            string sqlString = "Select ID from pTBL_PLANSTELLEN_FUNKTIONEN where PlanstellenID = @PlanstellenID AND FunktionsID = @FunktionsID";
            paramCollection.Add("@PlanstellenID", PlanstellenID, SqlDbType.Int);
            paramCollection.Add("@FunktionsID", FunktionsID, SqlDbType.Int);
            int PlanstellenFunktionsID = Convert.ToInt32(dal.getScalar(sqlString, paramCollection));

            // A fresh collection is used so that the update carries only its own five parameters
            // and none from the lookup above.
            paramCollection = new DAL.DataAccessParameterCollection();
            string sqlString2 = "Update pTBL_PERSONAL_FUNKTIONEN set ZugewiesenVon = @ZugewiesenVon, ZugewiesenBis = @ZugewiesenBis, Bemerkungen = @Bemerkungen where PlanstellenFunktionsID = @PlanstellenFunktionsID AND PersonalID = @PersonalID AND ZugewiesenVon = @ZugewiesenVon";
            paramCollection.Add("@PlanstellenFunktionsID", PlanstellenFunktionsID, SqlDbType.Int);
            paramCollection.Add("@PersonalID", PersonalID, SqlDbType.Int);
            paramCollection.Add("@ZugewiesenVon", ZugewiesenVon, SqlDbType.DateTime);
            // A null end is written as DBNull, which makes the period open-ended again.
            if (ZugewiesenBis.HasValue) paramCollection.Add("@ZugewiesenBis", ZugewiesenBis, SqlDbType.DateTime); else paramCollection.Add("@ZugewiesenBis", System.DBNull.Value, SqlDbType.DateTime);
            paramCollection.Add("@Bemerkungen", pBemerkungen, SqlDbType.VarChar);
            dal.sendStatement(sqlString2, paramCollection);
        }

        /// <summary>
        /// Assigns a person to a duty on a post from ZugewiesenVon, optionally until ZugewiesenBis,
        /// and first ends the period of whoever last held the link before that start. Example: A
        /// holds the link from day 1 with no end and B is added from day 20. A's row then gets
        /// ZugewiesenBis day 20, and B's new row starts on day 20.
        /// </summary>
        public void Add_Funktion_ToPersonal(int FunktionsID, int PlanstellenID, int PersonalID, DateTime ZugewiesenVon, DateTime? ZugewiesenBis, String pBemerkungen)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            string sqlString = "Select ID from pTBL_PLANSTELLEN_FUNKTIONEN where PlanstellenID = @PlanstellenID AND FunktionsID = @FunktionsID";
            paramCollection.Add("@PlanstellenID", PlanstellenID, SqlDbType.Int);
            paramCollection.Add("@FunktionsID", FunktionsID, SqlDbType.Int);
            int PlanstellenFunktionsID = Convert.ToInt32(dal.getScalar(sqlString, paramCollection));

            // The predecessor can be the same person as PersonalID, in which case that person's
            // own earlier period is ended at the new start.
            Personal pOtherPersonal = this.getPersonal_forFunktion_Zeitraum_previous(FunktionsID, PlanstellenID, ZugewiesenVon);
            if (pOtherPersonal != null)
            {
                // Sets the end only on the predecessor's latest row for this link that starts before
                // the new start, so earlier periods of the same person keep their end dates.
                string sqlString2 = "Update pTBL_PERSONAL_FUNKTIONEN set ZugewiesenBis = @ZugewiesenVon where PersonalID = @PersonalID AND PlanstellenFunktionsID = @PlanstellenFunktionsID" +
                    " AND ZugewiesenVon = (Select MAX(ZugewiesenVon) from pTBL_PERSONAL_FUNKTIONEN where PersonalID = @PersonalID AND PlanstellenFunktionsID = @PlanstellenFunktionsID AND ZugewiesenVon < @ZugewiesenVon)";
                paramCollection.Add("@ZugewiesenVon", ZugewiesenVon, SqlDbType.DateTime);
                paramCollection.Add("@PersonalID", pOtherPersonal.ID, SqlDbType.Int);
                paramCollection.Add("@PlanstellenFunktionsID", PlanstellenFunktionsID, SqlDbType.Int);
                dal.sendStatement(sqlString2, paramCollection);
            }
            // The insert runs whether or not a predecessor was found. An open-ended new row is
            // preferred by getPersonal_forFunktion_Aktuellzugewiesen over any dated row.
            String sqlString3 = "Insert INTO pTBL_PERSONAL_FUNKTIONEN (PersonalID, PlanstellenFunktionsID,ZugewiesenVon,ZugewiesenBis, Bemerkungen) VALUES (@PERSONALID,@PLANSTELLENFUNKTIONSID, @ZUGEWIESENVON, @ZUGEWIESENBIS,@BEMERKUNGEN)";
            paramCollection.Add("@PERSONALID", PersonalID, SqlDbType.Int);
            paramCollection.Add("@PLANSTELLENFUNKTIONSID", PlanstellenFunktionsID, SqlDbType.Int);
            paramCollection.Add("@ZUGEWIESENVON", ZugewiesenVon, SqlDbType.DateTime);
            if (ZugewiesenBis.HasValue) 
            {
                paramCollection.Add("@ZUGEWIESENBIS", ZugewiesenBis.Value, SqlDbType.DateTime);
            }
            else
            {
                paramCollection.Add("@ZUGEWIESENBIS", System.DBNull.Value, SqlDbType.DateTime);
            }

            paramCollection.Add("@BEMERKUNGEN", pBemerkungen, SqlDbType.VarChar);
            dal.sendStatement(sqlString3, paramCollection);
            
            }
        #endregion

        #region Funktionen

        /// <summary>
        /// Loads one duty by ID together with its qualifications and courses, or returns null when
        /// no row has that ID.
        /// </summary>
        public Funktion getFunktion(int FunktionsID)
        {
            DataTable dtFunktionen = null;
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            string sqlString = "SELECT ID,Funktionsbezeichnung, Bezeichnung_m, Bezeichnung_f, Beschreibung FROM dbo.pTBL_FUNKTIONEN" +
                " where ID = @FunktionsID";
            paramCollection.Add("@FunktionsID", FunktionsID, SqlDbType.Int);
            dtFunktionen = dal.getDataTable(sqlString, paramCollection);
            Funktion pFunktion = null;
            // Called on every lookup, even when the query found no row.
            fillDataTables();
            if (dtFunktionen.Rows.Count > 0)
            {
                DataRow dr = dtFunktionen.Rows[0];

                QualifikationsDictionary pQualifikationen = this.getQualifikationenforFunktion(Convert.ToInt32(dr["ID"].ToString()));
                LehrgangDictionary pLehrgaenge = this.GetLehrgaenge_forFunktion(Convert.ToInt32(dr["ID"].ToString()));

                // The constructor takes Beschreibung before Bezeichnung_m and Bezeichnung_f, which
                // differs from the column order in the query. ToString turns a DBNull column into
                // an empty string.
                pFunktion = new Funktion(Convert.ToInt32(dr["ID"].ToString()), dr["Funktionsbezeichnung"].ToString(), dr["Beschreibung"].ToString(),dr["Bezeichnung_m"].ToString(),
                    dr["Bezeichnung_f"].ToString(),pQualifikationen,pLehrgaenge);
                }

            return pFunktion;
        }

        /// <summary>
        /// Saves all fields of a duty and replaces its course and qualification links with the
        /// given dictionaries, then returns the duty freshly read. Passing an empty dictionary
        /// leaves the duty with no links of that kind.
        /// </summary>
        public Funktion updateFunktion(int FunktionsID, String pFunktionsbezeichnung, String pBezeichnung_m,String pBezeichnung_f, String pBeschreibung, int pDienstgradGruppenID, int pMinRanghoehe, LehrgangDictionary notwendigeLehrgaenge,  QualifikationsDictionary notwendigeQualifikationen)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            paramCollection.Add("@ID", FunktionsID, SqlDbType.Int);
            paramCollection.Add("@FUNKTIONSBEZEICHNUNG", pFunktionsbezeichnung, SqlDbType.VarChar);
            paramCollection.Add("@BEZEICHNUNG_M", pBezeichnung_m, SqlDbType.VarChar);
            paramCollection.Add("@BEZEICHNUNG_F",pBezeichnung_f, SqlDbType.VarChar);
            paramCollection.Add("@BESCHREIBUNG", pBeschreibung, SqlDbType.VarChar);
            paramCollection.Add("@DienstgradGruppenID", pDienstgradGruppenID, SqlDbType.Int);
            paramCollection.Add("@MINRANGHOEHE", pMinRanghoehe, SqlDbType.Int);

            //Funktion aktualisieren
            String sqlString1 = "Update pTBL_FUNKTIONEN set Funktionsbezeichnung = @FUNKTIONSBEZEICHNUNG, Bezeichnung_m = @BEZEICHNUNG_M, Bezeichnung_f = @BEZEICHNUNG_F, Beschreibung = @BESCHREIBUNG, DienstgradGruppenID = @DienstgradGruppenID, MinRanghoehe = @MINRANGHOEHE where ID = @ID";
            dal.sendStatement(sqlString1, paramCollection);
            
            //erstmal alle Referenzen auf Lehrgänge löschen
            String sqlString2 = "Delete from pTBL_FUNKTIONEN_LEHRGAENGE where FUNKTIONSID = @FUNKTIONSID";
            paramCollection.Add("@FUNKTIONSID", FunktionsID, SqlDbType.Int);
            // Because the code deletes first and then inserts, any link not in
            // notwendigeLehrgaenge is gone after the call. Each entry in the dictionary is
            // inserted again, one statement per entry.
            dal.sendStatement(sqlString2, paramCollection);

            //Referenzen auf Lehrgänge wieder neu anlegen
            foreach (Lehrgang pLehrgang in notwendigeLehrgaenge.Values)
            {
                string sqlString2_2 = "Insert INTO pTBL_FUNKTIONEN_LEHRGAENGE (FUNKTIONSID,LEHRGANGSID) VALUES (@FUNKTIONSID,@LEHRGANGSID)";
                paramCollection.Add("@FUNKTIONSID", FunktionsID, SqlDbType.Int);
                paramCollection.Add("@LEHRGANGSID", pLehrgang.ID, SqlDbType.Int);
                dal.sendStatement(sqlString2_2, paramCollection);
            }
            //erstmal alle Referenzen auf Qualifikationen löschen
            String sqlString3 = "Delete from pTBL_FUNKTIONEN_QUALIFIKATIONEN where FUNKTIONSID = @FUNKTIONSID";
            paramCollection.Add("@FUNKTIONSID", FunktionsID, SqlDbType.Int);
            dal.sendStatement(sqlString3, paramCollection);
            
            //Referenzen auf Qualifikationen wieder neu anlegen
            foreach (Qualifikation pQualifikation in notwendigeQualifikationen.Values)
            {
                string sqlString3_2 = "Insert INTO pTBL_FUNKTIONEN_QUALIFIKATIONEN (FUNKTIONSID,QUALIFIKATIONSID) VALUES (@FUNKTIONSID,@QUALIFIKATIONSID)";
                paramCollection.Add("@FUNKTIONSID", FunktionsID, SqlDbType.Int);
                paramCollection.Add("@QUALIFIKATIONSID", pQualifikation.ID, SqlDbType.Int);
                dal.sendStatement(sqlString3_2, paramCollection);
            }

            
            // The result comes from getFunktion, whose query does not read DienstgradGruppenID or
            // MinRanghoehe, so these two saved values are not part of the returned object.
            return this.getFunktion(FunktionsID);
        }

        /// <summary>
        /// Creates a duty through the stored procedure hudiv_addFunktion and takes its result as
        /// the new ID. It then inserts one course link and one qualification link per dictionary
        /// entry and returns the duty read back by that ID.
        /// </summary>
        public Funktion addFunktion(String pFunktionsbezeichnung, String pBezeichnung_m, String pBezeichnung_f, string pBeschreibung, int pDienstgradGruppenID, int pMinRanghoehe, LehrgangDictionary notwendigeLehrgaenge, QualifikationsDictionary notwendigeQualifikationen)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            paramCollection.Add("@FUNKTIONSBEZEICHNUNG", pFunktionsbezeichnung, SqlDbType.VarChar);
            paramCollection.Add("@BEZEICHNUNG_M", pBezeichnung_m, SqlDbType.VarChar);
            paramCollection.Add("@BEZEICHNUNG_F", pBezeichnung_f, SqlDbType.VarChar);
            paramCollection.Add("@BESCHREIBUNG", pBeschreibung, SqlDbType.VarChar);
            paramCollection.Add("@DienstgradGruppenID", pDienstgradGruppenID, SqlDbType.Int);
            paramCollection.Add("@MINRANGHOEHE", pMinRanghoehe, SqlDbType.Int);
           

            // The result goes through ToString and Convert.ToInt32, so its text must be an
            // integer, otherwise the conversion throws before any link is written.
            int newID = Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_addFunktion", paramCollection).ToString());
            
            foreach (Lehrgang pLehrgang in notwendigeLehrgaenge.Values)
            {
                string sqlString3_2 = "Insert into pTBL_FUNKTIONEN_LEHRGAENGE (FunktionsID, LehrgangsID) VALUES (@FUNKTIONSID,@LEHRGANGSID)";
                paramCollection.Add("@FUNKTIONSID", newID, SqlDbType.Int);
                paramCollection.Add("@LEHRGANGSID", pLehrgang.ID, SqlDbType.Int);
                dal.sendStatement(sqlString3_2, paramCollection);
            }
            
            foreach (Qualifikation pQualifikation in notwendigeQualifikationen.Values)
            {
                string sqlString3_2 = "Insert into pTBL_FUNKTIONEN_QUALIFIKATIONEN (FunktionsID, QualifikationsID) VALUES (@FUNKTIONSID,@QUALIFIKATIONSID)";
                paramCollection.Add("@FUNKTIONSID", newID, SqlDbType.Int);
                paramCollection.Add("@QUALIFIKATIONSID", pQualifikation.ID, SqlDbType.Int);
                dal.sendStatement(sqlString3_2, paramCollection);            
            }
           // Reading back by ID means the returned qualifications and courses come from the stored
           // link rows, not from the dictionaries passed in.
           Funktion pFunktion = this.getFunktion(newID);
           return pFunktion;
        }

        /// <summary>
        /// Works like the ID lookup but matches Funktionsbezeichnung exactly. When several duties
        /// share the name, only the first returned row is used.
        /// </summary>
        public Funktion getFunktion(String FunktionsBezeichnung)
        {
            DataTable dtFunktionen = null;
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            string sqlString = "SELECT ID, Funktionsbezeichnung, Bezeichnung_m, Bezeichnung_f, Beschreibung FROM dbo.pTBL_FUNKTIONEN" +
                " where Funktionsbezeichnung = @Bezeichnung";
            paramCollection.Add("@Bezeichnung", FunktionsBezeichnung, SqlDbType.VarChar);
            dtFunktionen = dal.getDataTable(sqlString, paramCollection);
            Funktion pFunktion = null;
            fillDataTables();
            if (dtFunktionen.Rows.Count > 0)
            {
                DataRow dr = dtFunktionen.Rows[0];

                QualifikationsDictionary pQualifikationen = this.getQualifikationenforFunktion(Convert.ToInt32(dr["ID"].ToString()));
                LehrgangDictionary pLehrgaenge = this.GetLehrgaenge_forFunktion(Convert.ToInt32(dr["ID"].ToString()));


                pFunktion = new Funktion(Convert.ToInt32(dr["ID"].ToString()), dr["Funktionsbezeichnung"].ToString(), dr["Beschreibung"].ToString(), dr["Bezeichnung_m"].ToString(),
                    dr["Bezeichnung_f"].ToString(), pQualifikationen, pLehrgaenge);
            }

            return pFunktion;
        }

        /// <summary>
        /// Returns a string made from the first eight bytes of the highest LastChanged value in
        /// pTBL_FUNKTIONEN, each byte written as a decimal number with no separator. Returns an
        /// empty string when the scalar comes back null.
        /// </summary>
        public string GetFunktionenTimeStamp()
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            string sqlString = "SELECT TOP 1 LastChanged FROM pTBL_FUNKTIONEN ORDER BY LastChanged DESC";
            Object scalarObject = dal.getScalarObject(sqlString, paramCollection);
            
            if (scalarObject != null)
            {
                byte[] barr = (byte[])scalarObject;
                // Example: the bytes 0,0,0,0,0,0,1,15 become "000000115". The value must be a byte
                // array with at least eight entries, otherwise the cast or the indexing throws.
                return barr[0].ToString() + barr[1].ToString() + barr[2].ToString() + barr[3].ToString() + barr[4].ToString() +
                    barr[5].ToString() + barr[6].ToString() + barr[7].ToString();
            }
            else
            {
                return "";
            }
        }
        #endregion

        #region Suchfilter

        #region Funktionen
        /// <summary>
        /// Turns a set of qualifications into the comma-separated IDs of duties that need any of
        /// them. Qualifications 4 and 9 give the list "4,9", and duty rows 2, 5 and 2 give "2,5,2",
        /// because duplicates are kept. Returns null when no duty matches.
        /// </summary>
        private String getWhereClause_Funktionen_Qualifikationen(QualifikationsDictionary pQualifikationen)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            System.Text.StringBuilder where = new System.Text.StringBuilder("");
            foreach (Qualifikation pQualifikation in pQualifikationen.Values)
            {
                where.Append("," + pQualifikation.ID.ToString());
            }
            // Remove(0, 1) drops the leading comma. An empty dictionary leaves the string empty,
            // and Remove then throws ArgumentOutOfRangeException, so callers must pass at least
            // one entry.
            string clause = where.ToString().Remove(0, 1);
            // The integer IDs are formatted with ToString and put straight into the IN list, which
            // is why paramCollection stays empty.
            string sqlString = "Select FunktionsID from pTBL_FUNKTIONEN_QUALIFIKATIONEN where QualifikationsID in (" + clause + ")";
            DataTable dt = dal.getDataTable(sqlString, paramCollection);
            where = new StringBuilder();
            foreach (DataRow dr in dt.Rows)
            {
                where.Append("," + dr["FunktionsID"].ToString());
            }
            // An empty result leaves the builder empty, and that case returns null rather than an
            // empty string.
            if (where.Length > 0)
            {
                return where.ToString().Remove(0, 1);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Finds duties linked to any post of the given departments in one nested query: department
        /// IDs select posts in pTBL_PLANSTELLEN, and those posts select duty IDs in the link table.
        /// The output format, duplicates and null case are the same as in the qualification filter.
        /// </summary>
        private String getWhereclause_Funktionen_Abteilungen(AbteilungCollection pAbteilungen)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            System.Text.StringBuilder where = new System.Text.StringBuilder("");
            foreach (Abteilung pAbteilung in pAbteilungen.Values)
            {
                where.Append("," + pAbteilung.ID.ToString());
            }
            // The dictionary must not be empty, for the same reason as in the qualification
            // filter.
            string clause = where.ToString().Remove(0, 1);

            string sqlString = "Select FunktionsID from pTBL_PLANSTELLEN_FUNKTIONEN where PlanstellenID in ( Select ID from pTBL_PLANSTELLEN where AbteilungsID in (" + clause + "))";
            DataTable dt = dal.getDataTable(sqlString, paramCollection);
            where = new StringBuilder();
            foreach (DataRow dr in dt.Rows)
            {
                where.Append("," + dr["FunktionsID"].ToString());
            }
            if (where.Length > 0)
            {
                return where.ToString().Remove(0, 1);
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Returns the IDs of duties that need any of the given courses as a comma-separated list,
        /// with duplicates kept, or null when none match. An empty dictionary throws at the Remove
        /// call.
        /// </summary>
        private String getWhereclause_Funktionen_Lehrgaenge(LehrgangDictionary pLehrgaenge)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();

            System.Text.StringBuilder where = new System.Text.StringBuilder("");
            foreach (Lehrgang pLehrgang in pLehrgaenge.Values)
            {
                where.Append("," + pLehrgang.ID.ToString());
            }
            string clause = where.ToString().Remove(0, 1);

            string sqlString = "Select FunktionsID from pTBL_FUNKTIONEN_LEHRGAENGE where LEHRGANGSID in (" + clause + ")";
            DataTable dt = dal.getDataTable(sqlString, paramCollection);
            where = new StringBuilder();
            foreach (DataRow dr in dt.Rows)
            {
                where.Append("," + dr["FunktionsID"].ToString());
            }
            if (where.Length > 0)
            {
                return where.ToString().Remove(0, 1);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the duty IDs of every post-duty link that any of the given persons was ever
        /// assigned to, without looking at ZugewiesenVon or ZugewiesenBis. A duty appears once per
        /// matching assignment row.
        /// </summary>
        private String getWhereclause_Funktionen_Personal(PersonalDictionary pPersonal)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();

            System.Text.StringBuilder where = new System.Text.StringBuilder("");
            foreach (Personal pPerson in pPersonal.Values)
            {
                where.Append("," + pPerson.ID.ToString());
            }
            string clause = where.ToString().Remove(0, 1);

            // The join maps each assignment's link ID back to its FunktionsID, because assignment
            // rows do not store the duty themselves.
            string sqlString = "SELECT pTBL_PLANSTELLEN_FUNKTIONEN.FunktionsID FROM pTBL_PERSONAL_FUNKTIONEN INNER JOIN pTBL_PLANSTELLEN_FUNKTIONEN ON pTBL_PERSONAL_FUNKTIONEN.PlanstellenFunktionsID = pTBL_PLANSTELLEN_FUNKTIONEN.ID WHERE (pTBL_PERSONAL_FUNKTIONEN.PersonalID in (" + clause + "))";
            DataTable dt = dal.getDataTable(sqlString, paramCollection);
            where = new StringBuilder();
            foreach (DataRow dr in dt.Rows)
            {
                where.Append("," + dr["FunktionsID"].ToString());
            }
            if (where.Length > 0)
            {
                return where.ToString().Remove(0,1);
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Planstellen
        /// <summary>
        /// Returns the IDs of posts that belong to any of the given departments as a
        /// comma-separated list, or null when there are none. At least one department is needed
        /// before Remove.
        /// </summary>
        private String getWhereClause_Planstellen_Abteilungen(AbteilungCollection pAbteilungen)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            System.Text.StringBuilder where = new System.Text.StringBuilder("");
            foreach (Abteilung pAbteilung in pAbteilungen.Values)
            {
                where.Append("," + pAbteilung.ID.ToString());
            }
            string clause = where.ToString().Remove(0, 1);
            string sqlString = "Select ID from pTBL_PLANSTELLEN where AbteilungsID in (" + clause + ")";
            DataTable dt = dal.getDataTable(sqlString, paramCollection);
            where = new StringBuilder("");

            foreach (DataRow dr in dt.Rows)
            {
                where.Append("," + dr["ID"].ToString());
            }
            if (where.Length > 0) return where.ToString().Remove(0, 1); else return null;
        }

        /// <summary>
        /// Works in two steps: the qualifications give duty IDs, and those duty IDs give the posts
        /// the duties are linked to. Returns null when either step finds nothing. A post linked to
        /// several matching duties appears several times.
        /// </summary>
        private String getWhereClause_Planstellen_Qualifikationen(QualifikationsDictionary pQualifikationen)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();

            System.Text.StringBuilder where = new System.Text.StringBuilder("");
            foreach (Qualifikation pQualifikation in pQualifikationen.Values)
            {
                where.Append("," + pQualifikation.ID.ToString());
            }
            string clause = where.ToString().Remove(0, 1);
            string sqlString = "Select FunktionsID from pTBL_FUNKTIONEN_QUALIFIKATIONEN where QualifikationsID in (" + clause + ")";
            DataTable dt = dal.getDataTable(sqlString, paramCollection);
            where = new StringBuilder();
            foreach (DataRow dr in dt.Rows)
            {
                where.Append("," + dr["FunktionsID"].ToString());
            }

            if (where.Length > 0)
            {
                string funktionen = where.ToString().Remove(0, 1);

                // The list from the first step goes straight into the IN clause of the second
                // query.
                string sqlString2 = "Select PlanstellenID from pTBL_PLANSTELLEN_FUNKTIONEN where FunktionsID in (" + funktionen + ")";
                DataTable dtPlanstellen = dal.getDataTable(sqlString2, paramCollection);
                where = new StringBuilder();
                if (dtPlanstellen.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtPlanstellen.Rows)
                    {
                        where.Append("," + dr["PlanstellenID"].ToString());
                    }
                    return where.ToString().Remove(0, 1);
                }
                else return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Follows the same two-step path as the qualification variant, starting from the required
        /// courses in pTBL_FUNKTIONEN_LEHRGAENGE.
        /// </summary>
        private String getWhereClause_Planstellen_Lehrgaenge(LehrgangDictionary pLehrgaenge)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();

            System.Text.StringBuilder where = new System.Text.StringBuilder("");
            foreach (Lehrgang pLehrgang in pLehrgaenge.Values)
            {
                where.Append("," + pLehrgang.ID.ToString());
            }
            string clause = where.ToString().Remove(0, 1);

            string sqlString = "Select FunktionsID from pTBL_FUNKTIONEN_LEHRGAENGE where LEHRGANGSID in (" + clause + ")";
            DataTable dt = dal.getDataTable(sqlString, paramCollection);

            where = new StringBuilder();
            foreach (DataRow dr in dt.Rows)
            {
                where.Append("," + dr["FunktionsID"].ToString());
            }
            if (where.Length > 0)
            {
                string funktionen = where.ToString().Remove(0, 1);

                string sqlString2 = "Select PlanstellenID from pTBL_PLANSTELLEN_FUNKTIONEN where FunktionsID in (" + funktionen + ")";
                DataTable dtPlanstellen = dal.getDataTable(sqlString2, paramCollection);
                where = new StringBuilder();
                if (dtPlanstellen.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtPlanstellen.Rows)
                    {
                        where.Append("," + dr["PlanstellenID"].ToString());
                    }
                    return where.ToString().Remove(0, 1);
                }
                else return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The persons give their post-duty link IDs from pTBL_PERSONAL_FUNKTIONEN, covering past
        /// and current periods alike, and those link IDs give the post IDs. Returns null when
        /// either step is empty.
        /// </summary>
        private String getWhereClause_Planstellen_Personal(PersonalDictionary pPersonal)
        {
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            System.Text.StringBuilder where = new System.Text.StringBuilder("");
            foreach (Personal pPerson in pPersonal.Values)
            {
                where.Append("," + pPerson.ID.ToString());
            }
            string clause = where.ToString().Remove(0, 1);
            string sqlString = "Select PlanstellenFunktionsID from pTBL_PERSONAL_FUNKTIONEN where PersonalID in (" + clause + ")";
            DataTable dt = dal.getDataTable(sqlString, paramCollection);
            where = new StringBuilder("");
            foreach (DataRow dr in dt.Rows)
            {
                where.Append("," + dr["PlanstellenFunktionsID"].ToString());
            }
            if (where.Length > 0)
            {
                string funktionen = where.ToString().Remove(0, 1);

                // This list holds link IDs, so it is matched against the ID column of the link
                // table and not against FunktionsID.
                string sqlString2 = "Select PlanstellenID from pTBL_PLANSTELLEN_FUNKTIONEN where ID in (" + funktionen + ")";
                DataTable dtPlanstellen = dal.getDataTable(sqlString2, paramCollection);
                where = new StringBuilder();
                if (dtPlanstellen.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtPlanstellen.Rows)
                    {
                        where.Append("," + dr["PlanstellenID"].ToString());
                    }


                    return where.ToString().Remove(0, 1);
                }
                else return null;
            }
            else
            {
                return null;
            }
        }
        #endregion
        #endregion
        #region Planstellen

        /// <summary>
        /// Gibt ein Datarow mit den PlanstellenDaten einer Planstelle zurück.
        /// Ist notwendig, falls nur ein Attribut der Planstelle benötigt wird.
        /// </summary>
        /// <param name="PlanstellenID">ID der betreffenden Planstelle</param>
        public DataRow getPlanstellenDataRow(int PlanstellenID)
        {
            DataTable dtPlanstellen = null;
            ZenraVo.DAL.DataAccessParameterCollection paramCollection = new DAL.DataAccessParameterCollection();
            // Only these columns are loaded, so reading any other post column from the returned
            // row throws.
            string sqlString = "SELECT ID, Planstellennummer, Bezeichnung, Bewertung,AbteilungsID, Typ, Stellenbeschreibung,Anforderungsprofil, Vermerke, besetzenAb FROM pTBL_PLANSTELLEN" +
                " where ID = @ID";
            paramCollection.Add("@ID", PlanstellenID, SqlDbType.Int);
            dtPlanstellen = dal.getDataTable(sqlString, paramCollection);
            if (dtPlanstellen.Rows.Count > 0)
            {
                // Only the first row of the result is returned. It stays attached to its
                // DataTable.
                DataRow pRow = dtPlanstellen.Rows[0];
                return pRow;
            }
            else
            {
                return null;
            }
        }       
        #endregion
    }
}
