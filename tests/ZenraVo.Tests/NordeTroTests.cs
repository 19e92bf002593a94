using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.Database;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 043 NordeTro, "Begehungen" (fire-safety inspections), from bin/Plugins/ElnoNoIvCTRNordeTro.dll
    /// with its Global set as Plugin.Initialize sets it from the host. The plugin class and the
    /// inspection list/editor stay out of the build until 007's KontaktDB has GetKontakteBrandschau,
    /// so these tests drive the defect window and the inspection data class directly.
    /// Needs the database stand-in.
    /// </summary>
    public class NordeTroTests
    {
        static DataAccessSQLClient dal;
        static string Sql(string sql) { return dal.getScalar(sql, new DataAccessParameterCollection()); }
        static int Id(string sql) { return Convert.ToInt32(Sql(sql + " SELECT SCOPE_IDENTITY()")); }

        static Assembly plugin()
        {
            GlobalData.DBServer = GlobalData.DB = new DB(Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION") ?? DatabaseTests.Connection, "SqlClient");
            dal = GlobalData.DB.DAL;
            Assembly a = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins", "ElnoNoIvCTRNordeTro.dll"));
            a.GetType("NordeTro.Global").GetField("DAL").SetValue(null, dal);
            return a;
        }

        static object feld(object o, string name) { return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

        [Fact]
        public void NewDefectGetsTheInitialStatusAndItsWaitingPhoto()
        {
            Assembly a = plugin();
            string n = "vb" + DateTime.Now.Ticks % 100000000;
            Sql("UPDATE MOD_VB_MANGELSTATUS SET IsInitial = 0");
            Id("INSERT INTO MOD_VB_MANGELSTATUS (Bezeichnung, Farbe, IsInitial) VALUES ('offen " + n + "', 'Red', 0);");
            int initial = Id("INSERT INTO MOD_VB_MANGELSTATUS (Bezeichnung, Farbe, IsInitial) VALUES ('neu " + n + "', 'Yellow', 1);");
            int begehung = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (0, GETDATE());");
            string bild = Path.Combine(Path.GetTempPath(), n + ".png");
            new Bitmap(4, 4).Save(bild, ImageFormat.Png);

            using (Form f = (Form)Activator.CreateInstance(a.GetType("NordeTro.Forms.F_Mangel"), begehung.ToString()))
            {
                f.Show();
                Application.DoEvents();
                Assert.Equal(initial, Convert.ToInt32(((ComboBox)feld(f, "cbStatus")).SelectedValue));
                ((TextBox)feld(f, "txtMangeltext")).Text = "Fluchtweg verstellt " + n;
                bool gemeldet = false;
                f.GetType().GetEvent("MangelChanged").AddEventHandler(f, new EventHandler((s, e) => gemeldet = true));
                // a photo taken before the defect exists waits under -1 until the first save
                f.GetType().GetMethod("AddFoto").Invoke(f, new object[] { bild });
                f.GetType().GetMethod("Save").Invoke(f, null);
                Assert.True(gemeldet);
            }
            string mangel = Sql("SELECT ID FROM MOD_VB_BEGEHUNGENMAENGEL WHERE BegehungID = " + begehung + " AND Mangeltext = 'Fluchtweg verstellt " + n + "'");
            Assert.Equal(initial.ToString(), Sql("SELECT MangelstatusID FROM MOD_VB_BEGEHUNGENMAENGEL WHERE ID = " + mangel));
            Assert.Equal(n + ".png", Sql("SELECT Dateiname FROM MOD_VB_MANGELBILDER WHERE MangelID = " + mangel));
            Assert.Equal("0", Sql("SELECT count(*) FROM MOD_VB_MANGELBILDER WHERE MangelID = -1"));
        }

        [Fact]
        public void NextInspectionFollowsTheIntervalInMinutes()
        {
            Assembly a = plugin();
            string n = "vb" + DateTime.Now.Ticks % 100000000;
            // a usage type every year (518400 minutes); one object without its own interval, one every 3 months (129600)
            int nutzungsart = Id("INSERT INTO TBL_NUTZUNGSARTEN (Name, Intervall) VALUES ('" + n + "', 518400);");
            int jahr = Id("INSERT INTO TBL_OBJEKTE (StandortID, NutzungsartID, Bezeichnung, Brandschaupflichtig) VALUES (0, " + nutzungsart + ", 'Schule " + n + "', 1);");
            int quartal = Id("INSERT INTO TBL_OBJEKTE (StandortID, NutzungsartID, Bezeichnung, Brandschaupflichtig, Intervall) VALUES (0, " + nutzungsart + ", 'Halle " + n + "', 1, 129600);");
            int b1 = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + jahr + ", '2020-03-15');");
            int b2 = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + quartal + ", '2020-03-15');");

            NutzungsartDictionary nutzungsarten = new NutzungsartDictionary();
            nutzungsarten.Add(nutzungsart, new Nutzungsart(nutzungsart, n, true, 518400));
            DataTable dt = (DataTable)a.GetType("NordeTro.BLL.Zugriff.Begehungen").GetMethod("GetAllBegehungen")
                .Invoke(null, new object[] { new StandortDictionary(), nutzungsarten, "" });

            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(new DateTime(2021, 3, 15), (DateTime)dt.Select("ID = " + b1)[0]["Nächste Brandschau"]);
            Assert.Equal(new DateTime(2020, 6, 15), (DateTime)dt.Select("ID = " + b2)[0]["Nächste Brandschau"]);
        }
    }
}
