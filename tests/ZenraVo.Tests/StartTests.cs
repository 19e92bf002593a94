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
                // the language table, which saving a location definition reads
                Assert.Equal(wert("SELECT ID FROM TBL_SPRACHEN WHERE Name = 'Deutsch'"), GlobalData.DB.getSprachID("Deutsch"));
            }
            finally
            {
                p = new DataAccessParameterCollection();
                p.Add("@Wert", server, SqlDbType.VarChar);
                GlobalData.DB.DAL.sendStatement("DELETE FROM TBL_ANWENDUNG WHERE Wert = @Wert", p);
            }
        }

        /// <summary>
        /// The main form once the login has passed: its Load shows the login, which the licence stops,
        /// so this one skips it and the test does what the login leaves behind.
        /// </summary>
        internal class AngemeldetesMain : Forms.Main.Main
        {
            protected override void OnLoad(EventArgs e) { }
        }

        /// <summary>Runs the SQL with the values as @p0, @p1 …; the first value of its result, if any.</summary>
        private static int wert(string sql, params object[] werte)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < werte.Length; i++)
                p.Add("@p" + i, werte[i], werte[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            return Convert.ToInt32(GlobalData.DB.DAL.getScalar(sql, p));
        }

        /// <summary>
        /// The login as the main window shows it on opening, typed and clicked as a user does: a wrong
        /// password is refused with the dialog's message, the right one passes the password check and
        /// goes on to the licence's user count, which refuses here (it clears the box without that message).
        /// </summary>
        [Fact]
        public void Anmeldung_RefusesWrongPasswordAndPassesRightOne()
        {
            anmelden();
            string md5 = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("geheim"))).Replace("-", "");
            wert("UPDATE TBL_BENUTZER SET Password = @p0 WHERE ID = @p1", md5, GlobalData.CurrentUser.ID);
            GlobalData.License = new LIC.LicenseKeyReader("");
            List<string> meldungen = new List<string>();
            using (Forms.Login.Anmeldung anmeldung = new Forms.Login.Anmeldung(Forms.Login.Anmeldung.LoginMode.Default))
            using (ImDialog.Meldungen(meldungen))
            {
                ImDialog.Beantworten<Forms.Login.Anmeldung>(() => anmeldung.ShowDialog(), dialog =>
                {
                    System.Windows.Forms.TextBox passwort = (System.Windows.Forms.TextBox)dialog.Controls.Find("txtPasswort", true).Single();
                    System.Windows.Forms.Button knopf = (System.Windows.Forms.Button)dialog.Controls.Find("btnAnmelden", true).Single();
                    Assert.True(knopf.Enabled);
                    dialog.Controls.Find("txtBenutzername", true).Single().Text = GlobalData.CurrentUser.LoginAccount;
                    passwort.Text = "falsch";
                    knopf.PerformClick();
                    Assert.Contains(meldungen, m => m.Contains("Fehlerhafte Anmeldeinformationen"));
                    Assert.Equal("", passwort.Text);
                    Assert.True(dialog.Visible);

                    meldungen.Clear();
                    passwort.Text = "geheim";
                    knopf.PerformClick();
                    Assert.DoesNotContain(meldungen, m => m.Contains("Fehlerhafte Anmeldeinformationen"));
                    Assert.Equal("", passwort.Text);
                    dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                });
            }
        }

        /// <summary>
        /// An autologin of this Windows account that fails (here at the licence's user count): what the user
        /// then types is a password again, so the stored hash typed into the box is refused.
        /// </summary>
        [Fact]
        public void Anmeldung_AfterAFailedAutologin_RefusesTheStoredHash()
        {
            anmelden();
            string md5 = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("geheim"))).Replace("-", "");
            string konto = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            wert("UPDATE TBL_BENUTZER SET NTAccount = NULL WHERE NTAccount = @p0", konto);
            wert("UPDATE TBL_BENUTZER SET Password = @p0, NTAccount = @p1, Autologin = 1 WHERE ID = @p2", md5, konto, GlobalData.CurrentUser.ID);
            GlobalData.License = new LIC.LicenseKeyReader("");
            List<string> meldungen = new List<string>();
            using (Forms.Login.Anmeldung anmeldung = new Forms.Login.Anmeldung(Forms.Login.Anmeldung.LoginMode.Default))
            using (ImDialog.Meldungen(meldungen))
            {
                ImDialog.Beantworten<Forms.Login.Anmeldung>(() => anmeldung.ShowDialog(), dialog =>
                {
                    Assert.DoesNotContain(meldungen, m => m.Contains("Fehlerhafte Anmeldeinformationen"));
                    dialog.Controls.Find("txtBenutzername", true).Single().Text = GlobalData.CurrentUser.LoginAccount;
                    dialog.Controls.Find("txtPasswort", true).Single().Text = md5;
                    ((System.Windows.Forms.Button)dialog.Controls.Find("btnAnmelden", true).Single()).PerformClick();
                    Assert.Contains(meldungen, m => m.Contains("Fehlerhafte Anmeldeinformationen"));
                    dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                });
            }
            wert("UPDATE TBL_BENUTZER SET NTAccount = NULL, Autologin = 0 WHERE ID = @p0", GlobalData.CurrentUser.ID);
        }

        [Fact]
        public void Overview_AssetDeletedBeforeAnyLoad_IsIgnored()
        {
            anmelden();
            GlobalData.License = new LIC.LicenseKeyReader("");
            // the overview made, as the main form makes it, and told of a deleted asset before it has
            // read any (not disposed: that needs its Load to have run)
            Forms.Overview.Overview overview = new Forms.Overview.Overview(CTR.VirtualTreeBuilderInventar.Sicht.Inventar);
            overview.Inventardeleted(1);
        }

        [Fact]
        public void Main_OpensStartPageAndInventoryOverview()
        {
            anmelden();
            // An item at a location, of a department and product group, which the user's group may open.
            string n = "S" + DateTime.Now.Ticks;
            int standort = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, n);
            int abteilung = wert("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_ABTEILUNGEN')", n);
            int warengruppe = wert("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", n);
            int status = wert("INSERT INTO TBL_STATUS (Status, CodeFlag) VALUES (@p0, @p0); SELECT IDENT_CURRENT('TBL_STATUS')", n);
            int inventar = wert("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID, Status) VALUES (@p0, 'Tragkraftspritze', @p1, @p2, @p3); SELECT IDENT_CURRENT('TBL_INVENTAR')",
                n, abteilung, warengruppe, status);
            wert("INSERT INTO TBL_INVENTAR_STANDORTE (InventarID, StandortID, Menge) VALUES (@p0, @p1, 1)", inventar, standort);
            int gruppe = wert("INSERT INTO TBL_GRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_GRUPPEN')", n);
            wert("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1)", GlobalData.CurrentUser.ID, gruppe);
            object[,] rechte = { { "ZenraVo.BLL.Standort", "open", standort }, { "ZenraVo.BLL.Abteilung", "open", abteilung },
                { "ZenraVo.BLL.Warengruppe", "open", warengruppe }, { "Feld", "read", "fldInventarnummer" }, { "Feld", "read", "fldBezeichnung" }, { "Function", "open", "ME_OpenInInventar" } };
            for (int i = 0; i < rechte.GetLength(0); i++)
                wert("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (@p0, @p1)", gruppe,
                    wert("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) VALUES ((SELECT ID FROM TBL_RECHTETYPEN WHERE CodeKey = @p0), (SELECT ID FROM TBL_RECHTE WHERE CodeKey = @p1), @p2); SELECT IDENT_CURRENT('TBL_BERECHTIGUNGEN')",
                        rechte[i, 0], rechte[i, 1], rechte[i, 2].ToString()));
            // and a member of the start rows' group 'Administratoren'
            wert("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, (SELECT ID FROM TBL_GRUPPEN WHERE Name = 'Administratoren'))", GlobalData.CurrentUser.ID);
            GlobalData.SetUserRights();
            // as on a new start, the cached master data (other tests may have read it) is read again
            GlobalData.refreshStandorte(true);
            GlobalData.refreshAbteilungen(true);
            GlobalData.refreshWarengruppen(true);
            // The reader refuses every key; the start page only takes the (empty) plugin list of it.
            GlobalData.License = new LIC.LicenseKeyReader("");
            List<object> lizenz = new List<object> { new LIC.Plugin("HuDIvInventar", "1.0"), new LIC.Plugin("QuaviFen", "1.0"), new LIC.Plugin("ZenleLix", "1.0") };
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
            foreach (string plugin in new[] { "ElnoNoIvCTRQuaviFen.dll", "ElnoNoIvCTRZenleLix.dll" })
                if (GlobalData.Plugins.AvailablePlugins.Find(Path.Combine(plugins, plugin)) == null) GlobalData.Plugins.AddPlugin(Path.Combine(plugins, plugin), lizenz);
            GlobalData.refreshInventarStatus();

            // Mono's WinForms context posts to the thread that first made one (an earlier test's, maybe
            // gone): the overview's background search reports back on a pool thread and Invokes the tree.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            Forms.Main.Main main = new AngemeldetesMain();
            try
            {
                main.Show();
                main.newIntro();
                main.newInventarOverview();
                Forms.Overview.Overview overview = main.dockPanelMain.Contents.OfType<Forms.Overview.Overview>().Single();
                Infralution.Controls.VirtualTree.VirtualTree tree = overview.Controls.Find("virtualTree1", true).OfType<Infralution.Controls.VirtualTree.VirtualTree>().Single();
                // The overview reads its rows in the background; the screenshot shows them in the window.
                DateTime bis = DateTime.Now.AddSeconds(30);
                while ((tree.RootRow == null || tree.RootRow.NumChildren == 0) && DateTime.Now < bis) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                for (int i = 0; i < 20; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Rectangle sichtbar = Rectangle.Intersect(main.Bounds, System.Windows.Forms.Screen.PrimaryScreen.Bounds);
                using (Bitmap bild = new Bitmap(sichtbar.Width, sichtbar.Height))
                {
                    using (Graphics g = Graphics.FromImage(bild)) g.CopyFromScreen(sichtbar.Location, Point.Empty, sichtbar.Size);
                    bild.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Main.png"));
                }

                Assert.Contains(main.dockPanelMain.Contents, c => c is Forms.Main.Intro3);
                Assert.True(main.isPluginLoaded("QuaviFen"));
                Assert.Equal(n, ((DataRow)tree.RootRow.ChildItems[0])["Inventarnummer"]);
                // a plugin's inventory action, which the user may open, is in the overview's context menu
                Assert.NotNull(tree.ContextMenuStrip.Items["ME_OpenInInventar"]);
                // the menu Verwaltung, which the login shows with this right
                Assert.True(GlobalData.UserRights.hasObjectRight("Function", "open", "showAdministration"));
            }
            finally
            {
                main.Close();
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = true;
                // the wait window now belongs to this test's thread: later tests get a new one
                GlobalData.frmWait = new CTR.frmWait();
            }
        }

        /// <summary>
        /// The mass-entry wizard (new items of the overview), numbers typed by hand: one item with
        /// a number that is taken and has a separator after its letters. Saving would count it up,
        /// which that form does not allow, so the numbers page refuses it as it does for several.
        /// </summary>
        [Fact]
        public void Massenerfassung_OneTakenNumberWithASeparator_IsRefusedOnTheNumbersPage()
        {
            anmelden();
            string nummer = "FW" + DateTime.Now.Ticks % 100000 + "/1";
            wert("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES (@p0, 'Schlauch'); SELECT 0", nummer);
            bool automatisch = GlobalData.AutomatischeInventarnummernvergabe;
            GlobalData.AutomatischeInventarnummernvergabe = false;
            try
            {
                using (Forms.InventarMassenerfassung.Wizard.MassenerfassungWiz wizard = new Forms.InventarMassenerfassung.Wizard.MassenerfassungWiz())
                {
                    wizard.Show();
                    // the wizard's Next button, in its button bar
                    System.Windows.Forms.Button weiter = wizard.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => c.Controls.OfType<System.Windows.Forms.Button>()).Single(b => b.Text == "Weiter >");
                    // the number typed on the first page (count 1), then Next
                    wizard.Pages[0].Controls.Find("feldInventarnummer", true).Single().Controls.Find("txtData", true).Single().Text = nummer;
                    weiter.PerformClick();
                    Assert.IsType<Forms.InventarMassenerfassung.Wizard.Inventarnummern>(wizard.Pages[wizard.GetActiveIndex()]);
                    System.Windows.Forms.ListView liste = (System.Windows.Forms.ListView)wizard.Pages[1].Controls.Find("lvInventarnummern", true).Single();
                    Assert.Contains(liste.Items.Cast<System.Windows.Forms.ListViewItem>(), i => i.Text.StartsWith("Abbruch beim Erstellen der Inventarnummern"));
                    Assert.False(weiter.Enabled);
                }
            }
            finally
            {
                GlobalData.AutomatischeInventarnummernvergabe = automatisch;
            }
        }
    }
}
