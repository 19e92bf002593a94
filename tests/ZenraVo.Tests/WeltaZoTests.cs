/*
 * Drives one plugin end to end through its own form and controls. plugin() seeds a fresh set of
 * rows keyed by a tick-derived name, logs a user in with a right on the seeded product group,
 * builds the main form and loads the plugin assembly through PluginServices. Each test then shows
 * the plugin's form, feeds barcodes through scan(), fires the confirmation handler by reflection
 * and checks the booking rows with plain SQL. A timer from dialoge() must be running before any
 * step that opens a modal window, or the test would block there. The static dal field is set by
 * plugin() and used by Sql and Id, so plugin() runs first in every test.
 */
using System;
using System.Collections.Generic;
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
    /// 016 WeltaZo, "Buchungen", as the program joins it behind its licence check: a user logged in,
    /// the main form and its services, PluginServices loading bin/Plugins/ElnoNoIvCTRWeltaZo.dll for a
    /// licence that lists it. An item is issued to a company and taken back by scanning, the
    /// inventory details show the booking, the admin areas list types and companies. Needs the
    /// database stand-in; message boxes are closed and the confirmation dialog confirmed as a user
    /// would. The receipt of an issue reaches the report viewer.
    /// </summary>
    public class WeltaZoTests
    {
        /// <summary>
        /// Assigned in plugin(); Sql, Id and the queries in the tests read it, so none of them work
        /// before plugin() has run.
        /// </summary>
        static DataAccessSQLClient dal;
        /// <summary>
        /// Runs any statement with an empty parameter collection and returns the first cell as a
        /// string; callers compare the result with null to mean no row.
        /// </summary>
        static string Sql(string sql) { return dal.getScalar(sql, new DataAccessParameterCollection()); }
        /// <summary>
        /// Appends SCOPE_IDENTITY() to the same batch, so an INSERT returns the key of the row it
        /// just created; some callers discard that key.
        /// </summary>
        static int Id(string sql) { return Convert.ToInt32(Sql(sql + " SELECT SCOPE_IDENTITY()")); }

        /// <summary>
        /// Depth-first search by runtime type name, not by control name; it returns the control
        /// itself if it matches, otherwise the first match in child order, or null.
        /// </summary>
        static Control find(Control c, string typ)
        {
            if (c.GetType().Name == typ) return c;
            foreach (Control k in c.Controls) { Control t = find(k, typ); if (t != null) return t; }
            return null;
        }

        /// <summary>
        /// GetMethod with only a name finds public members only and throws AmbiguousMatchException
        /// on overloads; an exception inside the target arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        static void call(object o, string methode, params object[] args)
        {
            o.GetType().GetMethod(methode).Invoke(o, args);
        }

        /// <summary>
        /// Imitates a scanner: the code goes into the first control named txtBarcode anywhere in
        /// the form, then a carriage return is raised as a key press, the key a scanner sends after
        /// a code.
        /// </summary>
        static void scan(Control form, string barcode)
        {
            TextBox tb = (TextBox)form.Controls.Find("txtBarcode", true)[0];
            tb.Text = barcode;
            // OnKeyPress is protected, so it is reached by reflection; it raises the box's
            // KeyPress handlers without a key being typed.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tb, new object[] { new KeyPressEventArgs('\r') });
        }

        /// <summary>
        /// A company, an item of a single-unit product group in a store, a booking type, all named n;
        /// the user logged in; the plugin loaded.
        /// </summary>
        static IPlugin plugin(out string n, out string firmenbarcode, out int inventarID, out IPluginHost host)
        {
            // Ticks modulo 100000000 keep at most eight digits, so each run gets a new, short
            // name; ticks ending in 123456789 give bu23456789.
            n = "bu" + DateTime.Now.Ticks % 100000000;
            // The environment variable wins over the connection from DatabaseTests; DBServer and
            // DB then refer to the same object.
            GlobalData.DBServer = GlobalData.DB = new DB(Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION") ?? DatabaseTests.Connection, "SqlClient");
            dal = GlobalData.DB.DAL;
            // Fixed so number and date formatting in the forms does not depend on the machine's
            // culture.
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            GlobalData.Feldformat = new Feldformat(dal, Color.White, Color.White, Color.White);
            int bez = Id("INSERT INTO TBL_BEZEICHNUNGEN (SprachID, Text) VALUES (1, '" + n + "');");
            if (Sql("SELECT Praefix FROM TBL_STANDORTTYPEN WHERE CodeFlag = 'F'") == null)
                Id("INSERT INTO TBL_STANDORTTYPEN (CodeFlag, Praefix, BezeichnungID) VALUES ('F', 'F', " + bez + ");");
            // A new store type, field and store on every run; the field's IndexStart and
            // IndexLaenge are 0 and 2.
            int typ = Id("INSERT INTO TBL_STANDORTTYPEN (CodeFlag, Praefix, BezeichnungID) VALUES ('L', 'L', " + bez + ");");
            int feld = Id("INSERT INTO TBL_STANDORTFELDER (BezeichnungID, IndexStart, IndexLaenge) VALUES (" + bez + ", 0, 2);");
            Id("INSERT INTO TBL_STANDORTTYPEN_FELDER (TypID, FeldID) VALUES (" + typ + ", " + feld + ");");
            int lager = Id("INSERT INTO TBL_STANDORTE (Name, Code, TypID, FeldID) VALUES ('" + n + "', '" + n + "', " + typ + ", " + feld + ");");
            // OK and GELOESCHT status rows are created only when missing, so runs share them; the
            // item gets the OK row's ID.
            if (Sql("SELECT ID FROM TBL_STATUS WHERE CodeFlag = 'OK'") == null)
                Id("INSERT INTO TBL_STATUS (Status, CodeFlag) VALUES ('" + n + "', 'OK');");
            int status = Convert.ToInt32(Sql("SELECT ID FROM TBL_STATUS WHERE CodeFlag = 'OK'"));
            if (Sql("SELECT ID FROM TBL_STATUS WHERE CodeFlag = 'GELOESCHT'") == null)
                Id("INSERT INTO TBL_STATUS (Status, CodeFlag) VALUES ('geloescht', 'GELOESCHT');");
            int wg = Id("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES ('" + n + "');");
            // A new EINZEL attribute row on every run, linked to this run's product group.
            int einzel = Id("INSERT INTO TBL_ATTRIBUTE (Code) VALUES ('EINZEL');");
            Sql("INSERT INTO TBL_WARENGRUPPEN_ATTRIBUTE (WarengruppenID, AttributID) VALUES (" + wg + ", " + einzel + ")");
            int abt = Id("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES ('" + n + "');");
            // The item number is n, the same text scanned as the item's barcode in the tests.
            inventarID = Id("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, WarengruppenID, Status, AbteilungsID) VALUES ('" + n + "', 'Leiter', " + wg + ", " + status + ", " + abt + ");");
            Id("INSERT INTO TBL_INVENTAR_STANDORTE (InventarID, StandortID, Menge) VALUES (" + inventarID + ", " + lager + ", 1);");
            // The booking type's name is n, which the admin test expects to find in the types
            // list.
            Id("INSERT INTO bTBL_BUCHUNGSTYPEN (Buchungstyp, MaximalePositionen) VALUES ('" + n + "', 5);");
            // Company name and number are both n; the admin test expects one of them in the
            // companies list.
            Id("INSERT INTO bTBL_FIRMEN (Name, Firmennummer) VALUES ('" + n + "', '" + n + "');");
            // The company barcode is the F type's prefix followed by n; with prefix F and n
            // bu23456789 it is Fbu23456789.
            firmenbarcode = Sql("SELECT Praefix FROM TBL_STANDORTTYPEN WHERE CodeFlag = 'F'") + n;

            // the logged-in user, with the right to open the product group
            int benutzer = Id("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname) VALUES ('" + n + "', 'Erika', 'Muster');");
            // Right type and right are reused when present, otherwise inserted; the new key is
            // turned into a string to match what Sql returns.
            string rt = Sql("SELECT ID FROM TBL_RECHTETYPEN WHERE CodeKey = 'ZenraVo.BLL.Warengruppe'") ?? Id("INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) VALUES ('Warengruppe', 'ZenraVo.BLL.Warengruppe');").ToString();
            string r = Sql("SELECT ID FROM TBL_RECHTE WHERE CodeKey = 'open'") ?? Id("INSERT INTO TBL_RECHTE (Name, CodeKey) VALUES ('open', 'open');").ToString();
            int gr = Id("INSERT INTO TBL_GRUPPEN (Name) VALUES ('" + n + "');");
            Sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (" + benutzer + ", " + gr + ")");
            // The ObjektID is the product group's key, written as text, so the open right covers
            // that group.
            int be = Id("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) VALUES (" + rt + ", " + r + ", '" + wg + "');");
            Sql("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (" + gr + ", " + be + ")");
            // Logged in by setting CurrentUser directly; SetUserRights reads rights for this user,
            // so it must follow the group and permission rows above.
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "Muster", n, null, false, null, 0);
            GlobalData.SetUserRights();

            // the main form: its services (the content manager notifies its windows), the reports it loads after a login
            foreach (Type t in new[] { typeof(ElnoNoIvContent.Contract.IContentManager), typeof(ElnoNoIvLOG.Contract.ILogService), typeof(HuDIvRessourceManager.Contract.IResourceManager) })
                GlobalData.ServiceContainer.RemoveService(t);
            // Runs after the removal loop, so any of these services the constructor registers are
            // not left from an earlier test; the form itself is not kept.
            new Forms.Main.Main();
            // Loads the reports; the receipt test reads the issue receipt back through
            // ReportTests.
            ReportTests.Berichte();

            // host is the same PluginServices object; the admin test hands it to each admin
            // control.
            PluginServices services = new PluginServices();
            host = services;
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
            // The licence list holds one entry with the plugin's CodeKey and version.
            services.AddPlugin(Path.Combine(plugins, "ElnoNoIvCTRWeltaZo.dll"), new List<object> { new LIC.Plugin("WeltaZo", "1.0") });
            // The first loaded plugin with CodeKey WeltaZo is returned; when none matches the
            // method returns null.
            foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                if (p.Instance.CodeKey == "WeltaZo") return p.Instance;
            return null;
        }

        /// <summary>Closes message boxes and confirms (or closes) the booking dialog while the test waits in them.</summary>
        static Timer dialoge(bool bestaetigen = true)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps running inside a modal
            // dialog's message loop and can act on that dialog.
            Timer t = new Timer();
            t.Interval = 200;
            t.Tick += delegate
            {
                // One form is handled per tick; the break also leaves the loop before the closed
                // form changes OpenForms under the enumeration.
                foreach (Form f in Application.OpenForms)
                {
                    // With bestaetigen set, btn_Weiter is clicked; otherwise the dialog is closed,
                    // which the cancelled-return test expects to leave the booking unchanged.
                    if (f.GetType().Name == "frmBestaetigung") { if (bestaetigen) ((Button)f.Controls.Find("btn_Weiter", true)[0]).PerformClick(); else f.Close(); break; }
                    if (f.GetType().Name == "MessageBoxForm") { f.Close(); break; }
                }
            };
            // Started before the form opens; disposing it at the end of the using block stops it.
            t.Start();
            return t;
        }

        [Fact]
        public void ItemIsIssuedToTheScannedCompanyAndTakenBack()
        {
            string n, firma; int inventarID; IPluginHost host;
            IPlugin p = plugin(out n, out firma, out inventarID, out host);
            // Counts this item's positions without a return date, that is, the ones still issued.
            string offen = "SELECT count(*) FROM bTBL_BUCHUNGEN_POSITIONEN WHERE Ruecknahmedatum IS NULL AND InventarID = " + inventarID;
            using (Timer t = dialoge())
            using (Form form = p.Form)
            {
                form.Show();
                Application.DoEvents();
                Control ausgabe = find(form, "Ausgabe_AnFirma");
                // the company's barcode, then the item's: an issue, booked on confirmation
                scan(form, firma);
                scan(form, n);
                // Sender null and empty args; the timer confirms the dialog this opens, so the
                // call returns only after the booking step has finished.
                call(ausgabe, "ctrlAusgabeAnFirma_Info1_AusgabeBestaetigt", null, EventArgs.Empty);
                // One open position: the issue has been booked.
                Assert.Equal("1", Sql(offen));

                // the bookings tab of the inventory details sees the open booking
                InventarExtension ext = p.invExt;
                // The item is loaded with the current user's rights, as the details view would.
                ext.SetInventar(new InventarDB(dal, GlobalData.UserRights).getInventar(inventarID));
                bool offeneBuchung = false;
                // The lambda's Target and Method become the event handler, so the flag the event
                // passes ends up in offeneBuchung.
                Action<bool> gemeldet = b => offeneBuchung = b;
                EventInfo ev = ext.GetType().GetEvent("offeneBuchunghandled");
                // CreateDelegate converts to the event's own delegate type, which must take one
                // bool and return void.
                ev.AddEventHandler(ext, Delegate.CreateDelegate(ev.EventHandlerType, gemeldet.Target, gemeldet.Method));
                // aktualisiere runs while the control sits in a shown form; disposing the form
                // right after also disposes ext.
                using (Form details = new Form()) { details.Controls.Add(ext); details.Show(); call(ext, "aktualisiere"); }
                // True only if the event fired with true during aktualisiere.
                Assert.True(offeneBuchung);

                // the item scanned again for the same company is taken back
                scan(form, firma);
                // The same company and item again: the item is already issued, so this pair books
                // a return.
                scan(form, n);
                call(ausgabe, "ctrlAusgabeAnFirma_Info1_AusgabeBestaetigt", null, EventArgs.Empty);
                // No open position remains: the return date has been written.
                Assert.Equal("0", Sql(offen));
            }
        }

        [Fact]
        public void CancelledReturnLeavesTheItemIssued()
        {
            string n, firma; int inventarID; IPluginHost host;
            IPlugin p = plugin(out n, out firma, out inventarID, out host);
            using (Form form = p.Form)
            {
                form.Show();
                Application.DoEvents();
                Control ausgabe = find(form, "Ausgabe_AnFirma");
                // Each step gets its own timer, so the issue is confirmed and the following return
                // can be cancelled.
                using (Timer t = dialoge()) { scan(form, firma); scan(form, n); call(ausgabe, "ctrlAusgabeAnFirma_Info1_AusgabeBestaetigt", null, EventArgs.Empty); }
                // scanned again for a return, whose confirmation dialog is closed without saving
                using (Timer t = dialoge(false)) { scan(form, firma); scan(form, n); call(ausgabe, "ctrlAusgabeAnFirma_Info1_AusgabeBestaetigt", null, EventArgs.Empty); }
                // Still one open position, since the return was not saved.
                Assert.Equal("1", Sql("SELECT count(*) FROM bTBL_BUCHUNGEN_POSITIONEN WHERE Ruecknahmedatum IS NULL AND InventarID = " + inventarID));
            }
        }

        [Fact]
        public void IssueReceipt_ReachesTheReportViewer()
        {
            string n, firma; int inventarID; IPluginHost host;
            IPlugin p = plugin(out n, out firma, out inventarID, out host);
            using (Timer t = dialoge())
            using (Form form = p.Form)
            {
                form.Show();
                Application.DoEvents();
                scan(form, firma);
                scan(form, n);
                call(find(form, "Ausgabe_AnFirma"), "ctrlAusgabeAnFirma_Info1_AusgabeBestaetigt", null, EventArgs.Empty);
                // The first row of the issue receipt's booking table is read; the receipt must
                // hold at least one row.
                System.Data.DataRow zeile = ReportTests.Daten(ReportTests.Bericht("Buchungen.Buchungen.Ausgabebeleg"), "NewDataSet_TBL_BUCHUNGEN").Rows[0];
                // Item number and company name were both seeded as n.
                Assert.Equal(n, zeile["Inventarnummer"]);
                Assert.Equal(n, zeile["Firmenname"]);
            }
        }

        [Fact]
        public void AdminAreasListBookingTypesAndCompanies()
        {
            string n, firma; int inventarID; IPluginHost host;
            IPlugin p = plugin(out n, out firma, out inventarID, out host);
            // Item texts from every admin area are collected into one list.
            List<string> zeilen = new List<string>();
            // Each child node of the plugin's admin XML gives a control class name and an area
            // name.
            foreach (System.Xml.XmlNode knoten in p.verwaltungXML.DocumentElement.ChildNodes)
            {
                // Created from the plugin's own assembly by full type name.
                Control c = (Control)p.GetType().Assembly.CreateInstance(knoten.Attributes["control"].Value);
                // The HOST property is set through its setter method before the control is shown.
                call(c, "set_HOST", host);
                using (Form form = new Form())
                {
                    form.Controls.Add(c);
                    form.Show();
                    // DoEvents lets the shown control fill its lists; the area named Firmen is
                    // then searched for lvFirmen, every other area for elnoNoListView1.
                    Application.DoEvents();
                    // the list of types, the list of companies
                    foreach (Control liste in c.Controls.Find(knoten.Attributes["name"].Value == "Firmen" ? "lvFirmen" : "elnoNoListView1", true))
                        foreach (ListViewItem i in ((ListView)liste).Items) zeilen.Add(i.Text);
                }
            }
            // the booking type and the company number
            Assert.Equal(2, zeilen.FindAll(z => z == n).Count);
        }
    }
}
