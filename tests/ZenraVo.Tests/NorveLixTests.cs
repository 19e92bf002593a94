/*
 * Drives the "Berichte" reporting plugin end to end against a live SQL Server database. The plugin
 * is loaded from its DLL through PluginServices for a user whose group was granted rights on
 * chosen saved statements. Every test builds its own rows through neu, a parameterised insert
 * followed by an ID lookup, with keys prefixed by Kennung so that rows from other runs never
 * match. The tests then drive the plugin's tab, admin controls, widget, data set dialog and report
 * call, many of them reached by reflection on the plugin's assembly. Two tests also run a second
 * connection on a background thread, so that concurrent inserts are in play.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 014 NorveLix, "Berichte", as the program joins it: a user logged in as the login does it, who
    /// may open some saved statements (right NorveLix/open/ID); PluginServices loads the plugin from
    /// bin/Plugins; then the plugin tab, the admin areas and the widget its XML names, and the host's
    /// report call (LLVorschau). Needs the database stand-in.
    /// </summary>
    public class NorveLixTests
    {
        /// <summary>
        /// Used only when GlobalData.DB is still null; the dal getter builds the shared DB from it
        /// on first access.
        /// </summary>
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        /// <summary>
        /// Static, so every test in one run shares the same prefix. All statement keys, names and
        /// logins start with it, which keeps lookups and list filters from matching leftovers of
        /// earlier runs.
        /// </summary>
        private static readonly string Kennung = "T" + DateTime.Now.Ticks;

        /// <summary>
        /// Lazily opens the program-wide database on first use and sets DBServer and DB to the same
        /// instance. All helpers and the plugin then go through GlobalData.DB.
        /// </summary>
        private static DataAccessSQLClient dal
        {
            get
            {
                // Only the first access creates the DB; later accesses reuse it.
                if (GlobalData.DB == null) GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
                return GlobalData.DB.DAL;
            }
        }

        /// <summary>Runs an INSERT with the values @p0, @p1 ... and returns the ID the lookup finds.</summary>
        private static int neu(string insert, string lookup, params object[] werte)
        {
            // The same values are bound for both statements, so the lookup can filter on @p0
            // exactly as it was inserted.
            dal.sendStatement(insert, parameter(werte));
            // The lookup must find the new row by a unique value. Callers whose lookup is "SELECT
            // @p0" just get their first value back and ignore it, which makes neu a plain
            // parameterised insert.
            return int.Parse(dal.getScalar(lookup, parameter(werte)));
        }

        private static DataAccessParameterCollection parameter(object[] werte)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < werte.Length; i++)
                p.Add("@p" + i, werte[i], werte[i] is byte[] ? SqlDbType.Image : werte[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            return p;
        }

        /// <summary>
        /// Saves an SQL text under a key in the statement table and returns its ID. The key alone
        /// identifies the row, so each key must be unique.
        /// </summary>
        private static int statement(string schluessel, string sql)
        {
            return neu("INSERT INTO MOD_BERICHTE_STATEMENTS (SCHLUESSEL, WERT, BESCHREIBUNG) VALUES (@p0, @p1, 'Test')",
                "SELECT ID FROM MOD_BERICHTE_STATEMENTS WHERE SCHLUESSEL = @p0", schluessel, sql);
        }

        /// <summary>
        /// The login's user with a group that may open the given statements (set through the rights
        /// class, as the rights admin does), then the plugin loaded with a licence that lists it.
        /// </summary>
        private static IPlugin anmelden(params int[] erlaubt)
        {
            // Both inserts are guarded with IF NOT EXISTS, so repeated calls across tests leave a
            // single rights type 'NorveLix' and a single right 'open'.
            dal.sendStatement("IF NOT EXISTS (SELECT 1 FROM TBL_RECHTETYPEN WHERE CodeKey = 'NorveLix') INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) VALUES ('Berichte', 'NorveLix')", parameter(new object[0]));
            dal.sendStatement("IF NOT EXISTS (SELECT 1 FROM TBL_RECHTE WHERE CodeKey = 'open') INSERT INTO TBL_RECHTE (Name, CodeKey) VALUES ('open', 'open')", parameter(new object[0]));
            // Each call gets a fresh login. "N" formats the GUID as 32 hex digits, so tests in one
            // run never share a user or group.
            string login = Kennung + Guid.NewGuid().ToString("N");
            int benutzer = neu("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES (@p0, 'Erika', 'Muster', '')",
                "SELECT ID FROM TBL_BENUTZER WHERE LoginAccount = @p0", login);
            // The group is named after the login, so its name is unique too and the lookup finds
            // only this group.
            int gruppe = neu("INSERT INTO TBL_GRUPPEN (Name, Aktiv) VALUES (@p0, 1)", "SELECT ID FROM TBL_GRUPPEN WHERE Name = @p0", login);
            neu("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1)", "SELECT @p0", benutzer, gruppe);
            // The new user becomes the current user before SetUserRights, which must see this
            // user.
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "Muster", login, null, false, null, 0);
            GlobalData.SetUserRights();
            // Grants 'open' on each given statement ID to the user's group. Statements not listed
            // stay closed, and a call with no IDs grants nothing.
            foreach (int id in erlaubt)
                GlobalData.UserRights.setObjectRight("NorveLix", "open", id.ToString(), gruppe);
            // Reloads the rights after the grants, so the plugin sees them when it loads.
            GlobalData.UserRights.refreshRights();

            PluginServices services = new PluginServices();
            // The plugin folder lives two directory levels above the test assembly's base
            // directory.
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
            // The licence list names the plugin's code key and a version.
            services.AddPlugin(Path.Combine(bin, "Plugins", "ElnoNoIvCTRNorveLix.dll"), new List<object> { new LIC.Plugin("NorveLix", "1.0") });
            // Returns the first loaded plugin whose CodeKey is NorveLix, or null if the DLL
            // yielded none.
            foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                if (p.Instance.CodeKey == "NorveLix") return p.Instance;
            return null;
        }

        /// <summary>
        /// Yields every descendant of c depth-first, each parent before its children, but not c
        /// itself. Controls nested in panels or tabs are reached this way.
        /// </summary>
        private static IEnumerable<Control> alle(Control c)
        {
            foreach (Control k in c.Controls) { yield return k; foreach (Control e in alle(k)) yield return e; }
        }

        /// <summary>
        /// Index 0 of the admin XML's root children names the statements control, and index 1 names
        /// the data sets control. The type is created from the plugin's own assembly through its
        /// parameterless constructor.
        /// </summary>
        private static Control verwaltung(IPlugin plugin, int knoten)
        {
            string name = plugin.verwaltungXML.DocumentElement.ChildNodes[knoten].Attributes["control"].Value;
            return (Control)plugin.GetType().Assembly.CreateInstance(name);
        }

        [Fact]
        public void PluginTab_ListsTheOpenableStatementsAndRunsOneWithItsParameter()
        {
            // The statement takes one typed parameter, which the plugin prompts for before running
            // it.
            int id = statement(Kennung + ".Anwendung", "SELECT Schluessel FROM TBL_ANWENDUNG WHERE Schluessel = @string:S");
            // Never granted, so the tab must leave it out of the list.
            statement(Kennung + ".Verboten", "SELECT 1");
            IPlugin plugin = anmelden(id);
            // One application row keyed Kennung, so answering the prompt with Kennung yields
            // exactly one result row.
            dal.sendStatement("INSERT INTO TBL_ANWENDUNG (Schluessel, Wert) VALUES (@p0, '1')", parameter(new object[] { Kennung }));

            using (Form tab = plugin.Form)
            {
                // The tab's data is loaded before it is shown and searched.
                plugin.InitializeData();
                tab.Show();
                ListView liste = alle(tab).OfType<ListView>().First();
                // Only items in the group headed Kennung are checked. The test expects the key
                // "Kennung.Anwendung" to be shown as text "Anwendung" under that group, and the
                // forbidden key to be absent.
                ListViewItem[] eigene = liste.Items.Cast<ListViewItem>().Where(i => i.Group != null && i.Group.Header == Kennung).ToArray();
                Assert.Equal(new[] { "Anwendung" }, eigene.Select(i => i.Text));

                // The parameter prompt is modal: a timer answers it as a user would.
                Timer antwort = new Timer { Interval = 200 };
                // A WinForms Timer ticks on the UI thread, and the modal prompt runs its own
                // message loop. The tick therefore fires while PerformClick below is still blocked
                // in the dialog.
                antwort.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f is NorveLix.ParameterEingeben)
                        {
                            // Stopped before answering, so the prompt is filled and confirmed only
                            // once.
                            antwort.Stop();
                            alle(f).OfType<TextBox>().First().Text = Kennung;
                            ((Button)f.AcceptButton).PerformClick();
                        }
                };
                antwort.Start();
                eigene[0].Selected = true;
                // Runs the selected statement. This returns only after the prompt has been
                // answered and closed.
                alle(tab).OfType<Button>().First(b => b.Name == "btnGetData").PerformClick();
                antwort.Dispose();

                DataGridView ergebnis = alle(tab).OfType<DataGridView>().First();
                // One row, the application row inserted above, found through the answered
                // parameter.
                Assert.Equal(1, ergebnis.Rows.Count);
                Assert.Equal(Kennung, ergebnis.Rows[0].Cells["Schluessel"].Value);
            }
        }

        [Fact]
        public void HostReportCall_WritesTheStoredLayoutForListAndLabel()
        {
            // Loading the plugin is what gives LLVorschau its data access; no statement rights are
            // needed.
            anmelden(); // the plugin's Initialize hands LLVorschau the host's data access
            string name = Kennung + " Liste";
            byte[] layout = { 1, 2, 3, 4 };
            int id = neu("INSERT INTO MOD_BERICHTE_DATASETS (NAME, TYP, BESCHREIBUNG, BERICHT) VALUES (@p0, 'Inventardetails', '', @p1)",
                "SELECT ID FROM MOD_BERICHTE_DATASETS WHERE NAME = @p0", name, layout);
            // The file LoadReport is expected to write: temp folder, type, name with spaces turned
            // to underscores, ".lst". For example, "T5 Liste" becomes
            // "Inventardetails_T5_Liste.lst".
            string datei = Path.Combine(Path.GetTempPath(), "Inventardetails_" + name.Replace(" ", "_") + ".lst");
            // Removes any old file first, so only this call can make the assertion pass.
            File.Delete(datei);

            // As 001's InventarDetails prints an item: the item's ID replaces the typed parameter.
            Hashtable parameter = new Hashtable { { "@int:INVENTARID", 7 } };
            // The data set ID goes in as a string, together with the typed parameter map and a
            // true flag.
            new NorveLix.BLL.Zugriff.LLVorschau().LoadReport(id.ToString(), parameter, true);

            // The written file must hold exactly the bytes stored in BERICHT.
            Assert.Equal(layout, File.ReadAllBytes(datei));
            File.Delete(datei);
        }

        /// <summary>
        /// The standard table "InventarPrüfungen" of an item's report, with the item's ID put in
        /// for its parameter as the host's report call (LLVorschau) does: the item's inspections.
        /// </summary>
        [Fact]
        public void StandardTableInventarPruefungen_ListsTheInspectionsOfTheItem()
        {
            IPlugin plugin = anmelden();
            int inventar = neu("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES (@p0, 'Leiter')", "SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @p0", Kennung);
            int definition = neu("INSERT INTO TBL_PRUEFDEFINITIONEN (Beschreibung) VALUES (@p0)", "SELECT ID FROM TBL_PRUEFDEFINITIONEN WHERE Beschreibung = @p0", Kennung);
            // One inspection of the item under the new definition, by the current user.
            neu("INSERT INTO TBL_PRUEFUNGEN (InventarID, PruefdefinitionenID, BenutzerID, Status) VALUES (@p0, @p1, @p2, 1)", "SELECT @p0", inventar, definition, GlobalData.CurrentUser.ID);
            // The static method is called by reflection; it returns the standard tables as rows
            // with Name and Wert columns.
            DataTable standard = (DataTable)plugin.GetType().Assembly.GetType("NorveLix.Datasets.Datasets").GetMethod("GetInventarData").Invoke(null, null);
            // The statement is uppercased so the typed token matches whatever case it was stored
            // in. The token is then replaced by the item's ID as a literal, so the query needs no
            // bound parameters.
            string sql = standard.Select("Name = 'InventarPrüfungen'")[0]["Wert"].ToString().ToUpper().Replace("@INT:INVENTARID", inventar.ToString());

            DataTable pruefungen = dal.getDataTable(sql, parameter(new object[0]));
            Assert.Equal(1, pruefungen.Rows.Count);
            // The definition's description and the inspector's first and last names, joined by a
            // space, come back in the columns PruefDefinition and Pruefer.
            Assert.Equal(Kennung, pruefungen.Rows[0]["PruefDefinition"]);
            Assert.Equal("Erika Muster", pruefungen.Rows[0]["Pruefer"]);
        }

        /// <summary>
        /// The data set type "Prüfungsdetails" as the data set dialog runs its tables: the
        /// inspection's parameter read from each statement, the master data with the next due date
        /// (a date set for the item comes before the one the inspection set), the step values.
        /// </summary>
        [Fact]
        public void DatasetPruefungsdetails_RunsBothTablesForAnInspection()
        {
            IPlugin plugin = anmelden();
            int inventar = neu("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES (@p0, 'Leiter')", "SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @p0", Kennung + "P");
            int definition = neu("INSERT INTO TBL_PRUEFDEFINITIONEN (Beschreibung) VALUES (@p0)", "SELECT ID FROM TBL_PRUEFDEFINITIONEN WHERE Beschreibung = @p0", Kennung + "P");
            // The inspection carries its own next due date.
            int pruefung = neu("INSERT INTO TBL_PRUEFUNGEN (InventarID, PruefdefinitionenID, BenutzerID, Status, naechsterPrueftermin) VALUES (@p0, @p1, @p2, 1, '2027-03-01')",
                "SELECT ID FROM TBL_PRUEFUNGEN WHERE InventarID = @p0", inventar, definition, GlobalData.CurrentUser.ID);
            // The item also has its own due date for this definition, one month before the
            // inspection's. The assertion below expects this one.
            neu("INSERT INTO TBL_INVENTAR_PRUEFTERMIN (InventarID, PruefdefinitionID, Datum) VALUES (@p0, @p1, '2027-02-01')", "SELECT @p0", inventar, definition);
            int feld = neu("INSERT INTO TBL_FELDDEFINITIONEN (Name, Bezeichnung) VALUES (@p0, @p0)", "SELECT ID FROM TBL_FELDDEFINITIONEN WHERE Name = @p0", Kennung + "P");
            int schritt = neu("INSERT INTO TBL_PRUEFSCHRITTE (Name, FeldDefinitionenID) VALUES (@p0, @p1)", "SELECT ID FROM TBL_PRUEFSCHRITTE WHERE Name = @p0", Kennung + "P", feld);
            neu("INSERT INTO TBL_PRUEFDEFINITIONEN_SCHRITTE (PruefDefinitionenID, SchrittID, Reihenfolge) VALUES (@p0, @p1, 1)", "SELECT @p0", definition, schritt);
            neu("INSERT INTO TBL_PRUEFWERTE (PruefungsID, SchrittID, Wert, BenutzerID) VALUES (@p0, @p1, '12', @p2)", "SELECT @p0", pruefung, schritt, GlobalData.CurrentUser.ID);

            System.Reflection.Assembly a = plugin.GetType().Assembly;
            DataTable tabellen = (DataTable)a.GetType("NorveLix.Datasets.Datasets").GetMethod("GetPruefungData").Invoke(null, null);
            Type dialog = a.GetType("NorveLix.Controls.DatasetNeuBearbeiten");
            // Creates the dialog without running any constructor, so its private method can be
            // called without building the form.
            object leer = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(dialog);
            Dictionary<string, DataTable> ergebnis = new Dictionary<string, DataTable>();
            foreach (DataRow tabelle in tabellen.Rows)
            {
                object[] sql = { tabelle["Wert"].ToString() };
                // The statement text is passed in an args array and read back from sql[0]
                // afterwards. If the method takes it by reference, the text it rewrites is what
                // runs below.
                var namen = (Dictionary<string, SqlDbType>)dialog.GetMethod("GetStatementWithParameter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(leer, sql);
                // Each table of this type must declare exactly one parameter, named PRUEFUNGID,
                // without its type prefix.
                Assert.Equal(new[] { "PRUEFUNGID" }, namen.Keys);
                DataAccessParameterCollection p = new DataAccessParameterCollection();
                p.Add("@PRUEFUNGID", pruefung, SqlDbType.Int);
                ergebnis[tabelle["Name"].ToString()] = dal.getDataTable((string)sql[0], p);
            }
            // The item's own date wins over the inspection's date.
            Assert.Equal(new DateTime(2027, 2, 1), ergebnis["PrüfungStammdaten"].Rows[0]["naechsterPruefTermin"]);
            Assert.Equal("12", ergebnis["PrüfungWerte"].Rows[0]["Wert"]);
        }

        /// <summary>
        /// The standard table "PrüfungWerte" for an inspection whose step is also in another
        /// definition: the step's value once, with the procedure of the inspection's definition.
        /// </summary>
        [Fact]
        public void StandardTablePruefungWerte_AStepSharedWithAnotherDefinitionShowsOnce()
        {
            IPlugin plugin = anmelden();
            int inventar = neu("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES (@p0, 'Leiter')", "SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @p0", Kennung + "W");
            int definition = neu("INSERT INTO TBL_PRUEFDEFINITIONEN (Beschreibung) VALUES (@p0)", "SELECT ID FROM TBL_PRUEFDEFINITIONEN WHERE Beschreibung = @p0", Kennung + "W");
            int andere = neu("INSERT INTO TBL_PRUEFDEFINITIONEN (Beschreibung) VALUES (@p0)", "SELECT ID FROM TBL_PRUEFDEFINITIONEN WHERE Beschreibung = @p0", Kennung + "W2");
            int pruefung = neu("INSERT INTO TBL_PRUEFUNGEN (InventarID, PruefdefinitionenID, BenutzerID, Status) VALUES (@p0, @p1, @p2, 1)",
                "SELECT ID FROM TBL_PRUEFUNGEN WHERE InventarID = @p0", inventar, definition, GlobalData.CurrentUser.ID);
            // The same step is linked to both definitions below, each with a different procedure.
            int schritt = neu("INSERT INTO TBL_PRUEFSCHRITTE (Name, FelddefinitionenID) VALUES (@p0, 2)", "SELECT ID FROM TBL_PRUEFSCHRITTE WHERE Name = @p0", Kennung + "W");
            neu("INSERT INTO TBL_PRUEFDEFINITIONEN_SCHRITTE (PruefDefinitionenID, SchrittID, Reihenfolge, Pruefverfahren, Optional) VALUES (@p0, @p1, 1, 'Sicht', 0)", "SELECT @p0", definition, schritt);
            neu("INSERT INTO TBL_PRUEFDEFINITIONEN_SCHRITTE (PruefDefinitionenID, SchrittID, Reihenfolge, Pruefverfahren, Optional) VALUES (@p0, @p1, 1, 'Last', 0)", "SELECT @p0", andere, schritt);
            neu("INSERT INTO TBL_PRUEFWERTE (PruefungsID, SchrittID, Wert, BenutzerID) VALUES (@p0, @p1, 'ok', @p2)", "SELECT @p0", pruefung, schritt, GlobalData.CurrentUser.ID);
            DataTable standard = (DataTable)plugin.GetType().Assembly.GetType("NorveLix.Datasets.Datasets").GetMethod("GetPruefungData").Invoke(null, null);
            // Same upper-and-replace as the item table, with the inspection ID in place of the
            // typed token.
            string sql = standard.Select("Name = 'PrüfungWerte'")[0]["Wert"].ToString().ToUpper().Replace("@INT:PRUEFUNGID", pruefung.ToString());

            DataTable werte = dal.getDataTable(sql, parameter(new object[0]));
            // Although the step appears under two definitions, only one row comes back, carrying
            // 'Sicht' from the inspection's own definition and not 'Last'.
            Assert.Equal(1, werte.Rows.Count);
            Assert.Equal("Sicht", werte.Rows[0]["Pruefverfahren"]);
        }

        /// <summary>
        /// A report created in its dialog, then renamed and saved again: its List &amp; Label entry
        /// in TBL_BERICHTE carries the new name, once, and none is left under the first one.
        /// </summary>
        [Fact]
        public void DatasetDialog_RenamingAReportRenamesItsEntry()
        {
            IPlugin plugin = anmelden();
            string alt = Kennung + " Alt", neuName = Kennung + " Neu";
            System.Reflection.Assembly a = plugin.GetType().Assembly;
            // Formtyp is nested in NorveLix.Global, so reflection needs the '+' form of its name.
            object typ = Enum.Parse(a.GetType("NorveLix.Global+Formtyp"), "Neu");
            // The constructor receives null and the "Neu" mode.
            using (Form dialog = (Form)Activator.CreateInstance(a.GetType("NorveLix.Controls.DatasetNeuBearbeiten"), null, typ))
            {
                dialog.Show();
                TextBox name = alle(dialog).OfType<TextBox>().First(t => t.Name == "txtName");
                ToolStripItem speichern = alle(dialog).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == "tsbtnSpeichern");
                name.Text = alt;
                // The first save creates the report under the old name. The second save, on the
                // same open dialog, is the rename.
                speichern.PerformClick();
                name.Text = neuName;
                speichern.PerformClick();
            }
            string anzahl = "SELECT COUNT(*) FROM TBL_BERICHTE WHERE Name = @p0";
            // Entries are named "LLBericht." plus the report name. The new name must appear
            // exactly once, and the old name must be gone.
            Assert.Equal("1", dal.getScalar(anzahl, parameter(new object[] { "LLBericht." + neuName })));
            Assert.Equal("0", dal.getScalar(anzahl, parameter(new object[] { "LLBericht." + alt })));
        }

        /// <summary>While another user saves reports, each new report the dialog saves is the one it goes on with.</summary>
        [Fact]
        public void DatasetDialog_GoesOnWithItsOwnReportWhileAnotherUserSavesReports()
        {
            IPlugin plugin = anmelden();
            System.Reflection.Assembly a = plugin.GetType().Assembly;
            object typ = Enum.Parse(a.GetType("NorveLix.Global+Formtyp"), "Neu");
            string anderer = Kennung + " Anderer";
            // A second connection to the same database plays another user, separate from the
            // shared dal.
            DataAccessSQLClient zweiter = new DataAccessSQLClient(dal.ConnectionString);
            bool fertig = false;
            // Inserts rows under a different name until fertig is set, so other inserts keep
            // landing while the dialog saves.
            System.Threading.Thread andererBenutzer = new System.Threading.Thread(() =>
            {
                while (!fertig)
                    zweiter.sendStatement("INSERT INTO MOD_BERICHTE_DATASETS (NAME, TYP, BESCHREIBUNG) VALUES (@p0, 'Inventardetails', '')", parameter(new object[] { anderer }));
            });
            andererBenutzer.Start();
            try
            {
                // Twenty rounds, to give the interleaving many chances.
                for (int i = 0; i < 20; i++)
                    using (Form dialog = (Form)Activator.CreateInstance(a.GetType("NorveLix.Controls.DatasetNeuBearbeiten"), null, typ))
                    {
                        dialog.Show();
                        string name = Kennung + " Eigener " + i;
                        alle(dialog).OfType<TextBox>().First(t => t.Name == "txtName").Text = name;
                        alle(dialog).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(s => s.Name == "tsbtnSpeichern").PerformClick();
                        // The dialog keeps the ID of its saved data set in the private field _iID.
                        // The row with that ID must carry this round's name, not the other user's.
                        object id = dialog.GetType().GetField("_iID", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                        Assert.Equal(name, dal.getScalar("SELECT NAME FROM MOD_BERICHTE_DATASETS WHERE ID = @p0", parameter(new object[] { id })));
                    }
            }
            finally
            {
                // Set before Join, so the loop ends and Join returns. The other user's rows are
                // then removed by name.
                fertig = true;
                andererBenutzer.Join();
                dal.sendStatement("DELETE FROM MOD_BERICHTE_DATASETS WHERE NAME = @p0", parameter(new object[] { anderer }));
            }
        }

        [Fact]
        public void Admin_ListsTheStatementsAndTheReportsOfAType()
        {
            int statementId = statement(Kennung + ".Admin", "SELECT 1");
            IPlugin plugin = anmelden();
            string name = Kennung + " Pass";
            neu("INSERT INTO MOD_BERICHTE_DATASETS (NAME, TYP, BESCHREIBUNG) VALUES (@p0, 'Passbilder', '')",
                "SELECT ID FROM MOD_BERICHTE_DATASETS WHERE NAME = @p0", name);

            // Root child 0 of the admin XML, the statements list, must show the new key.
            using (Control statements = verwaltung(plugin, 0))
                Assert.Contains(Kennung + ".Admin", alle(statements).OfType<ListView>().First().Items.Cast<ListViewItem>().Select(i => i.Text));

            // Root child 1, the data sets list, shows only one type at a time. The Passbilder
            // report appears only after that type is chosen in the strip's first combo box.
            using (Control datasets = verwaltung(plugin, 1))
            {
                ListView liste = alle(datasets).OfType<ListView>().First();
                Assert.DoesNotContain(name, liste.Items.Cast<ListViewItem>().Select(i => i.Text));
                alle(datasets).OfType<ToolStrip>().First().Items.OfType<ToolStripComboBox>().First().SelectedItem = "Passbilder";
                Assert.Contains(name, liste.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void Widget_OffersOnlyOpenableStatementsWithoutParameters()
        {
            // No parameter, and granted, so the widget must offer it.
            int ohne = statement(Kennung + ".Widget", "SELECT Schluessel AS Inventarnummer FROM TBL_ANWENDUNG");
            // Granted as well, but it has a typed parameter, so the widget must leave it out.
            int mit = statement(Kennung + ".WidgetParameter", "SELECT 1 WHERE 1 = @int:X");
            IPlugin plugin = anmelden(ohne, mit);

            string name = plugin.widgetXML.DocumentElement.FirstChild.Attributes["control"].Value;
            using (Control widget = (Control)plugin.GetType().Assembly.CreateInstance(name))
            {
                ToolStripComboBox berichte = alle(widget).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripComboBox>()).First();
                // The combo box is bound to a DataTable, and its SCHLUESSEL column holds the
                // offered keys.
                string[] angeboten = ((DataTable)berichte.ComboBox.DataSource).Rows.Cast<DataRow>().Select(r => r["SCHLUESSEL"].ToString()).ToArray();
                Assert.Contains(Kennung + ".Widget", angeboten);
                Assert.DoesNotContain(Kennung + ".WidgetParameter", angeboten);
            }
        }
    }
}
