/*
 * Reads and writes bookings, booking types, companies and company prices through the one
 * DataAccessSQLClient passed to the constructor. Each method builds a fresh
 * DataAccessParameterCollection, then either sends parameterised SQL or calls a stored procedure
 * through Dal, so methods keep no state between calls apart from that client. Lookups turn single
 * rows into Buchungstyp or Firma objects and return null when nothing matches, while list queries
 * hand back DataTables. The two DataSet builders load booking headers and booking positions as
 * separate tables and link them with a DataRelation, so the header query must return every booking
 * that owns a returned position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.BLL;
using ZenraVo.DAL;
using System.Text.RegularExpressions;
using WeltaZo.BLL;

namespace WeltaZo.BLL
{
    /// <summary>
    /// Thin layer over SQL: no caching and no transactions, so each call runs on its own against
    /// the current database state.
    /// </summary>
    public class BuchungsDB
    {
        #region members
        /// <summary>
        /// Shared by every method; it must be set before any query runs, which the constructor
        /// does.
        /// </summary>
        public DataAccessSQLClient Dal;
        #endregion

        public BuchungsDB(DataAccessSQLClient pDal) 
        {
            this.Dal = pDal;         
        }

        /// <summary>
        /// Returns one row per booking type used by any booking that has a position for this
        /// inventory item, with its position limit; DISTINCT drops the repeats that come from
        /// several positions or bookings of the same type.
        /// </summary>
        public DataTable getBuchungstypenByInventar(int inventarID)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            string sqlStr = "SELECT DISTINCT bTBL_Buchungen.BuchungstypID, bTBL_BUCHUNGSTYPEN.Buchungstyp, " 
								+ "bTBL_BUCHUNGSTYPEN.MaximalePositionen FROM bTBL_BUCHUNGEN_POSITIONEN INNER JOIN " +
				"bTBL_Buchungen ON bTBL_BUCHUNGEN_POSITIONEN.BuchungsID = bTBL_Buchungen.ID INNER JOIN " +
				"bTBL_BUCHUNGSTYPEN ON bTBL_Buchungen.BuchungstypID = bTBL_BUCHUNGSTYPEN.ID WHERE (bTBL_BUCHUNGEN_POSITIONEN.InventarID = @INVID)";

            dpc.Add("@INVID", inventarID, SqlDbType.Int);
            return Dal.getDataTable(sqlStr, dpc);
        }

        /// <summary>
        /// Loads one booking type by ID and returns null when no row matches; only the first row is
        /// read.
        /// </summary>
        public Buchungstyp GetBuchungstyp(int pID)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            string sqlStr = "Select ID, Buchungstyp, MaximalePositionen from bTBL_BUCHUNGSTYPEN where ID = @ID";
            dpc.Add("@ID", pID, SqlDbType.Int);
            DataTable list = Dal.getDataTable(sqlStr, dpc);
            if (list.Rows.Count > 0)
            {
                DataRow dr = list.Rows[0];
                int id = Convert.ToInt32(dr["ID"].ToString());
                string name = dr["Buchungstyp"].ToString();

                int? maxPos = null;
                // MaximalePositionen may be NULL in the table, which becomes a null int? here
                // rather than throwing in Convert.ToInt32.
                if (dr["MaximalePositionen"] != System.DBNull.Value)
                {
                    maxPos = Convert.ToInt32(dr["MaximalePositionen"]);
                }

                return new Buchungstyp(id, name, maxPos);
            }
            else {
                return null;
            }
        }

        #region Firmen
        /// <summary>
        /// True when at least one company already has exactly this name; the match is whatever
        /// equality the database collation applies.
        /// </summary>
        public bool ExistsFirmenname(string pName)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            string sqlStr = "Select count(ID) from bTBL_FIRMEN where Name = @Name";
            dpc.Add("@Name", pName, SqlDbType.VarChar);
            int anzahl = Convert.ToInt32(Dal.getScalar(sqlStr, dpc));
            if (anzahl > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Uniqueness check for a new company number; the overload below with an ID excludes the
        /// company being edited.
        /// </summary>
        public bool ExistsFirmennummer(string nummer) {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            string sqlStr = "Select count(ID) from bTBL_FIRMEN where Firmennummer = @Nummer";
            dpc.Add("@Nummer", nummer, SqlDbType.VarChar);
            int anzahl = Convert.ToInt32(Dal.getScalar(sqlStr, dpc));
            if (anzahl > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Proposes an unused company number by taking each stored number in order, bumping it by
        /// one character and returning the first result not already in the table; laenge only
        /// matters when the table is empty.
        /// </summary>
        public string getNext_Firmennummer(int laenge) {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            string sqlStr = "Select Firmennummer from bTBL_FIRMEN  ORDER BY Firmennummer";
            string naechsteNummer = "";

            DataTable list = Dal.getDataTable(sqlStr, dpc);

            // With existing numbers the loop tries candidates derived from them in the order the
            // database sorted them, so the first gap after the lowest number wins.
            if (list.Rows.Count > 0)
            {
                DataRow[] rows;
                foreach (DataRow dRow in list.Rows) {
                    string nummer = dRow["Firmennummer"].ToString();
                    string kandidat = "";
                    char[] chars = nummer.ToCharArray();
                    // Scans from the rightmost character leftwards and changes only the first one
                    // below 'Z'; characters at 'Z' or above stay as they are with no carry, so
                    // "00AZ" becomes "00BZ", not "00B0".
                    for (int it = (chars.Length - 1); it >= 0; it--) {
                        if (chars[it] < 'Z')
                        {
                            chars[it]++;
                            // Skips the punctuation between '9' and 'A', so "0009" becomes "000A"
                            // instead of "000:".
                            if ((chars[it] > '9') && (chars[it] < 'A'))
                                chars[it] = 'A';
                            break;
                        }
                    }

                    foreach (char c in chars) kandidat += c.ToString();
                    // The candidate is checked against the rows already loaded, not the database,
                    // so the whole search costs one query.
                    rows = list.Select("Firmennummer = '" + kandidat + "'");
                    if (rows.Length == 0) { 
                        naechsteNummer = kandidat;
                        break;
                    }
                }

                // Empty string means every candidate was already taken, for example when no
                // character of any number is below 'Z' and each candidate equals its source.
                if (naechsteNummer == "") { 
                    return "";
                } return naechsteNummer;
            }
            else {
                // Table empty: the first number is laenge zeros, e.g. laenge 4 gives "0000";
                // laenge 0 gives an empty string.
                char[] chars = new char[laenge];
                for (int it = 0; it <= (chars.Length - 1);it++)
                    chars[it] = '0';

                foreach (char c in chars) naechsteNummer += c.ToString();
                return naechsteNummer;
            }
        }

        /// <summary>
        /// Same count as the one-argument overload but ignores the row with FirmenID_to_supress, so
        /// a company being saved does not clash with its own current number.
        /// </summary>
        public bool ExistsFirmennummer(string nummer, int FirmenID_to_supress)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            string sqlStr = "Select count(ID) from bTBL_FIRMEN where Firmennummer = @Nummer AND ID <> @ID";
            dpc.Add("@Nummer", nummer, SqlDbType.VarChar);
            dpc.Add("@ID", FirmenID_to_supress, SqlDbType.Int);
            int anzahl = Convert.ToInt32(Dal.getScalar(sqlStr, dpc));
            if (anzahl > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// All companies with ID, name and number, unfiltered and unsorted.
        /// </summary>
        public DataTable GetFirmen_Datatable()
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
			string sqlStr = "Select ID, Name, Firmennummer from bTBL_FIRMEN";
            return Dal.getDataTable(sqlStr, dpc);
        }

        /// <summary>
        /// Attaches a price for a goods group and booking type to a company through a stored
        /// procedure; the price travels as text.
        /// </summary>
        public void add_Warengruppe_ToFirma(int FirmenID, int WarengruppeID, int BuchungstypID, string preis)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            dpc.Add("@FirmenID", FirmenID, SqlDbType.Int);
            dpc.Add("@WGID", WarengruppeID, SqlDbType.Int);
            dpc.Add("@BUCHUNGSTYPID", BuchungstypID, SqlDbType.Int);
            dpc.Add("@Preis", preis, SqlDbType.VarChar);
            Dal.excecuteStoredProcedure("hudiv_BU_addWarengruppe", dpc);
        }

        /// <summary>
        /// Changes the price stored for the given company, goods group and booking type through a
        /// stored procedure.
        /// </summary>
        public void updatePreis(int FirmenID, int WarengruppeID, int BuchungstypID, string preis) {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            dpc.Add("@FirmenID", FirmenID, SqlDbType.Int);
            dpc.Add("@WGID", WarengruppeID, SqlDbType.Int);
            dpc.Add("@BUCHUNGSTYPID", BuchungstypID, SqlDbType.Int);
            dpc.Add("@Preis", preis, SqlDbType.VarChar);
            Dal.excecuteStoredProcedure("hudiv_BU_updatePreis", dpc);
        }

        /// <summary>
        /// Deletes only rows whose price text also equals preis, so a caller must pass the stored
        /// price exactly or nothing is removed.
        /// </summary>
        public void deletePreis(int FirmenID, int WarengruppeID, int BuchungstypID, string preis)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            string sqlStr = "DELETE FROM bTBL_FIRMEN_PREISE WHERE BuchungstypID = @BUCHUNGSTYPID " +
                "AND FirmaID = @FIRMENID AND WarengruppenID = @WGID AND Preis = @Preis";
           
            dpc.Add("@FirmenID", FirmenID, SqlDbType.Int);
            dpc.Add("@WGID", WarengruppeID, SqlDbType.Int);
            dpc.Add("@BUCHUNGSTYPID", BuchungstypID, SqlDbType.Int);
            dpc.Add("@Preis", preis, SqlDbType.VarChar);
            Dal.ExecuteNonQuery(sqlStr, dpc);
        }

        /// <summary>
        /// Every price row of one company, joined with booking type, goods group and company names
        /// for display.
        /// </summary>
        public DataTable getPreise(int FirmaID) {
           DataAccessParameterCollection dpc = new DataAccessParameterCollection();

            string sqlStr = "SELECT bTBL_BUCHUNGSTYPEN.ID as BuchungsTypID, bTBL_BUCHUNGSTYPEN.Buchungstyp," +
                                    "dbo.TBL_WARENGRUPPEN.ID as WarengruppenID, " +
                                    "dbo.TBL_WARENGRUPPEN.Name AS Warengruppenbezeichnung, dbo.bTBL_Firmen.Name AS Firmenbezeichnung, " +
                                    "dbo.bTBL_FIRMEN_PREISE.Preis FROM         dbo.bTBL_BUCHUNGSTYPEN INNER JOIN " +
                                    "dbo.bTBL_FIRMEN_PREISE ON dbo.bTBL_BUCHUNGSTYPEN.ID = dbo.bTBL_FIRMEN_PREISE.BuchungstypID " +
                                    "INNER JOIN dbo.TBL_WARENGRUPPEN ON dbo.bTBL_FIRMEN_PREISE.WarengruppenID = dbo.TBL_WARENGRUPPEN.ID " +
                                    "INNER JOIN dbo.bTBL_Firmen ON dbo.bTBL_FIRMEN_PREISE.FirmaID = dbo.bTBL_Firmen.ID " +
                                    "WHERE     (dbo.bTBL_FIRMEN_PREISE.FirmaID = @FIRMENID)";
            dpc.Add("@FIRMENID", FirmaID, SqlDbType.Int);
            return Dal.getDataTable(sqlStr, dpc);
        
        
        }

        /// <summary>
        /// Returns the price text for the three keys as getScalar gives it; when several rows
        /// match, which one comes back is up to the database.
        /// </summary>
        public string getPreis(int FirmenID, int WarengruppenID, int BuchungstypID) {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            string sqlStr = "Select Preis from bTBL_FIRMEN_PREISE where FirmaID = @FirmaID AND WarengruppenID = @WGID AND BuchungstypID = @BuchungstypID";
            dpc.Add("@FirmaID", FirmenID, SqlDbType.Int);
            dpc.Add("@WGID", WarengruppenID, SqlDbType.Int);
            dpc.Add("@BuchungstypID", BuchungstypID, SqlDbType.Int);
            return Dal.getScalar(sqlStr, dpc);
        }

        /// <summary>
        /// True when at least one price row links the company, goods group and booking type.
        /// </summary>
        public bool checkFirmaOnWarengruppe_Buchungstyp(int firmaID, int WarengruppeID, int buchungstypID) {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            string sqlStr = "Select count(*) from bTBL_FIRMEN_PREISE where FirmaID = @FirmaID AND WarengruppenID = @WGID AND BuchungstypID = @BuchungstypID";
            dpc.Add("@FirmaID", firmaID, SqlDbType.Int);
            dpc.Add("@WGID", WarengruppeID, SqlDbType.Int);
            dpc.Add("@BuchungstypID", buchungstypID, SqlDbType.Int);
            string anzahl = Dal.getScalar(sqlStr, dpc);

            // A count query always yields a row, so an empty or missing result is treated as a
            // read failure and raised as an exception instead of being read as zero.
            if ((anzahl != null) && (anzahl.Length > 0))
            {
                int iAnzahl = Convert.ToInt32(anzahl);
                if (iAnzahl > 0)
                    return true;
                else
                    return false;
            }
            else {
                throw new Exception("Fehler bei Datenselektion der Preiszuordnung");
            }
        }

        /// <summary>
        /// Reads the prefix of the location type flagged "F"; it is prepended to company numbers in
        /// GetFirma and is null when no such row exists.
        /// </summary>
        public string getFirmenPreaFix() {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            string sqlStr = "Select Praefix from TBL_STANDORTTYPEN where CodeFlag = @CODEFLAG";
            dpc.Add("@CODEFLAG", "F", SqlDbType.VarChar);
            DataTable list = Dal.getDataTable(sqlStr, dpc);
            if (list.Rows.Count > 0) {
                return list.Rows[0][0].ToString();
            }
            else
                return null;
        }

        /// <summary>
        /// Builds a Firma from the company row plus the prefix, which costs a second query; null
        /// when the ID is unknown.
        /// </summary>
        public Firma GetFirma(int pID)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
			string sqlStr = "Select ID, Name, Firmennummer from bTBL_FIRMEN where ID = @ID";
            dpc.Add("@ID", pID, SqlDbType.Int);
            DataTable list = Dal.getDataTable(sqlStr, dpc);
            if (list.Rows.Count > 0)
            {
                DataRow dr = list.Rows[0];
                int id = Convert.ToInt32(dr["ID"].ToString());
                string name = dr["Name"].ToString();
                string nummer = dr["Firmennummer"].ToString();
                // In C# a null prefix concatenates as empty, so without an "F" row the prefixed
                // number equals the plain number; prefix "F" and number "0001" give "F0001".
                string praefix = getFirmenPreaFix() + nummer;
                return new Firma(id, name, nummer,praefix);
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Looks a company up by scanned number; only an exact single match counts, so zero or
        /// several rows give null.
        /// </summary>
        public Firma GetFirma(string pbarcode)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
			string sqlStr = "Select ID from bTBL_FIRMEN where Firmennummer = @barcode";
            dpc.Add("@barcode", pbarcode, SqlDbType.VarChar);
            DataTable list = Dal.getDataTable(sqlStr, dpc);
            // Reloads by ID so the returned Firma carries the prefixed number the same way as the
            // ID lookup.
            if (list.Rows.Count == 1) { 
                DataRow dr = list.Rows[0];
                int id = Convert.ToInt32(dr["ID"].ToString());
                return this.GetFirma(id);
            }
            return null;
        }

        /// <summary>
        /// Inserts through a stored procedure and reloads the new row, so the returned object has
        /// the prefix filled in.
        /// </summary>
        public Firma addFirma(string Name, string Nummer) {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            string sproc = "hudiv_addFirma";
            dpc.Add("@Firmenname", Name, SqlDbType.VarChar);
            dpc.Add("@Nummer", Nummer, SqlDbType.VarChar);
            // The stored procedure's result is taken as the new company ID; a non-numeric result
            // makes Convert.ToInt32 throw before the reload.
            int id = Convert.ToInt32(Dal.excecuteStoredProcedure(sproc, dpc));
            return this.GetFirma(id);
        }

        /// <summary>
        /// Writes name and number through a stored procedure and returns the same object the caller
        /// passed in.
        /// </summary>
        public Firma updateFirma(Firma firma_toEdit, string newName, string newNummer) {

            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            dpc.Add("@ID", firma_toEdit.ID, SqlDbType.Int);
            dpc.Add("@Name", newName, SqlDbType.VarChar);
            dpc.Add("@Nummer",newNummer, SqlDbType.VarChar);
            Dal.excecuteStoredProcedure("hudiv_BU_updateFirma", dpc);

            // Only Name is copied onto the object; its number and prefixed number keep their old
            // values until the company is loaded again.
            firma_toEdit.Name = newName;

            return firma_toEdit;         
        }

        /// <summary>
        /// Removes a company by ID through a stored procedure; any checks on related bookings or
        /// prices happen inside that procedure, not here.
        /// </summary>
        public void deleteFirma(int FirmenID)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            dpc.Add("@ID", FirmenID, SqlDbType.Int);
            Dal.excecuteStoredProcedure("hudiv_BU_deleteFirma", dpc);
        }

        #endregion 

        /// <summary>
        /// Builds a DataSet of booking headers and their positions for one booking type within an
        /// issue date range, optionally hiding returned positions and limiting to the given goods
        /// groups, with a relation from header to positions.
        /// </summary>
        public DataSet GetBuchungen_Dataset(Boolean erledigte_ausblenden,WarengruppeDictionary pWarengruppen, int BuchungsTypID, DateTime dtVon, DateTime dtBis) 
        { 
            // wichtig datum bis bis 23.59 des selectierten tages laufen lassen

            dtBis = new System.DateTime(dtBis.Year, dtBis.Month, dtBis.Day, 23, 59, 59);

            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            DataSet ds = new System.Data.DataSet();
            DataTable dtbuchungen = new DataTable();
            DataTable dtbuchungspositionen = new DataTable();

            string BuchungenSql = "SELECT bTBL_Buchungen.ID, bTBL_Firmen.Firmennummer AS Firmennummer, bTBL_Firmen.Name AS Firmenname, "
                                  + " bTBL_BUCHUNGSTYPEN.Buchungstyp AS Buchungstyp, dbo.bTBL_Buchungen.AusgabeDatum AS AusgabeDatum, "+
                                  "bTBL_Buchungen.AusgabeVon AS AusgabeVon, dbo.bTBL_Buchungen.RuecknahmeDatum AS RuecknahmeDatum, " +
                                  "bTBL_Buchungen.RuecknahmeVon AS RuecknahmeVon,bTBL_Buchungen.Bemerkung " +
                                  "FROM bTBL_Buchungen INNER JOIN " +
                                  "bTBL_Firmen ON dbo.bTBL_Buchungen.FirmaID = dbo.bTBL_Firmen.ID INNER JOIN " +
                                  "bTBL_BUCHUNGSTYPEN ON dbo.bTBL_Buchungen.BuchungstypID = dbo.bTBL_BUCHUNGSTYPEN.ID " +
                                  "WHERE (dbo.bTBL_Buchungen.BuchungstypID = @BuchungsTypID) ";

            string BuchungspositionenSql = "SELECT bTBL_BUCHUNGEN_POSITIONEN.BuchungsID, TBL_INVENTAR.Inventarnummer AS Inventarnummer, TBL_INVENTAR.Bezeichnung AS Bezeichnung, " +
                                  "dbo.bTBL_BUCHUNGEN_POSITIONEN.Ruecknahmedatum AS RuecknahmeDatum, bTBL_BUCHUNGEN_POSITIONEN.RuecknahmeVon AS RuecknahmeVon, dbo.TBL_INVENTAR.WarengruppenID, dbo.bTBL_BUCHUNGEN_POSITIONEN.Preis " +
                                  "FROM dbo.bTBL_BUCHUNGEN_POSITIONEN INNER JOIN " +
                                  "TBL_INVENTAR ON bTBL_BUCHUNGEN_POSITIONEN.InventarID = TBL_INVENTAR.ID INNER JOIN " +
                                  "TBL_WARENGRUPPEN ON dbo.TBL_INVENTAR.WarengruppenID = TBL_WARENGRUPPEN.ID " +
                                  "WHERE (bTBL_BUCHUNGEN_POSITIONEN.BuchungsID IN (SELECT ID FROM bTBL_BUCHUNGEN WHERE BuchungstypID = @BUCHUNGSTYPID)) ";

            // Conditions appended to the positions query; the headers get their own matching
            // conditions below so the two tables stay in step.
            string positionenFilter = "";


            // Returned positions carry a return date, so hiding finished ones means keeping only
            // rows where it is NULL.
            if (erledigte_ausblenden)
                positionenFilter += " AND bTBL_BUCHUNGEN_POSITIONEN.RuecknahmeDatum is null";

            // The date range applies to the parent booking's issue date, not to the position, so a
            // position appears whenever its booking was issued in range.
            positionenFilter += " AND (bTBL_BUCHUNGEN_POSITIONEN.BuchungsID IN (SELECT ID FROM bTBL_BUCHUNGEN WHERE AusgabeDatum >= @DTVON AND AusgabeDatum <= @DTBIS" +
                                                        " AND BuchungstypID = @BUCHUNGSTYPID))";

            // Goods group IDs are joined into an IN list; IDs 3 and 7 give ",3,7", and removing
            // the first character gives "3,7".
            if (pWarengruppen.Values.Count > 0)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder("");
                foreach (Warengruppe wg in pWarengruppen.Values)
                {
                    sb.Append("," + wg.ID);
                }

                // Remove(0, 1) drops only the leading comma; the Count check above guarantees the
                // string is not empty here.
                string warengruppenIDs = sb.ToString().Remove(0, 1);

                if (warengruppenIDs.Length > 0)
                {
                    positionenFilter += " And TBL_WARENGRUPPEN.ID IN ";
                    positionenFilter += "(" + warengruppenIDs + ")";
                }
            }

            BuchungspositionenSql += positionenFilter;

            // Subquery for header filtering: booking IDs that own at least one position passing
            // the same open and goods group conditions.
            string buchungsIDsSql = "SELECT bTBL_BUCHUNGEN_POSITIONEN.BuchungsID As ID FROM dbo.bTBL_BUCHUNGEN_POSITIONEN INNER JOIN " +
                                "TBL_INVENTAR ON bTBL_BUCHUNGEN_POSITIONEN.InventarID = TBL_INVENTAR.ID INNER JOIN " +
                                "TBL_WARENGRUPPEN ON dbo.TBL_INVENTAR.WarengruppenID = TBL_WARENGRUPPEN.ID ";

            string wherestatement = "";

            if (erledigte_ausblenden)
                wherestatement += " AND bTBL_BUCHUNGEN_POSITIONEN.RuecknahmeDatum is null";

            if (pWarengruppen.Values.Count > 0)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder("");
                foreach (Warengruppe wg in pWarengruppen.Values)
                {
                    sb.Append("," + wg.ID);
                }

                string warengruppenIDs = sb.ToString().Remove(0, 1);

                if (warengruppenIDs.Length > 0)
                {
                    wherestatement += " And TBL_WARENGRUPPEN.ID IN ";
                    wherestatement += "(" + warengruppenIDs + ")";
                }
            }
            buchungsIDsSql += wherestatement;

            // Headers are narrowed to bookings with matching positions only when one of the two
            // filters is active; without filters every booking of the type in range qualifies
            // here.
            if (erledigte_ausblenden || (pWarengruppen.Values.Count > 0))
                BuchungenSql += " AND ( bTBL_Buchungen.ID in ( " + buchungsIDsSql + " ))";

            // Positions whose inventory item has the status flagged GELOESCHT are left out of the
            // positions table.
            BuchungspositionenSql += " AND (TBL_INVENTAR.Status <> (SELECT TOP (1) ID FROM TBL_STATUS WHERE (CodeFlag = 'GELOESCHT')))";
           

            // The header query gets the same inclusive range, from midnight of dtVon to 23:59:59
            // of dtBis.
            BuchungenSql = BuchungenSql + " AND bTBL_Buchungen.AusgabeDatum >= @DTVON AND bTBL_Buchungen.AusgabeDatum <= @DTBIS";
            BuchungenSql += " AND (bTBL_Buchungen.ID IN";
			BuchungenSql += " (SELECT bTBL_BUCHUNGEN_POSITIONEN_1.BuchungsID";
			BuchungenSql += " FROM bTBL_BUCHUNGEN_POSITIONEN AS bTBL_BUCHUNGEN_POSITIONEN_1 INNER JOIN";
			BuchungenSql += " TBL_INVENTAR AS TBL_INVENTAR_1 ON bTBL_BUCHUNGEN_POSITIONEN_1.InventarID = TBL_INVENTAR_1.ID INNER JOIN";
			BuchungenSql += " TBL_WARENGRUPPEN AS TBL_WARENGRUPPEN_1 ON TBL_INVENTAR_1.WarengruppenID = TBL_WARENGRUPPEN_1.ID";
			BuchungenSql += " WHERE (bTBL_BUCHUNGEN_POSITIONEN_1.BuchungsID IN";
			BuchungenSql += " (SELECT ID";
			BuchungenSql += " FROM bTBL_Buchungen AS bTBL_Buchungen_1";

            // A booking is listed only if it has at least one position whose item is not flagged
            // GELOESCHT, and when finished ones are hidden that position must also be open, so
            // headers with only deleted or returned items drop out.
            if (erledigte_ausblenden)
                BuchungenSql += " WHERE (BuchungstypID = @BUCHUNGSTYPID))) AND (bTBL_BUCHUNGEN_POSITIONEN_1.Ruecknahmedatum IS NULL) AND ";
            else
                BuchungenSql += " WHERE (BuchungstypID = @BUCHUNGSTYPID))) AND ";

			BuchungenSql += " (TBL_INVENTAR_1.Status <>";
			BuchungenSql += " (SELECT TOP (1) ID";
			BuchungenSql += " FROM TBL_STATUS";
			BuchungenSql += " WHERE (CodeFlag = 'GELOESCHT')))))";



            // Parameters for the positions query; the same collection then also goes to the header
            // query.
            dpc.Add("@BUCHUNGSTYPID", BuchungsTypID, SqlDbType.Int);
            dpc.Add("@DTVON", dtVon.Date, SqlDbType.DateTime);
            dpc.Add("@DTBIS", dtBis, SqlDbType.DateTime);
            dtbuchungspositionen = Dal.getDataTable(BuchungspositionenSql, dpc);

            dpc.Add("@BuchungsTypID",BuchungsTypID,SqlDbType.Int);
            dpc.Add("@DTVON", dtVon.Date, SqlDbType.DateTime);
            dpc.Add("@DTBIS", dtBis, SqlDbType.DateTime);
            dtbuchungen = Dal.getDataTable(BuchungenSql, dpc);
           
            // The names are set before copying so that the copies added to the DataSet carry them
            // and the relation can find its tables by name.
            dtbuchungen.TableName = "bTBL_Buchungen";
            dtbuchungspositionen.TableName = "bTBL_BUCHUNGEN_POSITIONEN";


            // Copies are added rather than the loaded tables themselves, so the DataSet owns its
            // own table instances.
            ds.Tables.Add(dtbuchungen.Copy());
            ds.Tables.Add(dtbuchungspositionen.Copy());

            // A DataRelation created this way also adds constraints, so each header ID must be
            // unique and each position's BuchungsID must have a header row; the matching filters
            // above keep every returned position's booking in the header table.
            System.Data.DataRelation relation = new System.Data.DataRelation("TBL_BUCHUNGENTBL_POSITIONEN",
                ds.Tables["bTBL_Buchungen"].Columns["ID"],
                ds.Tables["bTBL_BUCHUNGEN_POSITIONEN"].Columns["BuchungsID"]);

            ds.Relations.Add(relation);
            return ds;
        }

        /// <summary>
        /// Finds an open issue of an inventory item to a company under a booking type, meaning a
        /// position with neither return date nor return user; returns its quantity and issue date
        /// or null.
        /// </summary>
        public DataRow getInventarMengeFirma_Reffering_BuchungsTyp(int inventarID, int FirmenID, int BuchungstypID) {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            string sqlStr = "SELECT bTBL_BUCHUNGEN_POSITIONEN.Menge, bTBL_Buchungen.AusgabeDatum FROM bTBL_Buchungen INNER JOIN bTBL_BUCHUNGEN_POSITIONEN ON bTBL_Buchungen.ID = bTBL_BUCHUNGEN_POSITIONEN.BuchungsID WHERE (bTBL_BUCHUNGEN_POSITIONEN.InventarID = @INVENTARID) AND (bTBL_Buchungen.FirmaID = @FIRMENID) AND (bTBL_Buchungen.BuchungstypID = @BUCHUNGSTYPID) AND (dbo.bTBL_BUCHUNGEN_POSITIONEN.Ruecknahmedatum IS NULL) AND (dbo.bTBL_BUCHUNGEN_POSITIONEN.RuecknahmeVon IS NULL)";
            dpc.Add("@INVENTARID", inventarID, SqlDbType.Int);
            dpc.Add("@FIRMENID", FirmenID, SqlDbType.Int);
            dpc.Add("@BUCHUNGSTYPID", BuchungstypID, SqlDbType.Int);
            DataTable dt = Dal.getDataTable(sqlStr, dpc);
            // Only the first matching row is returned; with several open positions, which one
            // comes first depends on the database.
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                return dt.Rows[0];
            }
            else
                return null;
        }

        /// <summary>
        /// Gives the number of bookings for an item and booking type, preferring a value stored in
        /// the item's data field that the booking type names, and counting positions only when that
        /// value is missing or not a whole number.
        /// </summary>
        public int getBuchungenAnzahlByInventarAndBuchungsTyp(int pInventarID,int pBuchungstypID)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            // Accepts only non-negative integers without leading zeros: "12" and "0" pass, "012",
            // "-3", "1.5" or text fall through to counting; a digit string beyond Int32 range
            // would still make Convert.ToInt32 throw.
            Regex zahl = new Regex(@"^(0|([1-9][0-9]*))$");

            //suche zuerst als Integerfeld
            string sqlStr = "SELECT TBL_INVENTAR_DATEN.Wert  FROM bTBL_BUCHUNGSTYPEN INNER JOIN  " +
                            "TBL_INVENTAR_DATEN ON bTBL_BUCHUNGSTYPEN.FelddefinitionsID = TBL_INVENTAR_DATEN.FeldDefinitionenID " +
                            "WHERE (TBL_INVENTAR_DATEN.InventarID = @INVENTARID) AND (bTBL_BUCHUNGSTYPEN.ID = @BUCHUNGSTYPID) ";
            dpc.Add("@INVENTARID", pInventarID, SqlDbType.Int);
            dpc.Add("@BUCHUNGSTYPID", pBuchungstypID, SqlDbType.Int);
            string anzahl = Dal.getScalar(sqlStr, dpc);

            if (((anzahl != null) && (anzahl.Length > 0)) && zahl.Match(anzahl).Success)
            {
                return Convert.ToInt32(anzahl);
            }
            else
            {
                //calc number 
                string sqlStr2 = "SELECT COUNT(bTBL_BUCHUNGEN_POSITIONEN.BuchungsID) AS Anzahl FROM bTBL_Buchungen INNER JOIN bTBL_BUCHUNGEN_POSITIONEN ON bTBL_Buchungen.ID = bTBL_BUCHUNGEN_POSITIONEN.BuchungsID GROUP BY bTBL_BUCHUNGEN_POSITIONEN.InventarID, bTBL_Buchungen.BuchungstypID HAVING (bTBL_BUCHUNGEN_POSITIONEN.InventarID = @INVENTARID) AND (bTBL_Buchungen.BuchungstypID = @BUCHUNGSTYPID)";
                // Fallback: counts positions of this item in bookings of this type, grouped on
                // both keys so at most one count comes back.
                dpc.Add("@INVENTARID", pInventarID, SqlDbType.Int);
                dpc.Add("@BUCHUNGSTYPID", pBuchungstypID, SqlDbType.Int);
                string anzahl2 = Dal.getScalar(sqlStr2, dpc);

                // No group means no matching positions, reported as 0.
                if ((anzahl2 != null) && (anzahl2.Length > 0))
                    return Convert.ToInt32(anzahl2);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Builds a DataSet of every booking that contains the given inventory item together with
        /// that item's positions, linked the same way as in GetBuchungen_Dataset but without type,
        /// date, status or goods group filters.
        /// </summary>
        public DataSet GetBuchungen_Dataset_ForInventar(int InventarID)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();
            DataSet ds = new System.Data.DataSet();
            DataTable dtbuchungen = new DataTable();
            DataTable dtbuchungspositionen = new DataTable();

            //buchungen anlegen
            string BuchungenSql = "SELECT DISTINCT dbo.bTBL_Buchungen.ID, dbo.bTBL_Firmen.Firmennummer AS Firmennummer, dbo.bTBL_Firmen.Name AS Firmenname, " +
                                    "dbo.bTBL_BUCHUNGSTYPEN.Buchungstyp AS Buchungstyp, dbo.bTBL_Buchungen.AusgabeDatum AS AusgabeDatum, " +
                                    "dbo.bTBL_Buchungen.AusgabeVon AS AusgabeVon, dbo.bTBL_Buchungen.RuecknahmeDatum AS RuecknahmeDatum, " +
                                    "dbo.bTBL_Buchungen.RuecknahmeVon AS RuecknahmeVon FROM dbo.bTBL_Buchungen INNER JOIN " +
                                    "dbo.bTBL_Firmen ON dbo.bTBL_Buchungen.FirmaID = dbo.bTBL_Firmen.ID INNER JOIN " +
                                    "dbo.bTBL_BUCHUNGSTYPEN ON dbo.bTBL_Buchungen.BuchungstypID = dbo.bTBL_BUCHUNGSTYPEN.ID INNER JOIN " +
                                    "dbo.bTBL_BUCHUNGEN_POSITIONEN ON dbo.bTBL_Buchungen.ID = dbo.bTBL_BUCHUNGEN_POSITIONEN.BuchungsID " +
                                    "WHERE (dbo.bTBL_BUCHUNGEN_POSITIONEN.InventarID = @INVID)";

            // DISTINCT keeps one header per booking even when the join to positions repeats it,
            // which keeps header IDs unique for the relation's constraints.
            dpc.Add("@INVID", InventarID, SqlDbType.Int);
            dtbuchungen = Dal.getDataTable(BuchungenSql, dpc);

            //positionen anlegen
            string BuchungspositionenSql = "SELECT bTBL_BUCHUNGEN_POSITIONEN.BuchungsID, TBL_INVENTAR.Inventarnummer AS Inventarnummer, TBL_INVENTAR.Bezeichnung AS Bezeichnung, " +
                                  "dbo.bTBL_BUCHUNGEN_POSITIONEN.Ruecknahmedatum AS RuecknahmeDatum, bTBL_BUCHUNGEN_POSITIONEN.RuecknahmeVon AS RuecknahmeVon " +
                                  "FROM dbo.bTBL_BUCHUNGEN_POSITIONEN INNER JOIN " +
                                  "TBL_INVENTAR  ON bTBL_BUCHUNGEN_POSITIONEN.InventarID = TBL_INVENTAR.ID where InventarID = @INVID";

            // Positions here hold only this item's rows and have no goods group or price columns,
            // unlike the type-based DataSet.
            dpc.Add("@INVID", InventarID, SqlDbType.Int);
            dtbuchungspositionen = Dal.getDataTable(BuchungspositionenSql, dpc);

            // Same table and relation names as the type-based DataSet, so code reading either set
            // can use one layout for names and the relation.
            dtbuchungen.TableName = "bTBL_Buchungen";
            dtbuchungspositionen.TableName = "bTBL_BUCHUNGEN_POSITIONEN";

            ds.Tables.Add(dtbuchungen.Copy());
            ds.Tables.Add(dtbuchungspositionen.Copy());

            DataRelation relation = new System.Data.DataRelation("TBL_BUCHUNGENTBL_POSITIONEN",
                ds.Tables["bTBL_Buchungen"].Columns["ID"],
                ds.Tables["bTBL_BUCHUNGEN_POSITIONEN"].Columns["BuchungsID"]);

            ds.Relations.Add(relation);
            return ds;
        }

        /// <summary>
        /// Returns every field definition whose codeflag is set, with all columns, as candidates
        /// for booking types to link to.
        /// </summary>
        public DataTable getFelddefinitionenForBuchungstypen()
        {
            string sqlStr = "Select * from TBL_FELDDEFINITIONEN where codeflag is not null";
            return Dal.getDataTable(sqlStr, new DataAccessParameterCollection());
        }

    }
}
