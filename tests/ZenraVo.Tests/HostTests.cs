/*
 * Drives the host program's windows from xUnit tests against a SQL Server database. Each test
 * either calls verbinden alone or calls anmelden, which connects, inserts a user, a group and that
 * group's rights, builds the main form with its Load skipped, and loads the named plugin DLLs.
 * Every test that calls anmelden closes the form again through schliessen. Most rows carry the
 * per-instance value n, so a test can find its own rows among others. Dialogs that would block the
 * test are handled by wenn timers, which poll Application.OpenForms while a modal loop runs, and
 * private controls and handlers are reached through reflection with Privat.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.Database;
using Timer = System.Windows.Forms.Timer;

namespace ZenraVo.Tests
{
    /// <summary>
    /// The host's own jobs from its main window, behind the licence check as StartTests begins: the
    /// admin window, the widgets, a plugin's start-page tile, closing, the error dialog, a document's
    /// icon, a tab opened from a modal dialog. Needs the database stand-in.
    /// </summary>
    public class HostTests
    {
        /// <summary>
        /// Connection string that verbinden gives both to the DB object and to
        /// GlobalData.DatabaseServer; every helper and test reaches the database through it.
        /// </summary>
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        /// <summary>
        /// Flags for private instance members, used by klick and by the tests' GetField and
        /// GetMethod lookups, including the protected OnDoubleClick and OnCellClick; the static
        /// error hook needs its own flags.
        /// </summary>
        private const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Per-instance marker: ticks ending in 12345678 give "h12345678", at most nine characters.
        /// xUnit builds a new HostTests for each test, so one test uses one n for its user, its
        /// group and its rows, and the user's group is named n, which the rights-dialog handlers
        /// look for.
        /// </summary>
        private readonly string n = "h" + DateTime.Now.Ticks % 100000000;

        /// <summary>
        /// Plugin folder two levels above the runner's base directory: a base directory of
        /// …\Tests\bin\Debug\ gives …\Tests\bin\Plugins. anmelden loads DLLs from here, and
        /// EinsaetzeTile rewrites a config file in it.
        /// </summary>
        private static string pluginOrdner
        {
            get { return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins")); }
        }

        /// <summary>The main form once the login has passed (its Load would show the login).</summary>
        private class AngemeldetesMain : Forms.Main.Main
        {
            /// <summary>
            /// base.OnLoad is not called, so the Load event never fires and the login is never
            /// shown.
            /// </summary>
            protected override void OnLoad(EventArgs e) { }
        }

        /// <summary>Runs the SQL with the values as @p0, @p1 …; the first value of its result, if any.</summary>
        private static int wert(string sql, params object[] werte)
        {
            // Each value becomes parameter @p plus its index, typed Int for a boxed int and
            // VarChar otherwise; with the values (5, "x"), @p0 binds 5 as Int and @p1 binds 'x' as
            // VarChar.
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < werte.Length; i++)
                p.Add("@p" + i, werte[i], werte[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            // Callers end their statements with "SELECT 0" or "SELECT IDENT_CURRENT(…)" so that a
            // scalar comes back. Convert.ToInt32 turns the identity's decimal into the new row's
            // ID and gives 0 for a null scalar.
            return Convert.ToInt32(GlobalData.DB.DAL.getScalar(sql, p));
        }

        /// <summary>The program's start: the database and the global settings.</summary>
        private static void verbinden()
        {
            // The DB is assigned first because Feldformat takes its DAL and
            // RefreshGlobalDBSettings runs after it; calling verbinden again replaces both DB
            // references with a new object.
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
            GlobalData.DatabaseServer = Verbindung;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            // German culture on the thread as well as in GlobalData, matching the comma amounts
            // the tests type and store, such as "3,50".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            GlobalData.ResourceManager = new ResourceManager("ZenraVo.CodeStrings", typeof(GlobalData).Assembly);
            GlobalData.Feldformat = new Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            GlobalData.RefreshGlobalDBSettings();
        }

        /// <summary>
        /// What the login leaves behind: a user (read by the program's code) in a new group with the
        /// rights given as "type:object" (open) or "type:right:object", the main form, then the
        /// plugins (file name part, CodeKey) loaded for a licence that lists them, as
        /// License.loadPlugins does.
        /// </summary>
        internal Forms.Main.Main anmelden(string[,] plugins, params string[] rechte)
        {
            // anmelden always starts with verbinden, so a test that connected earlier to insert
            // rows gets a fresh DB object here.
            verbinden();
            // The user row gets an empty password; its ID is not returned, so the row is read back
            // by login name through getBenutzer.
            wert("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES (@p0, 'Erika', 'Muster', ''); SELECT 0", n);
            DataRow dr = GlobalData.DB.getBenutzer(n).Rows[0];
            // The Benutzer is built from that row's columns; its last two arguments are null and
            // 0.
            GlobalData.CurrentUser = new Benutzer(Convert.ToInt32(dr["ID"]), Convert.ToString(dr["Vorname"]), Convert.ToString(dr["Nachname"]),
                Convert.ToString(dr["LoginAccount"]), Convert.ToString(dr["NTAccount"]), Convert.ToBoolean(dr["Autologin"]), null, 0);
            // The group gets the same name n as the user; IDENT_CURRENT returns its new ID.
            int gruppe = wert("INSERT INTO TBL_GRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_GRUPPEN')", n);
            wert("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1); SELECT 0", GlobalData.CurrentUser.ID, gruppe);
            foreach (string recht in rechte)
            {
                // A right is split on ':'. "Plugin:X" gives type Plugin, right "open" and object
                // X; "Feld:read:fldBezeichnung" gives type Feld, right read and object
                // fldBezeichnung. The object is always the last part.
                string[] r = recht.Split(':');
                // The inner wert runs first and returns the new TBL_BERECHTIGUNGEN ID, which the
                // outer insert links to the group. MAX(ID) picks a single row when a CodeKey
                // occurs more than once.
                wert("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (@p0, @p1); SELECT 0", gruppe,
                    wert("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) VALUES ((SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = @p0), (SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = @p1), @p2); SELECT IDENT_CURRENT('TBL_BERECHTIGUNGEN')",
                        r[0], r.Length == 3 ? r[1] : "open", r[r.Length - 1]));
            }
            // Rights are read only after every insert above; the cached lookups are then refreshed
            // with true.
            GlobalData.SetUserRights();
            GlobalData.refreshStandorte(true);
            GlobalData.refreshAbteilungen(true);
            GlobalData.refreshWarengruppen(true);
            GlobalData.refreshNutzungsarten(true);

            // The licence reader is set before the main form is created.
            GlobalData.License = new LIC.LicenseKeyReader("");
            Forms.Main.Main main = new AngemeldetesMain();
            List<object> lizenz = new List<object>();
            // plugins is an N×2 array: [i,0] names the DLL and [i,1] the CodeKey, and each CodeKey
            // enters the licence list with version "1.0". new string[0, 2] loads nothing and
            // leaves the list empty.
            for (int i = 0; i < plugins.GetLength(0); i++) lizenz.Add(new LIC.Plugin(plugins[i, 1], "1.0"));
            // as on a new start: no plugin of an earlier test stays loaded
            GlobalData.ClearServiceContainer();
            GlobalData.Plugins.AvailablePlugins.Clear();
            for (int i = 0; i < plugins.GetLength(0); i++)
                GlobalData.Plugins.AddPlugin(Path.Combine(pluginOrdner, "ElnoNoIvCTR" + plugins[i, 0] + ".dll"), lizenz);
            // Inventory status is refreshed after the plugins are loaded, the last step before the
            // form is returned.
            GlobalData.refreshInventarStatus();
            return main;
        }

        /// <summary>Closes the main form (which closes the plugins); the wait window belongs to this test's thread.</summary>
        internal static void schliessen(Forms.Main.Main main)
        {
            // Close is skipped when the form is already disposed; Closing_DisposesEveryPlugin
            // relies on this Close to empty AvailablePlugins.
            if (!main.IsDisposed) main.Close();
            GlobalData.frmWait = new frmWait();
        }

        private static ITF.IPlugin plugin(string codeKey)
        {
            // First throws InvalidOperationException when no loaded plugin has that CodeKey, so
            // the plugin must be listed in anmelden.
            return GlobalData.Plugins.AvailablePlugins.Cast<Types.AvailablePlugin>().Select(p => p.Instance).First(p => p.CodeKey == codeKey);
        }

        private static IEnumerable<Control> alle(Control c)
        {
            // Walks the whole tree depth first, each control before its children. The tests call
            // Single on control names, which throws if a name occurs twice or not at all.
            foreach (Control k in c.Controls) { yield return k; foreach (Control e in alle(k)) yield return e; }
        }

        private static IEnumerable<TreeNode> knoten(TreeNodeCollection c)
        {
            // The same walk for tree nodes: each node, then its subtree.
            foreach (TreeNode k in c) { yield return k; foreach (TreeNode e in knoten(k.Nodes)) yield return e; }
        }

        /// <summary>
        /// menue must name a private ToolStripMenuItem field declared on Main, such as
        /// tsmiVerwaltung; the item is then clicked as a user would.
        /// </summary>
        private static void klick(Forms.Main.Main main, string menue)
        {
            ((ToolStripMenuItem)typeof(Forms.Main.Main).GetField(menue, Privat).GetValue(main)).PerformClick();
        }

        /// <summary>Verwaltung opened from the menu and its node under "Allgemein" chosen: the page it shows.</summary>
        internal static Control verwaltungsSeite(Forms.Main.Main main, string knoten)
        {
            // Single expects exactly one Verwaltung content in the dock panel after the click.
            klick(main, "tsmiVerwaltung");
            Forms.Verwaltung2.Verwaltung verwaltung = main.dockPanelMain.Contents.OfType<Forms.Verwaltung2.Verwaltung>().Single();
            TreeView baum = (TreeView)alle(verwaltung).Single(c => c.Name == "tvVerwaltung");
            // knoten is a node key under tnAllgemein, such as "tnGruppen"; after the selection the
            // page is read as pnlPlatzhalter's first child.
            baum.SelectedNode = baum.Nodes["tnAllgemein"].Nodes[knoten];
            return alle(verwaltung).First(c => c.Name == "pnlPlatzhalter").Controls[0];
        }

        /// <summary>Handles the first open window of the type (or name) while the test waits in a modal one.</summary>
        private static Timer wenn(string typ, Action<Form> tun)
        {
            // A Windows Forms timer ticks on the UI thread through the message loop, so it runs
            // while ShowDialog, a message box or a modal PerformClick holds the test; it polls
            // every 200 ms.
            Timer t = new Timer { Interval = 200 };
            t.Tick += delegate
            {
                // Matches by class name or by Name, and only once the form is visible, so a form
                // still being built is picked up on a later tick.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => (o.GetType().Name == typ || o.Name == typ) && o.Visible);
                if (f == null) return;
                // The timer is stopped before tun runs, so each timer handles one form once, even
                // if tun opens further modal windows that keep the loop running.
                t.Stop();
                tun(f);
            };
            t.Start();
            // Returned for a using block: disposing it stops the polling if the form never
            // appeared.
            return t;
        }

        /// <summary>
        /// The user holds two plugin rights and, through Administratoren, the grant that the admin
        /// window makes. The first three root nodes are checked in order, then every node under
        /// Allgemein and under the objects module, then the plugin's own area.
        /// </summary>
        [Fact]
        public void Verwaltung_MenuOpensTheTree_EachNodeOpensItsControl()
        {
            // as on a fresh database the plugin's admin area is not registered: the admin window
            // registers it and grants it to the group 'Administratoren' of the start rows
            Forms.Main.Main main = anmelden(new[,] { { "QuaviFen", "QuaviFen" } }, "Plugin:QuaviFen", "Plugin:ElnoNoIvObjekte");
            // Deletes the group grants, the right and the functionality row for
            // QuaviFen.vBarcodes, in that order, so the grants go before the rights they point to.
            wert("DELETE FROM TBL_GRUPPEN_BERECHTIGUNGEN WHERE BerechtigungsID IN (SELECT ID FROM TBL_BERECHTIGUNGEN WHERE ObjektID = 'QuaviFen.vBarcodes'); "
                + "DELETE FROM TBL_BERECHTIGUNGEN WHERE ObjektID = 'QuaviFen.vBarcodes'; DELETE FROM TBL_FUNKTIONALITAETEN WHERE CodeKey = 'QuaviFen.vBarcodes'; SELECT 0");
            // Adds the user to the existing Administratoren group as a second membership, beside
            // the group n from anmelden.
            wert("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, (SELECT ID FROM TBL_GRUPPEN WHERE Name = 'Administratoren')); SELECT 0", GlobalData.CurrentUser.ID);
            try
            {
                // The form is shown before the menu is clicked, as in every test that uses the
                // dock panel.
                main.Show();
                klick(main, "tsmiVerwaltung");
                Forms.Verwaltung2.Verwaltung verwaltung = main.dockPanelMain.Contents.OfType<Forms.Verwaltung2.Verwaltung>().Single();
                TreeView baum = (TreeView)alle(verwaltung).Single(c => c.Name == "tvVerwaltung");
                Control platz = alle(verwaltung).Single(c => c.Name == "pnlPlatzhalter");
                // Take(3) checks only the first three root nodes and their order; further roots
                // are allowed.
                Assert.Equal(new[] { "tnAllgemein", "tnPlugins", "tnCustomizing" }, baum.Nodes.Cast<TreeNode>().Select(k => k.Name).Take(3));

                // every area of Allgemein and of the objects module opens its control in front
                TreeNode plugins = baum.Nodes["tnPlugins"];
                // The nodes are collected into a list before any selection; Concat walks all of
                // Allgemein's subtree first, then the objects module's.
                foreach (TreeNode k in knoten(baum.Nodes["tnAllgemein"].Nodes).Concat(knoten(plugins.Nodes["tnPluginObjekte"].Nodes)).ToList())
                {
                    baum.SelectedNode = k;
                    // The node name is the failure message, so a failing run names the node whose
                    // page is not a UserControl.
                    Assert.True(platz.Controls[0] is UserControl, k.Name);
                }
                // and the plugin's area, named in its Verwaltung.xml
                baum.SelectedNode = plugins.Nodes["Barcode Designer"].Nodes["QuaviFen.Verwaltung.vBarcodes"];
                Assert.Equal("QuaviFen.Verwaltung.vBarcodes", platz.Controls[0].GetType().FullName);
            }
            finally
            {
                schliessen(main);
            }
        }

        /// <summary>
        /// Needs no login: the database and the settings are enough, and the dialog is opened on
        /// its own.
        /// </summary>
        [Fact]
        public void Statement_NewOneSaved_KeepsItsIdColumn()
        {
            verbinden();
            // the check's message boxes (the query passes) are closed
            using (ImDialog.Meldungen(null))
            using (Forms.Verwaltung2.Masken.StatementHinzufuegen dialog = new Forms.Verwaltung2.Masken.StatementHinzufuegen())
            {
                dialog.Show();
                // a new query whose ID and value columns differ
                foreach (string[] feld in new[] { new[] { "feldName", n }, new[] { "feldVisibleColumnNames", "Name" }, new[] { "feldColumnNameID", "ID" }, new[] { "feldColumnNameValue", "Name" } })
                    alle(alle(dialog).Single(c => c.Name == feld[0])).Single(c => c.Name == "txtData").Text = feld[1];
                alle(dialog).Single(c => c.Name == "txtSQLStatement").Text = "SELECT ID, Name FROM TBL_GRUPPEN";
                ((Button)alle(dialog).Single(c => c.Name == "btnSpeichern")).PerformClick();
            }
            // Exactly one row with this test's name and with both column names kept apart counts
            // as saved.
            Assert.Equal(1, wert("SELECT COUNT(*) FROM TBL_SELEKTIONEN WHERE Name = @p0 AND ColumnNameID = 'ID' AND ColumnNameValue = 'Name'", n));
        }

        /// <summary>
        /// The user holds only Function:showAdministration. The deny functionality row is inserted
        /// after login and removed in finally, so later tests do not see it.
        /// </summary>
        [Fact]
        public void Verwaltung_WithoutTheRightOfTheCostCentreReasons_HidesThatNodeOnly()
        {
            // the right of the reasons area exists, the user may open the admin window but not that area
            Forms.Main.Main main = anmelden(new string[0, 2], "Function:showAdministration");
            wert("INSERT INTO TBL_FUNKTIONALITAETEN (CodeKey, Name) VALUES ('denyVerwaltungKostellenGruende', @p0); SELECT 0", n);
            try
            {
                main.Show();
                klick(main, "tsmiVerwaltung");
                Forms.Verwaltung2.Verwaltung verwaltung = main.dockPanelMain.Contents.OfType<Forms.Verwaltung2.Verwaltung>().Single();
                TreeNode kostenstellen = ((TreeView)alle(verwaltung).Single(c => c.Name == "tvVerwaltung")).Nodes["tnAllgemein"].Nodes["tnKostenstellen"];
                // Only the reasons node must be missing; its sibling tnKostenarten under
                // tnKostenstellen must remain.
                Assert.Null(kostenstellen.Nodes["tnKostellenGruende"]);
                Assert.NotNull(kostenstellen.Nodes["tnKostenarten"]);
            }
            finally
            {
                wert("DELETE FROM TBL_FUNKTIONALITAETEN WHERE CodeKey = 'denyVerwaltungKostellenGruende'; SELECT 0");
                schliessen(main);
            }
        }

        /// <summary>
        /// The user's group holds no rights from anmelden, so the new goods group's rights come
        /// from saving it and from the rights dialog alone.
        /// </summary>
        [Fact]
        public void Warengruppe_NewInVerwaltung_IsOpenOnlyForTheGroupLeftTickedInTheRightsDialog()
        {
            // Set inside the rights dialog's handler and checked only after the whole dialog chain
            // has returned.
            bool alleAngehakt = false;
            Forms.Main.Main main = anmelden(new string[0, 2]);
            try
            {
                main.Show();
                Control seite = verwaltungsSeite(main, "tnWarengruppen");
                // a new main group named, saved, and in the rights dialog that follows (every group ticked,
                // as the new product group's rights were granted to all) only the user's group left ticked
                using (wenn("DlgRechteVergabe", f =>
                {
                    CheckedListBox gruppen = alle(f).OfType<CheckedListBox>().Single();
                    // True only when every group entry was ticked at the moment the dialog
                    // appeared.
                    alleAngehakt = gruppen.CheckedItems.Count == gruppen.Items.Count;
                    for (int i = 0; i < gruppen.Items.Count; i++)
                        gruppen.SetItemChecked(i, ((DataRowView)gruppen.Items[i])["Name"].ToString() == n);
                    // Confirms through the dialog's AcceptButton, as pressing Enter would.
                    f.AcceptButton.PerformClick();
                }))
                using (wenn("WarengruppeVerwalten", f =>
                {
                    // The name field's inner text box receives n, the name the assertions look up
                    // afterwards.
                    alle(alle(f).Single(c => c.Name == "feldWGlang")).Single(c => c.Name == "txtData").Text = n;
                    ((Button)alle(f).Single(c => c.Name == "btnAktion")).PerformClick();
                }))
                    ((ToolStripButton)seite.GetType().GetField("tsbtnNeueHauptWarengruppe", Privat).GetValue(seite)).PerformClick();

                // Single throws unless exactly one cached goods group is named n, so the cache
                // must hold the new group once the save has returned.
                Warengruppe neu = GlobalData.Warengruppen.Values.Single(w => w.Bezeichnung == n);
                Assert.True(alleAngehakt);
                // The current user's open right on the new group's ID shows that the grant reached
                // the user's group.
                Assert.True(GlobalData.UserRights.hasObjectRight("ZenraVo.BLL.Warengruppe", "open", neu.ID.ToString()));
                // no other active group holds it, the user's group once
                Assert.Equal(1, wert("SELECT COUNT(*) FROM TBL_GRUPPEN_BERECHTIGUNGEN INNER JOIN TBL_GRUPPEN ON TBL_GRUPPEN.ID = GruppenID AND TBL_GRUPPEN.Aktiv = 1 "
                    + "WHERE BerechtigungsID IN (SELECT ID FROM TBL_BERECHTIGUNGEN WHERE RechteTypID = (SELECT ID FROM TBL_RECHTETYPEN WHERE CodeKey = 'ZenraVo.BLL.Warengruppe') AND ObjektID = @p0)", neu.ID.ToString()));
            }
            finally
            {
                schliessen(main);
            }
        }

        /// <summary>
        /// The same chain as the rights test, but the rights dialog is only confirmed; the useful
        /// life typed as "12" must read back as the integer 12.
        /// </summary>
        [Fact]
        public void Warengruppe_NewInVerwaltung_StoresTheUsefulLifeTyped()
        {
            Forms.Main.Main main = anmelden(new string[0, 2]);
            try
            {
                main.Show();
                Control seite = verwaltungsSeite(main, "tnWarengruppen");
                // a new main group named, 12 typed as its useful life, saved, the rights dialog confirmed
                using (wenn("DlgRechteVergabe", f => f.AcceptButton.PerformClick()))
                using (wenn("WarengruppeVerwalten", f =>
                {
                    alle(alle(f).Single(c => c.Name == "feldWGlang")).Single(c => c.Name == "txtData").Text = n;
                    alle(alle(f).Single(c => c.Name == "feldNutzungsdauer")).Single(c => c.Name == "txtData").Text = "12";
                    ((Button)alle(f).Single(c => c.Name == "btnAktion")).PerformClick();
                }))
                    ((ToolStripButton)seite.GetType().GetField("tsbtnNeueHauptWarengruppe", Privat).GetValue(seite)).PerformClick();

                Assert.Equal(12, wert("SELECT Nutzungsdauer FROM TBL_WARENGRUPPEN WHERE Name = @p0", n));
            }
            finally
            {
                schliessen(main);
            }
        }

        /// <summary>
        /// Builds its own goods group, form and two field definitions directly in the tables, then
        /// reads the dialog's private felder list before and after a write right on the text field.
        /// </summary>
        [Fact]
        public void Warengruppe_EditDialog_ShowsItsScriptAndTextField_TheTextFieldWritableOnlyWithItsRight()
        {
            Forms.Main.Main main = anmelden(new string[0, 2]);
            try
            {
                // a main group whose form holds a script field and a text field
                int gruppe = wert("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", n);
                int maske = wert("INSERT INTO TBL_MASKEN (Name, Bezeichnung) VALUES (@p0, @p0); SELECT IDENT_CURRENT('TBL_MASKEN')", n);
                wert("INSERT INTO TBL_WARENGRUPPENMASKEN (WarengruppenID, MaskenID, Reihenfolge) VALUES (@p0, @p1, 1); SELECT 0", gruppe, maske);
                // relation keeps the last inserted form-field ID, the VARCHAR one; reihenfolge is
                // incremented before use, which gives positions 1 and 2.
                int relation = 0, reihenfolge = 0;
                // First for "Script", then for "VARCHAR": a definition named n plus the type is
                // inserted and linked to the form at the next position.
                foreach (string typ in new[] { "Script", "VARCHAR" })
                    relation = wert("INSERT INTO TBL_MASKEN_FELDER (MaskenID, FeldDefinitionenID, Reihenfolge) VALUES (@p0, @p1, @p2); SELECT IDENT_CURRENT('TBL_MASKEN_FELDER')", maske,
                        wert("INSERT INTO TBL_FELDDEFINITIONEN (DatenTypCode, Name, AnzahlZeilen) VALUES (@p0, @p1, 1); SELECT IDENT_CURRENT('TBL_FELDDEFINITIONEN')", typ, n + typ), ++reihenfolge);
                GlobalData.refreshWarengruppen(true);
                Warengruppe wg = GlobalData.Warengruppen.Values.Single(w => w.Bezeichnung == n);
                // Each call builds a new dialog in update mode and reads its private felder list;
                // the list is still read after the dialog is disposed.
                Func<List<Control>> felder = () =>
                {
                    using (Forms.Verwaltung2.Warengruppen.WarengruppeVerwalten dlg = new Forms.Verwaltung2.Warengruppen.WarengruppeVerwalten(Forms.Verwaltung2.Warengruppen.WarengruppeVerwalten.Status.Aktualisieren, wg))
                        return (List<Control>)dlg.GetType().GetField("felder", Privat).GetValue(dlg);
                };
                // The fields follow Reihenfolge: the script field first, then the text field.
                Assert.Equal(new[] { "HuDatenfeldScript", "HuDatenfeldDyn" }, felder().Select(c => c.GetType().Name));
                // Without a Feld right the text field reports Berechtigt as false.
                Assert.False(felder().OfType<HuDatenfeldDyn>().Single().Berechtigt);

                // the user's group given the write right on the text field of that form
                wert("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES ((SELECT ID FROM TBL_GRUPPEN WHERE Name = @p0), @p1); SELECT 0", n,
                    wert("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) VALUES ((SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = 'Feld'), (SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = 'write'), @p0); SELECT IDENT_CURRENT('TBL_BERECHTIGUNGEN')", relation.ToString()));
                // The grant names the form-field ID held in relation as its object, not the field
                // definition; refreshRights reloads the cache before the next dialog is built.
                GlobalData.UserRights.refreshRights();
                Assert.True(felder().OfType<HuDatenfeldDyn>().Single().Berechtigt);
            }
            finally
            {
                schliessen(main);
            }
        }

        /// <summary>
        /// Two forms of type WG that are not yet assigned; the filter typed afterwards must not put
        /// the form already assigned back into the free list.
        /// </summary>
        [Fact]
        public void Warengruppe_EditDialog_FormAssignedThenSearchTyped_StaysAssignedAndIsSaved()
        {
            Forms.Main.Main main = anmelden(new string[0, 2]);
            try
            {
                // a main group and two forms for product groups, neither assigned to it yet
                int gruppe = wert("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", n);
                // maske ends as the ID of the second form, n + "b", which is the one assigned and
                // checked at the end.
                int maske = 0;
                foreach (string name in new[] { n + "a", n + "b" })
                {
                    maske = wert("INSERT INTO TBL_MASKEN (Name, Bezeichnung) VALUES (@p0, @p0); SELECT IDENT_CURRENT('TBL_MASKEN')", name);
                    wert("INSERT INTO TBL_MASKENTYPEN (MaskenID, Typ) VALUES (@p0, 'WG'); SELECT 0", maske);
                }
                GlobalData.refreshWarengruppen(true);
                Warengruppe wg = GlobalData.Warengruppen.Values.Single(w => w.Bezeichnung == n);
                using (Forms.Verwaltung2.Warengruppen.WarengruppeVerwalten dlg = new Forms.Verwaltung2.Warengruppen.WarengruppeVerwalten(Forms.Verwaltung2.Warengruppen.WarengruppeVerwalten.Status.Aktualisieren, wg))
                {
                    dlg.Show();
                    // the second form double-clicked into the assigned list, then the forms' common
                    // beginning typed in the search box, and saved
                    ListView frei = (ListView)alle(dlg).Single(c => c.Name == "lv_Masken_nicht_zugewiesen");
                    frei.Items.Cast<ListViewItem>().Single(i => i.Text == n + "b").Selected = true;
                    // OnDoubleClick is protected on Control, so it is invoked through reflection
                    // to raise DoubleClick on the free list.
                    typeof(Control).GetMethod("OnDoubleClick", Privat).Invoke(frei, new object[] { EventArgs.Empty });
                    alle(dlg).Single(c => c.Name == "txtSearch").Text = n;
                    // Both names start with n, so the filter matches both, yet only n + "a" may
                    // remain free because n + "b" has been moved.
                    Assert.Equal(new[] { n + "a" }, frei.Items.Cast<ListViewItem>().Select(i => i.Text));
                    ((Button)alle(dlg).Single(c => c.Name == "btnAktion")).PerformClick();
                }
                Assert.Equal(1, wert("SELECT COUNT(*) FROM TBL_WARENGRUPPEN_MASKEN WHERE WarengruppenID = @p0 AND MaskenID = @p1", gruppe, maske));
            }
            finally
            {
                schliessen(main);
            }
        }

        [Fact]
        public void MaskenWizard_UsageTypeTickedOnTheLastPage_StaysTickedAfterSwitchingToGroupsAndBack_AndIsStored()
        {
            Forms.Main.Main main = anmelden(new string[0, 2]);
            try
            {
                int nutzungsart = wert("INSERT INTO TBL_NUTZUNGSARTEN (Name, Intervall) VALUES (@p0, 1); SELECT IDENT_CURRENT('TBL_NUTZUNGSARTEN')", n);
                int maske = wert("INSERT INTO TBL_MASKEN (Name, Bezeichnung) VALUES (@p0, @p0); SELECT IDENT_CURRENT('TBL_MASKEN')", n);
                // Only the wizard's last page is built, for this form's ID, and it is hosted in a
                // plain Form so that its controls are created when shown.
                Forms.Verwaltung2.Wizards.Masken.Endseite seite = new Forms.Verwaltung2.Wizards.Masken.Endseite(new Forms.Verwaltung2.Wizards.Masken.MaskenObjekt { MaskenID = maske });
                using (Form f = new Form())
                {
                    f.Controls.Add(seite);
                    f.Show();
                    RadioButton warengruppen = (RadioButton)alle(seite).Single(c => c.Name == "rbWarengrupppen");
                    RadioButton nutzungsarten = (RadioButton)alle(seite).Single(c => c.Name == "rbNutzungsarten");
                    // The page holds a WGTree as well; the other TreeView is the usage-type tree.
                    TreeView baum = alle(seite).OfType<TreeView>().Single(t => !(t is WGTree));
                    // the usage type ticked in its tree, then the groups shown and the usage types again
                    warengruppen.Checked = true;
                    nutzungsarten.Checked = true;
                    baum.Nodes.Cast<TreeNode>().Single(k => k.Text == n).Checked = true;
                    warengruppen.Checked = true;
                    nutzungsarten.Checked = true;
                    // The tick must survive the round trip through the goods-group view.
                    Assert.True(baum.Nodes.Cast<TreeNode>().Single(k => k.Text == n).Checked);

                    // and finished: the form is assigned to the usage type
                    seite.GetType().GetMethod("Endseite_WizardFinish", Privat).Invoke(seite, new object[] { seite, new System.ComponentModel.CancelEventArgs() });
                    // The finish handler is invoked with the page as sender and a fresh
                    // CancelEventArgs; one link row for this usage type and this form is expected.
                    Assert.Equal(1, wert("SELECT COUNT(*) FROM TBL_NUTZUNGSARTEN_MASKEN WHERE NutzungsartID = @p0 AND MaskenID = @p1", nutzungsart, maske));
                }
            }
            finally
            {
                schliessen(main);
            }
        }

        /// <summary>
        /// The cost centre is created outside the dialog and then opened to change; the button's
        /// state is captured because nothing was changed before it was pressed.
        /// </summary>
        [Fact]
        public void Kostenstelle_ExistingInVerwaltung_ItsRightsDialogShowsItsGroups_AnUntickedOneLosesIt()
        {
            Forms.Main.Main main = anmelden(new string[0, 2]);
            // a cost centre whose rights were granted to every group, as a new one's are
            Kostenstelle kostenstelle = new KostenstellenDB(GlobalData.DB.DAL).insertKostenstelle(n, n, true, "KST");
            GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Kostenstelle", kostenstelle.ID.ToString());
            // The cost-centre cache is refreshed after the grant, so the admin page can list the
            // new entry.
            GlobalData.refreshKostenstellen(true);
            // Both flags are set inside the dialog handlers and asserted once the toolbar click
            // returns.
            bool knopf = false, alleAngehakt = false;
            try
            {
                main.Show();
                Control seite = verwaltungsSeite(main, "tnKostenstellen");
                alle(seite).OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>()).Single(i => i.Text == n).Selected = true;
                // opened to change, nothing changed: its button opens the rights dialog, there the user's group unticked
                using (wenn("DlgRechteVergabe", f =>
                {
                    CheckedListBox gruppen = alle(f).OfType<CheckedListBox>().Single();
                    alleAngehakt = gruppen.CheckedItems.Count == gruppen.Items.Count;
                    // FindIndex gives the position of the row named n, the user's group, which is
                    // the only one unticked; the other groups stay as they were.
                    gruppen.SetItemChecked(gruppen.Items.Cast<DataRowView>().ToList().FindIndex(g => g["Name"].ToString() == n), false);
                    f.AcceptButton.PerformClick();
                }))
                using (wenn("KostenstelleVerwalten", f =>
                {
                    Button aktion = (Button)alle(f).Single(c => c.Name == "btnAktion");
                    knopf = aktion.Enabled;
                    // A disabled button would leave the dialog open, so the dialog is closed
                    // instead and knopf fails the test afterwards.
                    if (knopf) aktion.PerformClick(); else f.Close();
                }))
                    ((ToolStripButton)seite.GetType().GetField("tsbtnKostenstelleAendern", Privat).GetValue(seite)).PerformClick();

                Assert.True(knopf);
                Assert.True(alleAngehakt);
                // The user loses the open right on this ID, while Administratoren must still hold
                // exactly one grant for it.
                Assert.False(GlobalData.UserRights.hasObjectRight("ZenraVo.BLL.Kostenstelle", "open", kostenstelle.ID.ToString()));
                Assert.Equal(1, wert("SELECT COUNT(*) FROM TBL_GRUPPEN_BERECHTIGUNGEN WHERE GruppenID = (SELECT ID FROM TBL_GRUPPEN WHERE Name = 'Administratoren') "
                    + "AND BerechtigungsID IN (SELECT ID FROM TBL_BERECHTIGUNGEN WHERE RechteTypID = (SELECT ID FROM TBL_RECHTETYPEN WHERE CodeKey = 'ZenraVo.BLL.Kostenstelle') AND ObjektID = @p0)", kostenstelle.ID.ToString()));
            }
            finally
            {
                schliessen(main);
            }
        }

        /// <summary>
        /// Only the code field is filled; GetGrund then looks the new entry up by that code, n.
        /// </summary>
        [Fact]
        public void Kostenart_NewWithoutDescription_IsSaved()
        {
            verbinden();
            using (Forms.Verwaltung2.Kostenarten.KostenartenHinfuegen dialog = new Forms.Verwaltung2.Kostenarten.KostenartenHinfuegen(Forms.Verwaltung2.Kostenarten.KostenartenHinfuegen.Status.Neu, null))
            {
                dialog.Show();
                // a code given, the optional description left empty
                alle(alle(dialog).Single(c => c.Name == "feldKennung")).Single(c => c.Name == "txtData").Text = n;
                ((Button)alle(dialog).Single(c => c.Name == "btnAktion")).PerformClick();
            }
            Assert.NotNull(new KostenstellenDB(GlobalData.DB.DAL).GetGrund(n));
        }

        /// <summary>
        /// Creates goods groups A and B, a booking type and two suppliers. Both cost rows hang on
        /// one booking-type and goods-group link for A, so moving the first supplier must not carry
        /// the other supplier's cost with it.
        /// </summary>
        [Fact]
        public void Kosten_ChangedToAnotherGoodsGroup_LeavesTheOtherSuppliersCostsWhereTheyWere()
        {
            verbinden();
            int a = wert("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", n + "A");
            int b = wert("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", n + "B");
            int art = wert("INSERT INTO MOD_BUCHUNGSARTEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('MOD_BUCHUNGSARTEN')", n);
            int firma = wert("INSERT INTO MOD_FIRMEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('MOD_FIRMEN')", n + "1");
            int andere = wert("INSERT INTO MOD_FIRMEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('MOD_FIRMEN')", n + "2");
            // both suppliers' costs for the booking type with goods group A share its link
            int link = GlobalData.DB.addBuchungsart_Warengruppe(art, a);
            // The amounts are strings in German form; the ID returned by the first insert is not
            // needed.
            GlobalData.DB.addBuchungsart_WG_Firma_Kosten(link, firma, "1,00");
            // andereKosten keeps the second supplier's cost-row ID for the last check.
            int andereKosten = GlobalData.DB.addBuchungsart_WG_Firma_Kosten(link, andere, "2,00");
            GlobalData.refreshWarengruppen(true);
            // A table with only an ID column supplies the DataRow the dialog takes for the current
            // goods group, A.
            DataTable wg = new DataTable();
            wg.Columns.Add("ID", typeof(int));
            wg.Rows.Add(a);
            using (ImDialog.Meldungen(null))
            using (Forms.Verwaltung2.Kosten.KostenVerwalten dialog = new Forms.Verwaltung2.Kosten.KostenVerwalten(Forms.Verwaltung2.Kosten.KostenVerwalten.Status.Aktualisieren,
                GlobalData.DB.getBuchungsarten().Select("ID = " + art)[0], GlobalData.DB.getFirmen().Select("ID = " + firma)[0], wg.Rows[0]))
            {
                dialog.Show();
                // the first supplier's cost moved to goods group B, with its cost given again
                TreeView baum = alle(dialog).OfType<WGTree>().Single();
                // Find with true searches every level for the node keyed by B's ID as text.
                baum.SelectedNode = baum.Nodes.Find(b.ToString(), true).Single();
                alle(alle(dialog).Single(c => c.Name == "feldKosten")).Single(c => c.Name == "txtData").Text = "3,50";
                ((Button)alle(dialog).Single(c => c.Name == "btnSpeichern")).PerformClick();
            }
            // The first supplier's row must now sit under B with the amount 3,50.
            Assert.Equal(1, wert("SELECT COUNT(*) FROM MOD_BUCHUNGSARTEN_WG_FIRMEN_KOSTEN k INNER JOIN MOD_BUCHUNGSARTEN_WARENGRUPPEN l ON l.ID = k.Buchungsart_WG_ID "
                + "WHERE k.FirmenID = @p0 AND l.WarengruppeID = @p1 AND k.Kosten = '3,50'", firma, b));
            // The second supplier's cost row must still point at a link whose goods group is A.
            Assert.Equal(a, wert("SELECT l.WarengruppeID FROM MOD_BUCHUNGSARTEN_WG_FIRMEN_KOSTEN k INNER JOIN MOD_BUCHUNGSARTEN_WARENGRUPPEN l ON l.ID = k.Buchungsart_WG_ID WHERE k.ID = @p0", andereKosten));
        }

        /// <summary>
        /// Both cost centres are named starting with n, and only the first is granted; filtering
        /// the offered nodes by that prefix keeps other rows in the database out of the comparison.
        /// </summary>
        [Fact]
        public void Kostenstelle_NewItemsSelectButton_OffersOnlyTheCostCentresTheUsersGroupMayOpen()
        {
            Forms.Main.Main main = anmelden(new string[0, 2]);
            // a cost centre granted to every group, as a new one's are, and one that no group holds
            KostenstellenDB kostenstellen = new KostenstellenDB(GlobalData.DB.DAL);
            Kostenstelle offen = kostenstellen.insertKostenstelle(n, n, true, "KST");
            kostenstellen.insertKostenstelle(n + "X", n + "X", true, "KST");
            GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Kostenstelle", offen.ID.ToString());
            GlobalData.refreshKostenstellen(true);
            List<string> angeboten = null;
            try
            {
                main.Show();
                // Opens a new-item detail window with every argument null; Single expects exactly
                // one Details content in the dock panel.
                GlobalData.createContent_InventarNeu(null, null, null, null);
                Forms.Details.Controls.InventarStammdaten neu = alle(main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single())
                    .OfType<Forms.Details.Controls.InventarStammdaten>().Single();
                // The select button's click is passed as a method, and the handler receives the
                // selection dialog of type frmDatenSelektionKostenstelle.
                ImDialog.Beantworten<frmDatenSelektionKostenstelle>(((Button)alle(neu.HuDatenfeldKostenstelle).Single(c => c.Name == "btnSelect")).PerformClick, dialog =>
                {
                    // Only root nodes are read. n + "X" also starts with n, so its absence shows
                    // that the rights check applies.
                    angeboten = alle(dialog).OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Select(k => k.Text).Where(t => t.StartsWith(n)).ToList();
                    dialog.Close();
                });
                Assert.Equal(new[] { n }, angeboten);
            }
            finally
            {
                schliessen(main);
            }
        }

        /// <summary>
        /// From anmelden the group holds only an open right on the new goods group; it gets no
        /// document-group right until the clicks.
        /// </summary>
        [Fact]
        public void Berechtigungen_ChosenGroup_ShowsItsRights_AClickGrantsAndTakesAway()
        {
            // Connects first, because the goods-group and document-group IDs must exist before
            // anmelden builds the rights strings.
            verbinden();
            int warengruppe = wert("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", n);
            // The document-group ID is kept as text, the form in which the grid cell and
            // hasObjectRight compare it.
            string art = wert("INSERT INTO pTBL_DOKUMENTGRUPPEN (Dokumentgruppe) VALUES (@p0); SELECT IDENT_CURRENT('pTBL_DOKUMENTGRUPPEN')", n).ToString();
            Forms.Main.Main main = anmelden(new string[0, 2], "ZenraVo.BLL.Warengruppe:" + warengruppe);
            try
            {
                main.Show();
                Control rechte = alle(verwaltungsSeite(main, "tnBerechtigungen")).Single(c => c.Name == "ctrlRightsManagement1");
                // The group list is the ListView directly inside the rights control, and the
                // user's group in it is named n.
                alle(rechte).OfType<ListView>().Single(l => l.Parent == rechte).Items.Cast<ListViewItem>().Single(i => i.Text == n).Selected = true;
                TabControl seiten = alle(rechte).OfType<TabControl>().Single();

                // the group's product group is ticked
                seiten.SelectedTab = seiten.TabPages.Cast<TabPage>().Single(p => p.Text == "Warengruppen");
                // Searches the goods-group tree at every level for the node keyed by the group's
                // ID.
                Assert.True(alle(seiten.SelectedTab).OfType<WGTree>().Single().Nodes.Find(warengruppe.ToString(), true).Single().Checked);

                // a click on the document group's open right grants it to the group, a second takes it away
                seiten.SelectedTab = seiten.TabPages.Cast<TabPage>().Single(p => p.Text == "Dokumentgruppe");
                DataGridView tabelle = alle(seiten.SelectedTab).OfType<DataGridView>().Single();
                // A click event for the open column, in the row whose ID cell equals the document
                // group's ID.
                DataGridViewCellEventArgs klickAufOpen = new DataGridViewCellEventArgs(tabelle.Columns["open"].Index,
                    tabelle.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ID"].Value.ToString() == art).Index);
                // OnCellClick is protected on DataGridView. Raising it twice on the same cell must
                // toggle the right, which is checked after each click through the user's cached
                // rights.
                typeof(DataGridView).GetMethod("OnCellClick", Privat).Invoke(tabelle, new object[] { klickAufOpen });
                Assert.True(GlobalData.UserRights.hasObjectRight("Dokumentgruppe", "open", art));
                typeof(DataGridView).GetMethod("OnCellClick", Privat).Invoke(tabelle, new object[] { klickAufOpen });
                Assert.False(GlobalData.UserRights.hasObjectRight("Dokumentgruppe", "open", art));
            }
            finally
            {
                schliessen(main);
            }
        }

        [Fact]
        public void Gruppen_SeveralWithoutMembers_ConfirmedDelete_AreDeleted()
        {
            Forms.Main.Main main = anmelden(new string[0, 2]);
            // Two new groups without members; the user's own group n is not among the selection.
            int a = wert("INSERT INTO TBL_GRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_GRUPPEN')", n + "A");
            int b = wert("INSERT INTO TBL_GRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_GRUPPEN')", n + "B");
            try
            {
                main.Show();
                Control seite = verwaltungsSeite(main, "tnGruppen");
                // both groups chosen, the button's question answered Yes
                foreach (ListViewItem i in ((ListView)seite.GetType().GetField("ListView1", Privat).GetValue(seite)).Items)
                    i.Selected = i.Text == n + "A" || i.Text == n + "B";
                using (ImDialog.Meldungen(null, DialogResult.Yes))
                    ((ToolStripButton)seite.GetType().GetField("tsbtnGruppeLoeschen", Privat).GetValue(seite)).PerformClick();

                // Both IDs are counted at once: 0 means both were deleted, 1 that only one was.
                Assert.Equal(0, wert("SELECT COUNT(*) FROM TBL_GRUPPEN WHERE ID IN (@p0, @p1)", a, b));
            }
            finally
            {
                schliessen(main);
            }
        }

        /// <summary>
        /// The group starts with the description "Lager"; clearing the box and saving must store an
        /// empty or a null value.
        /// </summary>
        [Fact]
        public void Gruppe_DescriptionClearedInTheDialog_IsSavedEmpty()
        {
            Forms.Main.Main main = anmelden(new string[0, 2]);
            int gruppe = wert("INSERT INTO TBL_GRUPPEN (Name, Beschreibung) VALUES (@p0, 'Lager'); SELECT IDENT_CURRENT('TBL_GRUPPEN')", n + "A");
            try
            {
                main.Show();
                Control seite = verwaltungsSeite(main, "tnGruppen");
                // The group is selected in the page's list before the change button is pressed.
                alle(seite).OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>()).Single(i => i.Text == n + "A").Selected = true;
                using (wenn("GruppeVerwalten", f =>
                {
                    // the user sees the description before clearing it: the field writes its value into its box when it paints
                    Application.DoEvents();
                    alle(alle(f).Single(c => c.Name == "feldBeschreibung")).Single(c => c.Name == "txtData").Text = "";
                    ((Button)alle(f).Single(c => c.Name == "btnAktion")).PerformClick();
                }))
                    ((ToolStripButton)seite.GetType().GetField("tsbtnGruppeAendern", Privat).GetValue(seite)).PerformClick();

                // ISNULL treats both NULL and '' as empty.
                Assert.Equal(1, wert("SELECT COUNT(*) FROM TBL_GRUPPEN WHERE ID = @p0 AND ISNULL(Beschreibung, '') = ''", gruppe));
            }
            finally
            {
                schliessen(main);
            }
        }

        /// <summary>
        /// The plugin's widget is chosen by double-click in the dialog opened from the menu; the
        /// tab hosting it takes its caption from the widget's Bezeichnung and follows later changes
        /// to it.
        /// </summary>
        [Fact]
        public void Widget_ChosenInTheDialog_IsDockedUnderItsName()
        {
            Forms.Main.Main main = anmelden(new[,] { { "WelsaLia", "WelsaLia" } }, "Plugin:WelsaLia");
            try
            {
                main.Show();
                // the user double-clicks the plugin's widget in the list
                using (wenn("WidgetAuswaehlen", f =>
                {
                    ListView liste = (ListView)alle(f).Single(c => c.Name == "lvWidgets");
                    // The first list entry is taken, which the test then expects to be the
                    // wdgDienstbuch widget.
                    liste.Items[0].Selected = true;
                    typeof(Control).GetMethod("OnDoubleClick", Privat).Invoke(liste, new object[] { EventArgs.Empty });
                }))
                    klick(main, "tsmiWidgetAuswaehlen");

                // The tab is found as the single DockContent that holds a WidgetControl.
                DockContent tab = main.dockPanelMain.Contents.OfType<DockContent>().Single(c => c.Controls.OfType<WidgetControl>().Any());
                WidgetControl widget = tab.Controls.OfType<WidgetControl>().Single();
                Assert.Equal("wdgDienstbuch", widget.GetType().Name);
                Assert.Equal(widget.Bezeichnung, tab.TabText);
                // Renaming the widget must change the tab text as well.
                widget.Bezeichnung = n;
                Assert.Equal(n, tab.TabText);
            }
            finally
            {
                schliessen(main);
            }
        }

        [Fact]
        public void Modul_ChosenInTheDialog_IsABoxThatItsHeaderMoves()
        {
            Forms.Main.Main main = anmelden(new string[0, 2], "Plugin:HuDIvInventar");
            try
            {
                main.Show();
                using (wenn("PluginAuswaehlen", f =>
                {
                    ListView liste = (ListView)alle(f).Single(c => c.Name == "lvWidgets");
                    liste.Items[0].Selected = true;
                    typeof(Control).GetMethod("OnDoubleClick", Privat).Invoke(liste, new object[] { EventArgs.Empty });
                }))
                    klick(main, "tsmiModulAuswaehlen");

                // The chosen module opens as a PluginContainer form, and Single expects exactly
                // one open.
                Forms.Main.PluginContainer box = Application.OpenForms.OfType<Forms.Main.PluginContainer>().Single();
                bool verschoben = false;
                // Subscribed before the press, so a change raised during the press is caught.
                box.HasChanged += delegate { verschoben = true; };
                // the header pressed and let go: the move ends with the button
                Maus.Druecken(alle(box).Single(c => c.Name == "lblBezeichnung"), 5, 5);
                Assert.True(verschoben);
                // The box is closed here because it is a separate form from the main window.
                box.Close();
            }
            finally
            {
                schliessen(main);
            }
        }

        [Fact]
        public void EinsaetzeTile_OpensThePluginWindow()
        {
            // The plugin's adaptation is named relative to the program's folder, which here is the test runner's.
            string config = Path.Combine(pluginOrdner, "ElnoNoIvCTRMiroVex.dll.config"), ausgeliefert = File.ReadAllText(config);
            // The config is rewritten before anmelden loads the DLL and restored in the finally
            // block right after, even when loading throws, so the file in the plugin folder is
            // changed only while plugins load.
            File.WriteAllText(config, "<configuration><appSettings><add key=\"CustomModelAssembly\" value=\""
                + Path.Combine(pluginOrdner, "MiroVex.Custom.QUALARO.dll") + "\" /></appSettings></configuration>");
            Forms.Main.Main main;
            // The file part and the CodeKey differ here: the DLL is found through column 0, while
            // the licence lists column 1.
            try { main = anmelden(new[,] { { "MiroVex", "HuDIvCTREinsatz" } }, "Plugin:HuDIvCTREinsatz"); }
            finally { File.WriteAllText(config, ausgeliefert); }
            try
            {
                main.Show();
                // newIntro builds the start page, where pbModul1 is the tile that is clicked.
                main.newIntro();
                Forms.Main.Intro3 intro = main.dockPanelMain.Contents.OfType<Forms.Main.Intro3>().Single();
                PictureBox kachel = (PictureBox)alle(intro).Single(c => c.Name == "pbModul1");
                // The tile handler is private and is invoked with the tile as sender.
                typeof(Forms.Main.Intro3).GetMethod("pb_Click", Privat).Invoke(intro, new object[] { kachel, EventArgs.Empty });
                // Each content is cast to DockContent to read its tab text.
                Assert.Contains(main.dockPanelMain.Contents, c => ((DockContent)c).TabText == "Einsätze");
            }
            finally
            {
                schliessen(main);
            }
        }

        [Fact]
        public void PluginTile_AfterThePluginsOwnSchliessen_OpensItAgain()
        {
            Forms.Main.Main main = anmelden(new[,] { { "NorveLix", "NorveLix" } }, "Plugin:NorveLix");
            try
            {
                main.Show();
                main.newIntro();
                Forms.Main.Intro3 intro = main.dockPanelMain.Contents.OfType<Forms.Main.Intro3>().Single();
                // The same sender and arguments serve both clicks.
                object[] kachel = { alle(intro).Single(c => c.Name == "pbModul1"), EventArgs.Empty };
                typeof(Forms.Main.Intro3).GetMethod("pb_Click", Privat).Invoke(intro, kachel);
                // The plugin's own window is read from the loaded plugin instance after the first
                // click.
                DockContent berichte = plugin("NorveLix").Form;
                // The plugin's Schließen toolbar item closes the window its own way.
                alle(berichte).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == "Schließen").PerformClick();
                typeof(Forms.Main.Intro3).GetMethod("pb_Click", Privat).Invoke(intro, kachel);
                // The same instance, active in its pane and not hidden: the second click brings
                // the window back rather than building a new one.
                Assert.Same(berichte, berichte.Pane.ActiveContent);
                Assert.False(berichte.IsHidden);
            }
            finally
            {
                schliessen(main);
            }
        }

        /// <summary>
        /// No rights are given, so the plugins are loaded through the licence list alone;
        /// schliessen is called outside any try block.
        /// </summary>
        [Fact]
        public void Closing_DisposesEveryPlugin()
        {
            Forms.Main.Main main = anmelden(new[,] { { "ZenraZo", "ZenraZo" }, { "QuaviFen", "QuaviFen" }, { "LanvaFen", "LanvaFen" } });
            main.Show();
            // the start page asks each plugin for its window (034's overview, never shown)
            main.newIntro();
            // Three DLLs listed, so three plugins loaded.
            Assert.Equal(3, GlobalData.Plugins.AvailablePlugins.Count);
            schliessen(main);
            // Closing the main form must empty the plugin list.
            Assert.Equal(0, GlobalData.Plugins.AvailablePlugins.Count);
        }

        [Fact]
        public void UnhandledError_ShowsTheErrorDialog()
        {
            Forms.Main.Main main = anmelden(new string[0, 2]);
            // the program's own hook (Program.Main registers it)
            ThreadExceptionEventHandler hook = (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                typeof(GlobalData).Assembly.GetType("ZenraVo.Program").GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static));
            // Program's private static Application_ThreadException is bound as a delegate and
            // added for this test only; finally removes it so it does not stay registered on
            // Application.
            Application.ThreadException += hook;
            string gezeigt = null;
            try
            {
                main.Show();
                // The timer reads the error text and closes the dialog.
                using (wenn("frmError", f => { gezeigt = alle(f).Single(c => c.Name == "txtError").Text; f.Close(); }))
                using (Form fenster = new Form())
                {
                    // The Load handler throws with message n, so the text in the dialog identifies
                    // this test's exception.
                    fenster.Load += delegate { throw new InvalidOperationException(n); };
                    fenster.Show();
                }
                Assert.Equal(n, gezeigt);
            }
            finally
            {
                Application.ThreadException -= hook;
                schliessen(main);
            }
        }

        [Fact]
        public void DocumentList_ShowsATextDocumentWithItsIcon()
        {
            Forms.Main.Main main = anmelden(new[,] { { "WelsaLia", "WelsaLia" } }, "Plugin:WelsaLia", "Function:CreateDienstbuch", "Function:DienstbuchDokumente");
            try
            {
                // The plugin's assembly is taken from its instance, so its types can be created by
                // name.
                Assembly welsaLia = plugin("WelsaLia").GetType().Assembly;
                int abteilung = wert("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_ABTEILUNGEN')", n);
                int dienstart = wert("INSERT INTO MOD_DB_Dienstarten (Bezeichnung) VALUES (@p0); SELECT IDENT_CURRENT('MOD_DB_Dienstarten')", n);
                string id = wert("INSERT INTO MOD_DB_Dienstbuch (DienstartID, AbteilungID) VALUES (@p0, @p1); SELECT IDENT_CURRENT('MOD_DB_Dienstbuch')", dienstart, abteilung).ToString();
                // A document type row whose ID is picked in the properties dialog.
                int art = wert("INSERT INTO TBL_DOKUMENTE_ARTEN (Dokumentenart, Dienstbuchart) VALUES (@p0, 1); SELECT IDENT_CURRENT('TBL_DOKUMENTE_ARTEN')", n);
                string datei = Path.Combine(Path.GetTempPath(), n + ".txt");
                File.WriteAllText(datei, "Einsatzbericht");

                // attached as the entry's document dialog does, then listed
                using (Form f = (Form)Activator.CreateInstance(welsaLia.GetType("WelsaLia.Forms.DokumentEigenschaften"), (object)id, datei))
                {
                    // The properties dialog is built with the entry's ID and the file path, and is
                    // shown so that its controls exist.
                    f.Show();
                    ((ComboBox)f.GetType().GetField("cbDokumentenart", Privat).GetValue(f)).SelectedValue = art;
                    // The save handler is invoked directly, with a null sender, after the document
                    // type has been picked.
                    f.GetType().GetMethod("butSpeichern_Click", Privat).Invoke(f, new object[] { null, EventArgs.Empty });
                }
                using (Control liste = (Control)Activator.CreateInstance(welsaLia.GetType("WelsaLia.Controls.DienstbuchDokumente")))
                {
                    // bindData is public and fills the list for the entry's ID.
                    liste.GetType().GetMethod("bindData").Invoke(liste, new object[] { id });
                    ListViewItem eintrag = alle(liste).OfType<ListView>().Single().Items.Cast<ListViewItem>().Single();
                    Assert.Equal(n + ".txt", eintrag.Text);
                    // The large image list must hold an icon keyed by the extension ".txt".
                    Assert.NotNull(eintrag.ListView.LargeImageList.Images[".txt"]);
                }
            }
            finally
            {
                schliessen(main);
            }
        }

        [Fact]
        public void TabOpenedFromAModalDialog_Opens()
        {
            Forms.Main.Main main = anmelden(new[,] { { "TalviTec", "TalviTec" } }, "Plugin:TalviTec");
            ThreadExceptionEventHandler hook = (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                typeof(GlobalData).Assembly.GetType("ZenraVo.Program").GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static));
            Application.ThreadException += hook;
            // an error of the new tab's own shows the error dialog (or a message), which the user closes
            Timer fehler = new Timer { Interval = 200 };
            // ToList copies the open error windows before closing them, since closing changes
            // Application.OpenForms while it is being enumerated.
            fehler.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name == "frmError" || o.GetType().Name == "MessageBoxForm").ToList()) f.Close(); };
            fehler.Start();
            try
            {
                main.Show();
                // An inventory item numbered n for the report to refer to.
                int inventar = wert("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES (@p0, 'Pumpe'); SELECT IDENT_CURRENT('TBL_INVENTAR')", n);
                // The plugin's work-report service is looked up by its interface in
                // GlobalData.ServiceContainer.
                TalviTec.Contract.IArbeitsberichte arbeitsberichte = (TalviTec.Contract.IArbeitsberichte)GlobalData.ServiceContainer.GetService(typeof(TalviTec.Contract.IArbeitsberichte));
                // as a closing inspection asks for a work report from its modal dialog
                using (Form dialog = new Form { Name = "Dialog" + n })
                using (wenn(dialog.Name, f =>
                {
                    // Runs inside the dialog's modal loop: the report is requested while
                    // ShowDialog holds the test, then the dialog is closed so that ShowDialog
                    // returns.
                    arbeitsberichte.NeuerArbeitsbericht(GlobalData.Plugins, inventar, new List<string> { "Riss" });
                    f.Close();
                }))
                    dialog.ShowDialog(main);
                // The new tab must be among the main window's dock contents once the dialog has
                // closed.
                Assert.Contains(main.dockPanelMain.Contents, c => c.GetType().FullName == "TalviTec.Controls.ctrlDetails");
            }
            finally
            {
                // The error-closing timer is disposed before the hook is removed.
                fehler.Dispose();
                Application.ThreadException -= hook;
                schliessen(main);
            }
        }

        [Fact]
        public void DetailWindows_ShowThePagesOfThePlugins()
        {
            verbinden();
            // Location, department, goods group and usage type are created before anmelden because
            // their IDs go into the rights strings; the two Feld read rights cover the number and
            // description fields.
            int standort = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, n);
            int abteilung = wert("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_ABTEILUNGEN')", n);
            int warengruppe = wert("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", n);
            int nutzungsart = wert("INSERT INTO TBL_NUTZUNGSARTEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_NUTZUNGSARTEN')", n);
            Forms.Main.Main main = anmelden(new[,] { { "WeltaZo", "WeltaZo" }, { "NordeTro", "NordeTro" } }, "Plugin:WeltaZo", "Plugin:NordeTro",
                "ZenraVo.BLL.Standort:" + standort, "ZenraVo.BLL.Abteilung:" + abteilung, "ZenraVo.BLL.Warengruppe:" + warengruppe,
                "ZenraVo.BLL.Nutzungsart:" + nutzungsart, "Feld:read:fldInventarnummer", "Feld:read:fldBezeichnung");
            try
            {
                // addInventar returns a nullable ID, and .Value throws if none came back.
                int inventar = GlobalData.inventarDB.addInventar(n, null, "Tragkraftspritze", warengruppe, abteilung, null, "", 0, GlobalData.CurrentUser.ID).Value;
                // Places the new item at the location, linked to the current user.
                GlobalData.DB.addInventar_Standort(inventar, standort, 1, GlobalData.CurrentUser.ID);
                // An object at the same location, with this test's usage type.
                BLL.Objekt objekt = new ObjektDB(GlobalData.DB.DAL).AddObjekt(GlobalData.Standorte[standort], "Halle " + n, n, true, nutzungsart, 0, GlobalData.Standorte, GlobalData.CurrentUser.ID);
                main.Show();

                // the item's window has the bookings page of 016, the object's the inspections page of 043
                GlobalData.createContent_InventarDetails(inventar);
                // Takes the first TabControl in the single Details content, which holds the plugin
                // pages.
                TabControl seiten = alle(main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single()).OfType<TabControl>().First();
                TabPage buchungen = seiten.TabPages.Cast<TabPage>().Single(p => p.Text == "Buchungen");
                // The Buchungen page's first control must belong to this item.
                Assert.Equal(inventar, ((ITF.InventarExtension)buchungen.Controls[0]).oInventar.ID);
                GlobalData.createContent_ObjektDetails(objekt.ID, true);
                seiten = alle(main.dockPanelMain.Contents.OfType<Forms.Objekt.ObjektDetailsContent>().Single()).OfType<TabControl>().First();
                TabPage begehungen = seiten.TabPages.Cast<TabPage>().Single(p => p.Text == "Begehungen");
                // Likewise, the Begehungen page's control must belong to this object.
                Assert.Equal(objekt.ID, ((ITF.ObjektExtension)begehungen.Controls[0]).oObjekt.ID);
            }
            finally
            {
                schliessen(main);
            }
        }
    }
}
