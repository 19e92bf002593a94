/*
 * Builds a report from stored definitions and sends it to the ListLabel component as a print job,
 * a PDF file or an in-memory preview image. Each public entry point stores the report id and the
 * caller's parameter table in fields, then calls LoadData. LoadData writes the report's layout
 * blob to a .lst file in the temp folder. It then runs each stored table query, after text
 * substitution and a prompt for typed "@" parameters parsed by GetStatementWithParameter, and
 * gathers the results in one DataSet for ListLabel. The fields persist between calls:
 * strPrintername must be set before a load, and once ExportToPdf has set a folder and file name,
 * later LoadReport(…, false) or LoadReportasPreviewImage calls on the same instance export PDF
 * instead of filling imgPreview.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using combit.ListLabel21;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Drawing;

namespace NorveLix.BLL.Zugriff
{
    /// <summary>
    /// Klasse um den Bericht anzuzeigen
    /// </summary>
    public class LLVorschau
    {
        /// <summary>
        /// Starts at -1, but int.TryParse writes 0 when parsing fails, so a non-numeric id is
        /// looked up as report 0.
        /// </summary>
        private int _ReportID = -1;
        /// <summary>
        /// Must not be null once the report has tables, because LoadData enumerates its Keys for
        /// every table query.
        /// </summary>
        private Hashtable _htparams = null;
        /// <summary>
        /// Set to null at the start of every ListLabel run and assigned only when neither the
        /// dialog nor the PDF branch is taken.
        /// </summary>
        public Image imgPreview = null;

        /// <summary>
        /// When non-empty, this printer is written into the temp layout file before any output is
        /// produced.
        /// </summary>
        public string strPrintername = "";
        // Für den Export in eine Datei
        private string _pfad = "";
        /// <summary>
        /// Joined to _pfad by plain concatenation, so _pfad needs its own trailing separator, e.g.
        /// "C:\Out\" + "r.pdf" gives "C:\Out\r.pdf". Neither field is cleared after an export.
        /// </summary>
        private string _dateiname = "";

        // Load the Report as Preview Image
        public void LoadReportasPreviewImage(string sReportID, Hashtable htparams)
        {
            // On a failed parse _ReportID becomes 0 rather than keeping an earlier value.
            int.TryParse(sReportID, out _ReportID);
            _htparams = htparams;

            // Passing false skips the print dialog; the preview image results only if no PDF path
            // and file name are still stored on this instance.
            this.LoadData(false);
        }

        /// <summary>
        /// Lädt den Bericht und schreibt ihn auf den Cache
        /// </summary>
        /// <param name="sReportID">ID des Berichts</param>
        /// <param name="htparams">Parameter, die in der gespeicherten Berichtsabfrage enthalten sein können</param>
        /// <param name="showDialog">Bei true, wird das Standard Druck Windows angezeigt</param>

        public void LoadReport(string sReportID, Hashtable htparams, bool showDialog)
        {
            int.TryParse(sReportID, out _ReportID);
            _htparams = htparams;

            // With showDialog true, LoadData calls list.Print instead of exporting.
            this.LoadData(showDialog);
        }

        /// <summary>
        /// Lädt die Anforderungen aus den Tabellen des Bericht.
        /// </summary>
        private void LoadData(bool ShowDialog)
        {
            // If the report record is missing or empty, the method returns without output or
            // message.
            DataTable dtReport = Berichte.GetDatasetByID(_ReportID);

            if (dtReport != null)
            {
                if (dtReport.Rows.Count > 0)
                {
                    DataRow drReport = dtReport.Rows[0];

                    string sReportname = drReport["Name"].ToString();
                    string sReportTyp = drReport["Typ"].ToString();

                    // Example: type "Liste" and name "Monats Umsatz" give
                    // "Liste_Monats_Umsatz.lst". Reports with the same type and name share one
                    // temp file.
                    string sTempfilename = sReportTyp + "_" + sReportname.Replace(" ", "_") + ".lst";
                    string sTemppath = Path.GetTempPath();
                    string sTempfilePath = Path.Combine(sTemppath, sTempfilename);

                    // Layout aus DB holen + schreiben
                    DataTable dtLayout = Berichte.GetLayoutByID(_ReportID);

                    if (dtLayout != null)
                    {
                        if (dtLayout.Rows.Count > 0)
                        {
                            DataRow drLayout = dtLayout.Rows[0];
                            try
                            {
                                Byte[] Report = new Byte[0];
                                // Any failure while casting or writing the blob is caught and
                                // ignored, and processing continues with the table queries.
                                Report = (Byte[])drLayout["Bericht"];

                                int Length = Report.Length;

                                // FileMode.Create truncates an existing file of the same name, so
                                // a layout from an earlier run is overwritten.
                                FileStream writer = new FileStream(sTempfilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                BinaryWriter binWriter =
                                    new System.IO.BinaryWriter(writer);
                                binWriter.Write(Report, 0, Length);
                                // Closing the stream flushes the layout to disk before ListLabel
                                // and LlSetPrinterInPrinterFile open the file.
                                writer.Close();
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }


                    // Dataset für den Bericht bilden
                    DataSet dsLL = new DataSet();
                    Hashtable htTables = new Hashtable();
                    
                    // SQL der Tabellen holen

                    DataTable dtTables = Berichte.GetTabellen(_ReportID);

                    if (dtTables != null)
                    {

                        // Each row holds a table ID, the NAME used as the DataTable name that the
                        // layout binds to, and the SQL text in WERT.
                        foreach (DataRow drTable in dtTables.Rows)
                        {
                            string sTabellenID = drTable["ID"].ToString();
                            string sTabellenName = drTable["NAME"].ToString();
                            string sSQL = drTable["WERT"].ToString();

                            //Prüfen, ob in der Where Clause ein Filter (Parameter) enthalten ist
                            foreach (string skey in _htparams.Keys)
                            {
                                // The whole statement is uppercased on every pass, so keys match
                                // case-insensitively and values inserted earlier are uppercased
                                // too. Example: key "@kunde" with value 42 turns "WHERE ID =
                                // @KUNDE" into "WHERE ID = 42", and that token is no longer
                                // prompted for.
                                sSQL = sSQL.ToUpper().Replace(skey.ToUpper(), _htparams[skey].ToString());
                            }


                            Dictionary<string, SqlDbType> dictParams = null;

                            // Only an "@" left after substitution triggers parsing. Because of the
                            // uppercasing, typed tokens arrive as e.g. "@INT:KUNDE".
                            if (sSQL.Contains("@"))
                            {
                                // Dictionary mit Parametern bestimmen
                                dictParams = GetStatementWithParameter(ref sSQL);
                            }

                            // Parameter bestimmen
                            Dictionary<string, object> dicParamValues = new Dictionary<string, object>();
                            if (dictParams != null && !dictParams.Count.Equals(0))
                            {
                                // A dialog opens for each table that has typed parameters. If it
                                // is not confirmed, dicParamValues stays empty and the query runs
                                // with no parameters bound.
                                ParameterEingeben pe = new ParameterEingeben(dictParams, sTabellenName, new Hashtable());

                                if (pe.ShowDialog() == DialogResult.OK)
                                {
                                    dicParamValues = pe.dicParameterValues;
                                }
                            }

                            // Parameter wieder dem Command hinzufügen
                            ZenraVo.DAL.DataAccessParameterCollection sqlParameters = new ZenraVo.DAL.DataAccessParameterCollection();
                            if (dictParams != null)
                            {
                                foreach (string sparamkey in dictParams.Keys)
                                {
                                    string sTempkey = sparamkey;
                                    SqlDbType sqltype = dictParams[sTempkey];

                                    // Parameters without an entered value are skipped. The names
                                    // parsed from "@INT:KUNDE" lack the "@", so "KUNDE" is bound
                                    // as "@KUNDE".
                                    if (dicParamValues.ContainsKey(sTempkey))
                                    {
                                        object value = dicParamValues[sTempkey];
                                        if (!sTempkey.StartsWith("@"))
                                            sTempkey = "@" + sTempkey;
                                        sqlParameters.Add(sTempkey, value, sqltype);
                                    }
                                }
                            }

                            // Ausführen des SQL
                            DataTable dtMasterTable = new DataTable();
                            try
                            {
                                // A null result is replaced by an empty table, so the layout still
                                // finds a table under this name.
                                dtMasterTable = Global.DAL.getDataTable(sSQL, sqlParameters);

                                if (dtMasterTable == null)
                                {
                                    dtMasterTable = new DataTable();
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                                // A failing query shows its message and aborts the whole report:
                                // nothing is printed or exported, and imgPreview keeps its
                                // previous value.
                                return;
                            }
                            // Tabellenname im Dataset

                            dtMasterTable.TableName = sTabellenName;
                            try
                            {
                                // The copy belongs to no other DataSet. A second table with the
                                // same name makes Add throw, and that table is then left out.
                                dsLL.Tables.Add(dtMasterTable.Copy());
                            }
                            catch (Exception)
                            {
                                int iTest = 0;
                            }
                        }
                    }

                    try
                    {
                        string sHostname = Dns.GetHostName();
                        Process curProcess = System.Diagnostics.Process.GetCurrentProcess();
                        string sModulName = curProcess.MainModule.ModuleName;
                        // ListLabel runs only when the process module name lacks ".vshost" or the
                        // host name matches the one fixed here. Otherwise a message box appears
                        // and nothing is output.
                        if (!sModulName.Contains(".vshost") || sHostname.ToUpper().Equals("DEVHOST.EXAMPLE"))
                        {
                            ListLabel list = new ListLabel();
                            list.LicensingInfo = "YOUR_LICENSING_INFO";
                            list.DataSource = dsLL;

                            list.Core.LlXSetParameter(LlExtensionType.Export, "DOCX", "DOCX.CellScalingPercentageWidth", "100");
                            list.Core.LlXSetParameter(LlExtensionType.Export, "DOCX", "DOCX.FontScalingPercentage", "100");
                            list.Core.LlXSetParameter(LlExtensionType.Export, "DOCX", "DOCX.IgnoreCellPadding", "1");

                            list.AutoProjectFile = sTempfilePath; // Prevent LlPrint from opening a file dialog
                            list.AutoShowSelectFile = false; // Force use of default label and bypass select label dialog,  set to "true" to have  label selection dialog  the first time 

                            // Cleared so that after a print or PDF run callers do not see the
                            // image of an earlier preview.
                            imgPreview = null;

                            // Drucker setzen
                            if (!string.IsNullOrEmpty(strPrintername))
                            {
                                PrinterSettings printersettings = new PrinterSettings();
                                printersettings.PrinterName = strPrintername;
                                // The printer is stored inside the project file at sTempfilePath,
                                // so this must follow the layout write above and precede output.
                                list.Core.LlSetPrinterInPrinterFile(LlProject.List, sTempfilePath, LlPrinterIndex.Undefined, printersettings);
                            }

#pragma warning disable CS0642 // Possible mistaken empty statement
                            // The branch order decides the output: the dialog wins, then PDF when
                            // both _pfad and _dateiname are non-empty, otherwise a TIFF preview.
                            if (ShowDialog) list.Print();
                            else if (!string.IsNullOrEmpty(_pfad) && !string.IsNullOrEmpty(_dateiname))
                            {
                                // The PDF is written to _pfad + _dateiname, using the temp layout
                                // file as the project.
                                ExportConfiguration config = new ExportConfiguration(LlExportTarget.Pdf, _pfad + _dateiname, sTempfilePath);
                                list.Export(config);
                            }

                            else
                            {
                                list.AutoDestination = LlPrintMode.Preview ;
                                MemoryStream ms = new MemoryStream();


                                // The export renders the report as TIFF into the memory stream
                                // instead of a file.
                                ExportConfiguration exportTiff = new ExportConfiguration(LlExportTarget.Picture_Tiff, ms, sTempfilePath);
                                list.Export(exportTiff);
                                // Datei holen
                                ms.Position = 0;
                                // The export leaves the stream at its end, so it is rewound first.
                                // ms stays open because Image.FromStream needs its stream for as
                                // long as the image is used.
                                imgPreview = Image.FromStream(ms);
                                
                                
                              

                            }
                            // Disposed only after the selected output has completed.
                            list.Dispose();
                            
#pragma warning restore CS0642 // Possible mistaken empty statement
                        }
                        else
                        {
                            MessageBox.Show("List & Label darf nur von Max entwickelt werden");
                        }


                    }
                    catch (Exception)
                    {
                        // Every caller catches and reports the error itself.
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Exports the result into a PDF
        /// </summary>
        public void ExportToPdf(string sReportID, Hashtable htparams, bool showDialog, string pfad, string dateiname)
        {
            // showDialog is not used: LoadData always gets false. With an empty pfad or dateiname
            // the call produces imgPreview instead of a PDF.
            int.TryParse(sReportID, out _ReportID);
            _htparams = htparams;
            this._pfad = pfad;
            this._dateiname = dateiname;

            this.LoadData(false);
        }

        /// <summary>
        /// Analysiert das SQL
        /// </summary>
        /// <param name="sStatement">SQL mit den Parametern</param>
        /// <returns></returns>
        private Dictionary<string, SqlDbType> GetStatementWithParameter(ref string sStatement)
        {
            // Finds tokens of the form "@TYPE:NAME", rewrites each to "@NAME" in sStatement
            // (passed by ref), and returns NAME mapped to its SqlDbType. A token ends at the first
            // carriage return, space, ")", ";", "," or "'". The appended ";" guarantees that every
            // token has an end.
            Dictionary<string, SqlDbType> dParameters = new Dictionary<string, SqlDbType>();

            if (!sStatement.EndsWith(";"))
            {
                sStatement = sStatement + ";";
            }

            string sSearch = "@";

            // idx moves one past each "@" found. Searching continues in the statement as already
            // rewritten, which is shorter after each replacement.
            for (int idx = 0; (idx = sStatement.IndexOf(sSearch, idx)) != -1; idx++)
            {
                // Remove Text before Search String
                string sstrParamNameAndRest = sStatement.Substring(sStatement.IndexOf(sSearch, idx));

                // Endposition der Parametersuche im SQL ermitteln
                int length = 0;
                // Each check below keeps the smallest terminator index. Terminators sit at index 1
                // or later because index 0 is the "@". Example: "@INT:KUNDE AND X=1;" has a space
                // at 10 and ";" at 18, so length is 10 and the token is "@INT:KUNDE".
                if (sstrParamNameAndRest.IndexOf("\r") > -1)
                {
                    length = sstrParamNameAndRest.IndexOf("\r");
                }
                if (sstrParamNameAndRest.IndexOf(" ") > -1)
                {
                    if (length > 0)
                    {
                        if (sstrParamNameAndRest.IndexOf(" ") < length)
                        {
                            length = sstrParamNameAndRest.IndexOf(" ");
                        }
                    }
                    else
                    {
                        length = sstrParamNameAndRest.IndexOf(" ");
                    }
                }
                if (sstrParamNameAndRest.IndexOf(")") > -1 )  
                {
                    if (length > 0)
                    {
                        if (sstrParamNameAndRest.IndexOf(")") < length)
                        {
                            length = sstrParamNameAndRest.IndexOf(")");
                        }
                    }
                    else
                    {
                        length = sstrParamNameAndRest.IndexOf(")");
                    }
                }
                if (sstrParamNameAndRest.IndexOf(";") > -1)
                {
                    if (length > 0)
                    {
                        if (sstrParamNameAndRest.IndexOf(";") < length)
                        {
                            length = sstrParamNameAndRest.IndexOf(";");
                        }
                    }
                    else
                    {
                        length = sstrParamNameAndRest.IndexOf(";");
                    }
                }
                if (sstrParamNameAndRest.IndexOf(",") > -1)
                {
                    if (length > 0)
                    {
                        if (sstrParamNameAndRest.IndexOf(",") < length)
                        {
                            length = sstrParamNameAndRest.IndexOf(",");
                        }
                    }
                    else
                    {
                        length = sstrParamNameAndRest.IndexOf(",");
                    }
                }


                if (sstrParamNameAndRest.IndexOf("'") > -1)
                {
                    if (length > 0)
                    {
                        if (sstrParamNameAndRest.IndexOf("'") < length)
                        {
                            length = sstrParamNameAndRest.IndexOf("'");
                        }
                    }
                    else
                    {
                        length = sstrParamNameAndRest.IndexOf("'");
                    }
                }

                string stNameandType = sstrParamNameAndRest.Substring(0, length);
                if (stNameandType.StartsWith("@"))
                {
                    string datentype = "";
                    string paramname = "";

                    // Plain "@NAME" tokens without a colon, and tokens with more than one colon,
                    // are neither returned nor rewritten.
                    if (stNameandType.IndexOf(":") > -1)
                    {
                        // Datenttyp angegeben
                        string[] strTeile = stNameandType.Split(':');
                        if (strTeile.Length == 2)
                        {
                            // The part before the colon, minus "@", is the type and the part after
                            // it is the parameter name, e.g. "INT" and "KUNDE".
                            datentype = strTeile[0].Replace("@", "");
                            paramname = strTeile[1] ;
                            if (paramname.EndsWith(")")) paramname = paramname.Substring(0, paramname.IndexOf(")"));
                            #region Datentyp

                            SqlDbType sqldatatype = SqlDbType.VarChar;
                            // The first occurrence of a name sets its type. A later token with the
                            // same name but another type, e.g. "@DATE:KUNDE" after "@INT:KUNDE",
                            // is left unrewritten.
                            if (!dParameters.ContainsKey(paramname))
                            {
                                // Unknown type words fall back to VarChar. For example, "DOUBLE"
                                // maps to Float, and "INT16" as well as "INT32" map to Int.
                                switch (datentype.ToUpper())
                                {
                                    case "INT" :
                                                sqldatatype = SqlDbType.Int;
                                        break ;
                                    case "INT16":
                                        sqldatatype = SqlDbType.Int;
                                        break;
                                    case "INT32":
                                        sqldatatype = SqlDbType.Int;
                                        break;
                                    case "INT64":
                                        sqldatatype = SqlDbType.BigInt ;
                                        break;
                                    case "DECIMAL":
                                        sqldatatype = SqlDbType.Decimal;
                                        break;
                                    case "DOUBLE":
                                        sqldatatype = SqlDbType.Float;
                                        break ;

                                    case "BOOL":
                                    case "BOOLEAN":
                                    case "BIT":
                                        sqldatatype = SqlDbType.Bit;
                                        break;
                                    case "STRING":
                                    case "VARCHAR":
                                        sqldatatype = SqlDbType.VarChar;
                                        break;
                                    case "DATE":
                                        sqldatatype = SqlDbType.Date;
                                        break;
                                    case "DATETIME":
                                    case "TIMESTAMP":
                                        sqldatatype = SqlDbType.DateTime;
                                        break;
                                    case "TIME":
                                        sqldatatype = SqlDbType.Time;
                                        break;
                                    default:
                                        sqldatatype = SqlDbType.VarChar;
                                        break;
                                }
                                
                                dParameters.Add(paramname, sqldatatype);

                                // Replace rewrites every occurrence of the same token at once,
                                // e.g. all "@INT:KUNDE" become "@KUNDE".
                                sStatement = sStatement.Replace(stNameandType, "@" + paramname); ;
                            }

                            #endregion Datentyp
                        }
                    }

                }
            }
            // The caller pairs this dictionary with the rewritten statement, which now ends in
            // ";".
            return dParameters;
        }
    }
}
