using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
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
    /// host opens its tab (InitializeData, Form). The rows stand for inventory numbers SAP created;
    /// their labels go to the machine's printer (<see cref="PdfDrucker"/>). Needs the database stand-in.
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

        [Fact]
        public void Drucken_PrintsTheMarkedRowsLabelsAndStampsThem()
        {
            string n = "QV" + DateTime.Now.Ticks;
            GlobalData.DBServer = GlobalData.DB = new DB(DatabaseTests.Connection, "SqlClient");
            // the label printer of the general settings
            Sql("DELETE FROM TBL_ANWENDUNG WHERE Schluessel = 'BD_PrinterName'");
            Sql("INSERT INTO TBL_ANWENDUNG (Schluessel, Wert) VALUES ('BD_PrinterName', @p0)", PdfDrucker.Name);
            Sql("INSERT INTO MOD_SAP_CREATED_INVENTNRS (Barcode, Bezeichnung, Erstellt) VALUES (@p0, 'Schlauch', GETDATE())", n + "a");
            Sql("INSERT INTO MOD_SAP_CREATED_INVENTNRS (Barcode, Bezeichnung, Erstellt) VALUES (@p0, 'Leiter', GETDATE())", n + "b");
            DockContent tab = Tab();
            DataGridView grid = Grid(tab);
            grid.ClearSelection();
            grid.Rows[Zeile(grid, n + "a")].Selected = true;
            string[] seiten = PdfDrucker.Drucken(((ToolStrip)tab.Controls.Find("tsMain", true)[0]).Items["tsbDrucken"].PerformClick);

            Assert.NotEmpty(seiten);
            Assert.NotEqual("", Sql("SELECT Gedruckt FROM MOD_SAP_CREATED_INVENTNRS WHERE Barcode = @p0", n + "a"));
            Assert.Equal("", Sql("SELECT Gedruckt FROM MOD_SAP_CREATED_INVENTNRS WHERE Barcode = @p0", n + "b"));
            tab.Hide();
        }
    }

    /// <summary>
    /// The machine's printer: the queue "PDF" of CUPS with printer-driver-cups-pdf (set up by test.sh),
    /// which writes each job's pages as a PDF file into ~/PDF.
    /// </summary>
    internal static class PdfDrucker
    {
        public const string Name = "PDF";
        private static readonly string ordner = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

        private static string[] dateien() { return Directory.Exists(ordner) ? Directory.GetFiles(ordner, "*.pdf") : new string[0]; }

        /// <summary>Runs the print and returns the PDF files written since, once complete (waits up to 60 s for one).</summary>
        public static string[] Drucken(Action drucken)
        {
            string[] vorher = dateien();
            drucken();
            DateTime bis = DateTime.Now.AddSeconds(60);
            string[] neu;
            do
            {
                Thread.Sleep(250);
                neu = dateien().Except(vorher).ToArray();
            }
            while ((neu.Length == 0 || neu.Any(f => !File.ReadAllText(f).TrimEnd().EndsWith("%%EOF"))) && DateTime.Now < bis);
            return neu;
        }

        /// <summary>The images on the printed pages as pdfimages (poppler-utils, with CUPS) lists them, a row of columns each.</summary>
        public static List<string[]> Bilder(string[] seiten)
        {
            return seiten.SelectMany(seite =>
            {
                System.Diagnostics.Process bilder = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdfimages", "-list \"" + seite + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                // two heading lines before the images
                return bilder.StandardOutput.ReadToEnd().Split('\n').Skip(2).Where(z => z.Trim() != "").Select(z => z.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }).ToList();
        }
    }
}
