/*
 * Tests the consumption-booking plugin end to end against a live database. anmelden inserts the
 * user, group, rights, item, person and consumption type, named by the suffix t, and sets up
 * GlobalData. verbrauchsbuchung opens the main form and loads the licensed plugin through
 * PluginServices. It also clears the static host services before and after each run. Tests then
 * open the form, pick the type, drive the barcode box and the history through reflection on
 * private members, and wait for the overview's BackgroundWorker. Finally they check the rows
 * written to the database.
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
using ZenraVo.Component;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 042 VellaRen, consumption bookings, as the program joins it: PluginServices loads the licensed
    /// plugin from bin/Plugins and registers its CodeStrings; a logged-in user opens its form, picks a
    /// consumption type, scans who takes the item and then the item, and cancels the booking from the
    /// history with a remark; the admin area lists the types. Needs the database stand-in.
    /// </summary>
    public class VellaRenTests
    {
        /// <summary>
        /// The server and database the tests open as GlobalData.DB and also store as
        /// GlobalData.DatabaseServer.
        /// </summary>
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        private const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Drops the first eight digits of the tick count, which change slowest, and keeps the
        /// fast-changing tail. xUnit creates a new instance per test, so each test gets its own
        /// suffix for every name it inserts.
        /// </summary>
        private readonly string t = DateTime.Now.Ticks.ToString().Substring(8);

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
        /// Used for single-ID lookups; a query returning no row fails the conversion.
        /// </summary>
        private static int id(string s, params object[] w) { return Convert.ToInt32(wert(s, w)); }

        /// <summary>
        /// The login's work (as StartTests), the user's group with "open" on the item's department and
        /// product group; an item, a person who takes it and a consumption type (bookings decrease).
        /// Returns the item's ID.
        /// </summary>
        private int anmelden()
        {
            // Unlike TelleNoTests, the DB is built from this file's own connection constant, and
            // Feldformat and the global DB settings are loaded as well.
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
            GlobalData.DatabaseServer = Verbindung;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            // as Program.Main: the designer's date texts ("01.01.2000") are German
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // Feldformat and the global settings are read from the database, so GlobalData.DB must
            // be set first.
            GlobalData.Feldformat = new Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            GlobalData.RefreshGlobalDBSettings();

            sql("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES (@p0, 'Erika', @p0, '')", "vb" + t);
            int benutzer = id("SELECT ID FROM TBL_BENUTZER WHERE LoginAccount = @p0", "vb" + t);
            sql("INSERT INTO TBL_GRUPPEN (Name) VALUES (@p0)", "vb" + t);
            int gruppe = id("SELECT ID FROM TBL_GRUPPEN WHERE Name = @p0", "vb" + t);
            sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1)", benutzer, gruppe);
            sql("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@p0)", "A" + t);
            sql("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0)", "W" + t);
            // Rights go onto the new department and product group before SetUserRights, which
            // reads them. Granted afterwards, they would be missing until SetUserRights runs
            // again, as the cost-centre test does.
            recht("Abteilung", id("SELECT ID FROM TBL_ABTEILUNGEN WHERE Name = @p0", "A" + t));
            recht("Warengruppe", id("SELECT ID FROM TBL_WARENGRUPPEN WHERE Name = @p0", "W" + t));
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "vb" + t, "vb" + t, null, false, null, 0);
            GlobalData.SetUserRights();

            // The item is tied by name to the department and product group just opened to the
            // group, so the user may open it.
            sql("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID) SELECT @p0, 'Handschuhe', (SELECT ID FROM TBL_ABTEILUNGEN WHERE Name = @p1), (SELECT ID FROM TBL_WARENGRUPPEN WHERE Name = @p2)",
                "I" + t, "A" + t, "W" + t);
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Anna', 'Alt')", "P" + t);
            // Bezeichnung and CODEFLAG are both "V"+t. oeffnen selects the type by its text, and
            // later updates and mappings find it by CODEFLAG.
            sql("INSERT INTO TBL_VERBRAUCHSARTEN (Bezeichnung, CODEFLAG, TYPECODE, GUIrelevant) VALUES (@p0, @p0, 'A', 1)", "V" + t);
            return id("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @p0", "I" + t);
        }

        /// <summary>The right "open" on one object of the type, for the test user's group (read at SetUserRights).</summary>
        private void recht(string typ, int objekt)
        {
            // Creates the "open" right and the rights type only if missing, so repeated calls and
            // earlier test runs don't duplicate them.
            sql("INSERT INTO TBL_RECHTE (Name, CodeKey) SELECT 'open', 'open' WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTE WHERE CodeKey = 'open')");
            sql("INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) SELECT @p0, @p1 WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTETYPEN WHERE CodeKey = @p1)", typ, "ZenraVo.BLL." + typ);
            // MAX(ID) picks one row even if the CodeKey already occurs more than once. The object
            // ID is stored as text.
            sql("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) SELECT (SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = @p0), (SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = 'open'), @p1",
                "ZenraVo.BLL." + typ, objekt.ToString());
            // The highest ID in TBL_BERECHTIGUNGEN is the permission the previous statement
            // inserted; it is linked to the test's group.
            sql("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES ((SELECT ID FROM TBL_GRUPPEN WHERE Name = @p0), @p1)", "vb" + t, id("SELECT MAX(ID) FROM TBL_BERECHTIGUNGEN"));
        }

        /// <summary>The main form's services (a booking is reported to its contents); the container is static.</summary>
        private static void removeHostServices()
        {
            // Called before the main form is created and again in the finally block. This way one
            // test's registrations never carry over to the next.
            GlobalData.ServiceContainer.RemoveService(typeof(ElnoNoIvContent.Contract.IContentManager));
            GlobalData.ServiceContainer.RemoveService(typeof(ElnoNoIvLOG.Contract.ILogService));
            GlobalData.ServiceContainer.RemoveService(typeof(IResourceManager));
        }

        /// <summary>The main form open, the plugin loaded and licensed as PluginServices does.</summary>
        private void verbrauchsbuchung(Action<IPlugin> job)
        {
            removeHostServices();
            IPlugin plugin = null;
            try
            {
                // The main form is created so that its host services exist while the plugin loads
                // and books. It is disposed when the job ends, before the plugin is.
                using (Forms.Main.Main main = new Forms.Main.Main())
                {
                    PluginServices services = new PluginServices();
                    string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
                    // The licence key "VellaRenen" must equal the plugin's CodeKey; the loop below
                    // finds the instance by that key.
                    services.AddPlugin(Path.GetFullPath(Path.Combine(plugins, "ElnoNoIvCTRVellaRen.dll")), new List<object> { new LIC.Plugin("VellaRenen", "1.0") });
                    foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                        if (p.Instance.CodeKey == "VellaRenen") plugin = p.Instance;
                    // plugin is null if no loaded plugin matched, and the job then fails on first
                    // use.
                    job(plugin);
                }
            }
            finally
            {
                // Disposed even when the job throws, so a failed test leaves no open plugin form
                // behind.
                if (plugin != null) plugin.Dispose();
                removeHostServices();
            }
        }

        /// <summary>Opens the plugin's form and picks the test's consumption type.</summary>
        private Form oeffnen(IPlugin plugin)
        {
            Form form = plugin.Form;
            form.Show();
            // The type combo box is a private field of the form, reached by reflection. Setting
            // SelectedItem to the test's "V"+t entry makes the overview reload, which warten then
            // waits for.
            ToolStripComboBox arten = (ToolStripComboBox)form.GetType().GetField("toolStripComboBoxVerbrauchsarten", Privat).GetValue(form);
            foreach (object art in arten.Items)
                if (art.ToString() == "V" + t) arten.SelectedItem = art;
            warten(form);
            return form;
        }

        private static void scannen(Form form, string code)
        {
            // The barcode box sits inside the progressArea control, whose private KeyPress handler
            // is invoked directly with Enter, as a scanner ending its input would.
            Control bereich = form.Controls.Find("progressArea", true)[0];
            TextBox barcode = (TextBox)bereich.Controls.Find("txtBarcode", true)[0];
            barcode.Text = code;
            // (char)Keys.Enter is '\r', the character a real Enter key press delivers.
            bereich.GetType().GetMethod("txtBarcode_KeyPress", Privat).Invoke(bereich, new object[] { barcode, new KeyPressEventArgs((char)Keys.Enter) });
            warten(form);
        }

        /// <summary>
        /// Lets the overview's BackgroundWorker read the history and show it in the tree (a refresh
        /// asked for while it runs follows when it ends).
        /// </summary>
        private static void warten(Form form)
        {
            // The worker is a private field of the overviewMain control and is read through
            // reflection.
            Control main = form.Controls.Find("overviewMain", true)[0];
            System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)main.GetType().GetField("backgroundWorkerVerbrauchsdaten", Privat).GetValue(main);
            DateTime bis = DateTime.Now.AddSeconds(20);
            // Pumps messages until the worker is idle, but for at most 20 seconds, so a hung load
            // can't block the test forever.
            do Application.DoEvents(); while (worker.IsBusy && DateTime.Now < bis);
            // One more pass lets completion work posted as the worker finishes run, such as
            // filling the tree or starting a queued refresh.
            Application.DoEvents();
        }

        /// <summary>Runs the click; the modal dialog it opens is filled in by a timer.</summary>
        private static void dialog(string name, Action<Form> ausfuellen, Action klick)
        {
            // A Windows Forms timer ticks on the UI thread. It also fires inside the modal
            // dialog's own message loop while klick() is still blocked in it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form popup = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == name);
                // Ticks before the dialog opens do nothing; it is found among the open forms by
                // its type name.
                if (popup == null) return;
                // Stopped before filling in, so the dialog is handled only once even if filling
                // takes longer than the interval.
                timer.Stop();
                ausfuellen(popup);
            };
            timer.Start();
            klick();
            timer.Dispose();
        }

        [Fact]
        public void ScannedPersonAndItemBookOneConsumption_StornoWithRemarkCancelsIt()
        {
            int inv = anmelden();
            int person = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", "P" + t);
            verbrauchsbuchung(plugin =>
            {
                Form form = oeffnen(plugin);
                // The person's barcode is "PO" followed by the Personalnummer, and the item's is
                // its Inventarnummer. Scanning person then item books one unit.
                scannen(form, "PO" + "P" + t);
                scannen(form, "I" + t);
                // Menge = 1 and NOT Storniert check that exactly one live booking of one unit
                // exists for this item and person.
                Assert.Equal("1", wert("SELECT COUNT(*) FROM TBL_VERBRAUCH WHERE InventarId = @p0 AND PersonalId = @p1 AND Menge = 1 AND NOT Storniert", inv, person));

                Infralution.Controls.VirtualTree.VirtualTree baum = (Infralution.Controls.VirtualTree.VirtualTree)form.Controls.Find("verbrauchHistorieTree", true)[0];
                DataTable buchungen = (DataTable)baum.DataSource;
                // The booking must already show in the history tree, which the wait after the scan
                // has let the worker fill.
                Assert.Single(buchungen.Select("InventarBezeichnung = 'Handschuhe'"));
                baum.SelectedItem = buchungen.Select("InventarBezeichnung = 'Handschuhe'")[0];

                // btnStornieren opens BemerkungPopup modally; the timer fills in the remark and
                // confirms while the click is still running.
                dialog("BemerkungPopup", popup =>
                {
                    popup.Controls.Find("txtBemerkung", false)[0].Text = "kaputt" + t;
                    ((Button)popup.Controls.Find("btnOK", false)[0]).PerformClick();
                }, ((ToolStrip)form.Controls.Find("toolStripHistory", true)[0]).Items["btnStornieren"].PerformClick);
                form.Close();
            });
            // After the form is closed, the booking is still in the table but marked as cancelled.
            Assert.Equal("1", wert("SELECT COUNT(*) FROM TBL_VERBRAUCH WHERE InventarId = @p0 AND Storniert", inv));
            // The cancellation is logged in TBL_HISTORIE for the item with an action ending in
            // ".STORNO" and the remark typed in.
            Assert.Equal("1", wert("SELECT COUNT(*) FROM TBL_HISTORIE WHERE PK = @p0 AND Aktion LIKE '%.STORNO' AND Bemerkung = @p1", inv, "kaputt" + t));
        }

        /// <summary>"nur eigene anzeigen" clicked: the history keeps the user's own two bookings, not another user's.</summary>
        [Fact]
        public void OnlyOwnShowsTheUsersBookings()
        {
            int inv = anmelden();
            verbrauchsbuchung(plugin =>
            {
                Form form = oeffnen(plugin);
                for (int i = 0; i < 2; i++)
                {
                    scannen(form, "PO" + "P" + t);
                    scannen(form, "I" + t);
                }
                // A booking with another Benutzername is inserted behind the plugin's back, so
                // only a reload shows it.
                sql("INSERT INTO TBL_VERBRAUCH (VerbrauchsartId, InventarId, Menge, Datum, Benutzername) SELECT Id, @p0, 1, GETDATE(), 'Andere, Anna' FROM TBL_VERBRAUCHSARTEN WHERE CODEFLAG = @p1", inv, "V" + t);
                Control main = form.Controls.Find("overviewMain", true)[0];
                // RefreshData is looked up with public and non-public flags, so it is found either
                // way; its load is then awaited.
                main.GetType().GetMethod("RefreshData", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                warten(form);
                Infralution.Controls.VirtualTree.VirtualTree baum = (Infralution.Controls.VirtualTree.VirtualTree)form.Controls.Find("verbrauchHistorieTree", true)[0];
                // Three rows: the user's two scanned bookings and the one inserted for the other
                // user.
                Assert.Equal(3, ((DataTable)baum.DataSource).Select("InventarBezeichnung = 'Handschuhe'").Length);

                CheckBox nurEigene = ((HudToolStrip_Checkbox)main.GetType().GetField("checkBoxOnlyOwn", Privat).GetValue(main)).ToolsStrip_CheckBox;
                // OnClick is protected, so reflection raises the click on the check box inside the
                // toolstrip wrapper, as a mouse click would.
                typeof(CheckBox).GetMethod("OnClick", Privat).Invoke(nurEigene, new object[] { EventArgs.Empty });
                warten(form);
                // With the filter on, only the two bookings made under the test user remain.
                Assert.Equal(2, ((DataTable)baum.DataSource).Select("InventarBezeichnung = 'Handschuhe'").Length);
                form.Close();
            });
        }

        /// <summary>A day picked while the history still loads: the history is loaded again for that day.</summary>
        [Fact]
        public void DayPickedWhileTheHistoryLoadsIsShown()
        {
            anmelden();
            verbrauchsbuchung(plugin =>
            {
                Form form = oeffnen(plugin);
                scannen(form, "PO" + "P" + t);
                scannen(form, "I" + t);
                Control main = form.Controls.Find("overviewMain", true)[0];
                // Starts a load of today's bookings, the date the picker shows at this point.
                main.GetType().GetMethod("RefreshData", Privat).Invoke(main, null);
                System.Threading.Thread.Sleep(1000); // the load has read today's bookings; its end waits for the message loop
                ((HudToolsStrip_Datetime)main.GetType().GetField("datetimePicker_BuchungenVom", Privat).GetValue(main)).ToolsStrip_DatetimeControl.Value = DateTime.Today.AddDays(-1);
                warten(form);
                Infralution.Controls.VirtualTree.VirtualTree baum = (Infralution.Controls.VirtualTree.VirtualTree)form.Controls.Find("verbrauchHistorieTree", true)[0];
                // No Handschuhe rows remain, so the tree shows the later load for yesterday and
                // not the earlier one for today, which held the booking.
                Assert.Empty(((DataTable)baum.DataSource).Select("InventarBezeichnung = 'Handschuhe'"));
                form.Close();
            });
        }

        [Fact]
        public void ItemScannedBeforeWhoTakesIt_BooksNothing()
        {
            int inv = anmelden();
            verbrauchsbuchung(plugin =>
            {
                Form form = oeffnen(plugin);
                // No person has been scanned, so the item scan has no one to book against.
                scannen(form, "I" + t);
                form.Close();
            });
            Assert.Equal("0", wert("SELECT COUNT(*) FROM TBL_VERBRAUCH WHERE InventarId = @p0", inv));
        }

        [Fact]
        public void MandatoryExtraFieldHoldsTheBookingBack_ItsValueIsStoredWithTheBooking()
        {
            int inv = anmelden();
            // Builds a mask with one mandatory text field and attaches it to the test's
            // consumption type, so every booking of that type needs the field.
            sql("INSERT INTO TBL_MASKEN (Name) VALUES (@p0)", "M" + t);
            sql("INSERT INTO TBL_FELDDEFINITIONEN (DatenTypCode, Name, AnzahlZeilen) VALUES ('VARCHAR', @p0, 1)", "Auftrag" + t);
            sql("INSERT INTO TBL_MASKEN_FELDER (MaskenID, FeldDefinitionenID, Pflichtfeld, Reihenfolge) SELECT (SELECT ID FROM TBL_MASKEN WHERE Name = @p0), (SELECT ID FROM TBL_FELDDEFINITIONEN WHERE Name = @p1), 1, 1",
                "M" + t, "Auftrag" + t);
            sql("UPDATE TBL_VERBRAUCHSARTEN SET MaskenId = (SELECT ID FROM TBL_MASKEN WHERE Name = @p0) WHERE CODEFLAG = @p1", "M" + t, "V" + t);
            verbrauchsbuchung(plugin =>
            {
                Form form = oeffnen(plugin);
                scannen(form, "PO" + "P" + t);
                scannen(form, "I" + t);
                // The mandatory field is still empty, so scanning person and item writes no
                // booking yet.
                Assert.Equal("0", wert("SELECT COUNT(*) FROM TBL_VERBRAUCH WHERE InventarId = @p0", inv));

                // The mask's field appears as the first button in flowLayoutPanelParameter;
                // clicking it opens ParamButtonInputPopup.
                Button feld = (Button)form.Controls.Find("flowLayoutPanelParameter", true)[0].Controls[0];
                Cursor.Position = feld.PointToScreen(new Point(10, 10)); // on the button, not on its arrow
                dialog("ParamButtonInputPopup", popup =>
                {
                    ((HuDatenfeldDyn)popup.Controls.Find("huDatenfeldDyn", true)[0]).Wert = "4711";
                    ((Button)popup.Controls.Find("btnOK", true)[0]).PerformClick();
                }, feld.PerformClick);
                // With the field filled, scanning the item again completes the booking, and the
                // value is stored in TBL_VERBRAUCH_DATEN.
                scannen(form, "I" + t);
                form.Close();
            });
            Assert.Equal("4711", wert("SELECT Wert FROM TBL_VERBRAUCH_DATEN WHERE VerbrauchId = (SELECT MAX(Id) FROM TBL_VERBRAUCH WHERE InventarId = @p0)", inv));
        }

        [Fact]
        public void MappedFieldTakesTheItemsValue_WithoutAButton()
        {
            int inv = anmelden();
            foreach (string feld in new[] { "SRC", "TGT" })
                sql("INSERT INTO TBL_FELDDEFINITIONEN (DatenTypCode, Name, AnzahlZeilen, CodeFlag) VALUES ('VARCHAR', @p0, 1, @p0)", feld + t);
            sql("INSERT INTO TBL_MASKEN (Name) VALUES (@p0)", "M" + t);
            sql("INSERT INTO TBL_MASKEN_FELDER (MaskenID, FeldDefinitionenID, Pflichtfeld, Reihenfolge) SELECT (SELECT ID FROM TBL_MASKEN WHERE Name = @p0), (SELECT ID FROM TBL_FELDDEFINITIONEN WHERE Name = @p1), 1, 1",
                "M" + t, "TGT" + t);
            sql("UPDATE TBL_VERBRAUCHSARTEN SET MaskenId = (SELECT ID FROM TBL_MASKEN WHERE Name = @p0) WHERE CODEFLAG = @p1", "M" + t, "V" + t);
            // The mapping for the test's type copies the item's SRC value into the booking's TGT
            // field.
            sql("INSERT INTO TBL_VERBRAUCHSMAPPING (VerbrauchsartId, Bezeichnung, CODEFLAG_SOURCE, CODEFLAG_TARGET) SELECT ID, 'Größe', @p1, @p2 FROM TBL_VERBRAUCHSARTEN WHERE CODEFLAG = @p0",
                "V" + t, "SRC" + t, "TGT" + t);
            // The item holds 'XL' in SRC, the value expected on the booking.
            sql("INSERT INTO TBL_INVENTAR_DATEN (InventarID, FeldDefinitionenID, Wert) SELECT @p0, ID, 'XL' FROM TBL_FELDDEFINITIONEN WHERE Name = @p1", inv, "SRC" + t);
            verbrauchsbuchung(plugin =>
            {
                Form form = oeffnen(plugin);
                // A mapped field gets no button, because its value comes from the scanned item.
                Assert.Empty(form.Controls.Find("flowLayoutPanelParameter", true)[0].Controls);
                scannen(form, "PO" + "P" + t);
                scannen(form, "I" + t);
                form.Close();
            });
            // The mandatory TGT field was filled from the mapping, so the booking went through
            // without input.
            Assert.Equal("XL", wert("SELECT Wert FROM TBL_VERBRAUCH_DATEN WHERE VerbrauchId = (SELECT MAX(Id) FROM TBL_VERBRAUCH WHERE InventarId = @p0)", inv));
        }

        [Fact]
        public void ScannedCostCentreIsTakenOnlyWithTheRightOnIt()
        {
            int inv = anmelden();
            foreach (string k in new[] { "N1", "N2" })
                sql("INSERT INTO TBL_KOSTENSTELLEN (Name, Nummer) VALUES (@p0, @p0)", k + t);
            int erlaubt = id("SELECT ID FROM TBL_KOSTENSTELLEN WHERE Nummer = @p0", "N2" + t);
            // Only N2 gets the "open" right. SetUserRights runs again because anmelden read the
            // rights before this one existed.
            recht("Kostenstelle", erlaubt);
            GlobalData.SetUserRights();
            verbrauchsbuchung(plugin =>
            {
                Form form = oeffnen(plugin);
                scannen(form, "PO" + "P" + t);
                foreach (string k in new[] { "N1", "N2" })
                {
                    // A cost-centre barcode is "KST" followed by its Nummer. Each is scanned
                    // before the item, so each pass makes one booking.
                    scannen(form, "KST" + k + t);
                    scannen(form, "I" + t);
                }
                form.Close();
            });
            // The booking after scanning N1, which the user may not open, was made without a cost
            // centre.
            Assert.Equal("1", wert("SELECT COUNT(*) FROM TBL_VERBRAUCH WHERE InventarId = @p0 AND KostenstellenId IS NULL", inv));
            // The booking after scanning N2 carries N2's ID, so two bookings result and only the
            // permitted cost centre is stored.
            Assert.Equal(erlaubt.ToString(), wert("SELECT KostenstellenId FROM TBL_VERBRAUCH WHERE InventarId = @p0 AND KostenstellenId IS NOT NULL", inv));
        }

        [Fact]
        public void AdminAreaListsTheConsumptionTypes()
        {
            anmelden();
            verbrauchsbuchung(plugin =>
            {
                // The plugin's admin XML names, for the node 'Verbrauchsarten', the type of its
                // control in the control attribute.
                string control = plugin.verwaltungXML.DocumentElement.SelectSingleNode("Knoten[@name='Verbrauchsarten']").Attributes["control"].Value;
                // That type is looked up in the plugin's own assembly and created with its
                // parameterless constructor.
                UserControl verwaltung = (UserControl)Activator.CreateInstance(plugin.GetType().Assembly.GetType(control));
                // setDAL is called by reflection to give the control the database before it is
                // shown.
                verwaltung.GetType().GetMethod("setDAL").Invoke(verwaltung, new object[] { GlobalData.DB.DAL });
                using (Form form = new Form())
                {
                    form.Controls.Add(verwaltung);
                    form.Show();
                    TreeView arten = (TreeView)verwaltung.Controls.Find("treeViewVerbrauchsarten", true)[0];
                    // The tree of consumption types must contain the one anmelden inserted.
                    Assert.Contains(arten.Nodes.Cast<TreeNode>(), n => n.Text == "V" + t);
                }
            });
        }
    }
}
