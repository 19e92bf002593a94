/*
 * Tests a second plugin, loaded through PluginServices with a licence object, and reaches its
 * forms, static methods and enum by reflection on the plugin's assembly, because the tests know it
 * only as IPlugin. anmelden() inserts a new user, logs them in through GlobalData and loads the
 * plugin; every test calls it first. One test fills in and saves the task dialog, then checks the
 * stored row, the admin list and a reopened dialog. Others call the mail preview's HTML builder
 * and the predefined mails' loadData methods on seeded rows, or run the query analysis. A UI timer
 * answers the modal picker while a click waits in it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 010 ZenraZo, "Automation", as the program joins it: a logged-in user, PluginServices loads the
    /// plugin from bin/Plugins with a licence that lists it; then the admin area its Verwaltung.xml
    /// names (the task list), the task dialog with its recipient picker, and the mail preview.
    /// Nothing here sends mail. Needs the database stand-in.
    /// </summary>
    public class ZenraZoTests
    {
        /// <summary>
        /// Used only while GlobalData.DB is still null; a connection another test class has set is
        /// kept.
        /// </summary>
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        /// <summary>
        /// Taken once from the clock's ticks for the whole run; every login and name built here
        /// starts with it.
        /// </summary>
        private static readonly string Kennung = "T" + DateTime.Now.Ticks;

        /// <summary>
        /// Opens the shared connection on first use and returns its data access object.
        /// </summary>
        private static DataAccessSQLClient dal
        {
            get
            {
                if (GlobalData.DB == null) GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
                return GlobalData.DB.DAL;
            }
        }

        private static DataAccessParameterCollection parameter(params object[] werte)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < werte.Length; i++)
                p.Add("@p" + i, werte[i], werte[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            return p;
        }

        /// <summary>The login's user, then the plugin loaded with a licence that lists it; returns the user's ID.</summary>
        private static int anmelden(out IPlugin plugin)
        {
            // A hyphen-free GUID after Kennung keeps logins unique within a run, where Kennung
            // alone would repeat.
            string login = Kennung + Guid.NewGuid().ToString("N");
            // @p0 appears twice; the single parameter fills both the login and the surname.
            dal.sendStatement("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password, Aktiv) VALUES (@p0, 'Erika', @p0, '', 1)", parameter(login));
            // The key is read back by login, which the GUID makes unique.
            int benutzer = int.Parse(dal.getScalar("SELECT ID FROM TBL_BENUTZER WHERE LoginAccount = @p0", parameter(login)));
            // The login is passed as the surname too; the recipient assertions build their
            // expected text from it.
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", login, login, null, false, null, 0);
            GlobalData.SetUserRights();

            PluginServices services = new PluginServices();
            // GetFullPath resolves the two parent steps into a plain directory.
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
            services.AddPlugin(Path.Combine(bin, "Plugins", "ElnoNoIvCTRZenraZo.dll"), new List<object> { new LIC.Plugin("ZenraZo", "1.0") });
            // Single throws unless exactly one loaded plugin has this CodeKey, so a missing or
            // doubled load fails here.
            plugin = services.AvailablePlugins.Cast<Types.AvailablePlugin>().Select(p => p.Instance).Single(p => p.CodeKey == "ZenraZo");
            return benutzer;
        }

        /// <summary>
        /// Lazy pre-order walk over all descendants; the starting control itself is not yielded.
        /// </summary>
        private static IEnumerable<Control> alle(Control c)
        {
            foreach (Control k in c.Controls) { yield return k; foreach (Control e in alle(k)) yield return e; }
        }

        private static T feld<T>(Control form, string name) where T : Control
        {
            // First throws when no descendant has the name, and the cast throws when the control
            // is of another type.
            return (T)alle(form).First(c => c.Name == name);
        }

        /// <summary>The task dialog, new (Formtyp 0) or for a stored task (Formtyp 1).</summary>
        private static Form dialog(IPlugin plugin, string id)
        {
            // The dialog class and the Formtyp enum exist only in the plugin assembly, so they are
            // fetched by name; Global+Formtyp is the syntax for a nested type.
            Assembly a = plugin.GetType().Assembly;
            // A null id gives enum value 0 for a new task, any other id gives value 1 for editing.
            object typ = Enum.ToObject(a.GetType("ZenraZo.Global+Formtyp"), id == null ? 0 : 1);
            // The constructor receives the id string and the enum value in that order.
            return (Form)Activator.CreateInstance(a.GetType("ZenraZo.Controls.StatementNeuBearbeiten"), id, typ);
        }

        [Fact]
        public void TaskDialog_SavesATaskWithPickedRecipient_ListShowsIt_AndEditingRestoresIt()
        {
            IPlugin plugin;
            int benutzer = anmelden(out plugin);

            using (Form frm = dialog(plugin, null))
            {
                frm.Show();
                // The task name is Kennung; the stored row is found by it after saving.
                feld<TextBox>(frm, "txtName").Text = Kennung;
                feld<TextBox>(frm, "txtBetreff").Text = "Betreff";
                // Set through Control.Text, whatever type the editor has.
                feld<Control>(frm, "teditDatenabfrage").Text = "SELECT 1 AS Eins";
                feld<RadioButton>(frm, "rbMittwoch").Checked = true;
                // Hour 8 and minute 5 are stored without padding, giving MITTWOCH 8:5 below.
                feld<NumericUpDown>(frm, "numStunde").Value = 8;
                feld<NumericUpDown>(frm, "numMinute").Value = 5;

                // The recipient picker is modal: a timer ticks the user's box and confirms, as a user would.
                Timer antwort = new Timer { Interval = 200 };
                // Until the picker opens, each tick returns at once; then the timer stops itself
                // so it acts only once.
                antwort.Tick += delegate
                {
                    Form picker = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "BenutzerAuswaehlen");
                    if (picker == null) return;
                    antwort.Stop();
                    // Each list item's Tag holds a user ID as a string; the test user's item is
                    // the one checked.
                    feld<ListView>(picker, "lvBenutzer").Items.Cast<ListViewItem>().First(i => (string)i.Tag == benutzer.ToString()).Checked = true;
                    feld<Button>(picker, "btnOK").PerformClick();
                };
                antwort.Start();
                // The click blocks in the modal picker until the timer presses OK.
                feld<Button>(frm, "btnSelectEmpfaenger").PerformClick();
                // Expected: first name, space, surname (here the login), then "; ".
                Assert.Equal("Erika " + GlobalData.CurrentUser.Nachname + "; ", feld<TextBox>(frm, "txtEmpfaenger").Text);

                // OK saves the task and sets DialogResult to OK.
                feld<Button>(frm, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }

            // Looked up by name; exactly one row must exist.
            DataTable dt = dal.getDataTable("SELECT ID, Empfaenger, Intervall, Datenabfrage, Vordefiniert, Aktiv FROM MOD_AUTOMATION_TASKS WHERE Name = @p0", parameter(Kennung));
            Assert.Equal(1, dt.Rows.Count);
            // Recipients are stored as user IDs each followed by ";", not as the names the dialog
            // shows.
            Assert.Equal(benutzer + ";", dt.Rows[0]["Empfaenger"]);
            // Weekday in capitals, a space, then hour:minute.
            Assert.Equal("MITTWOCH 8:5", dt.Rows[0]["Intervall"]);
            Assert.Equal(false, dt.Rows[0]["Vordefiniert"]);
            string id = dt.Rows[0]["ID"].ToString();

            // The admin area the plugin's Verwaltung.xml names lists the new task as active.
            string control = plugin.verwaltungXML.DocumentElement.ChildNodes.Cast<System.Xml.XmlNode>().First(n => n is System.Xml.XmlElement).Attributes["control"].Value;
            // The first element child of the admin XML's root names the list control class; the
            // element filter skips other node kinds such as comments.
            using (Control liste = (Control)plugin.GetType().Assembly.CreateInstance(control))
            {
                // The first ListView among its descendants must hold exactly one item with the
                // task's name, and that item must be checked.
                ListViewItem eintrag = alle(liste).OfType<ListView>().First().Items.Cast<ListViewItem>().Single(i => i.Text == Kennung);
                Assert.True(eintrag.Checked);
            }

            // Opened with the stored ID and never shown, so the constructor alone has to load the
            // saved values.
            using (Form frm = dialog(plugin, id))
            {
                Assert.True(feld<RadioButton>(frm, "rbMittwoch").Checked);
                Assert.Equal(8, feld<NumericUpDown>(frm, "numStunde").Value);
                Assert.Equal(5, feld<NumericUpDown>(frm, "numMinute").Value);
                Assert.Equal("SELECT 1 AS Eins", feld<Control>(frm, "teditDatenabfrage").Text);
                // The stored user IDs are turned back into the same name text as when they were
                // picked.
                Assert.Equal("Erika " + GlobalData.CurrentUser.Nachname + "; ", feld<TextBox>(frm, "txtEmpfaenger").Text);
            }
        }

        [Fact]
        public void MailPreview_PutsTheResultAsTableIntoTheTemplate_DatesWithoutTime()
        {
            IPlugin plugin;
            anmelden(out plugin);
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            dt.Columns.Add("Faellig", typeof(DateTime));
            // The value carries a time of 14:30 so the assertions can show that the time part is
            // dropped.
            dt.Rows.Add("Leiter", new DateTime(2024, 3, 5, 14, 30, 0));

            // getHTML is private and static, so NonPublic and Static are both needed; it takes a
            // title and the result table.
            MethodInfo getHTML = plugin.GetType().Assembly.GetType("ZenraZo.Controls.StatementNeuBearbeiten").GetMethod("getHTML", BindingFlags.NonPublic | BindingFlags.Static);
            string html = (string)getHTML.Invoke(null, new object[] { Kennung, dt });

            // The title argument is placed into the page's title element.
            Assert.Contains("<title>" + Kennung + "</title>", html);
            Assert.DoesNotContain("###", html);
            // Column names become header cells aligned left and top.
            Assert.Contains("<th align='left' valign='top'>Faellig</th>", html);
            // A DateTime cell is written as a short date in the current culture; the expected text
            // is built the same way, so the test passes under any culture.
            Assert.Contains("<td align='left' valign='top'>" + new DateTime(2024, 3, 5).ToShortDateString() + "</td>", html);
            Assert.DoesNotContain("14:30", html);
        }

        /// <summary>
        /// The predefined mails "Arbeitsberichte" and "Prüfungen" as the mail preview reads them (the
        /// work reports plugin loaded beside it): a report due in 60 days is in the 90-day mail and
        /// leaves the 7-day one empty; the item's inspection comes in the mail's columns.
        /// </summary>
        [Fact]
        public void PredefinedMails_ReadTheDueReportsAndTheInspectionsOfTheUsersItems()
        {
            IPlugin plugin;
            int benutzer = anmelden(out plugin);
            // Unique per user; the M suffix keeps these rows apart from the birthday test's rows.
            string n = Kennung + "M" + benutzer;
            // Each insert returns its new key through OUTPUT INSERTED.ID, which is parsed to an
            // int.
            Func<string, object[], int> neu = (sql, werte) => int.Parse(dal.getScalar(sql, parameter(werte)));
            int abteilung = neu("INSERT INTO TBL_ABTEILUNGEN (Name) OUTPUT INSERTED.ID VALUES (@p0)", new object[] { n });
            int warengruppe = neu("INSERT INTO TBL_WARENGRUPPEN (Name) OUTPUT INSERTED.ID VALUES (@p0)", new object[] { n });
            int inventar = neu("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID) OUTPUT INSERTED.ID VALUES (@p0, 'Leiter', @p1, @p2)", new object[] { n, abteilung, warengruppe });
            int gruppe = neu("INSERT INTO TBL_GRUPPEN (Name, Aktiv) OUTPUT INSERTED.ID VALUES (@p0, 1)", new object[] { n });
            dal.sendStatement("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1)", parameter(benutzer, gruppe));
            // Open rights on the department and the product group go to the user's group;
            // refreshRights reloads them before the mails run.
            GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Abteilung", "open", abteilung.ToString(), gruppe);
            GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Warengruppe", "open", warengruppe.ToString(), gruppe);
            GlobalData.UserRights.refreshRights();
            int art = neu("INSERT INTO MOD_BUCHUNGSARTEN (Name) OUTPUT INSERTED.ID VALUES (@p0)", new object[] { n });
            // Due 60 days from now: inside the 90-day window, outside the 7-day one.
            dal.sendStatement("INSERT INTO AB_HAUPTBUCHUNGEN (BuchungsartID, InventarID, ErstelltDatum, DurchzufuehrenDatum) VALUES (@p0, @p1, GETDATE(), DATEADD(day, 60, GETDATE()))", parameter(art, inventar));
            int definition = neu("INSERT INTO TBL_PRUEFDEFINITIONEN (Beschreibung) OUTPUT INSERTED.ID VALUES (@p0)", new object[] { n });
            dal.sendStatement("INSERT INTO TBL_WARENGRUPPEN_PRUEFDEFINITIONEN (WarengruppenID, PruefDefinitionenID) VALUES (@p0, @p1)", parameter(warengruppe, definition));
            // Reset to null before the mails run; the new inspection definition was inserted just
            // above.
            ZenraVo.BLL.Global.dtPruefdefinitionen = null;

            // the work reports plugin, as a licence that lists both loads it
            GlobalData.ServiceContainer.RemoveService(typeof(HuDIvRessourceManager.Contract.IResourceManager));
            // A new resource manager is registered, and the work reports service is removed before
            // that plugin loads.
            GlobalData.ServiceContainer.AddService(typeof(HuDIvRessourceManager.Contract.IResourceManager), new Component.ResourceManagerService());
            GlobalData.ServiceContainer.RemoveService(typeof(TalviTec.Contract.IArbeitsberichte));
            PluginServices services = new PluginServices();
            // Departments and product groups are reloaded after the rights change and before the
            // plugin loads.
            services.RefreshAbteilungen(true);
            services.RefreshWarengruppen(true);
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
            // Only the loading of the work reports plugin matters; the services object is not used
            // afterwards.
            services.AddPlugin(Path.Combine(bin, "Plugins", "ElnoNoIvCTRTalviTec.dll"), new List<object> { new LIC.Plugin("TalviTec", "1.0") });

            Assembly a = plugin.GetType().Assembly;
            // Each mail class has a public static loadData that takes the day count and the user
            // ID.
            Func<string, int, DataTable> mail = (klasse, wert) => (DataTable)a.GetType("ZenraZo.BLL." + klasse).GetMethod("loadData").Invoke(null, new object[] { wert, benutzer });
            // The report falls due in 60 days, so the 7-day mail has no rows.
            Assert.Empty(mail("Arbeitsberichte", 7).Rows);
            DataTable berichte = mail("Arbeitsberichte", 90);
            // Exactly this item, since the new user sees only the seeded department and product
            // group.
            Assert.Equal(new[] { n }, berichte.Rows.Cast<DataRow>().Select(r => r["Inventarnummer"].ToString()));
            // The result must not contain the BuchungsID column.
            Assert.False(berichte.Columns.Contains("BuchungsID"));
            // Pruefungen is read with 0 as its day value.
            DataTable pruefungen = mail("Pruefungen", 0);
            // The inspection definition's description, seeded as n, appears for this item.
            Assert.Equal(n, pruefungen.Select("Inventarnummer = '" + n + "'").Single()["PruefDefinition"]);
            // Column names are sorted on both sides, so only the set of columns is compared, not
            // their order.
            Assert.Equal(new[] { "Inventarnummer", "Bezeichnung", "PruefDefinition", "PruefTermin", "PruefTerminBerechnetWarnung", "StandortBezeichnung", "Menge" }.OrderBy(c => c),
                pruefungen.Columns.Cast<DataColumn>().Select(c => c.ColumnName).OrderBy(c => c));
        }

        /// <summary>
        /// The predefined 30-day birthday mail lists a staff member of the user's department whose
        /// birthday is 20 days ahead (also when that is in the next year), with the age he turns then.
        /// </summary>
        [Fact]
        public void PredefinedMails_BirthdaysListTheBirthdayTwentyDaysAhead()
        {
            IPlugin plugin;
            int benutzer = anmelden(out plugin);
            string n = Kennung + "G" + benutzer;
            Func<string, object[], int> neu = (sql, werte) => int.Parse(dal.getScalar(sql, parameter(werte)));
            int abteilung = neu("INSERT INTO TBL_ABTEILUNGEN (Name) OUTPUT INSERTED.ID VALUES (@p0)", new object[] { n });
            int gruppe = neu("INSERT INTO TBL_GRUPPEN (Name, Aktiv) OUTPUT INSERTED.ID VALUES (@p0, 1)", new object[] { n });
            dal.sendStatement("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1)", parameter(benutzer, gruppe));
            GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Abteilung", "open", abteilung.ToString(), gruppe);
            GlobalData.UserRights.refreshRights();
            // The staff row gets a status whose CodeFlag is PERSONAL_AKTIV.
            int status = neu("INSERT INTO pTBL_STATUS (Status, CodeFlag) OUTPUT INSERTED.ID VALUES (@p0, 'PERSONAL_AKTIV')", new object[] { n });
            // Days are added before years are subtracted, so the birthday lies 20 days ahead even
            // across a year end, and the age turned on that day is exactly 30.
            DateTime geburtsdatum = DateTime.Today.AddDays(20).AddYears(-30);
            // The date is written into the statement as yyyy-MM-dd text; status and department go
            // as Int parameters.
            dal.sendStatement("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname, Geburtsdatum, Status, AbteilungsID) VALUES (@p0, 'Hans', @p0, '" + geburtsdatum.ToString("yyyy-MM-dd") + "', @p1, @p2)", parameter(n, status, abteilung));

            // The birthday mail for a 30-day window, read for this user.
            DataTable geburtstage = (DataTable)plugin.GetType().Assembly.GetType("ZenraZo.BLL.Geburtstage").GetMethod("loadData").Invoke(null, new object[] { 30, benutzer });
            DataRow hans = geburtstage.Select("Personalnummer = '" + n + "'").Single();
            // Alter is the age turned on the coming birthday.
            Assert.Equal(30, Convert.ToInt32(hans["Alter"]));
        }

        [Fact]
        public void Analyse_ReportsAnErrorForBrokenSqlAndForAnEmptyQuery()
        {
            IPlugin plugin;
            anmelden(out plugin);
            using (Form frm = dialog(plugin, null))
            {
                frm.Show();
                Control abfrage = feld<Control>(frm, "teditDatenabfrage");
                TextBox ergebnis = feld<TextBox>(frm, "txtErgebnisDatenabfrage");
                Button analyse = feld<Button>(frm, "btnAnalyseDatenabfrage");

                // The query editor starts empty, so the first analysis has to report an error.
                analyse.PerformClick();
                Assert.StartsWith("Fehler", ergebnis.Text);

                // Broken SQL has to give a result text that begins with "Fehler: ".
                abfrage.Text = "SELECT FROM WHERE";
                analyse.PerformClick();
                Assert.StartsWith("Fehler: ", ergebnis.Text);

                // A valid query against an existing table has to report success.
                abfrage.Text = "SELECT ID FROM TBL_BENUTZER";
                analyse.PerformClick();
                Assert.StartsWith("Erfolg", ergebnis.Text);
            }
        }
    }
}
