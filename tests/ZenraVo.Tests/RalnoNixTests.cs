/*
 * Drives the course-management plugin against a live SQL Server database by reflection on its
 * forms and private handlers. Each test calls plugin(), which creates the department, course type,
 * leader, user and rights with raw SQL suffixed by n, and then loads the licensed DLL and shows
 * its tab. Helper methods build courses through the editor, add participants and click private
 * event handlers. Assertions read the resulting rows back through scalar queries. A timer started
 * with each test instance answers message boxes, so modal prompts never block the handlers.
 */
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
    /// 030 RalnoNix, the course management ("Lehrgangsverwaltung"), as the program joins it behind
    /// its licence check: a user logged in with the course rights, PluginServices loading
    /// bin/Plugins/ElnoNoIvCTRRalnoNix.dll for a licence that lists it. The overview lists and
    /// deletes courses, the editor writes a course, its participants and closes it (results go to
    /// the staff records), reservations limit the participants, course days stay in the period, a
    /// document is attached. Needs the database stand-in; message boxes are answered Yes.
    /// </summary>
    public class RalnoNixTests : IDisposable
    {
        /// <summary>
        /// Private instance members, the form's controls and handlers that feld and klick reach.
        /// </summary>
        const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;
        static DataAccessSQLClient dal;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own suffix, at most
        /// eight digits after "lv", for the names it inserts.
        /// </summary>
        readonly string n = "lv" + DateTime.Now.Ticks % 100000000;
        /// <summary>
        /// IDs filled by plugin(), which every test calls first.
        /// </summary>
        int benutzer, abteilung, typ, leiter;
        /// <summary>
        /// Starts at construction, so it is already running for each test's modal boxes. Dispose
        /// stops it afterwards.
        /// </summary>
        readonly Timer boxen = dialoge();

        public void Dispose() { boxen.Dispose(); }

        static string Sql(string sql) { return dal.getScalar(sql, new DataAccessParameterCollection()); }
        /// <summary>
        /// SCOPE_IDENTITY runs in the same batch as the insert, so it returns the identity that
        /// insert created, not one from another session.
        /// </summary>
        static int Id(string sql) { return Convert.ToInt32(Sql(sql + " SELECT SCOPE_IDENTITY()")); }
        /// <summary>
        /// Finds a field whether public or private, such as a designer control, by its exact name.
        /// </summary>
        static object feld(object o, string name) { return o.GetType().GetField(name, Privat | BindingFlags.Public).GetValue(o); }
        /// <summary>
        /// Calls a private click handler directly, with a null sender and empty event arguments.
        /// </summary>
        static void klick(object o, string methode) { o.GetType().GetMethod(methode, Privat).Invoke(o, new object[] { null, EventArgs.Empty }); }

        /// <summary>
        /// A department, a course type, a course leader in a leader group named in tbl_Anwendung,
        /// the user with the course rights; the plugin loaded and licensed.
        /// </summary>
        IPlugin plugin()
        {
            // The connection comes from ZENRAVO_CONNECTION when that variable is set, otherwise
            // from DatabaseTests.Connection.
            GlobalData.DBServer = GlobalData.DB = new DB(Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION") ?? DatabaseTests.Connection, "SqlClient");
            dal = GlobalData.DB.DAL;
            // German culture on both the program and the thread, so numbers and dates are read and
            // written in German formats. The course-day test types dates as dd.MM.yyyy.
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            GlobalData.Feldformat = new Feldformat(dal, Color.White, Color.White, Color.White);
            abteilung = Id("INSERT INTO TBL_ABTEILUNGEN (Name, Kuerzel) VALUES ('" + n + "', '" + n + "');");
            typ = Id("INSERT INTO pTBL_LEHRGAENGE (Bezeichnung) VALUES ('" + n + "');");
            leiter = person("Leiter");
            int pg = Id("INSERT INTO pTBL_PERSONALGRUPPEN (Bezeichnung) VALUES ('" + n + "');");
            Sql("INSERT INTO pTBL_PERSONAL_GRUPPEN (PersonalID, GruppenID) VALUES (" + leiter + ", " + pg + ")");
            // The leader group is named through this application setting, so the leader inserted
            // above counts as a course leader.
            Sql("INSERT INTO TBL_ANWENDUNG (Schluessel, Wert) VALUES ('LV_LEHRGANGSLEITER_PGS', '" + pg + "')");

            benutzer = Id("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname) VALUES ('" + n + "', 'Erika', 'Muster');");
            int gr = Id("INSERT INTO TBL_GRUPPEN (Name) VALUES ('" + n + "');");
            Sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (" + benutzer + ", " + gr + ")");
            // The department right lets the user see staff of the test department. Each function
            // right below enables one editor or overview action.
            recht(gr, "ZenraVo.BLL.Abteilung", abteilung.ToString());
            foreach (string f in new[] { "CreateLehrgang", "EditLehrgang", "DeleteLehrgang", "CloseLehrgang", "LehrgangTeilnehmerZuweisen", "LehrgangDokumente" })
                recht(gr, "Function", f);
            // The current user is set before SetUserRights, so the rights granted above are loaded
            // for this user.
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "Muster", n, null, false, null, 0);
            GlobalData.SetUserRights();

            foreach (Type t in new[] { typeof(ElnoNoIvContent.Contract.IContentManager), typeof(ElnoNoIvLOG.Contract.ILogService), typeof(HuDIvRessourceManager.Contract.IResourceManager) })
                GlobalData.ServiceContainer.RemoveService(t);
            new Forms.Main.Main();

            PluginServices services = new PluginServices();
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
            // Licence for the RalnoNix code key.
            services.AddPlugin(Path.GetFullPath(Path.Combine(plugins, "ElnoNoIvCTRRalnoNix.dll")), new List<object> { new LIC.Plugin("RalnoNix", "1.0") });
            foreach (Types.AvailablePlugin p in services.AvailablePlugins)
            {
                // the plugin's tab reads the trainer and leader groups when it opens
                if (p.Instance.CodeKey == "RalnoNix") { p.Instance.Form.Show(); return p.Instance; }
            }
            // Reached only if no loaded plugin has the RalnoNix code key.
            return null;
        }

        int person(string vorname)
        {
            // Every person belongs to the test department and has n as surname, which matters for
            // the reservation test.
            return Id("INSERT INTO TBL_PERSONAL (Vorname, Nachname, AbteilungsID) VALUES ('" + vorname + "', '" + n + "', " + abteilung + ");");
        }

        static void recht(int gruppe, string typ, string objekt)
        {
            // Reuses the rights type with this code key if one exists, otherwise inserts one. The
            // 'open' right is handled the same way below.
            string rt = Sql("SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = '" + typ + "'") ?? Id("INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) VALUES ('" + typ + "', '" + typ + "');").ToString();
            string r = Sql("SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = 'open'") ?? Id("INSERT INTO TBL_RECHTE (Name, CodeKey) VALUES ('open', 'open');").ToString();
            // One permission per call, tying the type and the 'open' right to the object: a
            // department ID or a function name.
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
                // Answers the first open form of type MessageBoxForm with Yes. Setting
                // DialogResult on a modal form closes it, which lets the waiting handler return.
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm") { f.DialogResult = DialogResult.Yes; return; }
                }
            };
            t.Start();
            return t;
        }

        /// <summary>The editor as the overview and the staff details open it.</summary>
        static Form editor(IPlugin p, string id)
        {
            Assembly asm = p.GetType().Assembly;
            // Status 0 opens the editor for a new course, for an empty id; status 1 opens an
            // existing one.
            object status = Enum.ToObject(asm.GetType("RalnoNix.Global+Status"), id == "" ? 0 : 1);
            // Every editor gets the same five-day period, and the course-day test checks against
            // it.
            return (Form)Activator.CreateInstance(asm.GetType("RalnoNix.Forms.LehrgangNeuBearbeiten"), id, status, (DateTime?)new DateTime(2024, 3, 1), (DateTime?)new DateTime(2024, 3, 5));
        }

        /// <summary>A course of the test's type from 1 to 5 March 2024, written by the editor.</summary>
        string neuerLehrgang(IPlugin p, int maxTeilnehmer)
        {
            using (Form f = editor(p, ""))
            {
                f.Show();
                ((ComboBox)feld(f, "cbLehrgangstyp")).SelectedValue = typ;
                ((ComboBox)feld(f, "cbLehrgangsleiter")).SelectedValue = leiter;
                ((NumericUpDown)feld(f, "nudMaxTeilnehmer")).Value = maxTeilnehmer;
                // The save gives the form its new course ID, which the LehrgangsID property
                // returns.
                klick(f, "tsbtnSpeichern_Click");
                return (string)f.GetType().GetProperty("LehrgangsID").GetValue(f, null);
            }
        }

        static void teilnehmer(Form f, int personalID)
        {
            ((ComboBox)feld(f, "cbTeilnehmer")).SelectedValue = personalID;
            // Adds the person chosen in the participant combo box through the editor's own
            // handler, so its checks such as reservations apply.
            klick(f, "btnTeilnehmerNeu_Click");
        }

        [Fact]
        public void OverviewListsARunningCourseAndDeletesIt()
        {
            IPlugin p = plugin();
            // The course runs from yesterday to tomorrow, so today falls in its period.
            string id = Id("INSERT INTO MOD_LV_Lehrgaenge (LehrgangstypID, LehrgangsleiterID, Start, Ende, ErstelltVon) VALUES ("
                + typ + ", " + leiter + ", '" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "', '" + DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") + "', " + benutzer + ");").ToString();
            using (Form o = p.Form)
            {
                o.Show();
                object overview = feld(o, "ctrlOverview1");
                klick(o, "tsmiListenansicht_Click");
                overview.GetType().GetMethod("loadData").Invoke(overview, null);
                ListView liste = (ListView)feld(overview, "lvListe");
                foreach (ListViewItem i in liste.Items)
                    if ((string)i.Tag == id) i.Selected = true;
                Assert.Equal(id, overview.GetType().GetProperty("LehrgangsID").GetValue(overview, null));
                // the period covers today: the overview's update marked it running
                Assert.Equal("LAUFEND", Sql("SELECT Status FROM MOD_LV_Lehrgaenge WHERE ID = " + id));
                // Deletes the selected course. A confirmation box, if shown, is answered Yes by
                // the timer.
                klick(o, "tsbtnLehrgangLoeschen_Click");
            }
            Assert.Equal("0", Sql("SELECT COUNT(*) FROM MOD_LV_Lehrgaenge WHERE ID = " + id));
        }

        [Fact]
        public void ClickOnACalendarDayListsItsCourses()
        {
            IPlugin p = plugin();
            // two one-day courses in the calendar's second month
            DateTime tag = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(2);
            string[] ids = new string[2];
            for (int i = 0; i < 2; i++)
                ids[i] = Id("INSERT INTO MOD_LV_Lehrgaenge (LehrgangstypID, LehrgangsleiterID, Start, Ende, ErstelltVon) VALUES ("
                    + typ + ", " + leiter + ", '" + tag.AddDays(7 * i).ToString("yyyy-MM-dd") + "', '" + tag.AddDays(7 * i).ToString("yyyy-MM-dd") + "', " + benutzer + ");").ToString();
            using (Form o = p.Form)
            {
                o.Show();
                object overview = feld(o, "ctrlOverview1");
                klick(o, "tsmiKalenderansicht_Click");
                overview.GetType().GetMethod("loadData").Invoke(overview, null);
                Control kalender = (Control)feld(overview, "ctrKalender");
                Point punkt = Point.Empty;
                // Scans the calendar in 4-pixel steps and keeps the first point whose hit test
                // lands on the target date. If no cell matches, the point stays (0,0).
                for (int y = 0; y < kalender.Height && punkt.IsEmpty; y += 4)
                    for (int x = 0; x < kalender.Width && punkt.IsEmpty; x += 4)
                    {
                        MonthCalendar.HitTestInfo h = (MonthCalendar.HitTestInfo)kalender.GetType().GetMethod("HitTest", new[] { typeof(Point) }).Invoke(kalender, new object[] { new Point(x, y) });
                        if (h.HitArea == MonthCalendar.HitArea.Date && h.Time.Date == tag) punkt = new Point(x, y);
                    }
                // Raises the control's mouse-down at that point, as a real click would.
                typeof(Control).GetMethod("OnMouseDown", Privat).Invoke(kalender, new object[] { new MouseEventArgs(MouseButtons.Left, 1, punkt.X, punkt.Y, 0) });
                List<string> gelistet = new List<string>();
                foreach (ListViewItem i in ((ListView)feld(overview, "lvKalenderLehrgaenge")).Items)
                    gelistet.Add((string)i.Tag);
                // Only the course on the clicked day is listed, not the one a week later.
                Assert.Contains(ids[0], gelistet);
                Assert.DoesNotContain(ids[1], gelistet);
            }
        }

        [Fact]
        public void EditorWritesACourseAndClosingCopiesTheResults()
        {
            IPlugin p = plugin();
            // A maximum of 0 participants is used here. The reservation test uses 10.
            string id = neuerLehrgang(p, 0);
            Assert.Equal("IN_PLANUNG", Sql("SELECT Status FROM MOD_LV_Lehrgaenge WHERE LehrgangstypID = " + typ));
            Assert.Equal(id, Sql("SELECT ID FROM MOD_LV_Lehrgaenge WHERE LehrgangstypID = " + typ + " AND ErstelltVon = " + benutzer));

            int teil = person("Teil");
            using (Form f = editor(p, id))
            {
                f.Show();
                teilnehmer(f, teil);
                // Grades are written directly, here with the total already filled in as the mean
                // of 4 and 7, 5.5. The test then checks only the closing step.
                Sql("UPDATE MOD_LV_Teilnehmer SET NoteTheorie = 4, NotePraxis = 7, NoteGesamt = 5.5, TeilnahmeErfolgreich = 1 WHERE LehrgangID = " + id);
                klick(f, "tsbtnAbschliessen_Click");
                // closed: only master mode may still change it
                Assert.False(((Control)feld(f, "tlpKopf")).Enabled);
            }
            // Closing sets both the status and the Abgeschlossen flag.
            Assert.Equal("ABGESCHLOSSEN", Sql("SELECT Status FROM MOD_LV_Lehrgaenge WHERE Abgeschlossen = 1 AND ID = " + id));
            // Closing copies one row per participant into the staff course record. The record
            // holds the course type in LehrgangsID and the success flag in Ergebnis.
            DataTable akte = dal.getDataTable("SELECT * FROM pTBL_PERSONAL_LEHRGAENGE WHERE LehrgangverwaltungID = " + id, new DataAccessParameterCollection());
            Assert.Equal(1, akte.Rows.Count);
            Assert.Equal(teil, Convert.ToInt32(akte.Rows[0]["PersonalID"]));
            Assert.Equal(typ, Convert.ToInt32(akte.Rows[0]["LehrgangsID"]));
            Assert.True(Convert.ToBoolean(akte.Rows[0]["Ergebnis"]));
        }

        /// <summary>While another user saves courses, each course the editor saves is the one it goes on with.</summary>
        [Fact]
        public void EditorGoesOnWithItsOwnCourseWhileAnotherUserSavesCourses()
        {
            IPlugin p = plugin();
            // A second user, whose courses run on another connection and thread below.
            int anderer = Id("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname) VALUES ('" + n + "b', 'Max', 'Muster');");
            DataAccessSQLClient zweiter = new DataAccessSQLClient(dal.ConnectionString);
            bool fertig = false;
            System.Threading.Thread andererBenutzer = new System.Threading.Thread(() =>
            {
                while (!fertig)
                    zweiter.sendStatement("INSERT INTO MOD_LV_Lehrgaenge (LehrgangstypID, LehrgangsleiterID, Start, Ende, ErstelltVon) VALUES ("
                        + typ + ", " + leiter + ", '2024-03-01', '2024-03-05', " + anderer + ")", new DataAccessParameterCollection());
            });
            andererBenutzer.Start();
            try
            {
                for (int i = 0; i < 20; i++)
                    Assert.Equal(benutzer.ToString(), Sql("SELECT ErstelltVon FROM MOD_LV_Lehrgaenge WHERE ID = " + neuerLehrgang(p, 0)));
            }
            finally
            {
                fertig = true;
                andererBenutzer.Join();
                // Runs after Join, so no more of the other user's courses arrive while they are
                // removed.
                Sql("DELETE FROM MOD_LV_Lehrgaenge WHERE ErstelltVon = " + anderer);
            }
        }

        /// <summary>The participant's scores as the editor's grade dialog saves them, typed with a decimal point.</summary>
        [Fact]
        public void GradeWithADecimalPointIsSavedAsTyped()
        {
            IPlugin p = plugin();
            string id = neuerLehrgang(p, 0);
            int teil = person("Teil");
            using (Form f = editor(p, id))
            {
                f.Show();
                teilnehmer(f, teil);
                ListViewItem item = ((ListView)feld(f, "lvTeilnehmer")).Items[0];
                using (Form note = (Form)Activator.CreateInstance(p.GetType().Assembly.GetType("RalnoNix.Forms.NoteNeuBearbeiten"), id, item))
                {
                    note.Show();
                    ((TextBox)feld(feld(note, "feldTheorie"), "txtData")).Text = "4.5";
                    ((TextBox)feld(feld(note, "feldPraxis"), "txtData")).Text = "7";
                    // The grade dialog saves the participant's scores.
                    klick(note, "tsbtnSave_Click");
                }
            }
            Assert.Equal("1", Sql("SELECT COUNT(*) FROM MOD_LV_Teilnehmer WHERE NoteTheorie = 4.5 AND NotePraxis = 7 AND NoteGesamt = 5.75 AND LehrgangID = " + id));
        }

        [Fact]
        public void ParticipantIsRefusedWhenTheDepartmentsSeatsAreTaken()
        {
            IPlugin p = plugin();
            string id = neuerLehrgang(p, 10);
            // The course allows 10 participants, but one seat is reserved for the test department.
            Sql("INSERT INTO MOD_LV_Reservierungen (LehrgangsID, AbteilungID, MengeReservierung) VALUES (" + id + ", " + abteilung + ", 1)");
            int erster = person("Erster"), zweiter = person("Zweiter");
            using (Form f = editor(p, id))
            {
                f.Show();
                teilnehmer(f, erster);
                // Both people come from that department. The second one exceeds the single
                // reserved seat and must be refused.
                teilnehmer(f, zweiter);
            }
            Assert.Equal("1", Sql("SELECT COUNT(*) FROM MOD_LV_Teilnehmer WHERE LehrgangID = " + id));
        }

        [Fact]
        public void CourseDayOutsideThePeriodIsRefused()
        {
            IPlugin p = plugin();
            string id = neuerLehrgang(p, 0);
            Type tag = p.GetType().Assembly.GetType("RalnoNix.Forms.LehrgangstagNeuBearbeiten");
            // The day after the period's end goes first and must be refused. The period's last day
            // goes second and must be kept.
            foreach (DateTime d in new[] { new DateTime(2024, 3, 6), new DateTime(2024, 3, 5) })
            {
                using (Form f = (Form)Activator.CreateInstance(tag, id, null))
                {
                    f.Show();
                    ((HuDatenfeldDyn)feld(f, "feldDatum")).bindControl(d.ToString("dd.MM.yyyy"));
                    klick(f, "tsbtnSave_Click");
                }
            }
            // only the last day of the period was written
            DataTable tage = dal.getDataTable("SELECT Datum FROM MOD_LV_Lehrgangstage WHERE LehrgangsID = " + id, new DataAccessParameterCollection());
            Assert.Equal(1, tage.Rows.Count);
            Assert.Equal(new DateTime(2024, 3, 5), Convert.ToDateTime(tage.Rows[0]["Datum"]));
        }

        [Fact]
        public void DocumentIsAttachedToTheCourse()
        {
            IPlugin p = plugin();
            string id = neuerLehrgang(p, 0);
            int art = Id("INSERT INTO TBL_DOKUMENTE_ARTEN (Dokumentenart, Lehrgangart) VALUES ('" + n + "', 1);");
            string datei = Path.Combine(Path.GetTempPath(), n + ".png");
            // A small PNG is written to the temp folder and used as the document to attach.
            using (Bitmap b = new Bitmap(20, 10)) b.Save(datei, System.Drawing.Imaging.ImageFormat.Png);

            Assembly asm = p.GetType().Assembly;
            // The course ID and course type are boxed as object, so Activator picks the
            // constructor that also takes the file path.
            using (Form f = (Form)Activator.CreateInstance(asm.GetType("RalnoNix.Forms.DokumentEigenschaften"), (object)id, (object)typ, datei))
            {
                f.Show();
                ((ComboBox)feld(f, "cbDokumentenart")).SelectedValue = art;
                klick(f, "butSpeichern_Click");
            }
            Control liste = (Control)Activator.CreateInstance(asm.GetType("RalnoNix.Controls.LehrgangDokumente"));
            // A fresh list control bound to the course counts its attached documents.
            liste.GetType().GetMethod("bindData").Invoke(liste, new object[] { id, typ });
            Assert.Equal(1, (int)liste.GetType().GetProperty("DokumentenAnzahl").GetValue(liste, null));
            // The stored document bytes must equal the file on disk.
            Assert.Equal(File.ReadAllBytes(datei), (byte[])dal.getDataTable(
                "SELECT d.Daten FROM MOD_LV_DOKUMENTE d JOIN MOD_LV_LEHRGANG_DOKUMENTE l ON l.DokumentID = d.ID WHERE l.LehrgangID = " + id, new DataAccessParameterCollection()).Rows[0][0]);
        }
    }
}
