/*
 * Reads and writes selections, inventory items, their assignments to locations and staff members,
 * per-location quantities and storage-location thresholds, each as parameterized SQL passed to da
 * or DAL together with a DataAccessParameterCollection. Methods with a try block build the
 * statement and the collection beforehand, so that on failure both can be attached to a GarbeRa
 * exception. That exception is handed to a new GarbeRaHandler, and the method returns a fallback
 * value (false, null or an empty string) where it has a return type. The storage-location methods
 * and the two history methods have no catch, so their errors reach the caller. The history methods
 * replay TBL_HISTORIE entries for TBL_INVENTAR_STANDORTE, newest first, to reconstruct the
 * quantity held at one location at a past moment.
 */
using System;
using System.Collections.Generic;
using ZenraVo.BLL;
using System.Data;
using ZenraVo.DAL;
using GarbeRa;
using ZenraVo.BLL.Enum;

namespace ZenraVo.Database
{
    public partial class DB
    {

        #region Selektionen
        // Update der Selektion

        public bool UpdateSelektionByID(int ID, string Name, string SQLStatement)
        {
            // The collection and the statement are created outside the try so the catch block can
            // attach both to the error report, even when adding a parameter is what failed.
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            // Only NAME and SQLSTATEMENT are overwritten. A true result only means sendStatement
            // returned without an exception; the number of affected rows is never checked.
            string sqlStatement = "Update TBL_SELEKTIONEN SET NAME = @NAME, SQLSTATEMENT = @SQLSTATEMENT WHERE ID = @ID";
            try
            {
                parameter.Add("@ID", ID, SqlDbType.Int);
                parameter.Add("@NAME", Name, SqlDbType.VarChar);
                parameter.Add("@SQLSTATEMENT", SQLStatement, SqlDbType.VarChar);

                da.sendStatement(sqlStatement, parameter);
                return true;
            }
            catch (Exception e)
            {
                // Failures are reported at Critical level, with the statement, the parameter
                // collection and the ID stored in the exception's Data. Name and SQLStatement are
                // stored only when they are not null.
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Critical, e);
                ex.Data.Add("SQL", sqlStatement);
                ex.Data.Add("Parameter", parameter);
                ex.Data.Add("ID", ID);
                if (Name != null) ex.Data.Add("Name", Name);
                if (SQLStatement != null) ex.Data.Add("SQLStatement", SQLStatement);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
                // After the handler call the method signals the failed update to its caller only
                // through this false.
                return false;
            }
        }

