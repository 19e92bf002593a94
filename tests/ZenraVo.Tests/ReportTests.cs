using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;
using Viewer = Microsoft.Reporting.WinForms.ReportViewer;

namespace ZenraVo.Tests
{
    /// <summary>
    /// The program's reports, as after a login: the host's report class reads the definitions that ship
    /// in bin/Reports, and a report reaches the report viewer (the stand-in) with its data and
    /// parameters, in the window "R#" + its name. The parts' report tests use the helpers here.
    /// Needs the database stand-in.
    /// </summary>
    public class ReportTests : IDisposable
    {
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        internal static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
        private readonly string t = "R" + DateTime.Now.Ticks.ToString().Substring(8);

        /// <summary>The host's reports as the login reads them, in the program's working folder bin/.</summary>
        internal static void Berichte()
        {
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Bin;
            try { GlobalData.Reports = new HuDREPORTS.clsElnoNoReport(GlobalData.DB.DAL); }
            finally { Environment.CurrentDirectory = cwd; }
        }

        /// <summary>The viewer (the stand-in) in the main window's report window "R#" + pName.</summary>
        internal static Viewer Bericht(string pName)
        {
            DockContent fenster = GlobalData.GetContent("R#" + pName);
            Assert.NotNull(fenster);
            return (Viewer)fenster.GetType().GetField("reportViewer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fenster);
        }

        internal static string Parameter(Viewer pViewer, string pName)
        {
            return pViewer.LocalReport.Parameters.Single(p => p.Name == pName).Value;
        }

        /// <summary>The table the viewer got as data source pName ("DataSetName_TableName").</summary>
        internal static DataTable Daten(Viewer pViewer, string pName)
        {
            return (DataTable)pViewer.LocalReport.DataSources.Single(s => s.Name == pName).Value;
        }

        private static int wert(string sql, params object[] werte)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < werte.Length; i++)
                p.Add("@p" + i, werte[i], werte[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            return Convert.ToInt32(GlobalData.DB.DAL.getScalar(sql, p));
        }

        private readonly List<string> meldungen = new List<string>();
        private readonly Timer boxen = new Timer { Interval = 200 };

        /// <summary>Message boxes are noted and closed; a test expects none.</summary>
        public ReportTests()
        {
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
            boxen.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        meldungen.Add(string.Join(" | ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
                        f.Close();
                        return;
                    }
            };
            boxen.Start();
        }

        public void Dispose()
        {
            boxen.Dispose();
            Assert.Equal("", string.Join("\n", meldungen));
        }

        /// <summary>The login's work (as StartTests): a user in a group with the given (type, right, object) rights.</summary>
        private void anmelden(params object[] rechte)
        {
            GlobalData.DatabaseServer = Verbindung;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            GlobalData.ResourceManager = new System.Resources.ResourceManager("ZenraVo.CodeStrings", typeof(GlobalData).Assembly);
            GlobalData.Feldformat = new Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            GlobalData.RefreshGlobalDBSettings();
            CTR.Sprache.clsGlobaleSprache.DAL = GlobalData.DB.DAL;
            int benutzer = wert("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES (@p0, 'Erika', 'Muster', ''); SELECT IDENT_CURRENT('TBL_BENUTZER')", t);
            int gruppe = wert("INSERT INTO TBL_GRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_GRUPPEN')", t);
            wert("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1)", benutzer, gruppe);
            for (int i = 0; i < rechte.Length; i += 3)
                wert("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (@p0, @p1)", gruppe,
                    wert("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) VALUES ((SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = @p0), (SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = @p1), @p2); SELECT IDENT_CURRENT('TBL_BERECHTIGUNGEN')",
                        rechte[i], rechte[i + 1], rechte[i + 2].ToString()));
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "Muster", t, null, false, null, 0);
            GlobalData.SetUserRights();
            GlobalData.refreshStandorte(true);
            GlobalData.refreshAbteilungen(true);
            GlobalData.refreshWarengruppen(true);
            GlobalData.refreshKostenstellen(true);
        }

