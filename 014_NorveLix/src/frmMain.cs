/*
 * Shows a docking window that lists stored report statements the current user may open, runs the
 * selected one against the host's database and shows the result in a filterable grid that can be
 * exported to an Excel workbook. The host first calls Initialize, which copies its services into
 * the static Global class, because loadStatements later reads Global.UserRights and GetData reads
 * Global.BerichteDB. Selecting a list item fetches the statement text and description through
 * Berichte.GetStatement. Running it turns typed placeholders such as @INT:Menge into plain SQL
 * parameters and asks the user for their values. The query then runs, and columns holding byte
 * arrays or images are dropped before binding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Xml;
using ZenraVo.ITF;
using System.Xml.Serialization;
using NorveLix.BLL.Zugriff;
using ZenraVo.DAL;
using NorveLix.Properties;
using System.Data.Common;
using System.Data.SqlClient;


namespace NorveLix
{
    public partial class frmMain : WeifenLuo.WinFormsUI.Docking.DockContent, IPlugin
    {
        #region globals
        /// <summary>
        /// Set only by Initialize; stays null until the host calls it.
        /// </summary>
        private IPluginHost m_Host = null;
        public WeifenLuo.WinFormsUI.Docking.DockContent Form { get { return this; } }
        public string PluginName { get { return m_Name; } }
        public string CodeKey { get { return m_CodeKey; } }
        public Image myIntroImage { get { return m_myIntroImage; } }
        public Image myIntroImageHover { get { return m_myIntroImageHover; } }
        public string objectID { get { return m_id; } set { m_id = value; } }
        /// <summary>
        /// Returns null: this plugin supplies no inventory, personnel or object extension, and the
        /// two properties below do the same.
        /// </summary>
        public InventarExtension invExt
        {
            get
            {
                return null;
            }
        }
        public PersonalExtension personalExt
        {
            get
            {
                return null;
            }
        }
        public ObjektExtension objektExt
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Builds a fresh XmlDocument from the embedded resource on every read. Any failure, such
        /// as a missing resource or malformed XML, is passed to the GarbeRa handler and the getter
        /// returns null.
        /// </summary>
        public XmlDocument verwaltungXML
        {
            get
            {
                try
                {
                    // The manifest name is the default namespace plus the file name; if it does
                    // not match, s is null and the StreamReader constructor throws, which lands in
                    // the catch below.
                    System.IO.Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("NorveLix.Verwaltung.xml");

                    System.IO.StreamReader sr = new StreamReader(s);
                    string sXml = sr.ReadToEnd();
                    XmlDocument docXml = new XmlDocument();

                    docXml.LoadXml(sXml);

                    return docXml;
                }
                catch (Exception ex)
                {
                    // Reports the failure through the GarbeRa handler instead of rethrowing, so
                    // callers must check for a null document.
                    GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    GarbeRa.GarbeRaHandler excHandler = new GarbeRa.GarbeRaHandler();
                    excHandler.Handle(exc);
                    return null;

                }
            }
        }
        /// <summary>
        /// Same load-and-report pattern as verwaltungXML, reading the embedded widget.xml resource
        /// instead.
        /// </summary>
        public XmlDocument widgetXML
        {
            get
            {
                try
                {
                    System.IO.Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("NorveLix.widget.xml");

                    System.IO.StreamReader sr = new StreamReader(s);
                    string sXml = sr.ReadToEnd();
                    XmlDocument docXml = new XmlDocument();

                    docXml.LoadXml(sXml);

                    return docXml;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    GarbeRa.GarbeRaHandler excHandler = new GarbeRa.GarbeRaHandler();
                    excHandler.Handle(exc);
                    return null;

                }
            }
        }

        /// <summary>
        /// Backing values for the IPlugin properties above; m_CodeKey is also copied into
        /// Global.CodeKey by Initialize.
        /// </summary>
        private string m_id = null;
        private string m_Name = "Berichte";
        private string m_CodeKey = "NorveLix";
        private Image m_myIntroImage = ZenraVo.BLL.Global.ModBerichte;
        private Image m_myIntroImageHover = ZenraVo.BLL.Global.ModBerichteHover;
        #endregion

        #region methoden
        public IPluginHost Host { get { return m_Host; } }
        /// <summary>
        /// Must run before the window loads: loadStatements calls Global.UserRights.hasObjectRight
        /// and GetData uses Global.BerichteDB, both filled here from the host. BerichteDB and DAL
        /// receive the same host.DAL object.
        /// </summary>
        public void Initialize(IPluginHost host)
        {
            m_Host = host;
            Global.Host = host;
            Global.BerichteDB = host.DAL;
            Global.DAL = host.DAL;
            Global.CodeKey = this.CodeKey;
            Global.UserRights = host.UserRights;
            Global.Standorte = host.Standorte;
        }

        public void InitializeData()
        {
        }

        /// <summary>
        /// Per-selection state: the SQL text and description of the selected statement, refilled by
        /// the selection handler and by btnGetData_Click from the item's Tag.
        /// </summary>
        string _sStatement = "";
        string _sConnectionstring = "";
        string _sBeschreibung = "";

        /// <summary>
        /// Runs the designer setup first so dgvData exists before its buffering is changed and
        /// before the refresh event can call loadStatements.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            this.Icon = NorveLix.Properties.Resources.reports;
            // DoubleBuffered is a protected property of Control, so it is set through reflection;
            // this reduces flicker when large result sets are redrawn or scrolled.
            this.dgvData.GetType().InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, this.dgvData, new object[] { true });
            // Whenever Global raises RefreshStatements, the statement list is rebuilt.
            Global.RefreshStatements += new Global.RefreshStatementsDelegate(ReportGlobals_RefreshStatements);


        }

        private void ReportGlobals_RefreshStatements()
        {
            loadStatements();
        }


        /// <summary>
        /// Registers the editor highlighting provider with the shared HighlightingManager and fills
        /// the statement list.
        /// </summary>
        public void initPlugin()
        {

            // Register the syntax mode provider for the editor highlighting
            HighlightingManager.Manager.AddSyntaxModeFileProvider(new  AppSyntaxModeProvider());

            loadStatements();
        }
        #endregion

        #region events
        #region lv

        /// <summary>
        /// Rebuilds the list from Berichte.GetStatements, unbinding the grid first so no stale
        /// result stays visible. A row is shown only if the user holds the "open" object right for
        /// that row's ID. A null table leaves the list empty.
        /// </summary>
        private void loadStatements()
        {
            if (dgvData.DataSource != null) dgvData.DataSource = null;

            lvStatements.Items.Clear();

            DataTable dt = NorveLix.BLL.Zugriff.Berichte.GetStatements();

            #region Statements in die Listview laden
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string schluessel = row["SCHLUESSEL"].ToString();
                    string id = row["ID"].ToString();

                    bool blnAddStatement = false;
                    // The check is per statement ID, so two statements with the same key prefix
                    // can differ in visibility.
                    if (Global.UserRights.hasObjectRight("NorveLix", "open", id))
                    {
                        blnAddStatement = true;
                    }

                    if (blnAddStatement)
                    {
                        ListViewItem item = new ListViewItem(schluessel);
                        // Tag keeps the full key even when the displayed text is shortened below;
                        // the selection and run handlers read the key back from Tag.
                        item.Tag = schluessel;
                        item.ImageIndex = 0; //default 

                        ListViewGroup lvgroup = null;
                        // Keys of the form "Prefix.Name" are grouped: "Lager.Bestand" goes into
                        // group "Lager" and displays "Bestand". Only the second part is shown, so
                        // "A.B.C" displays "B". A key with an empty prefix such as ".X" gets no
                        // group and keeps its full text.
                        if (schluessel.IndexOf(".") > -1)
                        {
                            string[] sarr = schluessel.Split('.');
                            string sGroup = sarr[0];
                            if (!string.IsNullOrEmpty(sarr[0]))
                            {
                                item.Text = sarr[1];

                                // Reuses an existing group with the same name. A group is only
                                // added when none matched, so group names stay unique.
                                foreach (ListViewGroup group in lvStatements.Groups)
                                {
                                    if (group.Name.Equals(sGroup))
                                    {
                                        lvgroup = group;
                                        item.Group = group;
                                    }
                                }
                                if (lvgroup == null)
                                {
                                    lvgroup = new ListViewGroup();
                                    lvgroup.Header = sGroup;
                                    lvgroup.Name = sGroup;
                                    lvStatements.Groups.Add(lvgroup);
                                    item.Group = lvgroup;
                                }

                            }
                        }

                        lvStatements.Items.Add(item);
                    }
                    
                }

            }
            #endregion

            // Stripes rows by their final index after all items are added, so striping follows
            // list order: index 0 is white, index 1 uses Global.AlternateRowColor.
            foreach (ListViewItem item in lvStatements.Items)
            {
                if (item.Index % 2 == 0)
                    item.BackColor = Color.White;
                else
                    item.BackColor = Global.AlternateRowColor;
            }

            if (lvStatements.Columns.Count > 0)
            {
                // A width of -2 asks the ListView to size the column to fit its header and
                // contents, replacing the designer width of 300.
                lvStatements.Columns[0].Width = -2;

            }
        }
        #endregion

        #region toolstrip

        /// <summary>
        /// Also wired to the tab context menu item, so both the toolbar button and the tab menu
        /// close the window.
        /// </summary>
        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region GetData

        /// <summary>
        /// Returns null if the user cancels the parameter dialog, the connection test fails or the
        /// query throws. The sConnectionstring argument is not read; the query always goes through
        /// Global.BerichteDB. On success the wait form is left visible, and btnGetData_Click hides
        /// it.
        /// </summary>
        private DataTable GetData(string sConnectionstring, string sStatement, Dictionary<string, SqlDbType> dicParameter)
        {
            Dictionary<string, object> dicParameterValues = new Dictionary<string, object>();

            #region Parameter vorhanden - Parameterwerte
            // The dialog appears only when at least one parameter was parsed. Its result
            // dictionary maps each parameter name to the value the user entered.
            if (dicParameter != null && !dicParameter.Count.Equals(0))
            {
                ParameterEingeben frmPara = new ParameterEingeben(dicParameter, "", new System.Collections.Hashtable());
                if (frmPara.ShowDialog().Equals(DialogResult.OK))
                {
                    dicParameterValues = frmPara.dicParameterValues;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region Daten abfragen
            // Showing the wait form and pumping messages lets it paint before the blocking
            // connection test and query.
            Global.frmWait.Show();
            Application.DoEvents();
            if (Global.BerichteDB.TestConnection())
            {


                try
                {
                    // Only names the dialog returned a value for are added, each with the
                    // SqlDbType chosen by GetStatementWithParameter. A name with no value is not
                    // passed to the query.
                    DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                    if (dicParameter != null)
                    {
                        foreach (string sKey in dicParameter.Keys)
                        {
                            string sParameterName = sKey;
                            System.Data.SqlDbType dbTyp = dicParameter[sKey];
                            if (dicParameterValues.ContainsKey(sParameterName))
                            {
                                object oValue = dicParameterValues[sParameterName];

                                parameter.Add(sParameterName, oValue, dbTyp);
                            }
                        }

                    }

                    DataTable dt0 = Global.BerichteDB.getDataTable(sStatement, parameter);
                    DataTable dt = null;
                    if (dt0 != null)
                    {
                        // Columns are removed from the copy while iterating the original, and iInx
                        // tracks the position in the copy. For columns [Id, Foto(byte[]), Name],
                        // Id increments iInx to 1, Foto removes index 1 without incrementing, and
                        // Name then sits at index 1 and increments it, leaving [Id, Name].
                        dt = dt0.Copy();
                        int iInx = 0;
                        foreach (DataColumn col in dt0.Columns)
                        {
                            if (col.DataType == typeof(Byte[]))
                            {
                                dt.Columns.RemoveAt(iInx);
                            }
                            else if (col.DataType == typeof(Image))
                            {
                                dt.Columns.RemoveAt(iInx);
                            }
                            else
                            {
                                iInx++;
                            }
                        }
                    }
                    return dt;
                }
                catch (Exception)
                {
                    Global.frmWait.Hide();
                    Application.DoEvents();
                    return null;
                }
            }
            else
            {
                Global.frmWait.Hide();
                Application.DoEvents();
                return null;
            }

            #endregion

        }

        /// <summary>
        /// Binds the table through a BindingSource, applies the grid's look and behaviour, swaps in
        /// auto-filter header cells and reports the row count or current filter in the status bar.
        /// </summary>
        private void FillDataGrid(DataTable dt)
        {
            BindingSource bsData = new BindingSource(dt, null);
            dgvData.DataSource = bsData;
            dgvData.AutoGenerateColumns = true;

            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.MultiSelect = false;
            dgvData.AlternatingRowsDefaultCellStyle.BackColor = Global.AlternateRowColor;

            dgvData.AllowUserToOrderColumns = true;
            dgvData.AllowUserToResizeColumns = true;
            dgvData.AllowUserToResizeRows = false;
            dgvData.RowHeadersVisible = false;

            dgvData.DefaultCellStyle.NullValue = "";


            foreach (DataGridViewColumn column in dgvData.Columns)
            {
                // Every generated column gets an auto-filter header cell wrapping the existing
                // one. This has to run after binding, because the columns exist only once
                // AutoGenerateColumns has produced them.
                column.HeaderCell = new DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell(column.HeaderCell);
            }

            // An empty status string means no filter is active, so the row count is shown and the
            // "Show All" link is hidden; otherwise the filter text is shown and the link appears.
            string stxtFilterStatus = DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell.GetFilterStatus(dgvData);
            if (string.IsNullOrEmpty(stxtFilterStatus))
            {
                tslblShowAll.Visible = false;
                tslblInfo.Visible = true;
                tslblInfo.Text = dgvData.RowCount + " Datensätze gefunden";
            }
            else
            {
                tslblShowAll.Visible = true;
                tslblInfo.Visible = true;
                tslblInfo.Text = stxtFilterStatus;
            }


            dgvData.ScrollBars = ScrollBars.Both;
            dgvData.AllowUserToResizeColumns = true;
            // After one automatic sizing pass, each column's computed width is frozen by switching
            // AutoSizeMode to None and writing the width back. This stops the designer's AllCells
            // mode from resizing columns again and lets the user drag them. The loop condition is
            // equivalent to i < Columns.Count.
            dgvData.AutoResizeColumns();
            for(int i=0; !(i > dgvData.Columns.Count-1); i++)
            {
              
                int iColumnWidth = dgvData.Columns[i].Width;
                dgvData.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvData.Columns[i].Width = iColumnWidth;
            }
        }
        /// <summary>
        /// Also fires when the selection is cleared. In that case the fields stay empty and the run
        /// button stays disabled, so a query can run only with an item selected.
        /// </summary>
        private void lvStatements_SelectedIndexChanged(object sender, EventArgs e)
        {
            _sStatement = "";
            _sConnectionstring = "";
            _sBeschreibung = "";

            btnGetData.Enabled = false;

            if (lvStatements.SelectedItems.Count > 0)
            {
                tslblInfo.Text = "";
                lblBeschreibung.Text = "";

                if (dgvData.DataSource != null) dgvData.DataSource = null;

                String sSchluessel = lvStatements.SelectedItems[0].Tag.ToString();
                #region get statement
                 Berichte.GetStatement(sSchluessel, out _sStatement, out _sBeschreibung);

                 lblBeschreibung.Text = _sBeschreibung;
                #endregion


                btnGetData.Enabled = true;

            }


        }

        private Dictionary<string,SqlDbType> GetStatementWithParameter(ref string sStatement)
        {
            Dictionary<string, SqlDbType> dicParameter = new Dictionary<string,SqlDbType>();


            string sParameterKopf ="@";
            int count = 0;
            // The update step recomputes the next '@' from the possibly rewritten statement. A
            // rewritten token still starts at the same position, so +1 moves past it.
            for (int iPos = 0; !sStatement.IndexOf(sParameterKopf, iPos).Equals(-1); iPos = sStatement.IndexOf(sParameterKopf, iPos) + 1)
            {
                string s = sStatement.Substring(sStatement.IndexOf(sParameterKopf, iPos));
                int iEndPos = 0;


                // The token ends at the earliest of carriage return, space, ')', ';', ',' or
                // apostrophe found in the rest of the statement. Index 0 is always the '@' itself,
                // so a value of 0 means none was found and the token runs to the end. Example: for
                // "@INT:Menge AND B = 1", the space at 10 wins and yields "@INT:Menge".
                if (s.IndexOf("\r") > -1)
                {
                    iEndPos = s.IndexOf("\r");
                }

                if (s.IndexOf(" ") > -1)
                {
                    if (iEndPos > 0)
                    {
                        if (s.IndexOf(" ") < iEndPos)
                        {
                            iEndPos = s.IndexOf(" ");
                        }
                    }
                    else
                    {
                        iEndPos = s.IndexOf(" ");
                    }
                }

                if (s.IndexOf(")") > -1)
                {
                    if (iEndPos > 0)
                    {
                        if (s.IndexOf(")") < iEndPos)
                        {
                            iEndPos = s.IndexOf(")");
                        }
                    }
                    else
                    {
                        iEndPos = s.IndexOf(")");
                    }
                }

                if (s.IndexOf(";") > -1)
                {
                    if (iEndPos > 0)
                    {
                        if (s.IndexOf(";") < iEndPos)
                        {
                            iEndPos = s.IndexOf(";");
                        }
                    }
                    else
                    {
                        iEndPos = s.IndexOf(";");
                    }
                }

                if (s.IndexOf(",") > -1)
                {
                    if (iEndPos > 0)
                    {
                        if (s.IndexOf(",") < iEndPos)
                        {
                            iEndPos = s.IndexOf(",");
                        }
                    }
                    else
                    {
                        iEndPos = s.IndexOf(",");
                    }
                }

                if (s.IndexOf("'") > -1)
                {
                    if (iEndPos > 0)
                    {
                        if (s.IndexOf("'") < iEndPos)
                        {
                            iEndPos = s.IndexOf("'");
                        }
                    }
                    else
                    {
                        iEndPos = s.IndexOf("'");
                    }
                }

                // parameter at the very end of the statement
                if (iEndPos.Equals(0)) iEndPos = s.Length;


                // For "WHERE Datum >= @DATE:Von)" the ')' ends the token, giving "@DATE:Von".
                string sParameter = s.Substring(0, iEndPos);

                if (sParameter.StartsWith("@"))
                {
                    string sType = "";
                    string sName = "";
                    // "@INT:Menge" splits into type "INT" and name "Menge". The '@' is stripped
                    // from the type part only.
                    if (sParameter.IndexOf(":") > -1)
                    {
                        string[] sarr = sParameter.Split(':');
                        if (sarr.Length.Equals(2))
                        {
                            sType = sarr[0].Replace("@", "");
                            sName = sarr[1];
                            if (sName.EndsWith(")")) sName = sName.Substring(0, sName.IndexOf(")"));
                            System.Data.SqlDbType dbType = SqlDbType.VarChar;
                            if (!dicParameter.ContainsKey(sName))
                            {
                                // The type tag is compared case-insensitively. INT, INT16 and
                                // INT32 all become Int, INT64 becomes BigInt, and unknown tags
                                // fall back to VarChar, which is also the initial value.
                                switch (sType.ToUpper())
                                {
                                    #region types
                                    case "INT":
                                        dbType = SqlDbType.Int;
                                        break;
                                    case "INT16":
                                        dbType = SqlDbType.Int;
                                        break;
                                    case "INT32":
                                        dbType = SqlDbType.Int;
                                        break;
                                    case "INT64":
                                        dbType = SqlDbType.BigInt;
                                        break;
                                    case "DECIMAL":
                                        dbType = SqlDbType.Decimal;
                                        break;
                                    case "DOUBLE":
                                        dbType = SqlDbType.Float;
                                        break;
                                    case "BOOL":
                                        dbType = SqlDbType.Bit;
                                        break;
                                    case "BOOLEAN":
                                        dbType = SqlDbType.Bit;
                                        break;
                                    case "BIT":
                                        dbType = SqlDbType.Bit;
                                        break;
                                    case "STRING":
                                        dbType = SqlDbType.VarChar;
                                        break;
                                    case "VARCHAR":
                                        dbType = SqlDbType.VarChar;
                                        break;
                                    case "DATE":
                                        dbType = SqlDbType.Date;
                                        break;
                                    case "DATETIME":
                                        dbType = SqlDbType.DateTime;
                                        break;
                                    case "TIMESTAMP":
                                        dbType = SqlDbType.DateTime;
                                        break;
                                    case "TIME":
                                        dbType = SqlDbType.Time;
                                        break;
                                    default:
                                        dbType = SqlDbType.VarChar;
                                        break;

                                    #endregion
                                }


                                dicParameter.Add(sName, dbType);

                                // String.Replace rewrites every occurrence of the exact token at
                                // once, so a placeholder used twice becomes @Menge in both places,
                                // and its later match already has no colon.
                                sStatement = sStatement.Replace(sParameter, "@" + sName);
                            }

                        }

                    }
                }


                count++;
            }

            return dicParameter;
        }

        #endregion

        /// <summary>
        /// Needs a bound result from FillDataGrid, because it casts the grid's DataSource to
        /// BindingSource and its source to DataTable. Any failure hides the wait form before the
        /// exception is rethrown.
        /// </summary>
        private void tsbtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                Global.frmWait.Show();
                Application.DoEvents();
                
                BindingSource bd = (BindingSource)dgvData.DataSource;
                DataTable dt = (DataTable)bd.DataSource;


                SpreadsheetGear.IWorkbookSet workbookSet = SpreadsheetGear.Factory.GetWorkbookSet();
                SpreadsheetGear.IWorkbook workbook = workbookSet.Workbooks.Add();
                SpreadsheetGear.IWorksheet worksheet = workbook.Worksheets[0];

                worksheet.Name = "Export";

                SpreadsheetGear.IRange range = worksheet.Cells["A1"];
                // Formats every cell as text before copying, so values such as leading-zero
                // numbers or date-like strings keep their appearance instead of being converted by
                // the spreadsheet.
                worksheet.Cells.Cells.NumberFormat = "@";
                range.CopyFromDataTable(dt, SpreadsheetGear.Data.SetDataFlags.None);

                worksheet.UsedRange.Columns.AutoFit();
                worksheet.UsedRange.AutoFilter();
                // Two conditional formats over the used range: row 1, the header written by
                // CopyFromDataTable, gets a blue fill, and every even row gets a grey fill.
                SpreadsheetGear.IFormatCondition format1 = worksheet.UsedRange.FormatConditions.Add(SpreadsheetGear.FormatConditionType.Expression, SpreadsheetGear.FormatConditionOperator.Equal, "=ROW()=1", null);
                format1.Interior.Color = Color.FromArgb(184, 204, 228);

                SpreadsheetGear.IFormatCondition format2 = worksheet.UsedRange.FormatConditions.Add(SpreadsheetGear.FormatConditionType.Expression, SpreadsheetGear.FormatConditionOperator.Between, "=MOD(ROW(),2)=0", null);
                format2.Interior.Color = Color.FromArgb(203, 212, 212);

                string sPath = Path.GetTempPath();
                // GetTempFileName creates an empty .tmp file and returns its full path.
                // Path.Combine returns that rooted path unchanged, so the workbook is saved beside
                // it with an .xlsx extension.
                string sFile = Path.GetTempFileName();
                sFile = sFile.Replace(".tmp", ".xlsx");
                string sFileName = Path.Combine(sPath, sFile);

                workbook.SaveAs(sFileName, SpreadsheetGear.FileFormat.OpenXMLWorkbook);

                Global.frmWait.Hide();
                Application.DoEvents();
                
                // Opens the saved workbook with whatever application the shell associates with
                // .xlsx files.
                Process.Start(sFileName);

            }
            catch (Exception ex)
            {
                Global.frmWait.Hide();
                Application.DoEvents();
                throw ex;
            }
        }

        private void lvStatements_Resize(object sender, EventArgs e)
        {
            if (lvStatements.Columns.Count > 0)
            {
            }
        }

        /// <summary>
        /// Reloads the statement from the current selection instead of trusting the fields set on
        /// selection, so it also works when called from the double-click handler. A statement
        /// containing '@' is parsed for typed placeholders before running.
        /// </summary>
        private void btnGetData_Click(object sender, EventArgs e)
        {
            _sStatement = "";
            _sBeschreibung = "";

            if (lvStatements.SelectedItems.Count > 0)
            {

                tslblInfo.Text = "";
                lblBeschreibung.Text = "";

                if (dgvData.DataSource != null) dgvData.DataSource = null;

                String sSchluessel = lvStatements.SelectedItems[0].Tag.ToString();
                #region get statement
                Berichte.GetStatement(sSchluessel, out _sStatement, out _sBeschreibung);
                lblBeschreibung.Text = _sBeschreibung;

                #endregion

                btnGetData.Enabled = true;

            }
            
            // An empty statement, whether from no selection or from GetStatement returning
            // nothing, skips the run with no message.
            if (!string.IsNullOrEmpty(_sStatement))
            {
                Dictionary<string, SqlDbType> dicParameter = null;
                if(_sStatement.Contains("@"))
                {
                    dicParameter = GetStatementWithParameter(ref _sStatement);
                }

                Global.frmWait.Show();
                Application.DoEvents();
                DateTime start = DateTime.Now;

                // A null result covers a cancelled parameter dialog, a failed connection test and
                // a query error alike, so all three show the same message below.
                DataTable dt = GetData(_sConnectionstring, _sStatement, dicParameter);
                DateTime ende = DateTime.Now;

                if (dt != null)
                {
                    FillDataGrid(dt);

                }
                else
                {
                    MessageBox.Show("Der gewünschte Bericht konnte nicht ausgeführt werden." + "\n" + "Evtl. wurden nicht alle Parameter ordnungsgemäß gefüllt, oder es sind Fehler in der Abfrage enthalten.");
                }
                Global.frmWait.Hide();
                Application.DoEvents();
                string stime = (ende - start).TotalSeconds.ToString();
            }
        }

        #endregion


        /// <summary>
        /// Passes null event args, which btnGetData_Click never reads.
        /// </summary>
        private void lvStatements_DoubleClick(object sender, EventArgs e)
        {
            btnGetData_Click(this, null);
        }

        /// <summary>
        /// Clearing the filter rebinds the grid, which raises DataBindingComplete and updates the
        /// status labels.
        /// </summary>
        private void tslblShowAll_Click(object sender, EventArgs e)
        {
            DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell.RemoveFilter(dgvData);
        }

        /// <summary>
        /// Runs after every binding change, including filter changes from the header cells. It
        /// refreshes the status bar with the same rule as FillDataGrid, but uses English text for
        /// the row count.
        /// </summary>
        private void dgvData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            string stxtFilterStatus = DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell.GetFilterStatus(dgvData);
            if (string.IsNullOrEmpty(stxtFilterStatus))
            {
                tslblShowAll.Visible = false;
                tslblInfo.Visible = true;
                tslblInfo.Text = dgvData.RowCount + " records found";
            }
            else
            {
                tslblShowAll.Visible = true;
                tslblInfo.Visible = true;
                tslblInfo.Text = stxtFilterStatus;
            }
        }

        /// <summary>
        /// Fills the list when the window is shown. This depends on Initialize having set
        /// Global.UserRights beforehand.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            loadStatements();
        }


    }
}