        // Get selektion By ID
        public DataRow getSelektionByID(int ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "SELECT * FROM TBL_SELEKTIONEN WHERE ID = @ID";
            try
            {
                parameter.Add("@ID", ID, SqlDbType.Int);
                DataTable tbl = da.getDataTable(sqlStatement, parameter);
                // Rows[0] throws when no selection has this ID, so a missing ID also ends in the
                // catch block at Warnung level and yields null, just like a database error.
                DataRow row = tbl.Rows[0];
                return row;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Warnung, e);
                ex.Data.Add("SQL", sqlStatement);
                ex.Data.Add("Parameter", parameter);
                ex.Data.Add("ID", ID);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
                return null;
            }
        }


        /// <summary>
        /// Deletes one selection row by its ID and returns true unless sending the statement raised
        /// an exception. Field definitions that refer to the selection are not touched here;
        /// checkSelektionOnFelder can test for them first.
        /// </summary>
        public bool deleteSelektion(int ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "Delete from TBL_SELEKTIONEN Where ID = @ID";
            try
            {
                parameter.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(sqlStatement, parameter);
                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Critical, e);
                ex.Data.Add("SQL", sqlStatement);
                ex.Data.Add("Parameter", parameter);
                ex.Data.Add("ID", ID);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true when at least one TBL_FELDDEFINITIONEN row has this SelectionID. A query
        /// error is reported at Warnung level and also yields false, so false does not tell "no
        /// fields" apart from "lookup failed".
        /// </summary>
        public bool checkSelektionOnFelder(int SelectionID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "Select * From TBL_FELDDEFINITIONEN Where SelectionID = @SELECTIONID";
            try
            {
                parameter.Add("@SELECTIONID", SelectionID, SqlDbType.Int);
                DataTable tbl = da.getDataTable(sqlStatement, parameter);
                if (tbl.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Warnung, e);
                ex.Data.Add("SQL", sqlStatement);
                ex.Data.Add("Parameter", parameter);
                ex.Data.Add("SelectionID", SelectionID);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
                return false;
            }
        }

        #endregion

        #region Überarbeitung DB-Layer

        /// <summary>
        /// Ermittelt alle Inventare einer Warengruppe
        /// </summary>
        /// <param name="WgID"></param>
        /// <returns></returns>
        public DataTable getInventarByWarengruppe(int WgID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "Select * from TBL_INVENTAR where WarengruppenID = @WGID";
            try
            {
                parameter.Add("@WGID", WgID, SqlDbType.Int);
                // Returns the full TBL_INVENTAR rows. An empty table means the group has no items,
                // while null means the query failed and was reported at Critical level.
                DataTable tbl = da.getDataTable(sqlStatement, parameter);
                return tbl;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Critical, e);
                ex.Data.Add("SQL", sqlStatement);
                ex.Data.Add("Parameter", parameter);
                ex.Data.Add("WgID", WgID);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
                return null;
            }
        }


        /// <summary>
        /// Löscht einen Standort aus einem Inventargerät
        /// </summary>
        /// <param name="InventarID"></param>
        /// <param name="StandortID"></param>

        public void deleteStandortfromInventar_Standorte(int InventarID, int StandortID, String StandortTyp)
        {

            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            // The statement starts empty and is only filled in by the branch chosen below, so the
            // catch block reports whichever statement was in use.
            string sqlStatement = string.Empty;
            try
            {

                // StandortTyp picks the assignment table: "S" deletes from TBL_INVENTAR_STANDORTE
                // and "P" deletes from TBL_INVENTAR_PERSONAL. Any other value, including null,
                // matches neither branch, and the method returns without touching the database.
                if (StandortTyp == "S")
                {
                    sqlStatement = "Delete from TBL_INVENTAR_STANDORTE where InventarID = @INVENTARID AND StandortID = @StandortID";
                    parameter.Add("@InventarID", InventarID, SqlDbType.Int);
                    parameter.Add("@StandortID", StandortID, SqlDbType.Int);
                    da.sendStatement(sqlStatement, parameter);

                }
                else if (StandortTyp == "P")
                {
                    // For type "P" the StandortID argument is bound to PersonalID, so the caller
                    // passes a staff member's ID in that parameter.
                    sqlStatement = "Delete from TBL_INVENTAR_PERSONAL where InventarID = @INVENTARID AND PersonalID = @StandortID";
                    parameter.Add("@InventarID", InventarID, SqlDbType.Int);
                    parameter.Add("@StandortID", StandortID, SqlDbType.Int);
                    da.sendStatement(sqlStatement, parameter);
                }
            }
            catch (Exception e)
            {
                // StandortTyp is included in the report so a failure can be traced to the chosen
                // table. The method is void, so after the handler call it simply ends.
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Critical, e);
                ex.Data.Add("SQL", sqlStatement);
                ex.Data.Add("Parameter", parameter);
                ex.Data.Add("InventarID", InventarID);
                ex.Data.Add("StandortID", StandortID);
                ex.Data.Add("StandortTyp", StandortTyp);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
            }
        }


        /// <summary>
        /// Ermittelt alle Standorte einem Inventargerät zugeordnet sind. (nur ST Bezeichnung und Menge)
        /// </summary>
        /// <param name="InventarID"></param>
        /// <returns></returns>
        public DataTable getStandortBezeichnungANDMengeByInventar(int InventarID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            // Both halves of the UNION return a display name and a Menge. Staff assignments give
            // first and last name joined by two spaces; location assignments give
            // dbo.fnGetStandortName applied to the location's name and ID. The alias Name from the
            // first SELECT names the combined column, and UNION drops any duplicate name and
            // quantity pairs.
            string sqlStatement = "SELECT  TBL_PERSONAL.Vorname + '  ' + TBL_PERSONAL.Nachname AS Name, TBL_INVENTAR_PERSONAL.Menge FROM "                      +
                                  "TBL_INVENTAR INNER JOIN TBL_INVENTAR_PERSONAL ON TBL_INVENTAR.ID = TBL_INVENTAR_PERSONAL.InventarID INNER JOIN "                 +
                                  "TBL_PERSONAL ON TBL_INVENTAR_PERSONAL.PersonalID = TBL_PERSONAL.ID WHERE(TBL_INVENTAR.ID = @ID)"                                 +
                                  "UNION " +
                                  "SELECT dbo.fnGetStandortName(TBL_STANDORTE.Name,TBL_STANDORTE.ID), TBL_INVENTAR_STANDORTE.Menge FROM "                          +
                                  "TBL_INVENTAR INNER JOIN TBL_INVENTAR_STANDORTE ON TBL_INVENTAR.ID = TBL_INVENTAR_STANDORTE.InventarID INNER JOIN "              +
                                  "TBL_STANDORTE ON TBL_INVENTAR_STANDORTE.StandortID = TBL_STANDORTE.ID WHERE (TBL_INVENTAR.ID = @ID)";
         
            try
            {
                // This one @ID parameter serves both WHERE clauses of the UNION.
                parameter.Add("@ID", InventarID, SqlDbType.Int);
                DataTable tbl = da.getDataTable(sqlStatement, parameter);
                return tbl;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                ex.Data.Add("SQL", sqlStatement);
                ex.Data.Add("Parameter", parameter);
                ex.Data.Add("InventarID", InventarID);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
                return null;
            }
        }

        /// <summary>
        /// Ermittelt alle Standorte einem Inventargerät zugeordnet sind. (nur StandortID und Menge)
        /// </summary>
        /// <param name="InventarID"></param>
        /// <returns></returns>
        public DataTable getStandortID_MengeByInventar(int InventarID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            // Returns the raw TBL_INVENTAR_STANDORTE rows of the item with StandortID and Menge
            // but no display names. Null signals a query error reported at Error level.
            string sqlStatement = "SELECT * from TBL_INVENTAR_STANDORTE where InventarID = @ID";

            try
            {
                parameter.Add("@ID", InventarID, SqlDbType.Int);
                DataTable tbl = da.getDataTable(sqlStatement, parameter);
                return tbl;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                ex.Data.Add("SQL", sqlStatement);
                ex.Data.Add("Parameter", parameter);
                ex.Data.Add("InventarID", InventarID);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
                return null;
            }
        }

        /// <summary>
        /// Ermittelt die Menge eines Inventargeräts
        /// </summary>
        /// <param name="InventarID"></param>
        /// <param name="StandortID"></param>
        /// <returns></returns>
        public string getMengeByInventarID_StandortId(int InventarID, int StandortID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "Select Menge from TBL_INVENTAR_STANDORTE where INVENTARID = @InventarID AND StandortID = @StandortID";
            try
            {
                parameter.Add("@InventarID", InventarID, SqlDbType.Int);
                parameter.Add("@StandortID", StandortID, SqlDbType.Int);
                // The result is returned as a string, so the quantity reaches the caller as text.
                return da.getScalar(sqlStatement, parameter);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                ex.Data.Add("SQL", sqlStatement);
                ex.Data.Add("Parameter", parameter);
                ex.Data.Add("InventarID", InventarID);
                ex.Data.Add("StandortID", StandortID);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
                // An empty string is the fallback after an error, so a caller parsing the result
                // as a number has to expect it.
                return string.Empty;
            }
        }

        #region Technische Anlagen

        /// <summary>
        /// Ermittelt die Menge eines Inventargerätes, die an diesem Standort zu einem bestimmten Zeitpunkt gelagert wurde
        /// </summary>
        /// <param name="InventarID"></param>
        /// <param name="pStandortID"></param>
        /// <param name="pHistorischesDatum"></param>
        /// <returns></returns>
        public decimal getMengeByInventarID_StandortId_Historisch(int InventarID, int pStandortID, DateTime pHistorischesDatum)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            // Selects every history entry for TBL_INVENTAR_STANDORTE whose PK is this item and
            // that was recorded at or before pHistorischesDatum with action I, U, AU, SWSS or D,
            // newest first. The inner join to TBL_INVENTAR keeps only entries whose PK exists as
            // an item. Because of the descending order, the first row that resolves to pStandortID
            // describes the state at that date.
            string sqlStatement = " SELECT dbo.TBL_HISTORIE.Tabelle, dbo.TBL_HISTORIE.PK, dbo.TBL_HISTORIE.Aktion, dbo.TBL_HISTORIE.Spalte, dbo.TBL_HISTORIE.AlterWert, " +
                                  " dbo.TBL_HISTORIE.NeuerWert, dbo.TBL_HISTORIE.TS, dbo.TBL_HISTORIE.Benutzer, dbo.TBL_HISTORIE.Bemerkung, dbo.TBL_HISTORIE.ID " +
                                  " FROM dbo.TBL_HISTORIE INNER JOIN " +
                                  " dbo.TBL_INVENTAR ON dbo.TBL_HISTORIE.PK = dbo.TBL_INVENTAR.ID " +
                                  " WHERE (dbo.TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_STANDORTE') AND (dbo.TBL_HISTORIE.TS <= @histDate) AND" +
                                  " (dbo.TBL_HISTORIE.Aktion = 'I' OR " +
                                  " dbo.TBL_HISTORIE.Aktion = 'U' OR " +
                                  " dbo.TBL_HISTORIE.Aktion = 'AU' OR " +
                                  " dbo.TBL_HISTORIE.Aktion = 'SWSS' OR " +
                                  " dbo.TBL_HISTORIE.Aktion = 'D') AND" +
                                  " (dbo.TBL_HISTORIE.PK = @ID) " +
                                  " ORDER BY dbo.TBL_HISTORIE.TS DESC ";



            // Parameters are added outside any try block, so errors from the query or from parsing
            // history values are not caught here and reach the caller.
            parameter.Add("@ID", InventarID, SqlDbType.Int);
            parameter.Add("@histDate", pHistorischesDatum, SqlDbType.DateTime);

            DataTable tblHistorie = DAL.getDataTable(sqlStatement, parameter);

            // standortID stays null until a row has been decoded; historischeMenge holds the
            // quantity of the row decoded most recently.
            int? standortID = null;
            decimal historischeMenge = 0;
            // With no history rows at or before the date, the result stays 0.
            if (tblHistorie.Rows.Count > 0)
            {
                foreach (DataRow row in tblHistorie.Rows)
                {
                    // Each action keeps location and quantity in different columns, so the switch
                    // reduces every row to one location ID and one quantity.
                    switch (row["Aktion"].ToString())
                    {
                        case "I":   // Hinzufügen auf einem Standort

                            // For an insert the location ID is stored in AlterWert, not in Spalte
                            // as with the other actions.
                            standortID = Convert.ToInt32(row["AlterWert"].ToString());
                            // The dot is replaced by a comma before Convert.ToDecimal, which
                            // parses with the current culture; a stored "2.5" is passed as "2,5".
                            historischeMenge = Convert.ToDecimal(row["NeuerWert"].ToString().Replace(".", ","));
                            break;

                        case "U":
                            standortID = Convert.ToInt32(row["Spalte"].ToString());
                            historischeMenge = Convert.ToDecimal(row["NeuerWert"].ToString().Replace(".", ","));
                            break;

                        case "AU": // Update Mindestmenge, Warnmenge, Sollmenge
                            // AU entries carry the location in Spalte, and a NULL NeuerWert counts
                            // as quantity 0.
                            standortID = Convert.ToInt32(row["Spalte"].ToString());

                            if (row["NeuerWert"] != DBNull.Value)
                            {
                                historischeMenge = Convert.ToDecimal(row["NeuerWert"].ToString().Replace(".", ","));
                            }
                            else
                                historischeMenge = 0;
                            break;

                        case "SWSS":
                            // A SWSS entry holds semicolon-separated values in NeuerWert and
                            // AlterWert, where element 0 is a location ID and element 2 a
                            // quantity. Spalte is added to the new side and subtracted from the
                            // old side. Example: NeuerWert "7;x;10", AlterWert "5;x;20" and Spalte
                            // "3" give location 7 with 13, or, when pStandortID is not 7, location
                            // 5 with 17.
                            string[] myVals = row["NeuerWert"].ToString().Split(';');
                            standortID = Convert.ToInt32(myVals[0]);
                            historischeMenge = Convert.ToDecimal(myVals[2].Replace(".", ",")) + Convert.ToDecimal(row["Spalte"].ToString().Replace(".", ","));

                            if (pStandortID != standortID) // Abfrage ist wichtig, da sonst der alte Standort von der Menge mitgenommen wird (doppelte Menge)
                            {
                                myVals = row["AlterWert"].ToString().Split(';');
                                standortID = Convert.ToInt32(myVals[0]);
                                historischeMenge = Convert.ToDecimal(myVals[2].Replace(".", ",")) - Convert.ToDecimal(row["Spalte"].ToString().Replace(".", ","));
                            }
                            break;

                        // A deletion sets the location's quantity to 0, so if it is the newest
                        // matching row the result is 0.
                        case "D":
                            standortID = Convert.ToInt32(row["Spalte"].ToString());
                            historischeMenge = 0;
                            break;
                    }

                    // The loop stops at the first (newest) row that resolves to the requested
                    // location, leaving historischeMenge at that row's quantity.
                    if (standortID != null)
                    {
                        if (pStandortID == standortID.Value)
                        {
                            break;
                        }
                    }
                }

                if (standortID == null || pStandortID != standortID.Value)
                    historischeMenge = 0;
            }
            return historischeMenge;
        }

        /// <summary>
        /// Ermittelt die Menge einer Warengruppe aller Inventargeräte, die an diesem Standort zu einem bestimmten Zeitpunkt gelagert wurden.
        /// </summary>
        /// <param name="pWarengruppenID"></param>
        /// <param name="pStandortID"></param>
        /// <param name="pHistorischesDatum"></param>
        /// <returns></returns>
        private decimal getMengeAtStandortByWarengruppe_Historisch(int pWarengruppenID, int pStandortID, DateTime pHistorischesDatum)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            // Same history query as the single-item version, but filtered by the items'
            // WarengruppenID instead of one item ID, so the rows of all items in the group come
            // back interleaved, newest first.
            string sqlStatement = " SELECT dbo.TBL_HISTORIE.Tabelle, dbo.TBL_HISTORIE.PK, dbo.TBL_HISTORIE.Aktion, dbo.TBL_HISTORIE.Spalte, dbo.TBL_HISTORIE.AlterWert, " +
                                  " dbo.TBL_HISTORIE.NeuerWert, dbo.TBL_HISTORIE.TS, dbo.TBL_HISTORIE.Benutzer, dbo.TBL_HISTORIE.Bemerkung, dbo.TBL_HISTORIE.ID " +
                                  " FROM dbo.TBL_HISTORIE INNER JOIN " +
                                  " dbo.TBL_INVENTAR ON dbo.TBL_HISTORIE.PK = dbo.TBL_INVENTAR.ID " +
                                  " WHERE (dbo.TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_STANDORTE') AND (dbo.TBL_HISTORIE.TS <= @histDate) AND" +
                                  " (dbo.TBL_HISTORIE.Aktion = 'I' OR " +
                                  " dbo.TBL_HISTORIE.Aktion = 'U' OR " +
                                  " dbo.TBL_HISTORIE.Aktion = 'AU' OR " +
                                  " dbo.TBL_HISTORIE.Aktion = 'SWSS' OR " +
                                  " dbo.TBL_HISTORIE.Aktion = 'D') AND" +
                                  " (dbo.TBL_INVENTAR.WarengruppenID = @WGID) " +
                                  " ORDER BY dbo.TBL_HISTORIE.TS DESC ";



            // No try block here either, so query and parse errors reach the caller.
            parameter.Add("@WGID", pWarengruppenID, SqlDbType.Int);
            parameter.Add("@histDate", pHistorischesDatum, SqlDbType.DateTime);

            DataTable tblHistorie = DAL.getDataTable(sqlStatement, parameter);

            int? standortID = null;
            // aktuelleMenge is the quantity decoded from the current row, and historischeMenge
            // accumulates the contributions of the group's items at pStandortID.
            decimal aktuelleMenge = 0;
            decimal historischeMenge = 0;
            if (tblHistorie.Rows.Count > 0)
            {
                // Holds the history PK of every item already counted, so each item adds only its
                // newest row that resolves to pStandortID.
                List<int> absHistoryPKUsed = new List<int>();
                // Unlike the single-item method this loop never breaks, because every item in the
                // group may contribute to the sum.
                foreach (DataRow row in tblHistorie.Rows)
                {
                    switch (row["Aktion"].ToString())
                    {
                        case "I":   // Hinzufügen auf einem Standort

                            standortID = Convert.ToInt32(row["AlterWert"].ToString());
                            aktuelleMenge = Convert.ToDecimal(row["NeuerWert"].ToString().Replace(".", ","));
                            break;

                        case "U":
                            standortID = Convert.ToInt32(row["Spalte"].ToString());
                            aktuelleMenge = Convert.ToDecimal(row["NeuerWert"].ToString().Replace(".", ","));
                            break;

                        case "AU": // Update Mindestmenge, Warnmenge, Sollmenge
                            standortID = Convert.ToInt32(row["Spalte"].ToString());

                            if (row["NeuerWert"] != DBNull.Value)
                            {
                                aktuelleMenge = Convert.ToDecimal(row["NeuerWert"].ToString().Replace(".", ","));
                            }
                            else
                                aktuelleMenge = 0;
                            break;

                        case "SWSS":
                            string[] myVals = row["NeuerWert"].ToString().Split(';');
                            standortID = Convert.ToInt32(myVals[0]);

                            // Same SWSS decoding as in the single-item method: elements 0 and 2 of
                            // the semicolon list, with Spalte added on the new side and subtracted
                            // on the old side.
                            aktuelleMenge = Convert.ToDecimal(myVals[2].ToString().Replace(".", ",")) + Convert.ToDecimal(row["Spalte"].ToString().Replace(".", ","));

                            if (pStandortID != standortID) // Abfrage ist wichtig, da sonst der alte Standort von der Menge mitgenommen wird (doppelte Menge)
                            {
                                myVals = row["AlterWert"].ToString().Split(';');
                                standortID = Convert.ToInt32(myVals[0]);
                                aktuelleMenge = Convert.ToDecimal(myVals[2].ToString().Replace(".", ",")) - Convert.ToDecimal(row["Spalte"].ToString().Replace(".", ","));
                            }
                            break;

                        case "D":
                            standortID = Convert.ToInt32(row["Spalte"].ToString());
                            aktuelleMenge = 0;
                            break;
                    }
                    if (standortID != null)
                    {
                        if (pStandortID == standortID.Value)
                        {
                            int absPK = Convert.ToInt32(row["PK"].ToString());
                            if (!absHistoryPKUsed.Contains(absPK))
                            {
                                absHistoryPKUsed.Add(absPK);
                                historischeMenge = historischeMenge + aktuelleMenge;
                            }
                        }
                    }
                }
            }
            // Returns 0 when there are no history rows or none of them resolves to pStandortID.
            return historischeMenge;
        }

        #endregion


        /// <summary>
        /// Ermittelt die Menge eines Inventargeräts
        /// </summary>
        /// <param name="InventarID"></param>
        /// <param name="PersonalID"></param>
        /// <returns></returns>
        public string getMengeByInventarID_PersonalId(int InventarID, int PersonalID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "Select Menge from TBL_INVENTAR_PERSONAL where INVENTARID = @InventarID AND PersonalID = @PersonalID";
            try
            {
                parameter.Add("@InventarID", InventarID, SqlDbType.Int);
                parameter.Add("@PersonalID", PersonalID, SqlDbType.Int);
                // Same string-returning scalar lookup as for locations, but read from
                // TBL_INVENTAR_PERSONAL by PersonalID; an error yields an empty string.
                return da.getScalar(sqlStatement, parameter);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                ex.Data.Add("SQL", sqlStatement);
                ex.Data.Add("Parameter", parameter);
                ex.Data.Add("InventarID", InventarID);
                ex.Data.Add("PersonalID", PersonalID);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
                return String.Empty;
            }
        }

        /// <summary>
        /// Ermittelt alle Personalstandorte einem Inventargerät zugeordnet sind.
        /// </summary>
        /// <param name="InventarID"></param>
        /// <returns></returns>
        public DataTable getPersonalID_MengeByInventar(int InventarID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "SELECT * from TBL_INVENTAR_PERSONAL where InventarID = @ID";
            try
            {
                parameter.Add("@ID", InventarID, SqlDbType.Int);
                // Returns the raw TBL_INVENTAR_PERSONAL rows for the item, the staff counterpart
                // of getStandortID_MengeByInventar. Null signals a failed query.
                DataTable tbl = da.getDataTable(sqlStatement, parameter);
                return tbl;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                ex.Data.Add("SQL", sqlStatement);
                ex.Data.Add("Parameter", parameter);
                ex.Data.Add("InventarID", InventarID);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
                return null;
            }
        }



        #region Lagerstandorte

        /// <summary>
        /// Ermittelt den Lagerstandort eines Inventargeräts
        /// </summary>
        /// <param name="Inventar"></param>
        /// <returns></returns>
        public DataTable getStandorte_Lager(Inventar Inventar)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "Select * from TBL_STANDORTE_LAGER where InventarID = @InventarID";
            // Only Inventar.ID is read, so the object must not be null.
            parameter.Add("@InventarID", Inventar.ID, SqlDbType.Int);
            DataTable tbl = DAL.getDataTable(sqlStatement, parameter);
            // StandortID becomes the primary key so callers can find a row with Rows.Find. Setting
            // the key throws if the result has duplicate StandortID values.
            tbl.PrimaryKey = new DataColumn[] { tbl.Columns["StandortID"] };
            return tbl;
        }

        /// <summary>
        /// Ermittelt den Lagerstandort einer Warengruppe
        /// </summary>
        /// <param name="Warengruppe"></param>
        /// <returns></returns>
        public DataTable getStandorte_Lager(Warengruppe Warengruppe)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            // Group-level storage rows are those with this WarengruppenID and a NULL InventarID;
            // item-specific rows of the same group are left out.
            string sqlStatement = "Select * from TBL_STANDORTE_LAGER where WarengruppenID = @WGID AND InventarID is Null";
            parameter.Add("@WGID", Warengruppe.ID, SqlDbType.Int);
            DataTable tbl = DAL.getDataTable(sqlStatement, parameter);
            // The result is keyed by StandortID, as in the item overload.
            tbl.PrimaryKey = new DataColumn[] { tbl.Columns["StandortID"] };
            return tbl;
        }

        /// <summary>
        /// Ermittelt den Lagerstandort eines Inventargeräts
        /// </summary>
        /// <param name="InventarID"></param>
        /// <param name="StandortID"></param>
        /// <returns></returns>
        public DataTable getStandorte_Lager(int InventarID, int StandortID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "Select * from TBL_STANDORTE_LAGER where InventarID = @InventarID AND StandortID = @StandortID";
            parameter.Add("@InventarID", InventarID, SqlDbType.Int);
            parameter.Add("@StandortID", StandortID, SqlDbType.Int);
            // Unlike the other two overloads, no primary key is set on this table, which holds the
            // rows for one item at one location.
            return DAL.getDataTable(sqlStatement, parameter);
        }

        /// <summary>
        /// Löscht einen Lagerstandort
        /// </summary>
        /// <param name="InventarID"></param>
        /// <param name="StandortID"></param>
        public void deleteLagerstandort(int InventarID, int StandortID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "Delete from TBL_STANDORTE_LAGER where InventarID = @InventarID AND StandortID = @StandortID";
            parameter.Add("@InventarID", InventarID, SqlDbType.Int);
            parameter.Add("@StandortID", StandortID, SqlDbType.Int);
            // Removes the item's rows for this location. Group-level rows are never matched,
            // because comparing a NULL InventarID with @InventarID is not true.
            da.sendStatement(sqlStatement, parameter);
        }

        /// <summary>
        /// Deletes only the group-level storage row for this location; the InventarID IS NULL
        /// condition keeps the item-specific rows of the same group.
        /// </summary>
        public void deleteLagerstandort_forWarengruppe(int WarengruppenID, int StandortID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "Delete from TBL_STANDORTE_LAGER where WarengruppenID = @WGID AND StandortID = @StandortID AND InventarID is null";
            parameter.Add("@WGID", WarengruppenID, SqlDbType.Int);
            parameter.Add("@StandortID", StandortID, SqlDbType.Int);
            da.sendStatement(sqlStatement, parameter);
        }

        /// <summary>
        /// Prüft ob ein Lagerstandort existiert.
        /// </summary>
        /// <param name="InventarID"></param>
        /// <param name="StandortID"></param>
        /// <returns></returns>
        public bool existsLagerstandort(int InventarID, int StandortID)
        {
            DataAccessParameterCollection Parameter = new DataAccessParameterCollection();
            string sqlStatement = "Select * from TBL_STANDORTE_LAGER where StandortID = @StandortID AND InventarID = @InventarID";
            Parameter.Add("@StandortID", StandortID, System.Data.SqlDbType.Int);
            Parameter.Add("@InventarID", InventarID, System.Data.SqlDbType.Int);
            DataTable tbl = da.getDataTable(sqlStatement, Parameter);
            // Any number of matching rows counts as existing, and errors are not caught.
            if (tbl.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Group-level counterpart of existsLagerstandort: returns true when a row for this group
        /// and location has a NULL InventarID.
        /// </summary>
        public bool existsLagerstandort_forWarengruppe(int WarengruppenID, int StandortID)
        {
            DataAccessParameterCollection Parameter = new DataAccessParameterCollection();
            string sqlStatement = "Select * from TBL_STANDORTE_LAGER where StandortID = @StandortID AND WarengruppenID = @WGID AND InventarID is null";
            Parameter.Add("@StandortID", StandortID, System.Data.SqlDbType.Int);
            Parameter.Add("@WGID", WarengruppenID, System.Data.SqlDbType.Int);
            DataTable tbl = da.getDataTable(sqlStatement, Parameter);
            if (tbl.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Fügt einen Lagerstandort mit den vorgegebenen Werten hinzu
        /// </summary>
        /// <param name="InventarID"></param>
        /// <param name="WarengruppenID"></param>
        /// <param name="StandortID"></param>
        /// <param name="Mindestmenge"></param>
        /// <param name="Warnmenge"></param>
        /// <param name="Sollmenge"></param>
        public void addLagerStandort(int? InventarID, int WarengruppenID, int StandortID, decimal Mindestmenge, decimal Warnmenge, decimal Sollmenge)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            // The insert does not test for an existing row itself; existsLagerstandort or
            // existsLagerstandort_forWarengruppe can be called first.
            string sqlStatement = "Insert into TBL_STANDORTE_LAGER (StandortID, WarengruppenID, InventarID, Mindestmenge, Warnmenge, Sollmenge) VALUES (@StandortID, @WarengruppenID, @InventarID, @Mindestmenge, @Warnmenge, @Sollmenge)";
            // A null InventarID is written as DBNull. That creates a group-level row, which the
            // _forWarengruppe methods and the Warengruppe overload of getStandorte_Lager work on.
            if (InventarID.HasValue)
                parameter.Add("@InventarID", InventarID, SqlDbType.Int);
            else
                parameter.Add("@InventarID", System.DBNull.Value, SqlDbType.Int);
            parameter.Add("@StandortID", StandortID, SqlDbType.Int);
            parameter.Add("@WarengruppenID", WarengruppenID, SqlDbType.Int);
            parameter.Add("@Mindestmenge", Mindestmenge, SqlDbType.Decimal);
            parameter.Add("@Warnmenge", Warnmenge, SqlDbType.Decimal);
            parameter.Add("@Sollmenge", Sollmenge, SqlDbType.Decimal);
            da.sendStatement(sqlStatement, parameter);

        }

        /// <summary>
        /// Overwrites the three thresholds and can move the row to newStandortID in the same
        /// statement; passing StandortID again as newStandortID keeps the location. Rows are
        /// matched by item and old location, so group-level rows are not affected.
        /// </summary>
        public void updateLagerStandort(int InventarID, int StandortID, int newStandortID, decimal Mindestmenge, decimal Warnmenge, decimal Sollmenge)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "Update TBL_STANDORTE_LAGER Set Mindestmenge = @Mindestmenge, Warnmenge = @Warnmenge, Sollmenge = @Sollmenge, StandortID = @NewStandortID  where InventarID = @InventarID AND StandortID = @StandortID ";
            parameter.Add("@InventarID", InventarID, SqlDbType.Int);
            parameter.Add("@StandortID", StandortID, SqlDbType.Int);
            parameter.Add("@NewStandortID", newStandortID, SqlDbType.Int);
          
            parameter.Add("@Mindestmenge", Mindestmenge, SqlDbType.Decimal);
            parameter.Add("@Warnmenge", Warnmenge, SqlDbType.Decimal);
            parameter.Add("@Sollmenge", Sollmenge, SqlDbType.Decimal);
            da.sendStatement(sqlStatement, parameter);
        }

        /// <summary>
        /// Group-level version of updateLagerStandort. It matches on WarengruppenID, the old
        /// StandortID and a NULL InventarID, then writes the thresholds and the new location.
        /// </summary>
        public void updateLagerStandort_forWarengruppe(int WarengruppenID, int StandortID, int newStandortID, decimal Mindestmenge, decimal Warnmenge, decimal Sollmenge)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "Update TBL_STANDORTE_LAGER Set Mindestmenge = @Mindestmenge, Warnmenge = @Warnmenge, Sollmenge = @Sollmenge, StandortID = @NewStandortID  where WarengruppenId = @WGID AND StandortID = @StandortID AND InventarID is null";
            parameter.Add("@WGID", WarengruppenID, SqlDbType.Int);
            parameter.Add("@StandortID", StandortID, SqlDbType.Int);
            parameter.Add("@NewStandortID", newStandortID, SqlDbType.Int);

            parameter.Add("@Mindestmenge", Mindestmenge, SqlDbType.Decimal);
            parameter.Add("@Warnmenge", Warnmenge, SqlDbType.Decimal);
            parameter.Add("@Sollmenge", Sollmenge, SqlDbType.Decimal);
            da.sendStatement(sqlStatement, parameter);
        }

        #endregion

        /// <summary>
        /// Ermittelt einen Standort anhand seiner ID
        /// </summary>
        /// <returns></returns>
        public DataRow getStandortByID(int ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sqlStatement = "Select * from tbl_Standorte where ID = @ID";
            try
            {
                parameter.Add("@ID", ID, SqlDbType.Int);
                DataTable tbl = da.getDataTable(sqlStatement, parameter);
                // Returns the first matching row, or null when the ID does not exist. A query
                // error also returns null after being reported at Error level, so null does not
                // tell the two cases apart.
                if (tbl.Rows.Count > 0)
                    return tbl.Rows[0];
                return null;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                ex.Data.Add("SQL", sqlStatement);
                ex.Data.Add("Parameter", parameter);
                ex.Data.Add("ID", ID);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
                return null;
            }
        }
        #endregion
    }

}
