/*
 * Tests the plugin's full-text file search from the user's side of the licence and rights checks.
 * The static DAL inserts users, groups, items and documents directly into the database. Dateisuche
 * then creates a fresh user and group and loads the plugin through PluginServices. Each test
 * grants "open" on the department and product group of selected items to that group and drives the
 * search box through suchen. The hit label and list then show which documents the user may see.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 019 TelleNo, the file search, as the program joins it behind the licence check: a user with
    /// rights, PluginServices loading bin/Plugins/ElnoNoIvCTRTelleNo.dll with a licence naming
    /// TelleNo, the plugin's tab searching the documents in the SQL Server stand-in.
    /// </summary>
    public class TelleNoTests
    {
        /// <summary>
        /// One SqlClient DAL shared by every test and helper here; Dateisuche points GlobalData.DB
        /// at a separate DB built on the same connection string.
        /// </summary>
        static readonly DataAccessSQLClient dal = new DB(DatabaseTests.Connection, "SqlClient").DAL;

        static int Id(string sql, string name, byte[] daten = null)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@NAME", name, SqlDbType.VarChar);
            if (daten != null) p.Add("@DATEN", daten, SqlDbType.VarBinary);
            // getScalar's result is converted with Convert.ToInt32, so a statement that returns no
            // row or a non-number throws here rather than yielding an ID.
            return Convert.ToInt32(dal.getScalar(sql, p));
        }

        static void Exec(string sql, string name)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@NAME", name, SqlDbType.VarChar);
            // Runs the statement for its effect only. @NAME is always bound, even when the SQL (as
            // the link-table inserts) uses only concatenated IDs.
            dal.sendStatement(sql, p);
        }

        /// <summary>A user in a group of its own, then the plugin's tab shown.</summary>
        static Form Dateisuche(out int gruppe)
        {
            // The plugin reads the database, culture and user through GlobalData, so these must be
            // set before the plugin is loaded.
            GlobalData.DBServer = GlobalData.DB = new DB(DatabaseTests.Connection, "SqlClient");
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            // WHERE NOT EXISTS keeps these inserts idempotent, so each test can call Dateisuche
            // against a database that already holds the rights types and the "open" right.
            foreach (string typ in new[] { "ZenraVo.BLL.Abteilung", "ZenraVo.BLL.Warengruppe" })
                Exec("INSERT INTO TBL_RECHTETYPEN (Name, CodeKey) SELECT @NAME, @NAME WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTETYPEN WHERE CodeKey = @NAME)", typ);
            Exec("INSERT INTO TBL_RECHTE (Name, CodeKey) SELECT @NAME, @NAME WHERE NOT EXISTS (SELECT 1 FROM TBL_RECHTE WHERE CodeKey = @NAME)", "open");
            // The tick count makes the login unique per call. The group takes the same name, so
            // runs never share a user or group.
            string login = "telleno" + DateTime.Now.Ticks;
            int benutzer = Id("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) OUTPUT INSERTED.ID VALUES (@NAME, 'Erika', 'Muster', '')", login);
            gruppe = Id("INSERT INTO TBL_GRUPPEN (Name) OUTPUT INSERTED.ID VALUES (@NAME)", login);
            // The group membership must exist before SetUserRights, which reads the current user's
            // rights.
            Exec("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (" + benutzer + ", " + gruppe + ")", login);
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "Muster", login, "", false, null, 0);
            GlobalData.SetUserRights();

            PluginServices services = new PluginServices();
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
            // The licence list carries a plugin licence named "TelleNo", the same key the loop
            // below matches against CodeKey.
            services.AddPlugin(Path.GetFullPath(Path.Combine(plugins, "ElnoNoIvCTRTelleNo.dll")), new List<object> { new LIC.Plugin("TelleNo", "1.0") });
            IPlugin plugin = null;
            foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                if (p.Instance.CodeKey == "TelleNo") plugin = p.Instance;
            Form form = plugin.Form;
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches all nested controls and takes the first match by name; with no match, indexing
        /// the empty array throws.
        /// </summary>
        static T find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

        /// <summary>Types the text into the search box and presses Enter.</summary>
        static void suchen(Form form, string text)
        {
            TextBox suche = find<TextBox>(form, "txtSuche");
            suche.Text = text;
            // OnKeyPress is protected on Control, so reflection raises the box's KeyPress with
            // '\r', the character Enter produces, to start the search.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(suche, new object[] { new KeyPressEventArgs('\r') });
        }

        /// <summary>An item of a new department and product group with one document; returns the item's ID.</summary>
        static int Inventar(string name, string inhalt)
        {
            // Each item gets its own department and product group. Rights granted on them then
            // reach that item alone.
            int abt = Id("INSERT INTO TBL_ABTEILUNGEN (Name) OUTPUT INSERTED.ID VALUES (@NAME)", name);
            int wg = Id("INSERT INTO TBL_WARENGRUPPEN (Name) OUTPUT INSERTED.ID VALUES (@NAME)", name);
            int inv = Id("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID) OUTPUT INSERTED.ID VALUES (@NAME, 'Steckleiter', " + abt + ", " + wg + ")", name);
            // The content is stored as UTF-8 bytes and is what the search matches. The document's
            // name is the item number plus ".txt", which the hit list shows.
            int dok = Id("INSERT INTO TBL_DOKUMENTE (Name, Beschreibung, Daten, Groesse) OUTPUT INSERTED.ID VALUES (@NAME, 'Prüfprotokoll', @DATEN, '1 KB')", name + ".txt", Encoding.UTF8.GetBytes(inhalt));
            Exec("INSERT INTO TBL_INVENTAR_DOKUMENTE (InventarID, DokumentID) VALUES (" + inv + ", " + dok + ")", name);
            return inv;
        }

        [Fact]
        public void Search_FindsByContentTheDocumentsOfItemsTheUserMayOpen()
        {
            // Both items contain wort+"x". They differ only in which one the user's group may
            // open, so any hit beyond one would come from the locked item.
            string wort = "teller" + DateTime.Now.Ticks;
            Inventar("p019.frei" + wort, "Befund: " + wort + "x ohne Mängel");
            Inventar("p019.gesperrt" + wort, "Befund: " + wort + "x ohne Mängel");
            using (Form form = Dateisuche(out int gruppe))
            {
                DataTable frei = dal.getDataTable("SELECT AbteilungsID, WarengruppenID FROM TBL_INVENTAR WHERE Inventarnummer = 'p019.frei" + wort + "'", new DataAccessParameterCollection());
                // Only the "frei" item's department and product group are opened to the group; the
                // "gesperrt" item gets no rights.
                GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Abteilung", "open", frei.Rows[0]["AbteilungsID"].ToString(), gruppe);
                GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Warengruppe", "open", frei.Rows[0]["WarengruppenID"].ToString(), gruppe);

                suchen(form, wort + "x");

                ListView treffer = find<ListView>(form, "flexTView");
                // Exactly one document is counted, so the search filters hits by the user's rights
                // and not by content alone.
                Assert.Equal("1 gefundene Dateien", find<Label>(form, "lblAnzahlTreffer").Text);
                ListViewItem zeile = Assert.Single(treffer.Items.Cast<ListViewItem>());
                Assert.Equal("p019.frei" + wort + ".txt", zeile.SubItems[0].Text);
                // The second column names the kind of owner and the third shows the item as
                // Bezeichnung followed by its Inventarnummer in parentheses.
                Assert.Equal("Inventar", zeile.SubItems[1].Text);
                Assert.Equal("Steckleiter (p019.frei" + wort + ")", zeile.SubItems[2].Text);
            }
        }

        [Fact]
        public void Search_WordsJoinedByPlusMustAllOccur()
        {
            string wort = "plus" + DateTime.Now.Ticks;
            Inventar("p019.beide" + wort, wort + "a und " + wort + "b");
            Inventar("p019.eines" + wort, wort + "a allein");
            using (Form form = Dateisuche(out int gruppe))
            {
                // LIKE 'p019.%'+wort picks both items of this test by the shared suffix and grants
                // rights on each.
                foreach (DataRow r in dal.getDataTable("SELECT AbteilungsID, WarengruppenID FROM TBL_INVENTAR WHERE Inventarnummer LIKE 'p019.%" + wort + "'", new DataAccessParameterCollection()).Rows)
                {
                    GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Abteilung", "open", r["AbteilungsID"].ToString(), gruppe);
                    GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Warengruppe", "open", r["WarengruppenID"].ToString(), gruppe);
                }

                // Words separated by a space match documents holding either word, so both items
                // are found.
                suchen(form, wort + "a " + wort + "b");
                Assert.Equal("2 gefundene Dateien", find<Label>(form, "lblAnzahlTreffer").Text);
                // With "+" between the words every word must occur, so only the item whose
                // document holds both remains.
                suchen(form, wort + "a + " + wort + "b");
                Assert.Equal("p019.beide" + wort + ".txt", Assert.Single(find<ListView>(form, "flexTView").Items.Cast<ListViewItem>()).Text);
            }
        }

        [Fact]
        public void Search_ListsEveryDocumentOfTheSameItem()
        {
            string wort = "zwei" + DateTime.Now.Ticks;
            int inv = Inventar("p019.zwei" + wort, "Befund: " + wort + "x");
            // A second document is linked to the same item. The search must list it as a separate
            // hit rather than merging hits per item.
            int dok = Id("INSERT INTO TBL_DOKUMENTE (Name, Beschreibung, Daten, Groesse) OUTPUT INSERTED.ID VALUES (@NAME, 'Prüfprotokoll', @DATEN, '1 KB')", "p019.zweites" + wort + ".txt", Encoding.UTF8.GetBytes("Befund: " + wort + "x"));
            Exec("INSERT INTO TBL_INVENTAR_DOKUMENTE (InventarID, DokumentID) VALUES (" + inv + ", " + dok + ")", wort);
            using (Form form = Dateisuche(out int gruppe))
            {
                DataRow r = dal.getDataTable("SELECT AbteilungsID, WarengruppenID FROM TBL_INVENTAR WHERE ID = " + inv, new DataAccessParameterCollection()).Rows[0];
                GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Abteilung", "open", r["AbteilungsID"].ToString(), gruppe);
                GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Warengruppe", "open", r["WarengruppenID"].ToString(), gruppe);

                suchen(form, wort + "x");
                Assert.Equal("2 gefundene Dateien", find<Label>(form, "lblAnzahlTreffer").Text);
            }
        }

        [Fact]
        public void Tab_ShowsTheNumberOfIndexedFiles()
        {
            using (Form form = Dateisuche(out _))
            {
                // Before any search the label counts the rows of TBL_DOKUMENTE and pTBL_DOKUMENTE
                // together; getScalar returns that sum as a string.
                string anzahl = dal.getScalar("SELECT (SELECT COUNT(*) FROM TBL_DOKUMENTE) + (SELECT COUNT(*) FROM pTBL_DOKUMENTE)", new DataAccessParameterCollection());
                Assert.Equal(anzahl + " indizierte Dateien", find<Label>(form, "lblAnzahlTreffer").Text);
            }
        }
    }
}
