/*
 * Stores the values of a person's mask fields in pTBL_PERSONAL_DATEN and logs every insert, change
 * and delete in pTBL_HISTORIE_PERSONAL. The history queries read that log back by day range and
 * field. The write methods share datenParameter, read the old value through getPersonal_Daten_Wert
 * before writing, and then pass old and new values to addPersonal_Daten_Historie. The remaining
 * methods are reads: selection lists, contacts, dynamic lists not yet linked to a personnel group,
 * field definitions of several groups, and Planstellen built into a PlanstellenDictionary together
 * with their functions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    public partial class PersonalDB
    {
        #region Personal_Daten (Felder der Personalgruppen-Masken)

        /// <summary>true, wenn für die Person ein Wert des Feldes gespeichert ist.</summary>
        public bool existsPersonalFeld(int PersonalID, int FeldDefinitionID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            parameter.Add("@PersonalID", PersonalID, SqlDbType.Int);
            parameter.Add("@FeldDefinitionenID", FeldDefinitionID, SqlDbType.Int);
            // The answer lets a caller choose between addPersonal_Daten and updatePersonal_Daten,
            // neither of which checks for an existing row itself.
            return Convert.ToInt32(dal.getScalarObject("SELECT COUNT(*) FROM pTBL_PERSONAL_DATEN WHERE PersonalID = @PersonalID AND FeldDefinitionenID = @FeldDefinitionenID", parameter)) > 0;
        }

        /// <summary>
        /// Inserts the value, then logs it with action "I" and no old value. Always returns true.
        /// </summary>
        public bool addPersonal_Daten(int PersonalID, int FeldDefinitionID, string Wert, int BenutzerID)
        {
            DataAccessParameterCollection parameter = datenParameter(PersonalID, FeldDefinitionID, Wert);
            dal.sendStatement("INSERT INTO pTBL_PERSONAL_DATEN (PersonalID, FeldDefinitionenID, Wert) VALUES (@PersonalID, @FeldDefinitionenID, @Wert)", parameter);
            addPersonal_Daten_Historie(PersonalID, FeldDefinitionID, "I", null, Wert, BenutzerID);
            return true;
        }

        public bool updatePersonal_Daten(int PersonalID, int FeldDefinitionID, string Wert, int BenutzerID)
        {
            // The old value has to be read before the UPDATE, because afterwards only the new one
            // is stored. The check below is an ordinal string comparison: stored "A" and new "A"
            // log nothing, but null and "" count as different.
            string alt = getPersonal_Daten_Wert(PersonalID, FeldDefinitionID);
            DataAccessParameterCollection parameter = datenParameter(PersonalID, FeldDefinitionID, Wert);
            // The UPDATE matches by person and field. Without a stored row it changes nothing, yet
            // alt is null, so any non-null Wert is still logged as a change from null.
            dal.sendStatement("UPDATE pTBL_PERSONAL_DATEN SET Wert = @Wert WHERE PersonalID = @PersonalID AND FeldDefinitionenID = @FeldDefinitionenID", parameter);
            // Only a real change is logged.
            if (alt != Wert) addPersonal_Daten_Historie(PersonalID, FeldDefinitionID, "U", alt, Wert, BenutzerID);
            return true;
        }

        public bool deletePersonal_Daten(int PersonalID, int FeldDefinitionID, int BenutzerID)
        {
            // The old value is captured before the DELETE so the "D" entry records what was
            // removed. It is null when nothing was stored, and the entry is written either way.
            string alt = getPersonal_Daten_Wert(PersonalID, FeldDefinitionID);
            // Wert is null here because the DELETE uses only the two key parameters.
            DataAccessParameterCollection parameter = datenParameter(PersonalID, FeldDefinitionID, null);
            dal.sendStatement("DELETE FROM pTBL_PERSONAL_DATEN WHERE PersonalID = @PersonalID AND FeldDefinitionenID = @FeldDefinitionenID", parameter);
            addPersonal_Daten_Historie(PersonalID, FeldDefinitionID, "D", alt, null, BenutzerID);
            return true;
        }

        private static DataAccessParameterCollection datenParameter(int PersonalID, int FeldDefinitionID, string Wert)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            parameter.Add("@PersonalID", PersonalID, SqlDbType.Int);
            parameter.Add("@FeldDefinitionenID", FeldDefinitionID, SqlDbType.Int);
            // The cast to object gives ?? a common type for string and DBNull, and a null Wert
            // becomes DBNull.
            parameter.Add("@Wert", (object)Wert ?? DBNull.Value, SqlDbType.VarChar);
            return parameter;
        }

        private string getPersonal_Daten_Wert(int PersonalID, int FeldDefinitionID)
        {
            object wert = dal.getScalarObject("SELECT Wert FROM pTBL_PERSONAL_DATEN WHERE PersonalID = @PersonalID AND FeldDefinitionenID = @FeldDefinitionenID", datenParameter(PersonalID, FeldDefinitionID, null));
            // A missing row and a stored NULL both come back as null, so the history cannot tell
            // them apart.
            return (wert == null || wert == DBNull.Value) ? null : wert.ToString();
        }

        /// <summary>
        /// Schreibt die Änderung eines Maskenfeldes in die Personalhistorie (Tabelle
        /// pTBL_PERSONAL_DATEN, PK die Person, Spalte die Bezeichnung des Feldes).
        /// </summary>
        private void addPersonal_Daten_Historie(int PersonalID, int FeldDefinitionID, string Aktion, string AlterWert, string NeuerWert, int BenutzerID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            parameter.Add("@PersonalID", PersonalID, SqlDbType.Int);
            parameter.Add("@FeldDefinitionenID", FeldDefinitionID, SqlDbType.Int);
            parameter.Add("@Aktion", Aktion, SqlDbType.VarChar);
            parameter.Add("@AlterWert", (object)AlterWert ?? DBNull.Value, SqlDbType.VarChar);
            parameter.Add("@NeuerWert", (object)NeuerWert ?? DBNull.Value, SqlDbType.VarChar);
            parameter.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
            // INSERT … SELECT takes Spalte from the field definition's Bezeichnung, so a
            // FeldDefinitionID without a row in TBL_FELDDEFINITIONEN inserts no history row at
            // all. TS is the database server's GETDATE(), and Benutzer is whatever
            // dbo.fnGetBenutzerName returns for BenutzerID. PK holds the person's ID, which
            // getPersonalHistorie filters on.
            dal.sendStatement("INSERT INTO pTBL_HISTORIE_PERSONAL (Tabelle, PK, Aktion, Spalte, AlterWert, NeuerWert, TS, Benutzer) " +
                "SELECT 'pTBL_PERSONAL_DATEN', @PersonalID, @Aktion, Bezeichnung, @AlterWert, @NeuerWert, GETDATE(), dbo.fnGetBenutzerName(@BenutzerID) FROM TBL_FELDDEFINITIONEN WHERE ID = @FeldDefinitionenID", parameter);
        }

        /// <summary>Die gespeicherte Selektion (Auswahlliste eines Maskenfeldes).</summary>
        public DataTable getSelektion(int SelektionID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            parameter.Add("@ID", SelektionID, SqlDbType.Int);
            // Returns the selection's stored SQLStatement and column names as plain data; this
            // method does not run that statement.
            return dal.getDataTable("SELECT Name, SQLStatement, ColumnNameID, ColumnNameValue, VisibleColumnNames FROM TBL_SELEKTIONEN WHERE ID = @ID", parameter);
        }

        #endregion

        #region Personalhistorie

        /// <summary>Der Kontakt (TBL_KONTAKTE) mit Anrede, Vorname, Nachname; null, wenn es ihn nicht gibt.</summary>
        public DataRow getKontakt(int KontaktID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            parameter.Add("@ID", KontaktID, SqlDbType.Int);
            DataTable dt = dal.getDataTable("SELECT ID, Anrede, Vorname, Nachname, Firma FROM TBL_KONTAKTE WHERE ID = @ID", parameter);
            // Only the first row is handed back, and an empty result gives null, which the caller
            // must handle.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>Die Historie der Person vom Tag pVon bis einschließlich Tag pBis, neueste zuerst.</summary>
        public DataTable getPersonalHistorie_mitDatum(int PersonalID, DateTime pVon, DateTime pBis)
        {
            return getPersonalHistorie(PersonalID, pVon, pBis, null);
        }

        /// <summary>Wie getPersonalHistorie_mitDatum, nur die Einträge des Feldes pSpalte.</summary>
        public DataTable getPersonalHistorie_mitDatum_UndSuchfeld(int PersonalID, DateTime pVon, DateTime pBis, string pSpalte)
        {
            return getPersonalHistorie(PersonalID, pVon, pBis, pSpalte);
        }

        /// <summary>
        /// Both public history methods end here; pSpalte null means all fields.
        /// </summary>
        private DataTable getPersonalHistorie(int PersonalID, DateTime pVon, DateTime pBis, string pSpalte)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            parameter.Add("@PK", PersonalID, SqlDbType.Int);
            parameter.Add("@Von", pVon.Date, SqlDbType.DateTime);
            // Both bounds are cut to whole days and the range is half-open. pVon at 10:30 on day 3
            // and pBis at 08:00 on day 5 select TS from 00:00 on day 3 up to, but not including,
            // 00:00 on day 6, so all of day 5 counts. A pBis on the last representable day makes
            // AddDays(1) throw ArgumentOutOfRangeException.
            parameter.Add("@Bis", pBis.Date.AddDays(1), SqlDbType.DateTime);
            string sqlString = "SELECT ID, Tabelle, PK, Aktion, Spalte, AlterWert, NeuerWert, TS, Benutzer, Bemerkung FROM pTBL_HISTORIE_PERSONAL " +
                "WHERE PK = @PK AND TS >= @Von AND TS < @Bis";
            // An empty string is a real filter that matches only entries with an empty Spalte.
            // pSpalte is compared with Spalte, which addPersonal_Daten_Historie fills with the
            // field's Bezeichnung.
            if (pSpalte != null)
            {
                parameter.Add("@Spalte", pSpalte, SqlDbType.VarChar);
                sqlString += " AND Spalte = @Spalte";
            }
            return dal.getDataTable(sqlString + " ORDER BY TS DESC", parameter);
        }

        #endregion

        #region Dynamische Listen der Personalgruppen

        /// <summary>Die dynamischen Listen, die der Personalgruppe noch nicht zugeordnet sind.</summary>
        public DataTable getExtraDynListenByPersonalgruppenID(int pPersonalgruppenID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            parameter.Add("@PersonalgruppenID", pPersonalgruppenID, SqlDbType.Int);
            // The subquery gathers the group's current links, and every other list in
            // TBL_DYNLISTEN is returned, ordered by Bezeichnung.
            return dal.getDataTable("SELECT ID, Bezeichnung FROM TBL_DYNLISTEN WHERE ID NOT IN (SELECT DynlistenID FROM TBL_PERSONALGRUPPEN_DYNLISTEN WHERE PersonalgruppenID = @PersonalgruppenID) ORDER BY Bezeichnung", parameter);
        }

        /// <summary>Die höchste Reihenfolge der Listen der Personalgruppe, 0 ohne Listen.</summary>
        public int gethoechsteReihenfolgeOnPersonalgruppenDynamisscheListen(int PersonalgruppenID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            parameter.Add("@PersonalgruppenID", PersonalgruppenID, SqlDbType.Int);
            // MAX over no rows is NULL, which getScalar gives back as an empty string. Stored
            // orders 1, 2 and 5 give 5, and a group without lists gives 0.
            string result = dal.getScalar("SELECT MAX(Reihenfolge) FROM TBL_PERSONALGRUPPEN_DYNLISTEN WHERE PersonalgruppenID = @PersonalgruppenID", parameter);
            return result.Equals("") ? 0 : Convert.ToInt32(result);
        }

        #endregion

        #region Personalgruppen-Felder

        /// <summary>
        /// Die Felddefinitionen auf den Masken der gegebenen Personalgruppen (jede einmal), nach
        /// Bezeichnung; leer ohne Gruppen.
        /// </summary>
        public DataTable getFelderByPersonalgruppen(PersonalgruppeDictionary pGruppen)
        {
            DataAccessParameterCollection paramCollection = new DataAccessParameterCollection();
            List<string> ids = new List<string>();
            // Each key gets its own named parameter. Keys 4 and 9 produce "IN (@PG0,@PG1)" with
            // @PG0 = 4 and @PG1 = 9, so no ID is written into the SQL text, and every key must
            // convert to int.
            foreach (object key in pGruppen.Keys)
            {
                string name = "@PG" + ids.Count;
                paramCollection.Add(name, Convert.ToInt32(key), SqlDbType.Int);
                ids.Add(name);
            }
            // An empty dictionary would leave "IN ()", which is invalid SQL. "IN (NULL)" is valid
            // and matches no row, so the result is an empty table that still has its columns.
            if (ids.Count == 0) ids.Add("NULL");
            // DISTINCT keeps each field once, even when it appears on several masks or in several
            // groups.
            string sqlString = "SELECT DISTINCT TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.Name, TBL_FELDDEFINITIONEN.Bezeichnung, TBL_FELDDEFINITIONEN.DatenTypCode " +
                "FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_MASKEN_FELDER ON TBL_MASKEN_FELDER.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID " +
                "INNER JOIN pTBL_PERSONALGRUPPEN_MASKEN ON pTBL_PERSONALGRUPPEN_MASKEN.MaskenID = TBL_MASKEN_FELDER.MaskenID " +
                "WHERE pTBL_PERSONALGRUPPEN_MASKEN.PersonalgruppenID IN (" + string.Join(",", ids.ToArray()) + ") ORDER BY TBL_FELDDEFINITIONEN.Bezeichnung";
            return dal.getDataTable(sqlString, paramCollection);
        }

        #endregion

        #region Planstellen

        /// <summary>Alle Planstellen, mit ihren Funktionen, nach Planstellennummer.</summary>
        public PlanstellenDictionary GetPlanstellen()
        {
            return getPlanstellen("SELECT ID, Planstellennummer, Bezeichnung FROM pTBL_PLANSTELLEN ORDER BY Planstellennummer", new DataAccessParameterCollection());
        }

        /// <summary>Die Planstellen einer Abteilung (für das Organigramm).</summary>
        public PlanstellenDictionary getPlanstellen_forAbteilung(int AbteilungsID)
        {
            DataAccessParameterCollection paramCollection = new DataAccessParameterCollection();
            paramCollection.Add("@AbteilungsID", AbteilungsID, SqlDbType.Int);
            return getPlanstellen("SELECT ID, Planstellennummer, Bezeichnung FROM pTBL_PLANSTELLEN WHERE AbteilungsID = @AbteilungsID ORDER BY Planstellennummer", paramCollection);
        }

        /// <summary>
        /// Shared by GetPlanstellen and getPlanstellen_forAbteilung; sqlString must return ID,
        /// Planstellennummer and Bezeichnung. Each row triggers one more lookup through
        /// getFunktionen_for_Planstelle(id), and the resulting Planstelle is added under its ID.
        /// </summary>
        private PlanstellenDictionary getPlanstellen(string sqlString, DataAccessParameterCollection paramCollection)
        {
            DataTable dt = dal.getDataTable(sqlString, paramCollection);
            PlanstellenDictionary planstellen = new PlanstellenDictionary();
            foreach (DataRow row in dt.Rows)
            {
                int id = Convert.ToInt32(row["ID"]);
                planstellen.Add(id, new Planstelle(id, row["Planstellennummer"].ToString(), row["Bezeichnung"].ToString(), getFunktionen_for_Planstelle(id)));
            }
            return planstellen;
        }

        /// <summary>Die Stellenbeschreibung der Planstelle, "" wenn keine hinterlegt ist.</summary>
        public string GetPlanstellenBeschreibung(int PlanstellenID)
        {
            DataAccessParameterCollection paramCollection = new DataAccessParameterCollection();
            paramCollection.Add("@ID", PlanstellenID, SqlDbType.Int);
            object beschreibung = dal.getScalarObject("SELECT Stellenbeschreibung FROM pTBL_PLANSTELLEN WHERE ID = @ID", paramCollection);
            // A missing Planstelle and a NULL description both give "".
            return (beschreibung == null || beschreibung == DBNull.Value) ? "" : beschreibung.ToString();
        }

        /// <summary>Der Zeitstempel der zuletzt geänderten Planstelle, wie GetFunktionenTimeStamp.</summary>
        public string GetPlanstellenTimeStamp()
        {
            DataAccessParameterCollection paramCollection = new DataAccessParameterCollection();
            // Reads LastChanged of the most recently changed row as a byte array. An empty table
            // or a NULL value gives "".
            object scalarObject = dal.getScalarObject("SELECT TOP 1 LastChanged FROM pTBL_PLANSTELLEN ORDER BY LastChanged DESC", paramCollection);
            if (scalarObject == null || scalarObject == DBNull.Value) return "";
            byte[] barr = (byte[])scalarObject;
            // Each of the first eight bytes is written as its decimal number with no separator, so
            // bytes 0,0,0,0,0,0,7,210 give "0000007210". The length varies, since each byte takes
            // one to three digits.
            return barr[0].ToString() + barr[1].ToString() + barr[2].ToString() + barr[3].ToString() + barr[4].ToString() +
                barr[5].ToString() + barr[6].ToString() + barr[7].ToString();
        }

        /// <summary>Auf wie vielen Planstellen die Funktion vorkommt.</summary>
        public int getCount_OnPlanstellenByFunktionsID(int FunktionsID)
        {
            DataAccessParameterCollection paramCollection = new DataAccessParameterCollection();
            paramCollection.Add("@FunktionsID", FunktionsID, SqlDbType.Int);
            // Counts link rows in pTBL_PLANSTELLEN_FUNKTIONEN, not distinct Planstellen.
            return Convert.ToInt32(dal.getScalarObject("SELECT COUNT(*) FROM pTBL_PLANSTELLEN_FUNKTIONEN WHERE FunktionsID = @FunktionsID", paramCollection));
        }

        #endregion
    }
}
