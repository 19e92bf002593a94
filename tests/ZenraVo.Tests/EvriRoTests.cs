/*
 * Drives the personnel plugin the way the host program does. The user logs in against SQL Server,
 * the plugin assembly is loaded and licensed from bin/Plugins, and its forms and controls are
 * built by reflection from that same assembly. The tests then fill private fields, call private
 * handlers and read private views and lists back to compare with rows read straight from the
 * tables. Every test starts with Plugin() or anmelden(), which overwrite the shared static
 * GlobalData state (database, culture, current user, services). Rows are inserted with SQL text
 * that carries the suffix t, so assertions can pick out only this test's rows even when earlier
 * runs left theirs in the tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.Component;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 032/033 EvriRo, the personnel plugin, as the program joins it: PluginServices loads the
    /// licensed plugin (CodeKey TorvaTra) from bin/Plugins and registers its IPersonal service; a
    /// logged-in user opens the overview, the details of a person, and the admin screens (control
    /// made by reflection, setDAL, as the host's Verwaltung does). Needs the database stand-in.
    /// </summary>
    public class EvriRoTests
    {
        /// <summary>
        /// One connection string serves both the DB object and GlobalData.DatabaseServer in
        /// anmelden, so the tests need a SQL Server reachable with exactly these settings.
        /// </summary>
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        /// <summary>
        /// Normalizes the two ".." steps above the test's base folder once, at type load. Plugin()
        /// later switches Environment.CurrentDirectory, and the plugin path built from Bin does not
        /// depend on that switch.
        /// </summary>
        static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
        /// <summary>
        /// The tick count is cut from index 8 on, so an 18-digit tick count leaves its last 10
        /// digits. xUnit builds a new class instance for each test, so each test gets its own
        /// suffix for the numbers and names it inserts.
        /// </summary>
        readonly string t = DateTime.Now.Ticks.ToString().Substring(8);

        /// <summary>
        /// Reads GlobalData.DB on every use, so it always follows the DB object that the last
        /// anmelden call installed.
        /// </summary>
        static DataAccessSQLClient dal { get { return GlobalData.DB.DAL; } }
        /// <summary>
        /// Returns the first column of the first row as an int. It serves for SELECT ID lookups,
        /// for COUNT(*), and for INSERT ... OUTPUT INSERTED.ID, which hands back the new key in the
        /// same statement.
        /// </summary>
        static int id(string s) { return Convert.ToInt32(dal.getScalar(s, new DataAccessParameterCollection())); }
        /// <summary>
        /// Runs a statement with no result. Values are concatenated into the SQL text, and the
        /// parameter collection stays empty.
        /// </summary>
        static void sql(string s) { dal.sendStatement(s, new DataAccessParameterCollection()); }
        /// <summary>
        /// Reads a non-public instance field by name from the object's runtime type. Private fields
        /// declared only on a base class are not found this way, and a missing name ends in a
        /// NullReferenceException at GetValue.
        /// </summary>
        static object Privat(object o, string name) { return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }
        static object Aufruf(object o, string name, params object[] args)
        {
            // Finds a public or non-public instance method by name alone, so an overloaded name
            // throws AmbiguousMatchException. Exceptions thrown by the target arrive wrapped in
            // TargetInvocationException, and results such as save's bool come back boxed.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>The login's work (as StartTests).</summary>
        static void anmelden()
        {
            // The same DB object goes into both DBServer and DB. It is installed before Feldformat
            // and RefreshGlobalDBSettings, which both read from GlobalData.DB.DAL.
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
            GlobalData.DatabaseServer = Verbindung;
            // The program-wide culture; the thread's culture is left alone here. The course-list
            // tests set that one separately.
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            GlobalData.Feldformat = new Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            GlobalData.RefreshGlobalDBSettings();
            ZenraVo.CTR.Sprache.clsGlobaleSprache.DAL = GlobalData.DB.DAL;
            // The full tick count makes each login name unique, even across tests in one run.
            string login = "evri" + DateTime.Now.Ticks;
            // Inserts an account with an empty password; the login screen is never shown.
            sql("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES ('" + login + "', 'Erika', 'Muster', '')");
            // The new row's ID is read back by its unique login so the Benutzer object points at
            // the row just inserted.
            GlobalData.CurrentUser = new Benutzer(id("SELECT ID FROM TBL_BENUTZER WHERE LoginAccount = '" + login + "'"), "Erika", "Muster", login, null, false, null, 0);
            // Runs only after CurrentUser holds the new account. The document tests later grant
            // object rights through GlobalData.UserRights to groups of this user.
            GlobalData.SetUserRights();
        }

        /// <summary>Login and the plugin loaded and licensed as PluginServices does.</summary>
        static IPlugin Plugin()
        {
            // Every plugin test starts from a fresh login, so the user and database of an earlier
            // test don't carry over.
            anmelden();
            // Initialize reads the plugin's settings file from the working folder (the program's is bin/).
            string cwd = Environment.CurrentDirectory, ordner = Path.Combine(Path.GetTempPath(), "evriro" + DateTime.Now.Ticks);
            Directory.CreateDirectory(ordner);
            // The settings file is named after the plugin DLL plus ".config" and sets RightCodeKey
            // to ZenraVo.BLL.Abteilung. It has to exist in the folder that is current while
            // AddPlugin runs.
            File.WriteAllText(Path.Combine(ordner, "ElnoNoIvCTRTorvaTra.dll.config"),
                "<configuration><appSettings><add key=\"RightCodeKey\" value=\"ZenraVo.BLL.Abteilung\" /></appSettings></configuration>");
            // the main form's services, then the plugin with the master data as after the login
            foreach (Type typ in new[] { typeof(ElnoNoIvContent.Contract.IContentManager), typeof(ElnoNoIvLOG.Contract.ILogService), typeof(HuDIvRessourceManager.Contract.IResourceManager) })
                GlobalData.ServiceContainer.RemoveService(typ);
            // The service container is shared static state. Removing IPersonal first means the
            // service found afterwards is the one registered by this load, not one left behind by
            // an earlier test.
            GlobalData.ServiceContainer.RemoveService(typeof(EvriRo.Contract.IPersonal));
            // Built only for its effect on shared state; the instance itself isn't kept here.
            new Forms.Main.Main();
            PluginServices services = new PluginServices();
            // Departments are loaded before the plugin, as they would be after a real login.
            services.RefreshAbteilungen(true);
            // The working folder is switched only for the length of AddPlugin, and the finally
            // block restores it even if loading throws.
            Environment.CurrentDirectory = ordner;
            // The license list holds a single LIC.Plugin entry whose code key, TorvaTra, matches
            // the instance looked up below.
            try { services.AddPlugin(Path.Combine(Bin, "Plugins", "ElnoNoIvCTRTorvaTra.dll"), new List<object> { new LIC.Plugin("TorvaTra", "1.0") }); }
            finally { Environment.CurrentDirectory = cwd; }
            // Single throws unless exactly one loaded plugin reports CodeKey TorvaTra. Each call
            // builds a new PluginServices, so only this load's plugins are searched.
            return services.AvailablePlugins.Cast<Types.AvailablePlugin>().Single(p => p.Instance.CodeKey == "TorvaTra").Instance;
        }

        /// <summary>
        /// Plugin forms and controls are resolved by name from the assembly the loaded instance
        /// came from. That way they are the same types the running plugin uses, rather than a
        /// second copy of the assembly.
        /// </summary>
        static Assembly Assembly(IPlugin p) { return p.GetType().Assembly; }

        /// <summary>A Details form of the plugin (new person when pPersonal is null), its fields filled in.</summary>
        static Form Details(IPlugin plugin, Personal pPersonal, string nummer, string nachname)
        {
            // With throwOnError set to true, a misspelled type name fails at once with
            // TypeLoadException instead of returning null.
            Type typ = Assembly(plugin).GetType("EvriRo.Forms.Details", true);
            // The nested Status enum is parsed by name: a null person gives Neuanlage_Personal,
            // any other gives Standard. The constructor takes the person first, then the status.
            Form f = (Form)Activator.CreateInstance(typ, pPersonal, Enum.Parse(typ.GetNestedType("Status"), pPersonal == null ? "Neuanlage_Personal" : "Standard"));
            ((TextBox)Privat(f, "txtPersonalnummer")).Text = nummer;
            ((TextBox)Privat(f, "txtVorname")).Text = "Paul";
            ((TextBox)Privat(f, "txtNachname")).Text = nachname;
            // The form is returned without being shown; the callers decide whether it needs a
            // handle.
            return f;
        }

        [Fact]
        public void Plugin_laedt_und_Uebersicht_zeigt_das_Personal()
        {
            // Loading the plugin registers its services, so the assertions on its name and on
            // IPersonal below can run.
            IPlugin plugin = Plugin();
            // The last name carries t, so the search below can match only this row.
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES ('P" + t + "', 'Paula', 'Pracht" + t + "')");
            Assert.Equal("Personal", plugin.PluginName);
            // IPersonal was removed in Plugin() before loading, so a non-null result shows the
            // plugin load registered it again.
            Assert.NotNull(GlobalData.ServiceContainer.GetService(typeof(EvriRo.Contract.IPersonal)));

            Form form = plugin.Form;
            // Shown so that its child controls are created before they are searched and filled.
            form.Show();
            try
            {
                // Controls.Find with true searches every nested level; the [0] index throws if the
                // box is missing.
                TextBox suche = (TextBox)form.Controls.Find("txtSearch", true)[0];
                suche.Text = "Pracht" + t;
                // Calls the fill with the search text, 1, a sort column and a direction, just as
                // the form would pass them.
                Aufruf(form, "fillListViewPersonal", suche.Text, 1, "Personalnummer", "ASC");
                // The form's DataView after the fill; each row of it is a DataRowView of the
                // person list.
                DataView liste = (DataView)Privat(form, "viewPersonal");
                // Assert.Single with a predicate fails on zero matches or on more than one, so the
                // person must be listed exactly once.
                Assert.Single(liste.Cast<DataRowView>(), r => r["Personalnummer"].ToString() == "P" + t);
            }
            finally { form.Close(); }
        }

        /// <summary>The overview's lists "Lehrgänge / Qualifikationen" and "Altersstruktur" close their wait window.</summary>
        [Fact]
        public void Listen_schliessen_ihr_Wartefenster()
        {
            // Only the overview form is needed here; no person data is inserted.
            IPlugin plugin = Plugin();
            Form form = plugin.Form;
            form.Show();
            try
            {
                // Both menu entries are reached through their private fields by the names the form
                // gives them.
                foreach (string liste in new[] { "listeLehrgängeQualifikationenToolStripMenuItem", "listeAltersstrukturToolStripMenuItem" })
                {
                    ((ToolStripMenuItem)Privat(form, liste)).PerformClick();
                    // Checked after each click, so either list leaving a visible wait window
                    // behind fails the loop on that entry.
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmWait && f.Visible);
                }
            }
            finally { form.Close(); }
        }

        /// <summary>A server report that can't be opened (the report server set as a bare name, not an address): the error is shown and the wait window closes.</summary>
        [Fact]
        public void Serverbericht_mit_Fehler_schliesst_sein_Wartefenster()
        {
            IPlugin plugin = Plugin();
            Form form = plugin.Form;
            form.Show();
            // The report server name is shared static state, so it is saved here and restored in
            // the finally block.
            string server = GlobalData.ReportServername;
            // A bare name in place of an address, so the report cannot be opened and the error
            // path runs.
            GlobalData.ReportServername = "berichte";
            List<string> meldungen = new List<string>();
            try
            {
                // a button of Berichte ▸ Serverberichte, as the overview builds it for a report of the server
                ToolStripButton bericht = new ToolStripButton { Tag = "Personal.Personalübersicht.Liste" + t };
                // While the using scope is open, message boxes are collected into meldungen
                // instead of being shown, so the test never blocks on a box.
                using (ImDialog.Meldungen(meldungen)) Aufruf(form, "ServerReportBtn_Click", bericht, EventArgs.Empty);
                // At least one message shows the error was reported, not swallowed.
                Assert.NotEmpty(meldungen);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmWait && f.Visible);
            }
            finally { GlobalData.ReportServername = server; form.Close(); }
        }

        /// <summary>A local report of the overview's type, the user without the report server's plugin: Berichte stays shown, also when opened, and offers the report.</summary>
        [Fact]
        public void Lokaler_Bericht_bleibt_ohne_Serverberichte_erreichbar()
        {
            IPlugin plugin = Plugin();
            // The report dataset's TYP matches the overview's type, so the overview offers it as a
            // local report.
            sql("INSERT INTO MOD_BERICHTE_DATASETS (NAME, TYP, BESCHREIBUNG) VALUES ('Liste" + t + "', 'Personalübersicht', '')");
            Form form = plugin.Form;
            try
            {
                form.Show();
                // tsBTnBerichte is a private field of the overview, reached by reflection.
                ToolStripDropDownButton berichte = (ToolStripDropDownButton)Privat(form, "tsBTnBerichte");
                // Available reads true only while the item is set visible and the form is shown,
                // hence the check after Show.
                Assert.True(berichte.Available);
                // Calls the opening handler directly, just as opening the drop-down would. The
                // next assertion checks that the handler does not hide the button.
                Aufruf(form, "tsBTnBerichte_DropDownOpening", berichte, EventArgs.Empty);
                Assert.True(berichte.Available);
                // Exactly one submenu named "LL Berichte" must exist; it holds the local reports.
                ToolStripMenuItem lokal = berichte.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "LL Berichte");
                Assert.Contains(lokal.DropDownItems.Cast<ToolStripItem>(), i => i.Text == "Liste" + t);
            }
            finally { form.Close(); sql("DELETE FROM MOD_BERICHTE_DATASETS WHERE NAME = 'Liste" + t + "'"); }
        }

        [Fact]
        public void Neues_Personal_speichern_und_aendern()
        {
            IPlugin plugin = Plugin();
            // With a null person, Details builds a form for a new person.
            Form neu = Details(plugin, null, "N" + t, "Neu" + t);
            // save returns a bool, unboxed here; true means the person was stored.
            Assert.True((bool)Aufruf(neu, "save"));
            // Personal is a public property of the form, read back after the save to get the new
            // ID.
            Personal p = (Personal)neu.GetType().GetProperty("Personal").GetValue(neu);
            // After saving, the form's name becomes "Personal#" plus the new ID, so ID 57 gives
            // "Personal#57".
            Assert.Equal("Personal#" + p.ID, neu.Name);
            // Read straight from the table, so the check does not rely on the form's own state.
            Assert.Equal("Neu" + t, dal.getScalar("SELECT Nachname FROM TBL_PERSONAL WHERE Personalnummer = 'N" + t + "'", new DataAccessParameterCollection()));
            // After the first save the person's tabs are there.
            Assert.True(((TabControl)Privat(neu, "tabControl1")).TabPages.Count > 0);

            // A second form on the stored person keeps the same number but changes the last name.
            // Saving must accept a number that belongs to this very person.
            Form alt = Details(plugin, new PersonalDB(dal).GetPersonal(p.ID), "N" + t, "Geaendert" + t);
            Assert.True((bool)Aufruf(alt, "save"));
            // Looked up by ID, so the changed name must sit on the same row rather than on a new
            // one.
            Assert.Equal("Geaendert" + t, dal.getScalar("SELECT Nachname FROM TBL_PERSONAL WHERE ID = " + p.ID, new DataAccessParameterCollection()));
        }

        [Fact]
        public void Vergebene_Personalnummer_wird_nicht_gespeichert()
        {
            IPlugin plugin = Plugin();
            // The number D+t is now in use by another person.
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Nachname) VALUES ('D" + t + "', 'Erster')");
            Form f = Details(plugin, null, "D" + t, "Zweiter" + t);
            // save refuses the duplicate number and returns false.
            Assert.False((bool)Aufruf(f, "save"));
            // No row with the second last name may exist, so nothing was written despite the
            // refusal.
            Assert.Equal(0, id("SELECT COUNT(*) FROM TBL_PERSONAL WHERE Nachname = 'Zweiter" + t + "'"));
        }

        [Fact]
        public void Maskenfeld_aendern_steht_in_der_Historie()
        {
            // No plugin is needed; PersonalDB from the BLL is called directly.
            anmelden();
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Nachname) VALUES ('H" + t + "', 'Hist')");
            // A custom field definition whose Bezeichnung carries t; the history search below
            // looks for that label.
            sql("INSERT INTO TBL_FELDDEFINITIONEN (Name, Bezeichnung) VALUES ('F" + t + "', 'Schuh" + t + "')");
            int p = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = 'H" + t + "'"), f = id("SELECT ID FROM TBL_FELDDEFINITIONEN WHERE Name = 'F" + t + "'");
            PersonalDB db = new PersonalDB(dal);
            // The value is first added, then changed, so the history should hold an insert and an
            // update entry.
            db.addPersonal_Daten(p, f, "42", GlobalData.CurrentUser.ID);
            db.updatePersonal_Daten(p, f, "43", GlobalData.CurrentUser.ID);
            Assert.True(db.existsPersonalFeld(p, f));
            // The history is limited to today's date range and to the field's label, so only this
            // test's entries come back.
            DataTable h = db.getPersonalHistorie_mitDatum_UndSuchfeld(p, DateTime.Today, DateTime.Today, "Schuh" + t);
            // Each row becomes Aktion:NeuerWert and the list is sorted, so row order does not
            // matter. The expected list is "I:42" then "U:43".
            Assert.Equal(new[] { "I:42", "U:43" }, h.Rows.Cast<DataRow>().Select(r => r["Aktion"] + ":" + r["NeuerWert"]).OrderBy(x => x));
            // After the delete, existsPersonalFeld must report that the field no longer exists for
            // the person.
            db.deletePersonal_Daten(p, f, GlobalData.CurrentUser.ID);
            Assert.False(db.existsPersonalFeld(p, f));
        }

        /// <summary>The "Historie" tab lists a course whose date was changed to none.</summary>
        [Fact]
        public void Historie_zeigt_einen_Lehrgang_ohne_neues_Datum()
        {
            IPlugin plugin = Plugin();
            // OUTPUT INSERTED.ID returns the new person's key in the same statement.
            int p = id("INSERT INTO TBL_PERSONAL (Personalnummer, Nachname) OUTPUT INSERTED.ID VALUES ('HL" + t + "', 'Hist')");
            // Writes a history entry for a change of the Datum field with a null new value, which
            // is the case under test.
            new PersonalDB(dal).updateLehrgang_OnPersonal_Historie("Funk" + t, p, "Erika", "Datum", null);
            // The history control is built with no constructor arguments and is filled only by
            // refresh_View.
            Control c = (Control)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Forms.P_Details.PersonalHistorie", true));
            // refresh_View is public, so GetMethod needs no binding flags here.
            c.GetType().GetMethod("refresh_View").Invoke(c, new object[] { new PersonalDB(dal).GetPersonal(p) });
            // Single fails unless exactly one history line is listed.
            ListViewItem i = ((ListView)Privat(c, "listView1")).Items.Cast<ListViewItem>().Single();
            // The third column holds the text of the change.
            Assert.Equal("Der Lehrgang 'Funk" + t + "' wurde verändert.", i.SubItems[2].Text);
        }

        [Fact]
        public void Neue_Feuerwehr_steht_in_der_Dienstzeiten_Verwaltung()
        {
            IPlugin plugin = Plugin();
            Type typ = Assembly(plugin).GetType("EvriRo.Verwaltung.Feuerwehr", true);
            // Status Neu, no existing record and the data access object are passed to the dialog's
            // constructor.
            Form f = (Form)Activator.CreateInstance(typ, Enum.Parse(typ.GetNestedType("Status"), "Neu"), null, dal);
            ((HuDatenfeldDyn)Privat(f, "huDatenfeldDynBezeichnung")).Wert = "FW " + t;
            // The click handler is called with a null sender; only the dialog's own fields are
            // used.
            Aufruf(f, "btnAktion_Click", null, EventArgs.Empty);
            // The handler sets DialogResult to OK once the save succeeds.
            Assert.Equal(DialogResult.OK, f.DialogResult);

            // Created as the admin window creates its areas: first the control, then setDAL, then
            // the fill.
            UserControl v = (UserControl)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Verwaltung.vDienstzeiten", true));
            Aufruf(v, "setDAL", dal);
            // An empty filter string lists every entry.
            Aufruf(v, "fillListViewFeuerwehren", "");
            ListView lv = (ListView)Privat(v, "lvFeuerwehren");
            // Each item carries its Feuerwehr in Tag; the new one is found by its Bezeichnung.
            Assert.Contains(lv.Items.Cast<ListViewItem>(), i => ((Feuerwehr)i.Tag).Bezeichnung == "FW " + t);
        }
        /// <summary>A tab control of the plugin's Details for a new person (numbers from t).</summary>
        static Control Reiter(IPlugin plugin, string typ, out int p, string nummer)
        {
            // nummer must be unique; the callers pass a letter prefix plus t.
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Nachname) VALUES ('" + nummer + "', 'Reiter')");
            // p is handed back through the out parameter so callers can link rows to this person.
            p = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = '" + nummer + "'");
            // The tab control is constructed with the person loaded fresh from PersonalDB, not
            // shown or placed in a form.
            return (Control)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Forms.P_Details." + typ, true), new PersonalDB(dal).GetPersonal(p));
        }

        /// <summary>"Bearbeiten" of a stored document in the person's "Dokumente" tab: its type shown, a new description and type saved and listed at once.</summary>
        [Fact]
        public void Dokument_bearbeiten_zeigt_und_speichert_seine_Art()
        {
            IPlugin plugin = Plugin();
            // A user group of its own, to which the document types' open rights are granted.
            int gruppe = id("INSERT INTO TBL_GRUPPEN (Name, Aktiv) OUTPUT INSERTED.ID VALUES ('Dok" + t + "', 1)");
            // Makes the current user a member, so the rights granted to the group apply to the
            // user.
            sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (" + GlobalData.CurrentUser.ID + ", " + gruppe + ")");
            // Two document types with t in their names; arten[0] is the first type, arten[1] the
            // second.
            int[] arten = new[] { "Zeugnis", "Ausweis" }.Select(a => id("INSERT INTO pTBL_DOKUMENTGRUPPEN (Dokumentgruppe) OUTPUT INSERTED.ID VALUES ('" + a + t + "')")).ToArray();
            // The open right is granted per type by ID; without it a type isn't offered.
            foreach (int a in arten) GlobalData.UserRights.setObjectRight("Dokumentgruppe", "open", a.ToString(), gruppe);
            int p = id("INSERT INTO TBL_PERSONAL (Personalnummer, Nachname) OUTPUT INSERTED.ID VALUES ('K" + t + "', 'Akte')");
            // The stored document starts with the first type and the description "alt".
            int dok = id("INSERT INTO pTBL_DOKUMENTE (DokumentengruppenID, Name, Beschreibung) OUTPUT INSERTED.ID VALUES (" + arten[0] + ", 'z" + t + ".pdf', 'alt')");
            // Links the document to the person, so it appears in the person's document tab.
            sql("INSERT INTO pTBL_PERSONAL_DOKUMENTE (PersonalID, DokumentenID) VALUES (" + p + ", " + dok + ")");

            // Shown, so that its tabs and their controls get handles before they are selected.
            Form details = Details(plugin, new PersonalDB(dal).GetPersonal(p), "K" + t, "Akte");
            details.Show();
            try
            {
                TabControl reiter = (TabControl)Privat(details, "tabControl1");
                // The tab page is looked up by its key in the TabPages collection.
                reiter.SelectedTab = reiter.TabPages["tpPersonalDokumente"];
                // The tab's content control is its first child.
                Control c = reiter.SelectedTab.Controls[0];
                ListView lv = (ListView)Privat(c, "lvDokumente");
                // The edit command works on the selected document.
                lv.Items[0].Selected = true;
                ((ToolStripMenuItem)Privat(c, "tsmibearbeiten")).PerformClick();
                // The properties window is found by its Name among the open forms after the click
                // returns.
                Form f = Application.OpenForms.Cast<Form>().Single(x => x.Name == "frmDokumentEigenschaften");
                ComboBox art = (ComboBox)Privat(f, "cbDokumentenart");
                // The combo box shows the document's current type, the first one.
                Assert.Equal("Zeugnis" + t, art.Text);
                ((TextBox)Privat(f, "txtBeschreibung")).Text = "neu" + t;
                // FindStringExact returns the index of the second type in the combo box list.
                art.SelectedIndex = art.FindStringExact("Ausweis" + t);
                ((Button)Privat(f, "butSpeichern")).PerformClick();
                // Saving hides the properties window.
                Assert.False(f.Visible);
                ListViewItem i = lv.Items.Cast<ListViewItem>().Single();
                // The list is filled anew: the description is in the second column, and the group
                // header is the new type.
                Assert.Equal("neu" + t + " | Ausweis" + t, i.SubItems[1].Text + " | " + i.Group.Header);
            }
            finally { details.Close(); }
        }

        /// <summary>
        /// The admin area "Dokumentgruppen" (opened as Verwaltung does): two document types created, a name given twice
        /// refused, one renamed; with its open right granted, a type is offered for a new document of a person, which is
        /// saved and listed under it; the type in use is refused on delete, the unused one deleted.
        /// </summary>
        [Fact]
        public void Dokumentgruppen_anlegen_und_fuer_ein_neues_Personaldokument_anbieten()
        {
            IPlugin plugin = Plugin();
            // Mono's file dialog opens in the folder it showed last and makes thumbnails of its pictures there, which can
            // hang its closing: it is sent to a folder of the test's own
            string ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zeugnis" + t)).FullName;
            // MWFConfig is internal to the Windows Forms assembly, so it is reached by reflection
            // and called on a null target as a static method. It is set before any file dialog
            // opens.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", ordner });
            string datei = Path.Combine(ordner, "zeugnis" + t + ".txt");
            // The file chosen later as the person's new document.
            File.WriteAllText(datei, "Zeugnis");
            List<string> meldungen = new List<string>();
            // message boxes are noted and answered Yes
            using (ImDialog.Meldungen(meldungen, DialogResult.Yes))
            using (Form host = new Form())
            {
                // The admin areas come from the plugin's XML. The node named Dokumentgruppen names
                // its control type in the control attribute.
                System.Xml.XmlElement knoten = plugin.verwaltungXML.DocumentElement.ChildNodes.OfType<System.Xml.XmlElement>().Single(k => k.GetAttribute("name") == "Dokumentgruppen");
                // Assembly.CreateInstance returns null if no type has that name.
                Control v = (Control)Assembly(plugin).CreateInstance(knoten.GetAttribute("control"));
                // setDAL comes before the control is placed and shown, as the admin window does
                // it.
                Aufruf(v, "setDAL", dal);
                host.Controls.Add(v);
                host.Show();
                // The list of document types is a private field, read once and reused by the
                // helpers below.
                ListView lv = (ListView)Privat(v, "lvDokumentengruppen");
                // Single fails if the name is missing or listed twice.
                Func<string, ListViewItem> eintrag = name => lv.Items.Cast<ListViewItem>().Single(i => i.Text == name);
                // a button of the area, the name typed into the dialog, "Speichern" (and "Abbrechen" when it stays open)
                Action<string, string> dialog = (knopf, name) => ImDialog.Beantworten<Form>(() => ((ToolStripButton)Privat(v, knopf)).PerformClick(), d =>
                {
                    // The name goes into the dialog's text box, wherever it is nested.
                    d.Controls.Find("txtData", true)[0].Text = name;
                    ((Button)Privat(d, "btnAktion")).PerformClick();
                    // A refused name leaves the dialog open, so it is closed with Abbrechen to let
                    // the click that opened it return.
                    if (d.Visible) ((Button)Privat(d, "btnAbbrechen")).PerformClick();
                }, "Dokumentengruppe");
                // The first two calls create the two types; the third repeats a name.
                dialog("tsbtnDokumentengruppeAnlegen", "Zeugnis" + t);
                dialog("tsbtnDokumentengruppeAnlegen", "Ausweis" + t);
                dialog("tsbtnDokumentengruppeAnlegen", "Zeugnis" + t);
                // The repeated name must have raised the message that it already exists.
                Assert.Contains(meldungen, m => m.Contains("existiert bereits"));
                // The edit button works on the selected entry.
                eintrag("Ausweis" + t).Selected = true;
                dialog("tsbtnDokumentengruppeBearbeiten", "Pass" + t);
                // Only names ending in t are compared, sorted: the renamed Pass and the original
                // Zeugnis, with no duplicate.
                Assert.Equal(new[] { "Pass" + t, "Zeugnis" + t }, lv.Items.Cast<ListViewItem>().Select(i => i.Text).Where(x => x.EndsWith(t)).OrderBy(x => x));

                // the open right of "Zeugnis" granted to a group of the user; "Neues Dokument hinzufügen", the file chosen
                int gruppe = id("INSERT INTO TBL_GRUPPEN (Name, Aktiv) OUTPUT INSERTED.ID VALUES ('Dok" + t + "', 1)");
                // The user joins the new group, so the group's rights apply to the user.
                sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (" + GlobalData.CurrentUser.ID + ", " + gruppe + ")");
                // The open right is granted only for Zeugnis, looked up by name. Pass gets no
                // right, so it must not be offered.
                GlobalData.UserRights.setObjectRight("Dokumentgruppe", "open", id("SELECT ID FROM pTBL_DOKUMENTGRUPPEN WHERE Dokumentgruppe = 'Zeugnis" + t + "'").ToString(), gruppe);
                // A person of its own to receive the new document.
                int p = id("INSERT INTO TBL_PERSONAL (Personalnummer, Nachname) OUTPUT INSERTED.ID VALUES ('Z" + t + "', 'Akte')");
                Form details = Details(plugin, new PersonalDB(dal).GetPersonal(p), "Z" + t, "Akte");
                details.Show();
                try
                {
                    TabControl reiter = (TabControl)Privat(details, "tabControl1");
                    reiter.SelectedTab = reiter.TabPages["tpPersonalDokumente"];
                    Control c = reiter.SelectedTab.Controls[0];
                    // Clicking the new-document button opens the file dialog, and the lambda
                    // answers it.
                    ImDialog.Beantworten<Form>(() => ((ToolStripButton)Privat(c, "toolStripButtonNeuesDokument")).PerformClick(), d =>
                    {
                        // Mono's file dialog: the file's name typed, "Öffnen"
                        object ofd = Privat(d, "owner");
                        // Reads private fields declared on FileDialog from the dialog's owner
                        // object.
                        Func<string, object> feld = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ofd);
                        ((ComboBox)feld("fileNameComboBox")).Text = datei;
                        ((Button)feld("openSaveButton")).PerformClick();
                    }, "DialogForm");
                    // After the file is chosen, the properties window is found among the open
                    // forms.
                    Form f = Application.OpenForms.Cast<Form>().Single(x => x.Name == "frmDokumentEigenschaften");
                    ComboBox art = (ComboBox)Privat(f, "cbDokumentenart");
                    // Among the types ending in t, only Zeugnis is offered, since only it has the
                    // open right.
                    Assert.Equal(new[] { "Zeugnis" + t }, art.Items.Cast<DataRowView>().Select(r => r["Dokumentgruppe"].ToString()).Where(x => x.EndsWith(t)));
                    // FindStringExact returns the index of Zeugnis among the offered types.
                    art.SelectedIndex = art.FindStringExact("Zeugnis" + t);
                    ((Button)Privat(f, "butSpeichern")).PerformClick();
                    // The window is disposed once its save has run through the message loop.
                    // DoEvents is pumped until then, for at most 20 seconds, so a stuck save ends
                    // the wait instead of hanging.
                    for (DateTime bis = DateTime.Now.AddSeconds(20); !f.IsDisposed && DateTime.Now < bis; ) Application.DoEvents();
                    // Exactly one document is listed for the person.
                    ListViewItem i = ((ListView)Privat(c, "lvDokumente")).Items.Cast<ListViewItem>().Single();
                    // The document is listed under its file name, in the group of its type.
                    Assert.Equal("zeugnis" + t + ".txt | Zeugnis" + t, i.Text + " | " + i.Group.Header);
                }
                finally { details.Close(); }

                // "Zeugnis" is in use and stays; "Pass" is deleted
                foreach (string name in new[] { "Zeugnis" + t, "Pass" + t })
                {
                    // The selection is cleared first, so each delete click sees exactly one
                    // selected entry.
                    lv.SelectedItems.Clear();
                    // Zeugnis is tried first, then Pass.
                    eintrag(name).Selected = true;
                    ((ToolStripButton)Privat(v, "tsbtnDokumentengruppeLoeschen")).PerformClick();
                }
                // Deleting Zeugnis, which a document uses, must raise the in-use message.
                Assert.Contains(meldungen, m => m.Contains("wird bereits verwendet"));
                // Of the names ending in t, only Zeugnis remains; Pass was deleted.
                Assert.Equal(new[] { "Zeugnis" + t }, lv.Items.Cast<ListViewItem>().Select(x => x.Text).Where(x => x.EndsWith(t)));
            }
        }

        [Fact]
        public void Lehrgaenge_Reiter_zeigt_die_Lehrgaenge_der_Person()
        {
            IPlugin plugin = Plugin();
            int p;
            // The course tab for a person of its own, with the number L+t.
            Control c = Reiter(plugin, "PersonalLehrgaenge", out p, "L" + t);
            sql("INSERT INTO pTBL_LEHRGAENGE (Bezeichnung) VALUES ('Atemschutz" + t + "')");
            // Links the person to the course with a date and Ergebnis 1.
            sql("INSERT INTO pTBL_PERSONAL_LEHRGAENGE (PersonalID, LehrgangsID, Datum, Ergebnis) VALUES (" + p + ", " + id("SELECT ID FROM pTBL_LEHRGAENGE WHERE Bezeichnung = 'Atemschutz" + t + "'") + ", '2020-01-01', 1)");
            // The course list reads its "no limit" date as a German date ("31.12.2999").
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // setColumns loads the person's courses into the tab's view.
            Aufruf(c, "setColumns");
            DataView v = (DataView)Privat(c, "viewLehrgaenge");
            // The view holds exactly this course's Bezeichnung.
            Assert.Equal(new[] { "Atemschutz" + t }, v.Cast<DataRowView>().Select(r => r["Bezeichnung"].ToString()));
        }

        [Fact]
        public void Lehrgaenge_Reiter_laedt_auch_unter_englischer_Kultur()
        {
            IPlugin plugin = Plugin();
            int p;
            // Same setup as the previous test, with its own number and course name.
            Control c = Reiter(plugin, "PersonalLehrgaenge", out p, "LE" + t);
            sql("INSERT INTO pTBL_LEHRGAENGE (Bezeichnung) VALUES ('Maschinist" + t + "')");
            sql("INSERT INTO pTBL_PERSONAL_LEHRGAENGE (PersonalID, LehrgangsID, Datum, Ergebnis) VALUES (" + p + ", " + id("SELECT ID FROM pTBL_LEHRGAENGE WHERE Bezeichnung = 'Maschinist" + t + "'") + ", '2020-01-01', 1)");
            // The previous culture is kept, so the finally block can restore it even if loading
            // throws.
            CultureInfo vorher = System.Threading.Thread.CurrentThread.CurrentCulture;
            // An English culture, under which a German date string would read differently.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try { Aufruf(c, "setColumns"); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = vorher; }
            // The view must still hold the course after loading under the English culture.
            DataView v = (DataView)Privat(c, "viewLehrgaenge");
            // The view holds exactly this course's Bezeichnung.
            Assert.Equal(new[] { "Maschinist" + t }, v.Cast<DataRowView>().Select(r => r["Bezeichnung"].ToString()));
        }

        /// <summary>"Entfernen" on a manual course together with one from the course management removes only the manual one.</summary>
        [Fact]
        public void Lehrgaenge_entfernen_laesst_die_der_Lehrgangsverwaltung_stehen()
        {
            IPlugin plugin = Plugin();
            int p;
            // The course tab for a person of its own, with the number LV+t.
            Control c = Reiter(plugin, "PersonalLehrgaenge", out p, "LV" + t);
            // One course is used twice for the same person.
            int lehrgang = id("INSERT INTO pTBL_LEHRGAENGE (Bezeichnung) OUTPUT INSERTED.ID VALUES ('Funk" + t + "')");
            // This row has no LehrgangverwaltungID; it is the manual entry.
            sql("INSERT INTO pTBL_PERSONAL_LEHRGAENGE (PersonalID, LehrgangsID, Datum, Ergebnis) VALUES (" + p + ", " + lehrgang + ", '2020-01-01', 1)");
            // This row carries LehrgangverwaltungID 7 and stands for an entry from the course
            // management.
            sql("INSERT INTO pTBL_PERSONAL_LEHRGAENGE (PersonalID, LehrgangsID, Datum, Ergebnis, LehrgangverwaltungID) VALUES (" + p + ", " + lehrgang + ", '2021-01-01', 1, 7)");
            // The thread culture is set for setColumns, as in the first course test.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Aufruf(c, "setColumns");
            ((Infralution.Controls.VirtualTree.VirtualTree)Privat(c, "virtualTree1")).SelectAllRows();
            // Passing null instead of a list answers the confirmation box with Yes without
            // collecting its text.
            using (ImDialog.Meldungen(null, DialogResult.Yes)) Aufruf(c, "tsbtn_entfernen_Click", null, EventArgs.Empty);
            DataTable rest = dal.getDataTable("SELECT LehrgangverwaltungID FROM pTBL_PERSONAL_LEHRGAENGE WHERE PersonalID = " + p, new DataAccessParameterCollection());
            // Only the row with LehrgangverwaltungID 7 is left for the person.
            Assert.Equal(new[] { "7" }, rest.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void Inventar_Reiter_zeigt_das_Inventar_der_Person()
        {
            IPlugin plugin = Plugin();
            int p;
            // The inventory item exists before the tab is created.
            sql("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES ('I" + t + "', 'Helm')");
            Control c = Reiter(plugin, "Personal_Inventar", out p, "I" + t);
            // Assigns two of the item to the person.
            sql("INSERT INTO TBL_INVENTAR_PERSONAL (InventarID, PersonalID, Menge) VALUES (" + id("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = 'I" + t + "'") + ", " + p + ", 2)");
            // aktualisiere reloads the tab's view after the direct insert.
            Aufruf(c, "aktualisiere");
            DataView v = (DataView)Privat(c, "viewInventar");
            // Menge is converted so the string reads "I" + t + ":2" whatever numeric type the
            // column holds.
            Assert.Equal(new[] { "I" + t + ":2" }, v.Cast<DataRowView>().Select(r => r["Inventarnummer"] + ":" + Convert.ToInt32(r["Menge"])));
        }

        /// <summary>The "Gruppen" tab's tree view of a person in two groups under one main group shows that main group once.</summary>
        [Fact]
        public void Gruppen_Strukturansicht_zeigt_die_gemeinsame_Hauptgruppe_einmal()
        {
            IPlugin plugin = Plugin();
            // The main group that both sub-groups hang under.
            int haupt = id("INSERT INTO pTBL_PERSONALGRUPPEN (Bezeichnung) OUTPUT INSERTED.ID VALUES ('Zug" + t + "')");
            // A person of its own to be placed in both sub-groups.
            int p = id("INSERT INTO TBL_PERSONAL (Personalnummer, Nachname) OUTPUT INSERTED.ID VALUES ('GS" + t + "', 'Gruppe')");
            foreach (string trupp in new[] { "Angriff", "Wasser" })
                sql("INSERT INTO pTBL_PERSONAL_GRUPPEN (PersonalID, GruppenID) VALUES (" + p + ", " + id("INSERT INTO pTBL_PERSONALGRUPPEN (ParentID, Bezeichnung) OUTPUT INSERTED.ID VALUES (" + haupt + ", '" + trupp + t + "')") + ")");
            // The group tab is built with the person loaded fresh from PersonalDB.
            Control c = (Control)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Forms.P_Details.PersonalGruppen", true), new PersonalDB(dal).GetPersonal(p));
            // The handler switches the tab to its tree view.
            Aufruf(c, "strukturansichtToolStripMenuItem_Click", null, EventArgs.Empty);
            // Exactly one root node must exist, so the shared main group is not listed twice.
            TreeNode n = ((TreeView)Privat(c, "pgTree_Mitglied_InGruppen")).Nodes.Cast<TreeNode>().Single();
            // Both sub-groups sit under that root in the order Angriff, Wasser.
            Assert.Equal("Zug" + t + ": Angriff" + t + ", Wasser" + t, n.Text + ": " + string.Join(", ", n.Nodes.Cast<TreeNode>().Select(x => x.Text)));
        }

        [Fact]
        public void Ehrung_zuweisen_steht_in_den_Ehrungen_der_Person()
        {
            IPlugin plugin = Plugin();
            int p;
            // The honours tab for a person of its own, with the number E+t.
            Control c = Reiter(plugin, "PersonalEhrungen", out p, "E" + t);
            sql("INSERT INTO pTBL_EHRUNGEN (Bezeichnung) VALUES ('Orden" + t + "')");
            int gruppe = id("SELECT ID FROM pTBL_EHRUNGEN WHERE Bezeichnung = 'Orden" + t + "'");
            // Gold is inserted with ParentID set to Orden.
            sql("INSERT INTO pTBL_EHRUNGEN (ParentID, Bezeichnung) VALUES (" + gruppe + ", 'Gold" + t + "')");
            // The assign dialog gets null and the person's ID.
            Form f = (Form)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Forms.P_Details.Ehrung_zuweisen", true), null, p);
            ((HuDatenfeldDyn)Privat(f, "feld_Ehrung")).WertID = id("SELECT ID FROM pTBL_EHRUNGEN WHERE Bezeichnung = 'Gold" + t + "'");
            ((HuDatenfeldDyn)Privat(f, "Feld_Verleihdatum")).Wert = new DateTime(2021, 5, 1);
            // The save handler is called with a null sender.
            Aufruf(f, "btnAktion_Click", null, EventArgs.Empty);
            // The handler sets DialogResult to OK once the save succeeds.
            Assert.Equal(DialogResult.OK, f.DialogResult);

            // FillListview reloads the tab after the dialog has saved.
            Aufruf(c, "FillListview");
            ListViewItem i = ((ListView)Privat(c, "lvEhrungen")).Items.Cast<ListViewItem>().Single();
            // The item shows the sub-honour.
            Assert.Equal("Gold" + t, i.Text);
            // Its group header shows the parent honour.
            Assert.Equal("Orden" + t, i.Group.Header);
        }
        [Fact]
        public void Funktion_zuweisen_steht_in_den_Funktionen_der_Person()
        {
            IPlugin plugin = Plugin();
            int p;
            // The function tab for a person of its own, with the number F+t.
            Control c = Reiter(plugin, "PersonalFunktionen", out p, "F" + t);
            sql("INSERT INTO pTBL_Funktion (Funktion) VALUES ('Wehr" + t + "')");
            int gruppe = id("SELECT ID FROM pTBL_Funktion WHERE Funktion = 'Wehr" + t + "'");
            // Kassierer is inserted under Wehr through ParentID.
            sql("INSERT INTO pTBL_Funktion (ParentID, Funktion) VALUES (" + gruppe + ", 'Kassierer" + t + "')");
            // The assign dialog gets null and the person's ID.
            Form f = (Form)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Forms.P_Details.Funktion_zuweisen", true), null, p);
            ((HuDatenfeldDyn)Privat(f, "feld_Funktion")).WertID = id("SELECT ID FROM pTBL_Funktion WHERE Funktion = 'Kassierer" + t + "'");
            ((HuDatenfeldDyn)Privat(f, "Feld_Von")).Wert = new DateTime(2020, 1, 1);
            // Only the start field is set before saving.
            Aufruf(f, "btnAktion_Click", null, EventArgs.Empty);
            // The handler sets DialogResult to OK once the save succeeds.
            Assert.Equal(DialogResult.OK, f.DialogResult);

            // FillListview reloads the tab after the dialog has saved.
            Aufruf(c, "FillListview");
            ListViewItem i = ((ListView)Privat(c, "lvFunktionen")).Items.Cast<ListViewItem>().Single();
            Assert.Equal("Kassierer" + t, i.Text);
            // The third column must stay empty when only the start field was set.
            Assert.Equal("", i.SubItems[2].Text);
            // The group header shows the parent function.
            Assert.Equal("Wehr" + t, i.Group.Header);
        }
        [Fact]
        public void Dienstgrad_mit_Ende_zuweisen_speichert_das_Ende()
        {
            // No plugin is needed; PersonalDB is called directly.
            anmelden();
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Nachname) VALUES ('D" + t + "', 'Rang')");
            int p = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = 'D" + t + "'");
            // A rank group of its own; the rank below belongs to it.
            int gruppe = id("INSERT INTO pTBL_DIENSTGRADGRUPPEN (Gruppenname) OUTPUT INSERTED.ID VALUES ('Gruppe" + t + "')");
            // The group's only rank, returned by key through OUTPUT INSERTED.ID.
            int rang = id("INSERT INTO pTBL_DIENSTGRADE (DienstgradGruppenID, Bezeichnung_M, Bezeichnung_F, Ranghoehe) OUTPUT INSERTED.ID VALUES (" + gruppe + ", 'Brandmeister', 'Brandmeisterin', 1)");
            // the first rank of a group, as Dienstgrad_zuweisen stores it with its end date
            new PersonalDB(dal).AddDienstGrad_ToPersonal(new PersonalDB(dal).GetPersonal(p), new Dienstgradgruppe(gruppe, "Gruppe" + t, new DienstgradDictionary()), rang, new DateTime(2020, 1, 1), new DateTime(2021, 6, 30));
            // Both the start and end columns are read from the assignment rows of this person.
            DataTable zuweisung = dal.getDataTable("SELECT ZugewiesenVon, ZugewiesenBis FROM pTBL_PERSONAL_DIENSTGRADE WHERE PersonalID = " + p, new DataAccessParameterCollection());
            // Single fails unless exactly one assignment row exists; its end must equal the end
            // passed in.
            Assert.Equal(new DateTime(2021, 6, 30), Convert.ToDateTime(zuweisung.Rows.Cast<DataRow>().Single()["ZugewiesenBis"]));
        }
        [Fact]
        public void Doppelt_gehaltener_Dienstgrad_fehlt_unter_den_freien_Dienstgraden()
        {
            // No plugin is needed; PersonalDB is called directly.
            anmelden();
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Nachname) VALUES ('DD" + t + "', 'Rang')");
            int p = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = 'DD" + t + "'");
            int gruppe = id("INSERT INTO pTBL_DIENSTGRADGRUPPEN (Gruppenname) OUTPUT INSERTED.ID VALUES ('Gruppe" + t + "')");
            // The rank the person holds.
            int gehalten = id("INSERT INTO pTBL_DIENSTGRADE (DienstgradGruppenID, Bezeichnung_M, Bezeichnung_F, Ranghoehe) OUTPUT INSERTED.ID VALUES (" + gruppe + ", 'Brandmeister', 'Brandmeisterin', 1)");
            // The second rank of the group, which the person does not hold.
            sql("INSERT INTO pTBL_DIENSTGRADE (DienstgradGruppenID, Bezeichnung_M, Bezeichnung_F, Ranghoehe) VALUES (" + gruppe + ", 'Oberbrandmeister', 'Oberbrandmeisterin', 2)");
            // the same rank held in two current rows
            for (int i = 0; i < 2; i++)
                sql("INSERT INTO pTBL_PERSONAL_DIENSTGRADE (PersonalID, DienstgradID, DienstgradGruppenID, ZugewiesenVon) VALUES (" + p + ", " + gehalten + ", " + gruppe + ", '2020-0" + (i + 1) + "-01')");
            // Asks for the ranks of the group that the person does not hold.
            DataTable frei = new PersonalDB(dal).getExtra_Dienstgrade(new PersonalDB(dal).GetPersonal(p), gruppe);
            // Only the second rank is free. The assertion expects its Bezeichnung column to carry
            // the Bezeichnung_F text for this person.
            Assert.Equal(new[] { "Oberbrandmeisterin" }, frei.Rows.Cast<DataRow>().Select(r => r["Bezeichnung"].ToString()));
        }
        [Fact]
        public void Neue_Unterehrung_steht_im_Baum_der_Ehrungen_Verwaltung()
        {
            IPlugin plugin = Plugin();
            Type typ = Assembly(plugin).GetType("EvriRo.Verwaltung.Ehrung", true);
            // The same Neu status is used for both dialogs below.
            object neu = Enum.Parse(typ.GetNestedType("Status"), "Neu");
            // The first dialog is built with false and zeros for the parent; it creates Kreuz.
            Form f = (Form)Activator.CreateInstance(typ, false, neu, 0, null, 0, null, dal);
            ((HuDatenfeldDyn)Privat(f, "huDatenfeldDynBezeichnung")).Wert = "Kreuz" + t;
            // The save handler is called with a null sender.
            Aufruf(f, "btnAktion_Click", null, EventArgs.Empty);
            // The new honour's ID, read back by its name.
            int gruppe = id("SELECT ID FROM pTBL_EHRUNGEN WHERE Bezeichnung = 'Kreuz" + t + "'");
            // The second dialog is built with true and Kreuz's ID and name; it creates Silber.
            f = (Form)Activator.CreateInstance(typ, true, neu, 0, null, gruppe, "Kreuz" + t, dal);
            ((HuDatenfeldDyn)Privat(f, "huDatenfeldDynBezeichnung")).Wert = "Silber" + t;
            Aufruf(f, "btnAktion_Click", null, EventArgs.Empty);
            // The handler sets DialogResult to OK once the save succeeds.
            Assert.Equal(DialogResult.OK, f.DialogResult);

            // Created as the admin window creates its areas: first the control, then setDAL, then
            // the fill.
            UserControl v = (UserControl)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Verwaltung.vEhrungen", true));
            Aufruf(v, "setDAL", dal);
            // An empty filter string lists every entry.
            Aufruf(v, "fillTreeView", "");
            // Kreuz must appear as a root node.
            TreeNode n = ((TreeView)Privat(v, "tvEhrungen")).Nodes.Cast<TreeNode>().Single(x => x.Text == "Kreuz" + t);
            // Silber must be its only child node.
            Assert.Equal("Silber" + t, n.Nodes.Cast<TreeNode>().Single().Text);
        }
        [Fact]
        public void Deaktivierte_Funktion_fehlt_im_Baum_der_aktiven_Funktionen()
        {
            IPlugin plugin = Plugin();
            Type typ = Assembly(plugin).GetType("EvriRo.Verwaltung.Funktion", true);
            // Built with false, zeros and nulls, like the first honour dialog.
            Form f = (Form)Activator.CreateInstance(typ, false, Enum.Parse(typ.GetNestedType("Status"), "Neu"), 0, null, 0, null, dal);
            ((HuDatenfeldDyn)Privat(f, "huDatenfeldDynBezeichnung")).Wert = "Zugführer" + t;
            // The save handler is called with a null sender.
            Aufruf(f, "btnAktion_Click", null, EventArgs.Empty);

            // Created as the admin window creates its areas: first the control, then setDAL, then
            // the fill.
            UserControl v = (UserControl)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Verwaltung.vFunktionen", true));
            Aufruf(v, "setDAL", dal);
            // An empty filter string lists every entry.
            Aufruf(v, "fillTreeView", "");
            TreeView tv = (TreeView)Privat(v, "tvFunktionen");
            // The deactivate handler works on the selected node, so it is selected first.
            tv.SelectedNode = tv.Nodes.Cast<TreeNode>().Single(x => x.Text == "Zugführer" + t);
            // The handler is called with a null sender.
            Aufruf(v, "cmbtnDeaktivieren_Click", null, EventArgs.Empty);
            // Refilled after deactivating, so the tree shows the stored state.
            Aufruf(v, "fillTreeView", "");
            // The deactivated function no longer appears among the root nodes.
            Assert.DoesNotContain(tv.Nodes.Cast<TreeNode>(), x => x.Text == "Zugführer" + t);
        }
        [Fact]
        public void Neue_Personalgruppe_bekommt_eine_Maske()
        {
            IPlugin plugin = Plugin();
            Type typ = Assembly(plugin).GetType("EvriRo.Verwaltung.Personalgruppen.PersonalGruppe", true);
            // Status Neu, no existing group and the data access object are passed to the dialog's
            // constructor.
            Form f = (Form)Activator.CreateInstance(typ, Enum.Parse(typ.GetNestedType("Status"), "Neu"), null, dal);
            ((HuDatenfeldDyn)Privat(f, "huDatenfeldDynBezeichnung")).Wert = "Atemschutz" + t;
            // The save handler is called with a null sender.
            Aufruf(f, "btnAktion_Click", null, EventArgs.Empty);
            // The new group's ID, read back by its name.
            int pg = id("SELECT ID FROM pTBL_PERSONALGRUPPEN WHERE Bezeichnung = 'Atemschutz" + t + "'");
            // A mask whose name carries t.
            int maske = id("INSERT INTO TBL_MASKEN (Name, Bezeichnung) OUTPUT INSERTED.ID VALUES ('AGT" + t + "', 'AGT')");
            // The mask gets type PG, so it can be offered for personnel groups.
            sql("INSERT INTO TBL_MASKENTYPEN (MaskenID, Typ) VALUES (" + maske + ", 'PG')");

            // The add dialog gets the group's ID and the masks not yet assigned to it.
            Form h = (Form)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Verwaltung.Personalgruppen.Masken.MaskeHinzufuegen", true),
                pg, new ZenraVo.BLL.PersonalDB(dal).getExtraMaskenByPersonalgruppenID(pg));
            // The dialog's mask list, reached through its private field.
            ListView lv = (ListView)Privat(h, "lvMasken");
            // The list is moved into a shown host before its item is selected. The add handler
            // runs inside the using block, before the host and the list are disposed.
            using (Form host = new Form()) { host.Controls.Add(lv); host.Show(); lv.Items.Cast<ListViewItem>().Single(x => x.Text == "AGT" + t).Selected = true; Aufruf(h, "btnHinzufuegen_Click", null, EventArgs.Empty); }

            // The group's mask control, built without constructor arguments.
            UserControl c = (UserControl)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Verwaltung.Personalgruppen.ctrMasken", true));
            // placeMasken is public and takes the group's ID and the group read fresh from
            // PersonalDB.
            c.GetType().GetMethod("placeMasken").Invoke(c, new object[] { pg, new ZenraVo.BLL.PersonalDB(dal).getPersonalGruppe(pg) });
            // The mask is listed with a running number: "1) AGT" plus t.
            Assert.Equal(new[] { "1) AGT" + t }, ((ListView)Privat(c, "lvMasken")).Items.Cast<ListViewItem>().Select(x => x.Text));
        }
        [Fact]
        public void Verwaltung_zeigt_die_Bereiche_des_Plugins()
        {
            IPlugin plugin = Plugin();
            // as the admin window does: each area's control from the plugin's assembly, setDAL, shown
            System.Xml.XmlElement[] knoten = plugin.verwaltungXML.DocumentElement.ChildNodes.OfType<System.Xml.XmlElement>().ToArray();
            // The rank area must be among them.
            Assert.Contains(knoten, k => k.GetAttribute("control") == "EvriRo.Verwaltung.vDienstgrade");
            foreach (System.Xml.XmlElement k in knoten)
                using (Form f = new Form())
                {
                    // Each area's control type comes from its control attribute.
                    Control c = (Control)Assembly(plugin).CreateInstance(k.GetAttribute("control"));
                    // GetMethod without flags finds only a public setDAL, so every area must
                    // expose it publicly.
                    c.GetType().GetMethod("setDAL").Invoke(c, new object[] { dal });
                    // Areas that implement IPluginVerwaltung also get a tree node named after the
                    // area, as on selection in the admin tree.
                    if (c is ZenraVo.ITF.IPluginVerwaltung) ((ZenraVo.ITF.IPluginVerwaltung)c).NodeSelected(new TreeNode(k.GetAttribute("name")));
                    f.Controls.Add(c);
                    // Showing the form creates the control's handle.
                    f.Show();
                    // The area's name is the failure message, so a failing area is named.
                    Assert.True(c.Created, k.GetAttribute("name"));
                }
        }

        /// <summary>A position's details (new position when id is 0), as ComponentPlanstelle opens them.</summary>
        static Form Planstelle(IPlugin plugin, int planstelle)
        {
            // The position's details form, resolved by name from the plugin's assembly.
            Type typ = Assembly(plugin).GetType("EvriRo.Forms.Planstellen.PlanstellenDetails", true);
            // An ID of 0 gives Neuanlage_Planstelle, any other gives Standard.
            object status = Enum.Parse(typ.GetNestedType("Status"), planstelle == 0 ? "Neuanlage_Planstelle" : "Standard");
            // An existing position is taken from GetPlanstellen by its ID.
            Planstelle p = planstelle == 0 ? null : new PersonalDB(dal).GetPlanstellen()[planstelle];
            // Built with the position, its DataRow and the status; a new position gets null for
            // both.
            return (Form)Activator.CreateInstance(typ, p, planstelle == 0 ? null : new PersonalDB(dal).getPlanstellenDataRow(planstelle), status);
        }
        /// <summary>A department of its own, read into the program's departments.</summary>
        Abteilung NeueAbteilung()
        {
            // The name carries t, so the lookup below finds only this department.
            sql("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES ('A" + t + "')");
            // GlobalData's department list is reloaded so it contains the new row.
            GlobalData.refreshAbteilungen(true);
            // Single fails unless exactly one loaded department has the new ID.
            return GlobalData.Abteilungen.Values.Cast<Abteilung>().Single(x => x.ID == id("SELECT ID FROM TBL_ABTEILUNGEN WHERE Name = 'A" + t + "'"));
        }

        [Fact]
        public void Neue_Planstelle_anlegen_zeigt_ihre_Reiter()
        {
            IPlugin plugin = Plugin();
            // A position type that the type combo box offers.
            sql("INSERT INTO pTBL_PLANSTELLENTYPEN (Bezeichnung) VALUES ('Typ" + t + "')");
            // the positions as loaded before (the new one is added to them on saving)
            Assembly(plugin).GetType("EvriRo.GlobalData").GetMethod("refreshPlanstellen").Invoke(null, new object[] { true });
            // ID 0 opens the form for a new position.
            Form f = Planstelle(plugin, 0);
            // The properties control is a private field of the details form.
            Control e = (Control)Privat(f, "Planstelle_Eigenschaften");
            ((HuDatenfeldDyn)e.GetType().GetField("feld_Planstellennummer").GetValue(e)).Wert = "PS" + t;
            ((HuDatenfeldDyn)e.GetType().GetField("feld_Bezeichnung").GetValue(e)).Wert = "Wache" + t;
            // A department of its own, loaded into GlobalData.
            Abteilung abteilung = NeueAbteilung();
            ((HuDatenfeld<Abteilung>)e.GetType().GetField("feldAbteilung").GetValue(e)).bindControl(abteilung);
            ComboBox typ = (ComboBox)e.GetType().GetField("cb_Typ").GetValue(e);
            // The type is chosen by matching the items' ToString with the type's name.
            typ.SelectedItem = typ.Items.Cast<object>().Single(x => x.ToString() == "Typ" + t);
            // CheckOnKorrekt must accept the entries before saving.
            Assert.True((bool)Aufruf(e, "CheckOnKorrekt"));
            // The save handler is called with a null sender.
            Aufruf(f, "tsbtnSave_Click", null, EventArgs.Empty);

            // The new position's ID, read back by its number.
            int ps = id("SELECT ID FROM pTBL_PLANSTELLEN WHERE Planstellennummer = 'PS" + t + "'");
            // After saving, the form's name becomes "Planstelle#" plus the new ID.
            Assert.Equal("Planstelle#" + ps, f.Name);
            // The stored department is the one bound above.
            Assert.Equal(abteilung.ID, id("SELECT AbteilungsID FROM pTBL_PLANSTELLEN WHERE ID = " + ps));
            // The saved position shows three tabs.
            Assert.Equal(3, ((TabControl)Privat(f, "tabControl1")).TabPages.Count);
        }
        [Fact]
        public void Entfernte_Funktion_verlaesst_die_Planstelle_beim_Speichern()
        {
            IPlugin plugin = Plugin();
            // A position type whose ID is written into the position below.
            sql("INSERT INTO pTBL_PLANSTELLENTYPEN (Bezeichnung) VALUES ('Typ" + t + "')");
            // The position is stored with its own department and its type's ID.
            sql("INSERT INTO pTBL_PLANSTELLEN (Planstellennummer, Bezeichnung, AbteilungsID, Typ) VALUES ('PF" + t + "', 'Leitung', " + NeueAbteilung().ID + ", '" + id("SELECT ID FROM pTBL_PLANSTELLENTYPEN WHERE Bezeichnung = 'Typ" + t + "'") + "')");
            // The position's ID, read back by its number.
            int ps = id("SELECT ID FROM pTBL_PLANSTELLEN WHERE Planstellennummer = 'PF" + t + "'");
            sql("INSERT INTO pTBL_FUNKTIONEN (Funktionsbezeichnung, Bezeichnung_m, Bezeichnung_f) VALUES ('Leiter" + t + "', 'Leiter', 'Leiterin')");
            // The function is assigned to the position before the form opens.
            sql("INSERT INTO pTBL_PLANSTELLEN_FUNKTIONEN (PlanstellenID, FunktionsID) VALUES (" + ps + ", " + id("SELECT ID FROM pTBL_FUNKTIONEN WHERE Funktionsbezeichnung = 'Leiter" + t + "'") + ")");
            // The plugin's positions are reloaded so they include this one.
            Assembly(plugin).GetType("EvriRo.GlobalData").GetMethod("refreshPlanstellen").Invoke(null, new object[] { true });
            // A non-zero ID opens the form on the existing position.
            Form f = Planstelle(plugin, ps);
            // Shown, so that the tabs and their controls get handles.
            f.Show();
            ((TabControl)Privat(f, "tabControl1")).SelectedIndex = 1;
            // The function tab's control is a private field of the details form.
            Control funktionen = (Control)Privat(f, "Planstelle_Funktionen");
            ListView lv = (ListView)Privat(funktionen, "lvFunktionen");
            // The assigned function is listed before the removal.
            Assert.Equal(new[] { "Leiter" + t }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
            lv.Items[0].Selected = true;
            // The remove handler works on the selected item.
            Aufruf(funktionen, "tsbtnEntfernen_Click", null, EventArgs.Empty);
            // The list is empty right after the removal.
            Assert.Empty(lv.Items);
            // The save handler is called with a null sender.
            Aufruf(f, "On_WishToSave_anUpdate", null, EventArgs.Empty);
            // No function row remains for the position once the save has run.
            Assert.Equal(0, id("SELECT COUNT(*) FROM pTBL_PLANSTELLEN_FUNKTIONEN WHERE PlanstellenID = " + ps));
        }

        /// <summary>"Hinzufügen" in a position's "Funktionen" tab: a new function is saved and assigned to the position.</summary>
        [Fact]
        public void Neue_Funktion_wird_der_Planstelle_zugeordnet()
        {
            IPlugin plugin = Plugin();
            // A position of its own for the new function.
            sql("INSERT INTO pTBL_PLANSTELLEN (Planstellennummer, Bezeichnung) VALUES ('PN" + t + "', 'Wache')");
            // The position's ID, read back by its number.
            int ps = id("SELECT ID FROM pTBL_PLANSTELLEN WHERE Planstellennummer = 'PN" + t + "'");
            // The add dialog is built with the position taken from GetPlanstellen.
            Form f = (Form)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Forms.Planstellen.Funktions_Hinzufuegen", true), new PersonalDB(dal).GetPlanstellen()[ps]);
            ((HuDatenfeldDyn)f.GetType().GetField("feld_Funktionsbezeichnung").GetValue(f)).Wert = "Wachführer" + t;
            ((HuDatenfeldDyn)Privat(f, "feld_Bezeichnung_m")).Wert = "Wachführer";
            ((HuDatenfeldDyn)Privat(f, "feld_Bezeichnung_f")).Wert = "Wachführerin";
            // The save handler is called with a null sender.
            Aufruf(f, "btn_Speichern_Click", null, EventArgs.Empty);
            // The assignment row points at the new function's ID.
            Assert.Equal(id("SELECT ID FROM pTBL_FUNKTIONEN WHERE Funktionsbezeichnung = 'Wachführer" + t + "'"), id("SELECT FunktionsID FROM pTBL_PLANSTELLEN_FUNKTIONEN WHERE PlanstellenID = " + ps));
        }

        /// <summary>A new function of a position needs a sub-qualification whose main qualification is left unticked: it is saved with it.</summary>
        [Fact]
        public void Neue_Funktion_speichert_die_angehakte_Unterqualifikation()
        {
            IPlugin plugin = Plugin();
            // A position of its own for the new function.
            sql("INSERT INTO pTBL_PLANSTELLEN (Planstellennummer, Bezeichnung) VALUES ('PQ" + t + "', 'Atemschutz')");
            // The position's ID, read back by its number.
            int ps = id("SELECT ID FROM pTBL_PLANSTELLEN WHERE Planstellennummer = 'PQ" + t + "'");
            // The main qualification, which stays unticked.
            int haupt = id("INSERT INTO pTBL_QUALIFIKATIONEN (Bezeichnung) OUTPUT INSERTED.ID VALUES ('Atemschutz" + t + "')");
            // The sub-qualification, inserted under the main one.
            int unter = id("INSERT INTO pTBL_QUALIFIKATIONEN (ParentID, Bezeichnung) OUTPUT INSERTED.ID VALUES (" + haupt + ", 'Geräteträger" + t + "')");
            // the qualifications' table read anew, as their admin area does after a change
            new PersonalDB(dal).UpdateQualifikationTBL();
            // The add dialog is built with the position taken from GetPlanstellen.
            Form f = (Form)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Forms.Planstellen.Funktions_Hinzufuegen", true), new PersonalDB(dal).GetPlanstellen()[ps]);
            ((HuDatenfeldDyn)f.GetType().GetField("feld_Funktionsbezeichnung").GetValue(f)).Wert = "Truppmann" + t;
            ((HuDatenfeldDyn)Privat(f, "feld_Bezeichnung_m")).Wert = "Truppmann";
            ((HuDatenfeldDyn)Privat(f, "feld_Bezeichnung_f")).Wert = "Truppfrau";
            ((TreeView)Privat(f, "TV_Qualifikationen")).Nodes.Find(unter.ToString(), true).Single().Checked = true;
            // The save handler is called with a null sender.
            Aufruf(f, "btn_Speichern_Click", null, EventArgs.Empty);
            // The new function's ID, read back by its name.
            int funktion = id("SELECT ID FROM pTBL_FUNKTIONEN WHERE Funktionsbezeichnung = 'Truppmann" + t + "'");
            // The first QualifikationsID stored for the function must be the sub-qualification.
            Assert.Equal(unter, id("SELECT QualifikationsID FROM pTBL_FUNKTIONEN_QUALIFIKATIONEN WHERE FunktionsID = " + funktion));
        }

        /// <summary>"Hinzufügen" in a position's "Funktionen" tab: the new function is listed in the tab once its dialog is saved.</summary>
        [Fact]
        public void Neue_Funktion_steht_im_Reiter_der_Planstelle()
        {
            IPlugin plugin = Plugin();
            // A position of its own for the function tab.
            sql("INSERT INTO pTBL_PLANSTELLEN (Planstellennummer, Bezeichnung) VALUES ('PR" + t + "', 'Gruppe')");
            // The position's ID, read back by its number.
            int ps = id("SELECT ID FROM pTBL_PLANSTELLEN WHERE Planstellennummer = 'PR" + t + "'");
            // The function tab is built with the position taken from GetPlanstellen.
            Control c = (Control)Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Forms.Planstellen.Planstelle_Funktionen", true), new PersonalDB(dal).GetPlanstellen()[ps]);
            // Clicking Hinzufügen opens the add dialog, which the lambda fills and saves.
            ImDialog.Beantworten<Form>(() => Aufruf(c, "tsbtnHinzufuegen_Click", null, EventArgs.Empty), f =>
            {
                ((HuDatenfeldDyn)f.GetType().GetField("feld_Funktionsbezeichnung").GetValue(f)).Wert = "Gruppenführer" + t;
                ((HuDatenfeldDyn)Privat(f, "feld_Bezeichnung_m")).Wert = "Gruppenführer";
                ((HuDatenfeldDyn)Privat(f, "feld_Bezeichnung_f")).Wert = "Gruppenführerin";
                // The save handler is called with a null sender.
                Aufruf(f, "btn_Speichern_Click", null, EventArgs.Empty);
            }, "Funktions_Hinzufuegen");
            // The tab lists exactly the new function once the dialog has closed.
            Assert.Equal(new[] { "Gruppenführer" + t }, ((ListView)Privat(c, "lvFunktionen")).Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void Planstellen_Dienst_oeffnet_die_Planstelle_im_Hauptfenster()
        {
            IPlugin plugin = Plugin();
            // A position of its own to open.
            sql("INSERT INTO pTBL_PLANSTELLEN (Planstellennummer, Bezeichnung) VALUES ('PD" + t + "', 'Kasse')");
            // The position's ID, read back by its number.
            int ps = id("SELECT ID FROM pTBL_PLANSTELLEN WHERE Planstellennummer = 'PD" + t + "'");
            // The plugin's positions are reloaded so they include this one.
            Assembly(plugin).GetType("EvriRo.GlobalData").GetMethod("refreshPlanstellen").Invoke(null, new object[] { true });
            // NeuesPlanstellenDetail is called with the position's ID on a new
            // ComponentPlanstelle.
            Aufruf(Activator.CreateInstance(Assembly(plugin).GetType("EvriRo.Component.ComponentPlanstelle", true)), "NeuesPlanstellenDetail", ps);
            // The main window is read from GlobalData's private static field frmMain.
            Forms.Main.Main main = (Forms.Main.Main)typeof(GlobalData).GetField("frmMain", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Each docked content is cast to Form; one of them must carry the name "Planstelle#"
            // plus the ID.
            Assert.Contains(main.dockPanelMain.Contents, c => ((Form)c).Name == "Planstelle#" + ps);
        }
    }
}
