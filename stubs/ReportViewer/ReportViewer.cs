// Stands in for Microsoft Report Viewer (Microsoft.Reporting.WinForms). There is no report renderer
// here: the viewer keeps its report settings, parameters and data sources and shows them plainly,
// the parameters as lines and each data source as a table, and prints them so (its bar's print button, PrintReport).
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode { Percent, FullPage, PageWidth }
    public enum ProcessingMode { Local, Remote }
    public enum DisplayMode { Normal, PrintLayout }

    public class ReportPrintEventArgs : CancelEventArgs { }
    public delegate void ReportPrintEventHandler(object sender, ReportPrintEventArgs e);

    public class ReportViewer : UserControl
    {
        private LocalReport localReport = new LocalReport();
        private ServerReport serverReport = new ServerReport();
        private FlowLayoutPanel page;

        public ReportViewer()
        {
            PrinterSettings = new PrinterSettings();
            ToolStrip bar = new ToolStrip();
            bar.Dock = DockStyle.Top;
            ToolStripButton drucken = new ToolStripButton("Drucken");
            drucken.Name = "drucken";
            drucken.Click += delegate
            {
                ReportPrintEventArgs e = new ReportPrintEventArgs();
                if (Print != null) Print(this, e);
                if (!e.Cancel) PrintReport();
            };
            bar.Items.Add(drucken);
            Controls.Add(bar);
        }

        public ZoomMode ZoomMode { get; set; }
        public ProcessingMode ProcessingMode { get; set; }
        public DisplayMode DisplayMode { get; private set; }
        public PrinterSettings PrinterSettings { get; set; }
        public LocalReport LocalReport { get { return localReport; } }
        public ServerReport ServerReport { get { return serverReport; } }

        /// <summary>Raised when the print button is clicked; a cancel keeps the report from printing.</summary>
        public event ReportPrintEventHandler Print;

        /// <summary>Sets the display mode and shows the report in it.</summary>
        public void SetDisplayMode(DisplayMode mode) { DisplayMode = mode; RefreshReport(); }

        /// <summary>Shows the report: its name, its parameters and a table for each data source.</summary>
        public void RefreshReport()
        {
            SuspendLayout();
            if (page != null) page.Dispose();
            page = new FlowLayoutPanel();
            page.Dock = DockStyle.Fill;
            page.FlowDirection = FlowDirection.TopDown;
            page.WrapContents = false;
            page.AutoScroll = true;
            page.BackColor = Color.White;
            Controls.Add(page);
            page.BringToFront();
            bool remote = ProcessingMode == ProcessingMode.Remote;
            zeile(page, remote ? serverReport.ReportServerUrl + serverReport.ReportPath : localReport.DisplayName, true);
            foreach (ReportParameter p in remote ? serverReport.Parameters : localReport.Parameters)
                zeile(page, p.Name + ": " + p.Value, false);
            if (!remote)
            {
                foreach (ReportDataSource source in localReport.DataSources)
                {
                    zeile(page, source.Name, true);
                    DataGridView table = new DataGridView();
                    table.ReadOnly = true;
                    table.AllowUserToAddRows = false;
                    table.RowHeadersVisible = false;
                    table.BackgroundColor = Color.White;
                    table.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    table.Width = System.Math.Max(Width - 30, 200);
                    table.DataSource = source.Value;
                    int rows = source.Value is ICollection ? ((ICollection)source.Value).Count : (source.Value is System.Data.DataTable ? ((System.Data.DataTable)source.Value).Rows.Count : 5);
                    table.Height = System.Math.Min(rows + 2, 20) * 22;
                    page.Controls.Add(table);
                }
            }
            ResumeLayout();
        }

        /// <summary>
        /// Prints the report as the viewer shows it (its name, its parameters, a table for each data source)
        /// on PrinterSettings, in its copies. A table wider than the page is printed in parts of its columns.
        /// </summary>
        public void PrintReport()
        {
            // the report in print order as tables, their first rows bold; a line of text is a table of one cell
            List<List<string[]>> teile = new List<List<string[]>>();
            List<bool> fett = new List<bool>();
            bool remote = ProcessingMode == ProcessingMode.Remote;
            teile.Add(new List<string[]> { new string[] { remote ? serverReport.ReportServerUrl + serverReport.ReportPath : localReport.DisplayName } }); fett.Add(true);
            foreach (ReportParameter p in remote ? serverReport.Parameters : localReport.Parameters)
            {
                teile.Add(new List<string[]> { new string[] { p.Name + ": " + p.Value } }); fett.Add(false);
            }
            if (!remote)
            {
                foreach (ReportDataSource source in localReport.DataSources)
                {
                    teile.Add(new List<string[]> { new string[] { source.Name } }); fett.Add(true);
                    PropertyDescriptorCollection spalten = ListBindingHelper.GetListItemProperties(source.Value);
                    List<string[]> tabelle = new List<string[]>();
                    string[] kopf = new string[spalten.Count];
                    for (int i = 0; i < spalten.Count; i++) kopf[i] = spalten[i].Name;
                    tabelle.Add(kopf);
                    foreach (object item in (IEnumerable)ListBindingHelper.GetList(source.Value))
                    {
                        string[] zellen = new string[spalten.Count];
                        for (int i = 0; i < spalten.Count; i++) zellen[i] = System.Convert.ToString(spalten[i].GetValue(item));
                        tabelle.Add(zellen);
                    }
                    teile.Add(tabelle); fett.Add(true);
                }
            }

            PrintDocument document = new PrintDocument();
            // a printer named nowhere is the default printer, as .NET takes it (Mono would take it as none)
            if (string.IsNullOrEmpty(PrinterSettings.PrinterName)) PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
            document.PrinterSettings = PrinterSettings;
            document.DocumentName = remote ? serverReport.ReportPath : localReport.DisplayName;
            Font schrift = new Font(FontFamily.GenericSansSerif, 8), fettschrift = new Font(schrift, FontStyle.Bold);
            // the printed lines: their cells, the cells' widths, their font
            List<string[]> zeilen = null;
            List<float[]> breiten = new List<float[]>();
            List<Font> schriften = new List<Font>();
            int naechste = 0;
            document.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                // in points (Mono's printer takes text positions in 1/100 inch as points)
                e.Graphics.PageUnit = GraphicsUnit.Point;
                RectangleF rand = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
                if (zeilen == null)
                {
                    zeilen = new List<string[]>();
                    for (int t = 0; t < teile.Count; t++)
                    {
                        // each column as wide as its widest cell, at most the page; the columns in parts that fit the page
                        int n = teile[t][0].Length;
                        float[] w = new float[n];
                        for (int z = 0; z < teile[t].Count; z++)
                            for (int i = 0; i < n; i++)
                                w[i] = System.Math.Min(System.Math.Max(w[i], e.Graphics.MeasureString(teile[t][z][i], z == 0 && fett[t] ? fettschrift : schrift).Width + 6), rand.Width);
                        for (int von = 0, bis; von < n; von = bis)
                        {
                            float summe = 0;
                            for (bis = von; bis < n && (bis == von || summe + w[bis] <= rand.Width); bis++) summe += w[bis];
                            float[] b = new float[bis - von];
                            System.Array.Copy(w, von, b, 0, b.Length);
                            for (int z = 0; z < teile[t].Count; z++)
                            {
                                string[] zellen = new string[b.Length];
                                System.Array.Copy(teile[t][z], von, zellen, 0, b.Length);
                                zeilen.Add(zellen); breiten.Add(b); schriften.Add(z == 0 && fett[t] ? fettschrift : schrift);
                            }
                        }
                    }
                }
                float y = rand.Top;
                for (; naechste < zeilen.Count; naechste++)
                {
                    float h = e.Graphics.MeasureString("Ag", schriften[naechste]).Height + 1;
                    if (y + h > rand.Bottom && y > rand.Top) break;
                    float x = rand.Left;
                    for (int i = 0; i < zeilen[naechste].Length; i++)
                    {
                        e.Graphics.DrawString(passend(e.Graphics, zeilen[naechste][i], schriften[naechste], breiten[naechste][i] - 6), schriften[naechste], Brushes.Black, x, y);
                        x += breiten[naechste][i];
                    }
                    y += h;
                }
                e.HasMorePages = naechste < zeilen.Count;
            };
            document.Print();
        }

        /// <summary>The text cut to the width w, "…" at its end (Mono's printer drops text drawn clipped).</summary>
        private static string passend(Graphics g, string text, Font f, float w)
        {
            if (g.MeasureString(text, f).Width <= w) return text;
            while (text.Length > 0 && g.MeasureString(text + "…", f).Width > w) text = text.Substring(0, text.Length - 1);
            return text + "…";
        }

        private static void zeile(Control page, string text, bool fett)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            if (fett) label.Font = new Font(label.Font, FontStyle.Bold);
            page.Controls.Add(label);
        }

        /// <summary>Drops the reports and their data sources.</summary>
        public void Reset()
        {
            localReport = new LocalReport();
            serverReport = new ServerReport();
        }
    }

    public class LocalReport
    {
        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public string ReportEmbeddedResource { get; set; }
        /// <summary>The report's name as the viewer shows it.</summary>
        public string DisplayName { get; set; }
        public bool EnableHyperlinks { get; set; }
        public ReportDataSourceCollection DataSources { get { return dataSources; } }

        /// <summary>The parameter values set so far.</summary>
        public IEnumerable<ReportParameter> Parameters { get { return parameters; } }

        /// <summary>Sets each parameter's value; a parameter set again takes the new value.</summary>
        public void SetParameters(IEnumerable<ReportParameter> pParameters)
        {
            foreach (ReportParameter p in pParameters)
            {
                parameters.RemoveAll(delegate(ReportParameter q) { return q.Name == p.Name; });
                parameters.Add(p);
            }
        }

        public void SetParameters(ReportParameter pParameter)
        {
            SetParameters(new ReportParameter[] { pParameter });
        }
    }

    /// <summary>A report on a report server; the viewer does not ask the server, so it has no parameters of its own.</summary>
    public class ServerReport
    {
        public System.Uri ReportServerUrl { get; set; }
        public string ReportPath { get; set; }

        public IEnumerable<ReportParameter> Parameters { get; private set; } = new ReportParameter[0];

        public ReportParameterInfoCollection GetParameters()
        {
            return new ReportParameterInfoCollection(new List<ReportParameterInfo>());
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            Parameters = parameters;
        }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name { get; private set; }
        public string Value { get; private set; }
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource> { }

    public class ReportParameterInfo
    {
        public string Name { get; internal set; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> list) : base(list) { }
    }
}
