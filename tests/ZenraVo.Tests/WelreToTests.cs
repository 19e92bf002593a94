/*
 * Drives the item importer plugin end to end against the database at DatabaseTests.Connection. Tab
 * loads the plugin DLL once into the shared GlobalData.Plugins, with a licence entry naming it,
 * and returns the plugin's form. Each test then calls the form's internal steps by reflection in a
 * fixed order: Einlesen reads a CSV, InZwischentabelle stages and compares the rows in Daten,
 * Uebernehmen writes them into the inventory, and ExportDaten reads the inventory back.
 * NeueStammdaten and Csv supply a fresh item whose lookup columns all resolve. MitMeldungen runs
 * every test body on its own STA thread, where a timer closes the dialogs the steps open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZenraVo.DAL;
using ZenraVo.Database;

namespace ZenraVo.Tests
{
    /// <summary>
    /// The Inventar Importer (028 WelreTo) behind the licence check: the plugin loaded by
    /// PluginServices with a licence that lists it, then its tab reading a CSV file, staging,
    /// comparing, writing into the inventory and exporting. Needs the database stand-in.
    /// The tab's members are internal to the plugin, so they are reached by reflection.
    /// </summary>
    public class WelreToTests
    {
        /// <summary>
        /// The bin folder two levels above the test output directory; the plugin DLL is looked up
        /// under its Plugins folder, and the plugin's settings files are read from the folder
        /// itself while it is the working directory.
        /// </summary>
        static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
        /// <summary>
        /// Covers instance members of any visibility, which Call and Daten need because the tab's
        /// members are internal; static members are not included, so the prefix test passes its own
        /// flags for configReader.
        /// </summary>
        const BindingFlags Intern = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Points the host's database globals at the test connection on every call, but adds the
        /// plugin only when AvailablePlugins does not already hold this path, so all tests in the
        /// process share one loaded plugin; the assertions therefore select rows by the test's own
        /// fresh item number instead of counting whole tables.
        /// </summary>
        static DockContent Tab()
        {
            GlobalData.DBServer = GlobalData.DB = new DB(DatabaseTests.Connection, "SqlClient");
            string dll = Path.Combine(Bin, "Plugins", "ElnoNoIvCTRWelreTo.dll");
            if (GlobalData.Plugins.AvailablePlugins.Find(dll) == null)
            {
                // configReader reads its settings and mapping files from the program's working directory.
                string cwd = Environment.CurrentDirectory;
                // The working directory is changed only around AddPlugin and restored in finally,
                // so a failing load does not leave later tests running from bin.
                Environment.CurrentDirectory = Bin;
                // The licence list holds the single entry WelreTo 1.0; PluginServices loads the
                // DLL behind this licence check.
                try { GlobalData.Plugins.AddPlugin(dll, new List<object> { new LIC.Plugin("WelreTo", "1.0") }); }
                finally { Environment.CurrentDirectory = cwd; }
            }
            return GlobalData.Plugins.AvailablePlugins.Find(dll).Instance.Form;
        }

        /// <summary>
        /// Looks the method up by name alone, so an overloaded name would throw
        /// AmbiguousMatchException. Invoke wraps any exception from the step in a
        /// TargetInvocationException, which MitMeldungen passes on to the test thread.
        /// </summary>
        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Intern).Invoke(o, args); }
        /// <summary>
        /// Reads the Daten field again on every call instead of keeping a reference, so the
        /// assertions see whatever table the tab holds after the last step.
        /// </summary>
        static DataTable Daten(DockContent tab) { return (DataTable)tab.GetType().GetField("Daten", Intern).GetValue(tab); }

        static string Sql(string sql, string n)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@N", n, SqlDbType.VarChar);
            return GlobalData.DB.DAL.getScalar(sql, p);
        }

        /// <summary>A new item number whose master data (all named like it) exist; the staging table emptied.</summary>
        static string NeueStammdaten()
        {
            // Ticks make the number unique for each call; the four master rows below, including
            // the status's CodeFlag, all take this same text, so every lookup column of the CSV
            // can carry nr and still match.
            string nr = "WT" + DateTime.Now.Ticks;
            foreach (string sql in new[] { "INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@N)", "INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@N)",
                "INSERT INTO TBL_STATUS (Status, CodeFlag) VALUES (@N, @N)", "INSERT INTO TBL_INVENTAR_MENGENEINHEITEN (Bezeichnung) VALUES (@N)",
                 })
            {
                DataAccessParameterCollection p = new DataAccessParameterCollection();
                p.Add("@N", nr, SqlDbType.VarChar);
                GlobalData.DB.DAL.sendStatement(sql, p);
            }
            // The location is made under the same name; the export test later finds nr as the
            // item's Standort.
            DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, nr);
            // The staging table is emptied for every test, so the prefix test's COUNT sees only
            // the rows staged by that test.
            GlobalData.DB.DAL.sendStatement("DELETE FROM MOD_IMPORT_INVENTAR", new DataAccessParameterCollection());
            return nr;
        }

        static string Csv(string nr, string bezeichnung, int menge)
        {
            // The file lies in the temp folder and is named after nr, so repeated calls for the
            // same item overwrite it with the new content.
            string datei = Path.Combine(Path.GetTempPath(), nr + ".csv");
            // A header and one data row, separated by semicolons, in which every lookup column is
            // nr and only Bezeichnung and Menge vary. Encoding.Default is used here and again when
            // the prefix test rewrites the file, so a name such as Kübel is read back the same
            // way.
            File.WriteAllText(datei, "Inventarnummer;Bezeichnung;Abteilung;Warengruppe;Status;Standort;Menge;Mengeneinheit\r\n"
                + string.Join(";", nr, bezeichnung, nr, nr, nr, nr, menge, nr) + "\r\n", System.Text.Encoding.Default);
            return datei;
        }

        /// <summary>Runs the steps on a UI thread and closes the message boxes they show.</summary>
        static void MitMeldungen(Action job)
        {
            // Holds the job's exception so that it is rethrown on the calling thread, where xUnit
            // reports it.
            Exception fehler = null;
            // forms an earlier test left open belong to another thread: only the job's own are closed
            List<Form> vorher = Application.OpenForms.Cast<Form>().ToList();
            Thread t = new Thread(() =>
            {
                // A WinForms timer ticks on the thread that created it, which is the job thread,
                // while that thread pumps messages, as it does while a dialog is open. Every 200
                // ms the timer closes each open form that is not a docking tab, not the wait form
                // and not in vorher.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (!(f is DockContent) && f != GlobalData.frmWait && !vorher.Contains(f)) f.Close(); };
                timer.Start();
                try { job(); } catch (Exception e) { fehler = e; }
                timer.Stop();
            });
            // WinForms windows and dialogs need a single-threaded apartment, so the thread is set
            // to STA before it starts.
            t.SetApartmentState(ApartmentState.STA);
            // Mono's WinForms context posts every BackgroundWorker's completion to the thread that
            // first touches it: that is the tests' thread, not this one, which ends with the job.
            _ = WindowsFormsSynchronizationContext.AutoInstall;
            t.Start();
            // Waits at most 120000 ms, two minutes; a dialog the timer cannot close would keep the
            // job blocked, and the test then fails here instead of hanging.
            Assert.True(t.Join(120000), "the importer did not return");
            // Read only after Join has returned, so the job thread has finished writing fehler.
            if (fehler != null) throw fehler;
        }

        [Fact]
        public void NewItem_IsReadStagedComparedAndWritten()
        {
            // A number unknown to the inventory is staged as neu with the action Aktualisieren;
            // after Uebernehmen its row has left Daten, and its location holds Menge 3.
            MitMeldungen(() =>
            {
                DockContent tab = Tab();
                string nr = NeueStammdaten();
                Call(tab, "Einlesen", Csv(nr, "Leiter", 3));
                Call(tab, "InZwischentabelle");
                // Single also proves that the item was staged exactly once. The number is WT
                // followed by digits, so it can be quoted in the filter without escaping.
                DataRow dr = Daten(tab).Select("Inventarnummer = '" + nr + "'").Single();
                Assert.Equal("neu", dr["Vergleich"]);
                Assert.Equal("Aktualisieren", dr["Aktion"]);

                Call(tab, "Uebernehmen");
                Assert.Empty(Daten(tab).Select("Inventarnummer = '" + nr + "'"));
                // Menge comes back as text; converting it to decimal lets 3 and 3.00 compare
                // equal.
                Assert.Equal(3m, Convert.ToDecimal(Sql("SELECT Menge FROM TBL_INVENTAR_STANDORTE s INNER JOIN TBL_INVENTAR i ON i.ID = s.InventarID WHERE i.Inventarnummer = @N", nr)));
            });
        }

        [Fact]
        public void ChangedItem_ErweiternKeepsValue_AktualisierenOverwrites()
        {
            // The first import writes Leiter; the second CSV changes only Bezeichnung, so the row
            // compares as unterschiedlich and Info names the field with the new and the old value.
            MitMeldungen(() =>
            {
                DockContent tab = Tab();
                string nr = NeueStammdaten();
                Call(tab, "Einlesen", Csv(nr, "Leiter", 3));
                Call(tab, "InZwischentabelle");
                Call(tab, "Uebernehmen");

                Call(tab, "Einlesen", Csv(nr, "Steckleiter", 3));
                Call(tab, "InZwischentabelle");
                DataRow dr = Daten(tab).Select("Inventarnummer = '" + nr + "'").Single();
                Assert.Equal("unterschiedlich", dr["Vergleich"]);
                Assert.Contains("'Bezeichnung' (Steckleiter/Leiter)", (string)dr["Info"]);
                // The action is chosen by setting Aktion on the row in Daten, which is where
                // Uebernehmen reads it.
                dr["Aktion"] = "Erweitern";
                Call(tab, "Uebernehmen");
                // Erweitern keeps the stored Bezeichnung Leiter.
                Assert.Equal("Leiter", Sql("SELECT Bezeichnung FROM TBL_INVENTAR WHERE Inventarnummer = @N", nr));

                // Staged again with Aktion left as the comparison set it, the row overwrites the
                // description, as the final assertion shows.
                Call(tab, "Einlesen", Csv(nr, "Steckleiter", 3));
                Call(tab, "InZwischentabelle");
                Call(tab, "Uebernehmen");
                Assert.Equal("Steckleiter", Sql("SELECT Bezeichnung FROM TBL_INVENTAR WHERE Inventarnummer = @N", nr));
            });
        }

        [Fact]
        public void SameItemAgain_IsIdentical()
        {
            // Re-importing an unchanged row compares as identisch, and its action defaults to
            // Ignorieren.
            MitMeldungen(() =>
            {
                DockContent tab = Tab();
                string nr = NeueStammdaten();
                Call(tab, "Einlesen", Csv(nr, "Leiter", 3));
                Call(tab, "InZwischentabelle");
                Call(tab, "Uebernehmen");

                Call(tab, "Einlesen", Csv(nr, "Leiter", 3));
                Call(tab, "InZwischentabelle");
                DataRow dr = Daten(tab).Select("Inventarnummer = '" + nr + "'").Single();
                Assert.Equal("identisch", dr["Vergleich"]);
                Assert.Equal("Ignorieren", dr["Aktion"]);
            });
        }

        /// <summary>With a prefix column (Database.InventarnummerPräfixSpalte) the same sheet staged twice stays one row.</summary>
        [Fact]
        public void PrefixedItemStagedTwice_IsStagedOnce()
        {
            MitMeldungen(() =>
            {
                DockContent tab = Tab();
                string nr = NeueStammdaten(), datei = Csv(nr, "Leiter", 3);
                // Appends a prefix column: the header gets ;Praefix and the data row ;P. With the
                // separator - the staged number becomes P- followed by nr, which is what the COUNT
                // query looks for.
                File.WriteAllLines(datei, File.ReadAllLines(datei, System.Text.Encoding.Default).Select(z => z + (z.StartsWith("Inventarnummer") ? ";Praefix" : ";P")), System.Text.Encoding.Default);
                Type config = tab.GetType().Assembly.GetType("WelreTo.configReader");
                // The value is thrown away; the read happens before the private fields are set, so
                // whatever the getter initialises is done first and cannot overwrite them
                // afterwards.
                config.GetProperty("InventarnummerPräfixSpalte").GetValue(null, null);
                // The settings are private static fields and are set directly. The finally block
                // resets both to empty, so later tests import without a prefix.
                FieldInfo spalte = config.GetField("inventarnummerPräfixSpalte", BindingFlags.Static | BindingFlags.NonPublic);
                FieldInfo trenner = config.GetField("inventarnummerPräfixSpalteTrennzeichen", BindingFlags.Static | BindingFlags.NonPublic);
                spalte.SetValue(null, "Praefix");
                trenner.SetValue(null, "-");
                try
                {
                    // Reading and staging the same file twice has to keep a single staged row.
                    for (int i = 0; i < 2; i++) { Call(tab, "Einlesen", datei); Call(tab, "InZwischentabelle"); }
                    Assert.Equal("1", Sql("SELECT COUNT(*) FROM MOD_IMPORT_INVENTAR WHERE Inventarnummer = @N", "P-" + nr));
                }
                finally { spalte.SetValue(null, ""); trenner.SetValue(null, ""); }
            });
        }

        [Fact]
        public void Vereinzeln_StagesAndWritesEachPiece()
        {
            MitMeldungen(() =>
            {
                DockContent tab = Tab();
                string nr = NeueStammdaten();
                Call(tab, "Einlesen", Csv(nr, "Helm", 3));
                ((ToolStripButton)tab.GetType().GetField("btnVereinzeln", Intern).GetValue(tab)).Checked = true;
                Call(tab, "InZwischentabelle");
                // The pattern nr-* matches only the pieces and never a row for nr itself, so the
                // sorted result must be exactly those three numbers.
                string[] nummern = Daten(tab).Select("Inventarnummer LIKE '" + nr + "-*'").Select(r => (string)r["Inventarnummer"]).OrderBy(s => s).ToArray();
                Assert.Equal(new[] { nr + "-1", nr + "-2", nr + "-3" }, nummern);
                // Menge is compared with the string 1, so each piece is staged with a quantity of
                // one, held as text.
                Assert.All(Daten(tab).Select("Inventarnummer LIKE '" + nr + "-*'"), r => Assert.Equal("1", r["Menge"]));

                // each piece is written with the number of its collective item
                Call(tab, "Uebernehmen");
                Assert.Empty(Daten(tab).Select("Inventarnummer LIKE '" + nr + "-*'"));
                // The piece nr-2 holds nr as the value of its field whose definition has the
                // CodeFlag SammelinventarID.
                Assert.Equal(nr, Sql("SELECT d.Wert FROM TBL_INVENTAR_DATEN d INNER JOIN TBL_INVENTAR i ON i.ID = d.InventarID " +
                    "INNER JOIN TBL_FELDDEFINITIONEN f ON f.ID = d.FeldDefinitionenID WHERE f.CodeFlag = 'SammelinventarID' AND i.Inventarnummer = @N", nr + "-2"));
            });
        }

        [Fact]
        public void Export_GivesTheInventoryInTheExportMappingsColumns()
        {
            MitMeldungen(() =>
            {
                DockContent tab = Tab();
                string nr = NeueStammdaten();
                Call(tab, "Einlesen", Csv(nr, "Kübel", 2));
                Call(tab, "InZwischentabelle");
                Call(tab, "Uebernehmen");

                // ExportDaten returns the whole inventory in the export mapping's columns; both
                // the names and their order are checked, including Kostenstelle, which the import
                // CSV does not have.
                DataTable export = (DataTable)Call(tab, "ExportDaten");
                Assert.Equal(new[] { "Inventarnummer", "Bezeichnung", "Abteilung", "Warengruppe", "Kostenstelle", "Status", "Standort", "Menge" },
                    export.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                DataRow dr = export.Select("Inventarnummer = '" + nr + "'").Single();
                Assert.Equal("Kübel", dr["Bezeichnung"]);
                // Standort is exported by name, so the location made by NeueStammdaten shows up as
                // nr.
                Assert.Equal(nr, dr["Standort"]);
            });
        }
    }
}
