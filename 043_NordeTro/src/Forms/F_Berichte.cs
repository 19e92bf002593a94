/*
 * Shows one of two RDLC reports, built into the assembly, in a docked ReportViewer. Each
 * constructor calls InitializeComponent and then ladeBericht. ladeBericht picks the report by
 * name, loads the user, the Begehung, its Mängel, its Teilnehmer and the linked Objekt through the
 * BLL access classes, and hands them to the local report as named data sources. The caller then
 * uses showReport to display the form. _id has to hold the Begehung key before ladeBericht runs,
 * because every lookup except the user lookup reads it only at that moment.
 */
using System;
using NordeTro.BLL.Zugriff;
using Microsoft.Reporting.WinForms;

namespace NordeTro.Forms
{
    public partial class F_Berichte : System.Windows.Forms.Form
    {
        #region Attribute

        /// <summary>
        /// Write-only. Setting ID after construction has no effect on the report, because the data
        /// was already loaded in the constructor.
        /// </summary>
        public string ID
        {
            set { _id = value; }
        }

        /// <summary>
        /// The empty default is passed unchanged as the key to the Begehung, Mängel and Teilnehmer
        /// lookups whenever the one-argument constructor is used.
        /// </summary>
        private string _id = "";

        #endregion

        #region Constructor

        /// <summary>
        /// With this overload, _id is still "" when ladeBericht runs, since ID can only be assigned
        /// after the constructor returns.
        /// </summary>
        public F_Berichte(string strReportName)
        {
            InitializeComponent();
            ladeBericht(strReportName);
        }

        /// <summary>
        /// _id is assigned before ladeBericht so that the lookups inside it see the given Begehung
        /// key.
        /// </summary>
        public F_Berichte(string strReportName, string id)
        {
            InitializeComponent();
            _id = id;
            ladeBericht(strReportName);
        }
        #endregion

        #region private Methods

