/*
 * A dashboard widget that lets the user pick a stored report, runs its SQL against the report
 * database and shows the result in a grid that reloads on a timer. loadStatements fills the combo
 * box with the reports the user may open, and choosing one stores its key in _Schluessel and
 * Parameters and calls loadReport. loadReport fetches the statement, GetData runs it and strips
 * binary and image columns, and FillDataGrid binds the table while keeping scroll position and
 * selection. Inventory and personnel numbers in a result get clickable icon columns that open the
 * matching detail view after permission checks, and the toolbar exports the grid to a temporary
 * workbook.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NorveLix.BLL;
using ZenraVo.CTR;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using SpreadsheetGear;
using System.Collections;
using ZenraVo.BLL;
using NorveLix.Properties;
using EvriRo.Contract;
using ZenraVo.BLL;

namespace NorveLix.Widgets
{
    public partial class wdgReports : WidgetControl
    {
        #region Declarations

        /// <summary>
        /// Fires on a thread-pool thread; OnTimedEvent marshals each tick back to the UI thread
        /// before reloading the report.
        /// </summary>
        private System.Timers.Timer aTimer = new System.Timers.Timer();
        /// <summary>
        /// Key of the selected report, read by loadReport to look up its statement; it stays empty
        /// until a report is chosen or restored from Parameters.
        /// </summary>
        private string _Schluessel = string.Empty;

        #endregion

        #region Constructor
        public wdgReports()
        {
            InitializeComponent();

            // Sets the grid's non-public DoubleBuffered property through reflection, which cuts
            // flicker when the grid is rebound on every timer tick.
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, dgvData, new object[] { true });

            // Loading, Gui vorbereiten

            this.loadStatements();

            // Intervall is in seconds, so 60 gives a reload every 60 * 1000 = 60000 ms on the
            // timer below.
            this.Intervall = 60;
            this.Logo = NorveLix.Properties.Resources.reports_03;

            aTimer.Interval = this.Intervall * 1000;
            aTimer.Enabled = true;
            aTimer.Elapsed += OnTimedEvent;

            // Keeps the timer period in step with the widget's Intervall whenever the base control
            // raises IntervallChanged.
            this.IntervallChanged += new IntervallChangedEventHandler(wdgReports_IntervallChanged);
        }

        /// <summary>
        /// Disabling before setting Interval and enabling again restarts the countdown, so with
        /// Intervall = 30 the next reload comes 30000 ms after the change.
        /// </summary>
        private void wdgReports_IntervallChanged(object sender, EventArgs e)
        {
            aTimer.Enabled = false;
            aTimer.Interval = this.Intervall * 1000;
            aTimer.Enabled = true;
        }


        #endregion

        #region Methods

        /// <summary>
        /// The timer runs off the UI thread, so InvokeRequired is true here and BeginInvoke queues
        /// loadReport on the UI thread without blocking the timer thread.
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (this.InvokeRequired)
                this.BeginInvoke((MethodInvoker)delegate() { this.loadReport(); });
            else
            {
            }
        }


        #endregion

        #region Events / EventHandlers

        #region private Statements

        /// <summary>
        /// Builds the report list from all statements, keeping only rows whose ID passes the user's
        /// "open" object right on "NorveLix" and whose WERT contains no "@".
        /// </summary>
        private void loadStatements()
        {
            if (this.dgvData.DataSource != null)
                this.dgvData.DataSource = null;

            DataTable dt = BLL.Zugriff.Berichte.GetStatements();
            // Clone copies only the schema, so dtNew starts empty with the same columns and
            // ImportRow can add the kept rows.
            DataTable dtNew = dt.Clone();

            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string sSchluessel = row["SCHLUESSEL"].ToString();
                    string sID = row["ID"].ToString();
                    string sWert = row["WERT"].ToString();
                    bool bBerechtigung = false;

                    // The right is checked per row against its ID, so one user may see a subset of
                    // the reports another user sees.
                    if (Global.UserRights.hasObjectRight("NorveLix", "open", sID))
                    {
                        bBerechtigung = true;
                    }

                    if (bBerechtigung && !sWert.Contains("@"))
                    {
                        dtNew.ImportRow(row);
                    }
                }
            }

            // Detaching the handler keeps the rebinding and the reset to index -1 from firing a
            // report load; it is attached again once the list is ready.
            this.tscbReports.SelectedIndexChanged -= new EventHandler(tscbReports_SelectedIndexChanged);
            this.tscbReports.ComboBox.DataSource = dtNew;
            this.tscbReports.ComboBox.DisplayMember = "SCHLUESSEL";
            // The key column serves both as shown text and as value, so SelectedValue later yields
            // the key used by GetStatement.
            this.tscbReports.ComboBox.ValueMember = "SCHLUESSEL";
            // Leaves nothing selected, so no report runs until the user chooses one or
            // wdgReports_Load restores a saved key.
            this.tscbReports.SelectedIndex = -1;
            this.tscbReports.SelectedIndexChanged += new EventHandler(tscbReports_SelectedIndexChanged);
        }

        #endregion

        #region tscbReports_SelectedIndexChanged

        /// <summary>
        /// Stores the chosen key in both _Schluessel and the base control's Parameters, so
        /// wdgReports_Load can restore the same report later, then runs it at once.
        /// </summary>
        private void tscbReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Schluessel = this.tscbReports.ComboBox.SelectedValue.ToString();
            this.Parameters = _Schluessel;
            this.loadReport();
        }

        #endregion

        #region private loadReport

        /// <summary>
        /// Clearing the columns first drops the link columns and any columns generated for the
        /// previous report before the new result is bound.
        /// </summary>
        private void loadReport()
        {
            this.dgvData.Columns.Clear();
            this.dgvData.DataSource = null;

            string sConnectionstring = string.Empty;
            string sStatement = string.Empty;
            string spath = string.Empty;

            // Looks up the statement for the current key; if it comes back empty the grid stays
            // cleared and nothing else happens.
            BLL.Zugriff.Berichte.GetStatement(this._Schluessel.ToString(), out sStatement, out spath);

            if (!string.IsNullOrEmpty(sStatement))
            {
                Dictionary<string, SqlDbType> dicParameter = null;
                // dicParameter is null here, so GetData shows no parameter dialog and runs the
                // statement without parameters; the empty connection string is not read by
                // GetData.
                DataTable dt = this.GetData(sConnectionstring, sStatement, dicParameter);

                if (dt != null)
                {
                    this.FillDataGrid(dt);
                }
                else
                {
                    // GetData returns null when the connection test fails, the query throws or the
                    // parameter dialog is cancelled, and all three cases end in this message.
                    MessageBox.Show("Der gewünschte Bericht konnte nicht ausgeführt werden.\nEvtl. wurden nicht alle Parameter ordnungsgemäß gefüllt, oder es sind Fehler in der Abfrage enthalten.");
                }

                // Only reached when a statement exists; DoEvents lets the hidden wait form
                // disappear from the screen before the method returns.
                Global.frmWait.Hide();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Asks for parameter values through ParameterEingeben only when dicParameter holds
        /// entries, and returns null if that dialog is not confirmed with OK.
        /// </summary>
        private DataTable GetData(string sConnectionstring, string sStatement,
            Dictionary<string, SqlDbType> dicParameter)
        {
            Dictionary<string, object> dicParameterValues = new Dictionary<string, object>();

            if (dicParameter != null && !dicParameter.Count.Equals(0))
            {
                ParameterEingeben pe = new ParameterEingeben(dicParameter, string.Empty, new Hashtable());

                if (pe.ShowDialog() == DialogResult.OK)
                {
                    dicParameterValues = pe.dicParameterValues;
                }
                else
                {
                    return null;
                }
            }


            // Runs the statement only after a successful connection test on Global.BerichteDB;
            // otherwise it returns null without touching the database.
            if (Global.BerichteDB.TestConnection())
            {
                try
                {
                    ZenraVo.DAL.DataAccessParameterCollection param = new ZenraVo.DAL.DataAccessParameterCollection();
                    if (dicParameter != null)
                    {
                        foreach (string key in dicParameter.Keys)
                        {
                            string name = key;
                            SqlDbType type = dicParameter[key];

                            // Parameters with no entered value are left out of the collection
                            // instead of being passed as null.
                            if (dicParameterValues.ContainsKey(name))
                            {
                                object pValue = dicParameterValues[name];
                                param.Add(name, pValue, type);
                            }
                        }
                    }

                    DataTable dt = Global.BerichteDB.getDataTable(sStatement, param);
                    DataTable dtnew = null;
                    if (dt != null)
                    {
                        // Works on a copy so columns can be removed while iterating the original
                        // table's column list.
                        dtnew = dt.Copy();
                        // i is the position of the current column in dtnew; it only moves on when
                        // a column is kept. With columns Name, Photo (byte[]) and Nr, Name keeps i
                        // at 0 then 1, Photo is removed at 1, and Nr is then found at 1.
                        int i = 0;
                        foreach (DataColumn col in dt.Columns)
                        {
                            if (col.DataType == typeof(Byte[]))
                            {
                                dtnew.Columns.RemoveAt(i);
                            }
                            else if (col.DataType == typeof(System.Drawing.Image))
                            {
                                dtnew.Columns.RemoveAt(i);
                            }
                            else
                            {
                                i++;
                            }
                        }
                    }

                    return dtnew;
                }
                catch (Exception)
                {
                    // Any failure in the query or column cleanup is turned into null, so
                    // loadReport shows its message instead of an exception.
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Remembers the first visible row and the selected row before rebinding, so a timer reload
        /// does not jump the user back to the top.
        /// </summary>
        private void FillDataGrid(DataTable dt)
        {
            int currVScroll = this.dgvData.FirstDisplayedScrollingRowIndex;
            int currRow = 0;

            // With no selection currRow stays 0, so after the rebind the first row is selected if
            // one exists.
            if (dgvData.SelectedRows.Count > 0) currRow = dgvData.SelectedRows[0].Index;

            // The link columns are added before binding, while the grid has no columns, so they
            // come first and the generated data columns follow them.
            if (dt.Columns.Contains("Inventarnummer"))
            {
                this.ExtendInventarnummerLinkColumn();
            }

            if (dt.Columns.Contains("Personalnummer"))
            {
                this.ExtendPersonalnummerLinkColumn();
            }

            // Binding the new table makes the grid generate one column for each data column
            // alongside the link columns added above.
            dgvData.DataSource = dt;
            dgvData.AutoGenerateColumns = true;
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.MultiSelect = false;
            dgvData.AlternatingRowsDefaultCellStyle.BackColor = ZenraVo.BLL.Global.AlternateRowColorWidget;
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvData.AllowUserToOrderColumns = true;
            dgvData.AllowUserToResizeColumns = true;
            dgvData.AllowUserToResizeRows = false;
            dgvData.RowHeadersVisible = false;
            dgvData.DefaultCellStyle.NullValue = "";
            dgvData.AutoResizeColumns();
            dgvData.ScrollBars = ScrollBars.Both;
            this.dgvData.AllowUserToResizeColumns = true;

            // Sizes every column to its content once, then fixes each width and switches its
            // AutoSizeMode to None, so the widths stay as measured while the user can still drag
            // them.
            dgvData.AutoResizeColumns();
            for (int i = 0; i <= dgvData.Columns.Count - 1; i++)
            {
                int colw = dgvData.Columns[i].Width;
                dgvData.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvData.Columns[i].Width = colw;
            }

            // The link columns are pinned to 60 pixels after the loop so they do not keep a width
            // measured from their icons.
            if (dt.Columns.Contains("Inventarnummer"))
            {
                dgvData.Columns["InventarLink"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvData.Columns["InventarLink"].Width = 60;
            }

            if (dt.Columns.Contains("Personalnummer"))
            {
                dgvData.Columns["PersonalLink"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvData.Columns["PersonalLink"].Width = 60;
            }


            // FirstDisplayedScrollingRowIndex is -1 when the grid had no rows, and the new result
            // may be shorter, so the old value is only restored when it still points at a row.
            if (((currVScroll >= 0) && (dgvData.Rows.Count - 1 >= currVScroll)))
                dgvData.FirstDisplayedScrollingRowIndex = currVScroll;
            // Restores the previous selection only when that row index still exists in the new
            // result.
            if (!(dgvData.Rows.Count - 1 < currRow))
                dgvData.Rows[currRow].Selected = true;
        }

        /// <summary>
        /// Adds the image column only once, so a repeated call while the column exists does
        /// nothing.
        /// </summary>
        private void ExtendInventarnummerLinkColumn()
        {
            if (!this.dgvData.Columns.Contains("InventarLink"))
            {
                DataGridViewImageColumn ic = new DataGridViewImageColumn();
                ic.Name = "InventarLink";
                ic.HeaderText = "Öffnen";
                ic.Width = 60;
                dgvData.Columns.Add(ic);
            }
        }

        private void ExtendPersonalnummerLinkColumn()
        {
            if (!this.dgvData.Columns.Contains("PersonalLink"))
            {
                DataGridViewImageColumn ic = new DataGridViewImageColumn();
                ic.Name = "PersonalLink";
                ic.HeaderText = "Öffnen";
                ic.Width = 60;
                dgvData.Columns.Add(ic);
            }
        }

        #endregion

        #region wdgReports

        /// <summary>
        /// When the base control already holds a saved report key, setting SelectedValue changes
        /// the selection and so fires tscbReports_SelectedIndexChanged, which runs that report.
        /// </summary>
        private void wdgReports_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.Parameters))
            {
                this._Schluessel = this.Parameters;
                this.tscbReports.ComboBox.SelectedValue = this._Schluessel;
            }
        }

        #endregion

        #region dgvData
        /// <summary>
        /// Supplies the icon for each link column per row; a cell shows the real icon only when the
        /// matching number cell is not DBNull, and the trans16 image otherwise.
        /// </summary>
        private void dgvData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewCell dc = this.dgvData.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (this.dgvData.Columns[e.ColumnIndex].Name == "InventarLink")
            {
                if (this.dgvData.Columns.Contains("Inventarnummer"))
                {
                    if (this.dgvData.Rows[e.RowIndex].Cells["Inventarnummer"].Value != DBNull.Value)
                    {
                        e.Value = NorveLix.Properties.Resources.inventar_03_16;
                    }
                    else
                    {
                        e.Value = NorveLix.Properties.Resources.trans16;
                    }
                }
                else
                {
                    e.Value = NorveLix.Properties.Resources.trans16;
                }
            }

            if (this.dgvData.Columns[e.ColumnIndex].Name == "PersonalLink")
            {
                if (this.dgvData.Columns.Contains("Personalnummer"))
                {
                    if (this.dgvData.Rows[e.RowIndex].Cells["Personalnummer"].Value != DBNull.Value)
                    {
                        // Besides the displayed image, this writes a text value into the
                        // PersonalLink cell itself, "öffnen" when a personnel number is present
                        // and an empty string when not.
                        this.dgvData.Rows[e.RowIndex].Cells["PersonalLink"].Value = "öffnen";
                        e.Value = NorveLix.Properties.Resources.personal_03_16;
                    }
                    else
                    {
                        this.dgvData.Rows[e.RowIndex].Cells["PersonalLink"].Value = "";
                        e.Value = NorveLix.Properties.Resources.trans16;
                    }
                }
                else
                {
                    this.dgvData.Rows[e.RowIndex].Cells["PersonalLink"].Value = "";
                    e.Value = NorveLix.Properties.Resources.trans16;
                }
            }

        }

        /// <summary>
        /// Opens the inventory or personnel detail that belongs to the clicked link cell, resolving
        /// the number shown in the row to a database ID first.
        /// </summary>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;


            if (this.dgvData.Columns[e.ColumnIndex].Name == "InventarLink")
            {
                // A DBNull cell turns into an empty string through ToString, so rows without a
                // number do nothing on click.
                if (!string.IsNullOrEmpty(this.dgvData.Rows[e.RowIndex].Cells["Inventarnummer"].Value.ToString()))
                {
                    string inum = this.dgvData.Rows[e.RowIndex].Cells["Inventarnummer"].Value.ToString();
                    ZenraVo.DAL.DataAccessParameterCollection param = new ZenraVo.DAL.DataAccessParameterCollection();
                    param.Add("@Inventarnummer", inum, SqlDbType.NVarChar);
                    // The number is passed as a parameter; only the first matching ID is used, and
                    // a missing or non-positive ID ends the click without feedback.
                    DataTable dt = Global.DAL.getDataTable("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @Inventarnummer", param);

                    if (dt.Rows.Count > 0)
                    {
                        int invID = 0;
                        int.TryParse(dt.Rows[0]["ID"].ToString(), out invID);
                        if (invID > 0)
                        {
                            // ID für neue Inventardetails übergeben
                            InventarDB invDB = new InventarDB(Global.DAL, Global.UserRights);
                            Inventar inv = invDB.getInventar(invID);
                            bool isAllowed = true;
                            
                            // keine Berechtigung zum öffnen des Inventars
                            isAllowed = Global.UserRights.hasInventarRight(inv);
                            
                            // keine Objektberechtigung auf Standort
                            // Objektberechtigung auf Container am höchsten Standort
                            if (isAllowed)
                            {
                                // Access is granted if any one location passes: an "open" right on
                                // it, or the location being a container or under a parent
                                // container; the first such location ends the loop.
                                List<InventarStandort> invStandorte = invDB.getStandorteByInventar(inv.ID);
                                
                                foreach (InventarStandort invStandort in invStandorte)
                                {
                                    isAllowed = false;
                                    if (Global.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", invStandort.StandortID.ToString())
                                        || Global.Standorte[invStandort.StandortID].IstContainer
                                        || Global.Standorte[invStandort.StandortID].IsParentContainer())
                                    {
                                        isAllowed = true;
                                        break;
                                    }
                                }
                            }


                            if (isAllowed)
                            {
                                Global.Host.newInventarDetails(invID);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Sie haben leider keine Berechtigung dieses Inventar zu öffnen!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                        }
                    }

                }
            }

            if (this.dgvData.Columns[e.ColumnIndex].Name == "PersonalLink")
            {
                if (!string.IsNullOrEmpty(this.dgvData.Rows[e.RowIndex].Cells["Personalnummer"].Value.ToString()))
                {
                    string pnum = this.dgvData.Rows[e.RowIndex].Cells["Personalnummer"].Value.ToString();
                    ZenraVo.DAL.DataAccessParameterCollection param = new ZenraVo.DAL.DataAccessParameterCollection();
                    param.Add("@Personalnummer", pnum, SqlDbType.NVarChar);
                    DataTable dt = Global.DAL.getDataTable("SELECT ID FROM TBL_PERSONAL WHERE Personalnummer = @Personalnummer", param);

                    if (dt.Rows.Count > 0)
                    {
                        int pID = 0;
                        int.TryParse(dt.Rows[0]["ID"].ToString(), out pID);
                        if (pID > 0)
                        {
                            // The personnel detail is opened through the IPersonal service from
                            // the host; if no such service is registered the click is silently
                            // ignored.
                            IPersonal personalWidget = (IPersonal)Global.Host.ServiceContainer.GetService(typeof(IPersonal));
                            if (personalWidget != null)
                            {
                                personalWidget.NeuesPersonalDetail(pID);
                            }
                        }
                    }
                }
            }

        }

        #endregion

        #region tsbtnExport
        /// <summary>
        /// Copies the bound result table into a new workbook with one sheet named "Export", adds
        /// column auto-fit and an auto filter, then opens the saved file.
        /// </summary>
        private void tsbtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                Global.frmWait.Show();
                Application.DoEvents();

                // Exports the table behind the grid, so user sorting or column moves in the grid
                // are not carried over.
                DataTable dt = (DataTable)this.dgvData.DataSource;
                IWorkbookSet workbookSet = Factory.GetWorkbookSet();
                IWorkbook workbook = workbookSet.Workbooks.Add();
                IWorksheet workSheet = workbook.Worksheets[0];
                workSheet.Name = "Export";

                IRange range = workSheet.Cells["A1"];
                range.CopyFromDataTable(dt, SpreadsheetGear.Data.SetDataFlags.None);
                workSheet.UsedRange.Columns.AutoFit();
                workSheet.UsedRange.AutoFilter();
                // The first condition colours row 1, the header row written by CopyFromDataTable;
                // the second colours every even row, so data rows alternate starting with the
                // first data row on row 2.
                IFormatCondition fc = workSheet.UsedRange.FormatConditions.Add(FormatConditionType.Expression, FormatConditionOperator.Equal, "=ROW()=1", null);
                // Hintergrundfarbe
                fc.Interior.Color = System.Drawing.Color.FromArgb(184, 204, 228);

                IFormatCondition fc1 = workSheet.UsedRange.FormatConditions.Add(FormatConditionType.Expression, FormatConditionOperator.Between, "=MOD(ROW(),2)=0", null);
                // Hintergrundfarbe
                fc1.Interior.Color = System.Drawing.Color.FromArgb(203, 212, 212);

                string path = Path.GetTempPath();
                // GetTempFileName creates an empty .tmp file and returns its full path in the temp
                // folder; since that path is rooted, Path.Combine below returns it unchanged with
                // the .xlsx ending.
                string fileName = Path.GetTempFileName();
                fileName = fileName.Replace(".tmp", ".xlsx");
                string fulltemppath = Path.Combine(path, fileName);
                workbook.SaveAs(fulltemppath, FileFormat.OpenXMLWorkbook);

                Global.frmWait.Hide();
                Application.DoEvents();

                // Starts the saved workbook through the operating system, so it opens in whatever
                // program is registered for .xlsx files.
                Process.Start(fulltemppath);

            }
            catch (Exception ex)
            {
                // Hides the wait form before passing the exception on, so a failed export does not
                // leave it on screen.
                Global.frmWait.Hide();
                Application.DoEvents();
                throw ex;
            }
        }

        #endregion

        #endregion

    }
}
