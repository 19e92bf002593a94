using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.Database;

namespace ZenraVo.Tests
{
    /// <summary>
    /// The SQL Server stand-in (stubs/SqlServer) as the program's data access uses it: result
    /// columns named as SQL Server gives them.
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
    }
}