        /// <summary>The main form once the login has passed (its Load, the login, is skipped).</summary>
        private class AngemeldetesMain : Forms.Main.Main
        {
            protected override void OnLoad(EventArgs e) { }
        }

        /// <summary>
        /// Inventory overview ▸ "Gesamtbestand": the whole stock, with the filter parameters, goes to the
        /// report "Inventar.Inventar.Inventardetails" in the window keyed by the count of items the overview shows.
        /// </summary>
        [Fact]
        public void Gesamtbestand_ReachesTheViewer_InTheWindowOfItsCount()
        {
            int standort = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, t);
            int abteilung = wert("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_ABTEILUNGEN')", t);
            int warengruppe = wert("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", t);
            int status = wert("INSERT INTO TBL_STATUS (Status, CodeFlag) VALUES (@p0, @p0); SELECT IDENT_CURRENT('TBL_STATUS')", t);
            foreach (string nummer in new[] { t + "a", t + "b" })
                wert("INSERT INTO TBL_INVENTAR_STANDORTE (InventarID, StandortID, Menge) VALUES (@p0, @p1, 1)",
                    wert("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID, Status) VALUES (@p0, 'Schlauch', @p1, @p2, @p3); SELECT IDENT_CURRENT('TBL_INVENTAR')", nummer, abteilung, warengruppe, status), standort);
            anmelden("ZenraVo.BLL.Standort", "open", standort, "ZenraVo.BLL.Abteilung", "open", abteilung, "ZenraVo.BLL.Warengruppe", "open", warengruppe,
                "Feld", "read", "fldInventarnummer");
            GlobalData.refreshInventarStatus();
            // The reader refuses every key; the overview only takes the (empty) plugin list of it.
            GlobalData.License = new LIC.LicenseKeyReader("");
            Berichte();

            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            Forms.Main.Main main = new AngemeldetesMain();
            try
            {
                main.Show();
                main.newInventarOverview();
                Forms.Overview.Overview overview = main.dockPanelMain.Contents.OfType<Forms.Overview.Overview>().Single();
                // the overview counts the user's items in the background (as StartTests waits for it)
                Infralution.Controls.VirtualTree.VirtualTree tree = overview.Controls.Find("virtualTree1", true).OfType<Infralution.Controls.VirtualTree.VirtualTree>().Single();
                DateTime bis = DateTime.Now.AddSeconds(30);
                while ((tree.RootRow == null || tree.RootRow.NumChildren == 0) && DateTime.Now < bis) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                ((ToolStripMenuItem)typeof(Forms.Overview.Overview).GetField("tsmiGesamtBestand", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(overview)).PerformClick();

                // the window is keyed by the count of items the overview shows the user
                Viewer viewer = Bericht("Inventar.Inventar.Inventardetails@2");
                Assert.Equal("Inventar.Inventar.Inventardetails", viewer.LocalReport.DisplayName);
                Assert.Equal("", Parameter(viewer, "Standorte_param"));
                // the whole stock, its product groups by name
                DataTable inventar = Daten(viewer, "INVENTAR_TBL_INVENTAR");
                Assert.NotEmpty(inventar.Rows);
                foreach (DataRow zeile in inventar.Rows)
                    Assert.Equal(GlobalData.Warengruppen[Convert.ToInt32(zeile["WarengruppenID"])].Bezeichnung, zeile["Warengruppe"]);
            }
            finally
            {
                main.Close();
                WindowsFormsSynchronizationContext.AutoInstall = true;
                GlobalData.frmWait = new CTR.frmWait();
            }
        }

