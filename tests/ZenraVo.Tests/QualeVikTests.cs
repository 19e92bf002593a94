using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZenraVo.Database;
using ZenraVo.DAL;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 013 QualeVik, the "Barcodedruckerei", as the program joins it behind its licence check:
    /// PluginServices loads bin/Plugins/ElnoNoIvCTRQualeVik.dll for a licence that lists it and the
    /// host opens its tab (InitializeData, Form). The rows stand for inventory numbers SAP created.
    /// Printing itself is not tried (no print system here). Needs the database stand-in.
    /// </summary>
    public class QualeVikTests
    {
        static string Sql(string sql, params object[] werte)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < werte.Length; i++) p.Add("@p" + i, werte[i], SqlDbType.VarChar);
            return GlobalData.DB.DAL.getScalar(sql, p);
        }

        /// <summary>The plugin's tab, opened as the host's newPlugin does.</summary>
        static DockContent Tab()
        {
            GlobalData.DBServer = GlobalData.DB = new DB(DatabaseTests.Connection, "SqlClient");
            string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins", "ElnoNoIvCTRQualeVik.dll");
            if (GlobalData.Plugins.AvailablePlugins.Find(dll) == null)
                GlobalData.Plugins.AddPlugin(dll, new List<object> { new LIC.Plugin("QualeVik", "1.0") });
            IPlugin plugin = GlobalData.Plugins.AvailablePlugins.Find(dll).Instance;
            Assert.Equal("QualeVik", plugin.CodeKey);
            plugin.InitializeData();
            plugin.Form.Show();
            return plugin.Form;
        }

        static DataGridView Grid(DockContent tab) { return (DataGridView)tab.Controls.Find("dgvBarcodes", true)[0]; }

        static int Zeile(DataGridView grid, string barcode)
        {
            foreach (DataGridViewRow row in grid.Rows)
                if (Convert.ToString(row.Cells["Barcode"].Value) == barcode) return row.Index;
            return -1;
        }

        [Fact]
        public void Tab_ListsTheSapNumbersNewestFirst()
        {
            string n = "QV" + DateTime.Now.Ticks;
            GlobalData.DBServer = GlobalData.DB = new DB(DatabaseTests.Connection, "SqlClient");
            Sql("INSERT INTO MOD_SAP_CREATED_INVENTNRS (Barcode, Erstellt) VALUES (@p0, DATEADD(day, -1, GETDATE()))", n + "a");
            Sql("INSERT INTO MOD_SAP_CREATED_INVENTNRS (Barcode, Erstellt) VALUES (@p0, GETDATE())", n + "b");
            DockContent tab = Tab();
            DataGridView grid = Grid(tab);
            Assert.InRange(Zeile(grid, n + "b"), 0, Zeile(grid, n + "a") - 1);
            tab.Hide();
        }

        [Fact]
        public void Bezeichnung_GoesToTheMarkedRowsOnly()
        {
            string n = "QV" + DateTime.Now.Ticks;
            GlobalData.DBServer = GlobalData.DB = new DB(DatabaseTests.Connection, "SqlClient");
            Sql("INSERT INTO MOD_SAP_CREATED_INVENTNRS (Barcode, Bezeichnung, Erstellt) VALUES (@p0, 'alt', GETDATE())", n + "a");
            Sql("INSERT INTO MOD_SAP_CREATED_INVENTNRS (Barcode, Bezeichnung, Erstellt) VALUES (@p0, 'alt', GETDATE())", n + "b");
            DockContent tab = Tab();
            DataGridView grid = Grid(tab);
            grid.ClearSelection();
            grid.Rows[Zeile(grid, n + "a")].Selected = true;
            ((ToolStrip)tab.Controls.Find("tsMain", true)[0]).Items["tstBezeichnung"].Text = "Tragkraftspritze";
            ((ToolStrip)tab.Controls.Find("tsMain", true)[0]).Items["tsbBezeichnung"].PerformClick();

            Assert.Equal("Tragkraftspritze", Sql("SELECT Bezeichnung FROM MOD_SAP_CREATED_INVENTNRS WHERE Barcode = @p0", n + "a"));
            Assert.Equal("alt", Sql("SELECT Bezeichnung FROM MOD_SAP_CREATED_INVENTNRS WHERE Barcode = @p0", n + "b"));
            Assert.Equal("Tragkraftspritze", Convert.ToString(grid.Rows[Zeile(grid, n + "a")].Cells["Bezeichnung"].Value));
            tab.Hide();
        }
    }
}
