/*
 * Runs the inspection importer end to end against a live database. The wizard's model and
 * controller, read from private fields, build a CSV template, store it, reload it as the start
 * page does and import files with it. Host answers the plugin's IPluginHost calls with only the
 * connection and the user. ImportiereMesswerte serves two tests: one checks measured values under
 * a German culture, the other checks that a bad value in a later block leaves no inspection. A
 * last test reads a quoted CSV with a header directly through ReadCSV.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using LanvaFen.BLL;
using LanvaFen.IMPORT;
using LanvaFen.IMPORT.Controllers;
using LanvaFen.IMPORT.Mapping;
using LanvaFen.IMPORT.Model;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 037 Prüfimporter behind the licence check: the plugin created and given a host as PluginServices
    /// does, then its wizard's model and controller take a new template and import a CSV file with it.
    /// ZENRAVO_TEST_SQL may name another stand-in than the one test.sh starts.
    /// </summary>
    public class LanvaFenIMPORTTests
    {
        static readonly string Connection = Environment.GetEnvironmentVariable("ZENRAVO_TEST_SQL") ?? DatabaseTests.Connection;
        readonly DataAccessSQLClient dal = new DataAccessSQLClient(Connection);

        /// <summary>The host as the plugin reads it: data access, the logged-in user, no rights.</summary>
        class Host : RealProxy
        {
            readonly DataAccessSQLClient dal; readonly Benutzer benutzer;
            /// <summary>
            /// The proxy presents itself as IPluginHost, so every member call on its transparent
            /// proxy arrives in Invoke.
            /// </summary>
            public Host(DataAccessSQLClient dal, Benutzer benutzer) : base(typeof(IPluginHost)) { this.dal = dal; this.benutzer = benutzer; }
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // The property getters arrive as get_DAL and get_Benutzer; every other member
                // returns null.
                object ret = call.MethodName == "get_DAL" ? dal : call.MethodName == "get_Benutzer" ? (object)benutzer : null;
                // No out arguments are returned, so the array is null with a count of 0, and the
                // caller's call context is handed back.
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
        }

        int Insert(string sql, string name)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@NAME", name, SqlDbType.VarChar);
            return Convert.ToInt32(dal.getScalar(sql, p));
        }

        /// <summary>
        /// Reads a private instance field by name; if there is no such field, GetField returns null
        /// and the call throws NullReferenceException.
        /// </summary>
        static T Feld<T>(object o, string name) { return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

        static Zelle Eigenschaft(string codeFlag, string parameter, int x)
        {
            var z = new Zelle(codeFlag, true, codeFlag) { Parameter = parameter, Position = new Point(x, 0) };
            return z;
        }

        [Fact]
        public void TemplateIsSavedAndFileImportsOneInspectionPerBlock()
        {
            // Eight hex digits of a GUID make the name unique per run, so lookups by name such as
            // AlleVorhandeneMappingDefinition[n] find only this run's template.
            string n = "p037." + Guid.NewGuid().ToString("N").Substring(0, 8);
            int benutzerID = Insert("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname) OUTPUT INSERTED.ID VALUES (@NAME, 'Ina', 'Import')", n);
            int abt = Insert("INSERT INTO TBL_ABTEILUNGEN (Name) OUTPUT INSERTED.ID VALUES (@NAME)", n);
            int wg = Insert("INSERT INTO TBL_WARENGRUPPEN (Name) OUTPUT INSERTED.ID VALUES (@NAME)", n);
            string inventar = "INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID) OUTPUT INSERTED.ID VALUES (@NAME, 'Leiter', " + abt + ", " + wg + ")";
            // Two items, n-1 and n-2, one for each CSV block.
            int inv1 = Insert(inventar, n + "-1"), inv2 = Insert(inventar, n + "-2");
            var pdb = new PruefDefinitionDB(dal);
            int pd = pdb.AddPruefDefinition(n, "DIN", DateTime.Today.AddYears(-1), null, true);
            int sicht = pdb.AddPruefSchritt("Sicht", "a", 0, null, null);
            // "Maß" takes a measured value with limits 1 to 5; "Sicht" has no limits.
            int mass = pdb.AddPruefSchritt("Maß", "b", 2, "1", "5");
            pdb.AddPruefSchrittToPruefDefinition_Schritte(pd, sicht, 1, "Sicht", false);
            // Sicht is step 1 and Maß is step 2, which sets the order of the step cells below.
            pdb.AddPruefSchrittToPruefDefinition_Schritte(pd, mass, 2, "Sicht", false);

            // two blocks of two lines: definition, item, inspector, date; below them the two step values
            string csv = Path.GetTempFileName();
            // Block one answers "ja" and 3, which is within the limits; block two answers "nein"
            // and 7, which is above the maximum of 5.
            File.WriteAllLines(csv, new[] {
                n + ";" + n + "-1;" + n + ";2026-03-01 10:00", "ja;3",
                n + ";" + n + "-2;" + n + ";2026-03-02 11:00", "nein;7" });

            var plugin = new PluginPruefimporter();
            plugin.Initialize((IPluginHost)new Host(dal, new BenutzerDB(dal).GetBenutzer(benutzerID)).GetTransparentProxy());
            // Initialize builds the wizard form, whose model and controller sit in private fields.
            Assert.IsType<frmPruefimporter>(plugin.Form);
            var model = Feld<IPruefimporterModel>(plugin.Form, "_model");
            var controller = Feld<IPruefimporterController>(plugin.Form, "_controller");

            // new template, as the pages NeuMappingDef, NeuPruefDefSchritte and NeuMappingDefFinish build it
            model.Path = csv;
            // The path is set first, so the file attributes and the definitions are read from this
            // file.
            MappingDefinition neu = model.MappingDefinition;
            controller.UpdateFileAttribut(';', false);
            neu.Trenner = ';';
            neu.StartKoordinate = new Point(0, 0);
            // Groesse (4, 2) makes each block four columns wide and two lines high, starting at
            // the file's top left corner.
            neu.Groesse = new Point(4, 2);
            neu.AddZellen(new[] { Eigenschaft("PRUEFDEFINITION", "@PruefdefinitionenID", 0), Eigenschaft("INVENTARNUMMER", "@InventarID", 1),
                Eigenschaft("PRUEFER", "@BenutzerID", 2), Eigenschaft("DATUMZEIT", null, 3) });
            // ReadPruefDefinitionFile collects the definitions named in the file; both blocks name
            // n, yet it is listed once.
            controller.ReadPruefDefinitionFile();
            Assert.Equal(new[] { n }, model.PruefdefinitionenBeschreibungFile);
            int x = 0;
            // Step cells go into the block's second line, one column each in sorted order: Sicht
            // at column 0 and Maß at column 1, matching "ja;3".
            foreach (PruefDefinitionSchritt s in model.PfuefDefinitionCollectionDB[pd].PruefSchritte.ValuesSorted)
                neu.addZelle(new Zelle(s, "PRUEFSCHRITT") { PruefdefBeschreibung = n, Position = new Point(x++, 1) });
            neu.Name = n; neu.Pruefgereat = "Gerät"; neu.Beschreibung = "";
            // Saving gives the template its database ID.
            controller.InsertNewMappingDefDB(neu);
            Assert.True(neu.ID > 0);

            // import, as the start page does it with the template chosen from the saved ones
            controller.GetMappingdefinitionenDB();
            MappingDefinition def = model.AlleVorhandeneMappingDefinition[n];
            // Cells are loaded separately from the template list, so this call must come before
            // the count is checked and before the file is imported.
            controller.GetZellenMappingDefinitionDB(def);
            Assert.Equal(4, def.getAnzahlZellen);
            model.MappingDefinition = def;
            // The template is set on both the model and the controller's MappingCalculator before
            // ImportFile runs.
            controller.MappingCalculator.Definition = def;
            Assert.True(controller.ImportFile());

            // Rows are ordered by item ID, and inv1 was inserted before inv2, so row 0 belongs to
            // inv1.
            DataTable pruefungen = dal.getDataTable("SELECT p.ID, p.InventarID, p.Status, p.BenutzerID, p.Datum FROM TBL_PRUEFUNGEN p WHERE p.PruefdefinitionenID = " + pd + " ORDER BY p.InventarID", new DataAccessParameterCollection());
            Assert.Equal(2, pruefungen.Rows.Count);
            // Block one gives status 1 and takes its user and date from its first line; block two
            // gives status 2.
            Assert.Equal(new object[] { inv1, 1, benutzerID, new DateTime(2026, 3, 1, 10, 0, 0) }, new[] { pruefungen.Rows[0]["InventarID"], pruefungen.Rows[0]["Status"], pruefungen.Rows[0]["BenutzerID"], pruefungen.Rows[0]["Datum"] });
            Assert.Equal(new object[] { inv2, 2 }, new[] { pruefungen.Rows[1]["InventarID"], pruefungen.Rows[1]["Status"] });
            DataTable werte = dal.getDataTable("SELECT w.Wert FROM TBL_PRUEFWERTE w WHERE w.PruefungsID = " + pruefungen.Rows[0]["ID"] + " AND w.SchrittID = " + sicht, new DataAccessParameterCollection());
            // The yes/no answer "ja" is stored as "True".
            Assert.Equal("True", werte.Rows[0]["Wert"]);
            // There are two link rows to the import for the two imported inspections.
            Assert.Equal(2, Convert.ToInt32(dal.getScalar("SELECT COUNT(*) FROM TBL_PRUEFUNG_REL_IMPORT_PRUEFUNGEN r WHERE r.PruefungID IN (" + pruefungen.Rows[0]["ID"] + ", " + pruefungen.Rows[1]["ID"] + ")", new DataAccessParameterCollection())));
        }

        /// <summary>
        /// A new template with blocks of two lines behind a one-line start row (StartKoordinate.Y 1), without a
        /// date cell, imports a file of two blocks whose measured values are "3" and wert2. A message box the
        /// import shows is closed.
        /// </summary>
        bool ImportiereMesswerte(string n, string wert2, out int pd)
        {
            int benutzerID = Insert("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname) OUTPUT INSERTED.ID VALUES (@NAME, 'Ina', 'Import')", n);
            int abt = Insert("INSERT INTO TBL_ABTEILUNGEN (Name) OUTPUT INSERTED.ID VALUES (@NAME)", n);
            int wg = Insert("INSERT INTO TBL_WARENGRUPPEN (Name) OUTPUT INSERTED.ID VALUES (@NAME)", n);
            string inventar = "INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID) OUTPUT INSERTED.ID VALUES (@NAME, 'Leiter', " + abt + ", " + wg + ")";
            // Items n-1 and n-2 are created for the two blocks.
            Insert(inventar, n + "-1"); Insert(inventar, n + "-2");
            var pdb = new PruefDefinitionDB(dal);
            pd = pdb.AddPruefDefinition(n, "DIN", DateTime.Today.AddYears(-1), null, true);
            // The definition has a single measured step with limits 1 to 5.
            pdb.AddPruefSchrittToPruefDefinition_Schritte(pd, pdb.AddPruefSchritt("Maß", "b", 2, "1", "5"), 1, "Sicht", false);
            string csv = Path.GetTempFileName();
            // Each block is a "Messung" line, then a line naming the definition, the item and the
            // inspector, then a line with the measured value: 3 in the first block, wert2 in the
            // second.
            File.WriteAllLines(csv, new[] { "Messung", n + ";" + n + "-1;" + n, "3", "Messung", n + ";" + n + "-2;" + n, wert2 });

            var plugin = new PluginPruefimporter();
            plugin.Initialize((IPluginHost)new Host(dal, new BenutzerDB(dal).GetBenutzer(benutzerID)).GetTransparentProxy());
            var model = Feld<IPruefimporterModel>(plugin.Form, "_model");
            var controller = Feld<IPruefimporterController>(plugin.Form, "_controller");
            model.Path = csv;
            MappingDefinition neu = model.MappingDefinition;
            controller.UpdateFileAttribut(';', false);
            neu.Trenner = ';';
            neu.StartKoordinate = new Point(0, 1);
            // Each block has three property columns and two lines.
            neu.Groesse = new Point(3, 2);
            neu.AddZellen(new[] { Eigenschaft("PRUEFDEFINITION", "@PruefdefinitionenID", 0), Eigenschaft("INVENTARNUMMER", "@InventarID", 1), Eigenschaft("PRUEFER", "@BenutzerID", 2) });
            controller.ReadPruefDefinitionFile();
            foreach (PruefDefinitionSchritt s in model.PfuefDefinitionCollectionDB[pd].PruefSchritte.ValuesSorted)
                neu.addZelle(new Zelle(s, "PRUEFSCHRITT") { PruefdefBeschreibung = n, Position = new Point(0, 1) });
            neu.Name = n; neu.Pruefgereat = "Gerät"; neu.Beschreibung = "";
            controller.InsertNewMappingDefDB(neu);
            controller.GetMappingdefinitionenDB();
            MappingDefinition def = model.AlleVorhandeneMappingDefinition[n];
            controller.GetZellenMappingDefinitionDB(def);
            model.MappingDefinition = def;
            controller.MappingCalculator.Definition = def;
            // The import may show a modal message box; the timer ticks inside its message loop and
            // closes any form of type MessageBoxForm, so ImportFile can return.
            using (var meldung = new System.Windows.Forms.Timer { Interval = 200 })
            {
                meldung.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name == "MessageBoxForm").ToList()) f.Close(); };
                meldung.Start();
                // The result is returned inside the using block, so the timer is disposed only
                // after the import has ended.
                return controller.ImportFile();
            }
        }

        [Fact]
        public void BlocksBehindAStartRowKeepTheirMeasuredValues()
        {
            string n = "p037." + Guid.NewGuid().ToString("N").Substring(0, 8);
            int pd;
            // The thread culture is saved here and restored in finally, so later tests keep theirs
            // even if the import fails.
            CultureInfo kultur = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE"); // as Program.Main
            // Under de-DE the decimal separator is a comma, yet the value "4.5" must still come
            // through.
            try { Assert.True(ImportiereMesswerte(n, "4.5", out pd)); }
            finally { Thread.CurrentThread.CurrentCulture = kultur; }

            DataTable werte = dal.getDataTable("SELECT w.Wert, p.Status FROM TBL_PRUEFWERTE w JOIN TBL_PRUEFUNGEN p ON p.ID = w.PruefungsID JOIN TBL_INVENTAR i ON i.ID = p.InventarID WHERE p.PruefdefinitionenID = " + pd + " ORDER BY i.Inventarnummer", new DataAccessParameterCollection());
            // Sorted by item number, n-1 holds "3" and n-2 holds "4.5"; both are stored as written
            // and both have status 1, since they lie within 1 to 5.
            Assert.Equal(new object[] { "3", 1, "4.5", 1 }, new[] { werte.Rows[0]["Wert"], werte.Rows[0]["Status"], werte.Rows[1]["Wert"], werte.Rows[1]["Status"] });
        }

        [Fact]
        public void ImportEndedInALaterBlockLeavesNoInspection()
        {
            string n = "p037." + Guid.NewGuid().ToString("N").Substring(0, 8);
            int pd;
            // "x" is not a number, so the import fails in the second block.
            Assert.False(ImportiereMesswerte(n, "x", out pd));
            // Not even the first block's valid inspection remains, so a failure in a later block
            // undoes the whole import.
            Assert.Equal(0, Convert.ToInt32(dal.getScalar("SELECT COUNT(*) FROM TBL_PRUEFUNGEN WHERE PruefdefinitionenID = " + pd, new DataAccessParameterCollection())));
        }

        [Fact]
        public void CsvWithHeaderKeepsQuotedDelimiterInItsValue()
        {
            string csv = Path.GetTempFileName();
            File.WriteAllLines(csv, new[] { "\"Nr\";\"Wert\"", "\"a;b\";'x'", "c;d" });
            // The third argument marks the first line as the header.
            DataTable t = new LanvaFen.IMPORT.BLL.logic.ReadCSV(csv, ';', true).read();
            // The double quotes around the header fields are removed from the column names.
            Assert.Equal(new[] { "Nr", "Wert" }, new[] { t.Columns[0].ColumnName, t.Columns[1].ColumnName });
            // The quoted "a;b" stays one value despite the delimiter inside it, the single quotes
            // around x are stripped, and the unquoted "c;d" splits into two values.
            Assert.Equal(new object[] { "a;b", "x", "c", "d" }, new[] { t.Rows[0][0], t.Rows[0][1], t.Rows[1][0], t.Rows[1][1] });
        }
    }
}
