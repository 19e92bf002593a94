using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ZenraVo.Forms.Report
{
    /// <summary>
    /// Shows a report of the report server (GlobalData.ReportServername). Report paths are server
    /// paths such as "/Inventar/Detail".
    /// </summary>
    public class WebReportViewer : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;

        public WebReportViewer(string pReportServer)
        {
            reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            reportViewer1.Dock = DockStyle.Fill;
            reportViewer1.ProcessingMode = ProcessingMode.Remote;
            reportViewer1.ServerReport.ReportServerUrl = new System.Uri(pReportServer);
            Controls.Add(reportViewer1);
            Name = "WebReportViewer-" + System.DateTime.Now.Ticks.ToString();
            Icon = GlobalData.AppIcon;
        }

        /// <summary>
        /// The parameters the report declares.
        /// </summary>
        public ReportParameterInfoCollection getParameter(string pReportPath)
        {
            reportViewer1.ServerReport.ReportPath = pReportPath;
            return reportViewer1.ServerReport.GetParameters();
        }

        /// <summary>
        /// Each entry of pParameter (name, value) is passed as a report parameter; null passes none.
        /// </summary>
        public void loadReport(string pReportPath, Hashtable pParameter)
        {
            reportViewer1.ServerReport.ReportPath = pReportPath;
            TabText = pReportPath;
            if (pParameter != null)
            {
                List<ReportParameter> parameter = new List<ReportParameter>();
                foreach (DictionaryEntry entry in pParameter)
                    parameter.Add(new ReportParameter(entry.Key.ToString(), System.Convert.ToString(entry.Value)));
                reportViewer1.ServerReport.SetParameters(parameter);
            }
            reportViewer1.RefreshReport();
        }
    }
}
