/*
 * Reads and maintains what belongs to one person: inventory items with the latest inspection of
 * each, honors (Ehrungen), functions (Funktionen), and the two catalogs those assignments point
 * into. Every method builds a new DataAccessParameterCollection and binds its values as typed
 * parameters. It then hands one SQL statement to the shared dal field, reading through
 * getDataTable or getScalar and writing through sendStatement. Assignment rows refer to catalog
 * entries by ID. Both catalogs form trees through ParentID, so the per-person reads join the
 * catalog a second time to supply the parent's name. No write checks how many rows it affected,
 * and the delete methods never call Check_Ehrung_OnUse or Check_Funktion_OnUse themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    public partial class PersonalDB
    {
        #region Inventar einer Person

        /// <summary>
        /// Das Inventar, das der Person zugeordnet ist (TBL_INVENTAR_PERSONAL), als Tabelle "TBL_INVENTAR"
        /// mit Warengruppe, Abteilung, Menge und der letzten Prüfung (Prüfdefinition, nächster
        /// Prüftermin, Warndatum nach dem Warnintervall der Warengruppe in Minuten, Datum und Ergebnis).
        /// </summary>
        public DataSet getInventar_forPersonal(Personal pPersonal) {
               // pPersonal must not be null, because its ID is read. Nothing else of the object is
               // used.
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               // The inner join keeps only items assigned to this person. The outer joins keep an
               // item even when its Warengruppe or Abteilung is missing, leaving WarengruppenName
               // or AbteilungsName null. Sorting by Inventarnummer fixes the row order that the
               // inspection loop below and the caller see.
               string Sqlstatement = "SELECT TBL_INVENTAR.ID, TBL_INVENTAR.Inventarnummer, TBL_INVENTAR.Bezeichnung, TBL_INVENTAR.WarengruppenID, TBL_WARENGRUPPEN.Name AS WarengruppenName, " +
                                     "TBL_INVENTAR.AbteilungsID, TBL_ABTEILUNGEN.Name AS AbteilungsName, TBL_INVENTAR.Status, TBL_INVENTAR_PERSONAL.Menge " +
                                     "FROM TBL_INVENTAR INNER JOIN TBL_INVENTAR_PERSONAL ON TBL_INVENTAR.ID = TBL_INVENTAR_PERSONAL.InventarID " +
                                     "LEFT OUTER JOIN TBL_WARENGRUPPEN ON TBL_INVENTAR.WarengruppenID = TBL_WARENGRUPPEN.ID " +
                                     "LEFT OUTER JOIN TBL_ABTEILUNGEN ON TBL_INVENTAR.AbteilungsID = TBL_ABTEILUNGEN.ID " +
                                     "WHERE TBL_INVENTAR_PERSONAL.PersonalID = @PersonalID ORDER BY TBL_INVENTAR.Inventarnummer";
               parameter.Add("@PersonalID", pPersonal.ID, SqlDbType.Int);
               DataTable table = dal.getDataTable(Sqlstatement, parameter);
               // Whatever name the DAL gave the table, it is reachable under this name in the
               // returned DataSet.
               table.TableName = "TBL_INVENTAR";
               // These five columns are not part of the SQL result. They are filled row by row
               // from the newest inspection below and stay DBNull for an item that has never been
               // inspected. LastPruefDatum holds ready-formatted text, while PruefDatum and
               // WarnDatum keep DateTime values.
               table.Columns.Add("PruefDefinition", typeof(string));
               table.Columns.Add("PruefDatum", typeof(DateTime));
               table.Columns.Add("WarnDatum", typeof(DateTime));
               table.Columns.Add("LastPruefDatum", typeof(string));
               table.Columns.Add("LastPruefErgebnis", typeof(int));

               // Picks the newest inspection of one item by Datum. The Warengruppe condition sits
               // in the outer join's ON clause rather than in WHERE. An inspection is therefore
               // still found when its definition has no WarnIntervall for the item's Warengruppe,
               // and WarnIntervall then comes back null.
               string SqlPruefung = "SELECT TOP 1 TBL_PRUEFUNGEN.Datum, TBL_PRUEFUNGEN.Status, TBL_PRUEFUNGEN.naechsterPrueftermin, TBL_PRUEFDEFINITIONEN.Beschreibung, TBL_WARENGRUPPEN_PRUEFDEFINITIONEN.WarnIntervall " +
                                    "FROM TBL_PRUEFUNGEN INNER JOIN TBL_PRUEFDEFINITIONEN ON TBL_PRUEFUNGEN.PruefdefinitionenID = TBL_PRUEFDEFINITIONEN.ID " +
                                    "LEFT OUTER JOIN TBL_WARENGRUPPEN_PRUEFDEFINITIONEN ON TBL_WARENGRUPPEN_PRUEFDEFINITIONEN.PruefDefinitionenID = TBL_PRUEFDEFINITIONEN.ID AND TBL_WARENGRUPPEN_PRUEFDEFINITIONEN.WarengruppenID = @WarengruppenID " +
                                    "WHERE TBL_PRUEFUNGEN.InventarID = @InventarID ORDER BY TBL_PRUEFUNGEN.Datum DESC";
               // Runs one query per inventory row. Both parameters come from the current row, so a
               // new collection is built on every pass.
               foreach (DataRow row in table.Rows) {
                    DataAccessParameterCollection p = new DataAccessParameterCollection();
                    // A DBNull WarengruppenID matches no join row, which yields a null
                    // WarnIntervall and therefore a WarnDatum equal to PruefDatum.
                    p.Add("@WarengruppenID", row["WarengruppenID"], SqlDbType.Int);
                    p.Add("@InventarID", row["ID"], SqlDbType.Int);
                    DataTable pruefung = dal.getDataTable(SqlPruefung, p);
                    // An item without any inspection keeps DBNull in all five added columns.
                    if (pruefung.Rows.Count == 0) continue;
                    DataRow last = pruefung.Rows[0];
                    row["PruefDefinition"] = last["Beschreibung"];
                    // Stored as the current culture's short date text, without the time of day.
                    row["LastPruefDatum"] = Convert.ToDateTime(last["Datum"]).ToShortDateString();
                    row["LastPruefErgebnis"] = last["Status"];
                    // Without a next due date, PruefDatum and WarnDatum both stay DBNull, although
                    // the description, last date and last result are already set.
                    if (last["naechsterPrueftermin"] != DBNull.Value) {
                         DateTime termin = Convert.ToDateTime(last["naechsterPrueftermin"]);
                         row["PruefDatum"] = termin;
                         // WarnIntervall counts minutes before the due date. A due time of 10:00
                         // with WarnIntervall 90 gives a WarnDatum of 08:30 on the same day, and
                         // 1440 moves it exactly one day back.
                         row["WarnDatum"] = last["WarnIntervall"] != DBNull.Value ? termin.AddMinutes(-Convert.ToInt32(last["WarnIntervall"])) : termin;
                    }
               }
               // A DataTable can belong to only one DataSet at a time. A table the DAL already
               // placed in a set is therefore returned within that set, and only a table without a
               // set is wrapped in a new one.
               DataSet ds = table.DataSet;
               if (ds == null) {
                    ds = new DataSet();
                    ds.Tables.Add(table);
               }
               return ds;
        }

        #endregion
        #region Ehrungen einer Person

        /// <summary>
        /// Die Ehrungen der Person (pTBL_PERSONAL_EHRUNGEN): ID der Zuordnung, EhrungID, Ehrung,
        /// Verleihdatum, Bemerkung und Parent (Bezeichnung der übergeordneten Ehrung, Gruppe der Liste).
        /// </summary>
        public DataTable GetEhrungenByPersonal(int pPersonalID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               // The inner join to E drops assignments whose EhrungID is null or missing from the
               // catalog. The outer join to P leaves Parent null for a top-level honor. Rows come
               // back ordered by Verleihdatum.
               string Sqlstatement = "SELECT pTBL_PERSONAL_EHRUNGEN.ID, pTBL_PERSONAL_EHRUNGEN.EhrungID, E.Bezeichnung AS Ehrung, pTBL_PERSONAL_EHRUNGEN.Verleihdatum, " +
                                     "pTBL_PERSONAL_EHRUNGEN.Bemerkung, P.Bezeichnung AS Parent FROM pTBL_PERSONAL_EHRUNGEN " +
                                     "INNER JOIN pTBL_EHRUNGEN E ON pTBL_PERSONAL_EHRUNGEN.EhrungID = E.ID LEFT OUTER JOIN pTBL_EHRUNGEN P ON E.ParentID = P.ID " +
                                     "WHERE pTBL_PERSONAL_EHRUNGEN.PersonalID = @PersonalID ORDER BY pTBL_PERSONAL_EHRUNGEN.Verleihdatum";
               parameter.Add("@PersonalID", pPersonalID, SqlDbType.Int);
               return dal.getDataTable(Sqlstatement, parameter);
        }

        /// <summary>Verleiht der Person eine Ehrung.</summary>
        public void AddPersonalEhrung(int pPersonalID, object pEhrungID, object pVerleihdatum, object pBemerkung) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               string Sqlstatement = "INSERT INTO pTBL_PERSONAL_EHRUNGEN (PersonalID, EhrungID, Verleihdatum, Bemerkung) VALUES (@PersonalID, @EhrungID, @Verleihdatum, @Bemerkung)";
               parameter.Add("@PersonalID", pPersonalID, SqlDbType.Int);
               // A null argument becomes SQL NULL. A row with a null EhrungID is still inserted,
               // but GetEhrungenByPersonal never returns it because of its inner join.
               parameter.Add("@EhrungID", pEhrungID ?? DBNull.Value, SqlDbType.Int);
               // A null Verleihdatum or Bemerkung is likewise stored as SQL NULL.
               parameter.Add("@Verleihdatum", pVerleihdatum ?? DBNull.Value, SqlDbType.DateTime);
               parameter.Add("@Bemerkung", pBemerkung ?? DBNull.Value, SqlDbType.NVarChar);
               dal.sendStatement(Sqlstatement, parameter);
        }

        /// <summary>Ändert die Ehrung, das Verleihdatum und die Bemerkung einer Zuordnung.</summary>
        public void UpdatePersonalEhrung(int pPersonalEhrungID, object pEhrungID, object pVerleihdatum, object pBemerkung) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               // All three columns are overwritten together, so passing null clears a stored value
               // instead of keeping it. An ID that matches no row changes nothing and raises
               // nothing here.
               string Sqlstatement = "UPDATE pTBL_PERSONAL_EHRUNGEN SET EhrungID = @EhrungID, Verleihdatum = @Verleihdatum, Bemerkung = @Bemerkung WHERE ID = @ID";
               parameter.Add("@EhrungID", pEhrungID ?? DBNull.Value, SqlDbType.Int);
               parameter.Add("@Verleihdatum", pVerleihdatum ?? DBNull.Value, SqlDbType.DateTime);
               parameter.Add("@Bemerkung", pBemerkung ?? DBNull.Value, SqlDbType.NVarChar);
               parameter.Add("@ID", pPersonalEhrungID, SqlDbType.Int);
               dal.sendStatement(Sqlstatement, parameter);
        }

        /// <summary>Entfernt eine Zuordnung Person - Ehrung.</summary>
        public void DeletePersonalEhrung(int pPersonalEhrungID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               // Removes only the person's assignment; the honor itself stays in pTBL_EHRUNGEN.
               string Sqlstatement = "DELETE FROM pTBL_PERSONAL_EHRUNGEN WHERE ID = @ID";
               parameter.Add("@ID", pPersonalEhrungID, SqlDbType.Int);
               dal.sendStatement(Sqlstatement, parameter);
        }

        #endregion
        #region Funktionen einer Person

        /// <summary>
        /// Die Funktionen der Person (pTBL_PERSONAL_FUNKTION): ID der Zuordnung, FunktionID, Funktion,
        /// Von, Bis und Parent (Bezeichnung der übergeordneten Funktion, Gruppe der Liste).
        /// </summary>
        public DataTable GetFunktionenByPersonal(int pPersonalID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               // Same shape as GetEhrungenByPersonal, but over pTBL_Funktion. F supplies the
               // function name and P the parent's name, which is null for a top-level function.
               // Rows are ordered by Von.
               string Sqlstatement = "SELECT pTBL_PERSONAL_FUNKTION.ID, pTBL_PERSONAL_FUNKTION.FunktionID, F.Funktion, pTBL_PERSONAL_FUNKTION.Von, " +
                                     "pTBL_PERSONAL_FUNKTION.Bis, P.Funktion AS Parent FROM pTBL_PERSONAL_FUNKTION " +
                                     "INNER JOIN pTBL_Funktion F ON pTBL_PERSONAL_FUNKTION.FunktionID = F.ID LEFT OUTER JOIN pTBL_Funktion P ON F.ParentID = P.ID " +
                                     "WHERE pTBL_PERSONAL_FUNKTION.PersonalID = @PersonalID ORDER BY pTBL_PERSONAL_FUNKTION.Von";
               parameter.Add("@PersonalID", pPersonalID, SqlDbType.Int);
               return dal.getDataTable(Sqlstatement, parameter);
        }

        /// <summary>Weist der Person eine Funktion von - bis zu.</summary>
        public void AddPersonalFunktion(int pPersonalID, object pFunktionID, object pVon, object pBis) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               string Sqlstatement = "INSERT INTO pTBL_PERSONAL_FUNKTION (PersonalID, FunktionID, Von, Bis) VALUES (@PersonalID, @FunktionID, @Von, @Bis)";
               parameter.Add("@PersonalID", pPersonalID, SqlDbType.Int);
               // null values for FunktionID, Von or Bis become SQL NULL. A row with a null
               // FunktionID is stored but is dropped by the inner join in GetFunktionenByPersonal.
               parameter.Add("@FunktionID", pFunktionID ?? DBNull.Value, SqlDbType.Int);
               parameter.Add("@Von", pVon ?? DBNull.Value, SqlDbType.DateTime);
               parameter.Add("@Bis", pBis ?? DBNull.Value, SqlDbType.DateTime);
               dal.sendStatement(Sqlstatement, parameter);
        }

        /// <summary>Ändert die Funktion, Von und Bis einer Zuordnung.</summary>
        public void UpdatePersonalFunktion(int pPersonalFunktionID, object pFunktionID, object pVon, object pBis) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               // Overwrites FunktionID, Von and Bis together, so a null argument clears that
               // column.
               string Sqlstatement = "UPDATE pTBL_PERSONAL_FUNKTION SET FunktionID = @FunktionID, Von = @Von, Bis = @Bis WHERE ID = @ID";
               parameter.Add("@FunktionID", pFunktionID ?? DBNull.Value, SqlDbType.Int);
               parameter.Add("@Von", pVon ?? DBNull.Value, SqlDbType.DateTime);
               parameter.Add("@Bis", pBis ?? DBNull.Value, SqlDbType.DateTime);
               parameter.Add("@ID", pPersonalFunktionID, SqlDbType.Int);
               dal.sendStatement(Sqlstatement, parameter);
        }

        /// <summary>Entfernt eine Zuordnung Person - Funktion.</summary>
        public void DeletePersonalFunktion(int pPersonalFunktionID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               // Deletes the person's assignment only, not the catalog entry in pTBL_Funktion.
               string Sqlstatement = "DELETE FROM pTBL_PERSONAL_FUNKTION WHERE ID = @ID";
               parameter.Add("@ID", pPersonalFunktionID, SqlDbType.Int);
               dal.sendStatement(Sqlstatement, parameter);
        }

        #endregion
        #region Ehrungen (Verwaltung)

        /// <summary>
        /// Der Baum der Ehrungen (pTBL_EHRUNGEN): ID, ParentID, Bezeichnung, Aktiv; mit pNurAktive nur die aktiven.
        /// </summary>
        public DataTable getEhrungen(bool pNurAktive) {
               // The only text joined into the SQL is one of two fixed literals chosen by the
               // bool, so the parameter collection stays empty. Entries come back flat, ordered by
               // Bezeichnung, and the tree exists only through ParentID. With pNurAktive false,
               // inactive entries are included, and their Aktiv column tells them apart.
               string Sqlstatement = "SELECT ID, ParentID, Bezeichnung, Aktiv FROM pTBL_EHRUNGEN" + (pNurAktive ? " WHERE Aktiv = 1" : "") + " ORDER BY Bezeichnung";
               return dal.getDataTable(Sqlstatement, new DataAccessParameterCollection());
        }

        /// <summary>True, wenn die Ehrung schon einer Person verliehen ist.</summary>
        public bool Check_Ehrung_OnUse(int pEhrungID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               parameter.Add("@EhrungID", pEhrungID, SqlDbType.Int);
               // getScalar returns text, which is converted before the comparison. Any count above
               // zero means at least one person holds this honor.
               return Convert.ToInt32(dal.getScalar("SELECT COUNT(*) FROM pTBL_PERSONAL_EHRUNGEN WHERE EhrungID = @EhrungID", parameter)) > 0;
        }

        /// <summary>Legt eine Ehrung an (pParentID null: Hauptehrung).</summary>
        public void AddEhrung(string pBezeichnung, object pParentID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               parameter.Add("@Bezeichnung", pBezeichnung, SqlDbType.NVarChar);
               // A null pParentID is stored as SQL NULL and makes a top-level honor. Aktiv is not
               // part of this INSERT.
               parameter.Add("@ParentID", pParentID ?? DBNull.Value, SqlDbType.Int);
               dal.sendStatement("INSERT INTO pTBL_EHRUNGEN (Bezeichnung, ParentID) VALUES (@Bezeichnung, @ParentID)", parameter);
        }

        /// <summary>Ändert Bezeichnung und übergeordnete Ehrung.</summary>
        public void UpdateEhrung(int pEhrungID, string pBezeichnung, object pParentID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               parameter.Add("@Bezeichnung", pBezeichnung, SqlDbType.NVarChar);
               // This also moves the entry in the tree, and a null pParentID makes it top-level.
               parameter.Add("@ParentID", pParentID ?? DBNull.Value, SqlDbType.Int);
               parameter.Add("@ID", pEhrungID, SqlDbType.Int);
               dal.sendStatement("UPDATE pTBL_EHRUNGEN SET Bezeichnung = @Bezeichnung, ParentID = @ParentID WHERE ID = @ID", parameter);
        }

        /// <summary>Löscht eine Ehrung.</summary>
        public void DeleteEhrung(int pEhrungID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               parameter.Add("@ID", pEhrungID, SqlDbType.Int);
               // Only the catalog row is deleted. Person assignments in pTBL_PERSONAL_EHRUNGEN and
               // child entries pointing here through ParentID are not touched by this statement,
               // so Check_Ehrung_OnUse is where a caller learns whether the honor is still
               // assigned.
               dal.sendStatement("DELETE FROM pTBL_EHRUNGEN WHERE ID = @ID", parameter);
        }

        /// <summary>Setzt eine Ehrung aktiv oder inaktiv.</summary>
        public void SetEhrungAktiv(int pEhrungID, bool pAktiv) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               // Deactivating only hides the honor from getEhrungen(true). Existing person
               // assignments remain, and GetEhrungenByPersonal still lists them because it does
               // not filter on Aktiv.
               parameter.Add("@Aktiv", pAktiv, SqlDbType.Bit);
               parameter.Add("@ID", pEhrungID, SqlDbType.Int);
               dal.sendStatement("UPDATE pTBL_EHRUNGEN SET Aktiv = @Aktiv WHERE ID = @ID", parameter);
        }

        #endregion
        #region Funktionen (Verwaltung)

        /// <summary>
        /// Der Baum der Funktionen (pTBL_Funktion): ID, ParentID, Funktion, Aktiv; mit pNurAktive nur die aktiven.
        /// </summary>
        public DataTable getFunktionen(bool pNurAktive) {
               // Same as getEhrungen, but over pTBL_Funktion and ordered by the Funktion text.
               string Sqlstatement = "SELECT ID, ParentID, Funktion, Aktiv FROM pTBL_Funktion" + (pNurAktive ? " WHERE Aktiv = 1" : "") + " ORDER BY Funktion";
               return dal.getDataTable(Sqlstatement, new DataAccessParameterCollection());
        }

        /// <summary>True, wenn die Funktion schon einer Person zugewiesen ist.</summary>
        public bool Check_Funktion_OnUse(int pFunktionID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               parameter.Add("@FunktionID", pFunktionID, SqlDbType.Int);
               // Counts only assignments of the function to persons. Use on Planstellen is counted
               // separately by getCount_OnPlanstellenByFunktionsID.
               return Convert.ToInt32(dal.getScalar("SELECT COUNT(*) FROM pTBL_PERSONAL_FUNKTION WHERE FunktionID = @FunktionID", parameter)) > 0;
        }

        /// <summary>Legt eine Funktion im Baum an (pParentID null: Hauptfunktion).</summary>
        public void AddFunktionEintrag(string pFunktion, object pParentID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               parameter.Add("@Funktion", pFunktion, SqlDbType.NVarChar);
               // A null pParentID gives a top-level function.
               parameter.Add("@ParentID", pParentID ?? DBNull.Value, SqlDbType.Int);
               dal.sendStatement("INSERT INTO pTBL_Funktion (Funktion, ParentID) VALUES (@Funktion, @ParentID)", parameter);
        }

        /// <summary>Ändert Bezeichnung und übergeordnete Funktion.</summary>
        public void UpdateFunktionEintrag(int pFunktionID, string pFunktion, object pParentID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               parameter.Add("@Funktion", pFunktion, SqlDbType.NVarChar);
               // Rewrites both the name and the parent; null moves the entry to the top level.
               parameter.Add("@ParentID", pParentID ?? DBNull.Value, SqlDbType.Int);
               parameter.Add("@ID", pFunktionID, SqlDbType.Int);
               dal.sendStatement("UPDATE pTBL_Funktion SET Funktion = @Funktion, ParentID = @ParentID WHERE ID = @ID", parameter);
        }

        /// <summary>Löscht eine Funktion aus dem Baum.</summary>
        public void DeleteFunktion(int pFunktionID) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               parameter.Add("@ID", pFunktionID, SqlDbType.Int);
               // Only the catalog row goes. Rows in pTBL_PERSONAL_FUNKTION and
               // pTBL_PLANSTELLEN_FUNKTIONEN that refer to it are not touched here.
               // Check_Funktion_OnUse and getCount_OnPlanstellenByFunktionsID report whether it is
               // still referenced.
               dal.sendStatement("DELETE FROM pTBL_Funktion WHERE ID = @ID", parameter);
        }

        /// <summary>Setzt eine Funktion aktiv oder inaktiv.</summary>
        public void SetFuntionAktiv(int pFunktionID, bool pAktiv) {
               DataAccessParameterCollection parameter = new DataAccessParameterCollection();
               // Like SetEhrungAktiv, the flag changes what getFunktionen(true) returns but leaves
               // existing person assignments unchanged.
               parameter.Add("@Aktiv", pAktiv, SqlDbType.Bit);
               parameter.Add("@ID", pFunktionID, SqlDbType.Int);
               dal.sendStatement("UPDATE pTBL_Funktion SET Aktiv = @Aktiv WHERE ID = @ID", parameter);
        }

        #endregion
    }
}
