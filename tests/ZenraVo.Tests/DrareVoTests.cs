/*
 * Drives the DrareVo plugin's form end to end against the database. Each test seeds rows with
 * small SQL helpers, then logs a user in through anmelden, which fills the static GlobalData and
 * writes group grants. It loads the plugin through standortwechsel and works the form's controls.
 * Scans go through the form's private barcode key handler by reflection, and Storno through the
 * history tree's menu or the business object's storno method. Results are read straight from the
 * tables afterwards. Because GlobalData is shared, order matters: DB first (constructor), then
 * login, then plugin.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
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
    /// 040 DrareVo, the location change, as the program joins it: PluginServices loads the licensed
    /// plugin from bin/Plugins and registers its CodeStrings; a logged-in user opens its form, scans a
    /// target (or picks it in the location tree) and then an item, and takes the booking back with
    /// Storno from the history. Needs the database stand-in.
    /// </summary>
    public class DrareVoTests
    {
        /// <summary>
        /// The same connection string DatabaseTests uses; the constructor and anmelden open
        /// GlobalData.DB with it.
        /// </summary>
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        /// <summary>
        /// The tick digits from the ninth on. xUnit builds a new instance per test, so each test
        /// gets its own suffix for its logins, numbers and working folder.
        /// </summary>
        private readonly string t = DateTime.Now.Ticks.ToString().Substring(8);

        /// <summary>The connection as the start makes it (the items are made before the login).</summary>
        public DrareVoTests() { GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient"); }

        private static DataAccessParameterCollection werte(object[] w)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < w.Length; i++)
                p.Add("@p" + i, w[i], w[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            return p;
        }
        /// <summary>
        /// All three helpers go through GlobalData.DB, so they use whichever DB the constructor or
        /// anmelden set last.
        /// </summary>
        private static void sql(string s, params object[] w) { GlobalData.DB.DAL.sendStatement(s, werte(w)); }
        private static string wert(string s, params object[] w) { return GlobalData.DB.DAL.getScalar(s, werte(w)); }
        /// <summary>
        /// wert hands back getScalar's string; id converts it to an int.
        /// </summary>
        private static int id(string s, params object[] w) { return Convert.ToInt32(wert(s, w)); }

        /// <summary>The login's work (as StartTests): the user, in a group with the right "open" on the given objects.</summary>
        private void anmelden(params object[] rechte)
        {
            // A new DB and the globals the start sets; the DB comes before Feldformat and the
            // settings refresh, which read through it.
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
            GlobalData.DatabaseServer = Verbindung;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            GlobalData.Feldformat = new Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            GlobalData.RefreshGlobalDBSettings();

            // User, group and membership; with no OUTPUT clause, each ID is read back by its
            // unique name "sw"+t.
            sql("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES (@p0, 'Erika', @p0, '')", "sw" + t);
            int benutzer = id("SELECT ID FROM TBL_BENUTZER WHERE LoginAccount = @p0", "sw" + t);
            sql("INSERT INTO TBL_GRUPPEN (Name) VALUES (@p0)", "sw" + t);
            int gruppe = id("SELECT ID FROM TBL_GRUPPEN WHERE Name = @p0", "sw" + t);
            sql("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1)", benutzer, gruppe);
            // The "open" right and the four right types are added only when missing, so all runs
            // share one row per key.
            sql("INSERT INTO TBL_RECHTE (Name, CodeKey) SELECT 'open', 'open' WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTE WHERE CodeKey = 'open')");
            // Each type's CodeKey is the BLL class name, such as "ZenraVo.BLL.Standort".
            foreach (string typ in new[] { "Abteilung", "Warengruppe", "Kostenstelle", "Standort" })
                sql("INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) SELECT @p0, @p1 WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTETYPEN WHERE CodeKey = @p1)", typ, "ZenraVo.BLL." + typ);
            // rechte comes in pairs of type and object ID. ("Abteilung", 5, "Warengruppe", 7)
            // makes two grants: open on department 5 and open on goods group 7.
            for (int i = 0; i < rechte.Length; i += 2)
            {
                // MAX(ID) takes the newest type and right with that key; the object ID is stored
                // as text.
                sql("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) SELECT (SELECT MAX(ID) FROM TBL_RECHTETYPEN WHERE CodeKey = @p0), (SELECT MAX(ID) FROM TBL_RECHTE WHERE CodeKey = 'open'), @p1",
                    "ZenraVo.BLL." + rechte[i], rechte[i + 1].ToString());
                // The grant just inserted, read as the highest grant ID, is linked to the group.
                sql("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (@p0, @p1)", gruppe, id("SELECT MAX(ID) FROM TBL_BERECHTIGUNGEN"));
            }
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "sw" + t, "sw" + t, null, false, null, 0);
            // Loads the user's rights only after every grant exists.
            GlobalData.SetUserRights();
            // The language component reads its texts through this DAL.
            ZenraVo.CTR.Sprache.clsGlobaleSprache.DAL = GlobalData.DB.DAL;
        }

        /// <summary>An item with a department and a product group (as the program creates them), and a cost centre if one is given.</summary>
        private int inventar(string nummer, out int abteilung, out int warengruppe, int kostenstelle)
        {
            // Department and goods group are named after the number ("A"+nummer, "W"+nummer) and
            // read back by that name.
            sql("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@p0)", "A" + nummer);
            abteilung = id("SELECT ID FROM TBL_ABTEILUNGEN WHERE Name = @p0", "A" + nummer);
            sql("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0)", "W" + nummer);
            warengruppe = id("SELECT ID FROM TBL_WARENGRUPPEN WHERE Name = @p0", "W" + nummer);
            sql("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID) VALUES (@p0, 'Leiter', @p1, @p2)", nummer, abteilung, warengruppe);
            int inv = id("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @p0", nummer);
            // 0 leaves the cost centre unset; any positive ID is written.
            if (kostenstelle > 0) sql("UPDATE TBL_INVENTAR SET KostenstellenID = @p0 WHERE ID = @p1", kostenstelle, inv);
            return inv;
        }

        /// <summary>
        /// The plugin loaded and licensed as PluginServices does, its form opened in a working folder
        /// whose settings file names an existing warning sound (none ships, and a missing one is
        /// reported in a message box).
        /// </summary>
        private void standortwechsel(Action<Form> job)
        {
            // A fresh host per call; the form is shown before job runs.
            standortwechsel(new PluginServices(), p => { Form form = p.Form; form.Show(); job(form); });
        }

        /// <summary>The same with the plugin loaded into the given host, which opens its form.</summary>
        private void standortwechsel(PluginServices services, Action<IPlugin> job)
        {
            // Saved so finally can restore it after the switch below.
            string cwd = Environment.CurrentDirectory;
            string ordner = Path.Combine(Path.GetTempPath(), "drarevo" + t);
            Directory.CreateDirectory(ordner);
            // An empty file is written so that the named sound exists and no message box about a
            // missing one comes up.
            File.WriteAllBytes(Path.Combine(ordner, "ton.wav"), new byte[0]);
            File.WriteAllText(Path.Combine(ordner, "ElnoNoIvCTRDrareVo.dll.config"), "<configuration><appSettings><add key=\"WarnTon\" value=\"ton.wav\" />"
                + "<add key=\"Kostenstellen_Grund_erzwingen\" value=\"FALSE\" /></appSettings></configuration>");
            // Any earlier resource manager service is removed before this one is added, and
            // removed again in finally so no test leaves one behind.
            GlobalData.ServiceContainer.RemoveService(typeof(IResourceManager));
            GlobalData.ServiceContainer.AddService(typeof(IResourceManager), new ResourceManagerService());
            IPlugin plugin = null;
            try
            {
                // The plugin folder lies two levels above the test's base directory, under
                // bin/Plugins.
                string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
                // The list passed with the path holds a licence entry for "DrareVo" in version
                // "1.0".
                services.AddPlugin(Path.GetFullPath(Path.Combine(plugins, "ElnoNoIvCTRDrareVo.dll")), new List<object> { new LIC.Plugin("DrareVo", "1.0") });
                // Takes the loaded instance whose CodeKey is "DrareVo"; if none matches, job gets
                // null.
                foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                    if (p.Instance.CodeKey == "DrareVo") plugin = p.Instance;
                // Switched after loading and before job, so the form runs in the folder holding
                // the settings and sound files.
                Environment.CurrentDirectory = ordner;
                job(plugin);
            }
            finally
            {
                // Disposed before the directory and service are restored, even when job throws.
                if (plugin != null) plugin.Dispose();
                Environment.CurrentDirectory = cwd;
                GlobalData.ServiceContainer.RemoveService(typeof(IResourceManager));
            }
        }

        private static void scannen(Form form, string code)
        {
            // Finds the barcode box at any depth, types the code and calls the form's private
            // key-down handler with Return, as if Enter followed a scan.
            TextBox barcode = (TextBox)form.Controls.Find("txtBarcode", true)[0];
            barcode.Text = code;
            form.GetType().GetMethod("txtBarcode_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { barcode, new KeyEventArgs(Keys.Return) });
        }

        /// <summary>Selects the history row in the form's tree and clicks "Storno" in its menu.</summary>
        private static void stornieren(Form form, int historieID)
        {
            Infralution.Controls.VirtualTree.VirtualTree historie = (Infralution.Controls.VirtualTree.VirtualTree)form.Controls.Find("vtStandortwechsel", true)[0];
            // The history tree is bound to a DataTable; Select finds the row with that HistorieID,
            // and [0] throws if the booking is not listed.
            historie.SelectedItem = ((DataTable)historie.DataSource).Select("HistorieID = " + historieID)[0];
            // The Storno entry of the tree's context menu acts on the row just selected.
            historie.ContextMenuStrip.Items["tsmiStorno"].PerformClick();
        }

        /// <summary>
        /// An item held by one person is scanned over to another, and the Storno of that booking
        /// returns it.
        /// </summary>
        [Fact]
        public void ScannedItemGoesToTheScannedPerson_StornoGivesItBack()
        {
            int abteilung, warengruppe;
            int inv = inventar("I" + t, out abteilung, out warengruppe, 0);
            // Rights on the item's department and goods group only.
            anmelden("Abteilung", abteilung, "Warengruppe", warengruppe);
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Anna', 'Alt')", "A" + t);
            sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Bert', 'Neu')", "B" + t);
            int alt = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", "A" + t), neu = id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", "B" + t);
            sql("INSERT INTO TBL_INVENTAR_PERSONAL (InventarID, PersonalID, Menge) VALUES (@p0, @p1, 1)", inv, alt);
            // The current holder is the highest person ID with a positive quantity of the item.
            string halter = "SELECT MAX(PersonalID) FROM TBL_INVENTAR_PERSONAL WHERE InventarID = @p0 AND Menge > 0";

            standortwechsel(form =>
            {
                // A person's barcode is "PO" followed by the staff number; the target is scanned
                // before the item.
                scannen(form, "PO" + "B" + t);
                scannen(form, "I" + t);
                Assert.Equal(neu, id(halter, inv));
                // The newest SWPP history row for the item is the booking just made.
                int historie = id("SELECT MAX(ID) FROM TBL_HISTORIE WHERE PK = @p0 AND Aktion = 'SWPP'", inv);

                stornieren(form, historie);
                Assert.Equal(alt, id(halter, inv));
            });
        }

        /// <summary>
        /// An item with two holders waits for its source when the Storno of an item without the right on
        /// it is refused: the holder scanned next is the new target, the refused item is not moved.
        /// </summary>
        [Fact]
        public void RefusedStornoEndsTheWaitForASource()
        {
            int abteilung, warengruppe, a, w;
            // Two items: inv under the user's rights, and fremd, whose department and goods group
            // get no grant.
            int inv = inventar("I" + t, out abteilung, out warengruppe, 0), fremd = inventar("F" + t, out a, out w, 0);
            anmelden("Abteilung", abteilung, "Warengruppe", warengruppe);
            // Z, X and Y are inserted in that order, so their IDs rise Z < X < Y.
            foreach (string p in new[] { "Z", "X", "Y" })
                sql("INSERT INTO TBL_PERSONAL (Personalnummer, Vorname, Nachname) VALUES (@p0, 'Anna', @p0)", p + t);
            Func<string, int> person = p => id("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @p0", p + t);
            // inv has two holders, X and Y; fremd is held by X alone.
            sql("INSERT INTO TBL_INVENTAR_PERSONAL (InventarID, PersonalID, Menge) VALUES (@p0, @p1, 1), (@p0, @p2, 1), (@p3, @p1, 1)", inv, person("X"), person("Y"), fremd);
            // An earlier booking of fremd from Y to X, each value being the person ID and a letter
            // joined by ";"; its Storno is the one refused below.
            sql("INSERT INTO TBL_HISTORIE (Tabelle, PK, Aktion, AlterWert, NeuerWert) VALUES ('TBL_INVENTAR_PERSONAL', @p0, 'SWPP', @p1, @p2)", fremd, person("Y") + ";Y", person("X") + ";X");
            int historie = id("SELECT MAX(ID) FROM TBL_HISTORIE WHERE PK = @p0", fremd);

            standortwechsel(form =>
            {
                // Target Z, then item inv; with two holders, the form waits for the source to be
                // scanned.
                scannen(form, "PO" + "Z" + t);
                scannen(form, "I" + t);
                // as the history's Storno menu does (Main.cs), for the item without the right
                object bll = form.GetType().GetField("bll", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Storno of fremd's history row on the form's private business object; the user
                // has no right on fremd.
                bll.GetType().GetMethod("storno").Invoke(bll, new object[] { historie });
                // The holder scanned next becomes the new target, not the awaited source.
                scannen(form, "PO" + "X" + t);
                // fremd still has X as its highest holder; had it gone back to Y, MAX would give
                // Y, whose ID is larger.
                Assert.Equal(person("X"), id("SELECT MAX(PersonalID) FROM TBL_INVENTAR_PERSONAL WHERE InventarID = @p0 AND Menge > 0", fremd));
            });
        }

        /// <summary>
        /// A scanned cost-centre number becomes the target of the next scanned item, and the Storno
        /// of that booking puts the old cost centre back.
        /// </summary>
        [Fact]
        public void ScannedCostCentreGoesToTheNextItem_StornoRestoresTheOldOne()
        {
            sql("INSERT INTO TBL_KOSTENSTELLEN (Name, Nummer) VALUES ('Alt', @p0)", "KA" + t);
            sql("INSERT INTO TBL_KOSTENSTELLEN (Name, Nummer) VALUES ('Neu', @p0)", "KN" + t);
            int alt = id("SELECT ID FROM TBL_KOSTENSTELLEN WHERE Nummer = @p0", "KA" + t), neu = id("SELECT ID FROM TBL_KOSTENSTELLEN WHERE Nummer = @p0", "KN" + t);
            int abteilung, warengruppe;
            int inv = inventar("J" + t, out abteilung, out warengruppe, alt);
            // Rights on both cost centres as well as the item's department and goods group.
            anmelden("Abteilung", abteilung, "Warengruppe", warengruppe, "Kostenstelle", alt, "Kostenstelle", neu);
            string kostenstelle = "SELECT KostenstellenID FROM TBL_INVENTAR WHERE ID = @p0";

            standortwechsel(form =>
            {
                // A cost centre is scanned by its bare number, without the person prefix.
                scannen(form, "KN" + t);
                scannen(form, "J" + t);
                Assert.Equal(neu, id(kostenstelle, inv));
                // The newest history row for the item's KostenstellenID column is the booking just
                // made.
                int historie = id("SELECT MAX(ID) FROM TBL_HISTORIE WHERE PK = @p0 AND Spalte = 'KostenstellenID'", inv);

                stornieren(form, historie);
                Assert.Equal(alt, id(kostenstelle, inv));
            });
        }

        /// <summary>
        /// Opened from the main window, closed with its own "Schließen" and opened again (the host
        /// only hides it): a scanned cost centre still goes to the next item.
        /// </summary>
        [Fact]
        public void ClosedWithItsOwnSchliessen_OpenedAgain_StoresTheNextMove()
        {
            sql("INSERT INTO TBL_KOSTENSTELLEN (Name, Nummer) VALUES ('Neu', @p0)", "KW" + t);
            int neu = id("SELECT ID FROM TBL_KOSTENSTELLEN WHERE Nummer = @p0", "KW" + t);
            int abteilung, warengruppe;
            int inv = inventar("W" + t, out abteilung, out warengruppe, 0);
            anmelden("Abteilung", abteilung, "Warengruppe", warengruppe, "Kostenstelle", neu);

            // The main window as after a login, defined in StartTests.
            Forms.Main.Main main = new StartTests.AngemeldetesMain();
            // an error box a scan shows is closed as a user would
            Timer fehler = ImDialog.Meldungen(null);
            try
            {
                main.Show();
                // Uses the application's shared plugin host, so the main window opens the form.
                standortwechsel(GlobalData.Plugins, plugin =>
                {
                    // Opens the plugin's content in the main window, once before and once after
                    // Schließen.
                    GlobalData.createContent_Plugin(plugin.PluginName);
                    Form form = plugin.Form;
                    ((ToolStrip)form.Controls.Find("toolBarFunktionen", true)[0]).Items["tsbtnSchliessen"].PerformClick();
                    // The second opening, after the form's own close button only hid it.
                    GlobalData.createContent_Plugin(plugin.PluginName);
                    scannen(form, "KW" + t);
                    scannen(form, "W" + t);
                    // Compared as text, since wert returns getScalar's string.
                    Assert.Equal(neu.ToString(), wert("SELECT KostenstellenID FROM TBL_INVENTAR WHERE ID = @p0", inv));
                });
            }
            finally { fehler.Dispose(); main.Close(); }
        }

        [Fact]
        public void DateCheckBoxClicked_TurnsTheDateFilterOff()
        {
            // A login with no grants is enough here.
            anmelden();
            standortwechsel(form =>
            {
                // Reads a private field of the form by name.
                Func<string, object> feld = n => form.GetType().GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // The hosted control of the date check box, which receives the messages below.
                // wParam, nachricht & 1, is 1 for the down message and 0 for the up one. lParam
                // carries y (half the height) in the high word and x = 7 in the low word, a point
                // near the box's left edge.
                Control datum = ((HudToolStrip_Checkbox)feld("CBoxDatum")).Control;
                // the left button down and up on its box, as the window system reports a click
                foreach (int nachricht in new[] { 0x201, 0x202 })
                    datum.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(datum, new object[] { Message.Create(datum.Handle, nachricht, (IntPtr)(nachricht & 1), (IntPtr)(datum.Height / 2 << 16 | 7)) });
                // The start-date picker is disabled after the click.
                Assert.False(((ToolStripItem)feld("tsDateTime_Von")).Enabled);
            });
        }

        [Fact]
        public void TargetButton_PicksALocationInTheLocationTree()
        {
            // Both locations are made through the DB the constructor set, before the login; the
            // second gives the tree a choice besides the target.
            int ziel = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, "Z" + t), anderer = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, "Y" + t);
            anmelden("Standort", ziel, "Standort", anderer);
            // Reloads the cached locations so the tree holds the two new ones under the new
            // rights.
            GlobalData.refreshStandorte(true);
            standortwechsel(form =>
            {
                Control auswahl = form.Controls.Find("parameterChoice1", true)[0];
                // Clicking btnStandort opens the selection dialog; the handler clicks the tree
                // node keyed by the target's ID and accepts.
                ImDialog.Beantworten<frmDatenSelektionStandortPersonal>(((Button)auswahl.Controls.Find("btnStandort", true)[0]).PerformClick, dialog =>
                {
                    Maus.Klicken(dialog.Controls.OfType<SOTree>().Single(), ziel.ToString());
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                // The choice control's Standort property now holds the target.
                Assert.Equal(ziel, ((Standort)auswahl.GetType().GetProperty("Standort").GetValue(auswahl)).ID);
            });
        }

        /// <summary>The quantity the form reads before the user touches the spin box is the 1 it shows.</summary>
        [Fact]
        public void QuantityUntouched_IsTheOneTheSpinBoxShows()
        {
            anmelden();
            standortwechsel(form =>
            {
                // The choice control holds both the spin box and the Menge property read below.
                Control auswahl = form.Controls.Find("parameterChoice1", true)[0];
                Assert.Equal(1m, ((NumericUpDown)auswahl.Controls.Find("numericUpDownMenge", true)[0]).Value);
                // Menge must be the int 1, since the boxed value is compared with an int, not with
                // 1m.
                Assert.Equal(1, auswahl.GetType().GetProperty("Menge").GetValue(auswahl));
            });
        }
    }
}
