using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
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
    /// 009 TalviTec, the work reports, as the program joins it: PluginServices loads the licensed
    /// plugin from bin/Plugins (its IArbeitsberichte service registered), a logged-in user sees the
    /// reports of the items he may open in the plugin's widget, closed reports left out. Needs the database stand-in.
    /// </summary>
    public class TalviTecTests
    {
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        private readonly string t = DateTime.Now.Ticks.ToString().Substring(8);

        private static DataAccessParameterCollection werte(object[] w)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < w.Length; i++)
                p.Add("@p" + i, w[i], w[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            return p;
        }
        private static void sql(string s, params object[] w) { GlobalData.DB.DAL.sendStatement(s, werte(w)); }
        private static int id(string s, params object[] w) { return Convert.ToInt32(GlobalData.DB.DAL.getScalar(s, werte(w))); }

        /// <summary>The login's work (as StartTests): the user, in a group with the right "open" on the given objects.</summary>
        public TalviTecTests()
        {
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
        }

        private void anmelden(params object[] rechte)
        {
            GlobalData.DatabaseServer = Verbindung;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            GlobalData.Feldformat = new Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            GlobalData.RefreshGlobalDBSettings();

            sql("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES (@p0, 'Erika', @p0, '')", "tt" + t);
            int benutzer = id("SELECT ID FROM TBL_BENUTZER WHERE LoginAccount = @p0", "tt" + t);
            sql("INSERT INTO TBL_GRUPPEN (Name) VALUES (@p0)", "tt" + t);
            int gruppe = id("SELECT ID FROM TBL_GRUPPEN WHERE Name = @p0", "tt" + t);
            sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1)", benutzer, gruppe);
            sql("INSERT INTO TBL_RECHTE (Name, CodeKey) SELECT 'open', 'open' WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTE WHERE CodeKey = 'open')");
            foreach (string typ in new[] { "Abteilung", "Warengruppe", "Kostenstelle", "Standort" })
                sql("INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) SELECT @p0, @p1 WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTETYPEN WHERE CodeKey = @p1)", typ, "ZenraVo.BLL." + typ);
            for (int i = 0; i < rechte.Length; i += 2)
            {
                sql("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) SELECT (SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = @p0), (SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = 'open'), @p1",
                    "ZenraVo.BLL." + rechte[i], rechte[i + 1].ToString());
                sql("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (@p0, @p1)", gruppe, id("SELECT MAX(ID) FROM TBL_BERECHTIGUNGEN"));
            }
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "tt" + t, "tt" + t, null, false, null, 0);
            GlobalData.SetUserRights();
        }

        /// <summary>An item in a new department and product group.</summary>
        private int inventar(string nummer, out int abteilung, out int warengruppe)
        {
            sql("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@p0)", "A" + nummer);
            abteilung = id("SELECT ID FROM TBL_ABTEILUNGEN WHERE Name = @p0", "A" + nummer);
            sql("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0)", "W" + nummer);
            warengruppe = id("SELECT ID FROM TBL_WARENGRUPPEN WHERE Name = @p0", "W" + nummer);
            sql("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID) VALUES (@p0, 'Pumpe', @p1, @p2)", nummer, abteilung, warengruppe);
            return id("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @p0", nummer);
        }

        /// <summary>
        /// The tests' booking type: the plugin reads the booking types once a process (GlobalData.Buchungsarten),
        /// so all tests use one, made before the first read.
        /// </summary>
        private static int buchungsart()
        {
            sql("INSERT INTO MOD_BUCHUNGSARTEN (Name) SELECT 'TalviTecTests' WHERE NOT EXISTS (SELECT 1 FROM MOD_BUCHUNGSARTEN WHERE Name = 'TalviTecTests')");
            return id("SELECT MIN(ID) FROM MOD_BUCHUNGSARTEN WHERE Name = 'TalviTecTests'");
        }

        /// <summary>A new report on the item by the user, as the report editor stores it (hudiv_AB_addHauptbuchungen).</summary>
        private static int bericht(int buchungsart, int inventar)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@BuchungsartID", buchungsart, SqlDbType.Int);
            p.Add("@InventarID", inventar, SqlDbType.Int);
            p.Add("@ErstelltVon", GlobalData.CurrentUser.ID, SqlDbType.Int);
            p.Add("@Maengelbericht", "undicht", SqlDbType.VarChar);
            p.Add("@BenutzerID", GlobalData.CurrentUser.ID, SqlDbType.Int);
            return Convert.ToInt32(GlobalData.DB.DAL.excecuteStoredProcedure("hudiv_AB_addHauptbuchungen", p));
        }

        /// <summary>The plugin loaded and licensed as PluginServices does.</summary>
        private IPlugin laden()
        {
            GlobalData.ServiceContainer.RemoveService(typeof(IResourceManager));
            GlobalData.ServiceContainer.AddService(typeof(IResourceManager), new ResourceManagerService());
            GlobalData.ServiceContainer.RemoveService(typeof(TalviTec.Contract.IArbeitsberichte));
            PluginServices services = new PluginServices();
            // the departments and product groups made by this test, as the program reloads them
            services.RefreshAbteilungen(true);
            services.RefreshWarengruppen(true);
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
            services.AddPlugin(Path.GetFullPath(Path.Combine(plugins, "ElnoNoIvCTRTalviTec.dll")), new List<object> { new LIC.Plugin("TalviTec", "1.0") });
            return services.AvailablePlugins.Cast<Types.AvailablePlugin>().Select(p => p.Instance).First(p => p.CodeKey == "TalviTec");
        }

        [Fact]
        public void WidgetShowsTheReportsOfTheUsersItemsOnly()
        {
            int abteilung, warengruppe, abteilung2, warengruppe2;
            int inv = inventar("T" + t, out abteilung, out warengruppe);
            int fremd = inventar("U" + t, out abteilung2, out warengruppe2);
            anmelden("Abteilung", abteilung, "Warengruppe", warengruppe);
            int art = buchungsart();
            int meiner = bericht(art, inv), fremder = bericht(art, fremd);

            IPlugin plugin = laden();
            Assert.NotNull(GlobalData.ServiceContainer.GetService(typeof(TalviTec.Contract.IArbeitsberichte)));
            XmlWidgets(plugin);
            Control widget = (Control)Activator.CreateInstance(plugin.GetType().Assembly.GetType("TalviTec.Widgets.wdgArbeitsberichte"));
            try
            {
                DataTable gezeigt = (DataTable)((DataGridView)widget.Controls.Find("dgvData", true)[0]).DataSource;
                List<int> ids = gezeigt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BuchungsID"])).ToList();
                Assert.Contains(meiner, ids);
                Assert.DoesNotContain(fremder, ids);
            }
            finally { widget.Dispose(); }
        }

        /// <summary>
        /// The report list's query (ArbeitsberichteDB.getArbeitsberichteDS): filtered on the user's
        /// product group it has his report, on a group he may not open none; a page past the last
        /// report is empty.
        /// </summary>
        [Fact]
        public void ReportList_ForeignProductGroupShowsNone_PageBeyondTheEndIsEmpty()
        {
            int abteilung, warengruppe, abteilung2, warengruppe2;
            int inv = inventar("F" + t, out abteilung, out warengruppe);
            inventar("G" + t, out abteilung2, out warengruppe2);
            anmelden("Abteilung", abteilung, "Warengruppe", warengruppe);
            int meiner = bericht(buchungsart(), inv);

            IPlugin plugin = laden();
            Type typ = plugin.GetType().Assembly.GetType("TalviTec.BLL.ArbeitsberichteDB");
            object db = Activator.CreateInstance(typ, GlobalData.DB.DAL);
            System.Reflection.MethodInfo liste = typ.GetMethods().Single(m => m.Name == "getArbeitsberichteDS" && m.GetParameters().Length == 14);
            Func<int, int, List<int>> berichte = (gruppe, seite) =>
            {
                WarengruppeDictionary gruppen = new WarengruppeDictionary();
                gruppen.Add(gruppe, new Warengruppe(gruppe, "W", "", true, null, new WarengruppeDictionary(), new List<string>(), false, 0));
                DataSet ds = (DataSet)liste.Invoke(db, new object[] { "", null, null, new AbteilungCollection(), new KostenstelleDictionary(), null, null, gruppen,
                    Activator.CreateInstance(liste.GetParameters()[8].ParameterType), new StandortDictionary(), false, false, 1000, seite });
                return ds.Tables["T_ARBEITSBERICHTE"].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BuchungsID"])).ToList();
            };
            Assert.Contains(meiner, berichte(warengruppe, 1));
            Assert.Empty(berichte(warengruppe, 2));
            Assert.Empty(berichte(warengruppe2, 1));
        }

        /// <summary>A new booking type from the admin list's dialog, its "Standard" box left untouched.</summary>
        [Fact]
        public void NewBookingTypeIsSavedWithTheStandardBoxUntouched()
        {
            anmelden();
            IPlugin plugin = laden();
            System.Reflection.Assembly a = plugin.GetType().Assembly;
            System.Reflection.BindingFlags intern = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // as the admin area creates the control its Verwaltung.xml names
            Type typ = a.GetType(plugin.verwaltungXML.SelectSingleNode("//*[@name='Buchungstypen']").Attributes["control"].Value);
            Control liste = (Control)Activator.CreateInstance(typ);
            typ.GetMethod("setDAL").Invoke(liste, new object[] { GlobalData.DB.DAL });
            typ.GetMethod("set_HOST").Invoke(liste, new object[] { a.GetType("TalviTec.GlobalData").GetField("Host").GetValue(null) });
            string name = "BT" + t;
            bool gespeichert = false;
            Timer antwort = new Timer { Interval = 200 };
            antwort.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // a message box the save shows (an error) is closed as a user would
                    if (f.GetType().Name == "MessageBoxForm") f.Close();
                    if (f.GetType().Name != "BuchungstypenVerwalten" || gespeichert) continue;
                    gespeichert = true;
                    ((HuDatenfeldDyn)f.Controls.Find("feldBezeichnung", true)[0]).Wert = name;
                    Form dialog = f;
                    f.BeginInvoke((Action)(() => dialog.GetType().GetMethod("btn_Speichern_Click", intern).Invoke(dialog, new object[] { null, EventArgs.Empty })));
                }
            };
            antwort.Start();
            try { typ.GetMethod("tsbtnBuchungstypNeu_Click", intern).Invoke(liste, new object[] { null, EventArgs.Empty }); }
            finally { antwort.Dispose(); liste.Dispose(); }
            Assert.Equal(1, id("SELECT COUNT(*) FROM MOD_BUCHUNGSARTEN WHERE Name = @p0 AND NOT IsFremdinstandsetzung", name));
        }

        /// <summary>A report status stored without a system status of the list, renamed in its admin dialog.</summary>
        [Fact]
        public void ReportStatusWithoutListedSystemStatusIsRenamed()
        {
            anmelden();
            IPlugin plugin = laden();
            System.Reflection.Assembly a = plugin.GetType().Assembly;
            sql("INSERT INTO MOD_AB_BERICHTSSTATUS (Name) VALUES (@p0)", "BS" + t);
            DataRow status = GlobalData.DB.DAL.getDataTable("SELECT * FROM MOD_AB_BERICHTSSTATUS WHERE Name = @p0", werte(new object[] { "BS" + t })).Rows[0];
            object db = Activator.CreateInstance(a.GetType("TalviTec.BLL.ArbeitsberichteDB"), GlobalData.DB.DAL);
            Form dialog = (Form)Activator.CreateInstance(a.GetType("TalviTec.Verwaltung.BerichtsstatusVerwalten"), status, a.GetType("TalviTec.GlobalData").GetField("Host").GetValue(null), db, GlobalData.DB.DAL);
            try
            {
                ((HuDatenfeldDyn)dialog.Controls.Find("feldBezeichnung", true)[0]).Wert = "BT" + t;
                dialog.GetType().GetMethod("btn_Speichern_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            }
            finally { dialog.Dispose(); }
            Assert.Equal(1, id("SELECT COUNT(*) FROM MOD_AB_BERICHTSSTATUS WHERE ID = @p0 AND Name = @p1", Convert.ToInt32(status["ID"]), "BT" + t));
        }

        /// <summary>widget.xml names the widget control, and it is in the plugin.</summary>
        private static void XmlWidgets(IPlugin plugin)
        {
            string control = plugin.widgetXML.DocumentElement.FirstChild.Attributes["control"].InnerText;
            Assert.NotNull(plugin.GetType().Assembly.GetType(control));
        }

        /// <summary>A report closed from the item's report list (lorlalin_AB_updateHauptbuchungen2) leaves the widget.</summary>
        [Fact]
        public void WidgetLeavesOutClosedReports()
        {
            int abteilung, warengruppe;
            int inv = inventar("V" + t, out abteilung, out warengruppe);
            anmelden("Abteilung", abteilung, "Warengruppe", warengruppe);
            int art = buchungsart();
            int offen = bericht(art, inv), zu = bericht(art, inv);
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@ID", zu, SqlDbType.Int);
            p.Add("@BenutzerID", GlobalData.CurrentUser.ID, SqlDbType.Int);
            GlobalData.DB.DAL.excecuteStoredProcedure("lorlalin_AB_updateHauptbuchungen2", p);

            IPlugin plugin = laden();
            Control widget = (Control)Activator.CreateInstance(plugin.GetType().Assembly.GetType("TalviTec.Widgets.wdgArbeitsberichte"));
            try
            {
                DataTable gezeigt = (DataTable)((DataGridView)widget.Controls.Find("dgvData", true)[0]).DataSource;
                List<int> ids = gezeigt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BuchungsID"])).ToList();
                Assert.Contains(offen, ids);
                Assert.DoesNotContain(zu, ids);
            }
            finally { widget.Dispose(); }
        }

        /// <summary>The main form once the login has passed (its Load, the login, is skipped).</summary>
        private class AngemeldetesMain : Forms.Main.Main
        {
            protected override void OnLoad(EventArgs e) { }
        }

        /// <summary>
        /// The report editor opened on a stored report, as the widget opens it in the shown main window
        /// (which loads the report); it keeps the report's item, an item of a single-unit product group,
        /// and shows its number, and its print hands the report, its times and its item to the report
        /// viewer with the booking number.
        /// </summary>
        [Fact]
        public void ReportEditor_Print_ReachesTheReportViewer()
        {
            int abteilung, warengruppe;
            int inv = inventar("D" + t, out abteilung, out warengruppe);
            sql("INSERT INTO TBL_ATTRIBUTE (Code) SELECT 'EINZEL' WHERE NOT EXISTS (SELECT 1 FROM TBL_ATTRIBUTE WHERE Code = 'EINZEL')");
            sql("INSERT INTO TBL_WARENGRUPPEN_ATTRIBUTE (WarengruppenID, AttributID) SELECT @p0, MIN(ID) FROM TBL_ATTRIBUTE WHERE Code = 'EINZEL'", warengruppe);
            anmelden("Abteilung", abteilung, "Warengruppe", warengruppe);
            int id = bericht(buchungsart(), inv);
            foreach (Type s in new[] { typeof(ElnoNoIvContent.Contract.IContentManager), typeof(ElnoNoIvLOG.Contract.ILogService) })
                GlobalData.ServiceContainer.RemoveService(s);
            Forms.Main.Main main = new AngemeldetesMain();
            main.Show();
            try
            {
                ReportTests.Berichte();
                IPlugin plugin = laden();
                IPluginHost host = new PluginServices();
                Control details = (Control)Activator.CreateInstance(plugin.GetType().Assembly.GetType("TalviTec.Controls.ctrlDetails"));
                foreach (object[] wert in new[] { new object[] { "DAL", GlobalData.DB.DAL }, new object[] { "ArbeitsberichtID", id }, new object[] { "InventarID", inv }, new object[] { "Host", host } })
                    details.GetType().GetProperty((string)wert[0]).SetValue(details, wert[1]);
                host.newTab((WeifenLuo.WinFormsUI.Docking.DockContent)details, true);
                Application.DoEvents();
                Assert.Equal("D" + t, ((HuDatenfeldDyn)details.Controls.Find("HFldInventarnummer4New", true)[0]).Wert);
                details.GetType().GetMethod("tsbtn_Bericht_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(details, new object[] { null, EventArgs.Empty });

                Microsoft.Reporting.WinForms.ReportViewer viewer = ReportTests.Bericht("Arbeitsberichte.Arbeitsberichte.Arbeitsbericht_Detail");
                Assert.Equal(id.ToString(), ReportTests.Parameter(viewer, "BuchungsNr"));
                Assert.Equal("D" + t, ReportTests.Daten(viewer, "NewDataSet_AB_Hauptbuchungen").Rows[0]["Inventarnummer"]);
                Assert.Equal("D" + t, ReportTests.Daten(viewer, "NewDataSet_dt_InventarDetails").Rows[0]["Inventarnummer"]);
            }
            finally { main.Close(); }
        }

        /// <summary>The report editor opened on a stored report in the shown main window, as the widget opens it.</summary>
        private static Control editor(IPlugin plugin, int id, int inv)
        {
            IPluginHost host = new PluginServices();
            Control details = (Control)Activator.CreateInstance(plugin.GetType().Assembly.GetType("TalviTec.Controls.ctrlDetails"));
            foreach (object[] wert in new[] { new object[] { "DAL", GlobalData.DB.DAL }, new object[] { "ArbeitsberichtID", id }, new object[] { "InventarID", inv }, new object[] { "Host", host } })
                details.GetType().GetProperty((string)wert[0]).SetValue(details, wert[1]);
            host.newTab((WeifenLuo.WinFormsUI.Docking.DockContent)details, true);
            Application.DoEvents();
            return details;
        }

        private static void klick(Control c, string handler)
        {
            c.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// A new work time without start added in the editor after a row with a start was opened, and
        /// saved: it is stored without start (the earlier row's start is not written to it).
        /// </summary>
        [Fact]
        public void ReportEditor_NewWorkTimeWithoutStart_AfterARowWithStart_IsSavedWithoutStart()
        {
            int abteilung, warengruppe;
            int inv = inventar("S" + t, out abteilung, out warengruppe);
            anmelden("Abteilung", abteilung, "Warengruppe", warengruppe);
            int bid = bericht(buchungsart(), inv);
            sql("INSERT INTO AB_ARBEITSZEITEN (BuchungsID, Beschreibung, Start, Zeit, Preis) VALUES (@p0, 'Montage', '2026-03-02 08:00', 30, 10)", bid);
            foreach (Type s in new[] { typeof(ElnoNoIvContent.Contract.IContentManager), typeof(ElnoNoIvLOG.Contract.ILogService) })
                GlobalData.ServiceContainer.RemoveService(s);
            // the program's thread culture (Program.Main): the editor reads its prices with it
            CultureInfo kultur = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Forms.Main.Main main = new AngemeldetesMain();
            main.Show();
            try
            {
                Control details = editor(laden(), bid, inv);
                ListView zeiten = (ListView)details.Controls.Find("HuDlvArbeitszeiten", true)[0];
                // the user opens the times' tab and clicks the row with a start, then adds a time without start
                for (Control c = zeiten; c.Parent != null; c = c.Parent)
                    if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                Application.DoEvents();
                zeiten.Items[0].Selected = true;
                Application.DoEvents();
                klick(details, "tsbtnArbeitszeitHinzufuegen_Click");
                ((HuDatenfeldDyn)details.Controls.Find("HFldZeitBeschreibung", true)[0]).Wert = "Fahrt";
                klick(details, "btnZeitSave_Click");
                klick(details, "tsbtnSave_Click");
                Assert.Equal(1, id("SELECT COUNT(*) FROM AB_ARBEITSZEITEN WHERE BuchungsID = @p0 AND Beschreibung = 'Fahrt' AND Start IS NULL", bid));
            }
            finally { main.Close(); System.Threading.Thread.CurrentThread.CurrentCulture = kultur; }
        }

        /// <summary>
        /// A new report in the editor: the user (who may open a department) types the number of an item of
        /// his single-unit product group at his location, an item without a department, and presses Enter;
        /// it becomes the report's item.
        /// </summary>
        [Fact]
        public void ReportEditor_NewReport_ItemWithoutDepartmentIsTaken()
        {
            int abteilung, warengruppe;
            int inv = inventar("K" + t, out abteilung, out warengruppe);
            sql("UPDATE TBL_INVENTAR SET AbteilungsID = 0 WHERE ID = @p0", inv);
            sql("INSERT INTO TBL_ATTRIBUTE (Code) SELECT 'EINZEL' WHERE NOT EXISTS (SELECT 1 FROM TBL_ATTRIBUTE WHERE Code = 'EINZEL')");
            sql("INSERT INTO TBL_WARENGRUPPEN_ATTRIBUTE (WarengruppenID, AttributID) SELECT @p0, MIN(ID) FROM TBL_ATTRIBUTE WHERE Code = 'EINZEL'", warengruppe);
            int standort = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, "K" + t);
            sql("INSERT INTO TBL_INVENTAR_STANDORTE (InventarID, StandortID, Menge) VALUES (@p0, @p1, 1)", inv, standort);
            anmelden("Abteilung", abteilung, "Warengruppe", warengruppe, "Standort", standort);
            GlobalData.refreshStandorte(true);
            foreach (Type s in new[] { typeof(ElnoNoIvContent.Contract.IContentManager), typeof(ElnoNoIvLOG.Contract.ILogService) })
                GlobalData.ServiceContainer.RemoveService(s);
            Forms.Main.Main main = new AngemeldetesMain();
            main.Show();
            try
            {
                Control details = editor(laden(), -1, 0);
                HuDatenfeldDyn feld = (HuDatenfeldDyn)details.Controls.Find("HFldInventarnummer4New", true)[0];
                TextBox eingabe = (TextBox)feld.Controls.Find("txtData", true)[0];
                eingabe.Text = "K" + t;
                typeof(TextBox).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(eingabe, new object[] { new KeyPressEventArgs('\r') });
                Assert.Equal(inv, Convert.ToInt32(feld.WertID));
            }
            finally { main.Close(); }
        }
    }
}
