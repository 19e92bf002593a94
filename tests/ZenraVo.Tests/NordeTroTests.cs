/*
 * Drives the inspection plugin end to end against a live SQL Server database. Each test first
 * calls plugin(), which sets up the global host state, creates a location, a usage type, a user
 * and a group holding "open" rights, builds the main form and loads the plugin assembly from the
 * Plugins folder with a licence entry. Rows are told apart by the tick-derived suffix n, so data
 * left by earlier runs does not collide. Private fields and handlers of plugin forms are reached
 * by reflection through feld and klick, and modal dialogs that would block are answered by a timer
 * from dialoge. Results are read back through Sql, and every test disposes the plugin and the main
 * form at its end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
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
    /// 043 NordeTro, "Begehungen" (fire-safety inspections), as the program joins it: a logged-in user
    /// who may open one location and one usage type; the main form; the plugin loaded and licensed
    /// through GlobalData.Plugins (PluginServices), which hands it the host. Needs the database stand-in.
    /// </summary>
    public class NordeTroTests
    {
        /// <summary>
        /// Static, so it is shared by all test instances; plugin() assigns it, which means Sql and
        /// Id work only after plugin() has run in the current test.
        /// </summary>
        static DataAccessSQLClient dal;
        /// <summary>
        /// Returns the first column of the first row as a string, so assertions compare text such
        /// as "1" for a count.
        /// </summary>
        static string Sql(string sql) { return dal.getScalar(sql, new DataAccessParameterCollection()); }
        /// <summary>
        /// Appends SELECT SCOPE_IDENTITY() to the insert so the same batch returns the new row's
        /// identity; SCOPE_IDENTITY is limited to this batch, so inserts from other sessions do not
        /// change it.
        /// </summary>
        static int Id(string sql) { return Convert.ToInt32(Sql(sql + " SELECT SCOPE_IDENTITY()")); }
        /// <summary>
        /// GetField returns null for an unknown name, so a renamed private field makes the test
        /// fail with a NullReferenceException rather than a clear message.
        /// </summary>
        static object feld(object o, string name) { return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }
        /// <summary>
        /// Calls the private handler directly with a null sender and EventArgs.Empty, as a click
        /// would, whether or not the button is visible or enabled.
        /// </summary>
        static void klick(object o, string handler) { o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty }); }

        /// <summary>
        /// Ticks modulo 100000000 keep at most eight digits; for example, ticks ending in
        /// ...123456789 give "vb23456789". Each test gets its own instance and therefore its own
        /// suffix for names, codes and the login.
        /// </summary>
        readonly string n = "vb" + DateTime.Now.Ticks % 100000000;
        /// <summary>
        /// Filled by plugin(); gruppe must be set before recht runs, because recht links every
        /// permission to it.
        /// </summary>
        int standort, nutzungsart, gruppe;
        /// <summary>
        /// Kept only so each test can dispose it; it is created but never shown.
        /// </summary>
        Forms.Main.Main main;

        /// <summary>The login's work (as StartTests), the main form and the plugin as License.loadPlugins adds it.</summary>
        IPlugin plugin()
        {
            // Both the server handle and the working handle point to the same DB object.
            GlobalData.DBServer = GlobalData.DB = new DB(DatabaseTests.Connection, "SqlClient");
            GlobalData.DatabaseServer = DatabaseTests.Connection;
            dal = GlobalData.DB.DAL;
            // Sets the program's culture and the thread's culture together, so formatting and
            // parsing in the plugin follow de-DE in both places.
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            GlobalData.Feldformat = new Feldformat(dal, Color.White, Color.White, Color.White);
            // Must run after GlobalData.DB is set, since the settings are read from that database.
            GlobalData.RefreshGlobalDBSettings();

            // The base location; objekt later copies its type and field for each new location.
            standort = DatabaseTests.StandortMitTyp(dal, n);
            // The interval 518400 is the usage type's value that
            // NextInspectionFollowsTheIntervalInMinutes relies on for objects without their own
            // interval.
            nutzungsart = Id("INSERT INTO TBL_NUTZUNGSARTEN (Name, Intervall) VALUES ('" + n + "', 518400);");
            int benutzer = Id("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES ('" + n + "', 'Erika', 'Muster', '');");
            gruppe = Id("INSERT INTO TBL_GRUPPEN (Name) VALUES ('" + n + "');");
            // Group membership is the path by which the rights created in recht reach the user.
            Sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (" + benutzer + ", " + gruppe + ")");
            // The user may open this location and this usage type.
            recht("Standort", standort);
            recht("Nutzungsart", nutzungsart);
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "Muster", n, null, false, null, 0);
            // Runs after the rights rows exist, so the rights loaded here include the new ones;
            // the location and usage type lists are refreshed after that.
            GlobalData.SetUserRights();
            GlobalData.refreshStandorte(true);
            GlobalData.refreshNutzungsarten(true);

            main = new Forms.Main.Main();
            // A fresh PluginServices on every call, so each test loads the plugin anew instead of
            // reusing an earlier instance.
            GlobalData.Plugins = new PluginServices();
            // Goes two levels up from the test output directory to bin/Plugins.
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
            // The licence list holds one entry naming NordeTro, version 1.0, and is passed
            // together with the assembly path.
            GlobalData.Plugins.AddPlugin(Path.GetFullPath(Path.Combine(plugins, "ElnoNoIvCTRNordeTro.dll")), new List<object> { new LIC.Plugin("NordeTro", "1.0") });
            // First throws if no loaded plugin has CodeKey "NordeTro", so a failed load shows up
            // here.
            return GlobalData.Plugins.AvailablePlugins.Cast<Types.AvailablePlugin>().First(p => p.Instance.CodeKey == "NordeTro").Instance;
        }

        /// <summary>The right "open" on one object of the type, for the test user's group.</summary>
        void recht(string typ, int id)
        {
            // Inserts the "open" right only if no row with that CodeKey exists yet, so repeated
            // calls and test runs reuse one row.
            Sql("INSERT INTO TBL_RECHTE (Name, CodeKey) SELECT 'open', 'open' WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTE WHERE CodeKey = 'open')");
            // The rights type CodeKey is the BLL class name, for example "ZenraVo.BLL.Standort"
            // for typ "Standort"; it is likewise inserted only once.
            Sql("INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) SELECT '" + typ + "', 'ZenraVo.BLL." + typ + "' WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTETYPEN WHERE CodeKey = 'ZenraVo.BLL." + typ + "')");
            // MAX(ID) chooses a single row even if duplicates exist. ObjektID is stored as the
            // id's text inside quotes.
            int b = Id("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) VALUES ((SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = 'ZenraVo.BLL." + typ + "'), (SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = 'open'), '" + id + "');");
            // Grants the permission through the test user's group.
            Sql("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (" + gruppe + ", " + b + ")");
        }

        /// <summary>
        /// A fire-safety object of the test's usage type; an object is a location of its own (one
        /// object a location), which the user may open.
        /// </summary>
        int objekt(string name, string intervall)
        {
            // Copies TypID and FieldID from the base location, so the new location has the same
            // type; its name and code are name followed by n, e.g. "Schule" plus the suffix.
            int s = Id("INSERT INTO TBL_STANDORTE (Name, Code, TypID, FeldID) SELECT '" + name + n + "', '" + name + n + "', TypID, FeldID FROM TBL_STANDORTE WHERE ID = " + standort + ";");
            // Without this right the user could not open the object's own location.
            recht("Standort", s);
            // intervall is pasted in as SQL text: "NULL" leaves the object without its own
            // interval, while "129600" gives it one. Bezeichnung is name, a space and n.
            int o = Id("INSERT INTO TBL_OBJEKTE (StandortID, NutzungsartID, Bezeichnung, Brandschaupflichtig, Intervall) VALUES (" + s + ", " + nutzungsart + ", '" + name + " " + n + "', 1, " + intervall + ");");
            // Reloads rights and locations so the new location is visible within this test.
            GlobalData.SetUserRights();
            GlobalData.refreshStandorte(true);
            // Returns the object's id, not the location's.
            return o;
        }

        /// <summary>Answers the message boxes and contact pickers that open while the test waits in them.</summary>
        static Timer dialoge(Action<Form> kontaktwahl)
        {
            // A Windows Forms timer ticks through the message loop on the UI thread, so it keeps
            // firing while a modal dialog runs its own loop; it checks every 200 ms.
            Timer t = new Timer { Interval = 200 };
            t.Tick += delegate
            {
                // Only one form is handled per tick. The break leaves the loop before closing
                // changes Application.OpenForms, since changing that collection during enumeration
                // throws.
                foreach (Form f in Application.OpenForms)
                {
                    // The contact picker is passed to the test's callback, which chooses, records
                    // or closes.
                    if (f is frmDatenSelektionKontakt) { kontaktwahl(f); break; }
                    // Message boxes are recognised by type name and closed, which dismisses
                    // warnings and confirmations alike.
                    if (f.GetType().Name == "MessageBoxForm") { f.Close(); break; }
                }
            };
            t.Start();
            // The caller disposes the timer with using, which stops it once the dialogs are over.
            return t;
        }

        [Fact]
        public void ListShowsTheNewestInspectionOfEachObject_OlderOnesOnRequest()
        {
            IPlugin p = plugin();
            int o = objekt("Schule", "NULL");
            // The older inspection of the same object; its id is not needed, because only the
            // count is checked later.
            Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + o + ", '2019-03-15');");
            int neu = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + o + ", '2020-03-15');");
            try
            {
                // as Main.newPlugin (its dock panel stays out: a shown main form asks for the login)
                p.InitializeData();
                p.Form.Show();
                // DoEvents lets the load handlers of the shown form run before the data is
                // reloaded.
                Application.DoEvents();
                p.InitializeData(); // the tile again: the shown list is reloaded
                object liste = feld(p.Form, "ctrlBegehungen1");
                DataGridView grid = (DataGridView)feld(liste, "DGV_Begehungen");
                // By default only the newest inspection of each object is listed, which here is
                // neu.
                Assert.Equal(new[] { neu }, ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])));
                ((HudToolStrip_Checkbox)feld(liste, "CBoxNurAktuelle")).Checked = false;
                // Clearing the checkbox alone reloads the grid's data source, which then holds
                // both inspections of the object.
                Assert.Equal(2, ((DataTable)grid.DataSource).Rows.Count);
            }
            finally { p.Dispose(); main.Dispose(); }
        }

        [Fact]
        public void EditorAddsAContactNotYetTakingPart()
        {
            IPlugin p = plugin();
            int begehung = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + objekt("Halle", "NULL") + ", GETDATE());");
            int dabei = Id("INSERT INTO TBL_KONTAKTE (Anrede, Vorname, Nachname, Firma, Aktiv) VALUES ('Herr', 'Max', 'Dabei " + n + "', '', 1);");
            int neu = Id("INSERT INTO TBL_KONTAKTE (Anrede, Vorname, Nachname, Firma, Aktiv) VALUES ('Frau', 'Eva', 'Neu " + n + "', '', 1);");
            Sql("INSERT INTO MOD_VB_BEGEHUNGENTEILNEHMER (BegehungID, TeilnehmerID) VALUES (" + begehung + ", " + dabei + ")");
            List<string> angeboten = new List<string>();
            // Types are looked up by name in the plugin assembly, since the test does not
            // reference it at compile time; the "+" in "Global+Status" is the CLR notation for a
            // nested type.
            Type editor = p.GetType().Assembly.GetType("NordeTro.Forms.BegehungNeuBearbeiten");
            object edit = Enum.Parse(p.GetType().Assembly.GetType("NordeTro.Global+Status"), "EDIT");
            // The editor's constructor takes the inspection id as a string and the status value.
            using (Form f = (Form)Activator.CreateInstance(editor, begehung.ToString(), edit))
            using (dialoge(k =>
            {
                // Records every node key the picker offers, then selects the new contact by key
                // (its id as text) and confirms; setting DialogResult closes the modal picker.
                TreeView tree = k.Controls.OfType<TreeView>().First();
                foreach (TreeNode node in tree.Nodes) angeboten.Add(node.Name);
                tree.SelectedNode = tree.Nodes[neu.ToString()];
                k.DialogResult = DialogResult.OK;
            }))
            {
                f.Show();
                ((ToolStripMenuItem)feld(f, "kontaktHinzufügenToolStripMenuItem")).PerformClick();
                // The picker offers the contact not yet taking part and leaves out the one already
                // listed.
                Assert.Contains(neu.ToString(), angeboten);
                Assert.DoesNotContain(dabei.ToString(), angeboten);
            }
            // After the pick the inspection has two participants: the existing one and the chosen
            // one.
            Assert.Equal("2", Sql("SELECT count(*) FROM MOD_VB_BEGEHUNGENTEILNEHMER WHERE BegehungID = " + begehung));
            p.Dispose(); main.Dispose();
        }

        [Fact]
        public void EditorListsContactStaffAndTypedInParticipants()
        {
            IPlugin p = plugin();
            // The three participant sources follow: a contact, a typed-in person and a staff
            // member, with surnames A, B and C plus n so that sorting can be checked.
            int begehung = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + objekt("Halle", "NULL") + ", GETDATE());");
            int kontakt = Id("INSERT INTO TBL_KONTAKTE (Anrede, Vorname, Nachname, Firma, Aktiv) VALUES ('Herr', 'Max', 'B" + n + "', 'Bau', 1);");
            Sql("INSERT INTO MOD_VB_BEGEHUNGENTEILNEHMER (BegehungID, TeilnehmerID) VALUES (" + begehung + ", " + kontakt + ")");
            Sql("INSERT INTO MOD_VB_BEGEHUNGENCUSTOMTEILNEHMER (BegehungID, Anrede, Vorname, Nachname, Firma) VALUES (" + begehung + ", 'Frau', 'Eva', 'A" + n + "', 'Stadt')");
            int personal = Id("INSERT INTO TBL_PERSONAL (Vorname, Nachname) VALUES ('Ida', 'C" + n + "');");
            Sql("INSERT INTO MOD_VB_BEGEHUNGENTEILNEHMERPERSONAL (BegehungID, PersonalID) VALUES (" + begehung + ", " + personal + ")");
            Type editor = p.GetType().Assembly.GetType("NordeTro.Forms.BegehungNeuBearbeiten");
            object edit = Enum.Parse(p.GetType().Assembly.GetType("NordeTro.Global+Status"), "EDIT");
            using (Form f = (Form)Activator.CreateInstance(editor, begehung.ToString(), edit))
            {
                f.Show();
                DataTable t = (DataTable)((DataGridView)feld(f, "dgvTeilnehmer")).DataSource;
                // the contact's, the typed-in and the staff member's rows, in one list sorted by name
                Assert.Equal(new[] { "A" + n, "B" + n, "C" + n }, t.Rows.Cast<DataRow>().Select(r => r["Nachname"].ToString()));
                // Row 1 (surname B) is the contact's row and carries its TeilnehmerID.
                Assert.Equal(kontakt, t.Rows[1]["TeilnehmerID"]);
                // Row 2 (surname C) is the staff member's row and carries its PersonalID.
                Assert.Equal(personal, t.Rows[2]["PersonalID"]);
            }
            p.Dispose(); main.Dispose();
        }

        [Fact]
        public void NewInspectionIsSavedWithTheCheckBoxUntouched()
        {
            IPlugin p = plugin();
            int o = objekt("Kita", "NULL");
            Type editor = p.GetType().Assembly.GetType("NordeTro.Forms.BegehungNeuBearbeiten");
            object neu = Enum.Parse(p.GetType().Assembly.GetType("NordeTro.Global+Status"), "NEW");
            // NEW is opened with an empty id string.
            using (Form f = (Form)Activator.CreateInstance(editor, "", neu))
            using (dialoge(k => k.Close()))
            {
                f.Show();
                ((HuDatenfeldDyn)feld(f, "feldObjekte")).bindControl(o.ToString(), "Kita " + n);
                ((HuDatenfeldDyn)feld(f, "feldDatum")).bindControl(new DateTime(2021, 5, 4));
                // Saves through the private handler; any message box raised by the save is closed
                // by the dialog timer.
                klick(f, "tsbtnSave_Click");
            }
            // Exactly one inspection of the object exists on the chosen date.
            Assert.Equal("1", Sql("SELECT count(*) FROM MOD_VB_BEGEHUNGEN WHERE ObjektID = " + o + " AND Datum = '2021-05-04'"));
            p.Dispose(); main.Dispose();
        }

        /// <summary>While another user saves inspections, each new inspection the editor saves is the one it goes on with.</summary>
        [Fact]
        public void EditorGoesOnWithItsOwnInspectionWhileAnotherUserSavesInspections()
        {
            IPlugin p = plugin();
            int o = objekt("Kita", "NULL");
            int andere = objekt("Halle", "NULL");
            Type editor = p.GetType().Assembly.GetType("NordeTro.Forms.BegehungNeuBearbeiten");
            object neu = Enum.Parse(p.GetType().Assembly.GetType("NordeTro.Global+Status"), "NEW");
            // A second connection, so the inserts come from another session and are not part of
            // the editor's batch.
            DataAccessSQLClient zweiter = new DataAccessSQLClient(dal.ConnectionString);
            bool fertig = false;
            // Keeps inserting inspections for the other object until fertig is set.
            System.Threading.Thread andererBenutzer = new System.Threading.Thread(() =>
            {
                while (!fertig)
                    zweiter.sendStatement("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + andere + ", '2021-05-04')", new DataAccessParameterCollection());
            });
            andererBenutzer.Start();
            try
            {
                // Twenty rounds raise the chance that another insert falls between the editor's
                // insert and its reading of the new id.
                for (int i = 0; i < 20; i++)
                    using (Form f = (Form)Activator.CreateInstance(editor, "", neu))
                    using (dialoge(k => k.Close()))
                    {
                        f.Show();
                        ((HuDatenfeldDyn)feld(f, "feldObjekte")).bindControl(o.ToString(), "Kita " + n);
                        ((HuDatenfeldDyn)feld(f, "feldDatum")).bindControl(new DateTime(2021, 5, 4));
                        klick(f, "tsbtnSave_Click");
                        // The id the editor keeps after saving must name a row for object o; every
                        // row from the other session belongs to andere.
                        Assert.Equal(o.ToString(), Sql("SELECT ObjektID FROM MOD_VB_BEGEHUNGEN WHERE ID = " + feld(f, "M_BegehungsID")));
                    }
            }
            finally
            {
                // Set in finally, so the background thread ends even when an assertion fails; Join
                // waits for it before cleanup.
                fertig = true;
                andererBenutzer.Join();
                // Removes the rows the other session inserted.
                Sql("DELETE FROM MOD_VB_BEGEHUNGEN WHERE ObjektID = " + andere);
                p.Dispose(); main.Dispose();
            }
        }

        [Fact]
        public void EditorRefusesAReminderBeforeTheInspection()
        {
            IPlugin p = plugin();
            // The stored reminder comes after the inspection date; the test then enters one
            // earlier than that date.
            int begehung = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum, Erinnerung) VALUES (" + objekt("Halle", "NULL") + ", '2020-03-15', '2020-09-15');");
            Type editor = p.GetType().Assembly.GetType("NordeTro.Forms.BegehungNeuBearbeiten");
            object edit = Enum.Parse(p.GetType().Assembly.GetType("NordeTro.Global+Status"), "EDIT");
            using (Form f = (Form)Activator.CreateInstance(editor, begehung.ToString(), edit))
            using (dialoge(k => k.Close()))
            {
                f.Show();
                ((HuDatenfeldDyn)feld(f, "feldErinnerung")).bindControl(new DateTime(2020, 3, 1));
                klick(f, "tsbtnSave_Click");
            }
            // The saved reminder is unchanged, so the earlier value was refused and its message
            // box was closed by the timer.
            Assert.Equal("2020-09-15", Convert.ToDateTime(Sql("SELECT Erinnerung FROM MOD_VB_BEGEHUNGEN WHERE ID = " + begehung)).ToString("yyyy-MM-dd"));
            p.Dispose(); main.Dispose();
        }

        [Fact]
        public void ObjectTabListsTheInspectionsOfItsObject()
        {
            IPlugin p = plugin();
            int o = objekt("Halle", "NULL");
            int andere = objekt("Kita", "NULL");
            int b = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + o + ", GETDATE());");
            Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + andere + ", GETDATE());");
            // The object tab the plugin provides.
            ObjektExtension tab = p.objektExt;
            // Loads the object through the host's data layer, together with the location
            // dictionary.
            tab.SetObjekt(new ObjektDB(dal).GetObjekt(o, GlobalData.Standorte));
            using (Form f = new Form())
            {
                // Hosted in a form and shown, so the control is created before its grid is read.
                f.Controls.Add(tab);
                f.Show();
                DataTable t = (DataTable)((DataGridView)feld(tab, "DGV_Begehungen")).DataSource;
                // Only the inspection of this object is listed, not the one of the other object.
                Assert.Equal(new[] { b }, t.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])));
            }
            p.Dispose(); main.Dispose();
        }

        [Fact]
        public void ObjectTabEmptiesWhenItsLastInspectionIsGone()
        {
            IPlugin p = plugin();
            int o = objekt("Halle", "NULL");
            int b = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + o + ", GETDATE());");
            ObjektExtension tab = p.objektExt;
            tab.SetObjekt(new ObjektDB(dal).GetObjekt(o, GlobalData.Standorte));
            using (Form f = new Form())
            {
                f.Controls.Add(tab);
                f.Show();
                // Deleted directly in the database, so the tab still shows the old row until it
                // reloads.
                Sql("DELETE FROM MOD_VB_BEGEHUNGEN WHERE ID = " + b);
                // LoadBegehungen is public and called by reflection; afterwards the grid has no
                // rows.
                tab.GetType().GetMethod("LoadBegehungen").Invoke(tab, null);
                Assert.Equal(0, ((DataGridView)feld(tab, "DGV_Begehungen")).Rows.Count);
            }
            p.Dispose(); main.Dispose();
        }

        [Fact]
        public void EditorOpensForAnInspectionDeletedMeanwhile()
        {
            IPlugin p = plugin();
            int begehung = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + objekt("Halle", "NULL") + ", GETDATE());");
            // The inspection is gone before the editor opens it.
            Sql("DELETE FROM MOD_VB_BEGEHUNGEN WHERE ID = " + begehung);
            Type editor = p.GetType().Assembly.GetType("NordeTro.Forms.BegehungNeuBearbeiten");
            object edit = Enum.Parse(p.GetType().Assembly.GetType("NordeTro.Global+Status"), "EDIT");
            // The constructor does not throw for a missing inspection, and the number field stays
            // empty (Wert is null).
            using (Form f = (Form)Activator.CreateInstance(editor, begehung.ToString(), edit))
                Assert.Null(((HuDatenfeldDyn)feld(f, "feldNummer")).Wert);
            p.Dispose(); main.Dispose();
        }

        [Fact]
        public void AdminAreasNameTheDefectControls()
        {
            IPlugin p = plugin();
            Id("INSERT INTO MOD_VB_MANGELSTATUS (Bezeichnung, Farbe, IsInitial) VALUES ('offen " + n + "', 'Red', 0);");
            Assembly a = p.GetType().Assembly;
            // Reads the control attribute of each element under the root of the admin XML.
            string[] controls = p.verwaltungXML.DocumentElement.ChildNodes.OfType<System.Xml.XmlElement>().Select(x => x.GetAttribute("control")).ToArray();
            Assert.Equal(3, controls.Length);
            // Assembly.GetType returns null for an unknown name, and IsAssignableFrom(null) is
            // false, so a misspelt control name fails here.
            Assert.All(controls, c => Assert.True(typeof(Control).IsAssignableFrom(a.GetType(c))));
            // Created without a form; its grid already has its data source, which must contain the
            // new status exactly once.
            using (Control status = (Control)Activator.CreateInstance(a.GetType("NordeTro.Verwaltung.ctrlStatus")))
            {
                DataTable t = (DataTable)((DataGridView)feld(status, "DGV_Status")).DataSource;
                Assert.Single(t.Select("Bezeichnung = 'offen " + n + "'"));
            }
            p.Dispose(); main.Dispose();
        }

        [Fact]
        public void DefectCategoryWithADefectIsKeptOnDelete()
        {
            IPlugin p = plugin();
            // ParentID 0 puts the category at the top level of the tree.
            int art = Id("INSERT INTO MOD_VB_MANGELARTEN (Bezeichnung, ParentID) VALUES ('Brandschutz " + n + "', 0);");
            // ObjektID 0: the inspection needs no real object for this test.
            int begehung = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (0, GETDATE());");
            Id("INSERT INTO MOD_VB_BEGEHUNGENMAENGEL (BegehungID, MangelartID, Mangeltext) VALUES (" + begehung + ", " + art + ", 'Tür verkeilt " + n + "');");
            List<string> meldungen = new List<string>();
            using (Form f = new Form())
            using (Control arten = (Control)Activator.CreateInstance(p.GetType().Assembly.GetType("NordeTro.Verwaltung.ctrlMangelarten")))
            {
                f.Controls.Add(arten);
                f.Show();
                TreeView baum = (TreeView)feld(arten, "TV_Mangelarten");
                // Tree nodes carry the category id in Tag; Single throws unless exactly one node
                // matches.
                baum.SelectedNode = baum.Nodes.Cast<TreeNode>().Single(k => k.Tag.ToString() == art.ToString());
                // The messages shown during the click are collected into meldungen and answered
                // with Yes.
                using (ImDialog.Meldungen(meldungen, DialogResult.Yes))
                    ((ToolStripButton)feld(arten, "tsbtnLoeschenMangelart")).PerformClick();
            }
            // The category is still there after the delete was confirmed.
            Assert.Equal("1", Sql("SELECT count(*) FROM MOD_VB_MANGELARTEN WHERE ID = " + art));
            // The message names the number of defects that keep the category, here "1 Mängel".
            Assert.Contains(meldungen, m => m.Contains("1 Mängel"));
            p.Dispose(); main.Dispose();
        }

        [Fact]
        public void NewStatusTickedAsDefaultBecomesTheDefault()
        {
            IPlugin p = plugin();
            using (Form f = new Form())
            using (Control status = (Control)Activator.CreateInstance(p.GetType().Assembly.GetType("NordeTro.Verwaltung.ctrlStatus")))
            {
                f.Controls.Add(status);
                f.Show();
                // Clicks "new", then fills the F_Status dialog: name, the initial checkbox (found
                // as cbData inside the field) and save.
                ImDialog.Beantworten<Form>(() => klick(status, "tsbtnNeu_Click"), dialog =>
                {
                    ((HuDatenfeldDyn)feld(dialog, "feldBezeichnung")).txtData.Text = "erledigt " + n;
                    ((CheckBox)((HuDatenfeldDyn)feld(dialog, "feldInitial")).Controls.Find("cbData", false)[0]).Checked = true;
                    ((Button)feld(dialog, "B_Save")).PerformClick();
                }, "F_Status");
            }
            // The new status is the one now flagged as initial.
            Assert.Equal("erledigt " + n, Sql("SELECT Bezeichnung FROM MOD_VB_MANGELSTATUS WHERE IsInitial = 1"));
            p.Dispose(); main.Dispose();
        }

        [Fact]
        public void NewDefectGetsTheInitialStatusAndItsWaitingPhoto()
        {
            IPlugin p = plugin();
            Assembly a = p.GetType().Assembly;
            // Clears every initial flag, so the status inserted below is the only one flagged.
            Sql("UPDATE MOD_VB_MANGELSTATUS SET IsInitial = 0");
            Id("INSERT INTO MOD_VB_MANGELSTATUS (Bezeichnung, Farbe, IsInitial) VALUES ('offen " + n + "', 'Red', 0);");
            int initial = Id("INSERT INTO MOD_VB_MANGELSTATUS (Bezeichnung, Farbe, IsInitial) VALUES ('neu " + n + "', 'Yellow', 1);");
            int begehung = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (0, GETDATE());");
            string bild = Path.Combine(Path.GetTempPath(), n + ".png");
            // A 4×4 PNG in the temp folder, named after n.
            new Bitmap(4, 4).Save(bild, ImageFormat.Png);

            using (Form f = (Form)Activator.CreateInstance(a.GetType("NordeTro.Forms.F_Mangel"), begehung.ToString()))
            {
                f.Show();
                // DoEvents lets the form finish loading before the status combo box is read.
                Application.DoEvents();
                // A new defect starts with the status flagged as initial preselected.
                Assert.Equal(initial, Convert.ToInt32(((ComboBox)feld(f, "cbStatus")).SelectedValue));
                ((TextBox)feld(f, "txtMangeltext")).Text = "Fluchtweg verstellt " + n;
                bool gemeldet = false;
                // Subscribes to the form's public event by reflection to check that saving raises
                // it.
                f.GetType().GetEvent("MangelChanged").AddEventHandler(f, new EventHandler((s, e) => gemeldet = true));
                // a photo taken before the defect exists waits under -1 until the first save
                f.GetType().GetMethod("AddFoto").Invoke(f, new object[] { bild });
                f.GetType().GetMethod("Save").Invoke(f, null);
                Assert.True(gemeldet);
            }
            // The defect id as text, substituted into the following queries.
            string mangel = Sql("SELECT ID FROM MOD_VB_BEGEHUNGENMAENGEL WHERE BegehungID = " + begehung + " AND Mangeltext = 'Fluchtweg verstellt " + n + "'");
            Assert.Equal(initial.ToString(), Sql("SELECT MangelstatusID FROM MOD_VB_BEGEHUNGENMAENGEL WHERE ID = " + mangel));
            // The photo is stored by file name under the new defect.
            Assert.Equal(n + ".png", Sql("SELECT Dateiname FROM MOD_VB_MANGELBILDER WHERE MangelID = " + mangel));
            // No photo is left waiting under -1 after the save.
            Assert.Equal("0", Sql("SELECT count(*) FROM MOD_VB_MANGELBILDER WHERE MangelID = -1"));
            p.Dispose(); main.Dispose();
        }

        /// <summary>Two users add photos to new defects; the one saved first takes only its own waiting photo.</summary>
        [Fact]
        public void NewDefectSavedFirstTakesOnlyItsOwnWaitingPhoto()
        {
            IPlugin p = plugin();
            Type mangel = p.GetType().Assembly.GetType("NordeTro.Forms.F_Mangel");
            int begehung = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (0, GETDATE());");
            string bildA = Path.Combine(Path.GetTempPath(), n + "a.png"), bildB = Path.Combine(Path.GetTempPath(), n + "b.png");
            new Bitmap(4, 4).Save(bildA, ImageFormat.Png);
            new Bitmap(4, 4).Save(bildB, ImageFormat.Png);

            // Both forms belong to the same inspection and are never shown; AddFoto and Save work
            // without a visible form.
            using (Form a = (Form)Activator.CreateInstance(mangel, begehung.ToString()))
            using (Form b = (Form)Activator.CreateInstance(mangel, begehung.ToString()))
            {
                ((TextBox)feld(a, "txtMangeltext")).Text = "A " + n;
                ((TextBox)feld(b, "txtMangeltext")).Text = "B " + n;
                // Both photos are added before either form saves, so two photos are waiting at the
                // same time.
                mangel.GetMethod("AddFoto").Invoke(a, new object[] { bildA });
                mangel.GetMethod("AddFoto").Invoke(b, new object[] { bildB });
                mangel.GetMethod("Save").Invoke(a, null);
                mangel.GetMethod("Save").Invoke(b, null);
            }
            // Defect A, saved first, has exactly one photo rather than both waiting ones.
            Assert.Equal("1", Sql("SELECT count(*) FROM MOD_VB_MANGELBILDER WHERE MangelID = (SELECT ID FROM MOD_VB_BEGEHUNGENMAENGEL WHERE Mangeltext = 'A " + n + "')"));
            // Defect B keeps its own photo, the "b" file.
            Assert.Equal(n + "b.png", Sql("SELECT Dateiname FROM MOD_VB_MANGELBILDER WHERE MangelID = (SELECT ID FROM MOD_VB_BEGEHUNGENMAENGEL WHERE Mangeltext = 'B " + n + "')"));
            p.Dispose(); main.Dispose();
        }

        [Fact]
        public void NextInspectionFollowsTheIntervalInMinutes()
        {
            IPlugin p = plugin();
            // the usage type every year (518400 minutes); one object without its own interval, one every 3 months (129600)
            int b1 = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + objekt("Schule", "NULL") + ", '2020-03-15');");
            int b2 = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + objekt("Halle", "129600") + ", '2020-03-15');");

            // Only the test's usage type is passed, with the same interval as in plugin(), so
            // objects of other tests stay out of the result.
            NutzungsartDictionary nutzungsarten = new NutzungsartDictionary();
            nutzungsarten.Add(nutzungsart, new Nutzungsart(nutzungsart, n, true, 518400));
            // A static method taking the locations, the usage types and a search text; here the
            // location dictionary is empty and the search text is blank.
            DataTable dt = (DataTable)p.GetType().Assembly.GetType("NordeTro.BLL.Zugriff.Begehungen").GetMethod("GetAllBegehungen")
                .Invoke(null, new object[] { new StandortDictionary(), nutzungsarten, "" });

            Assert.Equal(2, dt.Rows.Count);
            // The object without its own interval falls back to the usage type's 518400 minutes,
            // which is 12 × 43200; the expected date is twelve calendar months after the
            // inspection, not 360 days.
            Assert.Equal(new DateTime(2021, 3, 15), (DateTime)dt.Select("ID = " + b1)[0]["Nächste Brandschau"]);
            // The object's own interval of 129600 minutes is 3 × 43200 and overrides the usage
            // type; the expected date is three calendar months later.
            Assert.Equal(new DateTime(2020, 6, 15), (DateTime)dt.Select("ID = " + b2)[0]["Nächste Brandschau"]);
            p.Dispose(); main.Dispose();
        }

        [Fact]
        public void SearchTextKeepsToTheChosenUsageType()
        {
            IPlugin p = plugin();
            int eigene = Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + objekt("Schule", "NULL") + ", '2020-03-15');");
            // another usage type's object, at a location whose name holds the search text after a space
            int s = Id("INSERT INTO TBL_STANDORTE (Name, Code, TypID, FeldID) SELECT 'Alt " + n + "', 'Alt" + n + "', TypID, FeldID FROM TBL_STANDORTE WHERE ID = " + standort + ";");
            // NutzungsartID 0 puts this object outside the test's usage type.
            int o = Id("INSERT INTO TBL_OBJEKTE (StandortID, NutzungsartID, Bezeichnung, Brandschaupflichtig) VALUES (" + s + ", 0, 'Kita', 1);");
            Id("INSERT INTO MOD_VB_BEGEHUNGEN (ObjektID, Datum) VALUES (" + o + ", '2020-03-15');");

            NutzungsartDictionary nutzungsarten = new NutzungsartDictionary();
            nutzungsarten.Add(nutzungsart, new Nutzungsart(nutzungsart, n, true, 518400));
            // The search text is n, which also appears, after a space, in the other location's
            // name.
            DataTable dt = (DataTable)p.GetType().Assembly.GetType("NordeTro.BLL.Zugriff.Begehungen").GetMethod("GetAllBegehungen")
                .Invoke(null, new object[] { new StandortDictionary(), nutzungsarten, n });
            // Only the inspection of the chosen usage type matches, even though the other
            // location's name contains the search text.
            Assert.Equal(new[] { eigene }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])));
            p.Dispose(); main.Dispose();
        }
    }
}
