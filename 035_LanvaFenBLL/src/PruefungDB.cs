/*
 * Handles inspections of inventory items: it creates, reads and completes them, manages error
 * texts and their assignment to inspection steps and to inspections, and reads trigger types. It
 * also sets, deletes and calculates inspection dates. Each instance works through the data access
 * object and rights given to the constructor. Both parts of the class share berechneTermine: it
 * fills the date columns created by addTerminSpalten from the item's inspections, its set date and
 * the triggers of its product group. GetPrueftermine uses it for a single item, and the overview
 * uses it for each of its rows. PruefungsAbschluss ties these parts together: it completes an
 * inspection, deletes the set date and stores the next calculated date. Some methods catch their
 * errors, pass them to the error handler and return null or false; the others let exceptions
 * through.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using ZenraVo.BLL;
using ZenraVo.DAL;
using GarbeRa;

namespace LanvaFen.BLL
{
    /// <summary>
    /// Datenzugriff für Prüfungen (TBL_PRUEFUNGEN), ihre Fehlertexte, die gesetzten Prüftermine
    /// (TBL_INVENTAR_PRUEFTERMIN) und die Übersicht der Prüftermine. Status einer Prüfung in der
    /// Datenbank: 0 in Arbeit, 1 abgeschlossen OK, 2 abgeschlossen nicht OK.
    /// </summary>
    public partial class PruefungDB
    {
        /// <summary>
        /// Every query in the class goes through this object. The rights are only passed on when
        /// InventarDB is created.
        /// </summary>
        DataAccessSQLClient dal = null;
        Rights rights = null;

        public PruefungDB(DataAccessSQLClient pDAL, Rights pRights)
        {
            this.dal = pDAL;
            this.rights = pRights;
        }

        #region Prüfungen

        /// <summary>
        /// Legt eine offene Prüfung an und gibt ihre ID zurück, bei einem Fehler null.
        /// </summary>
        public int? InsertPruefung(int pInventarID, int pPruefDefinitionID, int pBenutzerID, DateTime pNaechsterPrueftermin)
        {
            // On failure, the exception is wrapped with the procedure name and IDs and passed to
            // the handler, and null is returned instead of throwing.
            var p = new DataAccessParameterCollection();
            try
            {
                p.Add("@InventarID", pInventarID, SqlDbType.Int);
                p.Add("@PruefdefinitionenID", pPruefDefinitionID, SqlDbType.Int);
                p.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
                p.Add("@naechsterPrueftermin", pNaechsterPrueftermin, SqlDbType.DateTime);
                // The result of the stored procedure is taken as the ID of the new inspection.
                return Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_addPruefung", p));
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Error, e);
                nex.Data.Add("StoredProcedure", "hudiv_addPruefung");
                nex.Data.Add("InventarID", pInventarID);
                nex.Data.Add("PruefDefinitionID", pPruefDefinitionID);
                new GarbeRaHandler().Handle(nex);
                return null;
            }
        }

        /// <summary>
        /// true, wenn für Inventar und Prüfdefinition eine offene Prüfung besteht.
        /// </summary>
        public bool ExistsPruefung(int pInventarID, int pPruefDefinitionID)
        {
            // Only a positive ID counts as an existing inspection; -1 means none is open.
            return GetPruefungID_offenByInventarIdAndPruefdefinitionenID(pInventarID, pPruefDefinitionID) > 0;
        }

        /// <summary>
        /// Die ID der zuletzt angelegten offenen Prüfung, -1 wenn keine offen ist.
        /// </summary>
        public int GetPruefungID_offenByInventarIdAndPruefdefinitionenID(int pInventarID, int pPruefDefinitionID)
        {
            var p = new DataAccessParameterCollection();
            // Status 0 means in progress. MAX(ID) picks the most recently created of several open
            // inspections.
            var sql = "SELECT MAX(ID) FROM TBL_PRUEFUNGEN WHERE InventarID = @INVENTARID AND PruefdefinitionenID = @PDID AND Status = 0";
            p.Add("@INVENTARID", pInventarID, SqlDbType.Int);
            p.Add("@PDID", pPruefDefinitionID, SqlDbType.Int);
            string res = dal.getScalar(sql, p);
            int id;
            // A missing result or one that cannot be read as a number, as when no inspection
            // matches, gives -1.
            if (res != null && int.TryParse(res, out id)) return id;
            return -1;
        }

        /// <summary>
        /// Die Prüfung mit Inventar, Prüfdefinition, Prüfer und Werten; null, wenn es sie nicht gibt.
        /// </summary>
        public Pruefung GetPruefung(int pPruefungsID)
        {
            var p = new DataAccessParameterCollection();
            var sql = "SELECT * FROM TBL_PRUEFUNGEN WHERE ID = @ID";
            p.Add("@ID", pPruefungsID, SqlDbType.Int);
            DataTable dt = dal.getDataTable(sql, p);
            if (dt == null || dt.Rows.Count == 0) return null;
            // The inventory item is loaded in full for the inspection.
            Inventar inventar = new InventarDB(dal, rights).getInventar(Convert.ToInt32(dt.Rows[0]["InventarID"]));
            // Fresh caches are passed for one row, so the definition and the inspector are each
            // loaded once.
            return createPruefung(dt.Rows[0], inventar, new Dictionary<int, PruefDefinition>(), new Dictionary<int, Benutzer>());
        }

        /// <summary>
        /// Alle Prüfungen eines Inventars, nach Datum.
        /// </summary>
        public PruefungList GetPruefungen(int pInventarID)
        {
            var p = new DataAccessParameterCollection();
            var sql = "SELECT * FROM TBL_PRUEFUNGEN WHERE InventarID = @INVENTARID ORDER BY Datum, ID";
            p.Add("@INVENTARID", pInventarID, SqlDbType.Int);
            DataTable dt = dal.getDataTable(sql, p);

            PruefungList result = new PruefungList();
            if (dt == null || dt.Rows.Count == 0) return result;
            // The item is loaded only once for all its inspections. The shared dictionaries let
            // createPruefung load each definition and each user once, no matter how many rows
            // refer to them.
            Inventar inventar = new InventarDB(dal, rights).getInventar(pInventarID);
            Dictionary<int, PruefDefinition> definitionen = new Dictionary<int, PruefDefinition>();
            Dictionary<int, Benutzer> benutzer = new Dictionary<int, Benutzer>();
            foreach (DataRow dr in dt.Rows)
                result.Add(createPruefung(dr, inventar, definitionen, benutzer));
            return result;
        }

        /// <summary>
        /// Die zuletzt angelegte Prüfung eines Inventars zu einer Prüfdefinition, oder null.
        /// </summary>
        public Pruefung GetLastPruefung(int pInventarID, int pPruefDefinitionID)
        {
            var p = new DataAccessParameterCollection();
            // "Most recently created" here means the latest Datum, with the higher ID breaking
            // ties. The status is not checked, so an open inspection can be the result. The full
            // object is then loaded through GetPruefung.
            var sql = "SELECT TOP 1 ID FROM TBL_PRUEFUNGEN WHERE InventarID = @INVENTARID AND PruefdefinitionenID = @PDID ORDER BY Datum DESC, ID DESC";
            p.Add("@INVENTARID", pInventarID, SqlDbType.Int);
            p.Add("@PDID", pPruefDefinitionID, SqlDbType.Int);
            DataTable dt = dal.getDataTable(sql, p);
            if (dt == null || dt.Rows.Count == 0) return null;
            return GetPruefung(Convert.ToInt32(dt.Rows[0]["ID"]));
        }

        /// <summary>
        /// Builds the object from a TBL_PRUEFUNGEN row. Definitions and users are looked up in the
        /// caller's dictionaries first and added to them after loading.
        /// </summary>
        private Pruefung createPruefung(DataRow dr, Inventar pInventar, Dictionary<int, PruefDefinition> pDefinitionen, Dictionary<int, Benutzer> pBenutzer)
        {
            int pdID = Convert.ToInt32(dr["PruefdefinitionenID"]);
            PruefDefinition definition;
            if (!pDefinitionen.TryGetValue(pdID, out definition))
            {
                definition = new PruefDefinitionDB(dal).GetDefinition(pdID);
                pDefinitionen[pdID] = definition;
            }

            Benutzer benutzer = null;
            // An inspection without a user gets no inspector (null).
            if (dr["BenutzerID"] != DBNull.Value)
            {
                int benutzerID = Convert.ToInt32(dr["BenutzerID"]);
                if (!pBenutzer.TryGetValue(benutzerID, out benutzer))
                {
                    benutzer = new BenutzerDB(dal).GetBenutzer(benutzerID);
                    pBenutzer[benutzerID] = benutzer;
                }
            }

            // A missing date becomes DateTime.MinValue; a missing next date stays null.
            DateTime datum = dr["Datum"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["Datum"]);
            DateTime? naechster = null;
            if (dr["naechsterPrueftermin"] != DBNull.Value) naechster = Convert.ToDateTime(dr["naechsterPrueftermin"]);

            // The status column is cast directly to the enum, so its numbers must match the enum
            // values.
            Pruefung pruefung = new Pruefung(Convert.ToInt32(dr["ID"]), pInventar, definition, datum, benutzer, (Pruefung.Status)Convert.ToInt32(dr["Status"]), naechster);
            // Remark and time needed are read only when the result has those columns and they are
            // not NULL.
            if (dr.Table.Columns.Contains("Bemerkung") && dr["Bemerkung"] != DBNull.Value) pruefung.Bemerkung = dr["Bemerkung"].ToString();
            if (dr.Table.Columns.Contains("BenoetigteZeit") && dr["BenoetigteZeit"] != DBNull.Value) pruefung.BenoetigteZeit = Convert.ToInt32(dr["BenoetigteZeit"]);
            // The inspection values are loaded with an extra query for each inspection.
            pruefung.PruefWerte = new PruefungWertDB(dal).GetPruefungWerte(pruefung.ID);
            return pruefung;
        }

        /// <summary>
        /// Setzt Datum und Prüfer der Prüfung (zuletzt bearbeitet am/von), in der Datenbank und im Objekt.
        /// </summary>
        public void UpdatePruefung_ZuletztbearbeitetVon(Pruefung pPruefung, DateTime pDatum, int pBenutzerID)
        {
            var p = new DataAccessParameterCollection();
            var sql = "UPDATE TBL_PRUEFUNGEN SET Datum = @DATUM, BenutzerID = @BENUTZERID WHERE ID = @ID";
            p.Add("@DATUM", pDatum, SqlDbType.DateTime);
            p.Add("@BENUTZERID", pBenutzerID, SqlDbType.Int);
            p.Add("@ID", pPruefung.ID, SqlDbType.Int);
            dal.sendStatement(sql, p);
            pPruefung.Datum = pDatum;
        }

        /// <summary>
        /// Schließt eine Prüfung ab: Status 1 (bestanden) oder 2 (nicht bestanden), benötigte Zeit,
        /// Bemerkung, Prüfer und Datum. Ein gesetzter Prüftermin für Inventar und Prüfdefinition ist
        /// damit erledigt und wird gelöscht. Ohne pNaechsterPrueftermin wird der nächste Termin aus
        /// dem Zeitintervall der Prüfdefinition berechnet.
        /// </summary>
        public bool PruefungsAbschluss(int pInventarID, int pPruefungsID, int pPruefDefinitionID, DateTime? pNaechsterPrueftermin, int pBenoetigteZeit, bool pErgebnis, string pBemerkung, int pBenutzerID)
        {
            var p = new DataAccessParameterCollection();
            // The completion date is the database server's time, not the time on the client.
            var sql = "UPDATE TBL_PRUEFUNGEN SET Status = @STATUS, BenoetigteZeit = @ZEIT, Bemerkung = @BEMERKUNG, BenutzerID = @BENUTZERID, Datum = getDate() WHERE ID = @ID";
            try
            {
                // true stores status 1 (passed), false stores 2 (not passed).
                p.Add("@STATUS", pErgebnis ? 1 : 2, SqlDbType.Int);
                p.Add("@ZEIT", pBenoetigteZeit, SqlDbType.Int);
                p.Add("@BEMERKUNG", pBemerkung, SqlDbType.VarChar);
                p.Add("@BENUTZERID", pBenutzerID, SqlDbType.Int);
                p.Add("@ID", pPruefungsID, SqlDbType.Int);
                dal.sendStatement(sql, p);

                // A date set for this item and definition is used up by the completion, so it is
                // deleted.
                DeletePruefTermin(pInventarID, pPruefDefinitionID, pBenutzerID);

                DateTime? naechster = pNaechsterPrueftermin;
                // The order matters here. The inspection is already stored as completed with
                // today's date, so berechneTermine takes it as the newest completed one and counts
                // from it. Example: WertIntervall "P6M" gives now plus six months. Without a
                // readable interval trigger the value stays null, and NULL is stored.
                if (!naechster.HasValue)
                {
                    DataTable termine = GetPrueftermine(pInventarID, pPruefDefinitionID);
                    if (termine.Rows.Count > 0 && termine.Rows[0]["PruefTerminBerechnetAufIntervall"] != DBNull.Value)
                        naechster = Convert.ToDateTime(termine.Rows[0]["PruefTerminBerechnetAufIntervall"]);
                }
                p.Add("@NAECHSTER", naechster, SqlDbType.DateTime);
                p.Add("@ID", pPruefungsID, SqlDbType.Int);
                dal.sendStatement("UPDATE TBL_PRUEFUNGEN SET naechsterPrueftermin = @NAECHSTER WHERE ID = @ID", p);
                return true;
            }
            catch (Exception e)
            {
                // Any failure in these steps is handled here and reported as false.
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Error, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("PruefungsID", pPruefungsID);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        #endregion

        #region Fehlertexte

        /// <summary>
        /// Legt einen Fehlertext an und gibt seine ID zurück.
        /// </summary>
        public int addFehlertext(string pText)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@TEXT", pText ?? string.Empty, SqlDbType.VarChar);
            // OUTPUT INSERTED.ID returns the ID of the new row as a scalar.
            return Convert.ToInt32(dal.getScalar("INSERT INTO TBL_FEHLERTEXTE (Fehlertext) OUTPUT INSERTED.ID VALUES (@TEXT)", p));
        }

        public void updateFehlertext(int pFehlertextID, string pText)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@TEXT", pText ?? string.Empty, SqlDbType.VarChar);
            p.Add("@ID", pFehlertextID, SqlDbType.Int);
            dal.sendStatement("UPDATE TBL_FEHLERTEXTE SET Fehlertext = @TEXT WHERE ID = @ID", p);
        }

        /// <summary>
        /// Löscht einen Fehlertext samt seinen Zuordnungen zu Prüfschritten.
        /// </summary>
        public void deleteFehlertext(int pFehlertextID)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@ID", pFehlertextID, SqlDbType.Int);
            // The assignments are deleted first, so no step is left pointing to a deleted text.
            // Uses within inspections are not removed; isFehlertextInUse tells whether there are
            // any.
            dal.sendStatement("DELETE FROM TBL_PRUEFSCHRITTE_FEHLERTEXTE WHERE FehlerTextID = @ID", p);
            p.Add("@ID", pFehlertextID, SqlDbType.Int);
            dal.sendStatement("DELETE FROM TBL_FEHLERTEXTE WHERE ID = @ID", p);
        }

        public bool existsFehlertextZuweisung(int pPruefschrittID, int pFehlertextID)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@SCHRITTID", pPruefschrittID, SqlDbType.Int);
            p.Add("@ID", pFehlertextID, SqlDbType.Int);
            // A single query answers the question before addFehlertextToPruefschritt is called.
            // That method inserts without checking for duplicates.
            return Convert.ToInt32(dal.getScalar("SELECT COUNT(*) FROM TBL_PRUEFSCHRITTE_FEHLERTEXTE WHERE PruefschrittID = @SCHRITTID AND FehlerTextID = @ID", p)) > 0;
        }

        public void addFehlertextToPruefschritt(int pPruefschrittID, int pFehlertextID)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@SCHRITTID", pPruefschrittID, SqlDbType.Int);
            p.Add("@ID", pFehlertextID, SqlDbType.Int);
            dal.sendStatement("INSERT INTO TBL_PRUEFSCHRITTE_FEHLERTEXTE (PruefschrittID, FehlerTextID) VALUES (@SCHRITTID, @ID)", p);
        }

        /// <summary>
        /// true, wenn der Fehlertext in einer Prüfung eingesetzt ist.
        /// </summary>
        public bool isFehlertextInUse(int pFehlertextID)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@ID", pFehlertextID, SqlDbType.Int);
            return Convert.ToInt32(dal.getScalar("SELECT COUNT(*) FROM TBL_PRUEFUNGEN_FEHLERTEXTE WHERE FehlerTextID = @ID", p)) > 0;
        }

        /// <summary>
        /// Die in einer Prüfung zu einem Schritt eingesetzten Fehlertexte (ID des Fehlertexts, Fehlertext).
        /// </summary>
        public DataTable getFehlerTexteEingesetzt(int pPruefungsID, int pSchrittID)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@PRUEFUNGSID", pPruefungsID, SqlDbType.Int);
            p.Add("@SCHRITTID", pSchrittID, SqlDbType.Int);
            // The join leaves out assignments whose text no longer exists.
            return dal.getDataTable(@"SELECT TBL_FEHLERTEXTE.ID, TBL_FEHLERTEXTE.Fehlertext FROM TBL_PRUEFUNGEN_FEHLERTEXTE
                INNER JOIN TBL_FEHLERTEXTE ON TBL_FEHLERTEXTE.ID = TBL_PRUEFUNGEN_FEHLERTEXTE.FehlerTextID
                WHERE TBL_PRUEFUNGEN_FEHLERTEXTE.PruefungsID = @PRUEFUNGSID AND TBL_PRUEFUNGEN_FEHLERTEXTE.SchrittID = @SCHRITTID", p);
        }

        public void addFehlerText_ToPruefung(int pFehlertextID, int pPruefungsID, int pSchrittID)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@ID", pFehlertextID, SqlDbType.Int);
            p.Add("@PRUEFUNGSID", pPruefungsID, SqlDbType.Int);
            p.Add("@SCHRITTID", pSchrittID, SqlDbType.Int);
            dal.sendStatement("INSERT INTO TBL_PRUEFUNGEN_FEHLERTEXTE (PruefungsID, SchrittID, FehlerTextID) VALUES (@PRUEFUNGSID, @SCHRITTID, @ID)", p);
        }

        public void deleteFehlerTextFromPruefung(int pFehlertextID, int pPruefungsID, int pSchrittID)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@ID", pFehlertextID, SqlDbType.Int);
            p.Add("@PRUEFUNGSID", pPruefungsID, SqlDbType.Int);
            p.Add("@SCHRITTID", pSchrittID, SqlDbType.Int);
            dal.sendStatement("DELETE FROM TBL_PRUEFUNGEN_FEHLERTEXTE WHERE PruefungsID = @PRUEFUNGSID AND SchrittID = @SCHRITTID AND FehlerTextID = @ID", p);
        }

        #endregion

        #region Auslöser

        public TriggerTypDictionary GetTriggerTypenDict()
        {
            TriggerTypDictionary result = new TriggerTypDictionary();
            // Builds a typed entry from each row of the trigger type table.
            DataTable dt = dal.getDataTable("SELECT ID, CodeFlag, Name FROM TBL_TRIGGER_TYPEN", new DataAccessParameterCollection());
            foreach (DataRow dr in dt.Rows)
                result.Add(new TriggerTyp(Convert.ToInt32(dr["ID"]), dr["CodeFlag"].ToString(), dr["Name"].ToString()));
            return result;
        }

        /// <summary>
        /// Die Datenfelder, deren Wert eine Prüfung auslösen kann (Name, CodeFlag): alle mit CodeFlag.
        /// </summary>
        public DataTable GetTriggerFeldwertCodeFlags()
        {
            // Empty strings count the same as NULL, so only fields with a real CodeFlag are
            // listed, sorted by name.
            return dal.getDataTable("SELECT Bezeichnung AS Name, CodeFlag FROM TBL_FELDDEFINITIONEN WHERE CodeFlag IS NOT NULL AND CodeFlag <> '' ORDER BY Bezeichnung", new DataAccessParameterCollection());
        }

        #endregion

        #region Prüftermine

        /// <summary>
        /// true, wenn die Tabelle der gesetzten Prüftermine besteht.
        /// </summary>
        public bool ExistsTBL_INVENTAR_PRUEFTERMIN()
        {
            // The query returns the text 'TRUE' or 'FALSE', which Convert.ToBoolean reads.
            string res = dal.getScalar("IF EXISTS (SELECT 1 FROM sysobjects WHERE name = 'TBL_INVENTAR_PRUEFTERMIN') SELECT 'TRUE' ELSE SELECT 'FALSE'", new DataAccessParameterCollection());
            return Convert.ToBoolean(res);
        }

        /// <summary>
        /// Setzt den Prüftermin eines Inventars zu einer Prüfdefinition (legt ihn an oder ändert ihn).
        /// </summary>
        public bool UpdatePruefTermin(int pInventarID, int pPruefDefinitionID, DateTime pTermin, int pBenutzerID)
        {
            var p = new DataAccessParameterCollection();
            // The check and the UPDATE or INSERT run as one batch, so there is at most one row for
            // each item and definition, as long as this method is the only one that writes them.
            var sql = @"IF EXISTS (SELECT 1 FROM TBL_INVENTAR_PRUEFTERMIN WHERE InventarID = @INVENTARID AND PruefdefinitionID = @PDID)
                UPDATE TBL_INVENTAR_PRUEFTERMIN SET Datum = @DATUM, BenutzerID = @BENUTZERID WHERE InventarID = @INVENTARID AND PruefdefinitionID = @PDID
                ELSE INSERT INTO TBL_INVENTAR_PRUEFTERMIN (InventarID, PruefdefinitionID, Datum, BenutzerID) VALUES (@INVENTARID, @PDID, @DATUM, @BENUTZERID)";
            try
            {
                p.Add("@INVENTARID", pInventarID, SqlDbType.Int);
                p.Add("@PDID", pPruefDefinitionID, SqlDbType.Int);
                p.Add("@DATUM", pTermin, SqlDbType.DateTime);
                p.Add("@BENUTZERID", pBenutzerID, SqlDbType.Int);
                dal.sendStatement(sql, p);
                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Error, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("InventarID", pInventarID);
                nex.Data.Add("PruefDefinitionID", pPruefDefinitionID);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        public bool DeletePruefTermin(int pInventarID, int pPruefDefinitionID, int pBenutzerID)
        {
            var p = new DataAccessParameterCollection();
            // Deleting when no date is set changes nothing and still returns true. pBenutzerID is
            // used only in the error data.
            var sql = "DELETE FROM TBL_INVENTAR_PRUEFTERMIN WHERE InventarID = @INVENTARID AND PruefdefinitionID = @PDID";
            try
            {
                p.Add("@INVENTARID", pInventarID, SqlDbType.Int);
                p.Add("@PDID", pPruefDefinitionID, SqlDbType.Int);
                dal.sendStatement(sql, p);
                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Error, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("InventarID", pInventarID);
                nex.Data.Add("PruefDefinitionID", pPruefDefinitionID);
                nex.Data.Add("BenutzerID", pBenutzerID);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        /// <summary>
        /// Der gesetzte Prüftermin, oder null.
        /// </summary>
        public DateTime? GetNaechsterPrueftermin(int pInventarID, int pPruefDefinitionID)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@INVENTARID", pInventarID, SqlDbType.Int);
            p.Add("@PDID", pPruefDefinitionID, SqlDbType.Int);
            DataTable dt = dal.getDataTable("SELECT Datum FROM TBL_INVENTAR_PRUEFTERMIN WHERE InventarID = @INVENTARID AND PruefdefinitionID = @PDID", p);
            // A missing row or a NULL date gives null.
            if (dt.Rows.Count > 0 && dt.Rows[0]["Datum"] != DBNull.Value) return Convert.ToDateTime(dt.Rows[0]["Datum"]);
            return null;
        }

        /// <summary>
        /// Der Termin, zu dem die Prüfung fällig ist: der gesetzte Termin, sonst der aus dem
        /// Zeitintervall berechnete; null, wenn keiner besteht.
        /// </summary>
        public DateTime? GetPruefterminFaellig(int pInventarID, int pPruefDefinitionID)
        {
            DataTable dt = GetPrueftermine(pInventarID, pPruefDefinitionID);
            // GetPrueftermine has already chosen the set date over the calculated one in
            // PruefTermin.
            if (dt.Rows.Count > 0 && dt.Rows[0]["PruefTermin"] != DBNull.Value) return Convert.ToDateTime(dt.Rows[0]["PruefTermin"]);
            return null;
        }

        /// <summary>
        /// Eine Zeile mit den Terminen eines Inventars zu einer Prüfdefinition, mit den Spalten der
        /// Übersicht (PruefTermin, PruefungTerminiertAuf, PruefTerminBerechnetAufIntervall,
        /// PruefTerminBerechnetWarnung, PruefTerminBerechnetAufFeldwert(Warn), LastPruef... ).
        /// </summary>
        public DataTable GetPrueftermine(int pInventarID, int pPruefDefinitionID)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@INVENTARID", pInventarID, SqlDbType.Int);
            p.Add("@PDID", pPruefDefinitionID, SqlDbType.Int);
            // The cross join yields one row when both the item and the definition exist, and none
            // otherwise. The column names match those of the overview query, so berechneTermine
            // can serve both.
            DataTable dt = dal.getDataTable(@"SELECT i.ID, i.WarengruppenID AS WarengruppenId, pd.ID AS PruefDefinitionID, pd.GueltigVon
                FROM TBL_INVENTAR i, TBL_PRUEFDEFINITIONEN pd WHERE i.ID = @INVENTARID AND pd.ID = @PDID", p);
            addTerminSpalten(dt);
            foreach (DataRow dr in dt.Rows) berechneTermine(dr);
            return dt;
        }

        /// <summary>
        /// Adds the result columns that berechneTermine fills. They start as DBNull, and
        /// berechneTermine depends on that: the first inspection it sees is the one that sets
        /// LetzterStatus.
        /// </summary>
        private static void addTerminSpalten(DataTable dt)
        {
            dt.Columns.Add("LastPruefErgebnis", typeof(int));
            dt.Columns.Add("LastPruefDatum", typeof(DateTime));
            dt.Columns.Add("LastPruefer", typeof(string));
            dt.Columns.Add("LetzterStatus", typeof(int));
            dt.Columns.Add("WertIntervall", typeof(string));
            dt.Columns.Add("WarnIntervall", typeof(string));
            dt.Columns.Add("naechsterPruefterminManuell", typeof(DateTime));
            dt.Columns.Add("PruefungTerminiertAuf", typeof(DateTime));
            dt.Columns.Add("PruefTerminBerechnetAufIntervall", typeof(DateTime));
            dt.Columns.Add("PruefTerminBerechnetWarnung", typeof(DateTime));
            dt.Columns.Add("PruefTerminBerechnetAufFeldwert", typeof(int));
            dt.Columns.Add("PruefTerminBerechnetAufFeldwertWarn", typeof(int));
            dt.Columns.Add("PruefTermin", typeof(DateTime));
            dt.Columns.Add("PruefDatum", typeof(DateTime));
            dt.Columns.Add("WarnDatum", typeof(DateTime));
        }

        /// <summary>
        /// Füllt die Terminspalten einer Zeile mit ID (Inventar), WarengruppenId, PruefDefinitionID
        /// und GueltigVon.
        /// Zeitintervall: fällig ein Intervall nach der letzten abgeschlossenen Prüfung, ohne
        /// abgeschlossene Prüfung ab GueltigVon; die Warnung gilt ein Warnintervall davor.
        /// Feldwert: die Zahl bis zur nächsten Schwelle des Datenfelds (negativ: überschritten); die
        /// Schwellen liegen bei Basis "V" bei Startwert + n * Intervall, bei Basis "I" bei Startwert +
        /// (n + 1) * Intervall, n die Zahl der abgeschlossenen Prüfungen.
        /// Ein einmaliger Auslöser gilt nach der ersten abgeschlossenen Prüfung nicht mehr.
        /// PruefTermin ist der gesetzte Termin, sonst der aus dem Zeitintervall.
        /// </summary>
        private void berechneTermine(DataRow dr)
        {
            int inventarID = Convert.ToInt32(dr["ID"]);
            int pdID = Convert.ToInt32(dr["PruefDefinitionID"]);
            DateTime? gueltigVon = dr["GueltigVon"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["GueltigVon"]);

            var p = new DataAccessParameterCollection();
            p.Add("@INVENTARID", inventarID, SqlDbType.Int);
            p.Add("@PDID", pdID, SqlDbType.Int);
            // Inspections come newest first: latest date, then highest ID.
            DataTable pruefungen = dal.getDataTable(@"SELECT TBL_PRUEFUNGEN.Datum, TBL_PRUEFUNGEN.Status, TBL_PRUEFUNGEN.naechsterPrueftermin, TBL_BENUTZER.Vorname, TBL_BENUTZER.Nachname
                FROM TBL_PRUEFUNGEN LEFT OUTER JOIN TBL_BENUTZER ON TBL_BENUTZER.ID = TBL_PRUEFUNGEN.BenutzerID
                WHERE TBL_PRUEFUNGEN.InventarID = @INVENTARID AND TBL_PRUEFUNGEN.PruefdefinitionenID = @PDID ORDER BY TBL_PRUEFUNGEN.Datum DESC, TBL_PRUEFUNGEN.ID DESC", p);

            DataRow letzte = null;
            int abgeschlossen = 0;
            foreach (DataRow pr in pruefungen.Rows)
            {
                int status = Convert.ToInt32(pr["Status"]);
                // Only the newest inspection, open or completed, sets LetzterStatus and the
                // manually entered next date.
                if (dr["LetzterStatus"] == DBNull.Value)
                {
                    dr["LetzterStatus"] = status;
                    if (pr["naechsterPrueftermin"] != DBNull.Value) dr["naechsterPruefterminManuell"] = pr["naechsterPrueftermin"];
                }
                // Only status 1 and 2 count as completed. letzte becomes the newest of them, and
                // abgeschlossen counts all of them for the triggers.
                if (status == 1 || status == 2)
                {
                    abgeschlossen++;
                    if (letzte == null) letzte = pr;
                }
            }
            if (letzte != null)
            {
                dr["LastPruefErgebnis"] = letzte["Status"];
                dr["LastPruefDatum"] = letzte["Datum"];
                // Missing name parts become empty strings, and Trim removes the space left over.
                dr["LastPruefer"] = (letzte["Vorname"] + " " + letzte["Nachname"]).Trim();
            }

            DateTime? gesetzt = GetNaechsterPrueftermin(inventarID, pdID);
            if (gesetzt.HasValue) dr["PruefungTerminiertAuf"] = gesetzt.Value;

            // The trigger query reuses the same collection of parameters.
            p.Add("@INVENTARID", inventarID, SqlDbType.Int);
            p.Add("@PDID", pdID, SqlDbType.Int);
            DataTable trigger = dal.getDataTable(@"SELECT b.CodeFlag AS TriggerTypCodeFlag, a.CodeFlag, a.WertAnfang, a.WertIntervall, a.WarnIntervall, a.WertBasis, a.Einmalig
                FROM TBL_TRIGGER_PRUEFDEFINITIONEN a
                INNER JOIN TBL_TRIGGER_TYPEN b ON a.TriggerTypID = b.ID
                INNER JOIN TBL_WARENGRUPPEN_PRUEFDEFINITIONEN c ON c.ID = a.PruefDefinitionenRelationId
                INNER JOIN TBL_INVENTAR i ON i.WarengruppenID = c.WarengruppenID
                WHERE i.ID = @INVENTARID AND c.PruefDefinitionenID = @PDID", p);

            foreach (DataRow t in trigger.Rows)
            {
                // A one-time trigger is used up after the first completed inspection.
                bool einmaligErledigt = t["Einmalig"] != DBNull.Value && Convert.ToBoolean(t["Einmalig"]) && abgeschlossen > 0;
                string typ = t["TriggerTypCodeFlag"].ToString().ToUpper();
                if (typ == "ZEITINTERVALL")
                {
                    // The intervals are copied for display even when a one-time trigger is used
                    // up. If there are several interval triggers, the last one wins.
                    dr["WertIntervall"] = t["WertIntervall"];
                    dr["WarnIntervall"] = t["WarnIntervall"];
                    if (einmaligErledigt) continue;
                    // The due date is one interval after the last completed inspection, or
                    // GueltigVon if none is completed. Example: "P1Y" after the last completion
                    // gives one year later; with a warning of "P2W", the warning falls 14 days
                    // before the due date. An unreadable interval gives no date.
                    DateTime? faellig = letzte != null ? addIntervall(Convert.ToDateTime(letzte["Datum"]), t["WertIntervall"].ToString(), 1) : gueltigVon;
                    if (faellig.HasValue)
                    {
                        dr["PruefTerminBerechnetAufIntervall"] = faellig.Value;
                        DateTime? warnung = addIntervall(faellig.Value, t["WarnIntervall"].ToString(), -1);
                        if (warnung.HasValue) dr["PruefTerminBerechnetWarnung"] = warnung.Value;
                    }
                }
                else if (typ == "FELDWERT")
                {
                    double? wert = getFeldwert(inventarID, t["CodeFlag"].ToString());
                    double anfang, intervall, warn;
                    // The trigger is skipped if it is used up or if the field value, start value
                    // or interval cannot be read. A missing warning interval counts as 0.
                    if (einmaligErledigt || !wert.HasValue || !parseZahl(t["WertAnfang"], out anfang) || !parseZahl(t["WertIntervall"], out intervall)) continue;
                    if (!parseZahl(t["WarnIntervall"], out warn)) warn = 0;
                    // Example: start value 1000, interval 500, two completed inspections. Base "V"
                    // gives two steps and a threshold of 2000; any other base gives three steps
                    // and 2500. With a field value of 1850 and a warning of 100, the remaining
                    // amount is 150 and the warning amount is 50; a negative number means the
                    // threshold has been passed.
                    int schritte = t["WertBasis"].ToString().Trim().ToUpper() == "V" ? abgeschlossen : abgeschlossen + 1;
                    double schwelle = anfang + schritte * intervall;
                    dr["PruefTerminBerechnetAufFeldwert"] = (int)Math.Round(schwelle - wert.Value);
                    dr["PruefTerminBerechnetAufFeldwertWarn"] = (int)Math.Round(schwelle - warn - wert.Value);
                }
            }

            // A set date takes priority over the calculated interval date. If there is neither,
            // PruefTermin stays empty.
            if (dr["PruefungTerminiertAuf"] != DBNull.Value) dr["PruefTermin"] = dr["PruefungTerminiertAuf"];
            else if (dr["PruefTerminBerechnetAufIntervall"] != DBNull.Value) dr["PruefTermin"] = dr["PruefTerminBerechnetAufIntervall"];
            dr["PruefDatum"] = dr["PruefTermin"];
            // The warning date falls back to the due date when no warning is calculated.
            dr["WarnDatum"] = dr["PruefTerminBerechnetWarnung"] != DBNull.Value ? dr["PruefTerminBerechnetWarnung"] : dr["PruefTermin"];
        }

        /// <summary>
        /// Der Wert des Datenfelds mit diesem CodeFlag beim Inventar, als Zahl; null ohne Wert.
        /// </summary>
        private double? getFeldwert(int pInventarID, string pCodeFlag)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@INVENTARID", pInventarID, SqlDbType.Int);
            p.Add("@CODEFLAG", pCodeFlag, SqlDbType.VarChar);
            // Only the first matching row is used.
            DataTable dt = dal.getDataTable(@"SELECT TBL_INVENTAR_DATEN.Wert FROM TBL_INVENTAR_DATEN
                INNER JOIN TBL_FELDDEFINITIONEN ON TBL_FELDDEFINITIONEN.ID = TBL_INVENTAR_DATEN.FeldDefinitionenID
                WHERE TBL_INVENTAR_DATEN.InventarID = @INVENTARID AND TBL_FELDDEFINITIONEN.CodeFlag = @CODEFLAG", p);
            double wert;
            if (dt.Rows.Count > 0 && parseZahl(dt.Rows[0]["Wert"], out wert)) return wert;
            return null;
        }

        /// <summary>
        /// Parsing tries the current culture first and then the invariant culture. Under a culture
        /// that uses a decimal comma, "1,5" succeeds on the first try. "1.5" fails there, because
        /// Float allows no group separators, and the invariant culture then reads it as 1.5. NULL
        /// or text that is not a number gives false and 0.
        /// </summary>
        private static bool parseZahl(object pWert, out double pZahl)
        {
            pZahl = 0;
            if (pWert == null || pWert == DBNull.Value) return false;
            string s = pWert.ToString().Trim();
            return double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out pZahl)
                || double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out pZahl);
        }

        /// <summary>
        /// Addiert (pFaktor 1) oder subtrahiert (-1) eine Dauer nach ISO 8601 in Tagen, Wochen,
        /// Monaten oder Jahren ("P6D", "P2W", "P3M", "P1Y"); null, wenn die Dauer so nicht lesbar ist.
        /// </summary>
        private static DateTime? addIntervall(DateTime pDatum, string pIntervall, int pFaktor)
        {
            // Only a single number with a single unit is accepted. Case and surrounding spaces do
            // not matter. Combined durations such as "P1Y2M" give null, and a number beyond the
            // range of int makes int.Parse throw.
            Match m = Regex.Match(pIntervall ?? string.Empty, @"^\s*P(\d+)([DWMY])\s*$", RegexOptions.IgnoreCase);
            if (!m.Success) return null;
            // The factor only sets the sign. Example: "P3M" with -1 gives AddMonths(-3).
            int n = int.Parse(m.Groups[1].Value) * pFaktor;
            switch (m.Groups[2].Value.ToUpper())
            {
                case "D": return pDatum.AddDays(n);
                case "W": return pDatum.AddDays(7 * n);
                case "M": return pDatum.AddMonths(n);
                // The pattern allows only D, W, M or Y, so the default case here means years.
                default: return pDatum.AddYears(n);
            }
        }

        #endregion
    }
}
