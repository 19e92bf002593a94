/*
 * Runs the RaldaTor clothing store plugin against a live SQL Server database through xUnit. Each
 * test first calls kleiderkammer, which writes a store location, article, person, user and rights
 * under names made unique by the suffix t, and sets the program's global state. It then calls
 * oeffnen, which loads the plugin, shows its form and hands it to the test, and afterwards removes
 * the plugin's label service and disposes it. Private handlers and fields are reached by
 * reflection, stock is read back through menge, and printed pages and reports through PdfDrucker
 * and ReportTests. Tests that check a report call hauptfenster before oeffnen.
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
using HuDIvRessourceManager.Contract;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.Component;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 029 RaldaTor, the clothing store, as the program joins it: PluginServices loads the licensed
    /// plugin from bin/Plugins and registers its CodeStrings and its label service; a logged-in user
    /// opens its form, picks the store's location in its settings, scans a badge and an article and
    /// confirms, or prints an issued article's label on the machine's printer (<see cref="PdfDrucker"/>).
    /// Needs the database stand-in.
    /// </summary>
    public class RaldaTorTests
    {
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        /// <summary>
        /// The tick count without its first eight digits keeps the fast-changing end; xUnit builds
        /// a new instance for each test, so each test gets its own suffix for every name and number
        /// it inserts.
        /// </summary>
        private readonly string t = DateTime.Now.Ticks.ToString().Substring(8);
        /// <summary>
        /// IDs of the article, the store location and the person written by kleiderkammer, which
        /// the test and menge use afterwards.
        /// </summary>
        private int inv, kk, person;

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
        /// Convert.ToInt32 on the scalar text; a query that finds no row makes this throw instead
        /// of returning 0.
        /// </summary>
        private static int id(string s, params object[] w) { return Convert.ToInt32(wert(s, w)); }
        /// <summary>
        /// Sums the article's quantity in one table for one holder; the table and column names go
        /// into the statement text and the values go in as parameters. Where no row is left, SUM
        /// gives NULL, and the tests then expect an empty string.
        /// </summary>
        private string menge(string tabelle, string spalte, int wo) { return wert("SELECT SUM(Menge) FROM " + tabelle + " WHERE InventarID = @p0 AND " + spalte + " = @p1", inv, wo); }

        /// <summary>
        /// A store location (made by the program's StandortBuilder) named in TBL_ANWENDUNG as the
        /// store, holding <paramref name="imLager"/> of a clothing article (goods group with the
        /// attribute KLEIDUNG); a person holding <paramref name="beiPerson"/> of it; and the login
        /// (as StartTests) of a user with the "open" right on its department, goods group and location.
        /// </summary>
        private void kleiderkammer(int imLager, int beiPerson)
        {
            // DB and DBServer share one connection object, and the program reads both globals.
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
            GlobalData.DatabaseServer = Verbindung;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            GlobalData.Feldformat = new Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            // Loads the global database settings before the rows below are written; the KK_ keys
            // in TBL_ANWENDUNG are written after this call.
            GlobalData.RefreshGlobalDBSettings();

            // Later statements find the text, type and field they just inserted with MAX(ID),
            // which assumes nothing else inserts into these tables at the same time.
            sql("INSERT INTO TBL_BEZEICHNUNGEN (SprachID, Text) VALUES ((SELECT MIN(ID) FROM TBL_SPRACHEN WHERE Name = 'Deutsch'), @p0)", "KT" + t);
            sql("INSERT INTO TBL_STANDORTTYPEN (BezeichnungID, CodeFlag, Praefix) VALUES ((SELECT MAX(ID) FROM TBL_BEZEICHNUNGEN), 'S', @p0)", "KT" + t);
            int typ = id("SELECT MAX(ID) FROM TBL_STANDORTTYPEN");
            // The location field takes two characters from index 0, which matches the code "01"
            // given to insertStandort below.
            sql("INSERT INTO TBL_STANDORTFELDER (BezeichnungID, IndexStart, IndexLaenge) VALUES ((SELECT MAX(ID) FROM TBL_BEZEICHNUNGEN), 0, 2)");
            sql("INSERT INTO TBL_STANDORTTYPEN_FELDER (TypID, FeldID) VALUES (@p0, (SELECT MAX(ID) FROM TBL_STANDORTFELDER))", typ);
            StandortDefinition definition = new StandortDefinitionBuilder(GlobalData.DB.DAL).GetStandortDefinition(typ);
            // The location is created through the program's own builder rather than plain SQL, so
            // every row a real location needs is written.
            kk = new StandortBuilder(GlobalData.DB.DAL).insertStandort(null, "Kleiderkammer " + t, definition.StandortDefinitionenFelder[0], "01", true, true, definition, false).ID;
            // Deleting before inserting leaves exactly one row for each key, whatever earlier runs
            // left behind.
            sql("DELETE FROM TBL_ANWENDUNG WHERE Schluessel IN ('KK_StandortID', 'KK_PrintBericht')");
            sql("INSERT INTO TBL_ANWENDUNG (Schluessel, Wert) VALUES ('KK_StandortID', @p0)", kk.ToString());
            // Receipt printing starts off; hauptfenster rewrites this value for the report tests.
            sql("INSERT INTO TBL_ANWENDUNG (Schluessel, Wert) VALUES ('KK_PrintBericht', 'False')");

            sql("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@p0)", "KA" + t);
            int abteilung = id("SELECT ID FROM TBL_ABTEILUNGEN WHERE Name = @p0", "KA" + t);
            // The NOT EXISTS guard makes the insert repeatable: the KLEIDUNG attribute is created
            // once and shared by all runs, and the lookups use MIN(ID).
            sql("INSERT INTO TBL_ATTRIBUTE (Code, Type, Bezeichnung) SELECT 'KLEIDUNG', 'W', 'Kleidung' WHERE NOT EXISTS (SELECT 1 FROM TBL_ATTRIBUTE WHERE Code = 'KLEIDUNG')");
            sql("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0)", "KW" + t);
            int warengruppe = id("SELECT ID FROM TBL_WARENGRUPPEN WHERE Name = @p0", "KW" + t);
            sql("INSERT INTO TBL_WARENGRUPPEN_ATTRIBUTE (WarengruppenID, AttributID) VALUES (@p0, (SELECT MIN(ID) FROM TBL_ATTRIBUTE WHERE Code = 'KLEIDUNG'))", warengruppe);
            // A status is created only when the table is empty, and the article then takes the
            // lowest status ID, whichever one that is.
            sql("INSERT INTO TBL_STATUS (Status, CodeFlag) SELECT 'Einsatzbereit', 'E' WHERE NOT EXISTS (SELECT 1 FROM TBL_STATUS)");
            sql("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID, Status) VALUES (@p0, 'Jacke', @p1, @p2, (SELECT MIN(ID) FROM TBL_STATUS))", "KI" + t, abteilung, warengruppe);
            inv = id("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @p0", "KI" + t);
            // A quantity of 0 writes no row at all, so menge on that holder returns the empty
            // string.
            if (imLager > 0) sql("INSERT INTO TBL_INVENTAR_STANDORTE (InventarID, StandortID, Menge) VALUES (@p0, @p1, @p2)", inv, kk, imLager);
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Anna', 'Alt')", "KP" + t);
            person = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", "KP" + t);
            if (beiPerson > 0) sql("INSERT INTO TBL_INVENTAR_PERSONAL (InventarID, PersonalID, Menge) VALUES (@p0, @p1, @p2)", inv, person, beiPerson);

            sql("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES (@p0, 'Erika', @p0, '')", "kk" + t);
            int benutzer = id("SELECT ID FROM TBL_BENUTZER WHERE LoginAccount = @p0", "kk" + t);
            sql("INSERT INTO TBL_GRUPPEN (Name) VALUES (@p0)", "kk" + t);
            int gruppe = id("SELECT ID FROM TBL_GRUPPEN WHERE Name = @p0", "kk" + t);
            sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1)", benutzer, gruppe);
            // Makes sure each right and right type exists without adding duplicates; only "open"
            // is granted below.
            foreach (string recht in new[] { "open", "write" })
                sql("INSERT INTO TBL_RECHTE (Name, CodeKey) SELECT @p0, @p0 WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTE WHERE CodeKey = @p0)", recht);
            foreach (string typCode in new[] { "ZenraVo.BLL.Abteilung", "ZenraVo.BLL.Warengruppe", "ZenraVo.BLL.Standort", "ZenraVo.BLL.Kostenstelle", "Feld", "Function" })
                sql("INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) SELECT @p0, @p0 WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTETYPEN WHERE CodeKey = @p0)", typCode);
            // Pairs of a type suffix and an object ID, read two at a time: i = 0 grants the
            // department, i = 2 the goods group and i = 4 the store location.
            object[] rechte = { "Abteilung", abteilung, "Warengruppe", warengruppe, "Standort", kk };
            for (int i = 0; i < rechte.Length; i += 2)
            {
                sql("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) SELECT (SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = @p0), (SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = 'open'), @p1",
                    "ZenraVo.BLL." + rechte[i], rechte[i + 1].ToString());
                // Links the permission row just inserted, found by MAX(ID), to the user's group.
                sql("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (@p0, @p1)", gruppe, id("SELECT MAX(ID) FROM TBL_BERECHTIGUNGEN"));
            }
            // SetUserRights comes after the current user is set and after every grant is written,
            // because it reads the rights for that user.
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "kk" + t, "kk" + t, null, false, null, 0);
            // The refresh calls below pass true so the cached locations, goods groups and
            // departments include this test's new rows.
            GlobalData.SetUserRights();
            ZenraVo.CTR.Sprache.clsGlobaleSprache.DAL = GlobalData.DB.DAL;
            GlobalData.refreshStandorte(true);
            GlobalData.refreshWarengruppen(true);
            GlobalData.refreshAbteilungen(true);
        }

        /// <summary>The plugin loaded and licensed as PluginServices does, its form opened.</summary>
        private void oeffnen(Action<Form> job)
        {
            // Replaced by a fresh resource manager for each test and removed again in finally.
            GlobalData.ServiceContainer.RemoveService(typeof(IResourceManager));
            GlobalData.ServiceContainer.AddService(typeof(IResourceManager), new ResourceManagerService());
            IPlugin plugin = null;
            try
            {
                PluginServices services = new PluginServices();
                string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
                // The licence list names RaldaTor itself, which makes the plugin licensed.
                services.AddPlugin(Path.GetFullPath(Path.Combine(plugins, "ElnoNoIvCTRRaldaTor.dll")), new List<object> { new LIC.Plugin("RaldaTor", "1.0") });
                foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                    if (p.Instance.CodeKey == "RaldaTor") plugin = p.Instance;
                Form form = plugin.Form;
                form.Show();
                // Lets the messages queued by Show run, so the form's load-time setup is done
                // before job touches its controls.
                Application.DoEvents();
                job(form);
            }
            finally
            {
                if (plugin != null)
                {
                    // The plugin registers its label service under a contract type from its own
                    // assembly; removing it before the dispose lets the next test's plugin
                    // register the service again.
                    GlobalData.ServiceContainer.RemoveService(plugin.GetType().Assembly.GetType("RaldaTor.Contract.IAusgabeBarcode"));
                    plugin.Dispose();
                }
                GlobalData.ServiceContainer.RemoveService(typeof(IResourceManager));
            }
        }

        private static object aufrufen(object o, string methode, params object[] args)
        {
            return o.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Scans the badge and then the article on the tab "Ausgabe an Person", and confirms in its info box.</summary>
        private void ausgabeOderRuecknahme(Form form)
        {
            // The search starts at the barcode box and walks up through its parents to the issue
            // tab, because the handlers live on that tab's control.
            Control barcode = form.Controls.Find("txtBarcode", true)[0], tab = barcode;
            while (tab.GetType().Name != "ctrlAusgabeAnPerson") tab = tab.Parent;
            // The badge code is the person's number with the prefix "PO", scanned before the
            // article number, and Enter ('\r') submits each scan. The same steps issue an article
            // held in the store and take back one held by the person, as the tests below show.
            foreach (string code in new[] { "PO" + "KP" + t, "KI" + t })
            {
                barcode.Text = code;
                aufrufen(tab, "txtBarcode_KeyPress", barcode, new KeyPressEventArgs('\r'));
            }
            aufrufen(tab.Controls.Find("ctrlAusgabeAnPerson_Info1", true)[0], "btnAusgabe_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void SettingsLocationLink_PicksTheStoreInTheLocationTree()
        {
            kleiderkammer(1, 0);
            int lager = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, "KL" + t);
            sql("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) SELECT (SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = 'ZenraVo.BLL.Standort'), (SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = 'open'), @p0", lager.ToString());
            sql("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES ((SELECT ID FROM TBL_GRUPPEN WHERE Name = @p0), (SELECT MAX(ID) FROM TBL_BERECHTIGUNGEN))", "kk" + t);
            GlobalData.SetUserRights();
            GlobalData.refreshStandorte(true);
            oeffnen(form =>
            {
                Control einstellungen = form.Controls.Find("ctrlEinstellungen1", true)[0];
                // ImDialog.Beantworten runs the link handler, which opens the location dialog, and
                // the callback answers that dialog: it clicks the tree node keyed by the location
                // ID and then the dialog's accept button.
                ImDialog.Beantworten<frmDatenSelektionStandort2>(() => aufrufen(einstellungen, "llblKleiderkammerStandort_LinkClicked", null, null), dialog =>
                {
                    Maus.Klicken(dialog.Controls.OfType<SOTree>().Single(), lager.ToString());
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                // The choice lands in the plugin's static property, read by reflection because the
                // Global type belongs to the plugin's assembly.
                Assert.Equal(lager, form.GetType().Assembly.GetType("RaldaTor.Global").GetProperty("StandortIDKleiderkammer").GetValue(null));
                Assert.Equal(GlobalData.Standorte.Get(lager).BezeichnungKomplett, einstellungen.Controls.Find("llblKleiderkammerStandort", true)[0].Text);
            });
        }

        [Fact]
        public void ArticleInTheStore_IsIssuedToTheScannedPerson()
        {
            kleiderkammer(1, 0);
            oeffnen(form =>
            {
                ausgabeOderRuecknahme(form);
                // One piece in the store and none at the person beforehand; afterwards the person
                // holds 1 and the store has no row left.
                Assert.Equal(1m, Convert.ToDecimal(menge("TBL_INVENTAR_PERSONAL", "PersonalID", person)));
                Assert.Equal("", menge("TBL_INVENTAR_STANDORTE", "StandortID", kk));
            });
        }

        [Fact]
        public void ArticleHeldByThePerson_IsTakenBackIntoTheStore()
        {
            kleiderkammer(0, 1);
            oeffnen(form =>
            {
                ausgabeOderRuecknahme(form);
                Assert.Equal("", menge("TBL_INVENTAR_PERSONAL", "PersonalID", person));
                Assert.Equal(1m, Convert.ToDecimal(menge("TBL_INVENTAR_STANDORTE", "StandortID", kk)));
            });
        }

        /// <summary>
        /// The scan is written out inline instead of using ausgabeOderRuecknahme, because the stock
        /// has to be removed between the scan and the confirm.
        /// </summary>
        [Fact]
        public void ArticleGoneFromTheStoreBeforeTheConfirm_IsNotReportedAsIssued()
        {
            kleiderkammer(1, 0);
            oeffnen(form =>
            {
                Control barcode = form.Controls.Find("txtBarcode", true)[0], tab = barcode;
                while (tab.GetType().Name != "ctrlAusgabeAnPerson") tab = tab.Parent;
                foreach (string code in new[] { "PO" + "KP" + t, "KI" + t })
                {
                    barcode.Text = code;
                    aufrufen(tab, "txtBarcode_KeyPress", barcode, new KeyPressEventArgs('\r'));
                }
                // another desk issues the store's last piece between the scan and the confirm
                sql("DELETE FROM TBL_INVENTAR_STANDORTE WHERE InventarID = @p0", inv);

                Assert.ThrowsAny<Exception>(() => aufrufen(tab.Controls.Find("ctrlAusgabeAnPerson_Info1", true)[0], "btnAusgabe_Click", null, EventArgs.Empty));
                Assert.Equal("", menge("TBL_INVENTAR_PERSONAL", "PersonalID", person));
                ListView protokoll = (ListView)tab.Controls.Find("lvList", true)[0];
                // A green log entry naming the article would report a successful issue, so none
                // may appear.
                Assert.DoesNotContain(protokoll.Items.Cast<ListViewItem>(), eintrag => eintrag.ForeColor == Color.Green && eintrag.Text.Contains("KI" + t));
            });
        }

        [Fact]
        public void Overview_ListsTheClothingArticlesWithTheirStock()
        {
            // One piece in the store and two at the person, so the overview's total is 1 + 2 = 3.
            kleiderkammer(1, 2);
            oeffnen(form =>
            {
                ((TabControl)form.Controls.Find("TCKleiderkammer", true)[0]).SelectedTab = (TabPage)form.Controls.Find("tpInventaruebersicht", true)[0];
                // Lets the tab switch run, so the overview fills its tree before it is read.
                Application.DoEvents();
                // The tree is the first child of the first child of the overview tab page.
                Infralution.Controls.VirtualTree.VirtualTree baum = (Infralution.Controls.VirtualTree.VirtualTree)form.Controls.Find("tpInventaruebersicht", true)[0].Controls[0].Controls[0];
                DataRow zeile = ((DataTable)baum.DataSource).Select("ID = " + inv)[0];
                Assert.Equal(3, Convert.ToInt32(zeile["Menge"]));
                // The test expects two child rows under the relation, matching the two holding
                // rows that were inserted.
                Assert.Equal(2, zeile.GetChildRows("TBL_INVENTARTBL_INVENTAR_STANDORT").Length);
            });
        }

        /// <summary>The label service the plugin registers: the holder's name on the label, none for an article nobody holds.</summary>
        [Fact]
        public void IssueLabelService_NamesTheHolder_AndGivesNoLabelWithoutOne()
        {
            kleiderkammer(1, 1);
            oeffnen(form =>
            {
                // The contract type is looked up in the plugin's assembly at run time, and the
                // method is picked by its exact parameter types.
                Type vertrag = form.GetType().Assembly.GetType("RaldaTor.Contract.IAusgabeBarcode");
                object dienst = GlobalData.ServiceContainer.GetService(vertrag);
                MethodInfo etikett = vertrag.GetMethod("GetAusgabeBarcode", new[] { typeof(DataAccessSQLClient), typeof(Rights), typeof(int) });
                IxnoRix.IBarcode barcode = (IxnoRix.IBarcode)etikett.Invoke(dienst, new object[] { GlobalData.DB.DAL, GlobalData.UserRights, inv });
                // The label's "[Standort.Bezeichnung]" value holds the holder's full name.
                Assert.Equal(new PersonalDB(GlobalData.DB.DAL).GetPersonal(person).BezeichnungKomplett, barcode.GetValueByProperty("[Standort.Bezeichnung]"));

                sql("DELETE FROM TBL_INVENTAR_PERSONAL WHERE InventarID = @p0", inv);
                Assert.Null(etikett.Invoke(dienst, new object[] { GlobalData.DB.DAL, GlobalData.UserRights, inv }));
            });
        }

        [Fact]
        public void IssueLabelAction_PrintsTheLabelFromItsPreview()
        {
            kleiderkammer(1, 1);
            // Sends label prints to the PDF printer; the finally block sets the global back to
            // null.
            GlobalData.PrinterNameAusgabeKK = PdfDrucker.Name;
            try
            {
                oeffnen(form =>
                {
                    // the item action, as the item's details run it
                    object aktion = Activator.CreateInstance(form.GetType().Assembly.GetType("RaldaTor.Actions.AusgabeBarcodeDrucken"));
                    // Do(inv) opens the barcode preview, and the callback presses its Print
                    // button.
                    string[] seiten = PdfDrucker.Drucken(() => ImDialog.Beantworten<frmBarcodePreview>(() => aufrufen(aktion, "Do", inv),
                        vorschau => ((Button)vorschau.Controls.Find("btnPrint", true)[0]).PerformClick()));
                    Assert.NotEmpty(seiten);
                });
            }
            finally { GlobalData.PrinterNameAusgabeKK = null; }
        }

        /// <summary>
        /// An issue with label printing on (the setting KK_PrintBarcodes): the article's label comes out on
        /// the issue printer at its own size, its 300 DPI bitmap at 300 pixels an inch on the page.
        /// </summary>
        [Fact]
        public void ArticleIssued_PrintsItsLabelAtItsSize()
        {
            kleiderkammer(1, 0);
            GlobalData.PrinterNameAusgabeKK = PdfDrucker.Name;
            try
            {
                oeffnen(form =>
                {
                    FieldInfo drucken = form.GetType().Assembly.GetType("RaldaTor.Global").GetField("BarcodeDrucken");
                    // BarcodeDrucken is a static field that lasts across tests, so it is reset to
                    // false in finally.
                    drucken.SetValue(null, true);
                    try
                    {
                        string[] seiten = PdfDrucker.Drucken(() => ausgabeOderRuecknahme(form));
                        // the pages' images: their pixels, and their pixels per inch on the page
                        Assert.Contains("531 236 300 300", PdfDrucker.Bilder(seiten).Where(z => z.Length > 13).Select(z => string.Join(" ", z[3], z[4], z[12], z[13])));
                    }
                    finally { drucken.SetValue(null, false); }
                });
            }
            finally { GlobalData.PrinterNameAusgabeKK = null; }
        }

        /// <summary>The main window as after a login, with the reports of bin/Reports; the store's report settings.</summary>
        private void hauptfenster(bool pBericht)
        {
            // bool.ToString() writes "True" or "False" into KK_PrintBericht, which switches the
            // issue receipt on or off.
            sql("UPDATE TBL_ANWENDUNG SET Wert = @p0 WHERE Schluessel = 'KK_PrintBericht'", pBericht.ToString());
            // Removing these services first means the main window's constructor finds none of them
            // already registered.
            foreach (Type s in new[] { typeof(ElnoNoIvContent.Contract.IContentManager), typeof(ElnoNoIvLOG.Contract.ILogService), typeof(IResourceManager) })
                GlobalData.ServiceContainer.RemoveService(s);
            new Forms.Main.Main();
            // Loads the reports from bin/Reports so the report viewer can show them.
            ReportTests.Berichte();
        }

        /// <summary>After the issue the receipt reaches the report viewer: the booked article, the issuer as parameter.</summary>
        [Fact]
        public void IssueReceipt_ReachesTheReportViewer()
        {
            kleiderkammer(1, 0);
            hauptfenster(true);
            oeffnen(form =>
            {
                ausgabeOderRuecknahme(form);
                Microsoft.Reporting.WinForms.ReportViewer viewer = ReportTests.Bericht("Kleiderkammer.Kleiderkammer.Inventarzubuchungen");
                Assert.Equal("Erika kk" + t, ReportTests.Parameter(viewer, "Ausgebender"));
                DataRow zeile = ReportTests.Daten(viewer, "DSPersonal_Inventarzubuchungen_tbl_Inventarbuchungen").Rows[0];
                Assert.Equal("KI" + t, zeile["Inventarnummer"]);
                Assert.Equal("KP" + t, zeile["Personalnummer"]);
            });
        }

        /// <summary>
        /// Menu "Kleideranforderung drucken": the person's badge, a size and quantity for a clothing goods
        /// group, "Drucken" hands the request to the report viewer; an unknown badge leaves nothing to print.
        /// </summary>
        [Fact]
        public void ClothingRequest_OfTheScannedPerson_IsPrinted()
        {
            kleiderkammer(1, 0);
            hauptfenster(false);
            oeffnen(form =>
            {
                ToolStripMenuItem menue = (ToolStripMenuItem)form.GetType().GetField("kleideranforderungDruckenToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                menue.PerformClick();
                // The menu click opens the request form, which is then fetched from the program's
                // open content by its name.
                Form anforderung = (Form)GlobalData.GetContent("frmKleideranforderung");
                TextBox personal = (TextBox)anforderung.Controls.Find("txtPersonal", true)[0];
                // The Drucken button is read from the form's third control, which the cast expects
                // to be a ToolStrip.
                ToolStripButton drucken = (ToolStripButton)((ToolStrip)anforderung.Controls[2]).Items["tsbtnDrucken"];
                // An unknown badge ("XX" in place of the person's number) must leave Drucken
                // disabled; the real badge, scanned second, enables it.
                foreach (string code in new[] { "PO" + "XX" + t, "PO" + "KP" + t })
                {
                    personal.Text = code;
                    aufrufen(anforderung, "txtPersonal_KeyPress", personal, new KeyPressEventArgs('\r'));
                    Assert.Equal(code.EndsWith("KP" + t), drucken.Enabled);
                }
                DataGridView liste = (DataGridView)anforderung.Controls.Find("dgvKleidung", true)[0];
                // The grid's rows come from a DataTable, and the row for this test's goods group
                // is changed directly there before printing.
                DataRow jacke = ((DataTable)liste.DataSource).Select("Warengruppe = 'KW" + t + "'")[0];
                jacke["Groesse"] = "52";
                jacke["Menge"] = "2";
                drucken.PerformClick();

                Microsoft.Reporting.WinForms.ReportViewer viewer = ReportTests.Bericht("Kleiderkammer.Kleiderkammer.Kleideranforderung");
                Assert.Equal("KP" + t, ReportTests.Parameter(viewer, "Personalnummer"));
                Assert.Equal(new PersonalDB(GlobalData.DB.DAL).GetPersonal(person).ToString(), ReportTests.Parameter(viewer, "Name"));
                DataRow zeile = ReportTests.Daten(viewer, "DSKleideranforderung_Kleideranforderung").Select("Warengruppe = 'KW" + t + "'")[0];
                Assert.Equal("52", zeile["Groesse"]);
                Assert.Equal("2", zeile["Menge"]);
            });
        }
    }
}
