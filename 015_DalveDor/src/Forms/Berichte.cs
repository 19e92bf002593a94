using System;
using System.Data;
using System.Windows.Forms;
using DalveDor.BLL;
using Microsoft.Reporting.WinForms;

namespace DalveDor.Forms
{
    /// <summary>
    /// The printed reports of the part, in a local report viewer. "Bestellung" is the order
    /// form: the order with its display names, its positions, its totals (clsSummen) and the
    /// sender block from the configuration. Other names load nothing, and showReport then
    /// shows no window.
    /// </summary>
    public class Berichte : Form
    {
        private ReportViewer reportViewer;
        private string _id = "";

        public Berichte(string strReportName, string id)
        {
            this.Size = new System.Drawing.Size(900, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
            reportViewer = new ReportViewer();
            reportViewer.Dock = DockStyle.Fill;
            this.Controls.Add(reportViewer);

            _id = id;
            ladeBericht(strReportName);
        }

        private void ladeBericht(string strBerichtName)
        {
            reportViewer.Reset();
            reportViewer.LocalReport.DataSources.Clear();
            reportViewer.ProcessingMode = ProcessingMode.Local;

            switch (strBerichtName)
            {
                case "Bestellung":
                    reportViewer.LocalReport.ReportEmbeddedResource = "DalveDor.Berichte.Bestellung.rdlc";

                    DataTable dtBestellung = Global.DB.GetBestellungenByBestellID(_id);
                    DataTable dtPositionen = Global.DB.GetBestellpositionenByBestellungIDForExport(_id);
                    // An unknown order loads no data source.
                    if (dtBestellung == null || dtBestellung.Rows.Count == 0 || dtPositionen == null)
                        break;
                    dtBestellung.TableName = "Bestellung";
                    dtPositionen.TableName = "Positionen";

                    DataTable dtSummen = new clsSummen().LoadSummen(dtPositionen, new clsBestellung(dtBestellung.Rows[0]));
                    dtSummen.TableName = "Summen";

                    AddDataSource("dsBestellung", dtBestellung);
                    AddDataSource("dsPositionen", dtPositionen);
                    AddDataSource("dsSummen", dtSummen);
                    AddDataSource("dsKonfiguration", KonfigurationTabelle());

                    this.Text = "Bestellung";
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The configuration (sender address, VAT rates, texts of the total rows) as one row,
        /// with the phone number of the logged-in user.
        /// </summary>
        private DataTable KonfigurationTabelle()
        {
            DataTable dt = new DataTable("Konfiguration");
            DataRow dr = dt.NewRow();
            foreach (System.Reflection.PropertyInfo pi in typeof(XMLKonfiguration.Konfiguration).GetProperties())
            {
                dt.Columns.Add(pi.Name, pi.PropertyType);
                object wert = Global.Konfiguration == null ? null : pi.GetValue(Global.Konfiguration, null);
                dr[pi.Name] = wert ?? DBNull.Value;
            }
            dt.Columns.Add("Telefon_Benutzer", typeof(string));
            dr["Telefon_Benutzer"] = (object)Global.BenutzerTelefonnummer ?? DBNull.Value;
            dt.Rows.Add(dr);
            return dt;
        }

        private void AddDataSource(string name, DataTable dt)
        {
            ReportDataSource reportDataSource = new ReportDataSource();
            reportDataSource.Name = name;
            reportDataSource.Value = dt;
            reportViewer.LocalReport.DataSources.Add(reportDataSource);
        }

        /// <summary>
        /// Shows the window only when a report was loaded.
        /// </summary>
        public void showReport()
        {
            if (reportViewer.LocalReport.DataSources.Count > 0)
            {
                base.Show();
                reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
            }
        }
    }
}
