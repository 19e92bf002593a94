/*
 * Integration tests for the ElvaRia roster plugin, run against a SQL Server database through the
 * SqlClient provider and against real WinForms controls. Each test first logs in a fresh user with
 * anmelden. It then seeds rows whose names end in the per-instance suffix t and runs its checks
 * inside wache, which opens the host main form and loads the plugin through PluginServices.
 * Controls are found by name with Controls.Find, and private handlers and fields are reached
 * through reflection, so renaming one of them in the plugin breaks a test only at run time.
 * Results are checked on screen and also by querying the tables directly with the sql, wert and id
 * helpers.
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
using HuDIvRessourceManager.Contract;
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
    /// 044 ElvaRia, the fire station's duty roster ("Wache"), as the program joins it: PluginServices
    /// loads the licensed plugin from bin/Plugins; the user drags a person from the staff list onto a
    /// module's position for the day, the roster keeps it; a position's qualification is checked
    /// against the person's; the admin area lists positions with their qualifications, and a module
    /// made in it is a column of the roster. Needs the database stand-in.
    /// </summary>
    public class ElvaRiaTests
    {
        /// <summary>
        /// Every test builds its DB object from this SqlClient connection string and also stores it
        /// as GlobalData.DatabaseServer.
        /// </summary>
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        /// <summary>
        /// Flags for reaching the plugin's private instance members: the module control's drop
        /// handler, the position list's Load handler and the plugin's WacheDB field.
        /// </summary>
        private const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The low digits of the current tick count are appended to every name, login and staff
        /// number a test inserts, so lookups by name find this test's rows and not those of earlier
        /// runs. xUnit makes a new instance for each test, so each test gets its own value, which
        /// is also parsed as a number to pick a day for the run.
        /// </summary>
        private readonly string t = DateTime.Now.Ticks.ToString().Substring(8);
        /// <summary>
        /// The bin/Plugins folder, two directories above the test output directory; both plugin
        /// assemblies are loaded from here by full path.
        /// </summary>
        private static readonly string Plugins = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins"));

        private static DataAccessParameterCollection werte(object[] w)
        {
            // A new collection per call, so parameters of one statement never leak into the next.
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < w.Length; i++)
                p.Add("@p" + i, w[i], w[i] is int ? SqlDbType.Int : w[i] is DateTime ? SqlDbType.DateTime : SqlDbType.VarChar);
            return p;
        }
        /// <summary>
        /// Runs a statement through the global DAL; GlobalData.DB must already be set by anmelden.
        /// </summary>
        private static void sql(string s, params object[] w) { GlobalData.DB.DAL.sendStatement(s, werte(w)); }
        /// <summary>
        /// getScalar yields a string, so counts are compared as text such as "1".
        /// </summary>
        private static string wert(string s, params object[] w) { return GlobalData.DB.DAL.getScalar(s, werte(w)); }
        /// <summary>
        /// Parses the scalar as an int; a non-numeric result throws here rather than later in the
        /// test.
        /// </summary>
        private static int id(string s, params object[] w) { return Convert.ToInt32(wert(s, w)); }

        /// <summary>
        /// The login's work (as StartTests) and what the personnel plugin (032 EvriRo, which 044 uses
        /// as a library) holds once it has run for that user: its user and its PersonalDB.
        /// </summary>
        private void anmelden()
        {
            // The DB has to exist before Feldformat and RefreshGlobalDBSettings below, since both
            // work through its DAL.
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
            GlobalData.DatabaseServer = Verbindung;
            // German culture is set both in GlobalData and on the current thread, so formatting
            // and parsing on the UI thread the tests drive follow de-DE.
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            GlobalData.Feldformat = new Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            GlobalData.RefreshGlobalDBSettings();

            // A new user per test, with login and last name both set to "wa" plus the suffix and
            // an empty password.
            sql("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES (@p0, 'Erika', @p0, '')", "wa" + t);
            // The ID is read back by the unique login, because the insert itself returns nothing.
            int benutzer = id("SELECT ID FROM TBL_BENUTZER WHERE LoginAccount = @p0", "wa" + t);
            // The user object is built from that ID and the inserted name and login.
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "wa" + t, "wa" + t, null, false, null, 0);
            // Rights are derived only after CurrentUser is set, since they belong to that user.
            GlobalData.SetUserRights();

            // The personnel plugin assembly is loaded by path. GetType returns null for an unknown
            // type name, so a renamed class surfaces as a NullReferenceException on the next line.
            Type evriRo = Assembly.LoadFrom(Path.Combine(Plugins, "ElnoNoIvCTRTorvaTra.dll")).GetType("EvriRo.GlobalData");
            // Both values are written into static fields of the personnel plugin's GlobalData, so
            // every later user of that assembly in this process sees this test's user and DAL.
            evriRo.GetField("CurrentUser").SetValue(null, GlobalData.CurrentUser);
            evriRo.GetField("personalDB").SetValue(null, new PersonalDB(GlobalData.DB.DAL));
        }

        /// <summary>A module type with positions, one module of it and one position; returns the position's ID.</summary>
        private int modul(bool pflicht)
        {
            // The type has MitPositionen set to 1, so the roster shows its positions as rows of
            // the module's column.
            sql("INSERT INTO MOD_WACHE_MODULTYPEN (Name, MitPositionen, Reihenfolge, IsKennung) VALUES (@p0, 1, 0, 0)", "Typ" + t);
            int typ = id("SELECT ID FROM MOD_WACHE_MODULTYPEN WHERE Name = @p0", "Typ" + t);
            // The module named "HLF" plus the suffix; modulGrid and the tests find its column by
            // this header text.
            sql("INSERT INTO MOD_WACHE_MODULE (Name, ModulTypID, Reihenfolge) VALUES (@p0, @p1, 1)", "HLF" + t, typ);
            // Pflicht is passed as 1 or 0 because werte has no bool mapping.
            sql("INSERT INTO MOD_WACHE_MODULPOSITIONEN (Name, ModulTypID, Pflicht, Reihenfolge) VALUES (@p0, @p1, @p2, 1)", "Maschinist" + t, typ, pflicht ? 1 : 0);
            // The returned position ID is what the tests query MOD_WACHE_WACHZUORDNUNG and
            // MOD_WACHE_QUALIFIKATIONEN by.
            return id("SELECT ID FROM MOD_WACHE_MODULPOSITIONEN WHERE Name = @p0", "Maschinist" + t);
        }

        /// <summary>
        /// Removes three host services from the shared ServiceContainer. wache calls it before the
        /// main form is made and again in its finally block, so each test starts and ends without
        /// these services registered.
        /// </summary>
        private static void removeHostServices()
        {
            GlobalData.ServiceContainer.RemoveService(typeof(ElnoNoIvContent.Contract.IContentManager));
            GlobalData.ServiceContainer.RemoveService(typeof(ElnoNoIvLOG.Contract.ILogService));
            GlobalData.ServiceContainer.RemoveService(typeof(IResourceManager));
        }

        /// <summary>The main form open, the plugin loaded and licensed as PluginServices does.</summary>
        private void wache(Action<IPlugin> job)
        {
            // Cleared first so a service left over from an earlier test is not found by the new
            // main form or the plugin.
            removeHostServices();
            IPlugin plugin = null;
            try
            {
                // The main form is created as the host would have it open; it is disposed as soon
                // as the job returns or throws.
                using (Forms.Main.Main main = new Forms.Main.Main())
                {
                    PluginServices services = new PluginServices();
                    // The plugin DLL is added with a license entry for code key "ElvaRia", version
                    // "1.0", in the list passed along with it.
                    services.AddPlugin(Path.Combine(Plugins, "ElnoNoIvCTRElvaRia.dll"), new List<object> { new LIC.Plugin("ElvaRia", "1.0") });
                    foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                        if (p.Instance.CodeKey == "ElvaRia") plugin = p.Instance;
                    Assert.NotNull(plugin);
                    // The job runs while the main form is still alive, so anything it opens can
                    // rely on the host being present.
                    job(plugin);
                }
            }
            finally
            {
                // The plugin is disposed even when the job throws, but only if one was found.
                if (plugin != null) plugin.Dispose();
                removeHostServices();
            }
        }

        /// <summary>The grid of the module control showing the test's module.</summary>
        private DataGridView modulGrid(Form form)
        {
            // Searches the form recursively for the first flowLayoutPanel1 and walks its direct
            // children, one module control each. Find(...)[0] throws if the panel is missing.
            foreach (Control c in form.Controls.Find("flowLayoutPanel1", true)[0].Controls)
            {
                // Every child must have a direct dataGridView1; one without it makes the index
                // throw rather than being skipped.
                DataGridView grid = (DataGridView)c.Controls.Find("dataGridView1", false)[0];
                // Picks the grid whose columns include this test's module, matched by header text.
                if (grid.Columns.Cast<DataGridViewColumn>().Any(col => col.HeaderText == "HLF" + t)) return grid;
            }
            // Null when no module column matches, for example if the roster was built before the
            // module existed.
            return null;
        }

        /// <summary>The plugin's own WacheDB (frmMain's, made in Initialize).</summary>
        /// <summary>The person dropped on the module grid's cell, as a drag from the staff list ends there.</summary>
        private static void ablegen(DataGridView grid, int spalte, int zeile, int person)
        {
            // The cell's displayed rectangle (cutOverflow false) is taken, and its centre is
            // turned into screen coordinates, because DragEventArgs carries screen X and Y. A cell
            // at (100, 22) of size 80 by 20, for example, gives the client point (140, 32) before
            // conversion.
            Rectangle zelle = grid.GetCellDisplayRectangle(spalte, zeile, false);
            Point p = grid.PointToScreen(new Point(zelle.X + zelle.Width / 2, zelle.Y + zelle.Height / 2));
            // The payload is the person's ID as text in the string format, which is all the drop
            // handler receives from the staff list.
            DataObject daten = new DataObject(DataFormats.StringFormat, person.ToString());
            // The grid's parent is the module control that owns the drag-drop handler.
            Control modul = grid.Parent;
            // The private handler is invoked directly with no key state and all effects allowed,
            // which stands in for a real mouse drag that a test cannot perform.
            modul.GetType().GetMethod("dataGridView1_DragDrop", Privat).Invoke(modul, new object[] { grid, new DragEventArgs(daten, 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.All) });
        }

        /// <summary>
        /// The admin list of positions open, the test's position opened in its editor there, and
        /// the job run on that dialog, which is disposed afterwards (the list leaves it to the
        /// finalizer, where Mono fails to dispose a form).
        /// </summary>
        private void positionBearbeiten(IPlugin plugin, Action<Form> job)
        {
            // The position list control is looked up in the plugin's own assembly, since the test
            // does not reference it at compile time.
            Type typ = plugin.GetType().Assembly.GetType("ElvaRia.Verwaltung.vWacheModulpositionen");
            using (Form verwaltung = new Form())
            {
                // The list is made with its parameterless constructor and given the DAL before
                // being shown, because showing it is what loads its items.
                UserControl liste = (UserControl)Activator.CreateInstance(typ);
                typ.GetMethod("setDAL").Invoke(liste, new object[] { GlobalData.DB.DAL });
                verwaltung.Controls.Add(liste);
                // Showing the form raises the list's Load, which fills listView1 from the
                // database.
                verwaltung.Show();
                ((ListView)liste.Controls.Find("listView1", true)[0]).Items.Cast<ListViewItem>().Single(i => i.Text == "Maschinist" + t).Selected = true;
                ToolStripItem bearbeiten = ((ToolStrip)liste.Controls.Find("toolStripModulPositionen", true)[0]).Items["tsbtnModulpositionBearbeiten"];
                // The editor is only reachable inside the handler, so it is captured here for
                // disposal. If the click opened no dialog, editor stays null and Dispose throws.
                Form editor = null;
                // The click and the handler are passed together with the name
                // "WacheModulpositionen" identifying the expected dialog.
                ImDialog.Beantworten<Form>(bearbeiten.PerformClick, dialog => { editor = dialog; job(dialog); }, "WacheModulpositionen");
                editor.Dispose();
            }
        }

        /// <summary>The qualification chosen in the dialog that the editor's button opens, and taken over.</summary>
        private static void qualifikationWaehlen(Button knopf, int qualifikation)
        {
            // Captured so the chooser can be disposed after the handler has run; it stays null,
            // and Dispose throws, if no chooser opened.
            Form gewaehlt = null;
            ImDialog.Beantworten<Form>(knopf.PerformClick, quali =>
            {
                gewaehlt = quali;
                TreeView baum = (TreeView)quali.Controls.Find("tvQualifikationen", true)[0];
                // Nodes.Find matches node keys, searching all levels, and the chooser is expected
                // to key its nodes by qualification ID as text. For ID 42 the key looked for is
                // "42", and [0] throws if no node has it.
                baum.SelectedNode = baum.Nodes.Find(qualifikation.ToString(), true)[0];
                ((Button)quali.Controls.Find("btnAktion", true)[0]).PerformClick();
            }, "WacheQualifikationen");
            gewaehlt.Dispose();
        }

        /// <summary>
        /// Reads the plugin's private WacheDB field. Tests call its methods by name through
        /// reflection, so their signatures matter but are not compiled against.
        /// </summary>
        private static object wacheDB(IPlugin plugin)
        {
            return plugin.GetType().GetField("WacheDB", Privat).GetValue(plugin);
        }

        [Fact]
        public void PersonDroppedOnAModulePosition_IsKeptForTheDayAndShownAfterReload()
        {
            // The single position from modul is row 0 of the module's column, and it is not
            // mandatory, so no qualification check stands in the way of the drop.
            anmelden();
            int position = modul(false);
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Anna', @p1)", "P" + t, "Wache" + t);
            int person = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", "P" + t);
            wache(plugin =>
            {
                Form form = plugin.Form;
                form.Show();
                // Lets the shown form process its pending messages so the module controls exist
                // before the grid is searched.
                Application.DoEvents();
                DataGridView grid = modulGrid(form);
                Assert.NotNull(grid);
                // The column index is found by header, because other modules in the database also
                // add columns to the roster.
                int spalte = grid.Columns.Cast<DataGridViewColumn>().First(col => col.HeaderText == "HLF" + t).Index;
                ablegen(grid, spalte, 0, person);

                // Exactly one assignment must exist for this position, person and today's date; a
                // second row would mean the drop was stored twice.
                Assert.Equal("1", wert("SELECT COUNT(*) FROM MOD_WACHE_WACHZUORDNUNG WHERE ModulpositionID = @p0 AND PersonalID = @p1 AND Datum = @p2", position, person, DateTime.Today));
                // The drop also writes one history row, linked through WachZuordnungID.
                Assert.Equal("1", wert("SELECT COUNT(*) FROM MOD_WACHE_WACHZUORDNUNG_HISTORIE H JOIN MOD_WACHE_WACHZUORDNUNG Z ON Z.ID = H.WachZuordnungID WHERE Z.ModulpositionID = @p0", position));

                ((ToolStripButton)((ToolStrip)form.Controls.Find("toolBarFunktionen", true)[0]).Items["tsbtnRefresh"]).PerformClick();
                Application.DoEvents();
                // The grid is looked up again after the refresh, and the cell shows the person as
                // last name, comma, first name.
                Assert.Equal("Wache" + t + ", Anna", modulGrid(form).Rows[0].Cells[spalte].Value);
                form.Close();
            });
        }

        [Fact]
        public void PersonDroppedOnAPositionWhosePersonWasRemoved_IsAssignedToThatPosition()
        {
            anmelden();
            int position = modul(false);
            // Both people go in with one multi-row insert; Otto is given last name "Alt" and Anna
            // the suffixed one.
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Otto', 'Alt'), (@p1, 'Anna', @p2)", "Q" + t, "P" + t, "Wache" + t);
            int alt = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", "Q" + t);
            int person = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", "P" + t);
            // the day's assignment of a person since removed from the personnel table
            sql("INSERT INTO MOD_WACHE_WACHZUORDNUNG (ModulID, ModulpositionID, PersonalID, Datum, Kennung) SELECT ID, @p1, @p2, @p3, '' FROM MOD_WACHE_MODULE WHERE Name = @p0", "HLF" + t, position, alt, DateTime.Today);
            // The person is deleted while the assignment row stays and still points to the deleted
            // ID.
            sql("DELETE FROM TBL_PERSONAL WHERE ID = @p0", alt);
            wache(plugin =>
            {
                Form form = plugin.Form;
                form.Show();
                Application.DoEvents();
                DataGridView grid = modulGrid(form);
                int spalte = grid.Columns.Cast<DataGridViewColumn>().First(col => col.HeaderText == "HLF" + t).Index;
                // The position shows empty because its assigned person no longer exists, even
                // though a row for it is still stored.
                Assert.Equal("", Convert.ToString(grid.Rows[0].Cells[spalte].Value));
                // The drop lands on a position that looks free but still has an assignment row for
                // the day.
                ablegen(grid, spalte, 0, person);
                form.Close();
            });
            // Checked after wache returns, so the plugin and main form are already disposed and
            // only stored data counts.
            Assert.Equal("1", wert("SELECT COUNT(*) FROM MOD_WACHE_WACHZUORDNUNG WHERE ModulpositionID = @p0 AND PersonalID = @p1 AND Datum = @p2", position, person, DateTime.Today));
        }

        [Fact]
        public void PersonDroppedUnderTheCallSignOfAModuleWithoutPositions_StaysInItsFieldAfterReload()
        {
            anmelden();
            // A type without positions (MitPositionen 0) and with 2 fields; IsKennung 1 gives its
            // modules a call sign row, and Kennungen lists "Florian" plus the suffix as the call
            // sign.
            sql("INSERT INTO MOD_WACHE_MODULTYPEN (Name, MitPositionen, Felder, Reihenfolge, IsKennung, Kennungen) VALUES (@p0, 0, 2, 0, 1, @p1)", "Typ" + t, "Florian" + t);
            int typ = id("SELECT ID FROM MOD_WACHE_MODULTYPEN WHERE Name = @p0", "Typ" + t);
            sql("INSERT INTO MOD_WACHE_MODULE (Name, ModulTypID, Reihenfolge) VALUES (@p0, @p1, 1)", "HLF" + t, typ);
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Anna', @p1)", "P" + t, "Wache" + t);
            int person = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", "P" + t);
            wache(plugin =>
            {
                Form form = plugin.Form;
                form.Show();
                Application.DoEvents();
                DataGridView grid = modulGrid(form);
                int spalte = grid.Columns.Cast<DataGridViewColumn>().First(col => col.HeaderText == "HLF" + t).Index;
                // row 0 is the call sign, row 1 the first field
                ablegen(grid, spalte, 1, person);

                ((ToolStripButton)((ToolStrip)form.Controls.Find("toolBarFunktionen", true)[0]).Items["tsbtnRefresh"]).PerformClick();
                Application.DoEvents();
                // Three rows are expected: an empty call sign, the person in field 1 and an empty
                // field 2. The person stays in the field it was dropped on after the reload and
                // does not move up or down.
                Assert.Equal(new[] { "", "Wache" + t + ", Anna", "" }, modulGrid(form).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[spalte].Value)));
                form.Close();
            });
        }

        [Fact]
        public void DayWithoutStaff_ShowsItsOwnStrengthAndSavesNoneOfThePreviousDays()
        {
            anmelden();
            // staff from the roster's own duty plan, where a day may have none
            sql("DELETE FROM TBL_Anwendung WHERE Schluessel = 'WA_UseZenravoPersonal'");
            sql("INSERT INTO TBL_Anwendung (Schluessel, Wert) VALUES ('WA_UseZenravoPersonal', 'False')");
            // A day picked from the suffix, at most 19999 days after the base date; a suffix of
            // 1234567890, for example, gives 7890 days. The day is shared by the duty plan and
            // strength rows below.
            DateTime tag = new DateTime(2000, 1, 1).AddDays(long.Parse(t) % 20000);
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Anna', @p1)", "P" + t, "Wache" + t);
            // Anna is put on the duty plan for that day only, with an empty Typ.
            sql("INSERT INTO MOD_WACHE_DIENSTPLAN_MITARBEITER (PersonalID, Datum, Typ) SELECT ID, @p1, '' FROM TBL_PERSONAL WHERE Personalnummer = @p0", "P" + t, tag);
            // The stored strength for that day is "7"; the following day gets no plan row.
            sql("INSERT INTO MOD_WACHE_DIENSTPLAN (Datum, Staerke1) VALUES (@p0, '7')", tag);
            try
            {
                wache(plugin =>
                {
                    Form form = plugin.Form;
                    form.Show();
                    Application.DoEvents();
                    DateTimePicker datum = (DateTimePicker)form.Controls.Find("dtpWache", true)[0];
                    TextBox staerke = (TextBox)form.Controls.Find("txtStaerke1", true)[0];
                    // Setting the picker's value moves the roster to that day and fills the
                    // strength box from its plan.
                    datum.Value = tag;
                    Assert.Equal("7", staerke.Text);
                    // the next day has no one on duty
                    datum.Value = tag.AddDays(1);
                    // The box must be empty and must not keep the "7" from the day shown before.
                    Assert.Equal("", staerke.Text);
                    ((Button)form.Controls.Find("btnStaerkeSpeichern", true)[0]).PerformClick();
                    // Saving on the empty day must not write the previous day's "7" under the new
                    // date.
                    Assert.Equal("", wert("SELECT Staerke1 FROM MOD_WACHE_DIENSTPLAN WHERE Datum = @p0", tag.AddDays(1)));
                    form.Close();
                });
            }
            finally
            {
                // The setting row is removed again so later tests read the default.
                sql("DELETE FROM TBL_Anwendung WHERE Schluessel = 'WA_UseZenravoPersonal'");
                // LoadFrom with the same path returns the assembly already loaded in this process.
                // The plugin's static flag is set back to true on it, so later tests in the
                // process do not run with the False value.
                Assembly.LoadFrom(Path.Combine(Plugins, "ElnoNoIvCTRElvaRia.dll")).GetType("ElvaRia.Global").GetField("bUseZenravoPersonal").SetValue(null, true);
            }
        }

        [Fact]
        public void QualificationCheck_OnlyAHeldQualificationNotRunOutPasses()
        {
            anmelden();
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Anna', 'Alt')", "P" + t);
            int person = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", "P" + t);
            // Three qualifications: one held without an expiry date, one held but expired, and one
            // never held.
            sql("INSERT INTO pTBL_QUALIFIKATIONEN (Bezeichnung) VALUES (@p0), (@p1), (@p2)", "Maschinist" + t, "AGT" + t, "C1" + t);
            int maschinist = id("SELECT ID FROM pTBL_QUALIFIKATIONEN WHERE Bezeichnung = @p0", "Maschinist" + t);
            int agt = id("SELECT ID FROM pTBL_QUALIFIKATIONEN WHERE Bezeichnung = @p0", "AGT" + t);
            int c1 = id("SELECT ID FROM pTBL_QUALIFIKATIONEN WHERE Bezeichnung = @p0", "C1" + t);
            sql("INSERT INTO pTBL_PERSONAL_QUALIFIKATIONEN (PersonalID, QualifikationsID) VALUES (@p0, @p1)", person, maschinist);
            // The expiry date is yesterday, so this qualification has run out as of today.
            sql("INSERT INTO pTBL_PERSONAL_QUALIFIKATIONEN (PersonalID, QualifikationsID, Ablaufdatum) VALUES (@p0, @p1, @p2)", person, agt, DateTime.Today.AddDays(-1));
            wache(plugin =>
            {
                object db = wacheDB(plugin);
                MethodInfo check = db.GetType().GetMethod("CheckQualifikation");
                // true means "lacks it": the drop then warns instead of assigning
                Assert.False((bool)check.Invoke(db, new object[] { person, maschinist }));
                // The expired qualification counts as lacking.
                Assert.True((bool)check.Invoke(db, new object[] { person, agt }));
                // A qualification the person never had also counts as lacking.
                Assert.True((bool)check.Invoke(db, new object[] { person, c1 }));
            });
        }

        [Fact]
        public void DailyReport_EntriesAreSavedForTheDayAndReadBackInTimeOrder()
        {
            anmelden();
            // a day of its own for this run (within smalldatetime)
            DateTime tag = new DateTime(1950, 1, 1).AddDays(long.Parse(t) % 40000);
            wache(plugin =>
            {
                object db = wacheDB(plugin);
                Type typ = plugin.GetType().Assembly.GetType("ElvaRia.Forms.Tagesbericht");
                // The report form is built for the day with the plugin's own WacheDB, so it saves
                // through the same data access the roster uses.
                Form bericht = (Form)Activator.CreateInstance(typ, new object[] { tag, db });
                DataGridView grid = (DataGridView)bericht.Controls.Find("dgvEintraege", true)[0];
                // This entry is added first but starts later (14 30 against 08 00 below); reading
                // back must put it second.
                grid.Rows.Add(new object[] { "0", "14", "30", "15", "00", "Fahrzeugpflege" + t, "" });
                grid.Rows.Add(new object[] { "0", "08", "00", "09", "15", "Dienstsport" + t, "" });
                ((ToolStrip)bericht.Controls.Find("toolStrip1", true)[0]).Items["tsbtnSpeichern"].PerformClick();

                // A positive ID shows that a report row now exists for the day.
                int berichtID = (int)db.GetType().GetMethod("GetTagesberichtIDByDatum").Invoke(db, new object[] { tag });
                Assert.True(berichtID > 0);
                // The report is reopened for the same day but with ten hours added, so the lookup
                // has to go by calendar day rather than the exact timestamp.
                Form wieder = (Form)Activator.CreateInstance(typ, new object[] { tag.AddHours(10), db });
                DataGridView eintraege = (DataGridView)wieder.Controls.Find("dgvEintraege", true)[0];
                Assert.Equal(new[] { "Dienstsport" + t, "Fahrzeugpflege" + t },
                    eintraege.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["colMassnahme"].Value.ToString()).ToArray());
                bericht.Dispose();
                wieder.Dispose();
            });
        }

        [Fact]
        public void AdminPositionList_ShowsEachPositionOnceWithAllItsQualifications()
        {
            anmelden();
            int position = modul(true);
            // Two qualifications, and both are attached below as mandatory to the same position.
            sql("INSERT INTO pTBL_QUALIFIKATIONEN (Bezeichnung) VALUES (@p0), (@p1)", "A-Maschinist" + t, "B-Fahrer" + t);
            // One insert adds a link row for each of the two qualifications found by name.
            sql("INSERT INTO MOD_WACHE_QUALIFIKATIONEN (ModulpositionID, QualifikationID, QualifikationPflicht) SELECT @p0, ID, 1 FROM pTBL_QUALIFIKATIONEN WHERE Bezeichnung IN (@p1, @p2)", position, "A-Maschinist" + t, "B-Fahrer" + t);
            wache(plugin =>
            {
                Type typ = plugin.GetType().Assembly.GetType("ElvaRia.Verwaltung.vWacheModulpositionen");
                UserControl liste = (UserControl)Activator.CreateInstance(typ);
                typ.GetMethod("setDAL").Invoke(liste, new object[] { GlobalData.DB.DAL });
                // Load is invoked directly instead of showing a form; that is what fills the list
                // here.
                typ.GetMethod("vWacheModulpositionen_Load", Privat).Invoke(liste, new object[] { liste, EventArgs.Empty });
                ListView lv = (ListView)liste.Controls.Find("listView1", true)[0];
                ListViewItem[] items = lv.Items.Cast<ListViewItem>().Where(i => i.Text == "Maschinist" + t).ToArray();
                // A position with two qualifications must give one list item, not one per
                // qualification row.
                Assert.Single(items);
                // The third column joins all of the position's qualifications with a comma and a
                // space, A before B.
                Assert.Equal("A-Maschinist" + t + ", B-Fahrer" + t, items[0].SubItems[2].Text);
                // Items are grouped under their module type's name.
                Assert.Equal("Typ" + t, items[0].Group.Header);
                liste.Dispose();
            });
        }

        [Fact]
        public void AdminPositionList_ShowsAMandatoryPositionAsItsColumnsTick()
        {
            anmelden();
            // The position is made mandatory, so its Pflicht column should draw as ticked.
            modul(true);
            wache(plugin =>
            {
                Type typ = plugin.GetType().Assembly.GetType("ElvaRia.Verwaltung.vWacheModulpositionen");
                // A fixed window size so the list docked inside it has room to draw the row and
                // column being checked.
                using (Form verwaltung = new Form { Size = new Size(800, 600) })
                {
                    UserControl liste = (UserControl)Activator.CreateInstance(typ);
                    typ.GetMethod("setDAL").Invoke(liste, new object[] { GlobalData.DB.DAL });
                    liste.Dock = DockStyle.Fill;
                    verwaltung.Controls.Add(liste);
                    verwaltung.Show();
                    ListView lv = (ListView)liste.Controls.Find("listView1", true)[0];
                    ListViewItem item = lv.Items.Cast<ListViewItem>().Single(i => i.Text == "Maschinist" + t);
                    lv.EnsureVisible(item.Index);
                    // Lets the list paint, since the check below reads pixels from the screen.
                    Application.DoEvents();
                    // the cell's middle as drawn on screen is the column's tick image
                    Rectangle zelle = lv.RectangleToScreen(item.SubItems[1].Bounds);
                    // The tick image is taken from the column header itself, so the comparison
                    // follows whatever image the column uses.
                    Bitmap haken = ((ElnoNoBoolColumnHeader)lv.Columns[1]).TrueImage as Bitmap;
                    using (Bitmap bild = new Bitmap(haken.Width, haken.Height))
                    {
                        using (Graphics g = Graphics.FromImage(bild))
                            g.CopyFromScreen(zelle.X + (zelle.Width - haken.Width) / 2, zelle.Y + (zelle.Height - haken.Height) / 2, 0, 0, bild.Size);
                        // 196 pixels are compared, a 14 by 14 square starting at (1, 1), which
                        // skips the image's one-pixel edge. Index i maps to x = 1 + i % 14 and y =
                        // 1 + i / 14, so i 15 is (2, 2). The image must be at least 15 pixels on
                        // each side.
                        Assert.Equal(0, Enumerable.Range(0, 14 * 14).Count(i => haken.GetPixel(1 + i % 14, 1 + i / 14).ToArgb() != bild.GetPixel(1 + i % 14, 1 + i / 14).ToArgb()));
                    }
                }
            });
        }

        [Fact]
        public void SavedMandatoryQualification_ShowsTickedInThePositionEditor()
        {
            anmelden();
            int position = modul(true);
            sql("INSERT INTO pTBL_QUALIFIKATIONEN (Bezeichnung) VALUES (@p0)", "Pflicht-Quali" + t);
            // The only qualification of the position is stored as mandatory, so it is row 0 of the
            // editor's grid.
            sql("INSERT INTO MOD_WACHE_QUALIFIKATIONEN (ModulpositionID, QualifikationID, QualifikationPflicht) SELECT @p0, ID, 1 FROM pTBL_QUALIFIKATIONEN WHERE Bezeichnung = @p1", position, "Pflicht-Quali" + t);
            wache(plugin => positionBearbeiten(plugin, dialog =>
            {
                DataGridViewCell pflicht = ((DataGridView)dialog.Controls.Find("dgvQualifikationen", true)[0]).Rows[0].Cells["Pflicht"];
                // as the grid draws it: ticked
                Assert.Equal(true, pflicht.FormattedValue);
                dialog.Close();
            }));
        }

        [Fact]
        public void StoredQualificationEditedAndThenDeletedInThePositionEditor_IsGoneAfterSaving()
        {
            anmelden();
            int position = modul(false);
            sql("INSERT INTO pTBL_QUALIFIKATIONEN (Bezeichnung) VALUES (@p0), (@p1)", "Maschinist" + t, "Fahrer" + t);
            int fahrer = id("SELECT ID FROM pTBL_QUALIFIKATIONEN WHERE Bezeichnung = @p0", "Fahrer" + t);
            // One stored, non-mandatory qualification; Fahrer is inserted but not linked, so it is
            // only reachable as the replacement choice.
            sql("INSERT INTO MOD_WACHE_QUALIFIKATIONEN (ModulpositionID, QualifikationID, QualifikationPflicht) SELECT @p0, ID, 0 FROM pTBL_QUALIFIKATIONEN WHERE Bezeichnung = @p1", position, "Maschinist" + t);
            wache(plugin => positionBearbeiten(plugin, dialog =>
            {
                DataGridView grid = (DataGridView)dialog.Controls.Find("dgvQualifikationen", true)[0];
                // The current cell selects the row that edit and delete act on.
                grid.CurrentCell = grid.Rows[0].Cells["Qualifikation"];
                // the stored qualification changed to another one, then deleted
                qualifikationWaehlen((Button)dialog.Controls.Find("btnEdit", true)[0], fahrer);
                // Yes is set as the answer to messages while this scope lasts, so the delete's
                // confirmation goes through.
                using (ImDialog.Meldungen(null, DialogResult.Yes))
                    ((Button)dialog.Controls.Find("btnDelete", true)[0]).PerformClick();
                // After the edit and the delete no row is left in the grid.
                Assert.Equal(0, grid.Rows.Count);
                ((Button)dialog.Controls.Find("btnAktion", true)[0]).PerformClick();
            }));
            // Saving must remove the stored row as well, although it was changed before being
            // deleted.
            Assert.Equal("0", wert("SELECT COUNT(*) FROM MOD_WACHE_QUALIFIKATIONEN WHERE ModulpositionID = @p0", position));
        }

        [Fact]
        public void StoredQualificationDeletedAddedAgainAndDeletedInThePositionEditor_IsGoneAfterSaving()
        {
            anmelden();
            int position = modul(false);
            sql("INSERT INTO pTBL_QUALIFIKATIONEN (Bezeichnung) VALUES (@p0)", "Maschinist" + t);
            int maschinist = id("SELECT ID FROM pTBL_QUALIFIKATIONEN WHERE Bezeichnung = @p0", "Maschinist" + t);
            // The same qualification is stored once, and the steps below delete it, add it back
            // and delete it again.
            sql("INSERT INTO MOD_WACHE_QUALIFIKATIONEN (ModulpositionID, QualifikationID, QualifikationPflicht) VALUES (@p0, @p1, 0)", position, maschinist);
            wache(plugin => positionBearbeiten(plugin, dialog =>
            {
                DataGridView grid = (DataGridView)dialog.Controls.Find("dgvQualifikationen", true)[0];
                Button loeschen = (Button)dialog.Controls.Find("btnDelete", true)[0];
                grid.CurrentCell = grid.Rows[0].Cells["Qualifikation"];
                using (ImDialog.Meldungen(null, DialogResult.Yes))
                    loeschen.PerformClick();
                // the same qualification added again, then deleted again
                qualifikationWaehlen((Button)dialog.Controls.Find("btnAdd", true)[0], maschinist);
                // The re-added row is row 0 again, since the grid was empty before the add.
                grid.CurrentCell = grid.Rows[0].Cells["Qualifikation"];
                using (ImDialog.Meldungen(null, DialogResult.Yes))
                    loeschen.PerformClick();
                // Both deletions leave the grid empty.
                Assert.Equal(0, grid.Rows.Count);
                ((Button)dialog.Controls.Find("btnAktion", true)[0]).PerformClick();
            }));
            // Nothing may be stored after saving, neither the original row nor the re-added one.
            Assert.Equal("0", wert("SELECT COUNT(*) FROM MOD_WACHE_QUALIFIKATIONEN WHERE ModulpositionID = @p0", position));
        }

        [Fact]
        public void QualificationListedAlreadyAndAddedAgainInThePositionEditor_IsStoredOnce()
        {
            anmelden();
            int position = modul(false);
            sql("INSERT INTO pTBL_QUALIFIKATIONEN (Bezeichnung) VALUES (@p0)", "Maschinist" + t);
            int maschinist = id("SELECT ID FROM pTBL_QUALIFIKATIONEN WHERE Bezeichnung = @p0", "Maschinist" + t);
            sql("INSERT INTO MOD_WACHE_QUALIFIKATIONEN (ModulpositionID, QualifikationID, QualifikationPflicht) VALUES (@p0, @p1, 0)", position, maschinist);
            wache(plugin => positionBearbeiten(plugin, dialog =>
            {
                DataGridView grid = (DataGridView)dialog.Controls.Find("dgvQualifikationen", true)[0];
                // The qualification is added again while it is already listed.
                qualifikationWaehlen((Button)dialog.Controls.Find("btnAdd", true)[0], maschinist);
                // The grid still has one row; the duplicate is not listed a second time.
                Assert.Equal(1, grid.Rows.Count);
                ((Button)dialog.Controls.Find("btnAktion", true)[0]).PerformClick();
            }));
            // And only one link row is stored after saving.
            Assert.Equal("1", wert("SELECT COUNT(*) FROM MOD_WACHE_QUALIFIKATIONEN WHERE ModulpositionID = @p0", position));
        }

        [Fact]
        public void LastQualificationDeletedInThePositionEditor_LeavesNoRowToEditOrDelete()
        {
            anmelden();
            int position = modul(false);
            sql("INSERT INTO pTBL_QUALIFIKATIONEN (Bezeichnung) VALUES (@p0)", "Maschinist" + t);
            sql("INSERT INTO MOD_WACHE_QUALIFIKATIONEN (ModulpositionID, QualifikationID, QualifikationPflicht) SELECT @p0, ID, 0 FROM pTBL_QUALIFIKATIONEN WHERE Bezeichnung = @p1", position, "Maschinist" + t);
            wache(plugin => positionBearbeiten(plugin, dialog =>
            {
                DataGridView grid = (DataGridView)dialog.Controls.Find("dgvQualifikationen", true)[0];
                Button loeschen = (Button)dialog.Controls.Find("btnDelete", true)[0];
                grid.CurrentCell = grid.Rows[0].Cells["Qualifikation"];
                using (ImDialog.Meldungen(null, DialogResult.Yes))
                    loeschen.PerformClick();
                // The last row is gone.
                Assert.Equal(0, grid.Rows.Count);
                // edit and delete again with no row left
                ((Button)dialog.Controls.Find("btnEdit", true)[0]).PerformClick();
                loeschen.PerformClick();
                dialog.Close();
            }));
        }

        [Fact]
        public void PersonLackingAMandatoryQualificationDroppedOnAnOccupiedPosition_DoesNotReplaceItsPerson()
        {
            anmelden();
            int position = modul(true);
            sql("INSERT INTO pTBL_QUALIFIKATIONEN (Bezeichnung) VALUES (@p0)", "Maschinist" + t);
            int maschinist = id("SELECT ID FROM pTBL_QUALIFIKATIONEN WHERE Bezeichnung = @p0", "Maschinist" + t);
            // The position and its only qualification are both mandatory.
            sql("INSERT INTO MOD_WACHE_QUALIFIKATIONEN (ModulpositionID, QualifikationID, QualifikationPflicht) VALUES (@p0, @p1, 1)", position, maschinist);
            // @p2 is used twice, so Otto and Anna share the suffixed last name and differ only in
            // first name.
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Otto', @p2), (@p1, 'Anna', @p2)", "Q" + t, "P" + t, "Wache" + t);
            int qualifiziert = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", "Q" + t);
            int person = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", "P" + t);
            // Only Otto holds the qualification; Anna has none.
            sql("INSERT INTO pTBL_PERSONAL_QUALIFIKATIONEN (PersonalID, QualifikationsID) VALUES (@p0, @p1)", qualifiziert, maschinist);
            // Otto is already assigned to the position for today.
            sql("INSERT INTO MOD_WACHE_WACHZUORDNUNG (ModulID, ModulpositionID, PersonalID, Datum, Kennung) SELECT ID, @p1, @p2, @p3, '' FROM MOD_WACHE_MODULE WHERE Name = @p0", "HLF" + t, position, qualifiziert, DateTime.Today);
            // The messages shown during the drop are collected here and checked after the plugin
            // is closed.
            List<string> meldungen = new List<string>();
            wache(plugin =>
            {
                Form form = plugin.Form;
                form.Show();
                Application.DoEvents();
                DataGridView grid = modulGrid(form);
                int spalte = grid.Columns.Cast<DataGridViewColumn>().First(col => col.HeaderText == "HLF" + t).Index;
                // Before the drop the cell shows Otto.
                Assert.Equal("Wache" + t + ", Otto", grid.Rows[0].Cells[spalte].Value);
                // the user would confirm an overwrite
                using (ImDialog.Meldungen(meldungen, DialogResult.Yes))
                    ablegen(grid, spalte, 0, person);
                // Even with Yes as the answer, Anna is not put into the cell, because she lacks
                // the mandatory qualification.
                Assert.Equal("Wache" + t + ", Otto", grid.Rows[0].Cells[spalte].Value);
                form.Close();
            });
            // At least one collected message mentions the qualification.
            Assert.Contains(meldungen, m => m.Contains("Qualifikation"));
            // Otto's assignment is still stored, exactly once.
            Assert.Equal("1", wert("SELECT COUNT(*) FROM MOD_WACHE_WACHZUORDNUNG WHERE ModulpositionID = @p0 AND PersonalID = @p1 AND Datum = @p2", position, qualifiziert, DateTime.Today));
        }

        [Fact]
        public void RosterExport_ShowsACallSignUnderItsModuleOfATypeWithoutPositions()
        {
            anmelden();
            // The same per-run day scheme as the daily report test, so the export covers this
            // run's day.
            DateTime tag = new DateTime(1950, 1, 1).AddDays(long.Parse(t) % 40000);
            sql("INSERT INTO MOD_WACHE_MODULTYPEN (Name, MitPositionen, Felder, Reihenfolge, IsKennung, Kennungen) VALUES (@p0, 0, 2, 0, 1, @p1)", "Typ" + t, "Florian" + t);
            int typ = id("SELECT ID FROM MOD_WACHE_MODULTYPEN WHERE Name = @p0", "Typ" + t);
            sql("INSERT INTO MOD_WACHE_MODULE (Name, ModulTypID, Reihenfolge) VALUES (@p0, @p1, 1)", "RTW" + t, typ);
            // a call sign as the roster stores it: position 0, person 0
            sql("INSERT INTO MOD_WACHE_WACHZUORDNUNG (ModulID, ModulpositionID, PersonalID, Datum, Kennung) SELECT ID, 0, 0, @p1, @p2 FROM MOD_WACHE_MODULE WHERE Name = @p0", "RTW" + t, tag, "Florian" + t);
            wache(plugin =>
            {
                // The temp folder's .xlsx files before the export, so the one it writes can be
                // told apart.
                string[] vorher = Directory.GetFiles(Path.GetTempPath(), "*.xlsx");
                try { plugin.GetType().Assembly.GetType("ElvaRia.BLL.Zugriff.Export").GetMethod("ExportWacheZuordnung").Invoke(null, new object[] { tag, wacheDB(plugin) }); }
                catch (TargetInvocationException e) when (e.InnerException is System.ComponentModel.Win32Exception) { } // saved; no program here opens it
                // Exactly one new workbook must have appeared.
                string datei = Directory.GetFiles(Path.GetTempPath(), "*.xlsx").Single(f => !vorher.Contains(f));
                var blatt = SpreadsheetGear.Factory.GetWorkbook(datei).Worksheets[0];
                // The first 2000 rows and 26 columns are scanned for the module's name; index i is
                // row i / 26 and column i % 26, so i 53 is row 2, column 1. Single requires
                // exactly one such cell.
                var name = Enumerable.Range(0, 2000 * 26).Select(i => new { r = i / 26, c = i % 26 }).Single(z => ("RTW" + t).Equals(blatt.Cells[z.r, z.c].Value));
                // The call sign is expected in the cell directly below the module's name.
                Assert.Equal("Florian" + t, blatt.Cells[name.r + 1, name.c].Value);
                // The exported file is removed so later runs' before and after comparison stays
                // small.
                File.Delete(datei);
            });
        }

        [Fact]
        public void ModuleMadeInTheAdminArea_IsAColumnOfTheRoster()
        {
            anmelden();
            // A type with positions and one position, but no module yet; the module is created
            // through the admin dialog.
            sql("INSERT INTO MOD_WACHE_MODULTYPEN (Name, MitPositionen, Reihenfolge, IsKennung) VALUES (@p0, 1, 0, 0)", "Typ" + t);
            int typ = id("SELECT ID FROM MOD_WACHE_MODULTYPEN WHERE Name = @p0", "Typ" + t);
            sql("INSERT INTO MOD_WACHE_MODULPOSITIONEN (Name, ModulTypID, Pflicht, Reihenfolge) VALUES (@p0, @p1, 0, 1)", "Maschinist" + t, typ);
            wache(plugin =>
            {
                // the admin area the plugin names, made as the host's Verwaltung makes it
                string name = plugin.verwaltungXML.SelectSingleNode("//Knoten[@name='Module']").Attributes["control"].Value;
                Type art = plugin.GetType().Assembly.GetType(name);
                UserControl liste = (UserControl)Activator.CreateInstance(art);
                art.GetMethod("setDAL").Invoke(liste, new object[] { GlobalData.DB.DAL });
                using (Form verwaltung = new Form())
                {
                    liste.Dock = DockStyle.Fill;
                    verwaltung.Controls.Add(liste);
                    verwaltung.Show();
                    ToolStripItem anlegen = ((ToolStrip)liste.Controls.Find("toolStripModule", true)[0]).Items["tsbtnModulAnlegen"];
                    ImDialog.Beantworten<Form>(anlegen.PerformClick, dialog =>
                    {
                        // The module type field of the dialog, with its select button inside it.
                        HuDatenfeldDyn modultyp = (HuDatenfeldDyn)dialog.Controls.Find("feldWacheModultyp", true)[0];
                        Button knopf = (Button)modultyp.Controls.Find("btnSelect", true)[0];
                        // the select button lies inside its field as shown, where the user can click it
                        Application.DoEvents();
                        // The button must lie within the field's client area, where a user could
                        // reach it.
                        Assert.True(modultyp.ClientRectangle.Contains(knopf.Bounds));
                        ImDialog.Beantworten<frmSelektion>(knopf.PerformClick, auswahl =>
                        {
                            // The selection dialog's only text box filters the list by type name,
                            // and the first item left is taken.
                            auswahl.Controls.OfType<TextBox>().Single().Text = "Typ" + t;
                            auswahl.Controls.OfType<ListView>().Single().Items[0].Selected = true;
                            ((Button)auswahl.AcceptButton).PerformClick();
                        });
                        ((HuDatenfeldDyn)dialog.Controls.Find("feldWacheModulName", true)[0]).txtData.Text = "HLF" + t;
                        ((Button)dialog.Controls.Find("btnAktion", true)[0]).PerformClick();
                    }, "WacheModul");
                    // The admin list shows the new module, with its type in the second column.
                    ListViewItem modul = ((ListView)liste.Controls.Find("elnoNoListView1", true)[0]).Items.Cast<ListViewItem>().Single(i => i.Text == "HLF" + t);
                    Assert.Equal("Typ" + t, modul.SubItems[1].Text);
                }

                // Opening the roster afterwards must show a column for the module just created.
                Form form = plugin.Form;
                form.Show();
                Application.DoEvents();
                // modulGrid finds the column by the module's name, so a grid here means the new
                // module is part of the roster.
                Assert.NotNull(modulGrid(form));
                form.Close();
            });
        }
    }
}
