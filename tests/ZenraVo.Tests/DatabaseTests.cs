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

        static DataAccessParameterCollection Login(string login, bool aktiv)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@LOGIN", login, SqlDbType.VarChar);
            p.Add("@AKTIV", aktiv, SqlDbType.Bit);
            return p;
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
