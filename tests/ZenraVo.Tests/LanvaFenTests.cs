/*
 * Drives the LanvaFen plugin's forms and controls end to end against the SQL database named by
 * ZENRAVO_CONNECTION, or by DatabaseTests.Connection when that variable is unset. Each test first
 * calls plugin, which inserts a fresh department, product group, item, inspection definition, user
 * and rights under a name unique to the run. It also sets the GlobalData state, builds the main
 * form and loads the plugin DLL. The tests then create the plugin's forms by reflection, set
 * fields and click buttons as a user would, and check what the controls show or what rows the
 * database holds. The static dal is set only by plugin, so Sql and Id work only after it has run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanvaFen.BLL;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 034 LanvaFen, "Prüftermine", as the program joins it behind its licence check: a user logged
    /// in who may open the department, the product group and the inspection definition, the main
    /// form's services, PluginServices loading bin/Plugins/ElnoNoIvCTRLanvaFen.dll for a licence that
    /// lists it. Then the admin area, the inventory tab, an inspection run and the overview. Needs
    /// the database stand-in.
    /// </summary>
    public class LanvaFenTests
    {
        /// <summary>
        /// Shared by every helper and test in the class; it is null until plugin assigns it, so
        /// calling Sql or Id earlier throws a NullReferenceException.
        /// </summary>
        static DataAccessSQLClient dal;
        /// <summary>
        /// Runs a statement with an empty parameter collection and returns the scalar as a string;
        /// the existence checks below treat a null result as "no such row".
        /// </summary>
        static string Sql(string sql) { return dal.getScalar(sql, new DataAccessParameterCollection()); }
        /// <summary>
        /// Appends SELECT SCOPE_IDENTITY() to the same batch, so the identity of the row just
        /// inserted is returned; for example, the INSERT into TBL_ABTEILUNGEN yields that
        /// department's new ID.
        /// </summary>
        static int Id(string sql) { return Convert.ToInt32(Sql(sql + " SELECT SCOPE_IDENTITY()")); }

        /// <summary>Waits until the overview, which fills its list in the background, lists the item.</summary>
        static void gelistet(VirtualTree tree, int inventar)
        {
            // True only once DataSource is a DataView that has a row whose ID equals the item's;
            // before the background load sets the view, the check yields false.
            Func<bool> gelistet = () => tree.DataSource is System.Data.DataView
                && ((System.Data.DataView)tree.DataSource).Cast<System.Data.DataRowView>().Any(r => Convert.ToInt32(r["ID"]) == inventar);
            // Pumps the message loop so the background load can deliver its result, polling at
            // most 200 times 50 ms (about ten seconds) and stopping as soon as the item is listed.
            for (int i = 0; i < 200 && !gelistet(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            // Checked once more after the loop, so a timeout fails the test instead of passing
            // silently.
            Assert.True(gelistet());
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each child before its descendants, so the
        /// LINQ lookups in the tests reach controls nested inside panels and user controls.
        /// </summary>
        static IEnumerable<Control> alle(Control c)
        {
            foreach (Control k in c.Controls) { yield return k; foreach (Control e in alle(k)) yield return e; }
        }

        /// <summary>
        /// Reads a public property first; if there is none, it reads a non-public instance field,
        /// which is how private controls such as tsbtnSave are reached. A name matching neither
        /// throws a NullReferenceException on GetField's null result.
        /// </summary>
        static object get(object o, string name)
        {
            Type t = o.GetType();
            PropertyInfo p = t.GetProperty(name);
            if (p != null) return p.GetValue(o, null);
            return t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// An item (named n) in a new product group with a definition of two steps, yes/no and a
        /// measured value from 1 to 5 with the fault text "Riss", assigned to the group with a yearly
        /// time trigger that affects the item's readiness; the user logged in; the plugin loaded.
        /// </summary>
        static IPlugin plugin(out string n, out int inventar, out PruefDefinition definition)
        {
            // The tick count modulo 100000000 gives a short name such as "pr12345678", used for
            // every row this run inserts, so the tests find their own rows among data left by
            // earlier runs.
            n = "pr" + DateTime.Now.Ticks % 100000000;
            // DBServer and DB point to the same instance; the environment variable wins whenever
            // it is set.
            GlobalData.DBServer = GlobalData.DB = new DB(Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION") ?? DatabaseTests.Connection, "SqlClient");
            dal = GlobalData.DB.DAL;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            GlobalData.Feldformat = new Feldformat(dal, Color.White, Color.White, Color.White);
            // the readiness states a closed inspection sets on the item
            foreach (string status in new[] { "EINSATZBEREIT", "NICHTEINSATZBEREIT" })
                if (Sql("SELECT ID FROM TBL_STATUS WHERE CodeFlag = '" + status + "'") == null)
                    Id("INSERT INTO TBL_STATUS (Status, CodeFlag) VALUES ('" + status.ToLower() + "', '" + status + "');");
            // The department, the product group and the item all carry the name n; the item also
            // uses it as its inventory number, which the blank sheet later reports as pInvNummer.
            int abt = Id("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES ('" + n + "');");
            int wg = Id("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES ('" + n + "');");
            inventar = Id("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID) VALUES ('" + n + "', '" + n + "', " + abt + ", " + wg + ");");
            // GetDefinition reads only the cache once GetAlleDefinitionen has filled it (as 035's tests).
            Global.dtPruefdefinitionen = null;
            // Both caches are static, so without clearing them a cache filled by an earlier test
            // in the same process would lack this run's definition.
            Global.dtPruefdefinitionenSchritte = null;
            PruefDefinitionDB db = new PruefDefinitionDB(dal);
            int pd = db.AddPruefDefinition(n, "DIN", DateTime.Today.AddYears(-2), null, true);
            // The bounds are passed as the strings "1" and "5"; the inspection test enters 7 to
            // fall outside them, and the closing test enters 3 to fall inside.
            int messwert = db.AddPruefSchritt("Messwert", "a", 2, "1", "5");
            // The measured step goes in at position 1 and the yes/no step at position 2; the tests
            // take ValuesSorted[0] as the measured step and expect the lists in this order.
            db.AddPruefSchrittToPruefDefinition_Schritte(pd, messwert, 1, "Sicht", false);
            db.AddPruefSchrittToPruefDefinition_Schritte(pd, db.AddPruefSchritt("Sichtprüfung", "b", 0, null, null), 2, "Sicht", false);
            PruefungDB pruefungen = new PruefungDB(dal, null);
            // Links the fault text "Riss" to the measured step only, so it appears in that step's
            // fault list on the inspection form.
            pruefungen.addFehlertextToPruefschritt(messwert, pruefungen.addFehlertext("Riss"));
            // The returned relation ID, nullable as returned, is passed straight to the trigger
            // below.
            int? relation = db.AddPruefDefinitionToWarenGruppe(pd, wg, true, 1);
            // The time-interval trigger type is looked up by the key ZEITINTERVALL; "P1Y" and
            // "P1M" are ISO 8601 durations of one year and one month, and the closing test expects
            // the next due date one year after today.
            db.AddOrUpdateTriggerwert(relation, pruefungen.GetTriggerTypenDict()["ZEITINTERVALL"].Id, null, "Jährlich", null, "P1Y", "P1M", null, false, 1);
            // Read after the steps and the trigger exist, so the returned definition carries both
            // steps; the inspection tests pass it straight to the form.
            definition = db.GetDefinition(pd);

            // the logged-in user, who may open the department, the product group and the definition
            int benutzer = Id("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname) VALUES ('" + n + "', 'Erika', 'Muster');");
            // The right with CodeKey 'open' is shared across runs: it is reused when present and
            // inserted only when absent. r holds its ID as a string for the SQL text below.
            string r = Sql("SELECT ID FROM TBL_RECHTE WHERE CodeKey = 'open'") ?? Id("INSERT INTO TBL_RECHTE (Name, CodeKey) VALUES ('open', 'open');").ToString();
            // One group per run holds only this user; the rights below are granted to the group,
            // not to the user directly.
            int gr = Id("INSERT INTO TBL_GRUPPEN (Name) VALUES ('" + n + "');");
            Sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (" + benutzer + ", " + gr + ")");
            // the right types of the overview's filters exist in every installation
            foreach (string typ in new[] { "ZenraVo.BLL.Standort", "ZenraVo.BLL.Kostenstelle", "Function", "Report" })
                if (Sql("SELECT ID FROM TBL_RECHTETYPEN WHERE CodeKey = '" + typ + "'") == null)
                    Id("INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) VALUES ('" + typ + "', '" + typ + "');");
            // For the department, the product group and the definition in turn, a permission row
            // joins the rights type (found by CodeKey, or created) with the open right and the
            // object's ID, and the group is then given that permission.
            foreach (KeyValuePair<string, int> recht in new Dictionary<string, int> { { "ZenraVo.BLL.Abteilung", abt }, { "ZenraVo.BLL.Warengruppe", wg }, { "Pruefdefinitionen", pd } })
            {
                string rt = Sql("SELECT ID FROM TBL_RECHTETYPEN WHERE CodeKey = '" + recht.Key + "'") ?? Id("INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) VALUES ('" + recht.Key + "', '" + recht.Key + "');").ToString();
                int be = Id("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) VALUES (" + rt + ", " + r + ", '" + recht.Value + "');");
                Sql("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (" + gr + ", " + be + ")");
            }
            // The user is set before SetUserRights is called; the tests later hand
            // GlobalData.UserRights to InventarDB when loading the item.
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "Muster", n, null, false, null, 0);
            GlobalData.SetUserRights();

            // the main form's services, then the plugin
            foreach (Type t in new[] { typeof(ElnoNoIvContent.Contract.IContentManager), typeof(ElnoNoIvLOG.Contract.ILogService), typeof(HuDIvRessourceManager.Contract.IResourceManager) })
                GlobalData.ServiceContainer.RemoveService(t);
            // The main form is built only for its effect on global state; the instance itself is
            // not kept.
            new Forms.Main.Main();
            PluginServices services = new PluginServices();
            // the master data as the program loads it after the login
            services.RefreshAbteilungen(true);
            services.RefreshWarengruppen(true);
            // Climbs two levels from the test's base directory to reach bin/Plugins, so this
            // depends on the output folder sitting two levels below the folder that contains bin.
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
            // The licence list names LanvaFen at version 1.0, matching the CodeKey searched for
            // below.
            services.AddPlugin(Path.Combine(plugins, "ElnoNoIvCTRLanvaFen.dll"), new List<object> { new LIC.Plugin("LanvaFen", "1.0") });
            // Returns the first loaded plugin whose CodeKey is LanvaFen; if none is found it
            // returns null, and the calling test then fails on its first use of p.
            foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                if (p.Instance.CodeKey == "LanvaFen") return p.Instance;
            return null;
        }

        [Fact]
        public void Admin_ListsTheDefinitionsAndTheStepsOfTheChosenOne()
        {
            // Only the run's name is kept. The admin control's type comes from the single child of
            // verwaltungXML whose control attribute ends in ".Pruefdefinitionen"; Single throws if
            // there are none or several.
            IPlugin p = plugin(out string n, out _, out _);
            // as the admin window does: the control named in verwaltungXML, then setDAL
            string name = p.verwaltungXML.DocumentElement.ChildNodes.Cast<System.Xml.XmlNode>()
                .Select(k => k.Attributes["control"].Value).Single(c => c.EndsWith(".Pruefdefinitionen"));
            using (Form form = new Form())
            {
                Control admin = (Control)p.GetType().Assembly.CreateInstance(name);
                // setDAL is invoked by reflection because the control's type is known only through
                // the name read from the XML.
                admin.GetType().GetMethod("setDAL").Invoke(admin, new object[] { dal });
                form.Controls.Add(admin);
                form.Show();
                ListView definitionen = (ListView)admin.Controls.Find("lvPruefDef", true)[0];
                // Selecting the run's definition by its text shows its steps; each step's name is
                // read from the second column and compared in position order.
                definitionen.Items.Cast<ListViewItem>().Single(i => i.Text == n).Selected = true;
                ListView schritte = (ListView)admin.Controls.Find("lvPruefSchritte", true)[0];
                Assert.Equal(new[] { "Messwert", "Sichtprüfung" }, schritte.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
        }

        [Fact]
        public void InventoryTab_ShowsTheOverdueDefinitionOfTheItem()
        {
            IPlugin p = plugin(out string n, out int inventar, out _);
            // invExt is the plugin's inventory tab: it gets the data access first, then the item
            // loaded with the current user's rights.
            InventarExtension tab = p.invExt;
            tab.SetDAL(dal);
            tab.SetInventar(new InventarDB(dal, GlobalData.UserRights).getInventar(inventar));
            // The tab reports itself visible for an item whose product group has a definition
            // assigned.
            Assert.True(tab.Sichtbar());
            using (Form form = new Form())
            {
                form.Controls.Add(tab);
                form.Show();
                ListView anstehend = (ListView)tab.Controls.Find("lvAnstehend", true)[0];
                // Finds this run's row through the inspection object held in its Tag; the last
                // column holds the state text.
                ListViewItem eigene = anstehend.Items.Cast<ListViewItem>().Single(i => ((Pruefung)i.Tag).PruefDefinition.Beschreibung == n);
                Assert.Equal("Überfällig", eigene.SubItems[eigene.SubItems.Count - 1].Text);
                // The count is 1 because the new product group has this single definition; get
                // reads it either as a property or as a private field.
                Assert.Equal(1, get(tab, "AnzahlAnstehenderPruefungen"));
            }
        }

        [Fact]
        public void Inspection_SavesItsValuesAndTheFaultTextOfAStepOutOfRange()
        {
            IPlugin p = plugin(out _, out int inventar, out PruefDefinition definition);
            // The form type is looked up in the plugin assembly by its full name and constructed
            // with the item, the definition and false.
            Type formTyp = p.GetType().Assembly.GetType("LanvaFen.Controls.Pruefung.Pruefung");
            using (Form form = (Form)Activator.CreateInstance(formTyp, new InventarDB(dal, GlobalData.UserRights).getInventar(inventar), definition, false))
            {
                form.Show();
                // The first radio button labelled "Ja" answers the yes/no step.
                alle(form).OfType<RadioButton>().First(r => r.Text == "Ja").Checked = true;
                // The measured step's control is found by its type name, since its type is not
                // referenced at compile time.
                Control messwert = alle(form).First(c => c.GetType().Name == "PruefungsSchrittMinMax2");
                // The first single-line text box takes the value 7, which is above the maximum of
                // 5, so InOrdnung turns false.
                alle(messwert).OfType<TextBox>().First(t => !t.Multiline).Text = "7";
                Assert.False((bool)get(messwert, "InOrdnung"));
                // The step's only CheckedListBox lists the fault texts linked to it, with "Riss"
                // as the only entry.
                CheckedListBox fehler = alle(messwert).OfType<CheckedListBox>().Single();
                Assert.Equal("Riss", fehler.Items[0].ToString());
                fehler.SetItemChecked(0, true);
                ((ToolStripButton)get(form, "tsbtnSave")).PerformClick();

                // Reads the inspection ID from the form's Name by skipping its first two
                // characters; a name made of two prefix characters followed by 42 gives 42.
                int id = int.Parse(form.Name.Substring(2));
                int schritt = definition.PruefSchritte.ValuesSorted[0].ID;
                // Values are stored as text: "7" for the measured step and "True" for the yes/no
                // step. Since the definition has only two steps, SchrittID <> schritt matches
                // exactly one row.
                Assert.Equal("7", Sql("SELECT Wert FROM TBL_PRUEFWERTE WHERE PruefungsID = " + id + " AND SchrittID = " + schritt));
                Assert.Equal("True", Sql("SELECT Wert FROM TBL_PRUEFWERTE WHERE PruefungsID = " + id + " AND SchrittID <> " + schritt));
                // The checked fault text is stored for this inspection and this step.
                Assert.Equal("Riss", new PruefungDB(dal, null).getFehlerTexteEingesetzt(id, schritt).Rows[0]["Fehlertext"]);
                // every step answered: the inspection can be closed
                Assert.True(((ToolStripButton)get(form, "tsbtnAbschluss")).Enabled);
            }
        }

        /// <summary>The blank inspection sheet with the item's data: the definition's steps and the item reach the report viewer.</summary>
        [Fact]
        public void BlankSheet_ReachesTheReportViewer()
        {
            IPlugin p = plugin(out string n, out int inventar, out PruefDefinition definition);
            // The report helpers of ReportTests are set up before the form opens, so the viewer
            // can be found by report name after the menu click.
            ReportTests.Berichte();
            Type formTyp = p.GetType().Assembly.GetType("LanvaFen.Controls.Pruefung.Pruefung");
            using (Form form = (Form)Activator.CreateInstance(formTyp, new InventarDB(dal, GlobalData.UserRights).getInventar(inventar), definition, false))
            {
                form.Show();
                ((ToolStripMenuItem)get(form, "prüfbogeninklInventardatenToolStripMenuItem")).PerformClick();
                Microsoft.Reporting.WinForms.ReportViewer viewer = ReportTests.Bericht("Pruefungen.Pruefungen.PruefungenBlanko");
                // Both parameters equal n because the definition's description and the item's
                // inventory number were both set to the run's name.
                Assert.Equal(n, ReportTests.Parameter(viewer, "pPruefName"));
                Assert.Equal(n, ReportTests.Parameter(viewer, "pInvNummer"));
                // The names are sorted before comparing, so the assertion does not depend on the
                // order of the dataset's rows.
                Assert.Equal(new[] { "Messwert", "Sichtprüfung" }, ReportTests.Daten(viewer, "DSPruefErgebnisse_TBL_PRUEFSCHRITTE").Rows.Cast<System.Data.DataRow>().Select(r => r["Name"].ToString()).OrderBy(x => x));
            }
        }

        [Fact]
        public void Inspection_ClosedInOrderIsDueAgainAfterItsInterval()
        {
            IPlugin p = plugin(out _, out int inventar, out PruefDefinition definition);
            Type formTyp = p.GetType().Assembly.GetType("LanvaFen.Controls.Pruefung.Pruefung");
            using (Form form = (Form)Activator.CreateInstance(formTyp, new InventarDB(dal, GlobalData.UserRights).getInventar(inventar), definition, false))
            {
                form.Show();
                alle(form).OfType<RadioButton>().First(r => r.Text == "Ja").Checked = true;
                Control messwert = alle(form).First(c => c.GetType().Name == "PruefungsSchrittMinMax2");
                alle(messwert).OfType<TextBox>().First(t => !t.Multiline).Text = "3";
                // the closing dialog is modal: a timer confirms it as the user would
                Timer bestaetigen = new Timer { Interval = 200 };
                // Each tick copies OpenForms with ToList, because clicking closes the dialog and
                // would otherwise change the collection during the loop. The timer stops before
                // the click, so a later tick cannot click again.
                bestaetigen.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "PruefungAbschluss")
                        {
                            bestaetigen.Stop();
                            ((Button)f.Controls.Find("btnAbschluss", true)[0]).PerformClick();
                        }
                };
                bestaetigen.Start();
                ((ToolStripButton)get(form, "tsbtnAbschluss")).PerformClick();
                // Reached only after PerformClick returns, which happens once the modal dialog has
                // closed.
                bestaetigen.Dispose();

                // Re-reads the inspection from the database by the ID of the form's private
                // object, so the assertions see the stored state.
                Pruefung pruefung = new PruefungDB(dal, null).GetPruefung(((Pruefung)get(form, "pruefung")).ID);
                // A measured value of 3 lies within 1 to 5, so the inspection closes as OK, and
                // the yearly trigger puts the next due date one year after today.
                Assert.Equal(Pruefung.Status.Abgeschlossen_OK, pruefung.MyStatus);
                Assert.Equal(DateTime.Today.AddYears(1), pruefung.NaechsterPrueftermin.Value.Date);
                // the definition affects the item's readiness in its product group: passed makes it ready
                Assert.Equal(Sql("SELECT ID FROM TBL_STATUS WHERE CodeFlag = 'EINSATZBEREIT'"), Sql("SELECT Status FROM TBL_INVENTAR WHERE ID = " + inventar));
            }
        }

        [Fact]
        public void Overview_ListsTheItemWithItsDueInspection()
        {
            IPlugin p = plugin(out string n, out int inventar, out _);
            // p.Form is the overview; the using block disposes it at the end.
            using (Form overview = p.Form)
            {
                overview.Show();
                VirtualTree tree = alle(overview).OfType<VirtualTree>().First();
                // The overview fills its list in the background, so the test waits until the item
                // appears.
                gelistet(tree, inventar);
            }
        }

        /// <summary>The overview scrolled to the right until the due date column's icons are out of view: the rest of the date still shows in its cell.</summary>
        [Fact]
        public void Overview_ScrolledShowsTheDueDateInItsOwnCell()
        {
            IPlugin p = plugin(out _, out int inventar, out _);
            using (Form overview = p.Form)
            {
                overview.Show();
                VirtualTree tree = alle(overview).OfType<VirtualTree>().First();
                gelistet(tree, inventar);
                // the item as the only row, then the tree scrolled by the width of the indent and both icons and a little more
                ((System.Data.DataView)tree.DataSource).RowFilter = "ID = " + inventar;
                ScrollBar quer = tree.Controls.OfType<HScrollBar>().Single();
                // A visible horizontal scrollbar shows that the columns are wider than the view,
                // so scrolling has an effect.
                Assert.True(quer.Visible);
                // 70 pixels, the width that the comment above describes.
                quer.Value = 70;
                tree.Refresh();
                // Ten rounds of 50 ms let the paint messages run before the screen is copied.
                for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                // The cell's bounds are clipped to the client area and converted to screen
                // coordinates, because CopyFromScreen reads on-screen pixels; the window must
                // therefore be visible and uncovered.
                Rectangle zelle = tree.RectangleToScreen(Rectangle.Intersect(tree.GetCellWidget(tree.GetVisibleRow(0), tree.Columns["PruefTermin"]).Bounds, tree.ClientRectangle));
                using (Bitmap bild = new Bitmap(zelle.Width, zelle.Height))
                {
                    using (Graphics g = Graphics.FromImage(bild)) g.CopyFromScreen(zelle.Location, Point.Empty, zelle.Size);
                    // Passes if any pixel in the cell has a brightness below 0.5; index i maps to
                    // x = i % width and y = i / width, so with a width of 80, i = 165 is (5, 2). A
                    // cell of zero area gives an empty range and fails.
                    Assert.Contains(Enumerable.Range(0, zelle.Width * zelle.Height), i => bild.GetPixel(i % zelle.Width, i / zelle.Width).GetBrightness() < 0.5f);
                }
            }
        }

        /// <summary>The overview's report per location, asked for with no location chosen: the dialog says so and stays open.</summary>
        [Fact]
        public void Overview_ReportPerLocationWithoutALocationShowsTheErrorAndStaysOpen()
        {
            IPlugin p = plugin(out _, out _, out _);
            // Adds the dataset row only when it is absent, so repeated runs do not add duplicates.
            if (Sql("SELECT ID FROM MOD_BERICHTE_DATASETS WHERE Name = 'Prüfungen_nach_Standort'") == null)
                Sql("INSERT INTO MOD_BERICHTE_DATASETS (Name, Typ) VALUES ('Prüfungen_nach_Standort', 'Pruefungen')");
            List<string> meldungen = new List<string>();
            DialogResult ergebnis = DialogResult.None;
            using (Form overview = p.Form)
            {
                overview.Show();
                // The callback handles the dialog named frmBerichtStandortWaehlen: it clicks
                // btnCreateReport with no location chosen while messages are collected, records
                // the DialogResult, and then cancels.
                ImDialog.Beantworten<Form>(() => ((ToolStripMenuItem)get(overview, "tsmiAbgeschlossenAnStandort")).PerformClick(), dialog =>
                {
                    using (ImDialog.Meldungen(meldungen)) ((Button)get(dialog, "btnCreateReport")).PerformClick();
                    ergebnis = dialog.DialogResult;
                    ((Button)get(dialog, "btnAbbrechen")).PerformClick();
                }, "frmBerichtStandortWaehlen");
            }
            // The dialog must not have returned OK, and exactly one message must have been
            // collected.
            Assert.NotEqual(DialogResult.OK, ergebnis);
            Assert.Single(meldungen);
        }

        /// <summary>A saved filter naming a person: opening it selects the person, and closing the overview afterwards keeps its own settings.</summary>
        [Fact]
        public void Overview_SavedFilterSelectsItsPersonAndClosingStoresTheOverviewsSettings()
        {
            IPlugin p = plugin(out string n, out _, out _);
            // The person's number is the run's name, so each run adds its own person.
            int person = Id("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES ('" + n + "', 'Max', 'Muster');");
            // The filter is stored under its own key, made of the prefix plus n, with its name and
            // the person's ID as text; the drop-down item is then found by the text n.
            Settings.UserSettings filter = new Settings.UserSettings(GlobalData.CurrentUser.ID, "ZENRAVO-Pruefungenfilter." + n);
            filter.StoreOption("Name", n);
            filter.StoreOption("Personal", person.ToString());
            filter.WriteUserSettings(dal);
            using (Form overview = p.Form)
            {
                overview.Show();
                ((ToolStripDropDownButton)get(overview, "tddOpenFilter")).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == n).PerformClick();
                // The selected person is read from the private filterPersonal1 control through two
                // nested get calls.
                Assert.Equal(person, ((Personal)get(get(overview, "filterPersonal1"), "SelectedPersonal")).ID);
                // Closed inside the using block, so the overview's closing runs before its
                // settings are read back.
                overview.Close();
            }
            // The overview's own key differs from the filter's key; a non-null Overview.FilterDock
            // shows that closing stored its settings.
            Settings.UserSettings eigene = new Settings.UserSettings(GlobalData.CurrentUser.ID, "ZENRAVO-Pruefungen");
            eigene.ReadUserSettings(dal);
            Assert.NotNull(eigene.LoadOption("Overview.FilterDock"));
        }

        /// <summary>The dialog that adds an existing definition, opened for two product groups: the definition chosen with a yearly date trigger goes to both groups.</summary>
        [Fact]
        public void AddDefinition_ForTwoGroupsAssignsItToBoth()
        {
            IPlugin p = plugin(out string n, out _, out PruefDefinition definition);
            int wg1 = Id("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES ('" + n + "a');");
            int wg2 = Id("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES ('" + n + "b');");
            // The in-memory Warengruppe objects carry the IDs of the two rows just inserted.
            List<Warengruppe> gruppen = new List<Warengruppe> { new Warengruppe(wg1, n + "a", "", true, null, null, null, false, 0), new Warengruppe(wg2, n + "b", "", true, null, null, null, false, 0) };
            Type formTyp = p.GetType().Assembly.GetType("LanvaFen.Controls.Verwaltung.PruefDefinitionHinzufuegen");
            // The nested Status enum is created with value 0 through Enum.ToObject, because the
            // type is known only at runtime; an empty PruefDefinitionDictionary is passed.
            using (Form form = (Form)Activator.CreateInstance(formTyp, new PruefDefinitionDictionary(), gruppen, Enum.ToObject(formTyp.GetNestedType("Status"), 0)))
            {
                form.Show();
                ListView definitionen = (ListView)form.Controls.Find("lvPruefDefinitionen", true)[0];
                definitionen.Items.Cast<ListViewItem>().Single(i => i.Text == n).Selected = true;
                // Each interval field gets its unit chosen by item text and the value 1: years for
                // the interval and months for the warning.
                foreach (KeyValuePair<string, string> intervall in new Dictionary<string, string> { { "huDatenfeldZeitIntervall", "Jahre" }, { "huDatenfeldZeitIntervallWarnung", "Monate" } })
                {
                    Control feld = form.Controls.Find(intervall.Key, true)[0];
                    ComboBox art = alle(feld).OfType<ComboBox>().Single();
                    art.SelectedItem = art.Items.Cast<object>().Single(i => i.ToString() == intervall.Value);
                    alle(feld).OfType<TextBox>().Single().Text = "1";
                }
                ((Button)form.Controls.Find("btnHinzufuegen", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // Exactly one relation row per group is expected; the count comes back as the string
            // "1" because Sql returns strings.
            foreach (int wg in new[] { wg1, wg2 })
                Assert.Equal("1", Sql("SELECT COUNT(*) FROM TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE WarengruppenID = " + wg + " AND PruefDefinitionenID = " + definition.ID));
        }

        /// <summary>The definitions wizard: changing only the maximum of the measured step stores the new maximum.</summary>
        [Fact]
        public void Wizard_SavesTheChangedMaximumOfAStep()
        {
            IPlugin p = plugin(out _, out _, out PruefDefinition definition);
            // The wizard type is looked up in the plugin assembly and built for this run's
            // definition.
            using (HuDIvWizard.WizardSheet wizard = (HuDIvWizard.WizardSheet)Activator.CreateInstance(p.GetType().Assembly.GetType("LanvaFen.Controls.Verwaltung.Wizard.PruefungenWiz"), definition))
            {
                wizard.Show();
                // The steps page is page 3; after the measured step is selected, btnChange leads
                // to page 4, whose feldMax takes the new maximum.
                wizard.SetActivePage(3);
                ListView schritte = (ListView)wizard.Pages[3].Controls.Find("lvPruefschritte", true)[0];
                schritte.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Messwert").Selected = true;
                ((Button)wizard.Pages[3].Controls.Find("btnChange", true)[0]).PerformClick();
                ((HuDatenfeldDyn)get(wizard.Pages[4], "feldMax")).txtData.Text = "6";
                // Clicking the single "Weiter >" button is what stores the change, which the test
                // relies on.
                alle(wizard).OfType<Button>().Single(b => b.Text == "Weiter >").PerformClick();
            }
            // The measured step (ValuesSorted[0]) must now hold the maximum "6".
            Assert.Equal("6", Sql("SELECT maxWert FROM TBL_PRUEFSCHRITTE WHERE ID = " + definition.PruefSchritte.ValuesSorted[0].ID));
        }
    }
}
