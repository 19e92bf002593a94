using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 021 WelsaLia, the duty log ("Dienstbuch"), as the program joins it behind its licence check:
    /// a user logged in with the log's rights, PluginServices loading bin/Plugins/ElnoNoIvCTRWelsaLia.dll
    /// for a licence that lists it. An entry is written and closed in the editor, the start page
    /// widget lists open entries of the chosen type of duty, a document is attached, the admin area
    /// keeps a type of duty in use. Needs the database stand-in; message boxes are answered Yes.
    /// </summary>
    public class WelsaLiaTests : IDisposable
    {
        const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;
        static DataAccessSQLClient dal;
        readonly string n = "db" + DateTime.Now.Ticks % 100000000;
        int abteilung, warengruppe, dienstart;
        readonly Timer boxen = dialoge();

        public void Dispose() { boxen.Dispose(); }

        static string Sql(string sql) { return dal.getScalar(sql, new DataAccessParameterCollection()); }
        static int Id(string sql) { return Convert.ToInt32(Sql(sql + " SELECT SCOPE_IDENTITY()")); }
        static object feld(object o, string name) { return o.GetType().GetField(name, Privat).GetValue(o); }
        static void klick(object o, string methode) { o.GetType().GetMethod(methode, Privat).Invoke(o, new object[] { null, EventArgs.Empty }); }

        /// <summary>
        /// A department and a goods group (with the user's rights), a type of duty named n, the user
        /// with the log's function rights; the plugin loaded and licensed.
        /// </summary>
        IPlugin plugin()
        {
            GlobalData.DBServer = GlobalData.DB = new DB(Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION") ?? DatabaseTests.Connection, "SqlClient");
            dal = GlobalData.DB.DAL;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            GlobalData.Feldformat = new Feldformat(dal, Color.White, Color.White, Color.White);
            abteilung = Id("INSERT INTO TBL_ABTEILUNGEN (Name, Kuerzel) VALUES ('" + n + "', '" + n + "');");
            warengruppe = Id("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES ('" + n + "');");
            dienstart = Id("INSERT INTO MOD_DB_Dienstarten (Bezeichnung) VALUES ('" + n + "');");
            // an active item status: the editor's list of available items reads the items of active statuses
            Sql("INSERT INTO TBL_STATUS (Status, CodeFlag) VALUES ('" + n + "', '" + n + "')");

            int benutzer = Id("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname) VALUES ('" + n + "', 'Erika', 'Muster');");
            int gr = Id("INSERT INTO TBL_GRUPPEN (Name) VALUES ('" + n + "');");
            Sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (" + benutzer + ", " + gr + ")");
            recht(gr, "ZenraVo.BLL.Abteilung", abteilung.ToString());
            recht(gr, "ZenraVo.BLL.Warengruppe", warengruppe.ToString());
            foreach (string f in new[] { "CreateDienstbuch", "EditDienstbuch", "DeleteDienstbuch", "CloseDienstbuch", "DienstbuchDokumente" })
                recht(gr, "Function", f);
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "Muster", n, null, false, null, 0);
            GlobalData.SetUserRights();
            // as on a new start, the cached departments (an earlier test may have read them) are read again
            GlobalData.refreshAbteilungen(true);
            GlobalData.refreshWarengruppen(true);

            foreach (Type t in new[] { typeof(ElnoNoIvContent.Contract.IContentManager), typeof(ElnoNoIvLOG.Contract.ILogService), typeof(HuDIvRessourceManager.Contract.IResourceManager) })
                GlobalData.ServiceContainer.RemoveService(t);
            new Forms.Main.Main();

            PluginServices services = new PluginServices();
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
            services.AddPlugin(Path.GetFullPath(Path.Combine(plugins, "ElnoNoIvCTRWelsaLia.dll")), new List<object> { new LIC.Plugin("WelsaLia", "1.0") });
            foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                if (p.Instance.CodeKey == "WelsaLia") return p.Instance;
            return null;
        }

        static void recht(int gruppe, string typ, string objekt)
        {
            string rt = Sql("SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = '" + typ + "'") ?? Id("INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) VALUES ('" + typ + "', '" + typ + "');").ToString();
            string r = Sql("SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = 'open'") ?? Id("INSERT INTO TBL_RECHTE (Name, CodeKey) VALUES ('open', 'open');").ToString();
            int be = Id("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) VALUES (" + rt + ", " + r + ", '" + objekt + "');");
            Sql("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (" + gruppe + ", " + be + ")");
        }

        /// <summary>Answers message boxes with Yes (or closes them) while the test waits in them.</summary>
        static Timer dialoge()
        {
            Timer t = new Timer();
            t.Interval = 200;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // the box's answer is the form's result
                    if (f.GetType().Name == "MessageBoxForm") { f.DialogResult = DialogResult.Yes; return; }
                }
            };
            t.Start();
            return t;
        }

        /// <summary>The editor as the overview and the widget open it.</summary>
        static Form editor(IPlugin p, string id)
        {
            Assembly asm = p.GetType().Assembly;
            object status = Enum.ToObject(asm.GetType("WelsaLia.Global+Status"), id == "" ? 0 : 1);
            return (Form)Activator.CreateInstance(asm.GetType("WelsaLia.Forms.DienstbuchNeuBearbeiten"), id, status);
        }

        /// <summary>A new entry of the test's type written through the editor; returns its ID.</summary>
        string neuerEintrag(IPlugin p)
        {
            using (Form f = editor(p, ""))
            {
                f.Show();
                ((HuDatenfeldDyn)feld(f, "hdfDienstart")).bindControl(dienstart, n);
                ((HuDatenfeldDyn)feld(f, "hdfStartdatum")).bindControl(new DateTime(2024, 5, 1));
                ((HuDatenfeldDyn)feld(f, "hdfEnddatum")).bindControl(new DateTime(2024, 5, 1));
                klick(f, "tsbtnSave_Click");
                return (string)feld(f, "M_DienstbuchID");
            }
        }

        [Fact]
        public void EditorWritesAnEntryAndClosesIt()
        {
            IPlugin p = plugin();
            string id = neuerEintrag(p);
            // the one permitted department is preselected; the creation is in the history
            Assert.Equal(abteilung.ToString(), Sql("SELECT AbteilungID FROM MOD_DB_Dienstbuch WHERE DienstartID = " + dienstart));
            Assert.Equal(id, Sql("SELECT ID FROM MOD_DB_Dienstbuch WHERE DienstartID = " + dienstart));
            Assert.Equal("Dienstbuch angelegt.", Sql("SELECT WertNeu FROM MOD_DB_Dienstbuch_HISTORIE WHERE DienstbuchID = " + id));

            using (Form f = editor(p, id))
            {
                f.Show();
                klick(f, "tsbtnAbschliessen_Click");
                // closed: the fields are locked
                Assert.False(((HuDatenfeldDyn)feld(f, "hdfDienstart")).Berechtigt);
            }
            Assert.Equal("1", Sql("SELECT COUNT(*) FROM MOD_DB_Dienstbuch WHERE Abgeschlossen = 1 AND ID = " + id));

            // the plugin's window lists it; deleting keeps a closed entry
            using (Form o = p.Form)
            {
                o.Show();
                DataGridView liste = (DataGridView)feld(o, "dgvDienstbuecher");
                foreach (DataGridViewRow r in liste.Rows)
                    if (r.Cells["ID"].Value.ToString() == id) liste.CurrentCell = r.Cells["Bezeichnung"];
                Assert.Equal(n, liste.CurrentRow.Cells["Bezeichnung"].Value.ToString());
                klick(o, "tsbtnLoeschen_Click");
            }
            Assert.Equal(id, Sql("SELECT ID FROM MOD_DB_Dienstbuch WHERE ID = " + id));
        }

        /// <summary>An entry with a leader, closed, opened again by a user with the close right: it cannot be closed a second time.</summary>
        [Fact]
        public void EditorKeepsAClosedEntryFromClosingAgain()
        {
            IPlugin p = plugin();
            string id = neuerEintrag(p);
            int leiter = Id("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES ('" + n + "', 'Max', 'Muster');");
            using (Form f = editor(p, id))
            {
                f.Show();
                ((HuDatenfeldDyn)feld(f, "hdfEinsatzleiter")).bindControl(leiter, "Max Muster");
                klick(f, "tsbtnSave_Click");
                klick(f, "tsbtnAbschliessen_Click");
            }
            using (Form f = editor(p, id))
            {
                f.Show();
                Assert.False(((ToolStripButton)feld(f, "tsbtnAbschliessen")).Enabled);
            }
        }

        /// <summary>While another user saves entries, each new entry the editor saves is the one it goes on with.</summary>
        [Fact]
        public void EditorGoesOnWithItsOwnEntryWhileAnotherUserSavesEntries()
        {
            IPlugin p = plugin();
            int anderer = Id("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname) VALUES ('" + n + "b', 'Max', 'Muster');");
            DataAccessSQLClient zweiter = new DataAccessSQLClient(dal.ConnectionString);
            bool fertig = false;
            System.Threading.Thread andererBenutzer = new System.Threading.Thread(() =>
            {
                while (!fertig)
                    zweiter.sendStatement("INSERT INTO MOD_DB_Dienstbuch (AbteilungID, DienstartID, Start, Ende, ErstelltVon) VALUES ("
                        + abteilung + ", " + dienstart + ", '2024-05-01', '2024-05-01', " + anderer + ")", new DataAccessParameterCollection());
            });
            andererBenutzer.Start();
            try
            {
                for (int i = 0; i < 20; i++)
                    Assert.Equal(GlobalData.CurrentUser.ID.ToString(), Sql("SELECT ErstelltVon FROM MOD_DB_Dienstbuch WHERE ID = " + neuerEintrag(p)));
            }
            finally
            {
                fertig = true;
                andererBenutzer.Join();
                Sql("DELETE FROM MOD_DB_Dienstbuch WHERE ErstelltVon = " + anderer);
            }
        }

        /// <summary>
        /// An item of the user's goods group without a department, assigned to an entry: the editor
        /// passes it on to be opened.
        /// </summary>
        [Fact]
        public void EditorOpensAnAssignedItemWithoutDepartment()
        {
            IPlugin p = plugin();
            string id = neuerEintrag(p);
            int inventar = Id("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, WarengruppenID, AbteilungsID) VALUES ('" + n + "', 'Leiter', " + warengruppe + ", 0);");
            Sql("INSERT INTO MOD_DB_Inventar (DienstbuchID, InventarID) VALUES (" + id + ", " + inventar + ")");
            GlobalData.refreshInventarStatus();
            GlobalData.frmWait.setMessage("");
            using (Form f = editor(p, id))
            {
                f.Show();
                // the vehicles' page, where the assigned items are listed
                ((TabControl)feld(f, "tabControl1")).SelectedTab = (TabPage)feld(f, "tpFahrzeuge");
                ((ListView)feld(f, "lvInventarZugewiesen")).Items[0].Selected = true;
                klick(f, "tsbtnOpenInventar_Click");
            }
            Assert.Equal("öffne Inventar", ((Label)feld(GlobalData.frmWait, "lblMessage")).Text);
        }

        /// <summary>
        /// An imported entry that is not the main operation, without leader and remark: a remark
        /// typed in enables Save, and saving stores it with its history row.
        /// </summary>
        [Fact]
        public void EditorSavesTheFirstRemarkOfAnImportedEntryWithoutLeader()
        {
            IPlugin p = plugin();
            string id = neuerEintrag(p);
            Sql("UPDATE MOD_DB_Dienstbuch SET Imported = 1, Haupteinsatz = 0 WHERE ID = " + id);
            using (Form f = editor(p, id))
            {
                f.Show();
                ((HuDatenfeldDyn)feld(f, "hdfBemerkung")).txtData.Text = "Nachgetragen";
                Assert.True(((ToolStripButton)feld(f, "tsbtnSave")).Enabled);
                klick(f, "tsbtnSave_Click");
            }
            Assert.Equal("Nachgetragen", Sql("SELECT Bemerkung FROM MOD_DB_Dienstbuch WHERE EinsatzleiterID IS NULL AND ID = " + id));
            Assert.Equal("1", Sql("SELECT COUNT(*) FROM MOD_DB_Dienstbuch_HISTORIE WHERE WertNeu = 'Nachgetragen' AND DienstbuchID = " + id));
        }

        [Fact]
        public void WidgetListsOnlyOpenEntriesOfTheChosenType()
        {
            IPlugin p = plugin();
            string offen = neuerEintrag(p);
            string zu = neuerEintrag(p);
            Sql("UPDATE MOD_DB_Dienstbuch SET Abgeschlossen = 1 WHERE ID = " + zu);

            WidgetControl w = (WidgetControl)p.GetType().Assembly.CreateInstance("WelsaLia.Widgets.wdgDienstbuch");
            // the stored view: "only open" of the test's type
            w.Parameters = "1;" + dienstart;
            using (Form f = new Form())
            {
                f.Controls.Add(w);
                f.Show();
                Application.DoEvents();
                List<string> ids = new List<string>();
                foreach (DataGridViewRow r in ((DataGridView)feld(w, "dgvData")).Rows) ids.Add(r.Cells["ID"].Value.ToString());
                Assert.Equal(new List<string> { offen }, ids);
            }
        }

        [Fact]
        public void DocumentIsAttachedToTheEntry()
        {
            IPlugin p = plugin();
            string id = neuerEintrag(p);
            int art = Id("INSERT INTO TBL_DOKUMENTE_ARTEN (Dokumentenart, Dienstbuchart) VALUES ('" + n + "', 1);");
            string datei = Path.Combine(Path.GetTempPath(), n + ".png");
            using (Bitmap b = new Bitmap(20, 10)) b.Save(datei, System.Drawing.Imaging.ImageFormat.Png);

            Assembly asm = p.GetType().Assembly;
            using (Form f = (Form)Activator.CreateInstance(asm.GetType("WelsaLia.Forms.DokumentEigenschaften"), (object)id, datei))
            {
                f.Show();
                ((ComboBox)feld(f, "cbDokumentenart")).SelectedValue = art;
                ((TextBox)feld(f, "txtBeschreibung")).Text = "Bericht";
                klick(f, "butSpeichern_Click");
            }
            // the list of the entry's documents shows it under its type
            Control liste = (Control)Activator.CreateInstance(asm.GetType("WelsaLia.Controls.DienstbuchDokumente"));
            liste.GetType().GetMethod("bindData").Invoke(liste, new object[] { id });
            Assert.Equal(1, (int)liste.GetType().GetProperty("DokumentenAnzahl").GetValue(liste, null));
            Assert.Equal(File.ReadAllBytes(datei), (byte[])dal.getDataTable(
                "SELECT d.Daten FROM MOD_DB_DOKUMENTE d JOIN MOD_DB_DIENSTBUCH_DOKUMENTE l ON l.DokumentID = d.ID WHERE l.DienstbuchID = " + id, new DataAccessParameterCollection()).Rows[0][0]);
        }

        [Fact]
        public void AdminKeepsATypeOfDutyInUse()
        {
            IPlugin p = plugin();
            neuerEintrag(p);
            foreach (System.Xml.XmlNode knoten in p.verwaltungXML.DocumentElement.ChildNodes)
            {
                if (knoten.Attributes["name"].Value != "Dienstarten") continue;
                Control c = (Control)p.GetType().Assembly.CreateInstance(knoten.Attributes["control"].Value);
                using (Form form = new Form())
                {
                    form.Controls.Add(c);
                    form.Show();
                    ((ListBox)feld(c, "lbDienstarten")).SelectedValue = dienstart;
                    klick(c, "tsbtnLoeschen_Click");
                }
            }
            Assert.Equal("1", Sql("SELECT COUNT(*) FROM MOD_DB_Dienstarten WHERE ID = " + dienstart));
        }
    }
}
