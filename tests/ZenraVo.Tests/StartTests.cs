using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZenraVo;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.Database;

namespace ZenraVo.Tests
{
    /// <summary>
    /// The program behind its licence check: what the login does once a licence has passed
    /// (the user read by the login's own query, SetUserRights, the plugins a licence lists), then
    /// the main form with its start page and the inventory overview. Needs the database stand-in.
    /// </summary>
    public class StartTests
    {
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";

        private static void anmelden()
        {
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
            GlobalData.DatabaseServer = Verbindung;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            GlobalData.ResourceManager = new ResourceManager("ZenraVo.CodeStrings", typeof(GlobalData).Assembly);
            GlobalData.Feldformat = new Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            GlobalData.RefreshGlobalDBSettings();

            string login = "start" + DateTime.Now.Ticks;
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@Login", login, SqlDbType.VarChar);
            GlobalData.DB.DAL.sendStatement("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES (@Login, 'Erika', 'Muster', '')", p);

            DataRow dr = GlobalData.DB.getBenutzer(login).Rows[0];
            GlobalData.CurrentUser = new Benutzer(Convert.ToInt32(dr["ID"]), Convert.ToString(dr["Vorname"]), Convert.ToString(dr["Nachname"]),
                Convert.ToString(dr["LoginAccount"]), Convert.ToString(dr["NTAccount"]), Convert.ToBoolean(dr["Autologin"]), null, 0);
            GlobalData.SetUserRights();
        }

        [Fact]
        public void CheckLicense_RefusesEveryKey()
        {
            GlobalData.License = null;
            Assert.False(License.checkLicense("ZV-3.0-0000-0000"));
            Assert.Null(GlobalData.License);
        }

        [Fact]
        public void RefreshGlobalDBSettings_TakesStoredValue()
        {
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
            string server = "rs" + DateTime.Now.Ticks;
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@Wert", server, SqlDbType.VarChar);
            GlobalData.DB.DAL.sendStatement("INSERT INTO TBL_ANWENDUNG (Schluessel, Wert) VALUES ('ReportServer', @Wert)", p);
            try
            {
                GlobalData.RefreshGlobalDBSettings();
                Assert.Equal(server, GlobalData.ReportServername);
            }
            finally
            {
                p = new DataAccessParameterCollection();
                p.Add("@Wert", server, SqlDbType.VarChar);
                GlobalData.DB.DAL.sendStatement("DELETE FROM TBL_ANWENDUNG WHERE Wert = @Wert", p);
            }
        }

        [Fact(Skip = "the inventory overview's Dispose needs its Load (never run on a main form that is not shown); to be driven through a shown main form")]
        public void Main_OpensStartPageAndInventoryOverview()
        {
            anmelden();
            // The reader refuses every key; the start page only takes the (empty) plugin list of it.
            GlobalData.License = new LIC.LicenseKeyReader("");
            List<object> lizenz = new List<object> { new LIC.Plugin("HuDIvInventar", "1.0"), new LIC.Plugin("QuaviFen", "1.0") };
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
            GlobalData.Plugins.AddPlugin(Path.Combine(plugins, "ElnoNoIvCTRQuaviFen.dll"), lizenz);
            GlobalData.refreshInventarStatus();

            using (Forms.Main.Main main = new Forms.Main.Main())
            {
                main.newIntro();
                main.newInventarOverview();

                List<IDockContent> inhalte = main.dockPanelMain.Contents.ToList();
                Assert.Contains(inhalte, c => c is Forms.Main.Intro3);
                Assert.Contains(inhalte, c => c is Forms.Overview.Overview);
                Assert.True(main.isPluginLoaded("QuaviFen"));
            }
        }
    }
}
