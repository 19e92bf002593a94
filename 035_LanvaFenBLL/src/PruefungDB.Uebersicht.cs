/*
 * Builds the overview of inspection dates: one row per inventory item and per inspection
 * definition of its product group. getInventarPruefungen queries the candidate rows, fills the
 * date columns of each row through berechneTermine from the other part of the class, and filters
 * them by status, due state and period. It then attaches quantities and locations from
 * getBestaende, sorts, cuts out one page and returns it in a DataSet. The DataSet holds a second
 * table with the locations of items stored at several places, linked to the page by rownum.
 * parseIDs, inListe and joinIDs turn the comma lists of IDs from the callers into SQL parameters
 * and back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace LanvaFen.BLL
{
    /// <summary>
    /// Die Übersicht der Prüftermine: eine Zeile je Inventar und Prüfdefinition seiner Warengruppe.
    /// </summary>
    public partial class PruefungDB
    {
        /// <summary>
        /// Die Prüftermine für Berichte (alle Seiten in einem Aufruf). pStatus wählt die Zeilen nach der
        /// letzten Prüfung: 0 in Arbeit, 1 zuletzt bestanden, 2 zuletzt nicht bestanden, null alle.
        /// </summary>
        public DataSet GetInventarPruefungen4Report(bool pMitContainer, string pAbteilungen, string pWarengruppen, string pStandorte, bool pFilteredByStandort,
            string pKostenstellen, string pPersonal, bool pFilteredByPersonal, string pPruefDefinitionen, string pSuchtext, bool pInaktiveAnzeigen,
            Dictionary<int, string> pStandortTypen, List<DynamicSearchParameter> pSuchparameter, int pPageSize, int pPageIndex, string pOrderBy, string pOrderByDirection,
            Rights pRights, DateTime? pVon, DateTime? pBis, bool pTerminiertUeberfaellig, bool pBerechnetUeberfaellig, bool pAnstehend, bool pUeberfaelligeImmerAnzeigen,
            int? pStatus, int pBenutzerID)
        {
            // No worker is passed, so the run cannot be cancelled, and pStatus is handed on as the
            // status filter. The result is still cut to the page given by pPageSize and
            // pPageIndex.
            return getInventarPruefungen(pAbteilungen, pWarengruppen, pStandorte, pFilteredByStandort, pKostenstellen, pPersonal, pFilteredByPersonal, pPruefDefinitionen,
                pSuchtext, pInaktiveAnzeigen, pPageSize, pPageIndex, pOrderBy, pOrderByDirection, null, pVon, pBis, pTerminiertUeberfaellig, pBerechnetUeberfaellig,
                pAnstehend, pUeberfaelligeImmerAnzeigen, pStatus);
        }

        /// <summary>
        /// Eine Seite der Prüftermine für die Übersicht. Ist vor dem Start ein Abbruch angefordert,
        /// kommt ein leeres DataSet zurück.
        /// </summary>
        public DataSet GetInventarPruefungenBackGroundWorker(bool pMitContainer, string pAbteilungen, string pWarengruppen, string pStandorte, bool pFilteredByStandort,
            string pKostenstellen, string pPersonal, bool pFilteredByPersonal, string pPruefDefinitionen, string pSuchtext, bool pInaktiveAnzeigen,
            Dictionary<int, string> pStandortTypen, List<DynamicSearchParameter> pSuchparameter, int pPageSize, int pPageIndex, string pOrderBy, string pOrderByDirection,
            Rights pRights, BackgroundWorker pBGW, DateTime? pVon, DateTime? pBis, bool pTerminiertUeberfaellig, bool pBerechnetUeberfaellig, bool pAnstehend,
            bool pUeberfaelligeImmerAnzeigen, List<SelectedSearchParameter> pSelectedSuchparameter, int pBenutzerID)
        {
            // Passing the worker lets getInventarPruefungen check for cancellation before the
            // query and before each row. The status filter is always off here, because null is
            // passed for pStatus.
            return getInventarPruefungen(pAbteilungen, pWarengruppen, pStandorte, pFilteredByStandort, pKostenstellen, pPersonal, pFilteredByPersonal, pPruefDefinitionen,
                pSuchtext, pInaktiveAnzeigen, pPageSize, pPageIndex, pOrderBy, pOrderByDirection, pBGW, pVon, pBis, pTerminiertUeberfaellig, pBerechnetUeberfaellig,
                pAnstehend, pUeberfaelligeImmerAnzeigen, null);
        }

        /// <summary>
        /// Die Standorte der Liste samt den Standorten der Container, die an ihnen stehen (auch
        /// Container in Containern), durch Kommas getrennt.
        /// </summary>
        public string AddContainerToStandortListe(string pStandorte)
        {
            // parseIDs drops duplicates, so the Contains checks below each decide about a location
            // only once.
            List<int> standorte = parseIDs(pStandorte);
            // Each row pairs the location belonging to a container (StandortID) with the location
            // where the container inventory itself is stored (Ort).
            DataTable container = dal.getDataTable(@"SELECT TBL_CONTAINER.StandortID, TBL_INVENTAR_STANDORTE.StandortID AS Ort FROM TBL_CONTAINER
                INNER JOIN TBL_INVENTAR_STANDORTE ON TBL_INVENTAR_STANDORTE.InventarID = TBL_CONTAINER.InventarID WHERE TBL_CONTAINER.StandortID IS NOT NULL", new DataAccessParameterCollection());
            // Repeats the passes until a whole pass adds nothing, so containers nested in
            // containers are found whatever the row order. Example: the list is "3" and the rows
            // are (10 at 3) and (11 at 10). If 11 comes first, pass one adds only 10, pass two
            // adds 11 and pass three adds nothing; the result is "3,10,11".
            bool neu = true;
            while (neu)
            {
                neu = false;
                foreach (DataRow dr in container.Rows)
                {
                    int standort = Convert.ToInt32(dr["StandortID"]);
                    if (standorte.Contains(Convert.ToInt32(dr["Ort"])) && !standorte.Contains(standort))
                    {
                        standorte.Add(standort);
                        neu = true;
                    }
                }
            }
            // The given locations keep their order and come first, followed by the container
            // locations in the order they were found.
            return joinIDs(standorte);
        }

        /// <summary>
        /// true, wenn es ein Inventar mit genau dieser Inventarnummer gibt.
        /// </summary>
        public bool ExistsInventarNummer20(string pInventarnummer)
        {
            var p = new DataAccessParameterCollection();
            // A null number is searched as an empty string rather than passed as NULL.
            p.Add("@NUMMER", pInventarnummer ?? string.Empty, SqlDbType.VarChar);
            return Convert.ToInt32(dal.getScalar("SELECT COUNT(*) FROM TBL_INVENTAR WHERE Inventarnummer = @NUMMER", p)) > 0;
        }

        /// <summary>
        /// Takes every run of digits, with an optional minus sign, as an ID, whatever the
        /// separator; "3, 5;3,-2" gives [3, 5, -2]. Null or text without digits gives an empty
        /// list. A digit run beyond the range of int makes int.Parse throw.
        /// </summary>
        private static List<int> parseIDs(string pCSV)
        {
            List<int> result = new List<int>();
            foreach (Match m in Regex.Matches(pCSV ?? string.Empty, @"-?\d+"))
            {
                int id = int.Parse(m.Value);
                if (!result.Contains(id)) result.Add(id);
            }
            return result;
        }

        /// <summary>
        /// Joins the IDs with commas in list order; an empty list gives an empty string.
        /// </summary>
        private static string joinIDs(List<int> pIDs)
        {
            List<string> s = new List<string>();
            foreach (int id in pIDs) s.Add(id.ToString());
            return string.Join(",", s.ToArray());
        }

        /// <summary>
        /// Hängt die IDs als Parameter an und gibt die Liste der Parameternamen zurück ("@A0,@A1").
        /// </summary>
        private static string inListe(DataAccessParameterCollection p, string pPraefix, List<int> pIDs)
        {
            // The names are numbered from 0 after the prefix, so each prefix may be used only once
            // per collection. For prefix "PD" and IDs [4, 7], @PD0 = 4 and @PD1 = 7 are added and
            // "@PD0,@PD1" is returned. An empty list adds nothing and returns "", so callers use
            // the result only for non-empty lists.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < pIDs.Count; i++)
            {
                string name = "@" + pPraefix + i;
                p.Add(name, pIDs[i], SqlDbType.Int);
                if (sb.Length > 0) sb.Append(",");
                sb.Append(name);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Eine Zeile je Inventar und Prüfdefinition (aktiv in der Warengruppe und gültig), gefiltert
        /// nach Abteilungen, Warengruppen, Kostenstellen (oder ohne Kostenstelle), Standorten, Personal,
        /// Prüfdefinitionen und Suchtext (Anfang von Inventarnummer oder Bezeichnung). Inaktive Inventare
        /// (Status mit Aktiv = 0) nur mit pInaktiveAnzeigen.
        /// Terminfilter: Sind überfällige gesetzte Termine, überfällige berechnete Termine und anstehende
        /// Prüfungen alle oder keiner gewählt, bleiben alle Zeilen; sonst die, die einen gewählten trifft.
        /// Ein Zeitraum (pVon, pBis) lässt Zeilen mit PruefTermin darin; überfällige bleiben mit
        /// pUeberfaelligeImmerAnzeigen auch außerhalb.
        /// Sortiert nach pOrderBy (eine Spalte des Ergebnisses, sonst PruefTermin), eine Seite der Größe
        /// pPageSize; Anzahl hält die Zahl aller Zeilen, rownum die laufende Nummer.
        /// Tabellen: TBL_INVENTAR und TBL_STANDORTE (die Bestände eines Inventars mit mehreren Orten, über
        /// die Relation TBL_INVENTARTBL_STANDORTE an rownum).
        /// </summary>
        private DataSet getInventarPruefungen(string pAbteilungen, string pWarengruppen, string pStandorte, bool pFilteredByStandort,
            string pKostenstellen, string pPersonal, bool pFilteredByPersonal, string pPruefDefinitionen, string pSuchtext, bool pInaktiveAnzeigen,
            int pPageSize, int pPageIndex, string pOrderBy, string pOrderByDirection, BackgroundWorker pBGW, DateTime? pVon, DateTime? pBis,
            bool pTerminiertUeberfaellig, bool pBerechnetUeberfaellig, bool pAnstehend, bool pUeberfaelligeImmerAnzeigen, int? pStatus)
        {
            // The DataSet is created first so that an early return still hands back an empty
            // DataSet named "INVENTAR".
            DataSet ds = new DataSet("INVENTAR");
            if (pBGW != null && pBGW.CancellationPending) return ds;

            var p = new DataAccessParameterCollection();
            // Only definitions that are active in the product group and valid at the database
            // server's current time are kept. A NULL bound counts as open.
            StringBuilder where = new StringBuilder(" WHERE wp.Aktiv = 1 AND pd.Aktiv = 1 AND (pd.GueltigVon IS NULL OR pd.GueltigVon <= getdate()) AND (pd.GueltigBis IS NULL OR pd.GueltigBis >= getdate())");
            // Set when a required filter list is empty. The query still runs, so the column layout
            // exists, but it returns no rows.
            bool leer = false;

            List<int> ids = parseIDs(pPruefDefinitionen);
            // Definitions, departments and product groups are required filters: an empty list
            // yields no rows, not all rows.
            if (ids.Count == 0) leer = true; else where.Append(" AND pd.ID IN (" + inListe(p, "PD", ids) + ")");
            ids = parseIDs(pAbteilungen);
            if (ids.Count == 0) leer = true; else where.Append(" AND i.AbteilungsID IN (" + inListe(p, "AB", ids) + ")");
            ids = parseIDs(pWarengruppen);
            if (ids.Count == 0) leer = true; else where.Append(" AND i.WarengruppenID IN (" + inListe(p, "WG", ids) + ")");
            // Items without a cost center always pass. With an empty list, only those items
            // remain.
            ids = parseIDs(pKostenstellen);
            where.Append(" AND (i.KostenstellenID IS NULL" + (ids.Count > 0 ? " OR i.KostenstellenID IN (" + inListe(p, "KS", ids) + ")" : "") + ")");

            ids = parseIDs(pStandorte);
            // When filtering by location is on, an item must be stored at one of the listed
            // locations, and an empty list yields nothing. When it is off, a non-empty list still
            // removes items stored only elsewhere, but keeps items with no location at all.
            if (pFilteredByStandort)
            {
                if (ids.Count == 0) leer = true;
                else where.Append(" AND EXISTS (SELECT 1 FROM TBL_INVENTAR_STANDORTE s WHERE s.InventarID = i.ID AND s.StandortID IN (" + inListe(p, "SO", ids) + "))");
            }
            else if (ids.Count > 0)
                where.Append(" AND (EXISTS (SELECT 1 FROM TBL_INVENTAR_STANDORTE s WHERE s.InventarID = i.ID AND s.StandortID IN (" + inListe(p, "SO", ids) + ")) OR NOT EXISTS (SELECT 1 FROM TBL_INVENTAR_STANDORTE s WHERE s.InventarID = i.ID))");

            // pPersonal is read only when pFilteredByPersonal is set. The item must then be held
            // by one of the listed persons.
            if (pFilteredByPersonal)
            {
                ids = parseIDs(pPersonal);
                if (ids.Count == 0) leer = true;
                else where.Append(" AND EXISTS (SELECT 1 FROM TBL_INVENTAR_PERSONAL ip WHERE ip.InventarID = i.ID AND ip.PersonalID IN (" + inListe(p, "PE", ids) + "))");
            }
            if (pSuchtext != null && pSuchtext.Trim().Length > 0)
            {
                // Prefix search: "AB" becomes "AB%" and matches the start of the inventory number
                // or of the description. The LIKE wildcards % and _ typed by the user keep their
                // meaning.
                p.Add("@SUCHE", pSuchtext.Trim() + "%", SqlDbType.VarChar);
                where.Append(" AND (i.Inventarnummer LIKE @SUCHE OR i.Bezeichnung LIKE @SUCHE)");
            }
            // An item whose status row is missing (st.Aktiv NULL) counts as active.
            if (!pInaktiveAnzeigen) where.Append(" AND (st.Aktiv IS NULL OR st.Aktiv = 1)");
            // Added last, so the already built parameter list stays valid while the query returns
            // no rows.
            if (leer) where.Append(" AND 1 = 0");

            string sql = @"SELECT i.ID, i.Inventarnummer, i.Bezeichnung,
                    i.AbteilungsID AS AbteilungsId, dbo.fnGetAbteilungsName(i.AbteilungsID) AS AbteilungsBezeichnung,
                    i.WarengruppenID AS WarengruppenId, dbo.fnGetWarengruppenName('', i.WarengruppenID) AS WarengruppenBezeichnung,
                    i.KostenstellenID AS KostenstellenId, dbo.fnGetKostenstellenName(i.KostenstellenID) AS KostenstellenBezeichnung,
                    i.Status, st.Status AS StatusBezeichnung, st.Aktiv AS InventarAktiv,
                    pd.ID AS PruefDefinitionID, pd.Beschreibung AS PruefDefinition, pd.GueltigVon
                FROM TBL_INVENTAR i
                INNER JOIN TBL_WARENGRUPPEN_PRUEFDEFINITIONEN wp ON wp.WarengruppenID = i.WarengruppenID
                INNER JOIN TBL_PRUEFDEFINITIONEN pd ON pd.ID = wp.PruefDefinitionenID
                LEFT OUTER JOIN TBL_STATUS st ON st.ID = i.Status" + where.ToString() + " ORDER BY i.Inventarnummer, pd.Beschreibung";
            // The rows come in order of inventory number and definition. The final order is set by
            // the DataView further down.
            DataTable alle = dal.getDataTable(sql, p);

            // The date columns must exist before berechneTermine fills them. The quantity and
            // location columns are filled below in the loop.
            addTerminSpalten(alle);
            alle.Columns.Add("StandortID", typeof(int));
            alle.Columns.Add("StandortTyp", typeof(string));
            alle.Columns.Add("StandortBezeichnung", typeof(string));
            alle.Columns.Add("PersonalID", typeof(int));
            alle.Columns.Add("PersonalAbteilungsBezeichnung", typeof(string));
            alle.Columns.Add("Menge", typeof(decimal));
            alle.Columns.Add("Container", typeof(bool));

            DateTime jetzt = DateTime.Now;
            // The filter applies only when some, but not all, of the three due states are chosen.
            // Choosing all three or none keeps every row.
            bool terminFilter = !((pTerminiertUeberfaellig && pBerechnetUeberfaellig && pAnstehend) || (!pTerminiertUeberfaellig && !pBerechnetUeberfaellig && !pAnstehend));
            // Holds the stock of each inventory item once, because the item appears in one row per
            // definition. The page and location table below read from this cache.
            Dictionary<int, DataTable> bestaende = new Dictionary<int, DataTable>();
            List<DataRow> treffer = new List<DataRow>();
            foreach (DataRow dr in alle.Rows)
            {
                // A cancellation during the loop discards all work and returns a fresh empty
                // DataSet.
                if (pBGW != null && pBGW.CancellationPending) return new DataSet("INVENTAR");
                // Runs several queries per row. This is the costly step and happens before any
                // filter that depends on dates.
                berechneTermine(dr);

                if (pStatus.HasValue)
                {
                    // Status 0 is compared with the newest inspection of any status, so it means
                    // in progress. Status 1 and 2 are compared with the newest completed
                    // inspection. Rows without that value are dropped.
                    object status = pStatus.Value == 0 ? dr["LetzterStatus"] : dr["LastPruefErgebnis"];
                    if (status == DBNull.Value || Convert.ToInt32(status) != pStatus.Value) continue;
                }

                // Overdue when set: the set date is now or earlier.
                bool terminiertUeberfaellig = dr["PruefungTerminiertAuf"] != DBNull.Value && Convert.ToDateTime(dr["PruefungTerminiertAuf"]) <= jetzt;
                // Overdue by calculation: the interval date has passed, or the field value has
                // passed its threshold, which makes the remaining amount negative.
                bool berechnetUeberfaellig = (dr["PruefTerminBerechnetAufIntervall"] != DBNull.Value && Convert.ToDateTime(dr["PruefTerminBerechnetAufIntervall"]) <= jetzt)
                    || (dr["PruefTerminBerechnetAufFeldwert"] != DBNull.Value && Convert.ToInt32(dr["PruefTerminBerechnetAufFeldwert"]) < 0);
                // Due soon counts only for rows that are not overdue by calculation: the warning
                // date has passed, or the warning threshold of the field value has been crossed. A
                // row overdue only through a set date can still count as due soon.
                bool anstehend = !berechnetUeberfaellig && ((dr["PruefTerminBerechnetWarnung"] != DBNull.Value && Convert.ToDateTime(dr["PruefTerminBerechnetWarnung"]) <= jetzt)
                    || (dr["PruefTerminBerechnetAufFeldwertWarn"] != DBNull.Value && Convert.ToInt32(dr["PruefTerminBerechnetAufFeldwertWarn"]) < 0));
                bool ueberfaellig = terminiertUeberfaellig || berechnetUeberfaellig;

                // With the filter on, a row stays if it has at least one of the chosen states.
                // Example: only pAnstehend is set, so only rows that are due soon remain.
                if (terminFilter && !((pTerminiertUeberfaellig && terminiertUeberfaellig) || (pBerechnetUeberfaellig && berechnetUeberfaellig) || (pAnstehend && anstehend)))
                    continue;
                // With a period given, a row needs a PruefTermin inside it. Rows without a date
                // drop out. Overdue rows skip this check when pUeberfaelligeImmerAnzeigen is set.
                if ((pVon.HasValue || pBis.HasValue) && !(pUeberfaelligeImmerAnzeigen && ueberfaellig))
                {
                    if (dr["PruefTermin"] == DBNull.Value) continue;
                    DateTime termin = Convert.ToDateTime(dr["PruefTermin"]);
                    // pVon counts from the start of its day, and pBis includes its whole day: a
                    // date at 18:00 on the pBis day stays, midnight of the next day does not.
                    if (pVon.HasValue && termin < pVon.Value.Date) continue;
                    if (pBis.HasValue && termin >= pBis.Value.Date.AddDays(1)) continue;
                }

                int inventarID = Convert.ToInt32(dr["ID"]);
                DataTable bestand;
                // The stock is loaded only for rows that passed every filter, so items shown on no
                // page cost no query.
                if (!bestaende.TryGetValue(inventarID, out bestand))
                {
                    bestand = getBestaende(inventarID);
                    bestaende[inventarID] = bestand;
                }
                // The quantity is the sum over all locations and persons.
                decimal menge = 0;
                foreach (DataRow b in bestand.Rows) menge += Convert.ToDecimal(b["Menge"]);
                dr["Menge"] = menge;
                // Reads the flag that getBestaende stored on the table.
                dr["Container"] = bestand.ExtendedProperties.Contains("Container") && (bool)bestand.ExtendedProperties["Container"];
                // An item at several places gets StandortID -1, and its places are listed in the
                // second table. An item at no place keeps all location columns empty.
                if (bestand.Rows.Count > 1)
                {
                    dr["StandortID"] = -1;
                }
                else if (bestand.Rows.Count == 1)
                {
                    DataRow b = bestand.Rows[0];
                    dr["StandortID"] = b["StandortID"];
                    dr["StandortTyp"] = b["StandortTyp"];
                    dr["StandortBezeichnung"] = b["Bezeichnung"];
                    // If the single place is a person ("P"), that person also fills the personnel
                    // columns.
                    if (b["StandortTyp"].ToString() == "P")
                    {
                        dr["PersonalID"] = b["StandortID"];
                        dr["PersonalAbteilungsBezeichnung"] = b["AbteilungsBezeichnung"];
                    }
                }
                treffer.Add(dr);
            }

            // Clone copies only the columns. The matching rows are imported into the clone, and
            // rownum and Anzahl are added for the page.
            DataTable ergebnis = alle.Clone();
            ergebnis.TableName = "TBL_INVENTAR";
            ergebnis.Columns.Add("rownum", typeof(int));
            ergebnis.Columns.Add("Anzahl", typeof(int));
            foreach (DataRow dr in treffer) ergebnis.ImportRow(dr);

            string sortSpalte = "PruefTermin";
            // Only a column of the result may be used for sorting; anything else falls back to
            // PruefTermin. The lookup ignores case, and the column's own name is used so the sort
            // expression matches it exactly.
            if (!string.IsNullOrEmpty(pOrderBy) && ergebnis.Columns.Contains(pOrderBy.Trim())) sortSpalte = ergebnis.Columns[pOrderBy.Trim()].ColumnName;
            // Any direction other than "DESC" sorts ascending. The inventory number breaks ties.
            string richtung = "DESC".Equals((pOrderByDirection ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
            DataView view = new DataView(ergebnis);
            view.Sort = "[" + sortSpalte + "] " + richtung + ", Inventarnummer ASC";

            DataTable seite = ergebnis.Clone();
            // pPageIndex counts from 1, and values below 1 give the first page. Example: pPageSize
            // 20, pPageIndex 3 gives start 40, so rows 40 to 59 of the sorted view are copied with
            // rownum 41 to 60. The long cast keeps the product from overflowing.
            long start = (long)Math.Max(pPageIndex - 1, 0) * Math.Max(pPageSize, 0);
            for (int i = 0; i < view.Count; i++)
            {
                // Rows outside the page are skipped. A pPageSize of 0 or less copies nothing.
                if (i < start || i - start >= pPageSize) continue;
                DataRow neu = seite.Rows.Add(view[i].Row.ItemArray);
                neu["rownum"] = i + 1;
                // Anzahl holds the number of all matching rows, the same on every row of the page.
                neu["Anzahl"] = view.Count;
            }
            // rownum is unique on the page, so it can serve as the key for the relation.
            seite.PrimaryKey = new DataColumn[] { seite.Columns["rownum"] };

            DataTable standorte = new DataTable("TBL_STANDORTE");
            standorte.Columns.Add("rownum", typeof(int));
            standorte.Columns.Add("ID", typeof(int));
            standorte.Columns.Add("StandortID", typeof(int));
            standorte.Columns.Add("StandortTyp", typeof(string));
            standorte.Columns.Add("StandortBezeichnung", typeof(string));
            standorte.Columns.Add("Menge", typeof(decimal));
            foreach (DataRow dr in seite.Rows)
            {
                DataTable bestand = bestaende[Convert.ToInt32(dr["ID"])];
                // Items at one place or at none are fully described by their row on the page, so
                // only items at two or more places get rows here.
                if (bestand.Rows.Count < 2) continue;
                foreach (DataRow b in bestand.Rows)
                    standorte.Rows.Add(dr["rownum"], dr["ID"], b["StandortID"], b["StandortTyp"], b["Bezeichnung"], b["Menge"]);
            }

            ds.Tables.Add(seite);
            ds.Tables.Add(standorte);
            // The last argument is false, so no constraints are created; the relation only links
            // each page row to its locations through rownum.
            ds.Relations.Add(new DataRelation("TBL_INVENTARTBL_STANDORTE", seite.Columns["rownum"], standorte.Columns["rownum"], false));
            return ds;
        }

        /// <summary>
        /// Die Bestände eines Inventars an Standorten ("S") und bei Personen ("P") mit Bezeichnung;
        /// die Eigenschaft "Container" sagt, ob das Inventar ein Container ist.
        /// </summary>
        private DataTable getBestaende(int pInventarID)
        {
            // Both parts of the UNION filter on the same inventory item. The first part lists
            // locations as type "S", the second lists persons as type "P" with their department.
            var p = new DataAccessParameterCollection();
            p.Add("@INVENTARID", pInventarID, SqlDbType.Int);
            p.Add("@INVENTARID2", pInventarID, SqlDbType.Int);
            DataTable dt = dal.getDataTable(@"SELECT s.StandortID, 'S' AS StandortTyp, s.Menge, dbo.fnGetStandortName('', s.StandortID) AS Bezeichnung, NULL AS AbteilungsBezeichnung
                    FROM TBL_INVENTAR_STANDORTE s WHERE s.InventarID = @INVENTARID
                UNION ALL
                SELECT ip.PersonalID, 'P', ip.Menge, dbo.fnGetPersonalName(ip.PersonalID), dbo.fnGetAbteilungsName(pe.AbteilungsID)
                    FROM TBL_INVENTAR_PERSONAL ip LEFT OUTER JOIN TBL_PERSONAL pe ON pe.ID = ip.PersonalID WHERE ip.InventarID = @INVENTARID2", p);
            p.Add("@INVENTARID", pInventarID, SqlDbType.Int);
            // The result is true when the item has at least one row in TBL_CONTAINER.
            // getInventarPruefungen reads the flag with a default of false.
            dt.ExtendedProperties["Container"] = Convert.ToInt32(dal.getScalar("SELECT COUNT(*) FROM TBL_CONTAINER WHERE InventarID = @INVENTARID", p)) > 0;
            return dt;
        }
    }
}
