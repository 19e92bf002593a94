using System;
using System.Data;
using Xunit;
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
        internal const string Connection = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";

        /// <summary>A location named n with its own type and field, as the location tree needs them; its ID.</summary>
        internal static int StandortMitTyp(DataAccessSQLClient dal, string n)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@N", n, SqlDbType.VarChar);
            return Convert.ToInt32(dal.getScalar(
                "INSERT INTO TBL_BEZEICHNUNGEN (SprachID, Text) VALUES ((SELECT ID FROM TBL_SPRACHEN WHERE Name = 'Deutsch'), @N); " +
                "INSERT INTO TBL_STANDORTTYPEN (CodeFlag, Praefix, BezeichnungID) VALUES ('S', @N, IDENT_CURRENT('TBL_BEZEICHNUNGEN')); " +
                "INSERT INTO TBL_STANDORTFELDER (BezeichnungID, IndexStart, IndexLaenge) VALUES (IDENT_CURRENT('TBL_BEZEICHNUNGEN'), 0, 4); " +
                "INSERT INTO TBL_STANDORTTYPEN_FELDER (TypID, FeldID) VALUES (IDENT_CURRENT('TBL_STANDORTTYPEN'), IDENT_CURRENT('TBL_STANDORTFELDER')); " +
                "INSERT INTO TBL_STANDORTE (Name, Code, TypID, FeldID) VALUES (@N, @N, IDENT_CURRENT('TBL_STANDORTTYPEN'), IDENT_CURRENT('TBL_STANDORTFELDER')); " +
                "SELECT IDENT_CURRENT('TBL_STANDORTE')", p));
        }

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
            string n = "C" + DateTime.Now.Ticks % 100000;
            int id = StandortMitTyp(db.DAL, n);
            DataRow s = db.DAL.getDataTable("SELECT TypID, FeldID FROM TBL_STANDORTE WHERE ID = " + id, new DataAccessParameterCollection()).Rows[0];
            var builder = new ZenraVo.BLL.StandortBuilder(db.DAL);
            Assert.True(builder.checkCode(Convert.ToInt32(s["TypID"]), Convert.ToInt32(s["FeldID"]), n, null, null));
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
            Assert.False(builder.checkOnInventory(standort));
            var p = new DataAccessParameterCollection();
            p.Add("@N", n, SqlDbType.VarChar);
            p.Add("@S", id, SqlDbType.Int);
            db.DAL.sendStatement("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES (@N, @N); INSERT INTO TBL_INVENTAR_STANDORTE (InventarID, StandortID, Menge) VALUES (IDENT_CURRENT('TBL_INVENTAR'), @S, 1)", p);
            Assert.True(builder.checkOnInventory(standort));
        }

        [Fact]
        public void LoginLookupFindsOnlyActiveUsers()
        {
            DB db = new DB(Connection, "SqlClient");
            Assert.True(db.DAL.TestConnection());
            string sql = "INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Aktiv) VALUES (@LOGIN, 'Test', 'Benutzer', @AKTIV)";
            db.DAL.sendStatement(sql, Login("dbtest.aktiv", true));
            db.DAL.sendStatement(sql, Login("dbtest.inaktiv", false));
            try
            {
                DataTable aktiv = db.getBenutzer("DBTEST.AKTIV");
                Assert.Single(aktiv.Rows);
                Assert.Equal("Benutzer", aktiv.Rows[0]["Nachname"]);
                Assert.True((bool)aktiv.Rows[0]["Aktiv"]);
                Assert.Empty(db.getBenutzer("dbtest.inaktiv").Rows);
            }
            finally
            {
                db.DAL.sendStatement("DELETE FROM TBL_BENUTZER WHERE LoginAccount LIKE 'dbtest.%'", new DataAccessParameterCollection());
            }
        }

        [Fact]
        public void RolledBackTransactionLeavesNothingBehind()
        {
            DataAccessSQLClient dal = new DB(Connection, "SqlClient").DAL;
            var tx = dal.BeginTransaction();
            dal.ExecuteNonQuery("INSERT INTO TBL_BENUTZER (LoginAccount, Aktiv) VALUES (@LOGIN, @AKTIV)", Login("dbtest.tx", true), tx);
            dal.EndTransaction(tx, false);
            var p = new DataAccessParameterCollection();
            p.Add("@LOGIN", "dbtest.tx", SqlDbType.VarChar);
            Assert.Equal("0", dal.getScalar("SELECT COUNT(*) FROM TBL_BENUTZER WHERE LoginAccount = @LOGIN", p));
        }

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
    }
}
