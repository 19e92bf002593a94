/*
 * Drives the key plugin end to end against a database: each test first seeds a key item, a
 * key-store location, a person and a user with rights, then loads the plugin and drives its form
 * by reflection. schluessel writes the rows and logs the user in, and it must run first, because
 * oeffnen hands the location it created to the plugin. oeffnen builds the main form, loads and
 * licenses the plugin, and passes its shown form to the test body. ausgabeOderRuecknahme plays a
 * scan of badge and key on that form, and the tests then read the booked quantities, issue dates
 * and receipt straight from the tables and reports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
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
    /// 038 LorvaRio, the key management ("Schlüsselverwaltung"), as the program joins it behind its
    /// licence check: a user logged in, the main form and its services, PluginServices loading
    /// bin/Plugins/ElnoNoIvCTRLorvaRio.dll for a licence that lists it, the key-store location chosen
    /// in its header. A key is issued to a scanned person or taken back, the overview lists the keys.
    /// Needs the database stand-in.
    /// </summary>
    public class LorvaRioTests
    {
        /// <summary>
        /// Suffix that keeps every name this instance inserts unique: an 18-digit tick count, such
        /// as 638000001234567890, keeps the ten digits from index 8 on, "1234567890", which change
        /// from run to run.
        /// </summary>
        private readonly string t = DateTime.Now.Ticks.ToString().Substring(8);
        /// <summary>
        /// Ids of the key item, the key-store location and the person, set by schluessel and read
        /// by the assertions and by oeffnen.
        /// </summary>
        private int inv, lager, person;

        private static DataAccessParameterCollection werte(object[] w)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < w.Length; i++)
                p.Add("@p" + i, w[i], w[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            return p;
        }
        private static void sql(string s, params object[] w) { GlobalData.DB.DAL.sendStatement(s, werte(w)); }
        private static string wert(string s, params object[] w) { return GlobalData.DB.DAL.getScalar(s, werte(w)); }
        /// <summary>
        /// Reads a single value and converts it to int; an id lookup that finds nothing fails here
        /// rather than returning zero.
        /// </summary>
        private static int id(string s, params object[] w) { return Convert.ToInt32(wert(s, w)); }
        /// <summary>
        /// Total quantity of the key held by one person or one location. SUM over no rows is NULL,
        /// so a holding that was removed entirely reads as empty text, while a row left with zero
        /// would read as 0.
        /// </summary>
        private string menge(string tabelle, string spalte, int wo) { return wert("SELECT SUM(Menge) FROM " + tabelle + " WHERE InventarID = @p0 AND " + spalte + " = @p1", inv, wo); }
        /// <summary>
        /// Reads the key's stored value for the field definition with the given CodeFlag, such as
        /// the first or last issue date.
        /// </summary>
        private string datum(string codeFlag) { return wert("SELECT d.Wert FROM TBL_INVENTAR_DATEN d JOIN TBL_FELDDEFINITIONEN f ON f.ID = d.FeldDefinitionenID WHERE d.InventarID = @p0 AND f.CodeFlag = @p1", inv, codeFlag); }

        /// <summary>
        /// A key-store location holding <paramref name="imLager"/> of a key (goods group with the
        /// attribute <paramref name="attribut"/>), a person holding <paramref name="beiPerson"/> of it,
        /// the issue-date fields, and the login (as StartTests) of a user with the "open" right on its
        /// department, goods group and location.
        /// </summary>
        private void schluessel(int imLager, int beiPerson, string attribut = "SCHLUESSELVERWALTUNG")
        {
            // Connection from the environment variable, or DatabaseTests.Connection when it is
            // unset; DBServer and DB share the same object.
            GlobalData.DBServer = GlobalData.DB = new DB(Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION") ?? DatabaseTests.Connection, "SqlClient");
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            GlobalData.Feldformat = new Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            GlobalData.RefreshGlobalDBSettings();

            // The location type needs a caption in the language named Deutsch; the two inserts
            // after it take that caption through MAX(ID), so they must follow directly.
            sql("INSERT INTO TBL_BEZEICHNUNGEN (SprachID, Text) VALUES ((SELECT MIN(ID) FROM TBL_SPRACHEN WHERE Name = 'Deutsch'), @p0)", "ST" + t);
            sql("INSERT INTO TBL_STANDORTTYPEN (BezeichnungID, CodeFlag, Praefix) VALUES ((SELECT MAX(ID) FROM TBL_BEZEICHNUNGEN), 'S', @p0)", "ST" + t);
            int typ = id("SELECT MAX(ID) FROM TBL_STANDORTTYPEN");
            // One location field starting at index 0 with length 2, matching the two-character
            // code "01" given to insertStandort below.
            sql("INSERT INTO TBL_STANDORTFELDER (BezeichnungID, IndexStart, IndexLaenge) VALUES ((SELECT MAX(ID) FROM TBL_BEZEICHNUNGEN), 0, 2)");
            sql("INSERT INTO TBL_STANDORTTYPEN_FELDER (TypID, FeldID) VALUES (@p0, (SELECT MAX(ID) FROM TBL_STANDORTFELDER))", typ);
            StandortDefinition definition = new StandortDefinitionBuilder(GlobalData.DB.DAL).GetStandortDefinition(typ);
            // The definition is read back from the new type, and its first field carries the
            // key-store location; its ID becomes the store that the plugin is later told to use.
            lager = new StandortBuilder(GlobalData.DB.DAL).insertStandort(null, "Schlüsselkasten " + t, definition.StandortDefinitionenFelder[0], "01", true, true, definition, false).ID;

            sql("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@p0)", "SA" + t);
            int abteilung = id("SELECT ID FROM TBL_ABTEILUNGEN WHERE Name = @p0", "SA" + t);
            // The attribute is created only if no row has that code, so repeated runs share one
            // row; MIN(ID) in the link below picks it either way.
            sql("INSERT INTO TBL_ATTRIBUTE (Code, Type, Bezeichnung) SELECT @p0, 'W', @p0 WHERE NOT EXISTS (SELECT 1 FROM TBL_ATTRIBUTE WHERE Code = @p0)", attribut);
            sql("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0)", "SW" + t);
            int warengruppe = id("SELECT ID FROM TBL_WARENGRUPPEN WHERE Name = @p0", "SW" + t);
            // Linking the goods group to the attribute is what marks the item as a key; passing
            // any other code leaves the item without the key attribute.
            sql("INSERT INTO TBL_WARENGRUPPEN_ATTRIBUTE (WarengruppenID, AttributID) VALUES (@p0, (SELECT MIN(ID) FROM TBL_ATTRIBUTE WHERE Code = @p1))", warengruppe, attribut);
            // A status row is inserted only into an empty table, and the item takes the lowest
            // status id, whatever that row is.
            sql("INSERT INTO TBL_STATUS (Status, CodeFlag) SELECT 'Einsatzbereit', 'E' WHERE NOT EXISTS (SELECT 1 FROM TBL_STATUS)");
            sql("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID, Status) VALUES (@p0, 'Schlüssel', @p1, @p2, (SELECT MIN(ID) FROM TBL_STATUS))", "SI" + t, abteilung, warengruppe);
            inv = id("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @p0", "SI" + t);
            // Zero means no holding row at all, so the store starts out without the key rather
            // than with quantity 0.
            if (imLager > 0) sql("INSERT INTO TBL_INVENTAR_STANDORTE (InventarID, StandortID, Menge) VALUES (@p0, @p1, @p2)", inv, lager, imLager);
            // The personnel number "SP" plus suffix is what the badge scan in
            // ausgabeOderRuecknahme finds, behind a "PO" prefix.
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Anna', 'Alt')", "SP" + t);
            person = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", "SP" + t);
            if (beiPerson > 0) sql("INSERT INTO TBL_INVENTAR_PERSONAL (InventarID, PersonalID, Menge) VALUES (@p0, @p1, @p2)", inv, person, beiPerson);
            // Both issue-date fields are created once per database and then shared; datum looks
            // them up by CodeFlag.
            foreach (string feld in new[] { "KK_ERSTE_AUSGABE", "KK_LETZTE_AUSGABE" })
                sql("INSERT INTO TBL_FELDDEFINITIONEN (DatenTypCode, Name, Bezeichnung, CodeFlag) SELECT 'DATETIME', @p0, @p0, @p0 WHERE NOT EXISTS (SELECT 1 FROM TBL_FELDDEFINITIONEN WHERE CodeFlag = @p0)", feld);

            // The surname is set to the login, so the issuing user's full name is the first name
            // followed by the login, as the receipt assertion expects.
            sql("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES (@p0, 'Erika', @p0, '')", "sv" + t);
            int benutzer = id("SELECT ID FROM TBL_BENUTZER WHERE LoginAccount = @p0", "sv" + t);
            sql("INSERT INTO TBL_GRUPPEN (Name) VALUES (@p0)", "sv" + t);
            int gruppe = id("SELECT ID FROM TBL_GRUPPEN WHERE Name = @p0", "sv" + t);
            sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1)", benutzer, gruppe);
            // Both rights exist afterwards, but only "open" is granted below.
            foreach (string recht in new[] { "open", "write" })
                sql("INSERT INTO TBL_RECHTE (Name, CodeKey) SELECT @p0, @p0 WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTE WHERE CodeKey = @p0)", recht);
            // Right types are looked up by CodeKey; the first three are the ones the grant loop
            // uses, built as "ZenraVo.BLL." plus the object kind.
            foreach (string typCode in new[] { "ZenraVo.BLL.Abteilung", "ZenraVo.BLL.Warengruppe", "ZenraVo.BLL.Standort", "ZenraVo.BLL.Kostenstelle", "Feld", "Function" })
                sql("INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) SELECT @p0, @p0 WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTETYPEN WHERE CodeKey = @p0)", typCode);
            // Pairs of object kind and id: the loop steps by two and grants "open" on the
            // department, the goods group and the store location.
            object[] rechte = { "Abteilung", abteilung, "Warengruppe", warengruppe, "Standort", lager };
            for (int i = 0; i < rechte.Length; i += 2)
            {
                sql("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) SELECT (SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = @p0), (SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = 'open'), @p1",
                    "ZenraVo.BLL." + rechte[i], rechte[i + 1].ToString());
                // Takes the permission just inserted through MAX(ID), so each grant must be linked
                // before the next one is written.
                sql("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (@p0, @p1)", gruppe, id("SELECT MAX(ID) FROM TBL_BERECHTIGUNGEN"));
            }
            // Logs the seeded user in; SetUserRights then loads its group's permissions for the
            // checks the plugin makes.
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "sv" + t, "sv" + t, null, false, null, 0);
            GlobalData.SetUserRights();
            // Passing true reloads the cached locations, goods groups and departments, so the rows
            // inserted above can be seen.
            GlobalData.refreshStandorte(true);
            GlobalData.refreshWarengruppen(true);
            GlobalData.refreshAbteilungen(true);
        }

        /// <summary>
        /// The main form and its services, the plugin loaded and licensed as PluginServices does, the
        /// key store chosen (what the header's location field stores), its form opened.
        /// </summary>
        private void oeffnen(Action<Form> job)
        {
            // The service container is static and the main form registers these services again, so
            // they are removed before it is built.
            foreach (Type s in new[] { typeof(ElnoNoIvContent.Contract.IContentManager), typeof(ElnoNoIvLOG.Contract.ILogService), typeof(HuDIvRessourceManager.Contract.IResourceManager) })
                GlobalData.ServiceContainer.RemoveService(s);
            new Forms.Main.Main();
            // Runs before the plugin is loaded; the tests later read the receipt through
            // ReportTests.Bericht, Parameter and Daten.
            ReportTests.Berichte();
            IPlugin plugin = null;
            try
            {
                PluginServices services = new PluginServices();
                // Goes two folders up from the test runner's base directory into bin/Plugins.
                string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
                // The licence entry names the plugin's code key, which is what lets AddPlugin
                // accept the assembly.
                services.AddPlugin(Path.GetFullPath(Path.Combine(plugins, "ElnoNoIvCTRLorvaRio.dll")), new List<object> { new LIC.Plugin("LorvaRio", "1.0") });
                foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                    if (p.Instance.CodeKey == "LorvaRio") plugin = p.Instance;
                // Writes the static store location of the plugin's Global class, which the
                // header's location field would otherwise hold; it must be set before the form is
                // read.
                plugin.GetType().Assembly.GetType("LorvaRio.Global").GetField("StandortIDKleiderkammer").SetValue(null, lager);
                // the receipt shown in a window, as the setting KK_PrintPreview does
                plugin.GetType().Assembly.GetType("LorvaRio.Global").GetField("PrintPreview").SetValue(null, true);
                Form form = plugin.Form;
                // Showing the form and pumping messages lets its load handlers fill the tabs
                // before the test body runs.
                form.Show();
                Application.DoEvents();
                job(form);
            }
            finally
            {
                // Disposed even when an assertion fails, so the next test starts with a fresh
                // plugin.
                if (plugin != null) plugin.Dispose();
            }
        }

        private static object aufrufen(object o, string methode, params object[] args)
        {
            // Finds the instance method by name, including private handlers, and calls it; an
            // exception the handler throws arrives wrapped in TargetInvocationException.
            return o.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Scans the badge and then the key on the tab "Ausgabe an Person", and confirms in its info
        /// box; gives the error of the receipt that follows a booking, if any.
        /// </summary>
        private string ausgabeOderRuecknahme(Form form)
        {
            // The handlers belong to the tab control, so the search walks up from the barcode box
            // until it reaches the ctrlAusgabeAnPerson parent.
            Control barcode = form.Controls.Find("txtBarcode", true)[0], tab = barcode;
            while (tab.GetType().Name != "ctrlAusgabeAnPerson") tab = tab.Parent;
            // The badge comes first and then the key's inventory number; each is typed into the
            // box and followed by Enter.
            foreach (string code in new[] { "PO" + "SP" + t, "SI" + t })
            {
                barcode.Text = code;
                // A carriage return imitates the scanner's Enter, which is what makes the handler
                // process the text.
                aufrufen(tab, "txtBarcode_KeyPress", barcode, new KeyPressEventArgs('\r'));
            }
            try
            {
                // Confirming in the info box books the issue or return; if the receipt step then
                // throws, the message is returned instead of passed on.
                aufrufen(tab.Controls.Find("ctrlAusgabeAnPerson_Info1", true)[0], "btnAusgabe_Click", null, EventArgs.Empty);
            }
            catch (TargetInvocationException e)
            {
                // after the bookings the receipt is asked of the host
                return e.InnerException.Message;
            }
            // Null means booking and receipt both completed without an exception.
            return null;
        }

        /// <summary>Issued from the store to the person; the first issue date stays, the last is set.</summary>
        [Fact]
        public void KeyInTheStore_IsIssuedToTheScannedPerson()
        {
            // One key in the store and none with the person, so the scan can only mean issuing it.
            schluessel(1, 0);
            // The first issue date is stored before the issue, so the test can check that issuing
            // leaves it unchanged.
            sql("INSERT INTO TBL_INVENTAR_DATEN (InventarID, FeldDefinitionenID, Wert) VALUES (@p0, (SELECT MIN(ID) FROM TBL_FELDDEFINITIONEN WHERE CodeFlag = 'KK_ERSTE_AUSGABE'), '2001-02-03T04:05:06')", inv);
            oeffnen(form =>
            {
                Assert.Null(ausgabeOderRuecknahme(form));
                // The issue receipt is looked up by its report name; its parameters and data show
                // who issued what.
                Microsoft.Reporting.WinForms.ReportViewer beleg = ReportTests.Bericht("Schluesselverwaltung.Schluesselverwaltung.Inventarzubuchungen");
                Assert.Equal("Erika sv" + t, ReportTests.Parameter(beleg, "Ausgebender"));
                Assert.Equal("SI" + t, ReportTests.Daten(beleg, "DSPersonal_Inventarzubuchungen_tbl_Inventarbuchungen").Rows[0]["Inventarnummer"]);
                Assert.Equal(1m, Convert.ToDecimal(menge("TBL_INVENTAR_PERSONAL", "PersonalID", person)));
                // Empty rather than 0: the store's holding row is gone after its single key
                // leaves.
                Assert.Equal("", menge("TBL_INVENTAR_STANDORTE", "StandortID", lager));
                Assert.Equal("2001-02-03T04:05:06", datum("KK_ERSTE_AUSGABE"));
                // Only the date part of the last issue is compared, so the time of day the booking
                // ran has no effect on the test.
                Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), datum("KK_LETZTE_AUSGABE"));
            });
        }

        [Fact]
        public void KeyHeldByThePerson_IsTakenBackIntoTheStore()
        {
            // The person holds one key and the store none, so the scan takes it back.
            schluessel(0, 1);
            oeffnen(form =>
            {
                Assert.Null(ausgabeOderRuecknahme(form));
                // A return produces the return receipt rather than the issue receipt.
                Assert.NotNull(ReportTests.Bericht("Schluesselverwaltung.Schluesselverwaltung.Inventarrueckbuchungen"));
                Assert.Equal("", menge("TBL_INVENTAR_PERSONAL", "PersonalID", person));
                Assert.Equal(1m, Convert.ToDecimal(menge("TBL_INVENTAR_STANDORTE", "StandortID", lager)));
            });
        }

        /// <summary>
        /// A key both in the store and with the person: 016's choice dialog asks, and "Rücknahme"
        /// takes it back.
        /// </summary>
        [Fact]
        public void KeyInTheStoreAndWithThePerson_IsTakenBackWhenChosenInTheDialog()
        {
            // One key in the store and one with the person, so the plugin cannot tell from the
            // holdings whether to issue or take back and has to ask.
            schluessel(1, 1);
            oeffnen(form =>
            {
                string gefragt = null;
                // The choice dialog blocks inside ausgabeOderRuecknahme, so a timer polling every
                // 100 ms answers it from the same message loop.
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        foreach (Form f in Application.OpenForms)
                            if (f.GetType().FullName == "WeltaZo.Controls.MessageBoxAusgabeRuecknahme")
                            {
                                // Stopped first, so a later tick cannot click again while the
                                // dialog closes.
                                timer.Stop();
                                // Records which assembly the dialog type comes from, so the test
                                // can show that the dialog is shared from the other plugin
                                // assembly.
                                gefragt = f.GetType().Assembly.GetName().Name;
                                ((Button)f.Controls.Find("btnRuecknahme", true)[0]).PerformClick();
                                break;
                            }
                    };
                    timer.Start();
                    Assert.Null(ausgabeOderRuecknahme(form));
                }
                Assert.NotNull(ReportTests.Bericht("Schluesselverwaltung.Schluesselverwaltung.Inventarrueckbuchungen"));
                // Proves that the dialog was found and answered, and by which assembly.
                Assert.Equal("ElnoNoIvCTRWeltaZo", gefragt);
                Assert.Equal("", menge("TBL_INVENTAR_PERSONAL", "PersonalID", person));
                // One in the store plus the one returned gives 2, and the person's row is gone.
                Assert.Equal(2m, Convert.ToDecimal(menge("TBL_INVENTAR_STANDORTE", "StandortID", lager)));
            });
        }

        /// <summary>An item whose goods group lacks the key attribute is refused: nothing is booked.</summary>
        [Fact]
        public void ItemWithoutTheKeyAttribute_IsNotIssued()
        {
            // A goods group that carries only a different attribute, so the item has no key
            // attribute.
            schluessel(1, 0, "KLEIDUNG");
            oeffnen(form =>
            {
                // No exception also means no receipt error, because nothing reached the booking;
                // the holdings below show the refusal.
                Assert.Null(ausgabeOderRuecknahme(form));
                Assert.Equal("", menge("TBL_INVENTAR_PERSONAL", "PersonalID", person));
                Assert.Equal(1m, Convert.ToDecimal(menge("TBL_INVENTAR_STANDORTE", "StandortID", lager)));
            });
        }

        [Fact]
        public void Overview_ListsTheKeysInTheStore()
        {
            // Three in the store, so the overview has a row for the key.
            schluessel(3, 0);
            oeffnen(form =>
            {
                ((TabControl)form.Controls.Find("TCKleiderkammer", true)[0]).SelectedTab = (TabPage)form.Controls.Find("tpInventaruebersicht", true)[0];
                // Selecting the overview tab loads its tree; pumping messages lets that happen
                // before the data source is read.
                Application.DoEvents();
                Infralution.Controls.VirtualTree.VirtualTree baum = (Infralution.Controls.VirtualTree.VirtualTree)form.Controls.Find("virtualTree1", true)[0];
                // The tree is bound to a DataView; the key is searched in its table by ID.
                DataView zeilen = (DataView)baum.DataSource;
                Assert.Contains(zeilen.Table.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["ID"]) == inv);
                // a page size from the overview's menu (ctrlOverview.resx) lists the keys again, 100 a page
                ToolStrip leiste = form.Controls.Find("toolStrip1", true).OfType<ToolStrip>().First(s => s.Items.ContainsKey("tsbtnPagingSize"));
                // The page-size drop-down is found through the tool strip that holds it; its third
                // item is the one tied to 100 rows a page.
                ToolStripMenuItem hundert = (ToolStripMenuItem)((ToolStripDropDownButton)leiste.Items["tsbtnPagingSize"]).DropDownItems["toolStripMenuItem3"];
                hundert.PerformClick();
                Assert.True(hundert.Checked);
                // The data source is read again, because changing the page size reloads the list.
                Assert.Contains(((DataView)baum.DataSource).Table.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["ID"]) == inv);
            });
        }
    }
}
