// Stands in for Microsoft Report Viewer (Microsoft.Reporting.WinForms). There is no report renderer
// here: the viewer keeps its report settings and data sources and shows an empty page.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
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
        public void RefreshReport() { Invalidate(); }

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

        public string ReportEmbeddedResource { get; set; }
        public bool EnableHyperlinks { get; set; }
        public ReportDataSourceCollection DataSources { get { return dataSources; } }
    }

    /// <summary>A report on a report server; no server can be reached here, so it has no parameters.</summary>
    public class ServerReport
    {
        public System.Uri ReportServerUrl { get; set; }
        public string ReportPath { get; set; }

        public IEnumerable<ReportParameter> Parameters { get; private set; }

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
