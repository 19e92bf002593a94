/*
 * Reads and writes test definitions (Prüfdefinitionen), their steps, their assignments to
 * Warengruppen and the triggers on those assignments, all through the one DataAccessSQLClient
 * given to the constructor. Reads return DataTables, scalars or ID lists from parameterized SQL.
 * New definitions, steps, assignments and triggers are created through stored procedures whose
 * result becomes a new ID or a success flag. GetDefinitionen, GetAlleDefinitionen and
 * GetPruefDefTriggerByWarengruppe all build full PruefDefinition objects through GetDefinition.
 * Once GetAlleDefinitionen has filled Global.dtPruefdefinitionen and
 * Global.dtPruefdefinitionenSchritte, GetDefinition filters those tables in memory instead of
 * querying, and nothing here refreshes them after writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.BLL;
using ZenraVo.DAL;
using GarbeRa;
namespace LanvaFen.BLL
{
    /// <summary>
    /// Every method builds its own parameter collection. Methods with a try block pass any
    /// exception to GarbeRaHandler and return a marker value (false, null or -1) instead of
    /// throwing. Methods without a try block let database errors reach the caller.
    /// </summary>
    public class PruefDefinitionDB
    {
        /// <summary>
        /// Used by every method for all SQL and stored-procedure calls. Only the constructor sets
        /// it and nothing replaces it, so every call on one instance goes through the same
        /// data-access object.
        /// </summary>
        DataAccessSQLClient dal = null;

        /// <summary>
        /// Stores the given object without checking it. A null value only surfaces as a
        /// NullReferenceException on the first database call. Methods with a try block report that
        /// exception and return their marker value; the others pass it to the caller.
        /// </summary>
        public PruefDefinitionDB(ZenraVo.DAL.DataAccessSQLClient pDAL)
        {
            this.dal = pDAL;
        }
        /// <summary>
        /// Gibt die Pfrüfdefinitionendaten zurück, die einer Warengruppe zugewiesen sind
        /// </summary>
        /// <param name="WgID">WarengruppenID</param>
        /// <returns></returns>
        public DataTable GetPruefdefinition_DataByWarenGruppenID(int WgID)
        {
            // Returns every assignment row of the group with all its columns. These include the
            // StatusAuswirkung, Aktiv and WarnIntervall values that GetStatusAuswirkung,
            // GetAktivStatus and GetWarnIntervall read one at a time. A group with no assignments
            // gives an empty table, not null.
            var p = new DataAccessParameterCollection();
            var sql = @"SELECT * from TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE WarengruppenID = @WGID";
            p.Add("@WGID", WgID, SqlDbType.Int);
            return dal.getDataTable(sql, p);
        }
        /// <summary>
        /// Gibt die Pfrüfdefinitionendaten einer Prüfdefinition zurück, die einer Warengruppe zugewiesen ist
        /// </summary>
        /// <param name="WgID">WarengruppenID</param>
        /// <param name="PruefdefinitionsID">ID der Prüfdefinition</param>
        /// <returns></returns>
        public DataTable GetPruefdefinition_DataByWarenGruppenID_PruefdefinitionsID(int WgID, int PruefdefinitionsID)
        {
            var p = new DataAccessParameterCollection();
            // Filters on both keys, so the table holds every row for that pair and is empty when
            // the definition is not assigned to the group.
            var sql = @"SELECT * from TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE WarengruppenID = @WGID AND PRUEFDEFINITIONENID = @PruefdefID";
            p.Add("@WGID", WgID, SqlDbType.Int);
            p.Add("@PruefdefID", PruefdefinitionsID, SqlDbType.Int);
            return dal.getDataTable(sql, p);
        }

        /// <summary>
        /// Returns the first row of TBL_PRUEFDEFINITIONEN with the given ID, or null. For an
        /// unknown ID, Rows[0] throws an IndexOutOfRangeException, and the catch below reports it
        /// like a database error. The result alone therefore does not tell a missing definition
        /// apart from a failed query.
        /// </summary>
        public DataRow GetPruefDefinition(int PruefDefinitionID)
        {
            var p = new DataAccessParameterCollection();
            var sql = @"Select * from TBL_PRUEFDEFINITIONEN WHERE ID = @PRUEFDEFINITIONID";

            try
            {
                p.Add("@PRUEFDEFINITIONID", PruefDefinitionID, SqlDbType.Int);
                DataTable dt = dal.getDataTable(sql, p);
                DataRow dr = dt.Rows[0];
                return dr;
            }

            catch (System.Exception e)
            {
                // The exception's own message becomes the report text, and the query, the
                // parameters and the ID go into Data. The other catch blocks follow this pattern
                // with their own keys.
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Error, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("Parameter", p);
                nex.Data.Add("PruefDefinitionID", PruefDefinitionID);
                new GarbeRaHandler().Handle(nex);
                return null;
            }
        }

        /// <summary>
        /// Gibt alle Prüfdefinitionen-IDs der Tabelle TBL_PRUEFDEFINITIONEN zurück
        /// </summary>
        /// <returns></returns>
        public List<int> GetDefinitionenIDs()
        {
            var p = new DataAccessParameterCollection();
            List<int> PDs = new List<int>();
            // The query has no ORDER BY, so the IDs arrive in whatever order the database returns
            // them. An empty table gives an empty list.
            var sql = @"SELECT ID FROM TBL_PRUEFDEFINITIONEN";

            DataTable dt = dal.getDataTable(sql, p);

            foreach (DataRow dr in dt.Rows)
            {
                // The value goes through ToString before Convert.ToInt32, so a NULL would become
                // an empty string and throw a FormatException. With no try block, conversion
                // errors and database errors both reach the caller.
                PDs.Add(Convert.ToInt32(dr["ID"].ToString()));
            }

            return PDs;
        }

        /// <summary>
        /// Fügt eine neue Prüfdefinition einer Warengruppe hinzu
        /// </summary>
        /// <param name="pPruefDefId">ID der Prüfdefinition</param>
        /// <param name="pWarengruppenId">ID der Warengruppe</param>
        /// <param name="pStatusauswirkung">Auswirkung auf den Inventarstatus</param>
        /// <returns>Neu angelegte ID</returns>
        public int? AddPruefDefinitionToWarenGruppe(int pPruefDefId, int pWarengruppenId, bool pStatusauswirkung, int currentUserID)
        {
            var p = new DataAccessParameterCollection();
            try
            {
                p.Add("@PruefdefinitionID", pPruefDefId, SqlDbType.Int);
                p.Add("@WarengruppenID", pWarengruppenId, SqlDbType.Int);
                p.Add("@StatusAuswirkung", pStatusauswirkung, SqlDbType.Bit);
                p.Add("@BenutzerID", currentUserID, SqlDbType.Int);
                // The stored procedure's result is taken as the ID of the new assignment row.
                // Convert.ToInt32 turns a null result into 0, so the method returns 0 rather than
                // null when the procedure returns nothing. Null comes back only after an
                // exception, and that null can be passed straight to AddOrUpdateTriggerwert, which
                // then does nothing.
                int WgPruefDefId = Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_PruefDef_AddToWarengruppe", p));
                return WgPruefDefId;
            }
            catch (Exception e)
            {
                // The report uses a fixed German message with the original exception attached.
                // Data receives the procedure name and the inputs; currentUserID has no entry of
                // its own but is inside the logged parameter collection.
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa("Die Prüfdefinition konnte der Warengruppe nicht zugeordnet werden.", GarbeRaLevel.Error, e);
                nex.Data.Add("StoredProcedure", "hudiv_PruefDef_AddToWarengruppe");
                nex.Data.Add("Parameter", p);
                nex.Data.Add("PruefDefID", pPruefDefId);
                nex.Data.Add("WgID", pWarengruppenId);
                nex.Data.Add("pStatusauswirkung", pStatusauswirkung);
                new GarbeRaHandler().Handle(nex);
                return null;
            }
        }

        /// <summary>
        /// Fügt einer Prüfdefinition von einer Warengruppe ein auslösendes Ereignis hinzu
        /// </summary>
        /// <param name="pWarengruppePruefdefId">ID der Relation zwishen Warengruppe und Prüfdefinition</param>
        /// <returns>true / false</returns>
        public bool AddOrUpdateTriggerwert(int? pWarengruppePruefdefId, int pTriggerTypId, string pCodeFlag, string pName, string pWertAnfang, string pWertIntervall, string pWarnIntervall, string pWertBasis, bool pEinmalig, int currentUserID)
        {
            // A missing relation ID ends the call before any database work and returns the same
            // false as a failed procedure call. This is what lets the int? result of
            // AddPruefDefinitionToWarenGruppe be passed in unchecked.
            if (!pWarengruppePruefdefId.HasValue)
                return false;
            var p = new DataAccessParameterCollection();
            try
            {
                // All trigger values are passed as text, so WertAnfang, WertIntervall and
                // WarnIntervall reach the procedure unparsed. The same procedure is called whether
                // the trigger is new or existing; this method does not choose between insert and
                // update.
                p.Add("@WarengruppenPruefdefinitionID", pWarengruppePruefdefId, SqlDbType.Int);
                p.Add("@TriggerTypID", pTriggerTypId, SqlDbType.Int);
                p.Add("@CodeFlag", pCodeFlag, SqlDbType.VarChar);
                p.Add("@Name", pName, SqlDbType.VarChar);
                p.Add("@WertAnfang", pWertAnfang, SqlDbType.VarChar);
                p.Add("@WertIntervall", pWertIntervall, SqlDbType.VarChar);
                p.Add("@WarnIntervall", pWarnIntervall, SqlDbType.VarChar);
                // WertBasis is the only value sent as NChar; the other text values use VarChar.
                p.Add("@WertBasis", pWertBasis, SqlDbType.NChar);
                p.Add("@Einmalig", pEinmalig, SqlDbType.Bit);
                p.Add("@BenutzerID", currentUserID, SqlDbType.Int);
                // The procedure's return value is ignored, so true means only that no exception
                // was thrown.
                dal.excecuteStoredProcedure("hudiv_PruefDef_AddOrUpdateTriggerwert", p);
                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa("Das auslösende Ereignis konnte der Warengruppe nicht hinzugefügt werden.", GarbeRaLevel.Error, e);
                nex.Data.Add("StoredProcedure", "hudiv_PruefDef_AddOrUpdateTriggerwert");
                if (p != null)
                    nex.Data.Add("Parameter", p);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        /// <summary>
        /// Fügt eine Prüfdefinition der Tabelle TBL_PRUEFDEFINITIONEN hinzu
        /// </summary>
        /// <param name="beschreibung">Beschreibung</param>
        /// <param name="norm">Norm</param>
        /// <param name="gueltigVon">Beginn der Gültigkeit</param>
        /// <param name="gueltigBis">Ende der Gültigkeit</param>
        /// <param name="aktiv">Eintrag aktiv</param>
        /// <returns>Neu angelegte ID</returns>
        public int AddPruefDefinition(string beschreibung, string norm, DateTime? gueltigVon, DateTime? gueltigBis, bool aktiv)
        {
            var p = new DataAccessParameterCollection();
            try
            {
                // Each missing argument is sent as DBNull.Value, so the procedure receives an
                // explicit SQL NULL. An empty string for beschreibung or norm is not null and is
                // sent as an empty string.
                if (beschreibung != null)
                {
                    p.Add("@BESCHREIBUNG", beschreibung, SqlDbType.VarChar);
                }
                else
                {
                    p.Add("@BESCHREIBUNG", System.DBNull.Value, SqlDbType.VarChar);
                }

                if (norm != null)
                {
                    p.Add("@NORM", norm, SqlDbType.VarChar);
                }
                else
                {
                    p.Add("@NORM", System.DBNull.Value, SqlDbType.VarChar);
                }

                // The dates are nullable, and comparing them with null tests HasValue, so an unset
                // date becomes SQL NULL. The two dates are not compared with each other, so they
                // are passed on in any order.
                if (gueltigVon != null)
                    p.Add("@GUELTIGVON", gueltigVon, SqlDbType.DateTime);
                else
                    p.Add("@GUELTIGVON", System.DBNull.Value, SqlDbType.DateTime);

                if (gueltigBis != null)
                    p.Add("@GUELTIGBIS", gueltigBis, SqlDbType.DateTime);
                else
                    p.Add("@GUELTIGBIS", System.DBNull.Value, SqlDbType.DateTime);
                p.Add("@AKTIV", aktiv, SqlDbType.Bit);
                // The procedure's result becomes the new definition's ID. -1 marks a failure, so a
                // caller should test for it before using the ID, for example before linking steps
                // with AddPruefSchrittToPruefDefinition_Schritte.
                return Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_addPruefDefinition", p));
            }
            catch (Exception e)
            {
                // Unlike the assignment methods, this report passes the exception's own message
                // and uses level IWarning. beschreibung and norm go into Data only when present,
                // while the nullable dates are added even when empty.
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.IWarning, e);
                nex.Data.Add("StoredProcedure", "hudiv_addPruefDefinition");
                nex.Data.Add("Parameter", p);
                if (beschreibung != null)
                    nex.Data.Add("beschreibung", beschreibung);
                if (norm != null)
                    nex.Data.Add("norm", norm);
                nex.Data.Add("gueltigVon", gueltigVon);
                nex.Data.Add("gueltigBis", gueltigBis);
                nex.Data.Add("aktiv", aktiv);
                new GarbeRaHandler().Handle(nex);
                return -1;
            }
        }

        /// <summary>
        /// Löscht einen Auslöser einer Prüfdefinition
        /// </summary>
        /// <param name="triggerId">Die ID des Auslösers</param>
        /// <returns>true / false</returns>
        public bool DeletePruefDefinitionsTrigger(int triggerId, int benutzerId)
        {
            var p = new DataAccessParameterCollection();
            try
            {
                // The trigger ID and the acting user are the only inputs. The procedure's result
                // is not read, so true means the call ran without an exception, not that a
                // matching trigger existed.
                p.Add("@TriggerId", triggerId, SqlDbType.Int);
                p.Add("@BenutzerID", benutzerId, SqlDbType.Int);
                dal.excecuteStoredProcedure("hudiv_PruefDef_DeleteTrigger", p);
                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa("Der auslöser konnte nicht gelöscht werden.", GarbeRaLevel.Error, e);
                nex.Data.Add("SQL-Procedure", "hudiv_PruefDef_DeleteTrigger");
                nex.Data.Add("TriggerId", triggerId);
                nex.Data.Add("BenutzerID", benutzerId);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        /// <summary>
        /// Fügt einen Prüfschritt der Tabelle TBL_PRUEFSCHRITTE hinzu
        /// </summary>
        /// <param name="Name">Name</param>
        /// <param name="Anweisung">Anweisung</param>
        /// <param name="FeldDefinitionenID">ID der Felddefinition</param>
        /// <param name="min">Minimalwert</param>
        /// <param name="max">Maximalwert</param>
        /// <returns>Neu angelegte ID</returns>
        public int AddPruefSchritt(string Name, string Anweisung, int FeldDefinitionenID, string min, string max)
        {
            var p = new DataAccessParameterCollection();
            try
            {
                // Name and Anweisung become SQL NULL only when they are null; an empty string is
                // kept as it is.
                if (Name != null)
                {
                    p.Add("@NAME", Name, SqlDbType.VarChar);
                }
                else
                {
                    p.Add("@NAME", System.DBNull.Value, SqlDbType.VarChar);
                }

                if (Anweisung != null)
                {
                    p.Add("@ANWEISUNG", Anweisung, SqlDbType.VarChar);
                }
                else
                {
                    p.Add("@ANWEISUNG", System.DBNull.Value, SqlDbType.VarChar);
                }

                p.Add("@FELDDEFINITIONENID", FeldDefinitionenID, SqlDbType.Int);

                // min and max count as empty when they are null or an empty string, and both cases
                // store SQL NULL. For example, min = "" and max = "10" send NULL and "10". The
                // limits stay text here; GetDefinition parses them as numbers when it reads them
                // back.
                if (min != null && min != "")
                {
                    p.Add("@MIN", min, SqlDbType.VarChar);
                }
                else
                {
                    p.Add("@MIN", System.DBNull.Value, SqlDbType.VarChar);
                }

                if (max != null && max != "")
                {
                    p.Add("@MAX", max, SqlDbType.VarChar);
                }
                else
                {
                    p.Add("@MAX", System.DBNull.Value, SqlDbType.VarChar);
                }

                // Returns the new step's ID from the procedure, or -1 from the catch below. The
                // new step is not yet attached to any definition;
                // AddPruefSchrittToPruefDefinition_Schritte does that with this ID.
                return Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_addPruefSchritt", p));
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.IWarning, e);
                nex.Data.Add("Parameter", p);
                nex.Data.Add("StoredProcedure", "hudiv_addPruefSchritt");
                if (Name != null)
                    nex.Data.Add("Name", Name);
                if (Anweisung != null)
                    nex.Data.Add("Anweisung", Anweisung);
                nex.Data.Add("FeldDefinitionenID", FeldDefinitionenID);
                // Only null values are left out of Data here, so an empty min or max is still
                // logged even though it was sent as NULL.
                if (min != null)
                    nex.Data.Add("min", min);
                if (max != null)
                    nex.Data.Add("max", max);

                new GarbeRaHandler().Handle(nex);
                return -1;
            }
        }

        /// <summary>
        /// Gibt ein DataTable mit Prüfungen zurück die die entsprechende Prüfdefinition besitzen 
        /// </summary>
        /// <param name="PruefDefID">Prüfungsdefinition ID</param>
        /// <returns>DataTable mit Prüfungen deren Prüfdefinition auf das Prüfungsdefinition ID</returns>
        public DataTable GetPruefungenByPruefDefinition(int PruefDefID)
        {
            var p = new DataAccessParameterCollection();
            // Returns every test record that uses the definition. An empty table means no tests
            // exist, while null means the query failed and was reported.
            var sql = @"Select * from TBL_PRUEFUNGEN WHERE  PruefDefinitionenID = @PRUEFDEFID";
            try
            {
                p.Add("@PRUEFDEFID", PruefDefID, SqlDbType.Int);
                return dal.getDataTable(sql, p);
            }
            catch (System.Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Error, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("PruefDefID", PruefDefID);
                new GarbeRaHandler().Handle(nex);
                return null;
            }
        }

        /// <summary>
        /// Löscht alle Prüfschritte einer Prüfdefinition der Tabelle TBL_PRUEFDEFINITIONEN_SCHRITTE (FK aus TBL_PRUEFDEFINITIONEN)
        /// </summary>
        /// <param name="PruefDefinitionenID">PruefDefinitionenID</param>
        /// <returns>true / false</returns>
        public bool DeletePruefDefinitionFromPruefDefinition_Schritte(int PruefDefinitionenID)
        {
            var p = new DataAccessParameterCollection();
            // Removes every step link of the definition in a single statement. The steps
            // themselves stay in TBL_PRUEFSCHRITTE; DeletePruefSchritt removes those one at a
            // time.
            var sql = @"delete from TBL_PRUEFDEFINITIONEN_SCHRITTE where PruefDefinitionenID = @PruefDefinitionenID";
            try
            {
                p.Add("@PruefDefinitionenID", PruefDefinitionenID, SqlDbType.Int);
                // The result of sendStatement is not read, so true also comes back when the
                // definition had no links.
                dal.sendStatement(sql, p);
                return true;
            }
            catch (System.Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.IWarning, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("PruefDefinitionenID", PruefDefinitionenID);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        public bool DeletePruefDefinition(int ID)
        {
            var p = new DataAccessParameterCollection();
            // Deletes only the row in TBL_PRUEFDEFINITIONEN; step links, group assignments and
            // tests that refer to the definition are not touched here. If the database refuses the
            // delete, the exception is reported and false is returned.
            var sql = @"delete from TBL_PRUEFDEFINITIONEN where ID = @ID";
            try
            {
                p.Add("@ID", ID, SqlDbType.Int);
                dal.sendStatement(sql, p);
                return true;
            }
            catch (System.Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Error, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("Parameter", p);
                nex.Data.Add("ID", ID);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        public bool ExistsPruefDefinition(string Beschreibung)
        {
            var p = new DataAccessParameterCollection();
            String resultColumn = null;
            // COUNT returns 0 rather than no row when nothing matches, and the description must
            // match the stored value as the database compares it.
            String sql = "SELECT COUNT(ID) FROM TBL_PRUEFDEFINITIONEN WHERE BESCHREIBUNG = @Beschreibung";

            p.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);

            // This call sits outside the try block, so a database error here reaches the caller.
            resultColumn = dal.getScalar(sql, p);

            // An empty result skips parsing, because Convert.ToInt32 would throw on it. A count of
            // "2" gives true and "0" gives false. Text that is not a number is reported at
            // IInformation level and also gives false.
            if (resultColumn.Length > 0)
            {
                try
                {
                    int iResult = Convert.ToInt32(resultColumn);
                    if (iResult > 0)
                        return true;
                    else
                        return false;
                }
                catch (Exception e)
                {
                    GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.IInformation, e);
                    nex.Data.Add("SQL", sql);
                    nex.Data.Add("Parameter", p);
                    if (Beschreibung != null)
                        nex.Data.Add("Beschreibung", Beschreibung);
                    new GarbeRaHandler().Handle(nex);
                    return false;
                }
            }
            else
                return false;
        }

        public bool ExistsPruefDefinition(int PruefdefinitionID)
        {
            var p = new DataAccessParameterCollection();
            // The query always yields the text TRUE or FALSE, which Convert.ToBoolean parses
            // without regard to letter case. An unknown ID therefore gives false rather than an
            // empty result.
            var sql = "IF EXISTS (SELECT 1 FROM TBL_PRUEFDEFINITIONEN where ID=@ID) SELECT 'TRUE' ELSE SELECT 'FALSE' ";
            p.Add("@ID", PruefdefinitionID, SqlDbType.Int);
            var res = dal.getScalar(sql, p);
            return Convert.ToBoolean(res);
        }

        public bool ExistsPruefDefinitionWarengruppeRelation(int PruefdefinitionID, int WGID)
        {
            var p = new DataAccessParameterCollection();
            // Tests the group-definition pair in the same way. Callers can use it before
            // AddPruefDefinitionToWarenGruppe to see whether the pair is already assigned.
            var sql = "IF EXISTS (SELECT 1 FROM TBL_WARENGRUPPEN_PRUEFDEFINITIONEN where PruefDefinitionenID=@PruefDefinitionenID AND WarengruppenID = @WarengruppenID) SELECT 'TRUE' ELSE SELECT 'FALSE' ";
            p.Add("@PruefDefinitionenID", PruefdefinitionID, SqlDbType.Int);
            p.Add("@WarengruppenID", WGID, SqlDbType.Int);
            var res = dal.getScalar(sql, p);
            return Convert.ToBoolean(res);
        }

        public bool AddPruefSchrittToPruefDefinition_Schritte(int PruefDefinitionenID, int PruefSchrittID, int Reihenfolge, string Pruefverfahren, bool optional)
        {
            var p = new DataAccessParameterCollection();
            // Inserts one link row directly with SQL, attaching an existing step to a definition
            // at position Reihenfolge within the given Pruefverfahren. Nothing here checks for an
            // existing link or moves other positions;
            // UpdatePruefSchrittReihenfolgeByVerfahrenAndStartID hands reordering to a stored
            // procedure.
            var sql = @"Insert into TBL_PRUEFDEFINITIONEN_SCHRITTE (PruefDefinitionenID,SchrittID, Reihenfolge, Pruefverfahren, optional) VALUES (@PruefDefinitionenID, @PruefSchrittID, @Reihenfolge, @Pruefverfahren, @optional)";
            try
            {
                p.Add("@PruefDefinitionenID", PruefDefinitionenID, SqlDbType.Int);
                p.Add("@PruefSchrittID", PruefSchrittID, SqlDbType.Int);
                p.Add("@Reihenfolge", Reihenfolge, SqlDbType.Int);
                // Pruefverfahren is passed exactly as given; no null-to-DBNull mapping happens
                // here.
                p.Add("@Pruefverfahren", Pruefverfahren, SqlDbType.VarChar);
                p.Add("@optional", optional, SqlDbType.Bit);
                dal.sendStatement(sql, p);
                return true;
            }
            catch (System.Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.IWarning, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("Parameter", p);
                nex.Data.Add("PruefDefinitionenID", PruefDefinitionenID);
                nex.Data.Add("PruefSchrittID", PruefSchrittID);
                nex.Data.Add("Reihenfolge", Reihenfolge);
                if (Pruefverfahren != null)
                    nex.Data.Add("Pruefverfahren", Pruefverfahren);
                nex.Data.Add("optional", optional);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        public bool UpdatePruefDefinition(int ID, string Beschreibung, string Norm, DateTime? GueltigVon, DateTime? GueltigBis, bool Aktiv)
        {
            var p = new DataAccessParameterCollection();
            // Overwrites all five editable columns at once, so a caller that wants to keep a value
            // must pass the current one. This Aktiv is the definition's own flag, separate from
            // the per-group AKTIV that ActivatePruefDefinition sets.
            var sql = @"Update TBL_PRUEFDEFINITIONEN set Beschreibung = @BESCHREIBUNG, Norm = @NORM, GueltigVon = @GUELTIGVON, GueltigBis=@GUELTIGBIS, Aktiv = @AKTIV where ID = @ID";
            try
            {
                p.Add("@ID", ID, SqlDbType.Int);
                // Beschreibung is passed unchanged; only Norm and the two dates are mapped from
                // null to DBNull.Value below.
                p.Add("@BESCHREIBUNG", Beschreibung, SqlDbType.VarChar);

                if (Norm != null)
                {
                    p.Add("@NORM", Norm, SqlDbType.VarChar);
                }
                else
                {
                    p.Add("@NORM", System.DBNull.Value, SqlDbType.VarChar);
                }


                if (GueltigVon == null)
                    p.Add("@GUELTIGVON", System.DBNull.Value, SqlDbType.DateTime);
                else
                    p.Add("@GUELTIGVON", GueltigVon, SqlDbType.DateTime);

                if (GueltigBis == null)
                    p.Add("@GUELTIGBIS", System.DBNull.Value, SqlDbType.DateTime);
                else
                    p.Add("@GUELTIGBIS", GueltigBis, SqlDbType.DateTime);
                p.Add("@AKTIV", Aktiv, SqlDbType.Bit);
                // An ID with no matching row updates nothing and still returns true, because the
                // affected row count is not read.
                dal.sendStatement(sql, p);
                return true;
            }
            catch (System.Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.IWarning, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("Parameter", p);
                nex.Data.Add("ID", ID);
                if (Beschreibung != null)
                    nex.Data.Add("Beschreibung", Beschreibung);
                if (Norm != null)
                    nex.Data.Add("Norm", Norm);
                nex.Data.Add("GueltigVon", GueltigVon);
                nex.Data.Add("GueltigBis", GueltigBis);
                nex.Data.Add("Aktiv", Aktiv);


                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        public bool IsPruefschrittUsed(int PruefSchrittID)
        {
            var p = new DataAccessParameterCollection();
            // Counts rows in TBL_PRUEFWERTE with this SchrittID. Any count above zero means the
            // step is used.
            var sql = @"SELECT COUNT(*) FROM TBL_PRUEFWERTE WHERE SchrittID = @ID";
            try
            {
                p.Add("@ID", PruefSchrittID, SqlDbType.Int);

                var res = dal.getScalar(sql, p);
                // Both catch blocks report at SuccessLog level and return false. The inner one
                // handles a count that cannot be converted, the outer one a failed query, so a
                // caller cannot tell a failed check from an unused step.
                if (res != null)
                {
                    try
                    {
                        if (Convert.ToInt32(res) > 0)
                            return true;
                        else
                            return false;
                    }
                    catch (System.Exception e)
                    {
                        GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.SuccessLog, e);
                        nex.Data.Add("SQL", sql);
                        nex.Data.Add("PruefSchrittID", PruefSchrittID);
                        new GarbeRaHandler().Handle(nex);
                        return false;
                    }
                }

                return false;
            }
            catch (System.Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.SuccessLog, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("PruefSchrittID", PruefSchrittID);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        public bool UpdatePruefSchrittToPruefDefinition_Schritte(int PruefDefinitionenID, int PruefSchrittID, int Reihenfolge, string Pruefverfahren, bool optional)
        {
            var p = new DataAccessParameterCollection();
            // Finds the link by definition and step together, so every link of that pair is
            // updated. Only the position, the Pruefverfahren and the optional flag change.
            var sql = @"Update TBL_PRUEFDEFINITIONEN_SCHRITTE SET Reihenfolge = @Reihenfolge, Pruefverfahren = @Pruefverfahren, Optional = @optional where PruefDefinitionenID = @PruefDefinitionenID and SchrittID = @PruefSchrittID";
            try
            {
                p.Add("@PruefDefinitionenID", PruefDefinitionenID, SqlDbType.Int);
                p.Add("@PruefSchrittID", PruefSchrittID, SqlDbType.Int);
                p.Add("@Reihenfolge", Reihenfolge, SqlDbType.Int);
                p.Add("@Pruefverfahren", Pruefverfahren, SqlDbType.VarChar);
                p.Add("@optional", optional, SqlDbType.Bit);
                dal.sendStatement(sql, p);
                return true;
            }
            catch (System.Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.IWarning, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("Parameter", p);
                nex.Data.Add("PruefDefinitionenID", PruefDefinitionenID);
                nex.Data.Add("PruefSchrittID", PruefSchrittID);
                nex.Data.Add("Reihenfolge", Reihenfolge);
                if (Pruefverfahren != null)
                    nex.Data.Add("Pruefverfahren", Pruefverfahren);
                nex.Data.Add("optional", optional);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        public bool UpdatePruefSchritt(int ID, string Name, string Anweisung, int FeldDefinitionenID, string min, string max)
        {
            var p = new DataAccessParameterCollection();
            // Changes the shared step row in TBL_PRUEFSCHRITTE, matched by ID only. Every
            // definition that links this step therefore sees the new name, instruction and limits.
            var sql = @"Update TBL_PRUEFSCHRITTE set Name = @NAME, Anweisung = @ANWEISUNG, FeldDefinitionenID = @FELDDEFINITIONENID, minWert = @MIN, maxWert = @MAX where ID = @ID";
            try
            {
                p.Add("@ID", ID, SqlDbType.Int);

                if (Name != null)
                {
                    p.Add("@NAME", Name, SqlDbType.VarChar);
                }
                else
                {
                    p.Add("@NAME", System.DBNull.Value, SqlDbType.VarChar);
                }

                if (Anweisung != null)
                {
                    p.Add("@ANWEISUNG", Anweisung, SqlDbType.VarChar);
                }
                else
                {
                    p.Add("@ANWEISUNG", System.DBNull.Value, SqlDbType.VarChar);
                }

                p.Add("@FELDDEFINITIONENID", FeldDefinitionenID, SqlDbType.Int);

                // Here only null becomes SQL NULL, so an empty min or max is sent as an empty
                // string. AddPruefSchritt, by contrast, stores an empty string as NULL.
                if (min != null)
                {
                    p.Add("@MIN", min, SqlDbType.VarChar);
                }
                else
                {
                    p.Add("@MIN", System.DBNull.Value, SqlDbType.VarChar);
                }

                if (max != null)
                {
                    p.Add("@MAX", max, SqlDbType.VarChar);
                }
                else
                {
                    p.Add("@MAX", System.DBNull.Value, SqlDbType.VarChar);
                }

                dal.sendStatement(sql, p);
                return true;
            }
            catch (System.Exception e)
            {
                // Name has no Data entry of its own, but it is inside the logged parameter
                // collection.
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.IWarning, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("Parameter", p);
                if (Anweisung != null)
                    nex.Data.Add("Anweisung", Anweisung);
                nex.Data.Add("FeldDefinitionenID", FeldDefinitionenID);
                if (min != null)
                    nex.Data.Add("min", min);
                if (max != null)
                    nex.Data.Add("max", max);

                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        public bool DeletePruefSchritt(int ID)
        {
            var p = new DataAccessParameterCollection();
            // Deletes the step row itself and checks neither its links nor its recorded values.
            // IsPruefschrittUsed tells whether TBL_PRUEFWERTE still refers to the step.
            var sql = @"delete from TBL_PRUEFSCHRITTE where ID = @ID";
            try
            {
                p.Add("@ID", ID, SqlDbType.Int);
                dal.sendStatement(sql, p);
                return true;
            }
            catch (System.Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.IWarning, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("Parameter", p);
                nex.Data.Add("ID", ID);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        public bool UpdatePruefSchrittReihenfolgeByVerfahrenAndStartID(int PruefDefinitionenID, int iReihenfolgeStartID, string Pruefverfahren)
        {
            var p = new DataAccessParameterCollection();
            try
            {
                p.Add("@PruefDefinition", PruefDefinitionenID, SqlDbType.Int);
                p.Add("@ReihenfolgeStart", iReihenfolgeStartID, SqlDbType.Int);
                p.Add("@Verfahren", Pruefverfahren, SqlDbType.VarChar);

                // The definition, the start position and the Pruefverfahren go to the stored
                // procedure, which does the reordering. This method reports only whether the call
                // threw.
                dal.excecuteStoredProcedure("hudiv_ChangePruefschrittReihenfolge", p);
                return true;
            }
            catch (System.Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.IWarning, e);
                nex.Data.Add("StoredProcedure", "hudiv_ChangePruefschrittReihenfolge");
                nex.Data.Add("Parameter", p);
                nex.Data.Add("PruefDefinitionenID", PruefDefinitionenID);
                nex.Data.Add("iReihenfolgeStartID", iReihenfolgeStartID);
                if (Pruefverfahren != null)
                    nex.Data.Add("Pruefverfahren", Pruefverfahren);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        public PruefDefinitionDictionary GetAlleDefinitionen()
        {
            var p = new DataAccessParameterCollection();
            PruefDefinitionDictionary PDDictionary = new PruefDefinitionDictionary();
            // Loads every definition, sorted by description.
            var sql = @"SELECT * FROM TBL_PRUEFDEFINITIONEN ORDER BY BESCHREIBUNG";
            DataTable dt = dal.getDataTable(sql, p);

            // The table must be in the global cache before the loop below runs. GetDefinition
            // checks Global.dtPruefdefinitionen and, once it is set, filters it in memory instead
            // of sending its own queries. Nothing in this class clears the cache, so later
            // GetDefinition calls keep using these rows.
            Global.dtPruefdefinitionen = dt;

            // Loads every step link of every definition together with the step's own fields,
            // ordered by Reihenfolge. Unlike the per-definition query in GetDefinition, it also
            // returns PRUEFDEFINITIONENID, so GetDefinition can pick each definition's steps out
            // of the cached table.
            sql = @"SELECT TBL_PRUEFDEFINITIONEN_SCHRITTE.SCHRITTID, TBL_PRUEFDEFINITIONEN_SCHRITTE.REIHENFOLGE, TBL_PRUEFDEFINITIONEN_SCHRITTE.PRUEFVERFAHREN, TBL_PRUEFDEFINITIONEN_SCHRITTE.OPTIONAL, TBL_PRUEFSCHRITTE.NAME, TBL_PRUEFSCHRITTE.ANWEISUNG,TBL_PRUEFSCHRITTE.MINWERT, TBL_PRUEFSCHRITTE.MAXWERT, TBL_PRUEFSCHRITTE.FELDDEFINITIONENID, TBL_PRUEFDEFINITIONEN_SCHRITTE.PRUEFDEFINITIONENID FROM TBL_PRUEFDEFINITIONEN_SCHRITTE, TBL_PRUEFSCHRITTE WHERE TBL_PRUEFDEFINITIONEN_SCHRITTE.SCHRITTID = TBL_PRUEFSCHRITTE.ID ORDER BY TBL_PRUEFDEFINITIONEN_SCHRITTE.REIHENFOLGE ASC";
            DataTable dtSchritte = dal.getDataTable(sql, p);

            Global.dtPruefdefinitionenSchritte = dtSchritte;

            // Each definition row is rebuilt through GetDefinition using the filled cache. With 40
            // definitions this costs 2 queries in total, instead of 2 per definition (80) without
            // the cache.
            foreach (DataRow dr in dt.Rows)
            {
                PruefDefinition def = GetDefinition(Convert.ToInt32(dr["ID"]));
                PDDictionary.Add(def.ID, def);
            }


            return PDDictionary;
        }

        public PruefDefinition GetDefinition(int pPruefDefinitionenID)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            PruefDefinition PD = null;
            DataTable dtPDefinition = null;

            // With the cache filled, the definition is found by DataTable.Select on its ID, and
            // the matches are copied into a clone that has the same columns. If nothing matches,
            // dtPDefinition stays null and the method returns null. Without the cache, the row is
            // queried directly.
            if (Global.dtPruefdefinitionen != null)
            {
                DataRow[] findr = Global.dtPruefdefinitionen.Select("ID = " + pPruefDefinitionenID);
                if (findr.Length != 0)
                {
                    dtPDefinition = Global.dtPruefdefinitionen.Clone();
                    foreach (DataRow dr in findr)
                    {
                        dtPDefinition.ImportRow(dr);
                    }
                }
            }
            else
            {
                var sqlPDefinition = @"SELECT ID, BESCHREIBUNG, NORM, GUELTIGVON, GUELTIGBIS, INTERVALL, AKTIV FROM TBL_PRUEFDEFINITIONEN WHERE ID = @ID";
                p.Add("@ID", pPruefDefinitionenID, SqlDbType.Int);
                dtPDefinition = dal.getDataTable(sqlPDefinition, p);
            }

            string sBeschreibung = null;
            string sNorm = null;
            // Each column is checked against DBNull before conversion, so a stored NULL yields
            // null for the texts and dates, 0 for Intervall and false for Aktiv.
            if (dtPDefinition != null && dtPDefinition.Rows.Count > 0)
            {
                if (dtPDefinition.Rows[0]["Beschreibung"] != DBNull.Value)
                {
                    sBeschreibung = dtPDefinition.Rows[0]["Beschreibung"].ToString();
                }
                if (dtPDefinition.Rows[0]["Norm"] != DBNull.Value)
                {
                    sNorm = dtPDefinition.Rows[0]["Norm"].ToString();
                }

                DateTime? gueltigVon = null;
                DateTime? gueltigBis = null;
                if (dtPDefinition.Rows[0]["GueltigVon"] != DBNull.Value)
                    gueltigVon = Convert.ToDateTime(dtPDefinition.Rows[0]["GueltigVon"]);

                if (dtPDefinition.Rows[0]["GueltigBis"] != DBNull.Value)
                    gueltigBis = Convert.ToDateTime(dtPDefinition.Rows[0]["GueltigBis"]);

                int intervall = 0;
                if (dtPDefinition.Rows[0]["Intervall"] != DBNull.Value)
                    intervall = Convert.ToInt32(dtPDefinition.Rows[0]["Intervall"]);

                Boolean aktiv = false;
                if (dtPDefinition.Rows[0]["Aktiv"] != DBNull.Value)
                    aktiv = Convert.ToBoolean(dtPDefinition.Rows[0]["Aktiv"]);

                // Prüfdefinition erzeugen
                PD = new PruefDefinition(Convert.ToInt32(dtPDefinition.Rows[0]["ID"]), sBeschreibung, sNorm, gueltigVon, gueltigBis, intervall, aktiv);

                //...und im Anschluss die Prüfschritte der Prüfdefinition holen 
                dtPDefinition = null;
                // dtPDefinition was set to null just above, so when the cache holds no steps for
                // this definition it stays null and the loop below is skipped. Without that reset,
                // the loop would read the definition row as a step. The new step collection is
                // attached even when it stays empty.
                PruefDefinitionSchrittCollection pdschritte = new PruefDefinitionSchrittCollection();

                if (Global.dtPruefdefinitionenSchritte != null)
                {
                    // The cached join is filtered here on PRUEFDEFINITIONENID. The direct query
                    // below filters in SQL and already orders by REIHENFOLGE.
                    DataRow[] findr = Global.dtPruefdefinitionenSchritte.Select("PRUEFDEFINITIONENID = " + pPruefDefinitionenID);
                    if (findr.Length != 0)
                    {
                        dtPDefinition = Global.dtPruefdefinitionenSchritte.Clone();
                        foreach (DataRow dr in findr)
                        {
                            dtPDefinition.ImportRow(dr);
                        }
                        dtPDefinition.DefaultView.Sort = "Reihenfolge ASC";
                    }
                }
                else
                {
                    var sqlPDefinition = @"SELECT TBL_PRUEFDEFINITIONEN_SCHRITTE.SCHRITTID, TBL_PRUEFDEFINITIONEN_SCHRITTE.REIHENFOLGE, TBL_PRUEFDEFINITIONEN_SCHRITTE.PRUEFVERFAHREN, TBL_PRUEFDEFINITIONEN_SCHRITTE.OPTIONAL, TBL_PRUEFSCHRITTE.NAME, TBL_PRUEFSCHRITTE.ANWEISUNG,TBL_PRUEFSCHRITTE.MINWERT, TBL_PRUEFSCHRITTE.MAXWERT, TBL_PRUEFSCHRITTE.FELDDEFINITIONENID FROM TBL_PRUEFDEFINITIONEN_SCHRITTE, TBL_PRUEFSCHRITTE WHERE TBL_PRUEFDEFINITIONEN_SCHRITTE.SCHRITTID = TBL_PRUEFSCHRITTE.ID AND TBL_PRUEFDEFINITIONEN_SCHRITTE.PRUEFDEFINITIONENID = @PRUEFDEFINITIONENID ORDER BY TBL_PRUEFDEFINITIONEN_SCHRITTE.REIHENFOLGE ASC";
                    p.Add("@PRUEFDEFINITIONENID", pPruefDefinitionenID, SqlDbType.Int);

                    dtPDefinition = dal.getDataTable(sqlPDefinition, p);
                }

                if (dtPDefinition != null)
                {
                    foreach (DataRow dr in dtPDefinition.Rows)
                    {
                        double? minV = null;
                        double? maxV = null;
                        // MINWERT and MAXWERT are stored as text. Leading '$' characters are
                        // trimmed, a decimal comma becomes a point, and the rest is parsed with
                        // the invariant culture. For example, "$2,5" becomes "2.5" and then 2.5,
                        // and "12" becomes 12. A NULL column leaves the limit unset.
                        if (dr["MINWERT"] != DBNull.Value)
                        {
                            minV = Convert.ToDouble(dr["MINWERT"].ToString().TrimStart('$').Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (dr["MAXWERT"] != DBNull.Value)
                        {
                            maxV = Convert.ToDouble(dr["MAXWERT"].ToString().TrimStart('$').Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                        }

                        // NAME and ANWEISUNG go through ToString, so a NULL becomes an empty
                        // string. SCHRITTID, FELDDEFINITIONENID, REIHENFOLGE and OPTIONAL are
                        // converted directly and must not be NULL.
                        PruefDefinitionSchritt pds = new PruefDefinitionSchritt(Convert.ToInt32(dr["SCHRITTID"]), dr["NAME"].ToString(), dr["ANWEISUNG"].ToString(), Convert.ToInt32(dr["FELDDEFINITIONENID"]), Convert.ToInt32(dr["REIHENFOLGE"]), dr["PRUEFVERFAHREN"].ToString(), Convert.ToBoolean(dr["OPTIONAL"]), minV, maxV);
                        pdschritte.Add(pds.ID, pds);
                    }
                }
                if (PD != null) PD.PruefSchritte = pdschritte;
            }
            // This is null when the cache or the database query holds no definition row.
            return PD;
        }

        public DataTable GetWarengruppenByPruefDefinitionID(int PruefID)
        {
            var p = new DataAccessParameterCollection();
            // The IN subquery returns each matching group once, even if the definition is assigned
            // to it more than once. An unassigned definition gives an empty table.
            var sql = "SELECT * FROM TBL_WARENGRUPPEN WHERE ID IN (SELECT WarengruppenID from TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE PruefDefinitionenID = @PRUEFID)";
            p.Add("@PRUEFID", PruefID, SqlDbType.Int);
            return dal.getDataTable(sql, p);
        }

        public PruefDefinitionDictionary GetDefinitionen(int pWarengruppenID)
        {
            var p = new DataAccessParameterCollection();
            PruefDefinitionDictionary PDDictionary = new PruefDefinitionDictionary();

            // Die den Warengruppen zugeordneten Prüfdefinitionen holen
            var sql = @"SELECT PruefDefinitionenID FROM TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE WarengruppenID = @WGID";
            p.Add("@WGID", pWarengruppenID, SqlDbType.Int);
            // Gives one row per assignment of the group. GetDefinition turns each ID into a full
            // definition with its steps, using the global cache if GetAlleDefinitionen has filled
            // it and otherwise running two queries per definition.
            DataTable dt = dal.getDataTable(sql, p);

            //Jede Prüfdefinition bearbeiten
            foreach (DataRow dr in dt.Rows)
            {
                // die Helperfunktion zur Erzeugung der Prüfdefinitionen 
                PruefDefinition def = GetDefinition(Convert.ToInt32(dr["PruefDefinitionenID"]));
                PDDictionary.Add(def.ID, def);
            }


            return PDDictionary;
        }

        /// <summary>
        /// affectsInventar gibt zurück, ob für ein Inventar eine Prüfdefinition besteht, die Auswirkungen
        /// auf den Status des Inventarstück haben kann.
        /// </summary>
        /// <param name="pDef">Prüfdefinition</param>
        /// <param name="pInv">Inventarobjekt</param>
        /// <returns>true / false</returns>
        public bool affectsInventar(PruefDefinition pDef, Inventar pInv)
        {
            var p = new DataAccessParameterCollection();
            // Counts the inventory relation rows of this item that are linked to the definition
            // through TBL_INVENTAR_RELATIONEN_PRUEFDEFINITIONEN. Only the IDs of pDef and pInv are
            // read, and both objects must be non-null. A count of 1 or more gives true; 0 or a
            // null scalar gives false.
            var sql = @"SELECT COUNT(TBL_INVENTAR_RELATIONEN.PARENTID) FROM TBL_INVENTAR_RELATIONEN, TBL_INVENTAR_RELATIONEN_PRUEFDEFINITIONEN WHERE TBL_INVENTAR_RELATIONEN.ID = TBL_INVENTAR_RELATIONEN_PRUEFDEFINITIONEN.INVENTARRELATIONID AND TBL_INVENTAR_RELATIONEN.INVENTARID = @INVENTARID AND TBL_INVENTAR_RELATIONEN_PRUEFDEFINITIONEN.PRUEFDEFINITIONID = @PDID";
            p.Add("@INVENTARID", pInv.ID, SqlDbType.Int);
            p.Add("@PDID", pDef.ID, SqlDbType.Int);
            var res = dal.getScalar(sql, p);
            if (res != null)
            {
                if (Convert.ToInt32(res) > 0)
                    return true;
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Liefert den Wert der Statusauswirkungen jeder Prüfdefinition, die der Warengruppe zugeordnet ist
        /// </summary>
        /// <param name="pWarengruppenID">ID der Warengruppe</param>
        /// <param name="pPruefDefinitionID">ID der Prüfdefinition</param>
        /// <returns>true => ja / false => nein</returns>
        public bool GetStatusAuswirkung(int pWarengruppenID, int pPruefDefinitionID)
        {
            var p = new DataAccessParameterCollection();
            // Reads the flag of one assignment row. Convert.ToBoolean parses the scalar text, and
            // a null scalar gives false.
            var sql = @"SELECT StatusAuswirkung FROM TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE WarengruppenID = @WARENGRUPPENID AND PruefDefinitionenID = @PRUEFDEFINITIONENID";

            p.Add("@WARENGRUPPENID", pWarengruppenID, SqlDbType.Int);
            p.Add("@PRUEFDEFINITIONENID", pPruefDefinitionID, SqlDbType.Int);

            // wert setzen
            return Convert.ToBoolean(dal.getScalar(sql, p));
        }
        public bool ActivatePruefDefinition(int PruefDefinitionID, int WarengruppenId, bool Aktiv)
        {
            var p = new DataAccessParameterCollection();
            // Switches AKTIV on the assignment row for one group and leaves the definition's own
            // Aktiv column in TBL_PRUEFDEFINITIONEN unchanged; GetAktivStatus reads the value
            // written here. A pair with no assignment updates no row and still returns true.
            var sql = @"UPDATE TBL_WARENGRUPPEN_PRUEFDEFINITIONEN 
                            SET AKTIV = @Aktiv 
                           WHERE PruefDefinitionenID = @PruefDefinitionID 
                             AND WarengruppenID = @WarengruppenID";

            try
            {
                p.Add("@PruefDefinitionID", PruefDefinitionID, SqlDbType.Int);
                p.Add("@WarengruppenID", WarengruppenId, SqlDbType.Int);
                p.Add("@Aktiv", Aktiv, SqlDbType.Bit);

                // sql ausführen
                dal.sendStatement(sql, p);

                return true;
            }
            catch (System.Exception e)
            {
                // WarengruppenId has no Data entry of its own, but it is inside the logged
                // parameter collection.
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Error, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("Parameter", p);
                nex.Data.Add("PruefDefinitionID", PruefDefinitionID);
                nex.Data.Add("Aktiv", Aktiv);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }
        /// <summary>
        /// Liefert den Aktiv-Status einer Prüfdefinition, die der Warengruppe zugeordnet ist
        /// </summary>
        /// <param name="pWarengruppenID">ID der Warengruppe</param>
        /// <param name="pPruefDefinitionID">ID der Prüfdefinition</param>
        /// <returns>true => aktiv / false => inaktiv</returns>
        public bool GetAktivStatus(int pWarengruppenID, int pPruefDefinitionID)
        {
            var p = new DataAccessParameterCollection();
            // Works like GetStatusAuswirkung: Convert.ToBoolean parses the scalar text of the
            // AKTIV column, and a null scalar gives false.
            var sql = @"SELECT Aktiv FROM TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE WarengruppenID = @WARENGRUPPENID AND PruefDefinitionenID = @PRUEFDEFINITIONENID";

            p.Add("@WARENGRUPPENID", pWarengruppenID, SqlDbType.Int);
            p.Add("@PRUEFDEFINITIONENID", pPruefDefinitionID, SqlDbType.Int);

            // wert setzen
            return Convert.ToBoolean(dal.getScalar(sql, p));
        }

        /// <summary>
        /// Aktualisiert die Statusauswirkung einer Prüfdefinition aus einer Warengruppe
        /// </summary>
        /// <param name="pWarengruppenID">ID der Warengruppe</param>
        /// <param name="pPruefDefinitionID">ID der Prüfdefinition</param>
        /// <param name="StatusAuswirkung">Init Wert des Auswirkung</param>
        public void UpdateStatusAuswirkung(int pWarengruppenID, int pPruefDefinitionID, bool StatusAuswirkung)
        {
            var p = new DataAccessParameterCollection();
            // Changes the flag that AddPruefDefinitionToWarenGruppe set when the assignment was
            // created. Nothing is returned, so a missing assignment goes unnoticed, and database
            // errors reach the caller.
            var sql = @"Update TBL_WARENGRUPPEN_PRUEFDEFINITIONEN set StatusAuswirkung = @STATUSSAUSWIRKUNG where WarengruppenID = @WARENGRUPPENID AND PruefDefinitionenID = @PRUEFDEFINITIONENID";

            p.Add("@WARENGRUPPENID", pWarengruppenID, SqlDbType.Int);
            p.Add("@PRUEFDEFINITIONENID", pPruefDefinitionID, SqlDbType.Int);
            p.Add("@STATUSSAUSWIRKUNG", StatusAuswirkung, SqlDbType.Bit);

            // sql ausführen
            dal.sendStatement(sql, p);
        }

        /// <summary>
        /// Setzt die Einmalig-Eigenschaft eines Triggers dieser Prüfdefinition
        /// </summary>
        /// <param name="pId">Die ID des Eintrags der Tabelle TBL_TRIGGER_PRUEFDEFINITIONEN</param>
        public void UpdateTriggerEinmalig(int pId, bool pEinmaligDurchfuehren)
        {
            var p = new DataAccessParameterCollection();
            // Sets only the Einmalig column of one trigger row, found by that row's own ID.
            // AddOrUpdateTriggerwert, by contrast, sends all trigger fields through the stored
            // procedure.
            var sql = @"UPDATE TBL_TRIGGER_PRUEFDEFINITIONEN SET Einmalig = @Einmalig WHERE ID = @Id";

            p.Add("@Id", pId, SqlDbType.Int);
            p.Add("@Einmalig", pEinmaligDurchfuehren, SqlDbType.Bit);

            // sql ausführen
            dal.sendStatement(sql, p);
        }

        /// <summary>
        /// Liefert den Wert des Warnintervalls einer Prüfdefinition, die der Warengruppe zugeordnet ist
        /// </summary>
        /// <param name="pWarengruppenID">ID der Warengruppe</param>
        /// <param name="pPruefDefinitionID">ID der Prüfdefinition</param>
        /// <returns>Warnintervall</returns>
        public int GetWarnIntervall(int pWarengruppenID, int pPruefDefinitionID)
        {
            var p = new DataAccessParameterCollection();
            // Reads WarnIntervall from the assignment row. Convert.ToInt32 turns a null scalar
            // into 0 and throws a FormatException on text that is not a whole number. The
            // trigger's own WarnIntervall is a separate text value that GetTriggerWert reads.
            var sql = @"SELECT WarnIntervall FROM TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE WarengruppenID = @WARENGRUPPENID AND PruefDefinitionenID = @PRUEFDEFINITIONENID";

            p.Add("@WARENGRUPPENID", pWarengruppenID, SqlDbType.Int);
            p.Add("@PRUEFDEFINITIONENID", pPruefDefinitionID, SqlDbType.Int);

            // wert setzen
            return Convert.ToInt32(dal.getScalar(sql, p));
        }

        /// <summary>
        /// Gibt die Inventarstücke einer Warengruppe zurück
        /// </summary>
        /// <param name="WgID">WarengruppenID</param>
        /// <returns></returns>
        public DataTable GetInventarByWarengruppe(int WgID)
        {
            var p = new DataAccessParameterCollection();
            // Returns every inventory item of the group, or null after a reported failure.
            // GetPruefdefinitionenByWarengruppenID_InUse iterates this table.
            var sql = @"Select * from TBL_INVENTAR where WarengruppenID = @WGID";

            try
            {
                p.Add("@WGID", WgID, SqlDbType.Int);
                return dal.getDataTable(sql, p);
            }
            catch (System.Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Error, e);
                nex.Data.Add("SQL", sql);
                nex.Data.Add("Parameter", p);
                nex.Data.Add("WgID", WgID);
                new GarbeRaHandler().Handle(nex);
                return null;
            }
        }

        /// <summary>
        /// Löscht eine PrüfdefinitionWarengruppenRelation
        /// </summary>
        /// <param name="WGID">WarengruppenID</param>
        /// <param name="PruefDefID">Prüfdefinitions-ID</param>
        /// <returns></returns>
        public bool DeletePruefDefinitionFromWarenGruppen(int WGID, int PruefDefID, int currentUserID)
        {
            var p = new DataAccessParameterCollection();
            try
            {
                p.Add("@WarengruppenID", WGID, SqlDbType.Int);
                p.Add("@PruefdefinitionID", PruefDefID, SqlDbType.Int);
                p.Add("@BenutzerID", currentUserID, SqlDbType.Int);
                // The procedure's result decides the return value. Its text is parsed with
                // bool.TryParse, so only "True" or "False" in any letter case count. A result of 1
                // becomes "1", fails to parse and leaves res false. A null result throws on
                // ToString inside the try and also ends in false.
                var erg = dal.excecuteStoredProcedure("hudiv_PruefDef_DeleteFromWarengruppe", p);

                bool res = false;
                bool.TryParse(erg.ToString(), out res);
                return res;
            }
            catch (System.Exception e)
            {
                GarbeRa.GarbeRa nex = new GarbeRa.GarbeRa("Die Zuweisung der Prüfdefinition zur Warengruppe konnte nicht entfernt werden.", GarbeRaLevel.Error, e);
                nex.Data.Add("SQL-Procedure", "hudiv_PruefDef_deleteFromWarengruppe");
                nex.Data.Add("WGID", WGID);
                nex.Data.Add("PruefDefID", PruefDefID);
                new GarbeRaHandler().Handle(nex);
                return false;
            }
        }

        /// <summary>
        /// Gibt die in verwendung befindlichen Prüfdefinitionen zurück
        /// </summary>
        /// <param name="PruefDefID">Prüfdefinitions-ID</param>
        /// <param name="WarengruppenID">WarengruppenID</param>
        /// <returns>Prüdefinitionen</returns>
        public DataTable GetPruefdefinitionenByWarengruppenID_InUse(int PruefDefID, int WarengruppenID)
        {
            var p = new DataAccessParameterCollection();
            // Inventare im Zuammenhang mit der Warengruppen besorgen
            DataTable dtINV = GetInventarByWarengruppe(WarengruppenID);

            // neue Tabelle welche die Daten der benutzten Prüfdefinitionen beinhalten wird
            DataTable dtPruefd = new DataTable();

            // Inventare abfragen und zur Prfdefinition gehge
            var sql = @"Select * from TBL_PRUEFUNGEN where InventarID = @InventarID and PruefDefinitionenID = @PruefDefID";
            // Runs one query per inventory item of the group, looking for tests of that item with
            // the given definition. p is created once above and receives both parameters again on
            // each pass.
            foreach (DataRow r in dtINV.Rows)
            {
                int i = Convert.ToInt32(r["ID"].ToString());
                p.Add("@InventarID", i, SqlDbType.Int);
                p.Add("@PruefDefID", PruefDefID, SqlDbType.Int);
                DataTable dt = dal.getDataTable(sql, p);
                if (dt.Rows.Count > 0)
                {
                    // The result columns are created by name only from the first non-empty query,
                    // so they take DataColumn's default string type and later values are stored as
                    // text. If no item has a matching test, the returned table has neither columns
                    // nor rows.
                    if (dtPruefd.Columns.Count == 0)
                    {
                        foreach (DataColumn coln in dt.Columns)
                        {
                            dtPruefd.Columns.Add(coln.ColumnName);
                        }
                    }
                    // Only the first matching test of each item is copied, so an item with three
                    // such tests adds one row. The result holds at most one row per inventory
                    // item.
                    dtPruefd.Rows.Add(dt.Rows[0].ItemArray);
                }
            }
            return dtPruefd;
        }
        /// <summary>
        /// Gibt die Trigger der Prüfdefinitionen einer Warengruppe zurück
        /// </summary>
        /// <param name="pWarengruppenId">Id der Warengruppe</param>
        /// <returns></returns>
        public PruefDefinitionTriggerDictionary GetPruefDefTriggerByWarengruppe(int pWarengruppenId)
        {
            var p = new DataAccessParameterCollection();
            // Joins each assignment of the group to its triggers, giving one row per trigger with
            // its definition ID. Assignments without triggers drop out of the inner join.
            var sql = @"SELECT TBL_WARENGRUPPEN_PRUEFDEFINITIONEN.PruefDefinitionenId, TBL_TRIGGER_PRUEFDEFINITIONEN.Id as TriggerId
                            FROM TBL_WARENGRUPPEN_PRUEFDEFINITIONEN
	                            INNER JOIN TBL_TRIGGER_PRUEFDEFINITIONEN ON TBL_WARENGRUPPEN_PRUEFDEFINITIONEN.ID = TBL_TRIGGER_PRUEFDEFINITIONEN.PruefDefinitionenRelationId
                            WHERE WarengruppenID = @WGID";
            p.Add("@WGID", pWarengruppenId, SqlDbType.Int);
            DataTable dtPDefinitionTrigger = dal.getDataTable(sql, p);

            PruefDefinitionTriggerDictionary PDdict = new PruefDefinitionTriggerDictionary();
            foreach (DataRow dr in dtPDefinitionTrigger.Rows)
            {
                // Each trigger is loaded again by its ID and kept only if that lookup finds it,
                // and its definition is then built through GetDefinition. Without the global
                // cache, a group with 5 triggers costs 1 + 5 + 10 = 16 queries.
                PruefdefinitionTrigger pdt = GetTriggerWert(Convert.ToInt32(dr["TriggerId"]));
                if (pdt != null)
                {
                    PruefDefinition pd = GetDefinition(Convert.ToInt32(dr["PruefDefinitionenID"]));
                    pdt.PruefDefinition = pd;
                    // The dictionary is keyed by trigger ID, so a definition with two triggers
                    // appears in two entries, each holding its own separately built
                    // PruefDefinition object.
                    PDdict.Add(pdt.Id, pdt);
                }
            }

            return PDdict;
        }

        /// <summary>
        /// Gibt den Wert für einen Trigger einer Prüfdefinition-Warengruppen-Kombination zurück
        /// </summary>
        /// <param name="PruefDefinitionenBeziehungID">Die ID des Triggers (Tabelle TBL_TRIGGER_PRUEFDEFINITIONEN)</param>
        /// <returns>Eine Instanz der Klasse PruefdefinitionTrigger wenn Wert gefunden wurde</returns>
        PruefdefinitionTrigger GetTriggerWert(int PruefDefinitionenBeziehungID)
        {
            var p = new DataAccessParameterCollection();
            // Filters on a.Id, the trigger row's own ID, and joins the trigger type to add the
            // type's CodeFlag as TriggerTypCodeFlag next to the trigger's own CodeFlag.
            var sql = @"SELECT a.ID, TriggerTypID, b.CodeFlag as TriggerTypCodeFlag, a.CodeFlag, a.[Name], a.PruefDefinitionenRelationId,
                                  Wertanfang, WertIntervall, WarnIntervall, WertBasis, Einmalig
                           FROM TBL_TRIGGER_PRUEFDEFINITIONEN a 
                                INNER JOIN TBL_TRIGGER_TYPEN b ON a.TriggerTypID = b.ID
                           WHERE a.Id = @PDRId";
            p.Add("@PDRId", PruefDefinitionenBeziehungID, SqlDbType.Int);
            DataTable dtTrigger = dal.getDataTable(sql, p);
            PruefdefinitionTrigger pdt = null;

            // With no row the method returns null, which GetPruefDefTriggerByWarengruppe skips.
            // Because of the inner join, a trigger whose type row is missing also yields no row.
            if (dtTrigger.Rows != null && dtTrigger.Rows.Count > 0)
            {
                pdt = new PruefdefinitionTrigger();
                pdt.Id = Convert.ToInt32(dtTrigger.Rows[0]["Id"].ToString());
                pdt.PruefDefWarengruppenId = Convert.ToInt32(dtTrigger.Rows[0]["PruefDefinitionenRelationId"].ToString());
                pdt.TriggerTypId = Convert.ToInt32(dtTrigger.Rows[0]["TriggerTypID"].ToString());
                pdt.TriggerTypCodeFlag = dtTrigger.Rows[0]["TriggerTypCodeFlag"].ToString();
                pdt.CodeFlag = dtTrigger.Rows[0]["CodeFlag"].ToString();
                pdt.Name = dtTrigger.Rows[0]["Name"].ToString();
                // The text fields go through ToString, so a NULL value becomes an empty string
                // rather than null.
                pdt.WertAnfang = dtTrigger.Rows[0]["WertAnfang"].ToString();
                pdt.WertIntervall = dtTrigger.Rows[0]["WertIntervall"].ToString();
                pdt.WarnIntervall = dtTrigger.Rows[0]["WarnIntervall"].ToString();
                pdt.WertBasis = dtTrigger.Rows[0]["WertBasis"].ToString();
                // Einmalig is converted through its text form, so a bit value reads as "True" or
                // "False". A NULL would become an empty string, which Convert.ToBoolean rejects
                // with a FormatException that reaches the caller.
                pdt.Einmalig = Convert.ToBoolean(dtTrigger.Rows[0]["Einmalig"].ToString());
            }

            return pdt;

        }

        /// <summary>
        /// Gibt die zu einem Prüfschritt gehörenden Fehlertexte zurück, die bei
        /// der Durchführung der Prüfung mit angegeben werden können.
        /// </summary>
        /// <param name="pruefDefinitionSchrittID">ID des Prüfschritts</param>
        /// <returns>DataTable</returns>
        public DataTable getFehlerTexteVerfuegbar(int pruefDefinitionSchrittID)
        {
            var p = new DataAccessParameterCollection();
            // Returns the ID and text of each error text linked to the step through
            // TBL_PRUEFSCHRITTE_FEHLERTEXTE. A step without links gives an empty table, and errors
            // are not caught here.
            var sql = @"SELECT TBL_PRUEFSCHRITTE_FEHLERTEXTE.FehlerTextID, TBL_FEHLERTEXTE.Fehlertext FROM TBL_FEHLERTEXTE INNER JOIN TBL_PRUEFSCHRITTE_FEHLERTEXTE ON TBL_FEHLERTEXTE.ID = TBL_PRUEFSCHRITTE_FEHLERTEXTE.FehlerTextID WHERE (TBL_PRUEFSCHRITTE_FEHLERTEXTE.PruefschrittID = @PruefschrittID)";
            p.Add("@PruefschrittID", pruefDefinitionSchrittID, SqlDbType.Int);

            return dal.getDataTable(sql, p);
        }

    }
}
