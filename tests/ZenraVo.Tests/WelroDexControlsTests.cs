/*
 * Tests the barcode plugin's window by simulated scanning. window points the host's database
 * globals at the test connection, loads the plugin DLL into a new PluginServices with a WelroDex
 * licence entry, shows the form whose CodeKey is WelroDex, and keeps the DAL in a static field for
 * the SQL helpers. scan puts a barcode into txtBarcode and raises a key press of Enter. The tests
 * then read lblKostenstelle, the lines in lstInfos and the inventory rows to see what was booked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenraVo.Database;
using ZenraVo.DAL;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 011 WelroDex, the barcode client, as the program joins it behind its licence check: PluginServices
    /// loads bin/Plugins/ElnoNoIvCTRWelroDexControls.dll for a licence that lists WelroDex, its window holds
    /// the cost-centre control. The scanner is a test typing into the barcode box and pressing Enter.
    /// </summary>
    public class WelroDexControlsTests
    {
        /// <summary>
        /// Static and set only by window, so Sql and Id work only after a window has been opened.
        /// </summary>
        static DataAccessSQLClient dal;
        static string Sql(string sql) { return dal.getScalar(sql, new DataAccessParameterCollection()); }
        /// <summary>
        /// SELECT SCOPE_IDENTITY() runs in the same batch as the insert, so it returns the new
        /// row's identity.
        /// </summary>
        static int Id(string sql) { return Convert.ToInt32(Sql(sql + " SELECT SCOPE_IDENTITY()")); }

        static Form window()
        {
            // ZENRAVO_CONNECTION, when it is set, takes the place of DatabaseTests.Connection.
            GlobalData.DBServer = GlobalData.DB = new DB(Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION") ?? DatabaseTests.Connection, "SqlClient");
            dal = GlobalData.DB.DAL;
            // Every call loads the plugin into its own PluginServices instead of the shared
            // GlobalData.Plugins.
            PluginServices services = new PluginServices();
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
            services.AddPlugin(Path.Combine(plugins, "ElnoNoIvCTRWelroDexControls.dll"), new List<object> { new LIC.Plugin("WelroDex", "1.0") });
            foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                if (p.Instance.CodeKey == "WelroDex") { Form f = p.Instance.Form; f.Show(); return f; }
            // Returned when no loaded plugin has the code key WelroDex; the test then fails at its
            // first Controls.Find.
            return null;
        }

        static void scan(Control form, string barcode)
        {
            TextBox tb = (TextBox)form.Controls.Find("txtBarcode", true)[0];
            tb.Text = barcode;
            // OnKeyPress is protected on Control, so it is invoked by reflection; a
            // KeyPressEventArgs for the return character stands for the Enter a scanner sends
            // after the code.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tb, new object[] { new KeyPressEventArgs('\r') });
        }

        static ListBox log(Control form) { return (ListBox)form.Controls.Find("lstInfos", true)[0]; }

        [Fact]
        public void ScannedItemsMoveToTheScannedCostCentre()
        {
            using (Form form = window())
            {
                string n = "wd" + DateTime.Now.Ticks;
                // The cost centre's barcode is its Nummer, K followed by n, and lblKostenstelle
                // then shows its Name n.
                int ks = Id("INSERT INTO TBL_KOSTENSTELLEN (Name, Nummer) VALUES ('" + n + "', 'K" + n + "');");
                int a = Id("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES ('" + n + "a', 'Leiter');");
                int b = Id("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES ('" + n + "b', 'Schlauch');");
                scan(form, "K" + n);
                Assert.Equal(n, ((Label)form.Controls.Find("lblKostenstelle", true)[0]).Text);
                scan(form, n + "a");
                scan(form, n + "b");
                Assert.Equal(ks.ToString(), Sql("SELECT KostenstellenID FROM TBL_INVENTAR WHERE ID = " + a));
                Assert.Equal(ks.ToString(), Sql("SELECT KostenstellenID FROM TBL_INVENTAR WHERE ID = " + b));
                // The box is empty again after an accepted scan.
                Assert.Equal("", ((TextBox)form.Controls.Find("txtBarcode", true)[0]).Text);
            }
        }

        [Fact]
        public void ItemBeforeCostCentreOrUnknownItemIsNotBooked()
        {
            using (Form form = window())
            {
                string n = "wd" + DateTime.Now.Ticks;
                Id("INSERT INTO TBL_KOSTENSTELLEN (Name, Nummer) VALUES ('" + n + "', 'K" + n + "');");
                int a = Id("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES ('" + n + "a', 'Leiter');");
                // an item first: the cost centre is asked for again, nothing is booked
                int zeilen = log(form).Items.Count;
                scan(form, n + "a");
                Assert.Equal("", Sql("SELECT KostenstellenID FROM TBL_INVENTAR WHERE ID = " + a));
                // An item scanned before any cost centre adds exactly two log lines and leaves
                // KostenstellenID NULL, which reads back as an empty string.
                Assert.Equal(zeilen + 2, log(form).Items.Count);
                // a barcode no item has, after the cost centre: again two lines, nothing booked
                scan(form, "K" + n);
                zeilen = log(form).Items.Count;
                scan(form, n + "x");
                // An unknown item scanned after a valid cost centre also adds exactly two lines
                // and books nothing.
                Assert.Equal(zeilen + 2, log(form).Items.Count);
            }
        }

        [Fact]
        public void BarcodeWithQuoteIsRefused()
        {
            using (Form form = window())
            {
                TextBox tb = (TextBox)form.Controls.Find("txtBarcode", true)[0];
                int zeilen = log(form).Items.Count;
                scan(form, "K'1");
                // A barcode containing an apostrophe turns the box IndianRed, keeps its text and
                // adds no log line.
                Assert.Equal(System.Drawing.Color.IndianRed, tb.BackColor);
                Assert.Equal("K'1", tb.Text);
                Assert.Equal(zeilen, log(form).Items.Count);
            }
        }
    }
}
