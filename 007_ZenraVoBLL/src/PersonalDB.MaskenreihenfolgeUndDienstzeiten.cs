/*
 * Business-layer methods of PersonalDB that each build a DataAccessParameterCollection plus either
 * a SQL text or a stored procedure name and pass them to the shared dal field. They return raw
 * DataTables, DataRows or strings, or convert the scalar. They cover the parent link between
 * Personalgruppen, personnel counts with optional filters, inventory quantities, the ordered
 * assignment of masks to Personalgruppen with lookups of the entry one position above or below,
 * field flags, and the Dienstarten and Feuerwehren lookup tables with the service periods that
 * reference them. Some methods catch every exception, attach the SQL, parameters and arguments to
 * a GarbeRa, hand it to a new GarbeRaHandler and return 0, false or null; the rest let dal
 * exceptions reach the caller. Usage checks (Check_*_OnUse) and deletes are separate calls, and
 * the neighbor lookups only find an entry whose Reihenfolge differs by exactly one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;
using GarbeRa;

namespace ZenraVo.BLL{
    public partial class PersonalDB
    {
        /// <summary>
        /// Persists the new parent first and then mirrors the change in the loaded objects; passing
        /// null for pParent detaches the group and stores NULL as PARENTID.
        /// </summary>
        public void assignParentPersonalgruppe(Personalgruppe pPersonalgruppe, Personalgruppe pParent) {
            DataAccessParameterCollection c = new DataAccessParameterCollection();

            c.Add("@PersonalgruppeID", pPersonalgruppe.ID, System.Data.SqlDbType.Int);
            if (pParent != null)
                c.Add("@ParentID", pParent.ID, System.Data.SqlDbType.Int);
            else
                c.Add("@ParentID", DBNull.Value, System.Data.SqlDbType.Int);

            // Only the database row changes here; the in-memory Parent/Childs links are updated
            // afterwards, so if sendStatement throws the objects keep their old links.
            this.dal.sendStatement("UPDATE pTBL_Personalgruppen SET PARENTID = @ParentID WHERE ID = @PersonalgruppeID", c);

            // The group must leave its old parent's Childs before Parent is overwritten, because
            // afterwards the old parent is no longer reachable from the group. Reassigning to the
            // same parent removes the entry and adds it back.
            if (pPersonalgruppe.Parent != null)
                pPersonalgruppe.Parent.Childs.Remove(pPersonalgruppe.ID);

            pPersonalgruppe.Parent = pParent;
            if (pParent != null) {
                // Childs is keyed by the group's ID, matching the Remove call above.
                pParent.Childs.Add(pPersonalgruppe.ID, pPersonalgruppe);
            }
        }

        /// <summary>
        /// Counts every row of TBL_PERSONAL with no filter or rights restriction, converting the
        /// scalar string with Convert.ToInt32.
        /// </summary>
        public int getpersonalCount() {
            DataAccessParameterCollection parameter      = new DataAccessParameterCollection();
            string Sqlstatement = "SELECT count(TBL_PERSONAL.ID) FROM  TBL_PERSONAL ";

            string ergebnis = this.dal.getScalar(Sqlstatement, parameter);
            return Convert.ToInt32(ergebnis);

        }

        /// <summary>
        /// Uses the WHERE clause from getPersonal_WhereClause plus an optional prefix search on
        /// Personalnummer, Vorname or Nachname, then counts the rows that come back.
        /// </summary>
        public int getpersonalCount(string filter, DienstgradDictionary pDienstgrade, PersonalgruppeDictionary pGruppen, AbteilungCollection pAbteilungen, LehrgangDictionary pLehrgaenge, QualifikationsDictionary pQualifikationen, FunktionDictionary pFunktionen, Dictionary<int, string> pStati, Rights pUserRights, string sRightCodeKey) {
            DataAccessParameterCollection parameter      = new DataAccessParameterCollection();

            string filterstring           = "";
            filterstring += this.getPersonal_WhereClause(pDienstgrade, pGruppen, pAbteilungen, pLehrgaenge, pQualifikationen, pFunktionen, pStati, pUserRights, sRightCodeKey);

            // When the generated clause is blank, the search text must supply its own WHERE
            // keyword. Otherwise it is joined with AND and wrapped in parentheses so its ORs stay
            // inside the search condition.
            if (filterstring.Trim().Length == 0) {
                filterstring = "";
                if (filter != null && filter.Trim().Length > 0)
                    filterstring      += "where TBL_PERSONAL.Personalnummer LIKE @Filter OR TBL_PERSONAL.Vorname LIKE @Filter OR TBL_PERSONAL.Nachname LIKE @Filter";
            } else {
                if (filter != null && filter.Trim().Length > 0)
                    filterstring      += " AND (TBL_PERSONAL.Personalnummer LIKE @Filter OR TBL_PERSONAL.Vorname LIKE @Filter OR TBL_PERSONAL.Nachname LIKE @Filter)";

            }

            // The filter is a prefix match: "Mei" becomes "Mei%", which matches "Meier" but not
            // "Obermeier". The parameter is added under the same non-blank test that decides
            // whether the clause above references @Filter.
            if (filter != null && filter.Trim().Length > 0)
                parameter.Add("@Filter", filter + "%", SqlDbType.VarChar);

            // Only IDs are selected, and the count is the DataTable's row count rather than SQL
            // COUNT; a null table counts as 0.
            string Sqlstatement = "SELECT (TBL_PERSONAL.ID) FROM  TBL_PERSONAL " + filterstring;
            DataTable dt = this.dal.getDataTable(Sqlstatement, parameter);

            if (dt != null) return dt.Rows.Count;
            return 0;
        }

        /// <summary>
        /// Returns the Menge scalar for one inventory/personnel pair as the raw string from
        /// getScalar, without conversion.
        /// </summary>
        public string getMengeByInventarID_PersonalId(int InventarID, int PersonalID) {
            DataAccessParameterCollection Parameter = new DataAccessParameterCollection();
            string SqlStatement = "Select Menge from TBL_INVENTAR_PERSONAL where INVENTARID = @InventarID AND PersonalID = @PersonalID";
            Parameter.Add("@InventarID", InventarID, SqlDbType.Int);
            Parameter.Add("@PersonalID", PersonalID, SqlDbType.Int);
            return dal.getScalar(SqlStatement, Parameter);  
        }


        /// <summary>
        /// Lists every person linked to the inventory item, with selected TBL_PERSONAL columns and
        /// the Menge from the link table. The inner join leaves out links whose person row is
        /// missing.
        /// </summary>
        public DataTable getPersonalByInventar(int pInventarID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               string Sqlstatement = "SELECT TBL_PERSONAL.ID AS PersonalID, TBL_PERSONAL.Personalnummer, TBL_PERSONAL.Anrede, TBL_PERSONAL.Vorname, TBL_PERSONAL.Nachname, TBL_PERSONAL.Geschlecht, TBL_PERSONAL.Geburtsort, TBL_PERSONAL.Geburtsdatum, TBL_PERSONAL.Familienstand, TBL_PERSONAL.Eintrittsdatum, TBL_PERSONAL.Austrittsdatum, TBL_PERSONAL.AbteilungsID, TBL_INVENTAR_PERSONAL.Menge " +
                                      " FROM TBL_PERSONAL INNER JOIN TBL_INVENTAR_PERSONAL ON TBL_PERSONAL.ID = TBL_INVENTAR_PERSONAL.PersonalID WHERE (TBL_INVENTAR_PERSONAL.InventarID = @InventarID)";
               parameter.Add("@InventarID", pInventarID, System.Data.SqlDbType.Int);
               DataTable DatenTabelle = this.dal.getDataTable(Sqlstatement, parameter);
               return DatenTabelle;
        }

        /// <summary>
        /// Tells whether any Dienstgrad still references the group. A null, empty or non-numeric
        /// scalar counts as not in use because TryParse guards the conversion.
        /// </summary>
        public bool Check_Dienstgradgruppe_OnUse(int ID) { 
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Select count(ID) from pTBL_DIENSTGRADE where DienstgradGruppenID = @GruppenID";
                parameter.Add("@GruppenID", ID, System.Data.SqlDbType.Int);
                string result = dal.getScalar(Sqlstatement, parameter);

                if (result != null && result.Length > 0) {
                    int Wert = -1;
                    if (Int32.TryParse(result, out Wert)) {
                        if (Wert > 0) return true;
                    } 
                }
                return false;
        }

        /// <summary>
        /// When the scalar cannot be parsed (null, empty or non-numeric), Int32.TryParse sets Wert
        /// to 0, so that case returns 0. Null is returned only for a stored negative value such as
        /// -1.
        /// </summary>
        public int? getQualifikationGueltigkeit(int pID) { 
               DataAccessParameterCollection Parameter = new DataAccessParameterCollection();
               string SqlStatement = "Select Gueltigkeit from pTBL_QUALIFIKATIONEN where ID = @ID";
               Parameter.Add("@ID", pID, SqlDbType.Int);
               string Gueltigkeit = dal.getScalar(SqlStatement, Parameter);
               int Wert = -1;
               Int32.TryParse(Gueltigkeit, out Wert);
               if (Wert > -1) return Wert;
               return null;
        }

        /// <summary>
        /// Delegates the change to the stored procedure
        /// hudiv_updateQualifikation_Personal_Ablaufdatum together with the acting BenutzerID. A
        /// null date is sent as DBNull so the procedure receives SQL NULL.
        /// </summary>
        public void UpdateQualifikationAblaufdatum(int QualifikationID, int PersonalID, DateTime? newAblaufdatum, int BenutzerID) {
               DataAccessParameterCollection Parameter = new DataAccessParameterCollection();
               string SqlStatement = "hudiv_updateQualifikation_Personal_Ablaufdatum";
               Parameter.Add("@QualifikationID", QualifikationID, SqlDbType.Int);
               Parameter.Add("@PersonalID", PersonalID, SqlDbType.Int);
               if (newAblaufdatum.HasValue)
                 Parameter.Add("@Ablaufdatum", newAblaufdatum, SqlDbType.DateTime);
               else
                 Parameter.Add("@Ablaufdatum", DBNull.Value, SqlDbType.DateTime); 
               Parameter.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
               dal.excecuteStoredProcedure(SqlStatement, Parameter);
        }

        /// <summary>
        /// Returns containers with their inventory name, status Aktiv flag and location name, and
        /// exposes TBL_INVENTAR_PERSONAL.PersonalID under the alias ParentID. The inner joins drop
        /// containers without an inventory, status or personnel link row, and a container appears
        /// once per personnel link. The left join keeps containers without a location, leaving Name
        /// null.
        /// </summary>
        public DataTable GetPersonalContainer() {
               DataAccessParameterCollection Parameter = new DataAccessParameterCollection();
               string SqlStatement = " SELECT     dbo.TBL_CONTAINER.ID, dbo.TBL_CONTAINER.InventarID, dbo.TBL_CONTAINER.StandortID, dbo.TBL_INVENTAR.Bezeichnung, dbo.TBL_STANDORTE.Name, \r\n"+
                                         "                      dbo.TBL_STATUS.Aktiv, dbo.TBL_INVENTAR_PERSONAL.PersonalID as ParentID\r\n" +
                                         "                      FROM         dbo.TBL_CONTAINER INNER JOIN\r\n" +
                                         "                      dbo.TBL_INVENTAR ON dbo.TBL_CONTAINER.InventarID = dbo.TBL_INVENTAR.ID INNER JOIN\r\n" +
                                         "                      dbo.TBL_STATUS ON dbo.TBL_INVENTAR.Status = dbo.TBL_STATUS.ID INNER JOIN\r\n" +
                                         "                      dbo.TBL_INVENTAR_PERSONAL ON dbo.TBL_CONTAINER.InventarID = dbo.TBL_INVENTAR_PERSONAL.InventarID AND \r\n" +
                                         "                      dbo.TBL_INVENTAR.ID = dbo.TBL_INVENTAR_PERSONAL.InventarID LEFT OUTER JOIN\r\n" +
                                         "                      dbo.TBL_STANDORTE ON dbo.TBL_CONTAINER.StandortID = dbo.TBL_STANDORTE.ID";

               return dal.getDataTable(SqlStatement, Parameter);
        

        }

        /// <summary>
        /// Returns the highest Reihenfolge among the masks assigned to the group, or 0 when there
        /// is none to read.
        /// </summary>
        public int gethoechsteReihenfolgeOnNutzungsartenMasken(int PersonalgruppenID)  {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               string Sqlstatement = "Select max(Reihenfolge) from pTBL_PERSONALGRUPPEN_MASKEN where PersonalgruppenID = @PersonalgruppenID";
               try {
                   parameter.Add("@PersonalgruppenID", PersonalgruppenID, SqlDbType.Int);
                   string result = dal.getScalar(Sqlstatement, parameter);
                   // An empty string returns 0. A null result would throw a NullReferenceException
                   // on Equals and end in the catch block, which also returns 0.
                   if (!result.Equals(""))  {
                        return System.Convert.ToInt32(result);
                    }
                   return 0;
               }
               catch (Exception Ex) {
                    // Errors are not rethrown. The SQL, the parameters and the group ID go into a
                    // GarbeRa at level Stop for GarbeRaHandler, and 0 is returned, the same value
                    // as for a group without masks.
                    GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(Ex.Message, GarbeRaLevel.Stop, Ex);
                    error.Data.Add("SQL", Sqlstatement);
                    error.Data.Add("Parameter", parameter);
                    error.Data.Add("PersonalgruppeID", PersonalgruppenID );
                    new GarbeRaHandler().Handle(error);
                    return 0;
               }
            }

        /// <summary>
        /// Inserts one mask assignment at the given position and reports success as a bool. The
        /// position is stored as passed and is not checked against the group's existing entries.
        /// </summary>
        public bool addMaskeToPersonalgruppe(int pPersonalgruppeID, int pMaskenID, int pReihenfolge)  {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Insert into pTBL_PERSONALGRUPPEN_MASKEN (PersonalgruppenID, MaskenID,Reihenfolge) VALUES (@PERSONALGRUPPEID,@MASKENID,@REIHENFOLGE)";
                try {
                   parameter.Add("@PERSONALGRUPPEID", pPersonalgruppeID, SqlDbType.Int);
                   parameter.Add("@MASKENID", pMaskenID, SqlDbType.Int);
                   parameter.Add("@REIHENFOLGE", pReihenfolge, SqlDbType.Int);

                   dal.sendStatement(Sqlstatement, parameter);
                   return true;
                }
                catch (Exception Ex) {
                    // Failures are logged at level ContactSupport with all three arguments and
                    // become false instead of an exception.
                    GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(Ex.Message, GarbeRaLevel.ContactSupport, Ex);
                    error.Data.Add("SQL", Sqlstatement);
                    error.Data.Add("Parameter", parameter);
                    error.Data.Add("MaskenID", pMaskenID);
                    error.Data.Add("PersonalgruppeID", pPersonalgruppeID);
                    error.Data.Add("Reihenfolge", pReihenfolge);
                    new GarbeRaHandler().Handle(error);
                    return false;
                }
             }

        /// <summary>
        /// Lists the masks registered with Typ 'PG' in TBL_MASKENTYPEN that the group does not yet
        /// have in pTBL_PERSONALGRUPPEN_MASKEN. Null signals a logged error, while an empty table
        /// means no such masks remain.
        /// </summary>
        public DataTable getExtraMaskenByPersonalgruppenID(int pPersonalgruppenID)  {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Select * from TBL_MASKEN WHERE ID NOT IN (SELECT MASKENID FROM pTBL_PERSONALGRUPPEN_MASKEN WHERE PersonalgruppenID= @PersonalgruppenID)  AND ID IN( Select MaskenID FROM dbo.TBL_MASKENTYPEN WHERE Typ = 'PG') ";
                try {
                  parameter.Add("@PersonalgruppenID", pPersonalgruppenID, SqlDbType.Int);  
                  DataTable result = dal.getDataTable(Sqlstatement, parameter);
                  return result;
                } catch (Exception Ex) {
                  GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(Ex.Message, GarbeRaLevel.Stop, Ex);
                  error.Data.Add("SQL", Sqlstatement);
                  error.Data.Add("Parameter", parameter);
                  error.Data.Add("PersonalgruppenID", pPersonalgruppenID);
                  new GarbeRaHandler().Handle(error);
                  return null;
                }
        }

        /// <summary>
        /// Sets the EDITIERBAR bit on the field definition itself, unlike the Pflichtfeld flag
        /// below, which is stored per mask and field. There is no try/catch, so dal errors reach
        /// the caller.
        /// </summary>
        public void alterEditierbarOnFeld(int FeldID, bool editierbar)  {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               string Sqlstatement = "UPDATE TBL_FELDDEFINITIONEN SET EDITIERBAR = @EDITIERBAR where ID = @FELDID";
               parameter.Add("@FELDID", FeldID, System.Data.SqlDbType.Int);
               parameter.Add("@EDITIERBAR", editierbar, System.Data.SqlDbType.Bit);
               dal.sendStatement(Sqlstatement, parameter);
        }

        /// <summary>
        /// Sets the Pflichtfeld flag for one field within one mask only, addressed by the
        /// MaskenID/FeldDefinitionenID pair. Returns false after logging if the update throws.
        /// </summary>
        public bool alterPflichtfeldOnMasken_FelderByID(int MaskenID, int FeldID, bool Pflichtfeld)  {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Update TBL_MASKEN_FELDER SET PFLICHTFELD = @PFLICHTFELD WHERE MaskenID = @MaskenID AND FeldDefinitionenID = @FeldID";
                try {
                parameter.Add("@MaskenID", MaskenID, System.Data.SqlDbType.Int);
                parameter.Add("@FeldID", FeldID, System.Data.SqlDbType.Int);
                parameter.Add("@Pflichtfeld", Pflichtfeld, System.Data.SqlDbType.Bit);
                dal.sendStatement(Sqlstatement, parameter);
                return true;
                }
                catch (Exception Ex) {
                  GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(Ex.Message, GarbeRaLevel.Stop, Ex);
                  error.Data.Add("SQL", Sqlstatement);
                  error.Data.Add("Parameter", parameter);
                  error.Data.Add("MaskenID", MaskenID);
                  error.Data.Add("FeldID", FeldID);
                  error.Data.Add("Pflichtfeld", Pflichtfeld);
                  new GarbeRaHandler().Handle(error);
                  return false;
                }
            }

        /// <summary>
        /// Overwrites the position of a single mask assignment, so exchanging two positions takes
        /// two calls. Errors are logged at level ContactSupport and the caller is not told.
        /// </summary>
        public void alterReihenfolgeOnPersonalgruppe_Masken(int pPersonalgruppeID, int pMaskenID, int pNeueReihenfolge) {
                   DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                   string Sqlstatement = "Update pTBL_PERSONALGRUPPEN_MASKEN set Reihenfolge = @REIHENFOLGE WHERE PersonalgruppenID = @PERSONALGRUPPEID AND MaskenID = @MASKENID";
                   try {
                       parameter.Add("@PERSONALGRUPPEID", pPersonalgruppeID, SqlDbType.Int);
                       parameter.Add("@MASKENID", pMaskenID, SqlDbType.Int);
                       parameter.Add("@REIHENFOLGE", pNeueReihenfolge, SqlDbType.Int);
                       dal.sendStatement(Sqlstatement, parameter);
                   }
                   catch (Exception Ex) {
                       GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(Ex.Message, GarbeRaLevel.ContactSupport, Ex);
                       error.Data.Add("SQL", Sqlstatement);
                       error.Data.Add("Parameter", parameter);
                       error.Data.Add("PersonalgruppeID", pPersonalgruppeID);
                       error.Data.Add("MaskenID", pMaskenID);
                       error.Data.Add("neueReihenfolge", pNeueReihenfolge);
                       new GarbeRaHandler().Handle(error);   
                   }
            }

        /// <summary>
        /// Looks up the assignment directly before the current one: for aktuelleReihenfolge 3 it
        /// queries Reihenfolge 2. Only an exact match counts, so a gap in the numbering returns
        /// null just as the first position does.
        /// </summary>
        public DataRow getNiedrigereReihenfolgeOnMasken_Personalgruppen(int pPersonalgruppeID, int aktuelleReihenfolge)  {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Select * from pTBL_PERSONALGRUPPEN_MASKEN WHERE  PersonalgruppenID = @PERSONALGRUPPEID AND Reihenfolge = @VORHERIGEREIHENFOLGE";
                try {
                   parameter.Add("@PERSONALGRUPPEID", pPersonalgruppeID, SqlDbType.Int);
                   parameter.Add("@VORHERIGEREIHENFOLGE", aktuelleReihenfolge - 1, SqlDbType.Int);
                   DataTable results = dal.getDataTable(Sqlstatement, parameter);
                   // If several rows share that position, only the first returned row is used.
                   if (results.Rows.Count > 0) {
                     DataRow result = results.Rows[0];
                     return result;
                   }
                   return null;
                }
                catch (Exception Ex) {
                    GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(Ex.Message, GarbeRaLevel.Stop, Ex);
                    error.Data.Add("SQL", Sqlstatement);
                    error.Data.Add("Parameter", parameter);
                    error.Data.Add("PersonalgruppeID", pPersonalgruppeID);
                    error.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);
                    new GarbeRaHandler().Handle(error);
                    return null;
                }
            }

        /// <summary>
        /// Looks up the assignment directly after the current one: for position 3 it queries 4.
        /// Null means there is no entry at exactly that position or the query failed.
        /// </summary>
        public DataRow getHoehereReihenfolgeOnMasken_Personalgruppen(int pPersonalgruppenID, int aktuelleReihenfolge)  {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Select * from pTBL_PERSONALGRUPPEN_MASKEN WHERE PersonalgruppenID = @PERSONALGRUPPEID AND Reihenfolge = @NAECHSTEREIHENFOLGE";
                try {
                   parameter.Add("@PERSONALGRUPPEID", pPersonalgruppenID, SqlDbType.Int);
                   parameter.Add("@NAECHSTEREIHENFOLGE", aktuelleReihenfolge + 1, SqlDbType.Int);

                   DataTable results = dal.getDataTable(Sqlstatement, parameter);
                   if (results.Rows.Count == 0) return null;
                   DataRow result = results.Rows[0];
                   return result;
                }
                catch (Exception Ex) {
                    GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(Ex.Message, GarbeRaLevel.Stop, Ex);
                    error.Data.Add("SQL", Sqlstatement);
                    error.Data.Add("Parameter", parameter);
                    // The group ID is logged under the key NutzungsartID here, not
                    // PersonalgruppeID.
                    error.Data.Add("NutzungsartID", pPersonalgruppenID);
                    error.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);
                    new GarbeRaHandler().Handle(error);
                    return null;
                }
            }

        /// <summary>
        /// Returns every mask-field link that uses the field definition, which shows the masks
        /// containing it. Returns null after a logged error.
        /// </summary>
        public DataTable getMaskenByFeldID(int FeldID)  {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Select * from TBL_MASKEN_FELDER where FeldDefinitionenID = @FELDDEFINITIONENID";
                try {
                   parameter.Add("@FELDDEFINITIONENID", FeldID, SqlDbType.Int);
                   DataTable results = dal.getDataTable(Sqlstatement, parameter);
                   return results;
                }
                catch (Exception Ex) {
                   GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(Ex.Message, GarbeRaLevel.Stop, Ex);
                   error.Data.Add("SQL", Sqlstatement);
                   error.Data.Add("Parameter", parameter);
                   error.Data.Add("FeldID", FeldID);
                   new GarbeRaHandler().Handle(error);
                   return null;
                }
     
            }

        /// <summary>
        /// Liefert den nächsten Geburtstag zum Geburtsdatum über die Funktion dbo.fn_GetNaechsterGeburtstag
        /// </summary>
        /// <param name="Geburtsdatum"></param>
        /// <returns></returns>
            public DateTime getNaechsterGeburtstag(DateTime Geburtsdatum) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement =  "Select dbo.fn_GetNaechsterGeburtstag(@Geburtsdatum)";
                parameter.Add("@Geburtsdatum", Geburtsdatum, SqlDbType.DateTime);
                // The date calculation runs in the SQL function. A null scalar becomes
                // DateTime.MinValue through Convert.ToDateTime.
                object Ergebnis = dal.getScalarObject(Sqlstatement, parameter);
                return Convert.ToDateTime(Ergebnis);     
            }

        #region Methoden für PersonalDetail

            /// <summary>
            /// Reads the whole Dienstarten lookup table as ID/Bezeichnung pairs without an ORDER
            /// BY.
            /// </summary>
            public DataTable getDienstarten() {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "SELECT ID, Bezeichnung FROM pTBL_DIENSTARTEN";
                DataTable Dienstarten = this.dal.getDataTable(Sqlstatement, parameter);
                return Dienstarten;
            }

            /// <summary>
            /// Same shape as getDienstarten, for the Feuerwehren lookup table.
            /// </summary>
            public DataTable getFeuerwehren() {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "SELECT ID, Bezeichnung FROM pTBL_FEUERWEHREN";
                DataTable Feuerwehren = this.dal.getDataTable(Sqlstatement, parameter);
                return Feuerwehren;
            }

            /// <summary>
            /// True when at least one service period references the Dienstart. Convert.ToInt32
            /// throws on a non-numeric scalar here, whereas Check_Dienstgradgruppe_OnUse uses
            /// TryParse.
            /// </summary>
            public bool Check_Dienstart_OnUse(int DienstartID) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Select count (*) from pTBL_PERSONAL_DIENSTZEIT where DienstartID = @ID";
                parameter.Add("@ID", DienstartID, SqlDbType.Int);
                string result = this.dal.getScalar(Sqlstatement, parameter);

                if (result != null && result.Length > 0) {
                    int Wert = Convert.ToInt32(result);
                    if (Wert > 0)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }

            /// <summary>
            /// Deletes without checking for references itself; Check_Dienstart_OnUse is the
            /// separate test against pTBL_PERSONAL_DIENSTZEIT.
            /// </summary>
            public void DeleteDienstart(int DienstartID) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Delete from pTBL_DIENSTARTEN where ID = @ID";
                parameter.Add("@ID", DienstartID, SqlDbType.Int);
                dal.sendStatement(Sqlstatement, parameter);
            }

            /// <summary>
            /// Same test as Check_Dienstart_OnUse, applied to the FeuerwehrID column of the service
            /// periods.
            /// </summary>
            public bool Check_Feuerwehr_OnUse(int FeuerwehrID) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Select count (*) from pTBL_PERSONAL_DIENSTZEIT where FeuerwehrID = @ID";
                parameter.Add("@ID", FeuerwehrID, SqlDbType.Int);
                string result = this.dal.getScalar(Sqlstatement, parameter);

                if (result != null && result.Length > 0) {
                    int Wert = Convert.ToInt32(result);
                    if (Wert > 0)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }

            /// <summary>
            /// Same as DeleteDienstart for Feuerwehren, with no reference check of its own.
            /// </summary>
            public void DeleteFeuerwehr(int FeuerwehrID) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Delete from pTBL_FEUERWEHREN where ID = @ID";
                parameter.Add("@ID", FeuerwehrID, SqlDbType.Int);
                dal.sendStatement(Sqlstatement, parameter);
            }

            /// <summary>
            /// The insert supplies only Bezeichnung and returns nothing, so the new row's ID is
            /// learned only by reading the table again.
            /// </summary>
            public void addDienstart(string Bezeichnung) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Insert into pTBL_Dienstarten (Bezeichnung)" +
                                      "VALUES(@BEZEICHNUNG)";
                parameter.Add("@BEZEICHNUNG", Bezeichnung, SqlDbType.VarChar);
                dal.sendStatement(Sqlstatement, parameter);
            }

            /// <summary>
            /// Renames a Dienstart in place. Service periods keep the same DienstartID and show the
            /// new name on the next read through the join in GetDienstzeitenByPersonal.
            /// </summary>
            public void updateDienstart(int ID, string Bezeichnung) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "UPDATE pTBL_DIENSTARTEN SET Bezeichnung = @BEZEICHNUNG where ID = @ID";
                parameter.Add("@ID", ID, SqlDbType.Int);
                parameter.Add("@BEZEICHNUNG", Bezeichnung, SqlDbType.VarChar);
                dal.sendStatement(Sqlstatement, parameter);
            }

            /// <summary>
            /// Counterpart of addDienstart for the Feuerwehren table.
            /// </summary>
            public void addFeuerwehr(string Bezeichnung) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "Insert into pTBL_Feuerwehren (Bezeichnung)" +
                                      "VALUES(@BEZEICHNUNG)";
                parameter.Add("@BEZEICHNUNG", Bezeichnung, SqlDbType.VarChar);
                dal.sendStatement(Sqlstatement, parameter);
            }

            /// <summary>
            /// Counterpart of updateDienstart for the Feuerwehren table.
            /// </summary>
            public void updateFeuerwehr(int ID, string Bezeichnung) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "UPDATE pTBL_FEUERWEHREN SET Bezeichnung = @BEZEICHNUNG where ID = @ID";
                parameter.Add("@ID", ID, SqlDbType.Int);
                parameter.Add("@BEZEICHNUNG", Bezeichnung, SqlDbType.VarChar);
                dal.sendStatement(Sqlstatement, parameter);
            }

            /// <summary>
            /// Lists one person's service periods in DatumVon order, joining in the Dienstart and
            /// Feuerwehr names and keeping both IDs. Both joins are inner, so a period whose
            /// Dienstart or Feuerwehr row is missing is not listed.
            /// </summary>
            public DataTable GetDienstzeitenByPersonal(int personalID) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "SELECT a.id, b.bezeichnung AS Dienstart, c.bezeichnung AS Feuerwehr, DatumVon, DatumBis, a.DienstartID, a.FeuerwehrID " +
                                            "FROM pTBL_PERSONAL_DIENSTZEIT as a inner join ptbl_dienstarten as b on b.ID = a.DienstartID " +
                                            "inner join pTBL_FEUERWEHREN as c on c.ID = a.FeuerwehrID where personalid = @ID " +
                                            "ORDER BY DatumVon";
                parameter.Add("@ID", personalID, SqlDbType.Int);

                return this.dal.getDataTable(Sqlstatement, parameter); ;
            }

            /// <summary>
            /// The object parameters accept DBNull.Value as well as typed values. Unlike
            /// UpdatePersonalDienstzeit, this method translates no null to DBNull; every value
            /// passes through as given.
            /// </summary>
            public void AddPersonalDienstzeit(int personalID, object dienstartID, object feuerwehrID, object DatumVon, object DatumBis) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "INSERT INTO pTBL_PERSONAL_DIENSTZEIT (PersonalID, DienstartID, FeuerwehrID, DatumVon, DatumBis)" +
                                      "VALUES(@PersonalID, @DienstartID, @FeuerwehrID, @DatumVon, @DatumBis)";
                parameter.Add("@PersonalID", personalID, SqlDbType.Int);
                parameter.Add("@DienstartID", dienstartID, SqlDbType.Int);
                parameter.Add("@FeuerwehrID", feuerwehrID, SqlDbType.Int);
                parameter.Add("@DatumVon", DatumVon, SqlDbType.DateTime);
                parameter.Add("@DatumBis", DatumBis, SqlDbType.DateTime);
                dal.sendStatement(Sqlstatement, parameter);
            }

            public void UpdatePersonalDienstzeit(int ID, object dienstartID, object feuerwehrID, object DatumVon, object DatumBis) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "UPDATE pTBL_PERSONAL_DIENSTZEIT SET DienstartID = @DienstartID, FeuerwehrID = @FeuerwehrID, DatumVon = @DatumVon, DatumBis = @DatumBis " +
                                      "WHERE ID = @ID";
                parameter.Add("@ID", ID, SqlDbType.Int);
                parameter.Add("@DienstartID", dienstartID, SqlDbType.Int);
                parameter.Add("@FeuerwehrID", feuerwehrID, SqlDbType.Int);
                parameter.Add("@DatumVon", DatumVon, SqlDbType.DateTime);

                // A null end date is sent as DBNull, which stores NULL in DatumBis. The other
                // values pass through unchanged.
                if (DatumBis != null) {
                    parameter.Add("@DatumBis", DatumBis, SqlDbType.DateTime);
                }
                else {
                    parameter.Add("@DatumBis", DBNull.Value, SqlDbType.DateTime);
                }

                dal.sendStatement(Sqlstatement, parameter);
            }

            /// <summary>
            /// Removes a single service period by its row ID, not all periods of a person.
            /// </summary>
            public void DeletePersonalDienstzeit(int ID) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string Sqlstatement = "DELETE FROM pTBL_PERSONAL_DIENSTZEIT WHERE ID = @ID";
                parameter.Add("@ID", ID, SqlDbType.Int);
                dal.sendStatement(Sqlstatement, parameter);
            }

            /// <summary>
            /// Reads the WERT stored under a key in TBL_ANWENDUNG. A missing key or an empty value
            /// returns an empty string rather than null.
            /// </summary>
            public string GetSQLBerechnungDienstzeit(string Schluessel) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                parameter.Add("@SCHLUESSEL", Schluessel, SqlDbType.VarChar);
                string Sqlstatement = "SELECT WERT FROM TBL_ANWENDUNG WHERE SCHLUESSEL = @SCHLUESSEL";
                string result = this.dal.getScalar(Sqlstatement, parameter);
                if (string.IsNullOrEmpty(result)) {
                    return "";
                }
                else {
                    return result;
                }
            }

            /// <summary>
            /// Upserts the value for a key: the ID lookup decides between INSERT and UPDATE, so
            /// exactly one of the two statements runs. Exceptions are logged at level
            /// ContactSupport with only the key attached, and the caller is not told.
            /// </summary>
            public void AddBerechnungDienstzeit(string value, string schluessel) {
                try {
                    DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                    parameter.Add("@SCHLUESSEL", schluessel, SqlDbType.VarChar);
                    string Sqlstatement = "SELECT ID FROM TBL_ANWENDUNG WHERE SCHLUESSEL = @SCHLUESSEL";
                    string result = this.dal.getScalar(Sqlstatement, parameter);

                    if (string.IsNullOrEmpty(result)) {
                        DataAccessParameterCollection parameter2 = new DataAccessParameterCollection();
                        // Each branch builds a new collection because the first one holds only the
                        // key. The value is sent as SqlDbType.Text and the key as VarChar.
                        parameter2.Add("@WERT", value, SqlDbType.Text);
                        parameter2.Add("@SCHLUESSEL", schluessel, SqlDbType.VarChar);
                        string Sqlstatement2 = "INSERT INTO TBL_ANWENDUNG (Wert, Schluessel)" +
                                               "VALUES(@WERT, @SCHLUESSEL)";
                        dal.sendStatement(Sqlstatement2, parameter2);

                    }
                    else {
                        DataAccessParameterCollection parameter2 = new DataAccessParameterCollection();
                        parameter2.Add("@WERT", value, SqlDbType.Text);
                        parameter2.Add("@SCHLUESSEL", schluessel, SqlDbType.VarChar);
                        string Sqlstatement2 = "UPDATE TBL_ANWENDUNG SET Wert = @WERT WHERE Schluessel = @SCHLUESSEL";
                        dal.sendStatement(Sqlstatement2, parameter2);
                    }
                }
                catch (Exception Ex) {
                    GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(Ex.Message, GarbeRaLevel.ContactSupport, Ex);
                    error.Data.Add("Schluessel", schluessel);
                    new GarbeRaHandler().Handle(error);
                }
            }

            public string GetDienstzeitBerechnet(string sql, int personalID) {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                parameter.Add("@ID", personalID, SqlDbType.Int);

                string result = this.dal.getScalar(sql, parameter);
                if (string.IsNullOrEmpty(result)) {
                    return "0";
                }
                else {
                    return result;
                }
            }

        #endregion


    }
}
