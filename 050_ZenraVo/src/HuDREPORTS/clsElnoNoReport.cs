using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Xml.Linq;
using Microsoft.Reporting.WinForms;
using ZenraVo.DAL;

namespace HuDREPORTS
{
    /// <summary>
    /// The program's RDLC reports. Each report is described by a definition file (*.rep or *.xml)
    /// in the Reports folder of the working directory:
    /// &lt;Report Name="Gruppe.Gruppe.Bericht" AssemblyName="..." ReportEmbeddedResource="..."
    /// ReportTabText="..." ParameterContent="..."&gt;&lt;Parameter Name="..." Default="..."
    /// FelddefinitionsID="..."/&gt;&lt;/Report&gt;. A report is looked up by its Name; its group is the
    /// part of the name before the first dot. A name may carry a key after '@' ("Inventar.Inventar.Inventardetails@42"),
    /// which tells the callers' report windows apart: the definition is the part before '@'.
    /// </summary>
    public class clsElnoNoReport
    {
        private readonly DataAccessSQLClient dal;
        private readonly Hashtable reportDefinitionen = new Definitionen();
        private Hashtable printerSetting;

        public clsElnoNoReport(DataAccessSQLClient dal)
        {
            this.dal = dal;
            string folder = Path.Combine(Directory.GetCurrentDirectory(), "Reports");
            if (!Directory.Exists(folder)) return;
            foreach (string file in Directory.GetFiles(folder))
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                if (ext != ".rep" && ext != ".xml") continue;
                clsReportDefiniftion def = clsReportDefiniftion.Read(XElement.Load(file), folder);
                reportDefinitionen[def.strReportName] = def;
            }
        }

        /// <summary>
        /// Report name to clsReportDefiniftion; a key after '@' in the name is left out of the lookup.
        /// </summary>
        private class Definitionen : Hashtable
        {
            public override object this[object key]
            {
                get { return base[key is string ? ((string)key).Split('@')[0] : key]; }
                set { base[key] = value; }
            }
        }

        /// <summary>
        /// Report name to clsReportDefiniftion.
        /// </summary>
        public Hashtable ReportDefinitionen
        {
            get { return reportDefinitionen; }
        }

        /// <summary>
        /// "PrinterName": the printer the reports are printed on ("PrintPreview" comes with it;
        /// loadReport takes the preview flag per call).
        /// </summary>
        public Hashtable PrinterSetting
        {
            get { return printerSetting; }
            set { printerSetting = value; }
        }

        /// <summary>
        /// The reports of one group, by name.
        /// </summary>
        public Hashtable getReports(string pGruppe)
        {
            Hashtable result = new Hashtable();
            foreach (DictionaryEntry entry in reportDefinitionen)
            {
                if (((string)entry.Key).Split('.')[0] == pGruppe)
                    result.Add(entry.Key, entry.Value);
            }
            return result;
        }

        /// <summary>
        /// Puts the report and its data into the viewer: each table of pData becomes the data source
        /// "DataSetName_TableName", each parameter of the definition gets its value from pParameter
        /// or else its default. With pPrintPreview the viewer shows the print layout; without it the
        /// report is printed, pExemplare copies.
        /// </summary>
        public void loadReport(ref ReportViewer pViewer, string pReportName, Hashtable pParameter, DataSet pData, bool pPrintPreview, int pExemplare)
        {
            clsReportDefiniftion def = (clsReportDefiniftion)reportDefinitionen[pReportName];
            if (def == null)
                throw new ArgumentException("Report definition not found: " + pReportName, "pReportName");

            pViewer.Reset();
            pViewer.LocalReport.ReportEmbeddedResource = def.ReportEmbeddedResource;
            pViewer.LocalReport.DisplayName = def.ReportTabText;
            if (pData != null)
            {
                foreach (DataTable table in pData.Tables)
                {
                    ReportDataSource source = new ReportDataSource();
                    source.Name = pData.DataSetName + "_" + table.TableName;
                    source.Value = table;
                    pViewer.LocalReport.DataSources.Add(source);
                }
            }
            List<ReportParameter> parameter = new List<ReportParameter>();
            foreach (Parametereingabe.Berichtsparameter p in def.ReportParameterCollection)
                parameter.Add(new ReportParameter(p.Name, pParameter != null && pParameter.ContainsKey(p.Name) ? Convert.ToString(pParameter[p.Name]) : p.Default));
            pViewer.LocalReport.SetParameters(parameter);
            PrinterSettings settings = new PrinterSettings();
            // Only an installed printer can be chosen (Mono throws for any other name).
            string printer = printerSetting != null ? printerSetting["PrinterName"] as string : null;
            foreach (string installed in PrinterSettings.InstalledPrinters)
                if (installed == printer) settings.PrinterName = printer;
            settings.Copies = (short)pExemplare;
            pViewer.PrinterSettings = settings;
            if (pPrintPreview)
                pViewer.SetDisplayMode(DisplayMode.PrintLayout);
            pViewer.RefreshReport();
            if (!pPrintPreview)
                pViewer.PrintReport();
        }
    }

    /// <summary>
    /// One report definition (see clsElnoNoReport).
    /// </summary>
    public class clsReportDefiniftion
    {
        public string strReportName;
        /// <summary>
        /// Absolute path of the assembly that holds the report and its ParameterContent type.
        /// </summary>
        public string AssemblyName;
        public string ReportEmbeddedResource;
        public string ReportTabText;
        /// <summary>
        /// Full name of a public IReportParameter_Content type that asks for the parameters, or null.
        /// </summary>
        public string ParameterContent;
        public WeifenLuo.WinFormsUI.Docking.DockContent Reportparameter_DockContent;
        public Parametereingabe.Berichtsparameter[] ReportParameterCollection = new Parametereingabe.Berichtsparameter[0];

        internal static clsReportDefiniftion Read(XElement report, string folder)
        {
            clsReportDefiniftion def = new clsReportDefiniftion();
            def.strReportName = (string)report.Attribute("Name");
            string assembly = (string)report.Attribute("AssemblyName");
            def.AssemblyName = assembly == null ? null : Path.GetFullPath(Path.Combine(Path.GetDirectoryName(folder), assembly));
            def.ReportEmbeddedResource = (string)report.Attribute("ReportEmbeddedResource");
            def.ReportTabText = (string)report.Attribute("ReportTabText") ?? def.strReportName;
            def.ParameterContent = (string)report.Attribute("ParameterContent");
            ArrayList parameters = new ArrayList();
            foreach (XElement p in report.Elements("Parameter"))
            {
                Parametereingabe.Berichtsparameter b = new Parametereingabe.Berichtsparameter();
                b.Name = (string)p.Attribute("Name");
                b.Default = (string)p.Attribute("Default");
                b.FelddefinitionsID = (int?)p.Attribute("FelddefinitionsID");
                parameters.Add(b);
            }
            def.ReportParameterCollection = (Parametereingabe.Berichtsparameter[])parameters.ToArray(typeof(Parametereingabe.Berichtsparameter));
            return def;
        }
    }

    /// <summary>
    /// A DockContent type named by a report's ParameterContent: it asks for the report's
    /// parameters; it is created with (DataAccessSQLClient, Hashtable parameters, tab text, report name).
    /// </summary>
    public interface IReportParameter_Content
    {
    }
}
