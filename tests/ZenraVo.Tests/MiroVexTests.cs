/*
 * Tests the missions plugin both through the running program and through its adaptation's models
 * called directly. einsatzAnlegen logs a user in and seeds one vehicle location with stock, a
 * mission, a trip and the imported and booked consumption that the later checks count against. The
 * UI tests remove the host services, build the main form, load the plugin with its configuration
 * pointing at the adaptation, and find the overview and detail trees by type. The model tests skip
 * the UI, set Host, DAL and EinsatzDetails on the adaptation's models, and compare the vehicle's
 * stock after accepting, cancelling and adding consumption.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiroVex.Basis.Models;
using MiroVex.CTR.VirtualTree;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using ZenraVo.BLL;
using ZenraVo.Component;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 022-026 MiroVex, the missions ("Einsätze"), as the program joins them: PluginServices loads the
    /// licensed plugin, which loads the QUALARO adaptation its settings name; its tab lists the missions
    /// and opens one in a detail window; accepting books the consumption off the vehicle's stock.
    /// Needs the database stand-in.
    /// </summary>
    public class MiroVexTests
    {
        /// <summary>
        /// Connection string used both for the database object and as the program's database server
        /// setting.
        /// </summary>
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        private readonly string t = DateTime.Now.Ticks.ToString().Substring(8);
        /// <summary>
        /// Ids of the two items, the vehicle location, the first trip and the mission, all set by
        /// einsatzAnlegen.
        /// </summary>
        private int inv1, inv2, fahrzeug, fahrt, einsatz;

        private static DataAccessParameterCollection werte(object[] w)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < w.Length; i++)
                p.Add("@p" + i, w[i], w[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            return p;
        }
        private static void sql(string s, params object[] w) { GlobalData.DB.DAL.sendStatement(s, werte(w)); }
        private static int id(string s, params object[] w) { return Convert.ToInt32(GlobalData.DB.DAL.getScalar(s, werte(w))); }
        /// <summary>
        /// The vehicle's whole stock of one item, cast to int; the expected values start from the
        /// 10 seeded below.
        /// </summary>
        private int bestand(int inv) { return id("SELECT CAST(Menge AS int) FROM TBL_INVENTAR_STANDORTE WHERE InventarID = @p0 AND StandortID = @p1", inv, fahrzeug); }

        /// <summary>
        /// A logged-in user, a vehicle location holding 10 of two items, and a new mission with one
        /// trip of that vehicle: item 1 imported from QUALARO (3) and assigned, item 2 added (2).
        /// </summary>
        private void einsatzAnlegen()
        {
            // The same connection goes to the DB object and to DatabaseServer, so code that opens
            // its own connection from that setting reaches the same database.
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
            GlobalData.DatabaseServer = Verbindung;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            GlobalData.Feldformat = new ZenraVo.CTR.Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            GlobalData.RefreshGlobalDBSettings();
            sql("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES (@p0, 'Erika', @p0, '')", "mv" + t);
            GlobalData.CurrentUser = new Benutzer(id("SELECT ID FROM TBL_BENUTZER WHERE LoginAccount = @p0", "mv" + t), "Erika", "mv" + t, "mv" + t, null, false, null, 0);
            GlobalData.SetUserRights();

            fahrzeug = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, "FL" + t);
            sql("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES (@p0, 'Verband')", "V" + t);
            sql("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES (@p0, 'Decke')", "D" + t);
            inv1 = id("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @p0", "V" + t);
            inv2 = id("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @p0", "D" + t);
            // Both items start with 10 on the vehicle in one multi-row insert that uses @p2 for
            // the location twice.
            sql("INSERT INTO TBL_INVENTAR_STANDORTE (InventarID, StandortID, Menge) VALUES (@p0, @p2, 10), (@p1, @p2, 10)", inv1, inv2, fahrzeug);

            // From and to are ninety minutes apart, which the overview shows as its duration;
            // status New keeps the mission open for review.
            sql("INSERT INTO eTBL_EINSAETZE (Einsatznummer, Einsatzdatum, Von, Bis, StatusFlag) VALUES (@p0, '2026-12-01', '2026-12-01 10:00', '2026-12-01 11:30', 'New')", "E" + t);
            einsatz = id("SELECT Id FROM eTBL_EINSAETZE WHERE Einsatznummer = @p0", "E" + t);
            sql("INSERT INTO eTBL_FAHRTEN (EinsatzId, FahrzeugId, KFZKennzeichen) VALUES (@p0, @p1, @p2)", einsatz, fahrzeug, "FL" + t);
            fahrt = id("SELECT Id FROM eTBL_FAHRTEN WHERE EinsatzId = @p0", einsatz);
            // The imported consumption has 3 of the first item, which the review shows as an
            // imported row.
            sql("INSERT INTO eTBL_MATERIALVERBRAUCH_QUALARO (FahrtId, InventarId, Menge, Verbrauchsart) VALUES (@p0, @p1, 3, 'Patient')", fahrt, inv1);
            // Booked consumption: 3 of the first item matches the import, and 2 of the second
            // item, which was not imported, appears as additional usage.
            sql("INSERT INTO eTBL_MATERIALVERBRAUCH (FahrtId, InventarId, StandortId, Menge, Verbrauchsart) VALUES (@p0, @p1, @p3, 3, 'Patient'), (@p0, @p2, @p3, 2, 'Patient')", fahrt, inv1, inv2, fahrzeug);
        }

        private MiroVex.BLL.Einsatz.Einsatz dieserEinsatz()
        {
            // A fresh mission object with id, number and status New for each model, so no model
            // reuses state from another.
            return new MiroVex.BLL.Einsatz.Einsatz { Id = einsatz, EinsatzNo = "E" + t, StatusFlag = "New" };
        }

        /// <summary>The plugin loaded and licensed as PluginServices does; its settings name the QUALARO adaptation.</summary>
        private IPlugin einsaetzeLaden(PluginServices services)
        {
            // Resolved to a full path, because it is also written into the configuration below.
            string plugins = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins"));
            // The adaptation's path is taken relative to the program's folder, which here is the test runner's.
            string config = Path.Combine(plugins, "ElnoNoIvCTRMiroVex.dll.config"), ausgeliefert = File.ReadAllText(config);
            File.WriteAllText(config, "<configuration><appSettings><add key=\"CustomModelAssembly\" value=\""
                + Path.Combine(plugins, "MiroVex.Custom.QUALARO.dll") + "\" /></appSettings></configuration>");
            // The configuration is restored in finally, even if loading fails; the licence entry
            // names the code key the search below looks for.
            try { services.AddPlugin(Path.Combine(plugins, "ElnoNoIvCTRMiroVex.dll"), new List<object> { new LIC.Plugin("HuDIvCTREinsatz", "1.0") }); }
            finally { File.WriteAllText(config, ausgeliefert); }
            foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                if (p.Instance.CodeKey == "HuDIvCTREinsatz") return p.Instance;
            // Null when no loaded plugin has that code key.
            return null;
        }

        private static T finden<T>(Control parent) where T : Control
        {
            // Depth first in Controls order: returns the first control of type T, checking each
            // child before its descendants, and null if there is none.
            foreach (Control c in parent.Controls)
            {
                if (c is T) return (T)c;
                T inner = finden<T>(c);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>The main form registers these services again; the container is static.</summary>
        private static void hostDiensteEntfernen()
        {
            GlobalData.ServiceContainer.RemoveService(typeof(ElnoNoIvContent.Contract.IContentManager));
            GlobalData.ServiceContainer.RemoveService(typeof(ElnoNoIvLOG.Contract.ILogService));
            GlobalData.ServiceContainer.RemoveService(typeof(HuDIvRessourceManager.Contract.IResourceManager));
            // The plugin registers the missions service too, so it is removed along with the host
            // services; the tests call this before and after the main form exists.
            GlobalData.ServiceContainer.RemoveService(typeof(MiroVex.Contract.IEinsaetze));
        }

        [Fact]
        public void OverviewListsTheMission_DoubleClickOpensTheReviewWithImportedAndAdditionalConsumption()
        {
            einsatzAnlegen();
            hostDiensteEntfernen();
            // Building the main form registers the host services that the plugin and its detail
            // windows use; it is disposed at the end.
            using (Forms.Main.Main main = new Forms.Main.Main())
            {
                IPlugin plugin = einsaetzeLaden(new PluginServices());
                try
                {
                    Form overview = plugin.Form;
                    overview.Show();
                    EinsatzTreeUebersicht liste = finden<EinsatzTreeUebersicht>(overview);
                    // The mission is picked out by number from the overview's table.
                    DataRow[] zeile = ((DataTable)liste.DataSource).Select("Einsatznummer = 'E" + t + "'");
                    Assert.Single(zeile);
                    // Ninety minutes between from and to.
                    Assert.Equal(90, Convert.ToInt32(zeile[0]["DAUER"]));

                    // Selecting the mission opens its detail window, which the main form holds
                    // under "ED#" plus the mission number.
                    liste.SelectedEinsatz_initiateChange(MiroVex.BLL.Einsatz.Einsatz.GetEinsatzObject(zeile[0]));
                    Control details = main.GetContent("ED#E" + t);
                    DataTable kfz = (DataTable)finden<VerbrauchsTreeDetails>(details).DataSource;
                    // Under the vehicle row the imported item comes first and then the additional
                    // group.
                    DataRow[] importiert = kfz.Rows[0].GetChildRows("relKFZ");
                    Assert.Equal(new[] { "Verband", "[ZUSÄTZLICH]" }, Array.ConvertAll(importiert, r => r["InventarBezeichnung"].ToString()));
                    // The additional group holds the second item, which was booked but never
                    // imported.
                    Assert.Equal("Decke", importiert[1].GetChildRows("relVerbrauch")[0]["InventarBezeichnung"].ToString());

                    // Another screen refreshes the tab through the plugin's service.
                    sql("UPDATE eTBL_EINSAETZE SET StatusFlag = 'Completed' WHERE Id = @p0", einsatz);
                    ((MiroVex.Contract.IEinsaetze)GlobalData.ServiceContainer.GetService(typeof(MiroVex.Contract.IEinsaetze))).RefreshOverview();
                    Assert.Equal("Completed", ((DataTable)liste.DataSource).Select("Einsatznummer = 'E" + t + "'")[0]["StatusFlag"].ToString());
                }
                finally
                {
                    plugin.Dispose();
                }
            }
            hostDiensteEntfernen();
        }

        /// <summary>The items of the rows the tree shows.</summary>
        private static List<DataRow> gezeigt(ZenraVo.CTR.VirtualTree baum)
        {
            List<DataRow> zeilen = new List<DataRow>();
            // Only visible rows whose item is a DataRow count; other kinds of row item are
            // skipped.
            for (int i = 0; i < baum.VisibleRowCount; i++)
                if (baum.GetVisibleRow(i).Item is DataRow) zeilen.Add((DataRow)baum.GetVisibleRow(i).Item);
            return zeilen;
        }

        [Fact]
        public void StatusFilterChangesTheMissionsList()
        {
            einsatzAnlegen();
            hostDiensteEntfernen();
            using (Forms.Main.Main main = new Forms.Main.Main())
            {
                IPlugin plugin = einsaetzeLaden(new PluginServices());
                try
                {
                    Form overview = plugin.Form;
                    overview.Show();
                    EinsatzTreeUebersicht liste = finden<EinsatzTreeUebersicht>(overview);
                    Assert.Contains(gezeigt(liste), r => r["Einsatznummer"].ToString() == "E" + t);

                    // The overview's tool strip has exactly one drop-down, the status filter; each
                    // of its items carries a status definition in Tag.
                    ToolStripDropDownButton status = finden<ToolStrip>(overview).Items.OfType<ToolStripDropDownButton>().Single();
                    foreach (ToolStripMenuItem item in status.DropDownItems)
                        if (((MiroVex.BLL.Einsatz.StatusDefinition)item.Tag).CodeFlag == "Completed") item.PerformClick();
                    Assert.DoesNotContain(gezeigt(liste), r => r["Einsatznummer"].ToString() == "E" + t);
                    Assert.All(gezeigt(liste), r => Assert.Equal("Completed", r["StatusFlag"].ToString()));
                }
                finally
                {
                    plugin.Dispose();
                }
            }
            hostDiensteEntfernen();
        }

        [Fact]
        public void ReviewShowsTheBookedRowUnderItsItem_VerbrauchEntfernenRemovesIt()
        {
            einsatzAnlegen();
            hostDiensteEntfernen();
            using (Forms.Main.Main main = new Forms.Main.Main())
            using (Timer ja = new Timer { Interval = 200 })
            {
                IPlugin plugin = einsaetzeLaden(new PluginServices());
                try
                {
                    plugin.Form.Show();
                    EinsatzTreeUebersicht liste = finden<EinsatzTreeUebersicht>(plugin.Form);
                    liste.SelectedEinsatz_initiateChange(MiroVex.BLL.Einsatz.Einsatz.GetEinsatzObject(((DataTable)liste.DataSource).Select("Einsatznummer = 'E" + t + "'")[0]));
                    VerbrauchsTreeDetails pruefung = finden<VerbrauchsTreeDetails>(main.GetContent("ED#E" + t));
                    // The booked row of the first item, taken from the table MaterialVerbrauch
                    // among the visible rows.
                    DataRow gebucht = gezeigt(pruefung).Find(r => r.Table.TableName == "MaterialVerbrauch" && Convert.ToInt32(r["InventarId"]) == inv1);
                    Assert.NotNull(gebucht);

                    // The selection tells the context-menu command which booking to remove.
                    pruefung.SelectedItem = gebucht;
                    pruefung.ContextMenuStrip.Show(pruefung, 10, 10);
                    ja.Tick += delegate { foreach (Form f in Application.OpenForms) if (f.GetType().Name == "MessageBoxForm") { f.DialogResult = DialogResult.Yes; return; } };
                    ja.Start();
                    // Removing deletes the database row and takes it out of the tree, as the two
                    // checks below show.
                    pruefung.ContextMenuStrip.Items["verbrauchEntfernenToolStripMenuItem"].PerformClick();
                    Assert.Equal(0, id("SELECT COUNT(*) FROM eTBL_MATERIALVERBRAUCH WHERE FahrtId = @p0 AND InventarId = @p1", fahrt, inv1));
                    Assert.DoesNotContain(gezeigt(pruefung), r => r.Table.TableName == "MaterialVerbrauch" && Convert.ToInt32(r["InventarId"]) == inv1);
                }
                finally
                {
                    plugin.Dispose();
                }
            }
            hostDiensteEntfernen();
        }

        [Fact]
        public void AcceptingBooksTheConsumptionOffTheVehicle_DeletingABookingGivesItBack_AddingBooksAtOnce()
        {
            einsatzAnlegen();
            // No form here: the adaptation's models are used directly, with a host services object
            // supplying DAL.
            PluginServices host = new PluginServices();
            MiroVex.ICustom.ICustomAdaption qualaro = new MiroVex.Custom.QUALARO.CustomAdaption();

            IVerbrauchDetailsModel pruefung = qualaro.VerbrauchModelDetails;
            pruefung.Host = host;
            pruefung.DAL = host.DAL;
            pruefung.EinsatzDetails = dieserEinsatz();
            // Accepting takes the booked consumption off the vehicle: 10 - 3 = 7 and 10 - 2 = 8,
            // and the mission's status becomes Completed.
            pruefung.Complete();
            Assert.Equal(7, bestand(inv1));
            Assert.Equal(8, bestand(inv2));
            Assert.Equal("Completed", GlobalData.DB.DAL.getScalar("SELECT StatusFlag FROM eTBL_EINSAETZE WHERE Id = @p0", werte(new object[] { einsatz })));

            IEinsatzDetailsModel gebucht = qualaro.EinsatzDetailsModel;
            gebucht.Host = host;
            gebucht.DAL = host.DAL;
            gebucht.EinsatzDetails = dieserEinsatz();
            // Deleting the first item's booking gives its 3 back, 7 + 3 = 10, and its row is
            // marked as cancelled rather than dropped.
            gebucht.VerbrauchLoeschen(id("SELECT Id FROM eTBL_MATERIALVERBRAUCH WHERE FahrtId = @p0 AND InventarId = @p1", fahrt, inv1));
            Assert.Equal(10, bestand(inv1));
            DataRow storniert = gebucht.MaterialVerbrauch.Tables["EinsatzDetails"].Select("InventarId = " + inv1)[0];
            Assert.True(Convert.ToBoolean(storniert["VerbrauchStorniert"]));

            // Adding books at once: 1 more of the second item takes 8 to 7.
            gebucht.VerbrauchHinzufuegen(fahrt, inv2, fahrzeug, 1, "Patient");
            Assert.Equal(7, bestand(inv2));
        }

        /// <summary>Additional usage of one vehicle on two trips of the mission: each trip shows its own booking.</summary>
        [Fact]
        public void ReviewShowsAdditionalUsageUnderEachTripOfTheVehicle()
        {
            einsatzAnlegen();
            // A second trip of the same vehicle, found through MAX(Id) because both trips share
            // the mission.
            sql("INSERT INTO eTBL_FAHRTEN (EinsatzId, FahrzeugId, KFZKennzeichen) VALUES (@p0, @p1, @p2)", einsatz, fahrzeug, "FL" + t);
            int fahrt2 = id("SELECT MAX(Id) FROM eTBL_FAHRTEN WHERE EinsatzId = @p0", einsatz);
            // The second trip gets 1 of the second item as its own additional usage.
            sql("INSERT INTO eTBL_MATERIALVERBRAUCH (FahrtId, InventarId, StandortId, Menge, Verbrauchsart) VALUES (@p0, @p1, @p2, 1, 'Patient')", fahrt2, inv2, fahrzeug);
            PluginServices host = new PluginServices();
            IVerbrauchDetailsModel pruefung = new MiroVex.Custom.QUALARO.CustomAdaption().VerbrauchModelDetails;
            pruefung.Host = host;
            pruefung.DAL = host.DAL;
            pruefung.EinsatzDetails = dieserEinsatz();
            foreach (DataRow kfz in pruefung.MaterialVerbrauchParentTable.Rows)
            {
                DataRow zusaetzlich = kfz.GetChildRows("relKFZ").Single(r => r["InventarBezeichnung"].ToString() == "[ZUSÄTZLICH]");
                // Each trip's additional group holds one row: 2 on the first trip from the seed, 1
                // on the second.
                Assert.Equal(Convert.ToInt32(kfz["Id"]) == fahrt ? 2 : 1, Convert.ToInt32(zusaetzlich.GetChildRows("relVerbrauch").Single()["Verbrauchsmenge"]));
            }
        }
    }
}