        /// <summary>The text of printed pages (pdftotext, of cups' poppler-utils).</summary>
        private static string text(string[] pdfs)
        {
            string text = "";
            foreach (string pdf in pdfs)
                using (Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                    text += p.StandardOutput.ReadToEnd();
            return text;
        }

        /// <summary>
        /// A receipt asked for without preview, as 038 asks for it after a key booking (setting KK_PrintPreview off):
        /// no window opens, it is printed with its data; asked for with preview, its window's print button prints it.
        /// </summary>
        [Fact]
        public void Receipt_IsPrintedWithoutPreview_AndFromItsPreview()
        {
            anmelden();
            Berichte();
            // a user who has named no printer: reports go to the default printer
            GlobalData.PrinterNameDefault = null;
            string bericht = "Schluesselverwaltung.Schluesselverwaltung.Inventarzubuchungen";
            DataSet daten = new DataSet("DSPersonal_Inventarzubuchungen");
            daten.Tables.Add("tbl_Inventarbuchungen").Columns.Add("Inventarnummer");
            daten.Tables[0].Rows.Add("SI" + t);
            IPluginHost host = new PluginServices();
            Forms.Main.Main main = new AngemeldetesMain();
            try
            {
                main.Show();
                Assert.Contains("SI" + t, text(PdfDrucker.Drucken(() => host.newReport(bericht, new Hashtable { { "Ausgebender", "Erika Muster" } }, daten, false))));
                Assert.Null(GlobalData.GetContent("R#" + bericht));

                host.newReport(bericht, daten, true);
                ToolStrip leiste = Bericht(bericht).Controls.OfType<ToolStrip>().Single();
                Assert.Contains("SI" + t, text(PdfDrucker.Drucken(leiste.Items["drucken"].PerformClick)));
            }
            finally { main.Close(); }
        }

        /// <summary>
        /// 015, an order ▸ "Vorschau": the preview shows the order, its two positions and their sums
        /// (2 × 50 at the normal VAT rate 19 %, 1 × 30 at the reduced 7 %).
        /// </summary>
        [Fact]
        public void OrderPreview_ShowsTheOrderItsPositionsAndSums()
        {
            anmelden();
            int firma = wert("INSERT INTO MOD_BESTELLWESEN_FIRMEN (Name, Kreditorennummer) VALUES (@p0, @p0); SELECT IDENT_CURRENT('MOD_BESTELLWESEN_FIRMEN')", t);
            int kostenstelle = wert("INSERT INTO TBL_KOSTENSTELLEN (Name, Nummer) VALUES (@p0, @p0); SELECT IDENT_CURRENT('TBL_KOSTENSTELLEN')", t);
            int bestellung = wert("INSERT INTO MOD_BESTELLWESEN_BESTELLUNGEN (BenutzerID, Datum, FirmaID, KostenstellenID, StatusID, MwStNormal, MwStReduziert, Summe) VALUES (@p0, GETDATE(), @p1, @p2, 1, 19, 7, 151.1); SELECT IDENT_CURRENT('MOD_BESTELLWESEN_BESTELLUNGEN')",
                GlobalData.CurrentUser.ID, firma, kostenstelle);
            int material = wert("INSERT INTO MOD_BESTELLWESEN_MATERIALTYPEN (Bezeichnung) VALUES (@p0); SELECT IDENT_CURRENT('MOD_BESTELLWESEN_MATERIALTYPEN')", t);
            wert("INSERT INTO MOD_BESTELLWESEN_BESTELLPOSITIONEN (BestellungID, Anzahl, MwStSatz, Preis, MaterialtypID, Bezeichnung) VALUES (@p0, 2, 2, 50, @p1, 'Schlauch'), (@p0, 1, 1, 30, @p1, 'Kupplung')", bestellung, material);
            // the user's goods-receipt location, without which the editor asks for one
            wert("INSERT INTO MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER (StandortID, BenutzerID, DefaultWert) VALUES (@p0, @p1, 1)", DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, t), GlobalData.CurrentUser.ID);
            PluginServices services = new PluginServices();
            services.AddPlugin(Path.Combine(Bin, "Plugins", "ElnoNoIvCTRDalveDor.dll"), new List<object> { new LIC.Plugin("DalveDor", "1.0") });
            Assembly plugin = services.AvailablePlugins.Cast<Types.AvailablePlugin>().Single(p => p.Instance.CodeKey == "DalveDor").Instance.GetType().Assembly;
            // the order as the overview hands it to its editor
            DataRow zeile = GlobalData.DB.DAL.getDataTable("SELECT *, 'Muster, Erika' AS Benutzer FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + bestellung, new DataAccessParameterCollection()).Rows[0];
            using (Form editor = (Form)Activator.CreateInstance(plugin.GetType("DalveDor.Forms.BestellungNeuBearbeiten"), Enum.Parse(plugin.GetType("DalveDor.Global+Formtyp"), "Bearbeiten"), zeile))
            {
                editor.Show();
                ((Button)editor.Controls.Find("btnVorschau", true)[0]).PerformClick();
                using (Form vorschau = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "Berichte"))
                {
                    Viewer viewer = (Viewer)vorschau.GetType().GetField("reportViewer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(vorschau);
                    DataGridView[] tabellen = viewer.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<DataGridView>().ToArray();
                    Assert.Equal(t, tabellen[0].Rows[0].Cells["Firma"].Value);
                    Assert.Equal(new[] { "Schlauch", "Kupplung" }, tabellen[1].Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Bezeichnung"].Value).OrderByDescending(b => b));
                    Assert.Equal(130m, tabellen[2].Rows[0].Cells["Summe"].Value);
                    Assert.Equal(151.1m, tabellen[2].Rows[0].Cells["GesamtSummeMitRabatt"].Value);
                }
            }
        }

        /// <summary>
        /// The main window, and the report server plugin MivaLia and the staff plugin loaded for a licence
        /// that lists both, as License.loadPlugins loads them: in file-name order, from the program's working folder.
        /// </summary>
        private IPlugin personal(out Forms.Main.Main main)
        {
            foreach (Type s in new[] { typeof(ElnoNoIvContent.Contract.IContentManager), typeof(ElnoNoIvLOG.Contract.ILogService), typeof(HuDIvRessourceManager.Contract.IResourceManager) })
                GlobalData.ServiceContainer.RemoveService(s);
            GlobalData.ServiceContainer.RemoveService(typeof(EvriRo.Contract.IPersonal));
            main = new AngemeldetesMain();
            // the program finds the plugins' libraries (the report server's client, stand-ins) beside ZenraVo.exe
            AppDomain.CurrentDomain.AssemblyResolve += programmordner;
            List<object> lizenz = new List<object> { new LIC.Plugin("MivaLia", "1.0"), new LIC.Plugin("TorvaTra", "1.0") };
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Bin;
            try
            {
                foreach (string dll in Directory.GetFiles(Path.Combine(Bin, "Plugins"), "ElnoNoIvCTR*.dll").OrderBy(d => d, StringComparer.OrdinalIgnoreCase))
                    if (dll.EndsWith("MivaLia.dll") || dll.EndsWith("TorvaTra.dll"))
                        GlobalData.Plugins.AddPlugin(dll, lizenz);
            }
            finally { Environment.CurrentDirectory = cwd; }
            return GlobalData.Plugins.AvailablePlugins.Cast<Types.AvailablePlugin>().Last(p => p.Instance.CodeKey == "TorvaTra").Instance;
        }

        private static Assembly programmordner(object sender, ResolveEventArgs e)
        {
            string datei = Path.Combine(Bin, new AssemblyName(e.Name).Name + ".dll");
            return File.Exists(datei) ? Assembly.LoadFrom(datei) : null;
        }

        /// <summary>The two plugins leave the program's plugin list again.</summary>
        private static void entladen()
        {
            AppDomain.CurrentDomain.AssemblyResolve -= programmordner;
            foreach (Types.AvailablePlugin p in GlobalData.Plugins.AvailablePlugins.Cast<Types.AvailablePlugin>().Where(p => p.Instance.CodeKey == "MivaLia" || p.Instance.CodeKey == "TorvaTra").ToList())
            {
                p.Instance.Dispose();
                GlobalData.Plugins.AvailablePlugins.Remove(p);
            }
        }

        /// <summary>The staff plugin starts with the settings file that ships beside the program: no message (see Dispose).</summary>
        [Fact]
        public void StaffPlugin_StartsWithItsShippedSettings()
        {
            anmelden();
            Forms.Main.Main main;
            try
            {
                personal(out main);
                Application.DoEvents();
                System.Threading.Thread.Sleep(300);
                Application.DoEvents();
            }
            finally { entladen(); }
        }

        /// <summary>
        /// Staff overview ▸ Berichte ▸ Serverberichte: a report of the report server under
        /// Personal/Personalübersicht is offered (MivaLia is loaded before the staff plugin), and opened for the
        /// selected person it reaches the viewer with the report server the program's settings name and PERS_DET.
        /// </summary>
        [Fact]
        public void StaffOverview_ServerReport_OpensForTheSelectedPerson()
        {
            string bericht = "Personal.Personalübersicht." + t;
            wert("INSERT INTO TBL_BERICHTE (Name, ServerReportName) VALUES (@p0, @p0)", bericht);
            int person = wert("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Paula', @p0); SELECT IDENT_CURRENT('TBL_PERSONAL')", t);
            anmelden("Plugin", "open", "MivaLia", "Report", "open", bericht);
            // the setting the program reads from its ZenraVo.exe.config at the start
            System.Configuration.ExeConfigurationFileMap programm = new System.Configuration.ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(Bin, "ZenraVo.exe.config") };
            GlobalData.ReportServername = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(programm, System.Configuration.ConfigurationUserLevel.None).AppSettings.Settings["ReportServer"].Value;
            Forms.Main.Main main = null;
            try
            {
                Form form = personal(out main).Form;
                main.Show();
                form.Show();
                TextBox suche = (TextBox)form.Controls.Find("txtSearch", true)[0];
                suche.Text = t;
                form.GetType().GetMethod("fillListViewPersonal", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { t, 1, "Personalnummer", "ASC" });
                DataRow zeile = ((DataView)form.GetType().GetField("viewPersonal", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Cast<DataRowView>().Single().Row;
                ((Infralution.Controls.VirtualTree.VirtualTree)form.Controls.Find("virtualTree1", true)[0]).SelectedItem = zeile;
                ToolStripMenuItem serverberichte = (ToolStripMenuItem)form.GetType().GetField("serverberichteToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.True(serverberichte.Available);
                serverberichte.DropDownItems["#tsReport" + t].PerformClick();

                Forms.Report.WebReportViewer fenster = main.dockPanelMain.Contents.OfType<Forms.Report.WebReportViewer>().Single();
                Viewer viewer = (Viewer)typeof(Forms.Report.WebReportViewer).GetField("reportViewer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fenster);
                Assert.Equal(new Uri("http://127.0.0.1:8080/ReportServer"), viewer.ServerReport.ReportServerUrl);
                Assert.Equal("/Personal/Personalübersicht/" + t, viewer.ServerReport.ReportPath);
                Assert.Equal(person.ToString(), viewer.ServerReport.Parameters.Single(p => p.Name == "PERS_DET").Value);
                // the wait window ("Öffne Report...") is gone once the report is open
                Assert.False(((Form)form.GetType().Assembly.GetType("EvriRo.GlobalData").GetField("frmWait").GetValue(null)).Visible);
                form.Hide();
            }
            finally
            {
                entladen();
                if (main != null) main.Close();
                GlobalData.frmWait = new CTR.frmWait();
            }
        }
    }
}
