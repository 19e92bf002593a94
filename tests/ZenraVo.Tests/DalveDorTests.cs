/*
 * These tests drive the DalveDor ordering plugin against a live SQL Server database. Each test
 * first calls plugin(), which seeds its own user, supplier, cost centre and order, sets the
 * GlobalData statics that a login would set, and loads the plugin DLL through PluginServices. The
 * plugin's forms and classes are known here only by name, so neu creates them through the loaded
 * assembly, feld reads their private fields, and private handlers are invoked by reflection. The
 * results are checked by reading rows back with Sql. The static dal is replaced by every plugin()
 * call, so Sql and Id only work after that call.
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
    /// 015 DalveDor, "Bestellwesen", as the program joins it behind its licence check: a user logged
    /// in, PluginServices loading bin/Plugins/ElnoNoIvCTRDalveDor.dll for a licence that lists it.
    /// The order overview lists the user's order, the admin areas open, an order gets a discount and
    /// a new status, and a failed SAP hand-over is sent again. Needs the database stand-in.
    /// </summary>
    public class DalveDorTests
    {
        /// <summary>
        /// Set by plugin(), and every call replaces it; Sql and Id go through it.
        /// </summary>
        static DataAccessSQLClient dal;
        /// <summary>
        /// Returns the first column of the first row as a string, or nothing useful for plain
        /// INSERT, UPDATE or DELETE statements. Bit columns come back as "True" or "False", which
        /// is why the assertions compare against those strings.
        /// </summary>
        static string Sql(string sql) { return dal.getScalar(sql, new DataAccessParameterCollection()); }
        /// <summary>
        /// Runs the insert and SCOPE_IDENTITY in one batch, so the id comes from the row this batch
        /// inserted; the insert strings end in ';' to keep the two statements apart. A result of
        /// "42" becomes 42.
        /// </summary>
        static int Id(string sql) { return Convert.ToInt32(Sql(sql + " SELECT SCOPE_IDENTITY()")); }

        /// <summary>
        /// A user n with the ordering rights, a supplier n, a cost centre and an order of the user
        /// (status 1, 100 € net); the plugin loaded.
        /// </summary>
        static IPlugin plugin(out string n, out int bestellung)
        {
            // The remainder keeps at most eight digits, e.g. "bw12345678". The same value serves
            // as login, supplier name, creditor number and cost-centre name, so a test can find
            // its own rows. Two calls clash only if their tick counts share that remainder.
            n = "bw" + DateTime.Now.Ticks % 100000000;
            // The environment variable wins when it is set; DBServer and DB refer to the same DB
            // object.
            GlobalData.DBServer = GlobalData.DB = new DB(Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION") ?? DatabaseTests.Connection, "SqlClient");
            dal = GlobalData.DB.DAL;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            GlobalData.Feldformat = new Feldformat(dal, Color.White, Color.White, Color.White);

            int benutzer = Id("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname) VALUES ('" + n + "', 'Erika', 'Muster');");
            // The rights are stored per user as XML. All four are true, so the same user can
            // order, change status, send to SAP and edit all orders. They are written before the
            // user is made current and SetUserRights runs.
            Sql("INSERT INTO TBL_ANWENDUNG (Schluessel, UserID, Wert) VALUES ('Settings.ZENRAVO-Bestellwesen-Rechte.xml', " + benutzer
                + ", '<Rechte><ORDER>true</ORDER><SETSTATUS>true</SETSTATUS><SENDTOSAP>true</SENDTOSAP><EDITALL>true</EDITALL></Rechte>')");
            int firma = Id("INSERT INTO MOD_BESTELLWESEN_FIRMEN (Name, Kreditorennummer) VALUES ('" + n + "', '" + n + "');");
            int kst = Id("INSERT INTO TBL_KOSTENSTELLEN (Name, Nummer) VALUES ('" + n + "', '" + n + "');");
            // Status 1, VAT rates 19 and 7, and Summe 119, which is the 100 € net plus 19 % VAT.
            bestellung = Id("INSERT INTO MOD_BESTELLWESEN_BESTELLUNGEN (BenutzerID, Datum, FirmaID, KostenstellenID, StatusID, MwStNormal, MwStReduziert, Summe) VALUES ("
                + benutzer + ", GETDATE(), " + firma + ", " + kst + ", 1, 19, 7, 119);");
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "Muster", n, null, false, null, 0);
            GlobalData.SetUserRights();
            // Called after the cost-centre row exists, so the refreshed list can contain it.
            GlobalData.refreshKostenstellen(true);

            PluginServices services = new PluginServices();
            // Goes two levels up from the test's base directory, then into bin/Plugins.
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
            // The licence list passed along names DalveDor at version 1.0, and the loop below
            // matches that key.
            services.AddPlugin(Path.Combine(plugins, "ElnoNoIvCTRDalveDor.dll"), new List<object> { new LIC.Plugin("DalveDor", "1.0") });
            // Returns the first plugin whose CodeKey is DalveDor, or null when none loaded; the
            // first test asserts against that null.
            foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                if (p.Instance.CodeKey == "DalveDor") return p.Instance;
            return null;
        }

        /// <summary>An instance of the plugin's class typ.</summary>
        static object neu(IPlugin p, string typ, params object[] args)
        {
            // GetType with true throws when the name is not in the plugin's assembly instead of
            // returning null. Nested types are named with '+'. Activator picks the constructor
            // that fits args.
            return Activator.CreateInstance(p.GetType().Assembly.GetType(typ, true), args);
        }

        /// <summary>The order read by the plugin's own order class.</summary>
        static object bestellung(IPlugin p, int id)
        {
            // The row is read again on every call, so the object reflects the latest saved state,
            // e.g. the discount saved before the status change.
            System.Data.DataTable dt = dal.getDataTable("SELECT * FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id, new DataAccessParameterCollection());
            return neu(p, "DalveDor.BLL.clsBestellung", dt.Rows[0]);
        }

        /// <summary>
        /// Finds public or non-public fields on the runtime type. Private fields of base classes
        /// are not found this way, so GetField returns null and the call throws.
        /// </summary>
        static T feld<T>(object o, string name) { return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o); }

        [Fact]
        public void Overview_ListsTheOrderAndTheAdminAreasOpen()
        {
            string n; int id;
            IPlugin p = plugin(out n, out id);
            Assert.NotNull(p);
            // The plugin's Form is disposed when the block ends.
            using (Form f = p.Form)
            {
                f.Show();
                // Searches all nested controls; [0] throws if no list has that name.
                ListView lv = (ListView)f.Controls.Find("lvBestellungen", true)[0];
                bool gefunden = false;
                // n is the login, supplier name and cost-centre name, so any column showing one of
                // them counts as finding the order.
                foreach (ListViewItem item in lv.Items)
                    foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                        if (sub.Text == n) gefunden = true;
                Assert.True(gefunden);
            }
            // Each child node names a control type in its "control" attribute. CreateInstance
            // returns null for an unknown name, and NotNull catches that.
            foreach (System.Xml.XmlNode knoten in p.verwaltungXML.DocumentElement.ChildNodes)
                using (Control c = (Control)p.GetType().Assembly.CreateInstance(knoten.Attributes["control"].Value))
                    Assert.NotNull(c);
        }

        [Fact]
        public void Order_TakesADiscountAndANewStatus_WithHistory()
        {
            string n; int id;
            IPlugin p = plugin(out n, out id);

            // The order object is read fresh from the database before the discount dialog is built
            // on it.
            Form rabatt = (Form)neu(p, "DalveDor.Forms.Rabatt", bestellung(p, id), false);
            rabatt.Show();
            ((RadioButton)rabatt.Controls[1]).Checked = true;   // the amount in euro
            ((TextBox)rabatt.Controls[2]).Text = "10";
            ((Button)rabatt.Controls[3]).PerformClick();
            // The click must close the dialog with OK.
            Assert.Equal(DialogResult.OK, rabatt.DialogResult);
            Assert.Equal(10m, Convert.ToDecimal(Sql("SELECT Rabatt FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id)));
            // RabattProzent false records the 10 as an amount, not a percentage.
            Assert.Equal("False", Sql("SELECT RabattProzent FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id));

            // Reading the order again gives the status dialog the discount that was just saved.
            object status = neu(p, "DalveDor.Forms.StatusAendern", bestellung(p, id));
            status.GetType().GetMethod("SetStatus").Invoke(status, new object[] { 2 });
            Assert.Equal("2", Sql("SELECT StatusID FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id));
            // One history row for the discount and one for the status give "2".
            Assert.Equal("2", Sql("SELECT COUNT(*) FROM MOD_BESTELLWESEN_HISTORIE WHERE BestellungID = " + id + " AND Feld IN ('Rabatt', 'Status')"));
        }

        [Fact]
        public void Editor_ShowsAnOrderedOrderReadOnly()
        {
            string n; int id;
            IPlugin p = plugin(out n, out id);
            // The order is set to status 2 in the database before its row is read, so the editor
            // opens an order that is already ordered.
            Sql("UPDATE MOD_BESTELLWESEN_BESTELLUNGEN SET StatusID = 2 WHERE ID = " + id);
            // The editor's row carries a Benutzer column, given here as a literal.
            System.Data.DataTable dt = dal.getDataTable("SELECT *, 'Muster, Erika' AS Benutzer FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id, new DataAccessParameterCollection());
            // The enum is nested in Global, hence the '+'.
            Type formtyp = p.GetType().Assembly.GetType("DalveDor.Global+Formtyp");
            using (Form editor = (Form)neu(p, "DalveDor.Forms.BestellungNeuBearbeiten", Enum.Parse(formtyp, "Bearbeiten"), dt.Rows[0]))
            {
                // bSchreibschutz is the editor's private read-only flag.
                Assert.True(feld<bool>(editor, "bSchreibschutz"));
                Assert.False(((Control)editor.Controls.Find("feldFirma", true)[0]).Enabled);
            }
        }

        /// <summary>
        /// The editor's status dialog sets the order to "ordered", then the pending edits are saved:
        /// the order keeps the new status.
        /// </summary>
        [Fact]
        public void Editor_SavingAfterAStatusChangeKeepsTheStatus()
        {
            string n; int id;
            IPlugin p = plugin(out n, out id);
            System.Data.DataTable dt = dal.getDataTable("SELECT *, 'Muster, Erika' AS Benutzer FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id, new DataAccessParameterCollection());
            Type formtyp = p.GetType().Assembly.GetType("DalveDor.Global+Formtyp");
            using (Form editor = (Form)neu(p, "DalveDor.Forms.BestellungNeuBearbeiten", Enum.Parse(formtyp, "Bearbeiten"), dt.Rows[0]))
            {
                // The dialog works on the editor's own actBestellung object rather than a fresh
                // read, so the later SaveDaten saves the same object that the dialog changed.
                object status = neu(p, "DalveDor.Forms.StatusAendern", feld<object>(editor, "actBestellung"));
                status.GetType().GetMethod("SetStatus").Invoke(status, new object[] { 2 });
                // SaveDaten is private and takes no arguments.
                editor.GetType().GetMethod("SaveDaten", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, null);
            }
            // Checked after the editor is disposed, so the saved row is what counts.
            Assert.Equal("2", Sql("SELECT StatusID FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id));
        }

        /// <summary>While another user saves orders, each new order the editor saves is the one it goes on with.</summary>
        [Fact]
        public void Editor_GoesOnWithItsOwnNewOrderWhileAnotherUserSavesOrders()
        {
            string n; int id;
            IPlugin p = plugin(out n, out id);
            // Read as strings and spliced straight into the thread's SQL; kst is converted to int
            // because it is the key into the cost-centre dictionary.
            string firma = Sql("SELECT FirmaID FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id);
            int kst = Convert.ToInt32(Sql("SELECT KostenstellenID FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id));
            string benutzer = Sql("SELECT BenutzerID FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id);
            // A second user, login n + "b", owns the orders the thread inserts.
            int anderer = Id("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname) VALUES ('" + n + "b', 'Max', 'Muster');");
            Type global = p.GetType().Assembly.GetType("DalveDor.Global");
            Type formtyp = global.GetNestedType("Formtyp");
            // Static field, so GetValue takes a null target.
            KostenstelleDictionary kostenstellen = (KostenstelleDictionary)global.GetField("Kostenstellen").GetValue(null);
            // A separate client on the same connection string, so the thread does not use dal's
            // connection.
            DataAccessSQLClient zweiter = new DataAccessSQLClient(dal.ConnectionString);
            bool fertig = false;
            // Keeps inserting orders as the other user until fertig is set, so new identities
            // interleave with the editor's saves.
            System.Threading.Thread andererBenutzer = new System.Threading.Thread(() =>
            {
                while (!fertig)
                    zweiter.sendStatement("INSERT INTO MOD_BESTELLWESEN_BESTELLUNGEN (BenutzerID, Datum, FirmaID, KostenstellenID, StatusID, MwStNormal, MwStReduziert, Summe) VALUES ("
                        + anderer + ", GETDATE(), " + firma + ", " + kst + ", 1, 19, 7, 0)", new DataAccessParameterCollection());
            });
            andererBenutzer.Start();
            try
            {
                // Twenty rounds, each with a new editor in Neu mode and no row. It gets supplier,
                // cost centre and Angebot false, then saves. The id the editor keeps must belong
                // to an order of the logged-in user, not to one of the other user's inserts.
                for (int i = 0; i < 20; i++)
                    using (Form editor = (Form)neu(p, "DalveDor.Forms.BestellungNeuBearbeiten", Enum.Parse(formtyp, "Neu"), null))
                    {
                        feld<HuDatenfeldDyn>(editor, "feldFirma").bindControlByID(firma);
                        feld<HuDatenfeld<Kostenstelle>>(editor, "feldKostenstelle").bindControl(kostenstellen[kst]);
                        feld<HuDatenfeldDyn>(editor, "feldAngebot").bindControl(false);
                        editor.GetType().GetMethod("SaveDaten", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, null);
                        Assert.Equal(benutzer, Sql("SELECT BenutzerID FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + feld<object>(editor, "_BestellungID")));
                    }
            }
            finally
            {
                // Stops the loop and waits for the thread before cleaning up. History rows are
                // deleted first because the subquery finds them through the orders that still
                // exist.
                fertig = true;
                andererBenutzer.Join();
                Sql("DELETE FROM MOD_BESTELLWESEN_HISTORIE WHERE BestellungID IN (SELECT ID FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE BenutzerID = " + anderer + ")");
                Sql("DELETE FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE BenutzerID = " + anderer);
            }
        }

        /// <summary>
        /// The order-based legacy totals of a position priced per 10 (12 € per 10, 25 pieces, normal
        /// VAT 19 %): 30 € net and 5.70 € VAT, as the other overloads give.
        /// </summary>
        [Fact]
        public void Totals_LegacyOrderBasedDividesByThePricingUnit()
        {
            string n; int id;
            IPlugin p = plugin(out n, out id);
            // 25 pieces at 12 € per 10: 25 × 12 / 10 = 30 € net, and 30 × 19 % = 5.70 € VAT.
            Sql("INSERT INTO MOD_BESTELLWESEN_BESTELLPOSITIONEN (BestellungID, Bezeichnung, Anzahl, Preis, PreisProEinheit, MwStSatz) VALUES ("
                + id + ", 'Schrauben', 25, 12, 10, 2)");
            System.Data.DataTable positionen = dal.getDataTable("SELECT * FROM MOD_BESTELLWESEN_BESTELLPOSITIONEN WHERE BestellungID = " + id, new DataAccessParameterCollection());
            object summen = neu(p, "DalveDor.BLL.clsSummen");
            // The overload is chosen by its parameter types (positions table and order object),
            // because LoadSummenOrig has other overloads.
            summen.GetType().GetMethod("LoadSummenOrig", new[] { typeof(System.Data.DataTable), p.GetType().Assembly.GetType("DalveDor.BLL.clsBestellung") })
                .Invoke(summen, new[] { positionen, bestellung(p, id) });
            Assert.Equal(30m, feld<decimal>(summen, "dcSumme"));
            Assert.Equal(5.7m, feld<decimal>(summen, "dcMwStNormal"));
        }

        /// <summary>The account types' search box finds an account type with an asterisk in it.</summary>
        [Fact]
        public void AccountTypes_SearchFindsATextWithAnAsterisk()
        {
            string n; int id;
            IPlugin p = plugin(out n, out id);
            // The asterisk is part of the stored text, and n makes that text unique.
            Sql("INSERT INTO MOD_BESTELLWESEN_KONTIERUNGSTYPEN (Kontierung, Beschreibung) VALUES ('" + n + "*K', 'Test')");
            using (Control c = (Control)neu(p, "DalveDor.Verwaltung.vKontierungstypen"))
            {
                feld<ToolStripTextBox>(c, "tstxtSuchen").Text = n + "*K";
                // Enter ('\r') starts the search; the sender is not used, so null is passed.
                c.GetType().GetMethod("tstxtSuchen_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { null, new KeyPressEventArgs('\r') });
                // Because n is unique, exactly one row should match.
                Assert.Equal(1, feld<ListView>(c, "lvKontierungstypen").Items.Count);
            }
        }

        /// <summary>The cost centres' admin area: its tool strip sits above the list, not over its header and first row.</summary>
        [Fact]
        public void CostCentres_ToolStripAboveTheList()
        {
            string n; int id;
            IPlugin p = plugin(out n, out id);
            using (Form form = new Form())
            {
                // The control is docked in a host form and shown, and DoEvents runs the layout
                // before any bounds are read.
                Control c = (Control)neu(p, "DalveDor.Verwaltung.vKostenstellen");
                c.Dock = DockStyle.Fill;
                form.Controls.Add(c);
                form.Show();
                Application.DoEvents();
                ListView lv = feld<ListView>(c, "lvKostenstellen");
                // The list must start exactly where the tool strip ends.
                Assert.Equal(feld<ToolStrip>(c, "toolStrip1").Bottom, lv.Top);
            }
        }

        [Fact]
        public void SAP_AFailedHandOverIsSentAgain()
        {
            string n; int id;
            IPlugin p = plugin(out n, out id);
            // Marks the order as handed to SAP and failed, with an error message.
            Sql("UPDATE MOD_BESTELLWESEN_BESTELLUNGEN SET SendToSAP = 1, SAPError = 1, SAPErrorMessage = 'Kreditor unbekannt' WHERE ID = " + id);

            using (Form sap = (Form)neu(p, "DalveDor.Forms.SAPStatus", bestellung(p, id)))
            {
                sap.Show();
                // The resend button must be visible for a failed hand-over.
                Assert.True(feld<Button>(sap, "btnErneutSenden").Visible);
                Assert.Equal("Kreditor unbekannt", feld<TextBox>(sap, "txtMeldung").Text);
                // ErneutSenden is public and takes no arguments.
                sap.GetType().GetMethod("ErneutSenden").Invoke(sap, null);
            }
            // After resending, the error flag is cleared, the order stays marked for SAP, and its
            // status becomes 2.
            Assert.Equal("False", Sql("SELECT SAPError FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id));
            Assert.Equal("True", Sql("SELECT SendToSAP FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id));
            Assert.Equal("2", Sql("SELECT StatusID FROM MOD_BESTELLWESEN_BESTELLUNGEN WHERE ID = " + id));
        }

        /// <summary>
        /// An order with a position, opened from the overview as a tab of the main window: its grid
        /// shows only the position columns, "Preis" being the line total (12 € per 10, 25 pieces).
        /// </summary>
        [Fact]
        public void Editor_ShowsOnlyThePositionColumns_PriceAsLineTotal()
        {
            string n; int id;
            IPlugin p = plugin(out n, out id);
            // A unit row for the position's MengeneinheitID.
            int einheit = Id("INSERT INTO TBL_INVENTAR_MENGENEINHEITEN (Bezeichnung) VALUES ('Stk');");
            Sql("INSERT INTO MOD_BESTELLWESEN_BESTELLPOSITIONEN (BestellungID, Bezeichnung, Anzahl, Preis, PreisProEinheit, MwStSatz, MengeneinheitID) VALUES ("
                + id + ", 'Schrauben', 25, 12, 10, 19, " + einheit + ")");
            // Set on the plugin's static Global before the editor is opened.
            p.GetType().Assembly.GetType("DalveDor.Global").GetField("WareneingansstandortID").SetValue(null, "1");
            // The logged-in main window from StartTests hosts the overview as a tab.
            Forms.Main.Main main = new StartTests.AngemeldetesMain();
            main.Show();
            try
            {
                // The plugin's form is added to the main window as content.
                main.newContent(p.Form, true);
                ListView lv = (ListView)p.Form.Controls.Find("lvBestellungen", true)[0];
                foreach (ListViewItem item in lv.Items)
                    if (item.Text == id.ToString()) item.Selected = true;
                Control uebersicht = lv;
                while (uebersicht.GetType().Name != "Bestelluebersicht") uebersicht = uebersicht.Parent;
                // Calls the edit button's private click handler. DoEvents lets the editor open as
                // a document of dockPanelMain.
                uebersicht.GetType().GetMethod("tsbtnBestellungBearbeiten_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uebersicht, new object[] { null, EventArgs.Empty });
                Application.DoEvents();
                DataGridView gv = null;
                // gv stays null if no editor document opened.
                foreach (WeifenLuo.WinFormsUI.Docking.IDockContent d in main.dockPanelMain.Documents)
                    if (d.GetType().Name == "BestellungNeuBearbeiten") gv = (DataGridView)((Form)d).Controls.Find("gvPositionen", true)[0];
                List<string> sichtbar = new List<string>();
                foreach (DataGridViewColumn c in gv.Columns) if (c.Visible) sichtbar.Add(c.Name + ":" + c.HeaderText);
                // Only these columns are visible: the image column's header is three spaces, and
                // PreisBerechnet is shown as "Preis".
                Assert.Equal(new[] { "imgRechnung:   ", "Position:Position", "Katalognummer:Katalognummer", "Bezeichnung:Bezeichnung",
                    "Kontierungstyp:Kontierungstyp", "Einheit:Einheit", "Anzahl:Anzahl", "PreisBerechnet:Preis" }, sichtbar);
                // The line total: 25 × 12 / 10 = 30.
                Assert.Equal(30m, Convert.ToDecimal(gv.Rows[0].Cells["PreisBerechnet"].Value));
            }
            finally { main.Close(); }
        }
    }
}
