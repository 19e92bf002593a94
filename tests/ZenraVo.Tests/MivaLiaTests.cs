using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HuDIvRessourceManager.Contract;
using Xunit;
using ZenraVo.Component;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 039 MivaLia, the SQL Server Reporting Services plugin, as the program joins it: PluginServices loads
    /// the licensed plugin from bin/Plugins, its admin area (verwaltungXML) lists the server reports of
    /// TBL_BERICHTE with their assignment to module, area and grouping, assigns one through its dialog and
    /// removes an assignment. The program's settings name the report server stand-in, whose reports the
    /// sync lists; other tests' settings name an address that refuses, so the sync before a new assignment
    /// fails (its message is answered) and changes nothing. Needs the database and report server stand-ins.
    /// </summary>
    public class MivaLiaTests
    {
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        private const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string t = "M" + DateTime.Now.Ticks.ToString().Substring(8);

        private static DataAccessParameterCollection werte(object[] w)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < w.Length; i++)
                p.Add("@p" + i, w[i], w[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            return p;
        }
        private static void sql(string s, params object[] w) { GlobalData.DB.DAL.sendStatement(s, werte(w)); }
        private static string wert(string s, params object[] w) { return GlobalData.DB.DAL.getScalar(s, werte(w)); }

        /// <summary>A server report as the sync enters it (dotted server path), optionally assigned; returns its ID.</summary>
        private static int bericht(string name, string modul)
        {
            sql("INSERT INTO TBL_BERICHTE (Name, ServerReportName) VALUES (@p0, @p0)", name);
            int id = Convert.ToInt32(wert("SELECT ID FROM TBL_BERICHTE WHERE ServerReportName = @p0", name));
            if (modul != null)
                sql("INSERT INTO TBL_BERICHTE_ZUORDNUNG (BerichtsID, Modul, Bereich, Gruppierung) VALUES (@p0, @p1, 'Inventardetail', 'Listen')", id, modul);
            return id;
        }

        private static readonly string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));

        /// <summary>
        /// The program finds the report server's client (the stand-in MivaLia.ReportService1) beside
        /// ZenraVo.exe in bin/; the tests run from tests/bin, so it is looked for there.
        /// </summary>
        private static Assembly programmordner(object sender, ResolveEventArgs e)
        {
            string datei = Path.Combine(bin, new AssemblyName(e.Name).Name + ".dll");
            return new AssemblyName(e.Name).Name == "MivaLia.ReportService1" && File.Exists(datei) ? Assembly.LoadFrom(datei) : null;
        }

        /// <summary>
        /// The program's state behind the login, the plugin loaded as PluginServices does and its admin
        /// control made, given the DAL and shown as the admin screen does; job gets the control. The
        /// plugin reads its settings from the working folder ordner (the program's is bin/); without one,
        /// from settings that name a report server that refuses at once.
        /// </summary>
        private void serverberichte(Action<UserControl> job, string ordner = null)
        {
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
            GlobalData.DatabaseServer = Verbindung;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            string cwd = Environment.CurrentDirectory;
            if (ordner == null)
            {
                ordner = Path.Combine(Path.GetTempPath(), "mivalia" + t);
                Directory.CreateDirectory(ordner);
                File.WriteAllText(Path.Combine(ordner, "ElnoNoIvCTRMivaLia.dll.config"),
                    "<configuration><appSettings><add key=\"URL\" value=\"http://127.0.0.1:9/ReportServer/ReportService.asmx\" /></appSettings></configuration>");
            }
            GlobalData.ServiceContainer.RemoveService(typeof(IResourceManager));
            GlobalData.ServiceContainer.AddService(typeof(IResourceManager), new ResourceManagerService());
            IPlugin plugin = null;
            AppDomain.CurrentDomain.AssemblyResolve += programmordner;
            try
            {
                PluginServices services = new PluginServices();
                string plugins = Path.Combine(bin, "Plugins");
                services.AddPlugin(Path.GetFullPath(Path.Combine(plugins, "ElnoNoIvCTRMivaLia.dll")), new List<object> { new LIC.Plugin("MivaLia", "1.0") });
                foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                    if (p.Instance.CodeKey == "MivaLia") plugin = p.Instance;
                string control = plugin.verwaltungXML.DocumentElement.SelectSingleNode("Knoten").Attributes["control"].Value;
                Environment.CurrentDirectory = ordner;
                UserControl verwaltung = (UserControl)Activator.CreateInstance(plugin.GetType().Assembly.GetType(control));
                Environment.CurrentDirectory = cwd;
                verwaltung.GetType().GetMethod("setDAL").Invoke(verwaltung, new object[] { GlobalData.DB.DAL });
                using (Form form = new Form())
                {
                    form.Controls.Add(verwaltung);
                    form.Show();
                    job(verwaltung);
                }
            }
            finally
            {
                if (plugin != null) plugin.Dispose();
                AppDomain.CurrentDomain.AssemblyResolve -= programmordner;
                Environment.CurrentDirectory = cwd;
                GlobalData.ServiceContainer.RemoveService(typeof(IResourceManager));
            }
        }

        private static Infralution.Controls.VirtualTree.VirtualTree baum(UserControl v)
        {
            return (Infralution.Controls.VirtualTree.VirtualTree)v.Controls.Find("VirtualTree1", true)[0];
        }

        /// <summary>The rows the list shows after a search for the given prefix (Enter in the search box).</summary>
        private static DataRow[] suchen(UserControl v, string text)
        {
            ToolStripTextBox suche = (ToolStripTextBox)((ToolStrip)v.Controls.Find("toolbar", true)[0]).Items["txtSuche"];
            suche.Text = text;
            v.GetType().GetMethod("txtSuche_KeyPress", Privat).Invoke(v, new object[] { suche, new KeyPressEventArgs('\r') });
            DataTable liste = ((DataView)baum(v).DataSource).Table;
            DataRow[] rows = new DataRow[liste.Rows.Count];
            liste.Rows.CopyTo(rows, 0);
            return rows;
        }

        private static void klick(UserControl v, string knopf)
        {
            ((ToolStrip)v.Controls.Find("toolbar", true)[0]).Items[knopf].PerformClick();
        }

        /// <summary>While the test waits in a dialog: message boxes are answered Yes, the assignment dialog gets fill.</summary>
        private static Timer dialoge(Action<Form> fill)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm") { f.DialogResult = DialogResult.Yes; return; }
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "ServerReportVerwalten" && f.Visible) { fill(f); return; }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void AdminListsTheServerReportsWithTheirAssignment_SearchByPrefix()
        {
            serverberichte(v =>
            {
                bericht(t + ".Inventar.Liste", "Inventar");
                bericht(t + ".Frei", null);
                sql("INSERT INTO TBL_BERICHTE (Name) VALUES (@p0)", t + ".LLBericht");

                DataRow[] rows = suchen(v, t);
                // the List & Label name (no server report) is not listed
                Assert.Equal(2, rows.Length);
                DataRow liste = Array.Find(rows, r => r["ServerReportName"].ToString() == t + ".Inventar.Liste");
                Assert.Equal("Inventar", liste["Modul"]);
                Assert.Equal("Listen", liste["Gruppierung"]);
                Assert.Equal(DBNull.Value, Array.Find(rows, r => r["ServerReportName"].ToString() == t + ".Frei")["BerichtsID"]);

                Assert.Single(suchen(v, t + ".Inv"));
            });
        }

        [Fact]
        public void NewAssignsAnUnassignedReport_FailedSyncKeepsTheReports()
        {
            serverberichte(v =>
            {
                int frei = bericht(t + ".Frei", null);
                suchen(v, t);
                using (Timer timer = dialoge(f =>
                {
                    ((ComboBox)f.Controls["cbBericht"]).SelectedValue = frei;
                    f.Controls["cbModul"].Text = "Personal";
                    f.Controls["cbBereich"].Text = "Personalübersicht";
                    f.Controls["cbGruppierung"].Text = "Listen";
                    ((Button)f.Controls["btnOK"]).PerformClick();
                }))
                {
                    klick(v, "tsbtnNeuerBericht");
                }
                Assert.Equal("Personalübersicht", wert("SELECT Bereich FROM TBL_BERICHTE_ZUORDNUNG WHERE BerichtsID = @p0", frei));
                // the report server could not be asked: no report was removed
                Assert.Equal(t + ".Frei", wert("SELECT ServerReportName FROM TBL_BERICHTE WHERE ID = @p0", frei));
                Assert.Equal("Personal", suchen(v, t)[0]["Modul"]);
            });
        }

        /// <summary>
        /// "Neu" with the program's settings: the reports of the report server (the stand-in, stubs/ReportServer)
        /// are listed into TBL_BERICHTE under their dotted paths, and one of them is assigned.
        /// </summary>
        [Fact]
        public void NewListsTheReportServersReports_AndAssignsOne()
        {
            const string personal = "Personal.Personalübersicht.Personaldetails";
            serverberichte(v =>
            {
                sql("DELETE FROM TBL_BERICHTE_ZUORDNUNG WHERE BerichtsID IN (SELECT ID FROM TBL_BERICHTE WHERE ServerReportName = @p0)", personal);
                using (Timer timer = dialoge(f =>
                {
                    ((ComboBox)f.Controls["cbBericht"]).SelectedValue = Convert.ToInt32(wert("SELECT ID FROM TBL_BERICHTE WHERE ServerReportName = @p0", personal));
                    f.Controls["cbModul"].Text = "Personal";
                    f.Controls["cbBereich"].Text = "Personalübersicht";
                    f.Controls["cbGruppierung"].Text = "Listen";
                    ((Button)f.Controls["btnOK"]).PerformClick();
                }))
                {
                    klick(v, "tsbtnNeuerBericht");
                }
                Assert.Equal("1", wert("SELECT COUNT(*) FROM TBL_BERICHTE WHERE ServerReportName = @p0", "Inventar.Inventardetail.Inventardetails"));
                Assert.Equal("Personal", wert("SELECT z.Modul FROM TBL_BERICHTE_ZUORDNUNG z JOIN TBL_BERICHTE b ON b.ID = z.BerichtsID WHERE b.ServerReportName = @p0", personal));
            }, bin);
        }

        [Fact]
        public void DeleteRemovesTheAssignmentButKeepsTheReport()
        {
            serverberichte(v =>
            {
                int id = bericht(t + ".Inventar.Liste", "Inventar");
                DataRow row = suchen(v, t)[0];
                baum(v).SelectedItem = row;
                using (Timer timer = dialoge(f => { }))
                {
                    klick(v, "tsbtnReportLoeschen");
                }
                Assert.Equal("0", wert("SELECT COUNT(*) FROM TBL_BERICHTE_ZUORDNUNG WHERE BerichtsID = @p0", id));
                Assert.Equal("1", wert("SELECT COUNT(*) FROM TBL_BERICHTE WHERE ID = @p0", id));
                Assert.Equal(DBNull.Value, row["Modul"]);
            });
        }
    }
}
