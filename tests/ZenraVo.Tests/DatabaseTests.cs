/*
 * Runs the database layer against a live server. Each test opens a DB on one connection string and
 * seeds its own rows through the raw DAL. Names are suffixed with the clock's low tick digits so
 * repeated runs do not collide. It then checks what a BLL builder, a DB list query or a stored
 * procedure returns for those rows. The helpers chain the seeding: StandortMitTyp makes a location
 * with its type and field, Stammdaten a department and goods group plus filter collections naming
 * only them, Inventar an item placed at locations, and Rechte a user whose group may open given
 * locations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.Database;

namespace ZenraVo.Tests
{
    /// <summary>
    /// The database layer the start uses (046 DB over 045 DataAccessSQLClient) against the SQL Server
    /// stand-in (stubs/SqlServer on PostgreSQL), which test.sh starts.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Every test here opens its DB with this string and the provider name "SqlClient".
        /// </summary>
        internal const string Connection = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";

        /// <summary>A location named n with its own type and field, as the location tree needs them; its ID.</summary>
        internal static int StandortMitTyp(DataAccessSQLClient dal, string n)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@N", n, SqlDbType.VarChar);
            // One batch and one round trip. IDENT_CURRENT yields the last identity made in the
            // named table, so each insert links to the rows the earlier ones just made (label,
            // type, field, type-field link), and the final SELECT returns the new location's ID.
            // The German language row must already exist, as its ID is looked up by name. The
            // label n serves as type prefix, location name and code at once.
            return Convert.ToInt32(dal.getScalar(
                "INSERT INTO TBL_BEZEICHNUNGEN (SprachID, Text) VALUES ((SELECT ID FROM TBL_SPRACHEN WHERE Name = 'Deutsch'), @N); " +
                "INSERT INTO TBL_STANDORTTYPEN (CodeFlag, Praefix, BezeichnungID) VALUES ('S', @N, IDENT_CURRENT('TBL_BEZEICHNUNGEN')); " +
                "INSERT INTO TBL_STANDORTFELDER (BezeichnungID, IndexStart, IndexLaenge) VALUES (IDENT_CURRENT('TBL_BEZEICHNUNGEN'), 0, 4); " +
                "INSERT INTO TBL_STANDORTTYPEN_FELDER (TypID, FeldID) VALUES (IDENT_CURRENT('TBL_STANDORTTYPEN'), IDENT_CURRENT('TBL_STANDORTFELDER')); " +
                "INSERT INTO TBL_STANDORTE (Name, Code, TypID, FeldID) VALUES (@N, @N, IDENT_CURRENT('TBL_STANDORTTYPEN'), IDENT_CURRENT('TBL_STANDORTFELDER')); " +
                "SELECT IDENT_CURRENT('TBL_STANDORTE')", p));
        }

        static int Neu(DataAccessSQLClient dal, string sql, params object[] werte)
        {
            var p = new DataAccessParameterCollection();
            for (int i = 0; i < werte.Length; i++)
                p.Add("@p" + i, werte[i], werte[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            return Convert.ToInt32(dal.getScalar(sql, p));
        }

        /// <summary>A department and a goods group named n, and the lists' filters choosing just them.</summary>
        static void Stammdaten(DataAccessSQLClient dal, string n, out int abteilung, out int warengruppe, out AbteilungCollection ab, out WarengruppeDictionary wg)
        {
            abteilung = Neu(dal, "INSERT INTO TBL_ABTEILUNGEN (Name) OUTPUT INSERTED.ID VALUES (@p0)", n);
            warengruppe = Neu(dal, "INSERT INTO TBL_WARENGRUPPEN (Name) OUTPUT INSERTED.ID VALUES (@p0)", n);
            // Each collection holds only the new row, keyed by its ID, so list queries given them
            // filter to this test's department and group alone.
            ab = new AbteilungCollection();
            ab.Add(abteilung, new Abteilung(abteilung, n, n, true, null, null));
            wg = new WarengruppeDictionary();
            wg.Add(warengruppe, new Warengruppe(warengruppe, n, n, true, null, null, null, false, 0));
        }

        /// <summary>An item n of the department and group, one of it at each location; its ID.</summary>
        static int Inventar(DataAccessSQLClient dal, string n, int abteilung, int warengruppe, params int[] standorte)
        {
            // @p0 fills both inventory number and label, so both are n.
            int id = Neu(dal, "INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID) OUTPUT INSERTED.ID VALUES (@p0, @p0, @p1, @p2)", n, abteilung, warengruppe);
            // One stock row of quantity 1 per location given; with no locations the item sits
            // nowhere.
            foreach (int s in standorte)
                Neu(dal, "INSERT INTO TBL_INVENTAR_STANDORTE (InventarID, StandortID, Menge) VALUES (@p0, @p1, 1); SELECT 0", id, s);
            return id;
        }

        /// <summary>The rights of a new user whose group may open the given locations.</summary>
        static Rights Rechte(DataAccessSQLClient dal, string n, params int[] standorte)
        {
            // User, group and membership come first, as the Rights object is built for that user
            // and reads its group's grants.
            int benutzer = Neu(dal, "INSERT INTO TBL_BENUTZER (LoginAccount) OUTPUT INSERTED.ID VALUES (@p0)", n);
            int gruppe = Neu(dal, "INSERT INTO TBL_GRUPPEN (Name) OUTPUT INSERTED.ID VALUES (@p0)", n);
            Neu(dal, "INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1); SELECT 0", benutzer, gruppe);
            Rights rechte = new Rights(new Benutzer(benutzer, "", "", n, null, false, null, 0), dal);
            // Grants "open" on each location to the group, keyed by the Standort class name, with
            // the location ID as text.
            foreach (int s in standorte)
                rechte.setObjectRight("ZenraVo.BLL.Standort", "open", s.ToString(), gruppe);
            // Reloads after the grants so the returned rights include them; with no locations
            // given, the new group holds no location grant.
            rechte.refreshRights();
            return rechte;
        }

        /// <summary>
        /// The login tests' two parameters under the names their SQL uses, the active flag as Bit.
        /// </summary>
        static DataAccessParameterCollection Login(string login, bool aktiv)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@LOGIN", login, SqlDbType.VarChar);
            p.Add("@AKTIV", aktiv, SqlDbType.Bit);
            return p;
        }

        /// <summary>The wizards' code check of a new top-level location: a code taken under no parent is found.</summary>
        [Fact]
        public void CodeCheckFindsATakenCodeOfATopLevelLocation()
        {
            DB db = new DB(Connection, "SqlClient");
            // The low five digits of the ticks make the code unlikely to clash with earlier runs;
            // ticks ending in 12345 give "C12345".
            string n = "C" + DateTime.Now.Ticks % 100000;
            int id = StandortMitTyp(db.DAL, n);
            // Reads back the type and field StandortMitTyp linked, since checkCode needs both.
            DataRow s = db.DAL.getDataTable("SELECT TypID, FeldID FROM TBL_STANDORTE WHERE ID = " + id, new DataAccessParameterCollection()).Rows[0];
            var builder = new ZenraVo.BLL.StandortBuilder(db.DAL);
            // With no parent (both nulls), the code n of the location just made is found taken, so
            // the check is true.
            Assert.True(builder.checkCode(Convert.ToInt32(s["TypID"]), Convert.ToInt32(s["FeldID"]), n, null, null));
            // The same check given the location's own ID as last argument comes out false, so the
            // location does not count against itself.
            Assert.False(builder.checkCode(Convert.ToInt32(s["TypID"]), Convert.ToInt32(s["FeldID"]), n, null, id));
        }

        /// <summary>Editing a location: one that holds an item is in use, so its code stays as it is.</summary>
        [Fact]
        public void LocationWithAnItemIsInUse()
        {
            DB db = new DB(Connection, "SqlClient");
            string n = "U" + DateTime.Now.Ticks % 100000;
            int id = StandortMitTyp(db.DAL, n);
            var builder = new ZenraVo.BLL.StandortBuilder(db.DAL);
            var standort = new ZenraVo.BLL.Standort(id, n, n, null, null, null, null, true, false, null);
            // The fresh location holds nothing yet, so the first check is false.
            Assert.False(builder.checkOnInventory(standort));
            var p = new DataAccessParameterCollection();
            p.Add("@N", n, SqlDbType.VarChar);
            p.Add("@S", id, SqlDbType.Int);
            // Puts an item with no department or group at the location in one batch, IDENT_CURRENT
            // linking the stock row to the item just inserted.
            db.DAL.sendStatement("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES (@N, @N); INSERT INTO TBL_INVENTAR_STANDORTE (InventarID, StandortID, Menge) VALUES (IDENT_CURRENT('TBL_INVENTAR'), @S, 1)", p);
            Assert.True(builder.checkOnInventory(standort));
        }

        /// <summary>
        /// Inserts one active and one inactive login and looks both up; the active one is found
        /// even when asked in capitals, the inactive one not at all.
        /// </summary>
        [Fact]
        public void LoginLookupFindsOnlyActiveUsers()
        {
            DB db = new DB(Connection, "SqlClient");
            // Fails on the connection itself before any row is written.
            Assert.True(db.DAL.TestConnection());
            string sql = "INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Aktiv) VALUES (@LOGIN, 'Test', 'Benutzer', @AKTIV)";
            db.DAL.sendStatement(sql, Login("dbtest.aktiv", true));
            db.DAL.sendStatement(sql, Login("dbtest.inaktiv", false));
            try
            {
                // Asked in capitals for a login stored in lower case, so a single row back shows
                // the match ignores case.
                DataTable aktiv = db.getBenutzer("DBTEST.AKTIV");
                Assert.Single(aktiv.Rows);
                Assert.Equal("Benutzer", aktiv.Rows[0]["Nachname"]);
                Assert.True((bool)aktiv.Rows[0]["Aktiv"]);
                Assert.Empty(db.getBenutzer("dbtest.inaktiv").Rows);
            }
            finally
            {
                // Runs even when an assertion fails; the LIKE pattern takes every login starting
                // with "dbtest.".
                db.DAL.sendStatement("DELETE FROM TBL_BENUTZER WHERE LoginAccount LIKE 'dbtest.%'", new DataAccessParameterCollection());
            }
        }

        [Fact]
        public void RolledBackTransactionLeavesNothingBehind()
        {
            DataAccessSQLClient dal = new DB(Connection, "SqlClient").DAL;
            var tx = dal.BeginTransaction();
            dal.ExecuteNonQuery("INSERT INTO TBL_BENUTZER (LoginAccount, Aktiv) VALUES (@LOGIN, @AKTIV)", Login("dbtest.tx", true), tx);
            // false ends the transaction without commit, as the count below shows.
            dal.EndTransaction(tx, false);
            var p = new DataAccessParameterCollection();
            p.Add("@LOGIN", "dbtest.tx", SqlDbType.VarChar);
            // getScalar returns its value as a string, hence the comparison with "0".
            Assert.Equal("0", dal.getScalar("SELECT COUNT(*) FROM TBL_BENUTZER WHERE LoginAccount = @LOGIN", p));
        }

        /// <summary>
        /// Calls the location-change procedure directly for an item and source that hold no stock,
        /// and checks its return code.
        /// </summary>
        [Fact]
        public void StandortwechselProcedureReportsMissingStock()
        {
            DataAccessSQLClient dal = new DB(Connection, "SqlClient").DAL;
            var p = new DataAccessParameterCollection();
            p.Add("@InventarID", -1, SqlDbType.Int);
            p.Add("@StandortID_quelle", -1, SqlDbType.Int);
            p.Add("@StandortID_ziel", -2, SqlDbType.Int);
            p.Add("@Menge", 1m, SqlDbType.Decimal);
            p.Add("@BenutzerID", 1, SqlDbType.Int);
            p.Add("@TYP", "SS", SqlDbType.VarChar);
            p.Add("@Bemerkung", "", SqlDbType.VarChar);
            // 2: the source holds none of this item (DBReturnValue.NichtGenugStandortvorhanden).
            Assert.Equal(2, Convert.ToInt32(dal.excecuteStoredProcedure("lorlalin_Standortwechsel", p)));
        }

        /// <summary>The stock list's second page holds the department's second stock row, no row of another department.</summary>
        [Fact]
        public void StockListSecondPageKeepsTheFilter()
        {
            DB db = new DB(Connection, "SqlClient");
            string n = "L" + DateTime.Now.Ticks % 100000;
            // abteilung and warengruppe are declared here and filled by Stammdaten below.
            int standort = StandortMitTyp(db.DAL, n), abteilung, warengruppe;
            AbteilungCollection ab;
            WarengruppeDictionary wg;
            Stammdaten(db.DAL, n, out abteilung, out warengruppe, out ab, out wg);
            // the item of no department sorts first
            foreach (int i in new[] { Inventar(db.DAL, n + "A", abteilung, warengruppe), Inventar(db.DAL, n + "B", abteilung, warengruppe), Inventar(db.DAL, "0" + n, 0, warengruppe) })
                Neu(db.DAL, "INSERT INTO TBL_STANDORTE_LAGER (StandortID, WarengruppenID, InventarID) VALUES (@p0, @p1, @p2); SELECT 0", standort, warengruppe, i);
            // Page size 1, page 2, ascending by inventory number, with rights that hold no
            // location grant. Sorted, the three stock rows are "0"+n (department 0), n+"A" and
            // n+"B". If the department filter were lost in paging, page 2 would hold n+"A", so
            // finding only n+"B" shows the filter applies before the page is cut.
            DataSet ds = db.getInventarLagermengen(ab, wg, null, new StandortDictionary(), null, null, 1, 2, "Inventarnummer ASC", Rechte(db.DAL, n), false);
            Assert.Equal(new[] { n + "B" }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["Inventarnummer"].ToString()));
        }

        /// <summary>The inventory list's second page, in its order without a direction, brings the locations of its item.</summary>
        [Fact]
        public void InventoryListSecondPageBringsTheLocationsOfItsItem()
        {
            DB db = new DB(Connection, "SqlClient");
            string n = "S" + DateTime.Now.Ticks % 100000;
            // Two locations, the second named n+"Z", so each item gets two location rows.
            int s1 = StandortMitTyp(db.DAL, n), s2 = StandortMitTyp(db.DAL, n + "Z"), abteilung, warengruppe;
            AbteilungCollection ab;
            WarengruppeDictionary wg;
            Stammdaten(db.DAL, n, out abteilung, out warengruppe, out ab, out wg);
            // Item A fills page 1 and item B page 2; both sit at both locations.
            Inventar(db.DAL, n + "A", abteilung, warengruppe, s1, s2);
            int b = Inventar(db.DAL, n + "B", abteilung, warengruppe, s1, s2);
            // Page size 1, page 2, ordered by "Inventarnummer" with no ASC or DESC, for a user who
            // may open both locations.
            DataSet ds = db.getInventar(ab, wg, null, new StandortDictionary(), null, null, null, 1, 2, "Inventarnummer", false, false, false, false, Rechte(db.DAL, n, s1, s2));
            // The location table holds exactly item B's two rows, one per location, and none of
            // item A's.
            Assert.Equal(new[] { b, b }, ds.Tables["TBL_INVENTAR_STANDORTE"].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])));
        }

        /// <summary>
        /// The inventory list's inspection flags (in work, due, overdue): an item checked just now is none of them, one
        /// whose warning time (two of four days) has passed is due.
        /// </summary>
        [Fact]
        public void InspectionIsDueOnlyAfterItsWarningTime()
        {
            DB db = new DB(Connection, "SqlClient");
            string n = "Q" + DateTime.Now.Ticks % 100000;
            int standort = StandortMitTyp(db.DAL, n), abteilung, warengruppe;
            AbteilungCollection ab;
            WarengruppeDictionary wg;
            Stammdaten(db.DAL, n, out abteilung, out warengruppe, out ab, out wg);
            int frisch = Inventar(db.DAL, n + "A", abteilung, warengruppe, standort);
            int faellig = Inventar(db.DAL, n + "B", abteilung, warengruppe, standort);
            // The interval of 5760 minutes is 4 × 1440, the four days of the summary; the
            // definition is valid from a date long past.
            int definition = Neu(db.DAL, "INSERT INTO TBL_PRUEFDEFINITIONEN (Beschreibung, GueltigVon, Intervall) OUTPUT INSERTED.ID VALUES (@p0, '2000-01-01', 5760)", n);
            // The goods group gets the definition with a warning interval of 2880 minutes, two
            // days.
            Neu(db.DAL, "INSERT INTO TBL_WARENGRUPPEN_PRUEFDEFINITIONEN (WarengruppenID, PruefDefinitionenID, WarnIntervall) VALUES (@p0, @p1, 2880); SELECT 0", warengruppe, definition);
            // One check with status 1 per item: frisch today, faellig three days ago. Three days
            // is past the two-day warning but inside the four-day interval, so faellig is due and
            // not overdue.
            Neu(db.DAL, "INSERT INTO TBL_PRUEFUNGEN (InventarID, PruefdefinitionenID, Datum, Status) VALUES (@p0, @p2, GETDATE(), 1), (@p1, @p2, DATEADD(day, -3, GETDATE()), 1); SELECT 0", frisch, faellig, definition);
            // Page size 50, page 1; the first flag after the sort is set, and the rows carry the
            // Pruefungen column read below.
            DataSet ds = db.getInventar(ab, wg, null, new StandortDictionary(), null, null, null, 50, 1, "Inventarnummer", true, false, false, false, Rechte(db.DAL, n, standort));
            // Sorting by inventory number puts frisch (n+"A") before faellig (n+"B"); each value
            // lists the three flags joined by commas.
            Assert.Equal(new[] { "0,0,0", "0,1,0" }, ds.Tables["TBL_INVENTAR"].Rows.Cast<DataRow>().OrderBy(r => r["Inventarnummer"].ToString()).Select(r => r["Pruefungen"].ToString()));
        }

        /// <summary>The object list's search by two usage-type cells, the first matching no type, finds the objects of the second.</summary>
        [Fact]
        public void ObjectCellSearchByAnUnknownAndAKnownUsageTypeFindsItsObject()
        {
            DB db = new DB(Connection, "SqlClient");
            string n = "N" + DateTime.Now.Ticks % 100000;
            int nutzungsart = Neu(db.DAL, "INSERT INTO TBL_NUTZUNGSARTEN (Name) OUTPUT INSERTED.ID VALUES (@p0)", n);
            // The object sits at a fresh location and carries usage type n and name n.
            int objekt = Neu(db.DAL, "INSERT INTO TBL_OBJEKTE (StandortID, NutzungsartID, Bezeichnung) OUTPUT INSERTED.ID VALUES (@p0, @p1, @p2)", StandortMitTyp(db.DAL, n), nutzungsart, n);
            // Two cells on the same column: "X"+n names no usage type, while n names the new one.
            var zellen = new List<SelectedSearchParameter> { new SelectedSearchParameter(null, "NutzungsartName", "X" + n, null), new SelectedSearchParameter(null, "NutzungsartName", n, null) };
            // No search text; page size 50, page 1, ascending by Bezeichnung, no extra columns.
            DataSet ds = db.getObjekteSelectedCell(null, null, null, 50, 1, "Bezeichnung", "ASC", new List<ColumnDefinition>(), zellen);
            // Exactly the one object comes back, so the cell that matches nothing does not empty
            // the result.
            Assert.Equal(new[] { objekt }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])));
        }

        /// <summary>The same cell search with a name typed in the search box finds only the object of that name.</summary>
        [Fact]
        public void ObjectCellSearchByUsageTypeKeepsTheTypedName()
        {
            DB db = new DB(Connection, "SqlClient");
            string n = "M" + DateTime.Now.Ticks % 100000;
            int nutzungsart = Neu(db.DAL, "INSERT INTO TBL_NUTZUNGSARTEN (Name) OUTPUT INSERTED.ID VALUES (@p0)", n);
            int standort = StandortMitTyp(db.DAL, n);
            int objekt = Neu(db.DAL, "INSERT INTO TBL_OBJEKTE (StandortID, NutzungsartID, Bezeichnung) OUTPUT INSERTED.ID VALUES (@p0, @p1, @p2)", standort, nutzungsart, n + "A");
            // A second object with the same location and usage type, differing only in name.
            Neu(db.DAL, "INSERT INTO TBL_OBJEKTE (StandortID, NutzungsartID, Bezeichnung) OUTPUT INSERTED.ID VALUES (@p0, @p1, @p2)", standort, nutzungsart, n + "B");
            var zellen = new List<SelectedSearchParameter> { new SelectedSearchParameter(null, "NutzungsartName", n, null) };
            // Search text n+"A" goes in the third argument, alongside the usage-type cell.
            DataSet ds = db.getObjekteSelectedCell(null, null, n + "A", 50, 1, "Bezeichnung", "ASC", new List<ColumnDefinition>(), zellen);
            // Only A comes back, so the cell search keeps the typed name as a filter rather than
            // returning every object of the type.
            Assert.Equal(new[] { objekt }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])));
        }
    }
}
