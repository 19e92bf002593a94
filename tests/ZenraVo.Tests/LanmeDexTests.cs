using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 020 LanmeDex (service ID cards, membership cards, passport photos) behind the licence check:
    /// the plugin loaded by PluginServices for a licence that lists it, its personnel actions run as
    /// the personnel overview runs them, their windows opened as tabs of the main form. The card
    /// window reads its layout config and Firmen.xml from the working directory: a folder of the
    /// test's with bin's config and companies of its own, or bin itself with the shipped ones. Cards
    /// print on the machine's printer (<see cref="PdfDrucker"/>). Needs the database stand-in.
    /// </summary>
    public class LanmeDexTests : IDisposable
    {
        const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
        static DataAccessSQLClient dal;
        readonly string n = "ld" + DateTime.Now.Ticks % 100000000;
        readonly string cwd = Environment.CurrentDirectory;
        int gruppe;
        readonly List<string> meldungen = new List<string>();
        readonly Timer boxen;

        /// <summary>Message boxes are noted and closed; a test expects none.</summary>
        public LanmeDexTests()
        {
            boxen = new Timer { Interval = 200 };
            boxen.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        meldungen.Add(string.Join(" | ", f.GetType().GetFields(Privat).Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
                        f.Close();
                        return;
                    }
            };
            boxen.Start();
        }

        public void Dispose() { boxen.Dispose(); Environment.CurrentDirectory = cwd; Assert.Equal("", string.Join("\n", meldungen)); }

        static string Sql(string sql) { return dal.getScalar(sql, new DataAccessParameterCollection()); }
        static int Id(string sql) { return Convert.ToInt32(Sql(sql + " SELECT SCOPE_IDENTITY()")); }
        /// <summary>The first query's value, or else the ID the insert gives.</summary>
        static string IdOder(string select, string insert) { string v = Sql(select); return string.IsNullOrEmpty(v) ? Id(insert).ToString() : v; }
        static T feld<T>(object o, string name) { return (T)o.GetType().GetField(name, Privat).GetValue(o); }

        /// <summary>A logged-in user, the plugin loaded and licensed; returns it.</summary>
        IPlugin plugin()
        {
            GlobalData.DBServer = GlobalData.DB = new DB(Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION") ?? DatabaseTests.Connection, "SqlClient");
            dal = GlobalData.DB.DAL;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            int benutzer = Id("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname) VALUES ('" + n + "', 'Erika', 'Muster');");
            gruppe = Id("INSERT INTO TBL_GRUPPEN (Name) VALUES ('" + n + "');");
            Sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (" + benutzer + ", " + gruppe + ")");
            recht("Report", "LLBericht." + n);
            GlobalData.CurrentUser = new ZenraVo.BLL.Benutzer(benutzer, "Erika", "Muster", n, null, false, null, 0);
            GlobalData.SetUserRights();
            foreach (Type t in new[] { typeof(ElnoNoIvContent.Contract.IContentManager), typeof(ElnoNoIvLOG.Contract.ILogService), typeof(HuDIvRessourceManager.Contract.IResourceManager) })
                GlobalData.ServiceContainer.RemoveService(t);
            string dll = Path.Combine(Bin, "Plugins", "ElnoNoIvCTRLanmeDex.dll");
            // the plugin's contract, registered by an earlier test's load
            GlobalData.ServiceContainer.RemoveService(Assembly.LoadFrom(dll).GetType("LanmeDex.Contract.IDienstausweise"));
            new Forms.Main.Main();
            PluginServices services = new PluginServices();
            services.AddPlugin(dll, new List<object> { new LIC.Plugin("LanmeDex", "1.0") });
            return services.AvailablePlugins.Cast<Types.AvailablePlugin>().First(p => p.Instance.CodeKey == "LanmeDex").Instance;
        }

        void recht(string typ, string objekt)
        {
            string rt = IdOder("SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = '" + typ + "'", "INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) VALUES ('" + typ + "', '" + typ + "');");
            string r = IdOder("SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = 'open'", "INSERT INTO TBL_RECHTE (Name, CodeKey) VALUES ('open', 'open');");
            int be = Id("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) VALUES (" + rt + ", " + r + ", '" + objekt + "');");
            Sql("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (" + gruppe + ", " + be + ")");
        }

        /// <summary>A person with residence, nationality and postcode in the fields of the config's code flags.</summary>
        int person(string geschlecht)
        {
            int p = Id("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname, Geschlecht, Geburtsdatum, Eintrittsdatum) VALUES ('" + n + "', 'Erika', '" + n + "', '" + geschlecht + "', '1980-02-03', '2000-01-01');");
            foreach (string[] f in new[] { new[] { "P_WOHNORT", "Hamm" }, new[] { "P_NATION", "deutsch" }, new[] { "P_PLZ", "59063" } })
            {
                string fd = IdOder("SELECT MAX(ID) FROM TBL_FELDDEFINITIONEN WHERE CodeFlag = '" + f[0] + "'", "INSERT INTO TBL_FELDDEFINITIONEN (Name, Bezeichnung, CodeFlag) VALUES ('" + f[0] + "', '" + f[0] + "', '" + f[0] + "');");
                Sql("INSERT INTO pTBL_PERSONAL_DATEN (PersonalID, FeldDefinitionenID, Wert) VALUES (" + p + ", " + fd + ", '" + f[1] + "')");
            }
            return p;
        }

        /// <summary>Runs the plugin's action of that name for the person; returns the tab it opened.</summary>
        static Form aktion(IPlugin plugin, string name, int personalID, string tab)
        {
            Type typ = plugin.GetType().Assembly.GetType("LanmeDex.Component." + name);
            EvriRo.Contract.IPersonalAction a = (EvriRo.Contract.IPersonalAction)Activator.CreateInstance(typ);
            a.Do(personalID);
            // the main form is not shown here (its Load logs in): the tab gets the Load it would get on show
            Form f = GlobalData.GetContent(tab + "#" + personalID);
            typeof(Form).GetMethod("OnLoad", Privat).Invoke(f, new object[] { EventArgs.Empty });
            return f;
        }

        /// <summary>The card window, with a working directory holding bin's layout config and one company.</summary>
        Form dienstausweis(IPlugin p, int personalID)
        {
            string ordner = Path.Combine(Path.GetTempPath(), n);
            Directory.CreateDirectory(ordner);
            File.Copy(Path.Combine(Bin, "ElnoNoIvCTRLanmeDex.dll.config"), Path.Combine(ordner, "ElnoNoIvCTRLanmeDex.dll.config"), true);
            File.WriteAllText(Path.Combine(ordner, "Firmen.xml"), "<Firmen><Firma><Bezeichnung>BF</Bezeichnung><Aussteller>Amt A,Amt B</Aussteller><Vermerke>" +
                "<Vermerk Geschlecht=\"A\"><Text>Vollzug seit #dtBestallung#</Text></Vermerk><Vermerk Geschlecht=\"M\"><Text>nur M</Text></Vermerk>" +
                "<Vermerk Geschlecht=\"F\"><Text>nur F</Text></Vermerk></Vermerke></Firma></Firmen>");
            Environment.CurrentDirectory = ordner;
            return aktion(p, "DienstausweisErstellen", personalID, "Dienstausweis");
        }

        /// <summary>True where the bitmap has ink in the given square (centimetres at 300 DPI, 1 cm wide).</summary>
        static bool tinte(Image bild, double xCM, double yCM)
        {
            Bitmap b = (Bitmap)bild;
            int x0 = (int)(xCM / 2.54 * 300), y0 = (int)(yCM / 2.54 * 300);
            for (int x = x0; x < x0 + 118; x += 2)
                for (int y = y0; y < y0 + 118; y += 2)
                    if (b.GetPixel(x, y).R < 128) return true;
            return false;
        }

        [Fact]
        public void DienstausweisShowsThePersonOnTheCardAndPrintsOnlyWhenComplete()
        {
            IPlugin p = plugin();
            int id = person("männlich");
            Form f = dienstausweis(p, id);
            Assert.NotNull(f);
            Assert.Equal("Hamm", feld<Label>(f, "lblWohnort").Text);
            Assert.Equal("deutsch", feld<Label>(f, "lblNation").Text);
            // the front preview has the surname where the config puts it (3 cm, 1 cm) and not in the empty corner
            Image vorne = feld<PictureBox>(f, "pictureBoxSmartcard").Image;
            Assert.True(tinte(vorne, 3, 1));
            Assert.False(tinte(vorne, 20, 0.2));
            // no registration number, no issuer: no printing
            Assert.False(feld<ToolStripButton>(f, "tsbtnPrintFront").Enabled);
            feld<TextBox>(f, "txtRegNrDA").Text = "123";
            feld<ComboBox>(f, "cbAussteller").SelectedIndex = 1;
            feld<TextBox>(f, "txtRegNrDA").Text = "1234";
            Assert.True(feld<ToolStripButton>(f, "tsbtnPrintFront").Enabled);
            Assert.True(feld<ToolStripButton>(f, "tsbtnPrintBack").Enabled);
            f.Close();
        }

        [Fact]
        public void DienstausweisWithTheShippedIssuer_PrintsOnTheUsersCardPrinter()
        {
            IPlugin p = plugin();
            int id = person("männlich");
            // the program's working directory, with the shipped layout config and Firmen.xml
            Environment.CurrentDirectory = Bin;
            GlobalData.PrinterNameDienstausweise = PdfDrucker.Name;
            try
            {
                Form f = aktion(p, "DienstausweisErstellen", id, "Dienstausweis");
                feld<TextBox>(f, "txtRegNrDA").Text = "1234";
                feld<ComboBox>(f, "cbAussteller").SelectedIndex = 0;
                ToolStripButton drucken = feld<ToolStripButton>(f, "tsbtnPrintFront");
                Assert.True(drucken.Enabled);
                // the print preview's print button
                string[] seiten = PdfDrucker.Drucken(() => ImDialog.Beantworten<PrintPreviewDialog>(drucken.PerformClick, vorschau =>
                {
                    ToolBar leiste = vorschau.Controls.OfType<ToolBar>().Single();
                    typeof(ToolBar).GetMethod("OnButtonClick", Privat).Invoke(leiste, new object[] { new ToolBarButtonClickEventArgs(leiste.Buttons[0]) });
                    vorschau.Close();
                }));
                Assert.NotEmpty(seiten);
                f.Close();
            }
            finally { GlobalData.PrinterNameDienstausweise = null; }
        }

        [Fact]
        public void VollzugsbeamterGetsTwoYearsPrefixVAndTheAppointmentNote()
        {
            IPlugin p = plugin();
            Form f = dienstausweis(p, person("weiblich"));
            Assert.Equal("5 Jahre", feld<ComboBox>(f, "cbGueltigkeitsdauer").SelectedItem);
            Assert.Equal("A", feld<Label>(f, "lblRegNrPraefix").Text);
            feld<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2020, 4, 1);
            feld<CheckBox>(f, "cbVollzugsbeamter").Checked = true;
            Assert.Equal("2 Jahre", feld<ComboBox>(f, "cbGueltigkeitsdauer").SelectedItem);
            Assert.Equal("V", feld<Label>(f, "lblRegNrPraefix").Text);
            // a woman is offered the notes for both and for women; the appointment note is ticked, its date filled in
            object vermerke = feld<object>(f, "ctrVermerke");
            Assert.Equal(2, ((ArrayList)vermerke.GetType().GetProperty("Vermerke").GetValue(vermerke)).Count);
            ArrayList gewaehlt = (ArrayList)vermerke.GetType().GetProperty("VermerkeAusgewaehlt").GetValue(vermerke);
            Assert.Equal(new List<string> { "Vollzug seit " + new DateTime(2020, 4, 1).ToShortDateString() }, gewaehlt.Cast<List<string>>().Single());
            // the back shows the affiliation and the note
            feld<RadioButton>(f, "rbSCBack").Checked = true;
            Image hinten = feld<PictureBox>(f, "pictureBoxSmartcard").Image;
            Assert.True(tinte(hinten, 1, 1));
            Assert.True(tinte(hinten, 1, 5));
            f.Close();
        }

        [Fact]
        public void PassbilderOpenForAPersonWithoutEntryDate()
        {
            IPlugin p = plugin();
            int id = person("männlich");
            Sql("UPDATE TBL_PERSONAL SET Eintrittsdatum = NULL WHERE ID = " + id);
            Environment.CurrentDirectory = Bin;
            Form f = aktion(p, "PassbilderErstellen", id, "Passbilder");
            Assert.Equal("", feld<Label>(f, "lblEintrittsdatum").Text);
            f.Close();
        }

        [Fact]
        public void PassbilderAndMitgliedsausweisOfferTheReportsTheUserMayOpen()
        {
            IPlugin p = plugin();
            int id = person("männlich");
            Environment.CurrentDirectory = Bin;
            foreach (string typ in new[] { "Passbilder", "Mitgliedsausweise" })
            {
                Sql("INSERT INTO MOD_BERICHTE_DATASETS (Name, Typ) VALUES ('" + n + "', '" + typ + "'), ('" + n + "x', '" + typ + "')");
            }
            Form pass = aktion(p, "PassbilderErstellen", id, "Passbilder");
            Form mitglied = aktion(p, "MitgliedsausweisErstellen", id, "Mitgliedsausweis");
            foreach (Form f in new[] { pass, mitglied })
            {
                ComboBox cb = feld<ComboBox>(f, "cbReports");
                Assert.Equal(new[] { n }, ((System.Data.DataTable)cb.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => r["Name"].ToString()).ToArray());
                Assert.False(feld<ToolStripButton>(f, "tsbtnPrint").Enabled);
                cb.SelectedIndex = 0;
                Assert.True(feld<ToolStripButton>(f, "tsbtnPrint").Enabled);
                f.Close();
            }
        }
    }
}