        /// <summary>
        /// Ladet den gewünschten Bericht
        /// </summary>
        /// <param name="strBerichtName"></param>
        private void ladeBericht(string strBerichtName)
        {
            string rdlcName = "";
            string HeaderText = "";

            #region Bericht bereitstellen

            // Beim Aufruf von Report viewer muss der Cache geleert werden
            reportViewer.Reset();

            // DataSource löschen
            reportViewer.LocalReport.DataSources.Clear();

            // Processing Mode setzen
            // Anzeige der Daten knn lokal sein oder vom Server kommen
            // dazu bitte sehen Sie unter der Microsoft Dokumentation unter
            // "MSDN: Vorgehensweise: Hinzufügen von Datenquellen zu lokalen Verarbeitungsberichten (Microsoft.Reporting.WinForms)"
            reportViewer.ProcessingMode = ProcessingMode.Local;

            #endregion

            System.Data.DataTable dtBenutzer = null;
            System.Data.DataTable dtBegehung = null;
            System.Data.DataTable dtMaengel = null;
            System.Data.DataTable dtBegehungsteilnehmer = null;
            System.Data.DataTable dtObjekt = null;

            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource = null;

            string ObjektId = "";
            string strTeilnehmer;


            // Only the exact, case-sensitive names "BVSProtokoll" and "BVSVermerk" load anything.
            // Any other name falls to default, which leaves DataSources empty after the Clear
            // above, so showReport will not show the form.
            switch (strBerichtName)
            {
                case "BVSProtokoll":
                    rdlcName = "NordeTro.Berichte.BVSProtokoll.rdlc";
                    reportViewer.LocalReport.ReportEmbeddedResource = rdlcName;
                    reportViewer.LocalReport.EnableHyperlinks = true;

                    #region Ausser Haus

                    // The user row comes from the signed-in host's BenutzerID, not from _id, so it
                    // is the same for every Begehung.
                    dtBenutzer = Benutzer.GetBenutzerbyID(Global.Host.BenutzerID.ToString());
                    dtBenutzer.TableName = "Benutzer";

                    reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
                    // ReportDataSource.Name has to match a dataset name declared in the embedded
                    // RDLC, or the report cannot bind that data.
                    reportDataSource.Name = "dsBenutzer";
                    reportDataSource.Value = dtBenutzer;

                    reportViewer.LocalReport.DataSources.Add(reportDataSource);
                    #endregion

                    #region Begehung
                    dtBegehung = Begehungen.GetBegehungenbyID(_id);
                    dtBegehung.TableName = "Begehung";

                    reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
                    reportDataSource.Name = "dsBegehung";
                    reportDataSource.Value = dtBegehung;

                    reportViewer.LocalReport.DataSources.Add(reportDataSource);
                    #endregion

                    #region Maengel
                    dtMaengel = Maengel.GetMangelbyBegehungsID(_id);
                    dtMaengel.TableName = "Maengel";

                    reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
                    reportDataSource.Name = "dsMaengel";
                    reportDataSource.Value = dtMaengel;

                    reportViewer.LocalReport.DataSources.Add(reportDataSource);
                    #endregion

                    #region Teilnehmer
                    dtBegehungsteilnehmer = Teilnehmer.GetAllBegehungsTeilnehmerbyBegehungsID(_id);
                    dtBegehungsteilnehmer.TableName = "Teilnehmer";

                    reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
                    reportDataSource.Name = "dsTeilnehmer";
                    reportDataSource.Value = dtBegehungsteilnehmer;

                    reportViewer.LocalReport.DataSources.Add(reportDataSource);
                    #endregion

                    #region Objekt
                    // Reads ObjektID from the first Begehung row, so the Begehung lookup must
                    // return at least one row. If the table is empty, this line throws after four
                    // data sources have already been added.
                    ObjektId = dtBegehung.Rows[0]["ObjektID"].ToString();
                    dtObjekt = NordeTro.BLL.Zugriff.Objekte.GetObjektbyID(ObjektId);
                    // The extra column lets the report print the participant list as a single
                    // field of the Objekt dataset.
                    dtObjekt.Columns.Add("Teilnehmer", typeof(String));

                    strTeilnehmer = "";

                    if (dtBegehungsteilnehmer != null)
                    {
                        foreach (System.Data.DataRow item in dtBegehungsteilnehmer.Rows)
                        {
                            string Anrede = item["Anrede"].ToString();
                            // Each participant adds "Anrede Nachname, ". For example, rows (Herr,
                            // Nachname1) and (Frau, Nachname2) give "Herr Nachname1, Frau
                            // Nachname2, ", including the trailing separator.
                            strTeilnehmer = strTeilnehmer + Anrede + " " + item["Nachname"].ToString() + ", ";
                        }

                        // Only the first Objekt row receives the list, so GetObjektbyID must
                        // return at least one row.
                        dtObjekt.Rows[0]["Teilnehmer"] = strTeilnehmer;
                    }

                    dtObjekt.TableName = "Objekt";

                    reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
                    reportDataSource.Name = "dsObjekt";
                    reportDataSource.Value = dtObjekt;

                    reportViewer.LocalReport.DataSources.Add(reportDataSource);
                    #endregion

                    HeaderText = "BVS Protokoll";
                    // The window title shows which report is open.
                    this.Text = HeaderText;

                    break;

                // Builds the same five data sources, under the same names and in the same way, as
                // BVSProtokoll. Only the RDLC resource and the title differ, so a change to how
                // the data is loaded has to be made in both cases.
                case "BVSVermerk":
                    rdlcName = "NordeTro.Berichte.BVSVermerk.rdlc";
                    reportViewer.LocalReport.ReportEmbeddedResource = rdlcName;
                    reportViewer.LocalReport.EnableHyperlinks = true;

                    #region Ausser Haus

                    dtBenutzer = Benutzer.GetBenutzerbyID(Global.Host.BenutzerID.ToString());
                    dtBenutzer.TableName = "Benutzer";

                    reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
                    reportDataSource.Name = "dsBenutzer";
                    reportDataSource.Value = dtBenutzer;

                    reportViewer.LocalReport.DataSources.Add(reportDataSource);
                    #endregion

                    #region Begehung
                    dtBegehung = Begehungen.GetBegehungenbyID(_id);
                    dtBegehung.TableName = "Begehung";

                    reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
                    reportDataSource.Name = "dsBegehung";
                    reportDataSource.Value = dtBegehung;

                    reportViewer.LocalReport.DataSources.Add(reportDataSource);
                    #endregion

                    #region Maengel
                    dtMaengel = Maengel.GetMangelbyBegehungsID(_id);
                    dtMaengel.TableName = "Maengel";

                    reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
                    reportDataSource.Name = "dsMaengel";
                    reportDataSource.Value = dtMaengel;

                    reportViewer.LocalReport.DataSources.Add(reportDataSource);
                    #endregion

                    #region Teilnehmer
                    dtBegehungsteilnehmer = Teilnehmer.GetAllBegehungsTeilnehmerbyBegehungsID(_id);
                    dtBegehungsteilnehmer.TableName = "Teilnehmer";

                    reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
                    reportDataSource.Name = "dsTeilnehmer";
                    reportDataSource.Value = dtBegehungsteilnehmer;

                    reportViewer.LocalReport.DataSources.Add(reportDataSource);
                    #endregion

                    #region Objekt
                    // Same first-row requirement as in BVSProtokoll: the Begehung table must not
                    // be empty.
                    ObjektId = dtBegehung.Rows[0]["ObjektID"].ToString();
                    dtObjekt = NordeTro.BLL.Zugriff.Objekte.GetObjektbyID(ObjektId);
                    dtObjekt.Columns.Add("Teilnehmer", typeof(String));

                    strTeilnehmer = "";

                    if (dtBegehungsteilnehmer != null)
                    {
                        foreach (System.Data.DataRow item in dtBegehungsteilnehmer.Rows)
                        {
                            string Anrede = item["Anrede"].ToString();
                            strTeilnehmer = strTeilnehmer + Anrede + " " + item["Nachname"].ToString() + ", ";
                        }
                        
                        dtObjekt.Rows[0]["Teilnehmer"] = strTeilnehmer;
                    }
                    
                    dtObjekt.TableName = "Objekt";

                    reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
                    reportDataSource.Name = "dsObjekt";
                    reportDataSource.Value = dtObjekt;

                    reportViewer.LocalReport.DataSources.Add(reportDataSource);
                    #endregion

                    HeaderText = "BVS Vermerk";
                    this.Text = HeaderText;

                    break;

                default:
                    break;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Call this after construction. The data-source count is the only check, so the form opens
        /// non-modally only when ladeBericht recognised the report name. Otherwise the method does
        /// nothing and the form stays hidden.
        /// </summary>
        public void showReport()
        {
            //Überprüfen, ob DataSets vorhanden sind
            if (reportViewer.LocalReport.DataSources.Count > 0)
            {
                base.Show();
                // The print-layout mode is set after Show, so the report first appears in page
                // view.
                reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Closes the form from the Schließen entry of the context menu.
        /// </summary>
        private void tsmiSchliessen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void reportViewer_Load(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
