/*
 * Shows work reports in a widget grid and keeps them current. The period combo box drives the
 * flow: its SelectedIndexChanged handler stores the index in base.Parameters and calls loadData,
 * which fetches the reports the user's rights allow, narrows them by DurchzufuehrenDatum and
 * passes the table to FillDataGrid for column setup and for restoring scroll and selection. A
 * System.Timers.Timer repeats loadData every Intervall seconds by marshalling onto the UI thread.
 * CellFormatting paints the image columns, CellContentClick checks rights before opening inventory
 * or report details, and the export button writes the bound table to a temporary workbook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ZenraVo;
using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.CTR;

using TalviTec.Controls;
using WeifenLuo.WinFormsUI.Docking;
using System.Timers;

namespace TalviTec.Widgets
{
    public partial class wdgArbeitsberichte : WidgetControl
    {
        /// <summary>
        /// Key/value settings (columns Schluessel and Wert) read once in the constructor, so a
        /// changed setting only takes effect in a new widget instance; FillDataGrid reads a flag
        /// from it.
        /// </summary>
        DataTable dtArbeitsberichteAllgemeinKonfig;

        /// <summary>
        /// Its Elapsed event is raised on a thread-pool thread, not the UI thread, which is why
        /// OnTimedEvent marshals before touching the grid.
        /// </summary>
        System.Timers.Timer aTimer = new System.Timers.Timer();
        /// <summary>
        /// Holds the selected period index as a string, the same value that is written to and read
        /// from base.Parameters.
        /// </summary>
        string _Schluessel = "";

        public wdgArbeitsberichte()
        {
            InitializeComponent();

            tsbtnKonfiguration.Visible = false;

            // Loaded before SelectedIndex is set below, because setting the index runs loadData
            // and FillDataGrid, which read this table.
            dtArbeitsberichteAllgemeinKonfig = GlobalData.DBArbeitsberichte.getArbeitsberichteAllgemeinKonfig();

            // DoubleBuffered is protected on Control, so it can only be switched on from outside
            // through reflection; it reduces flicker when the grid is rebound on every timer tick.
            typeof(DataGridView).InvokeMember("DoubleBuffered",
               System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty,
                null, dgvData, new object[] { true });

            // Changing the index from -1 to 0 raises SelectedIndexChanged (wired in
            // InitializeComponent), so the first load happens here and base.Parameters becomes
            // "0".
            tscbZeitraum.SelectedIndex = 0;

            this.Intervall = 60;
            this.Logo = global::TalviTec.Properties.Resources.Arbeitsberichte_03;
            
            // Intervall is in seconds and the timer wants milliseconds: 60 becomes 60000, so a
            // refresh runs once a minute.
            aTimer.Interval = Intervall * 1000;
            aTimer.Enabled = true;
            // The handler is attached after Enabled is set; this is still in time, because the
            // first tick comes only after one full interval.
            aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);

            // Lets the host change the refresh period at run time without recreating the widget.
            IntervallChanged += new IntervallChangedEventHandler(wdgArbeitsberichte_IntervallChanged);
        }

        /// <summary>
        /// Disabling and re-enabling the timer restarts its countdown, so the new period counts
        /// from now; for example, an Intervall of 90 gives 90000 ms until the next tick.
        /// </summary>
        void wdgArbeitsberichte_IntervallChanged(object sender, EventArgs e) {
            aTimer.Enabled = false;
            aTimer.Interval = (int)this.Intervall * 1000;
            aTimer.Enabled = true;
        }

        /// <summary>
        /// When InvokeRequired is false, nothing happens: that covers a call already on the UI
        /// thread and a control that has no window handle yet, so ticks before the widget is shown
        /// are dropped.
        /// </summary>
        private void OnTimedEvent(System.Object source, System.Timers.ElapsedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues loadData on the UI thread without blocking the timer thread,
                // so a slow load does not hold up the timer.
                this.BeginInvoke(new MethodInvoker(loadData));
            }
        }

        /// <summary>
        /// Builds the grid contents for the selected period. The indexes map to: 0, 1 and 2,
        /// everything due up to 7, 14 or 30 days from now; 3 and 4, Monday to Sunday of this or
        /// next week; 5, a separate query with no date filter. Every query is limited to the
        /// departments, cost centres, goods groups and locations the current user is entitled to.
        /// </summary>
        private void loadData()
        {
            DataTable dtArbeitsberichte = null;
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            // Standortberechtigungen beachten.
            StandortDictionary dicStandortBerechtigt = GlobalData.Host.Standorte.get_Values_Berechtigt(GlobalData.Host.UserRights);
            // Each of these collections is reduced to the entries permitted by
            // GlobalData.Host.UserRights before it is passed to the query.
            AbteilungCollection dicAbteilungenBerechtigt = GlobalData.Host.Abteilungen.ValuesBerechtigt(GlobalData.Host.UserRights);
            WarengruppeDictionary dicWarengruppenBerechtigt = GlobalData.Host.Warengruppen.ValuesBerechtigt(GlobalData.Host.UserRights);
            KostenstelleDictionary dicKostenstellenBerechtigt = GlobalData.Host.Kostenstellen.ValuesBerechtigt(GlobalData.Host.UserRights);

            // Only one pair is used per run. BisDatum alone means an open-ended "up to" filter,
            // while AbDatum together with BisDatumWoche means a closed week range.
            DateTime? AbDatum;
            DateTime? BisDatum;
            DateTime? BisDatumWoche;
            string sFilter = "";

            AbDatum = null;
            BisDatum = null;
            BisDatumWoche = null;

            if (tscbZeitraum.SelectedIndex == 0)
            {
                BisDatum = DateTime.Now.AddDays(7D);
            }

            if (tscbZeitraum.SelectedIndex == 1)
            {
                BisDatum = DateTime.Now.AddDays(14D);
            }

            if (tscbZeitraum.SelectedIndex == 2)
            {
                BisDatum = DateTime.Now.AddDays(30D);
            }

            if (tscbZeitraum.SelectedIndex == 3)
            {
                // If today is a Wednesday, GetFirstDayOfWeek steps back two days to Monday and
                // GetLastDayOfWeek steps forward four days to Sunday, both at midnight.
                AbDatum = GetFirstDayOfWeek(DateTime.Now);
                BisDatumWoche = GetLastDayOfWeek(DateTime.Now);                
            }

            if (tscbZeitraum.SelectedIndex == 4)
            {
                // Adding seven days first lands in the following week, so the same helpers return
                // next week's Monday and Sunday.
                AbDatum = GetFirstDayOfWeek(DateTime.Now.AddDays(7));
                BisDatumWoche = GetLastDayOfWeek(DateTime.Now.AddDays(7));
            }

            DataSet ds = new DataSet();

            if (tscbZeitraum.SelectedIndex == 5)
            {
                // Index 5 passes false and an extra trailing true where the other periods pass
                // true, and its result is used unfiltered below.
                ds = GlobalData.DBArbeitsberichte.getArbeitsberichteDS("", null, null, dicAbteilungenBerechtigt, dicKostenstellenBerechtigt, (Personal)null, (Standort)null, dicWarengruppenBerechtigt, GlobalData.Buchungsarten, dicStandortBerechtigt, false, false, (int)150, 1, true);
            }
            else 
            {
                ds = GlobalData.DBArbeitsberichte.getArbeitsberichteDS("", null, null, dicAbteilungenBerechtigt, dicKostenstellenBerechtigt, (Personal)null, (Standort)null, dicWarengruppenBerechtigt, GlobalData.Buchungsarten, dicStandortBerechtigt, true, false, (int)150, 1);
            }
            

            // If the DataSet holds no tables, dtArbeitsberichte stays null and the grid keeps
            // showing the previous data.
            if (ds.Tables.Count > 0)
            {
                if (tscbZeitraum.SelectedIndex == 5)
                {
                    dtArbeitsberichte = ds.Tables["T_ARBEITSBERICHTE"];
                }
                else {
                    dtArbeitsberichte = ds.Tables["T_ARBEITSBERICHTE"];
                    // Clone copies only the schema, so dt starts empty with the same columns and
                    // rows can be imported into it.
                    DataTable dt = dtArbeitsberichte.Clone();

                    DataRow[] foundRows;
                    if (BisDatum.HasValue)
                    {
                        DateTime dtBisDatum = Convert.ToDateTime(BisDatum.Value.Date);
                        // The up-to filter also keeps rows whose DurchzufuehrenDatum is empty,
                        // while the week filter below drops them. Only the date part is used, so
                        // any time of day from DateTime.Now is discarded.
                        sFilter = "DurchzufuehrenDatum <= '" + dtBisDatum.ToShortDateString() + "' OR DurchzufuehrenDatum IS NULL";
                    }
                    else if ((AbDatum.HasValue) && (BisDatumWoche.HasValue))
                    {
                        DateTime dtAbDatum = Convert.ToDateTime(AbDatum.Value.Date);
                        DateTime dtBisDatum = Convert.ToDateTime(BisDatumWoche.Value.Date);

                        sFilter = "DurchzufuehrenDatum >= '" + dtAbDatum.ToShortDateString() + "' AND DurchzufuehrenDatum <= '" + dtBisDatum.ToShortDateString() + "'";
                    }
                    // If neither branch set sFilter (SelectedIndex -1), Select("") returns every
                    // row.
                    foundRows = dtArbeitsberichte.Select(sFilter);
                    if (foundRows.Length > 0)
                    {
                        foreach (DataRow foundRow in foundRows)
                        {
                            dt.ImportRow(foundRow);
                        }
                        // Both branches assign the clone. When nothing matches, the grid is bound
                        // to an empty table that still has all its columns, so the layout in
                        // FillDataGrid still applies.
                        dtArbeitsberichte = dt;
                    }
                    else {
                        dtArbeitsberichte = dt;
                    }
                }
                
            }

            // Null only when the DataSet had no tables; FillDataGrid is then skipped entirely.
            if (dtArbeitsberichte != null)
            {
                FillDataGrid(dtArbeitsberichte);
            }
        }


        /// <summary>
        /// Rebinds the grid to dt while keeping the user's place. The scroll position and the
        /// selected row are read before DataSource changes, extra image columns are added only
        /// once, columns are hidden, widths are computed and then frozen, and finally the saved
        /// position is restored if it still fits.
        /// </summary>
        private void FillDataGrid(DataTable dt)
        {
            // This returns -1 when no row is shown; that value is skipped when the position is
            // restored below.
            int intFirstScrollingRowIndex = dgvData.FirstDisplayedScrollingRowIndex;
            int intCurrentRowIndex = 0;

            if (dgvData.SelectedRows.Count > 0)
                intCurrentRowIndex = dgvData.SelectedRows[0].Index;

            // Neue Spalte für den Öffnen-Link
            if (dt.Columns.Contains("Inventarnummer"))
            {
                // The image columns are unbound and added before DataSource is set. Because each
                // Extend method checks Contains first, they are created on the first load and
                // persist through every later rebind.
                ExtendInventarnummerLinkColumn();
            }
            if (dt.Columns.Contains("BuchungsID"))
            {
                ExtendBuchungLinkColumn();
            }

            // The billing image column appears only when the data has KostenpflichtBestaetigt and
            // the configuration key AB_FUNKTION_KOSTENPFLICHTBESTAETIGEN evaluates to true; a
            // missing or unreadable key counts as false.
            if (dt.Columns.Contains("KostenpflichtBestaetigt") && GetBoolWertFromDataTable(dtArbeitsberichteAllgemeinKonfig, "AB_FUNKTION_KOSTENPFLICHTBESTAETIGEN"))
            {
                ExtendKostenpflichtBestaetigtImageColumn();
            }

            dgvData.DataSource = dt;
            dgvData.AutoGenerateColumns = true;

            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.MultiSelect = false;

            // Gives alternating rows the shared widget colour so that long lists are easier to
            // read.
            dgvData.AlternatingRowsDefaultCellStyle.BackColor = Global.AlternateRowColorWidget;

            //Spalten AutoResize !AFTER! Spaltenweite (neu berechnet)
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            // The Contains checks let the same code serve both result shapes. For index 5 and the
            // date periods, only columns present in the returned table are touched.
            if (dgvData.Columns.Contains("BuchungsID")) dgvData.Columns["BuchungsID"].Visible = false;
            if (dgvData.Columns.Contains("InventarID")) dgvData.Columns["InventarID"].Visible = false;
            if (dgvData.Columns.Contains("BuchungsartID")) dgvData.Columns["BuchungsartID"].Visible = false;
            if (dgvData.Columns.Contains("ErstelltVon")) dgvData.Columns["ErstelltVon"].Visible = false;
            if (dgvData.Columns.Contains("ErstelltDatum")) dgvData.Columns["ErstelltDatum"].Visible = false;
            if (dgvData.Columns.Contains("GemeldetVon")) dgvData.Columns["GemeldetVon"].Visible = true;
            if (dgvData.Columns.Contains("GemeldetDatum")) dgvData.Columns["GemeldetDatum"].Visible = true;
            if (dgvData.Columns.Contains("DurchzufuehrenVon")) dgvData.Columns["DurchzufuehrenVon"].Visible = true;
            if (dgvData.Columns.Contains("DurchzufuehrenDatum")) dgvData.Columns["DurchzufuehrenDatum"].Visible = true;
            if (dgvData.Columns.Contains("DurchgefuehrtVon")) dgvData.Columns["DurchgefuehrtVon"].Visible = false;
            if (dgvData.Columns.Contains("DurchgefuehrtDatum")) dgvData.Columns["DurchgefuehrtDatum"].Visible = false;
            if (dgvData.Columns.Contains("AbgenommenVon")) dgvData.Columns["AbgenommenVon"].Visible = false;
            if (dgvData.Columns.Contains("AbgenommenDatum")) dgvData.Columns["AbgenommenDatum"].Visible = false;
            if (dgvData.Columns.Contains("AbgeschlossenVon")) dgvData.Columns["AbgeschlossenVon"].Visible = false;
            if (dgvData.Columns.Contains("AbgeschlossenDatum")) dgvData.Columns["AbgeschlossenDatum"].Visible = false;
            if (dgvData.Columns.Contains("Art")) dgvData.Columns["Art"].Visible = false;
            if (dgvData.Columns.Contains("Buchungsnummer")) dgvData.Columns["Buchungsnummer"].Visible = false;
            if (dgvData.Columns.Contains("Firma")) dgvData.Columns["Firma"].Visible = false;
            if (dgvData.Columns.Contains("Status")) dgvData.Columns["Status"].Visible = false;
            if (dgvData.Columns.Contains("Gesamtkosten")) dgvData.Columns["Gesamtkosten"].Visible = false;
            if (dgvData.Columns.Contains("SummePreis")) dgvData.Columns["SummePreis"].Visible = false;
            if (dgvData.Columns.Contains("Buchungsnummer")) dgvData.Columns["Buchungsnummer"].Visible = false;
            if (dgvData.Columns.Contains("Materialkosten")) dgvData.Columns["Materialkosten"].Visible = false;
            if (dgvData.Columns.Contains("Personalkosten")) dgvData.Columns["Personalkosten"].Visible = false;
            if (dgvData.Columns.Contains("DurchzufuehrenVonID")) dgvData.Columns["DurchzufuehrenVonID"].Visible = false;

            // Hidden, yet CellFormatting still reads Abrechenbar from the row, so the column must
            // remain bound even though it is not shown.
            if (dgvData.Columns.Contains("KostenpflichtBestaetigt")) dgvData.Columns["KostenpflichtBestaetigt"].Visible = false;
            if (dgvData.Columns.Contains("Abrechenbar")) dgvData.Columns["Abrechenbar"].Visible = false;

            dgvData.AllowUserToOrderColumns = true;
            dgvData.AllowUserToResizeColumns = true;
            dgvData.AllowUserToResizeRows = false;
            dgvData.RowHeadersVisible = false;

            // DBNull cells show as blank text instead of the grid's default null display.
            dgvData.DefaultCellStyle.NullValue = "";
            dgvData.AutoResizeColumns();

            // Enable horizontal and vertical scrollbars
            dgvData.ScrollBars = ScrollBars.Both;

            dgvData.AllowUserToResizeColumns = true;

            // This call resizes all the columns in the visible portion of the DataGridView according to the Columns AutoSizeMode property.
            dgvData.AutoResizeColumns();

            // Loop through all columns and set the sizing mode to none, and set it's width to the width which was just calculated.
            // Eg: This will have all columns in the visible portion of the DataGridView resized so their widths' equal the show all cells mode.
            for (int iIndex = 0; iIndex <= dgvData.Columns.Count - 1; iIndex++)
            {
                // AllCells sizing recomputes widths on every change. Copying the computed width
                // and switching to None fixes each column at its content width, so the user can
                // then drag it wider or narrower.
                int iColumnWidth = dgvData.Columns[iIndex].Width;

                dgvData.Columns[iIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvData.Columns[iIndex].Width = iColumnWidth;
            }

            // Fixed width for the link column
            if (dt.Columns.Contains("Inventarnummer"))
            {
                // Without this, the link column would take whatever width AllCells gave it in the
                // loop above; here it is pinned at 60 pixels.
                dgvData.Columns["InventarLink"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvData.Columns["InventarLink"].Width = 60;
            }

            // Fixed width for the link column
            if (dt.Columns.Contains("BuchungsID"))
            {
                dgvData.Columns["BuchungLink"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvData.Columns["BuchungLink"].Width = 60;
            }

            // Restore the scroll position only if the row still exists. If the view started at row
            // 12 and the reload returns 10 rows, Rows.Count - 1 is 9, so the grid scrolls from the
            // top instead.
            if (intFirstScrollingRowIndex >= 0)
            {
                if (!(dgvData.Rows.Count - 1 < intFirstScrollingRowIndex))
                    dgvData.FirstDisplayedScrollingRowIndex = intFirstScrollingRowIndex;
            }

            // intCurrentRowIndex defaults to 0, so after a reload with no prior selection the
            // first row is selected; if the new table is empty, nothing is selected.
            if (!(dgvData.Rows.Count - 1 < intCurrentRowIndex))
                dgvData.Rows[intCurrentRowIndex].Selected = true;
        }

        /// <summary>
        /// Adds the column that shows an open icon for rows with a BuchungsID; CellFormatting
        /// supplies the image and CellContentClick handles the click.
        /// </summary>
        private void ExtendBuchungLinkColumn()
        {
            if (!dgvData.Columns.Contains("BuchungLink"))
            {                
                DataGridViewImageColumn imgCol = new DataGridViewImageColumn();
                imgCol.Name = "BuchungLink";
                imgCol.HeaderText = "Öffnen";
                imgCol.Width = 60;

                dgvData.Columns.Add(imgCol);
            }
        }


        /// <summary>
        /// Same pattern as ExtendBuchungLinkColumn, but for rows that have an Inventarnummer.
        /// </summary>
        private void ExtendInventarnummerLinkColumn()
        {
            if (!dgvData.Columns.Contains("InventarLink"))
            {
                DataGridViewImageColumn imgCol = new DataGridViewImageColumn();
                imgCol.Name = "InventarLink";
                imgCol.HeaderText = "Öffnen";
                imgCol.Width = 60;

                dgvData.Columns.Add(imgCol);
            }
        }

        /// <summary>
        /// Adds the column where CellFormatting shows a tick for rows whose Abrechenbar value
        /// parses as true.
        /// </summary>
        private void ExtendKostenpflichtBestaetigtImageColumn()
        {
            if (!dgvData.Columns.Contains("AbrechenbarImage"))
            {
                DataGridViewImageColumn imgCol = new DataGridViewImageColumn();
                imgCol.Name = "AbrechenbarImage";
                imgCol.HeaderText = "Abrechenbar";
                imgCol.Width = 50;

                dgvData.Columns.Add(imgCol);
            }
        }


        /// <summary>
        /// Restores the period saved in base.Parameters. Text that is not a number leaves
        /// intSelectedIndex at 0, and a number outside 0 to 5 makes the SelectedIndex setter throw
        /// ArgumentOutOfRangeException. When the restored index differs from the current one,
        /// SelectedIndexChanged runs loadData again.
        /// </summary>
        private void wdgReports_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(base.Parameters))
            {
                _Schluessel = base.Parameters;

                int intSelectedIndex = 0;
                int.TryParse(_Schluessel, out intSelectedIndex);
                tscbZeitraum.ComboBox.SelectedIndex = intSelectedIndex;
            }
        }

        /// <summary>
        /// Fills the unbound image columns row by row during painting, so no images are stored in
        /// the data. A transparent 16-pixel image stands in for "no icon", which keeps the image
        /// cell from showing its default placeholder.
        /// </summary>
        private void dgvData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells (row or column -1) are not formatted.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            // Init
            DataGridViewCell dgvCell = dgvData.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (dgvData.Columns[e.ColumnIndex].Name == "BuchungLink")
            {
                if (dgvData.Rows[e.RowIndex].Cells["BuchungsID"].Value != System.DBNull.Value)
                {
                    e.Value = Properties.Resources.Arbeitsberichte_03_16;
                }                    
                else
                {
                    e.Value = Properties.Resources.trans16;
                }
            }

            if (dgvData.Columns[e.ColumnIndex].Name == "InventarLink")
            {                
                if (dgvData.Rows[e.RowIndex].Cells["Inventarnummer"].Value != System.DBNull.Value)
                {
                    e.Value = Properties.Resources.inventar_03_16;
                }
                else
                {
                    e.Value = Properties.Resources.trans16;
                }
            }

            if (dgvData.Columns[e.ColumnIndex].Name == "AbrechenbarImage")
            {
                Boolean bAbrechenbar = false;

                if (dgvData.Rows[e.RowIndex].Cells["Abrechenbar"].Value != System.DBNull.Value)
                {
                    // The value is compared through its text: a bool column yields "True" or
                    // "False" and parses, while text such as "1" fails TryParse and shows the
                    // blank image.
                    if (Boolean.TryParse(dgvData.Rows[e.RowIndex].Cells["Abrechenbar"].Value.ToString(), out bAbrechenbar)) 
                    {
                        if (bAbrechenbar)
                            e.Value = Properties.Resources.OK;
                        else
                            e.Value = Properties.Resources.trans16;
                    }
                    else
                    {
                        e.Value = Properties.Resources.trans16;
                    }
                }
                else
                {
                    e.Value = Properties.Resources.trans16;
                }
            }
        }

        /// <summary>
        /// Handles clicks on the two link columns. Both paths resolve the row's Inventarnummer to
        /// an inventory ID and run the same rights check before opening anything; every other
        /// column is ignored.
        /// </summary>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            // InventarLink
            if (dgvData.Columns[e.ColumnIndex].Name == "InventarLink")
            {
                // DBNull.ToString() returns an empty string, so rows without an Inventarnummer
                // drop out here without a lookup.
                if (!string.IsNullOrEmpty(dgvData.Rows[e.RowIndex].Cells["Inventarnummer"].Value.ToString()))
                {
                    string strInventarnummer = dgvData.Rows[e.RowIndex].Cells["Inventarnummer"].Value.ToString();
                    DataAccessParameterCollection parameters = new DataAccessParameterCollection();

                    // Single quotes in the number are doubled so that the value stays inside the
                    // SQL string literal; for example, A'7 becomes A''7.
                    DataTable dtInventar = GlobalData.Host.DAL.getDataTable("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = '" + strInventarnummer.Replace("'", "''") + "'", parameters);

                    if (dtInventar.Rows.Count > 0)
                    {
                        int intInventarID = 0;

                        // Only the first matching row is used. An ID that does not parse stays at
                        // 0 and stops the open at the next check.
                        int.TryParse(dtInventar.Rows[0]["ID"].ToString(), out intInventarID);

                        if (intInventarID > 0)
                        {
                            InventarDB invDB = new InventarDB(GlobalData.Host.DAL, GlobalData.Host.UserRights);
                            Inventar inv = invDB.getInventar(intInventarID);

                            bool bLeftStandortRight = true;
                            //Rechte für dieses Inventar?
                            bLeftStandortRight = GlobalData.Host.UserRights.hasInventarRight(inv);

                            // The location check runs only after the inventory-level right passes.
                            // Inside the loop the flag is reset to false for each location and set
                            // to true at the first location that qualifies. An item with no
                            // locations keeps the true value from hasInventarRight.
                            if (bLeftStandortRight == true)
                            {
                                List<InventarStandort> standorte = invDB.getStandorteByInventar(inv.ID);
                                foreach (InventarStandort standort in standorte)
                                {
                                    bLeftStandortRight = false;
                                    //Hat User das Recht auf einen der Standorte des Assets?
                                    //Hat User das Recht auf den Standort des Assets oder übergeordnete Container (SO/Unterstandorte)
                                    if (GlobalData.Host.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", standort.StandortID.ToString())
                                        || GlobalData.Host.Standorte[standort.StandortID].IstContainer == false
                                        || GlobalData.Host.Standorte[standort.StandortID].IsParentContainer())
                                    {
                                        bLeftStandortRight = true;
                                        break;
                                    }
                                }
                            }

                            if (bLeftStandortRight)
                            {
                                // Opening is left to the host, which receives only the inventory
                                // ID.
                                GlobalData.Host.newInventarDetails(intInventarID);
                            }

                            // rights
                            else
                            {
                                MessageBox.Show("Sie haben leider keine Berechtigung dieses Inventar zu öffnen!",
                                  "Fehler",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error
                                  );
                            }
                        }
                    }
                }
            }

            // BuchungLink
            if (dgvData.Columns[e.ColumnIndex].Name == "BuchungLink")
            {
                // A report link needs BuchungsID, but the rights check still goes through the
                // row's Inventarnummer; if that lookup finds nothing, the click does nothing.
                if (!string.IsNullOrEmpty(dgvData.Rows[e.RowIndex].Cells["BuchungsID"].Value.ToString()))
                {
                    string strBuchungsID = dgvData.Rows[e.RowIndex].Cells["BuchungsID"].Value.ToString();
                    string strInventarnummer = dgvData.Rows[e.RowIndex].Cells["Inventarnummer"].Value.ToString();

                    DataAccessParameterCollection parameters = new DataAccessParameterCollection();

                    DataTable dtInventar = GlobalData.Host.DAL.getDataTable("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = '" + strInventarnummer.Replace("'", "''") + "'", parameters);

                    if (dtInventar.Rows.Count > 0)
                    {
                        int intInventarID = 0;

                        int.TryParse(dtInventar.Rows[0]["ID"].ToString(), out intInventarID);

                        if (intInventarID > 0)
                        {
                            InventarDB invDB = new InventarDB(GlobalData.Host.DAL, GlobalData.Host.UserRights);
                            Inventar inv = invDB.getInventar(intInventarID);

                            bool bLeftStandortRight = true;
                            //Rechte für dieses Inventar?
                            bLeftStandortRight = GlobalData.Host.UserRights.hasInventarRight(inv);

                            if (bLeftStandortRight == true)
                            {
                                List<InventarStandort> standorte = invDB.getStandorteByInventar(inv.ID);
                                foreach (InventarStandort standort in standorte)
                                {
                                    bLeftStandortRight = false;
                                    //Hat User das Recht auf einen der Standorte des Assets?
                                    //Hat User das Recht auf den Standort des Assets oder übergeordnete Container (SO/Unterstandorte)
                                    if (GlobalData.Host.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", standort.StandortID.ToString())
                                        || GlobalData.Host.Standorte[standort.StandortID].IstContainer == false
                                        || GlobalData.Host.Standorte[standort.StandortID].IsParentContainer())
                                    {
                                        bLeftStandortRight = true;
                                        break;
                                    }
                                }
                            }

                            if (bLeftStandortRight)
                            {
                                // A new details control is created for every click. Its Name gets
                                // the BuchungsID as a suffix (an existing comment explains why),
                                // and it receives the DAL, the host and both IDs before newTab
                                // shows it.
                                ctrlDetails ctrl_Details = new ctrlDetails();
                                // Eindeutiger Name, damit das Bericht-Detail auch geöffnet wird, wenn es schon existiert.
                                ctrl_Details.Name = ctrl_Details.Name + "-" + strBuchungsID;
                                ctrl_Details.DAL = GlobalData.DAL;
                                ctrl_Details.ArbeitsberichtID = Convert.ToInt32(strBuchungsID);
                                ctrl_Details.InventarID = -1;
                                ctrl_Details.InventarID = inv.ID;
                                ctrl_Details.Host = GlobalData.Host;
                                GlobalData.Host.newTab(ctrl_Details, true);
                                ctrl_Details.BringToFront();
                            }

                            // rights
                            else
                            {
                                MessageBox.Show("Sie haben leider keine Berechtigung dieses Inventar zu öffnen!",
                                  "Fehler",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error
                                  );
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs for the constructor's initial index, for the index restored in Load, and for user
        /// changes. base.Parameters receives the index so that the host can hand it back through
        /// Load later.
        /// </summary>
        private void tscbZeitraum_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Schluessel = tscbZeitraum.ComboBox.SelectedIndex.ToString();
            base.Parameters = _Schluessel;

            loadData();
        }
        
        /// <summary>
        /// Exports the table bound to the grid, not the grid's view, so the hidden columns are
        /// included and the unbound image columns are not. The data is written starting at A1 with
        /// a header row, given autofit and autofilter, shaded by conditional formats, saved as a
        /// temporary .xlsx and opened with Process.Start.
        /// </summary>
        private void tsbtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();

                // Requires the grid to be bound to a DataTable, which FillDataGrid guarantees once
                // any load has succeeded.
                DataTable dt = (DataTable)dgvData.DataSource;

                SpreadsheetGear.IWorkbookSet workbookSet = SpreadsheetGear.Factory.GetWorkbookSet();

                //Adding the data to the Worksheet
                SpreadsheetGear.IWorkbook workbook = workbookSet.Workbooks.Add();
                SpreadsheetGear.IWorksheet sheet = workbook.Worksheets[0];

                sheet.Name = "Export";

                SpreadsheetGear.IRange cells = sheet.Cells["A1"];
                cells.CopyFromDataTable(dt, SpreadsheetGear.Data.SetDataFlags.None);

                //Autofit Columns and Auto Filter
                sheet.UsedRange.Columns.AutoFit();
                sheet.UsedRange.AutoFilter();

                //Conditional Formatting (Odd Colored Rows)
                SpreadsheetGear.IFormatCondition formatCondition1 = sheet.UsedRange.FormatConditions.Add(
                SpreadsheetGear.FormatConditionType.Expression, SpreadsheetGear.FormatConditionOperator.Equal,
                "=ROW()=1", null);
                // The first rule colours row 1 (the header row written by CopyFromDataTable), and
                // the second colours every even row to give banded stripes.
                formatCondition1.Interior.Color = System.Drawing.Color.FromArgb(184, 204, 228);

                SpreadsheetGear.IFormatCondition formatCondition2 = sheet.UsedRange.FormatConditions.Add(
                SpreadsheetGear.FormatConditionType.Expression, SpreadsheetGear.FormatConditionOperator.Between,
                "=MOD(ROW(),2)=0", null);
                formatCondition2.Interior.Color = System.Drawing.Color.FromArgb(203, 212, 212);

                string strPath = System.IO.Path.GetTempPath();
                // GetTempFileName creates an empty .tmp file and returns its full path; only the
                // extension of that name is changed, so the workbook is saved under the .xlsx
                // name.
                string strFileName = System.IO.Path.GetTempFileName();
                strFileName = strFileName.Replace(".tmp", ".xlsx");
                                
                string strTempFilepath = System.IO.Path.Combine(strPath, strFileName);

                workbook.SaveAs(strTempFilepath, SpreadsheetGear.FileFormat.OpenXMLWorkbook);

                Application.DoEvents();
                System.Diagnostics.Process.Start(strTempFilepath);
            }
            catch (Exception ex)
            {
                Application.DoEvents();
                // The exception is passed on to the caller after pending UI messages have been
                // processed.
                throw ex;
            }
        }

        #region Hilfsmethoden

        /// <summary>
        /// Steps back one day at a time until it reaches Monday, at most six steps (from a Sunday),
        /// and then drops the time of day. A Monday input is returned as that same Monday at
        /// midnight.
        /// </summary>
        public static DateTime GetFirstDayOfWeek(DateTime dateTime)
        {
            while (dateTime.DayOfWeek != DayOfWeek.Monday)
                dateTime = dateTime.Subtract(new TimeSpan(1, 0, 0, 0));
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
        }

        /// <summary>
        /// Steps forward until Sunday, at most six steps, and returns midnight at the start of that
        /// Sunday; a Sunday input is returned unchanged apart from its time.
        /// </summary>
        public static DateTime GetLastDayOfWeek(DateTime dateTime)
        {
            while (dateTime.DayOfWeek != DayOfWeek.Sunday)
                dateTime = dateTime.AddDays(1);
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
        }

        /// <summary>
        /// Returns the Wert of the first row with a matching Schluessel whose Wert is not DBNull. A
        /// null table, no match or only empty values give false. Convert.ToBoolean accepts only
        /// "True" or "False" (case-insensitive), so other text such as "1" throws, and the catch
        /// turns that into false.
        /// </summary>
        private bool GetBoolWertFromDataTable(DataTable dt, string schluessel)
        {
            if (dt != null)
            {
                try
                {
                    DataRow[] foundRows = dt.Select("Schluessel = '" + schluessel + "'");
                    if (foundRows != null)
                        foreach (DataRow foundRow in foundRows)
                        {
                            if (foundRow["Wert"] != System.DBNull.Value)
                            {
                                return Convert.ToBoolean(foundRow["Wert"].ToString());
                            }
                        }
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return false;
        }        

        #endregion
    }
}
