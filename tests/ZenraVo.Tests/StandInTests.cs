using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.Database;

namespace ZenraVo.Tests
{
    /// <summary>
    /// The SQL Server stand-in (stubs/SqlServer) as the program's data access uses it: several
    /// clients at once, result columns named and typed as SQL Server gives them.
    /// </summary>
    public class StandInTests
    {
        private readonly string n = "SI" + DateTime.Now.Ticks;

        private static DataAccessParameterCollection werte(params object[] w)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < w.Length; i++) p.Add("@p" + i, w[i], w[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            return p;
        }

        /// <summary>
        /// Programs and plugins use the stand-in at the same time, each statement on a new pooled
        /// connection: every client gets every answer, none waits for its timeout.
        /// </summary>
        [Fact]
        public void ClientsAtOnceEachGetEveryAnswer()
        {
            int fehler = 0;
            Thread[] clients = Enumerable.Range(0, 12).Select(c => new Thread(() =>
            {
                DataAccessSQLClient dal = new DataAccessSQLClient(DatabaseTests.Connection);
                for (int i = 0; i < 150; i++)
                {
                    try
                    {
                        if (dal.getScalar("SELECT @p0 + 1", werte(i)) != (i + 1).ToString()
                            || dal.getDataTable("SELECT Schluessel FROM TBL_ANWENDUNG WHERE ID > @p0", werte(i)) == null)
                            Interlocked.Increment(ref fehler);
                    }
                    catch (Exception) { Interlocked.Increment(ref fehler); }
                }
            })).ToArray();
            foreach (Thread t in clients) t.Start();
            foreach (Thread t in clients) Assert.True(t.Join(120000));
            Assert.Equal(0, fehler);
        }

        /// <summary>
        /// The fire-inspection texts admin (001) reads TBL_BRANDSCHAUTEXTE with SELECT *: its column
        /// Text keeps its name, though an unnamed CAST(... AS text) has none.
        /// </summary>
        [Fact]
        public void BrandschauAdminListsTheTextsOfTheSelectedHeader()
        {
            GlobalData.DBServer = GlobalData.DB = new DB(DatabaseTests.Connection, "SqlClient");
            GlobalData.Feldformat = new Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            GlobalData.DB.DAL.sendStatement("INSERT INTO TBL_BRANDSCHAUTEXTE (Header, Text) VALUES (@p0, 'Fluchtweg frei halten'), (@p0, 'Feuerlöscher prüfen')", werte(n));
            using (Form f = new Form())
            {
                var admin = new Forms.Verwaltung2.Brandschau.BrandschauVerwaltung();
                f.Controls.Add(admin);
                f.Show();
                ListView header = (ListView)admin.Controls.Find("lvHeader", true)[0];
                header.Items.Cast<ListViewItem>().Single(i => i.Text == n).Selected = true;
                ListView texte = (ListView)admin.Controls.Find("lvTexte", true)[0];
                Assert.Equal(new[] { "Feuerlöscher prüfen", "Fluchtweg frei halten" }, texte.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s));
            }
            // an unnamed column: the adapter names it
            Assert.Equal("Column1", GlobalData.DB.DAL.getDataTable("SELECT CAST(1 AS nvarchar(max))", werte()).Columns[0].ColumnName);
        }

        /// <summary>
        /// A UNION whose first branches select a bare NULL takes the type of a later branch for that
        /// column, and int where every branch has NULL, as SQL Server types them.
        /// </summary>
        [Fact]
        public void NullsInAUnionTakeTheTypeOfTheOtherBranches()
        {
            DataTable t = new DataAccessSQLClient(DatabaseTests.Connection).getDataTable(
                "SELECT NULL AS Zahl, NULL AS Nichts, 'a' AS Art UNION ALL SELECT NULL, NULL, 'b' UNION ALL SELECT ID, NULL, 'c' FROM TBL_SPRACHEN WHERE Name = 'Deutsch' ORDER BY Art", werte());
            Assert.Equal(typeof(int), t.Columns["Zahl"].DataType);
            Assert.Equal(typeof(int), t.Columns["Nichts"].DataType);
            Assert.Equal(new object[] { DBNull.Value, DBNull.Value, 1 }, t.Rows.Cast<DataRow>().Select(r => r["Zahl"]));
        }
    }
}
