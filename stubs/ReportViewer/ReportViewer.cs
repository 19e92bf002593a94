// Stands in for Microsoft Report Viewer (Microsoft.Reporting.WinForms). There is no report renderer
// here: the viewer keeps its report settings, parameters and data sources and shows them plainly,
// the parameters as lines and each data source as a table.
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

        public ReportViewer()
        {
            PrinterSettings = new PrinterSettings();
        }

        public ZoomMode ZoomMode { get; set; }
        public ProcessingMode ProcessingMode { get; set; }
        public DisplayMode DisplayMode { get; private set; }
        public PrinterSettings PrinterSettings { get; set; }
        public LocalReport LocalReport { get { return localReport; } }
        public ServerReport ServerReport { get { return serverReport; } }

        /// <summary>Raised before printing; nothing is printed here.</summary>
        public event ReportPrintEventHandler Print;

        public void SetDisplayMode(DisplayMode mode) { DisplayMode = mode; }

        /// <summary>Shows the report: its name, its parameters and a table for each data source.</summary>
        public void RefreshReport()
        {
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            FlowLayoutPanel page = new FlowLayoutPanel();
            page.Dock = DockStyle.Fill;
            page.FlowDirection = FlowDirection.TopDown;
            page.WrapContents = false;
            page.AutoScroll = true;
            page.BackColor = Color.White;
            Controls.Add(page);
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
