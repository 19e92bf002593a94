/*
 * Event handlers for the personnel overview form, in three groups. Two menu entries build
 * in-memory DataTables and hand them to the Excel export. One is a person-by-course/qualification
 * matrix from personalDB; the other is an age and length-of-service histogram from raw DAL
 * queries. Paging, page-size, search and refresh handlers all share currentPersonalPageIndex and
 * reload through fillListViewPersonal. View switches save the tree layout under "Overview." plus
 * the current mSicht before changing mSicht and loading the next layout. Closing writes layout and
 * filter settings through oUS and detaches the SQL error handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using WeifenLuo.WinFormsUI.Docking;
using Infralution.Controls.VirtualTree;
using System.Data;
using System.Data.SqlClient;
using ZenraVo.CTR;
using ZenraVo.DAL;
using System.Drawing;
using System.Drawing.Printing;
using GarbeRa;

namespace EvriRo.Forms
{
    public partial class frmOverview : DockContent, ZenraVo.ITF.IPlugin
    {
        /// <summary>
        /// Builds one row per person with five fixed columns first. Then it adds one column per
        /// distinct Bezeichnung, from the course mapping first and the qualification mapping
        /// second. Each added column carries its ID in ExtendedProperties, and that tag later
        /// decides which mapping table a cell is looked up in. A cell holds "ja" when a matching
        /// mapping row exists and "" otherwise. The finished table gets a Barcode column and is
        /// exported.
        /// </summary>
        private void listeLehrgängeQualifikationenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZenraVo.CTR.frmWait frmWait = GlobalData.frmWait;
            frmWait.Show();
            frmWait.setMessage("Hole Daten...");
            // DoEvents lets the wait form repaint before the blocking database calls below.
            Application.DoEvents();
            DataTable dtLMapping = GlobalData.personalDB.getLehrgaenge_Mapping();
            DataTable dtQMapping = GlobalData.personalDB.getQualifikationen_Mapping();
            DataTable dtPersonal = GlobalData.personalDB.GetPersonal_Datatable();
            DataTable dt = new DataTable();
            dt.Columns.Add("PersonalNr");
            dt.Columns.Add("Dienstgrad");
            dt.Columns.Add("Name");
            dt.Columns.Add("Vorname");
            dt.Columns.Add("Beruf");
            // Columns are keyed by Bezeichnung, so a name already present is skipped. For a
            // repeated name only the first ID is kept. A qualification that shares a name with a
            // course or with a fixed column gets no column of its own.
            foreach (DataRow dr in dtLMapping.Rows)
            {
                if (!dt.Columns.Contains(dr["Bezeichnung"].ToString()))
                {
                    DataColumn dtc = new DataColumn(dr["Bezeichnung"].ToString());
                    // The "LehrgangsID" key marks this as a course column; the cell loop checks
                    // for this key to choose dtLMapping.
                    dtc.ExtendedProperties.Add("LehrgangsID", Convert.ToInt32(dr["LehrgangsID"].ToString()));
                    dt.Columns.Add(dtc);
                }
            }
            foreach (DataRow dr in dtQMapping.Rows)
            {
                if (!dt.Columns.Contains(dr["Bezeichnung"].ToString()))
                {
                    DataColumn dtc = new DataColumn(dr["Bezeichnung"].ToString());
                    dtc.ExtendedProperties.Add("QualifikationsID", Convert.ToInt32(dr["QualifikationsID"].ToString()));
                    dt.Columns.Add(dtc);
                }
            }
            // The same mapping tables that supplied the column names are filtered per person with
            // Select below. They therefore hold one row per person and course or qualification,
            // carrying PersonalID.
            foreach (DataRow pdr in dtPersonal.Rows)
            {
                int PersonalID = Convert.ToInt32(pdr["ID"].ToString());
                // The array is sized to the full column list, so indexes 0 to 4 must follow the
                // order in which the fixed columns were added above.
                object[] objects = new object[dt.Columns.Count];
                objects[0] = pdr["Personalnummer"].ToString();
                StringBuilder sb = new StringBuilder("");
                //Dienstgrade
                DataTable dtDG = GlobalData.personalDB.GetDienstgrade_Refering_to_Dienstgradgruppe(Convert.ToInt32(pdr["ID"].ToString()), pdr["geschlecht"].ToString());
                foreach (DataRow dr in dtDG.Rows)
                {
                    if (dr["ZugewiesenBis_"].ToString().Length == 0)
                    {
                        sb.Append("," + dr["Bezeichnung"].ToString());
                    }
                    else
                    {
                        DateTime ZugewiesenVon = Convert.ToDateTime(dr["ZugewiesenVon_"].ToString());
                        DateTime ZugewiesenBis = Convert.ToDateTime(dr["ZugewiesenBis_"].ToString());
                        if (ZugewiesenVon <= DateTime.Today && ZugewiesenBis >= DateTime.Today)
                        {
                            sb.Append("," + dr["Bezeichnung"].ToString());
                        }
                    }
                }
                // Each name was appended with a leading comma, so only the first character is
                // dropped: ",A,B" becomes "A,B". With no current rank the text stays empty.
                if (sb.Length > 0)
                    sb.Remove(0, 1);
                objects[1] = sb.ToString();
                objects[2] = pdr["Nachname"].ToString();
                objects[3] = pdr["Vorname"].ToString();
                // Beruf is always written empty here.
                objects[4] = "";
                // Starts at 5 to skip the fixed columns. Every later column carries exactly one of
                // the two ID keys set above.
                for (int i = 5; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ExtendedProperties.Contains("LehrgangsID"))
                    {
                        int LID = Convert.ToInt32(dt.Columns[i].ExtendedProperties["LehrgangsID"]);
                        // A course counts only with Ergebnis = 1, while a qualification below
                        // counts as soon as any row exists. The filter string is built from the
                        // two integer IDs.
                        bool ExistLehrgang = (dtLMapping.Select("LehrgangsID =" + LID + " AND PersonalID =" + PersonalID + " AND Ergebnis = 1")).Length == 0 ? false : true;
                        if (ExistLehrgang)
                        {
                            objects[i] = "ja";
                        }
                        else
                        {
                            objects[i] = "";
                        }
                    }
                    else if (dt.Columns[i].ExtendedProperties.Contains("QualifikationsID"))
                    {
                        int QID = Convert.ToInt32(dt.Columns[i].ExtendedProperties["QualifikationsID"]);
                        bool ExistsQualifikation = (dtQMapping.Select("QualifikationsID =" + QID + " AND PersonalID =" + PersonalID)).Length == 0 ? false : true;
                        if (ExistsQualifikation)
                        {
                            objects[i] = "ja";
                        }
                        else
                        {
                            objects[i] = "";
                        }
                    }
                }
                // The progress message is set again after every person, which keeps the wait form
                // responsive during long runs.
                dt.Rows.Add(objects);
                frmWait.setMessage("Schreibe Daten...");
                Application.DoEvents();
                // TableName is assigned on each pass; with no personnel rows the loop never runs
                // and the table keeps its default name.
                dt.TableName = "Personal_Eignung";
            }
            // Added after all rows so Barcode is the last column. Its "PO" prefix is the same one
            // txtSearch_KeyPress strips before looking up a personnel number.
            dt.Columns.Add("Barcode");
            foreach (DataRow dr in dt.Rows)
            {
                dr["Barcode"] = "PO" + dr["PersonalNr"].ToString();
            }
            // The wait form is hidden on both the success and the failure path before the
            // exception propagates to the caller.
            try
            {
                GlobalData.frmWait.Show();
                Application.DoEvents();
                if (dt != null)
                {
                    ZenraVo.BLL.Export.Export.DataTabletoExcel(dt);
                }
                GlobalData.frmWait.Hide();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                GlobalData.frmWait.Hide();
                Application.DoEvents();
                throw ex;
            }
        }

        /// <summary>
        /// Subtracts the birth year from the current year, then takes one off if this year's
        /// birthday has not arrived yet. Example: for a birth year 34 years back and a birthday
        /// tomorrow, the result is 34 - 1 = 33. It uses DateTime.Now, so the result follows the
        /// local clock.
        /// </summary>
        private int getAge(DateTime Geburtsdatum)
        {
            int Alter = DateTime.Now.Year - Geburtsdatum.Year;
            if (DateTime.Now.Month < Geburtsdatum.Month || (DateTime.Now.Month == Geburtsdatum.Month && DateTime.Now.Day < Geburtsdatum.Day))
                Alter--;

            return Alter;
        }

        /// <summary>
        /// Produces 11 rows for upper limits 15, 20, ..., 65. Each row counts people whose age
        /// falls in (limit-5, limit], and the same buckets are applied to completed service years.
        /// The first row also takes everything at or below 15. Values above 65 fall into no row.
        /// </summary>
        private void listeAltersstrukturToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One parameter collection serves both queries. The age query runs while it is still
            // empty, and @Heute is added only before the service query that uses it.
            ZenraVo.DAL.DataAccessParameterCollection dap = new ZenraVo.DAL.DataAccessParameterCollection();
            ZenraVo.CTR.frmWait frmWait = GlobalData.frmWait;
            frmWait.Show();
            frmWait.setMessage("Hole Daten...");
            Application.DoEvents();
            DataTable dt = new DataTable();
            dt.Columns.Add("Altersgrenze");
            dt.Columns.Add("Mitarbeiter Altersgrenze", typeof(int));
            dt.Columns.Add("Mitarbeiter Dienstzugehörigkeit", typeof(int));
            // The age query filters only on a present birth date; Austrittsdatum is not checked
            // here.
            string sqlAGE = "SELECT ID, Geburtsdatum FROM TBL_PERSONAL where Geburtsdatum is not null";
            DataTable dtAge = GlobalData.DAL.getDataTable(sqlAGE, dap);
            // Service counts cover only people who have an entry date and have not left before
            // today. A leave date of today or later still qualifies.
            string sqlDZ = "SELECT ID, Eintrittsdatum, Austrittsdatum, Geburtsdatum FROM TBL_PERSONAL where Eintrittsdatum is not Null AND ( Austrittsdatum is NULL OR Austrittsdatum >= @Heute )";
            dap.Add("@Heute", DateTime.Today, System.Data.SqlDbType.DateTime);
            DataTable dtDZ = GlobalData.DAL.getDataTable(sqlDZ, dap);
            // i takes the values 15, 20, ..., 65, giving the eleven rows.
            for (int i = 15; i < 70; i += 5)
            {
                object[] objects = new object[3];
                objects[0] = "< = " + i;
                int anzahlAlter = 0;
                foreach (DataRow dr in dtAge.Rows)
                {
                    DateTime Birthday = Convert.ToDateTime(dr["Geburtsdatum"].ToString());
                    int Age = getAge(Birthday);
                    // Example: age 17 lands in the 20 row because 17 <= 20 and 17 > 15. Age 12
                    // fails the range test for 15 (12 > 10 is false) but is caught by the i == 15
                    // clause.
                    if ((Age <= i && Age > (i - 5)) || (i == 15 && !(Age > i)))
                        anzahlAlter += 1;
                }
                int anzahlDienstzeit = 0;
                foreach (DataRow dr in dtDZ.Rows)
                {
                    DateTime Eintrittsdatum = Convert.ToDateTime(dr["Eintrittsdatum"].ToString());
                    // Without a leave date, service is measured up to today. A future leave date
                    // from the query is used as is.
                    DateTime Austrittsdatum = DateTime.Today;
                    if (!(dr["Austrittsdatum"] == DBNull.Value))
                        Austrittsdatum = Convert.ToDateTime(dr["Austrittsdatum"].ToString());
                    TimeSpan ts = Austrittsdatum.Subtract(Eintrittsdatum);
                    // The cast binds before the division, so whole days are divided by 360 as
                    // integers. Example: 5500 days gives 15 and counts in the 15 row; 5760 days
                    // gives 16 and counts in the 20 row.
                    int DienstZugZeit = (int)ts.TotalDays / 360;
                    if ((DienstZugZeit <= i && DienstZugZeit > (i - 5)) || (i == 15 && !(DienstZugZeit > i)))
                        anzahlDienstzeit += 1;
                }
                objects[1] = anzahlAlter;
                objects[2] = anzahlDienstzeit;
                dt.Rows.Add(objects);
            }
            dt.TableName = "Alterstruktur und Dienstzugehörigkeit";
            Application.DoEvents();
            frmWait.setMessage("Schreibe Daten...");
            Application.DoEvents();
            // Same export sequence as the matrix export: the wait form is shown, and it is hidden
            // again whether the export succeeds or throws.
            try
            {
                GlobalData.frmWait.Show();
                Application.DoEvents();
                if (dt != null)
                {
                    ZenraVo.BLL.Export.Export.DataTabletoExcel(dt);
                }
                GlobalData.frmWait.Hide();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                GlobalData.frmWait.Hide();
                Application.DoEvents();
                throw ex;
            }
        }

        /// <summary>
        /// Clears the text filter and reloads the current page with the current sort. It then
        /// restores the plain filter icon, which txtSearch_TextChanged also sets for empty text.
        /// </summary>
        private void tsbtn_Textfilter_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
            btnClearTextfilter.Image = EvriRo.Properties.Resources.Filter2HS;
        }

        /// <summary>
        /// Moving back lowers the page index by one. Both buttons are disabled during the update
        /// and then re-enabled from the new position before the list reloads.
        /// </summary>
        private void tsbtnPagingLeft_Click(object sender, EventArgs e)
        {
            if (currentPersonalPageIndex == 1)
            {
                tsbtnPagingRight.Enabled = false;
            }
            else
            {
                if (currentPersonalPageIndex > 1)
                {
                    currentPersonalPageIndex--;
                    tsbtnPagingRight.Enabled = false;
                    tsbtnPagingLeft.Enabled = false;

                    // Shows "current / total", for example "2 / 5".
                    tslblPaging.Text = currentPersonalPageIndex.ToString() + " / " + personalPages.ToString();
                    // Example: going from page 3 to page 2 of 5 leaves both buttons enabled;
                    // arriving at page 1 disables the left button.
                    if (currentPersonalPageIndex < personalPages)
                    {
                        tsbtnPagingRight.Enabled = true;
                    }
                    else
                    {
                        tsbtnPagingRight.Enabled = false;
                    }
                    if (currentPersonalPageIndex > 1)
                    {
                        tsbtnPagingLeft.Enabled = true;
                    }
                    else
                    {
                        tsbtnPagingLeft.Enabled = false;
                    }
                    fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
                }
                else
                {
                    tsbtnPagingLeft.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Advances only while the index is below personalPages. The buttons are then reset from
        /// the new position, so reaching the last page disables the right button.
        /// </summary>
        private void tsbtnPagingRight_Click(object sender, EventArgs e)
        {
            if (currentPersonalPageIndex < personalPages)
            {
                if (currentPersonalPageIndex != personalPages)
                {
                    currentPersonalPageIndex++;
                    tsbtnPagingRight.Enabled = false;
                    tsbtnPagingLeft.Enabled = false;
                    tslblPaging.Text = currentPersonalPageIndex.ToString() + " / " + personalPages.ToString();
                    if (currentPersonalPageIndex < personalPages)
                    {
                        tsbtnPagingRight.Enabled = true;
                    }
                    else
                    {
                        tsbtnPagingRight.Enabled = false;
                    }
                    if (currentPersonalPageIndex > 1)
                    {
                        tsbtnPagingLeft.Enabled = true;
                    }
                    else
                    {
                        tsbtnPagingLeft.Enabled = false;
                    }
                    fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
                }
            }
        }

        /// <summary>
        /// sender is one of the page-size drop-down items, and its Text must parse as an integer.
        /// The index is reset to 1 before the comparison, but the list reloads only when the chosen
        /// size differs from GlobalData.PagingSize.
        /// </summary>
        private void tsbtnPagingSize_Click(object sender, EventArgs e)
        {
            currentPersonalPageIndex = 1;
            ToolStripMenuItem tsbtn = (ToolStripMenuItem)sender;
            if (Convert.ToInt32(tsbtn.Text) != GlobalData.PagingSize)
            {
                // Checks only the clicked entry. The foreach casts every drop-down item to
                // ToolStripMenuItem, so the list must contain no other item types.
                foreach (ToolStripMenuItem item in tsbtnPagingSize.DropDownItems)
                {
                    if (item.Equals(tsbtn))
                        item.Checked = true;
                    else
                        item.Checked = false;
                }
                tsbtnPagingSize.Text = "Einträge / Seite: " + tsbtn.Text;
                GlobalData.PagingSize = Convert.ToInt32(tsbtn.Text);
                fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
            }

        }

        /// <summary>
        /// Saves settings only when oUS exists. It stores the tree layout under the key for the
        /// current view, then the top toolbar layout, then the active filter and its dock state,
        /// and writes them all through the DAL. Detaching the SQL error handler happens in every
        /// case.
        /// </summary>
        private void frmOverview_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (oUS != null)
            {
                string sUSPath = "Overview." + mSicht.ToString();
                oUS.StoreOptionVirtualTree(sUSPath, virtualTree1);
                oUS.StoreOptionToolStripPanelControls("Overview.ToolStrip.", toolStripContainer1.TopToolStripPanel);

                // Later checks overwrite earlier ones, so with several filters checked the last
                // match in this order wins. Lehrgang is considered only when Dienstgrad is
                // unchecked. The name stays empty when none is checked.
                string FilterName = "";
                // The dock state of the status pane is stored as its enum name.
                string FilterDock = dcStatus.PanelPane.DockState.ToString();
                if (tsbtnFilterAbteilung.Checked)
                    FilterName = "Abteilung";
                if (tsbtnFilterDienstgrad.Checked)
                    FilterName = "Dienstgrad";
                else if (tsbtnFilterLehrgaenge.Checked)
                    FilterName = "Lehrgang";
                if (tsbtnFilterGruppe.Checked)
                    FilterName = "Gruppe";
                if (tsbtnFilterQualifikationen.Checked)
                    FilterName = "Qualifikation";
                if (tsbtn_FilterStatus.Checked)
                    FilterName = "Status";
                if (tsbtnFilterFunktionen.Checked)
                    FilterName = "Funktion";

                oUS.StoreOption("Overview.FilterName", FilterName);
                oUS.StoreOption("Overview.FilterDock", FilterDock);
                oUS.WriteUserSettings(GlobalData.DAL);
            }
            GlobalData.DAL.OnCustomSqlErrorThrown -= new CustomSqlErrorEventArgs.CustomSqlErrorThrownDelegate(DAL_OnCustomSqlErrorThrown);
        }

        /// <summary>
        /// Precedence runs Lehrgang, Qualifikation, LehrgangFlach, QualifikationFlach; with all
        /// four false the result is PersonalPur. The parameter order matches the four flags the
        /// view handlers pass to SetColumns.
        /// </summary>
        private Sicht getSicht(bool pLehrgang, bool pQualifikation, bool pLehrgangFlach, bool pQualifikationFlach)
        {
            Sicht newSicht = Sicht.PersonalPur;

            if (pLehrgang)
                newSicht = Sicht.PersonalLehrgang;
            else if (pQualifikation)
                newSicht = Sicht.PersonalQualifikation;
            else if (pLehrgangFlach)
                newSicht = Sicht.PersonalLehrgangFlach;
            else if (pQualifikationFlach)
                newSicht = Sicht.PersonalQualifikationFlach;

            return newSicht;
        }

        /// <summary>
        /// Reloads the current page with the same search text and sort, for example after data
        /// changed elsewhere.
        /// </summary>
        private void tsbtnAktualisiereDaten_Click(object sender, EventArgs e)
        {
            fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
        }

        private void removeHeaderContextMenuItem()
        {
            // Each Remove shifts the next item into index 7, so the two calls remove the eighth
            // and ninth items. The second runs only when an item is still left at that index.
            if (this.virtualTree1.HeaderContextMenu.Items.Count > 7)
            {
                virtualTree1.HeaderContextMenu.Items.Remove(virtualTree1.HeaderContextMenu.Items[7]);
                if (virtualTree1.HeaderContextMenu.Items.Count > 7)
                    virtualTree1.HeaderContextMenu.Items.Remove(virtualTree1.HeaderContextMenu.Items[7]);
            }
        }

        /// <summary>
        /// Lets the row binding fill the cell, then rewrites the value for display. DateTime values
        /// become dd.MM.yyyy. In columns whose DataField contains ';', 19-character strings with
        /// 'T' at index 10 are parsed as dates, and other strings are turned into "Ja"/"Nein" when
        /// they convert to bool.
        /// </summary>
        private void virtualTree1_GetCellData(object sender, GetCellDataEventArgs e)
        {
            RowBinding rowBinding = virtualTree1.GetRowBinding(e.Row);
            if (rowBinding != null)
            {
                rowBinding.GetCellData(e.Row, e.Column, e.CellData);
                // All checks need a non-null value, so empty cells pass through untouched.
                if (e.CellData != null && e.CellData.Value != null && e.CellData.Value.GetType() == typeof(System.DateTime))
                {
                    DateTime d = (DateTime)e.CellData.Value;
                    e.CellData.Value = d.ToString("dd.MM.yyyy");
                }
                else if (e.Column.DataField.Contains(";"))
                {
                    if (e.CellData != null && e.CellData.Value != null && e.CellData.Value.GetType() == typeof(string))
                    {
                        string t = (string)e.CellData.Value;
                        if (t.Length == 19 && t[10] == 'T')
                        {
                            DateTime d;
                            // e.g: 2005-05-28T00:00:00 ,... yyyy-MM-ddThh:mm:ss
                            if (DateTime.TryParse(t, out d))
                            {
                                e.CellData.Value = d.ToString("dd.MM.yyyy");
                            }
                        }
                        else
                        {
                            try
                            {
                                // Strings such as "True" or "false" convert; any other text
                                // throws, and the empty catch leaves the value as it was.
                                bool boolWert = Convert.ToBoolean(e.CellData.Value);
                                if (boolWert)
                                    e.CellData.Value = "Ja";
                                else
                                    e.CellData.Value = "Nein";
                            }
                            catch
                            { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each view handler sets the toolbar check states and which flat checkbox is visible. When
        /// the view actually changes, it saves the layout under the old mSicht key before mSicht is
        /// reassigned, loads the saved columns for the new view, rebuilds the columns, rebinds the
        /// table and restores the sort column. Swapping the store and the assignment would save
        /// under the wrong key.
        /// </summary>
        private void tsbtnAnsichtEinfach_Click(object sender, EventArgs e)
        {
            tsbtnAnsichtEinfach.Checked = true;
            tsbtnAnsichtQualifikationen.Checked = false;
            tsbtnAnsichtLehrgaenge.Checked = false;
            cbQualifikationenFlach.Checked = false;
            cbLehrgaengeFlach.Checked = false;
            cbLehrgaengeFlach.Visible = false;
            cbQualifikationenFlach.Visible = false;
            tsbtnAnsicht.Text = "Ansicht : Personal";
            if (mSicht != Sicht.PersonalPur)
            {
                string sUSPath = "Overview." + mSicht.ToString();
                oUS.StoreOptionVirtualTree(sUSPath, virtualTree1);
                sUSPath = "Overview." + Sicht.PersonalPur.ToString();
                List<ZenraVo.BLL.ColumnDefinition> col = oUS.GetVirtualTreeColumns(sUSPath);
                // The four bools follow the getSicht order (Lehrgang, Qualifikation,
                // LehrgangFlach, QualifikationFlach); all false selects the plain personnel view.
                mVirtualTreeBuilder.SetColumns(virtualTree1, col, viewBinding, rowBinding, false, false, false, false, GlobalData.UserRights);
                mSicht = Sicht.PersonalPur;
                viewPersonal.Table = dsPersonal.Tables[0];
                // The sort column is looked up by whatever getOrderBy returns, so that value must
                // name a column present in the rebuilt set.
                virtualTree1.SortColumn = this.virtualTree1.Columns[getOrderBy()];
            }

        }

        /// <summary>
        /// Same sequence as the plain view, with the qualification flag set and only the
        /// flat-qualification checkbox shown.
        /// </summary>
        private void tsbtnAnsichtQualifikationen_Click(object sender, EventArgs e)
        {
            tsbtnAnsichtEinfach.Checked = false;
            tsbtnAnsichtQualifikationen.Checked = true;
            tsbtnAnsichtLehrgaenge.Checked = false;
            cbQualifikationenFlach.Checked = false;
            cbLehrgaengeFlach.Checked = false;
            cbQualifikationenFlach.Visible = true;
            cbLehrgaengeFlach.Visible = false;
            tsbtnAnsicht.Text = "Ansicht : Qualifikationen";
            if (mSicht != Sicht.PersonalQualifikation)
            {
                string sUSPath = "Overview." + mSicht.ToString();
                oUS.StoreOptionVirtualTree(sUSPath, virtualTree1);
                sUSPath = "Overview." + Sicht.PersonalQualifikation.ToString();
                List<ZenraVo.BLL.ColumnDefinition> col = oUS.GetVirtualTreeColumns(sUSPath);
                mVirtualTreeBuilder.SetColumns(virtualTree1, col, viewBinding, rowBinding, false, true, false, false, GlobalData.UserRights);
                mSicht = Sicht.PersonalQualifikation;
                viewPersonal.Table = dsPersonal.Tables[0];
                virtualTree1.SortColumn = this.virtualTree1.Columns[getOrderBy()];
            }
        }

        /// <summary>
        /// Same sequence with the course flag set and only the flat-course checkbox shown.
        /// </summary>
        private void tsbtnAnsichtLehrgaenge_Click(object sender, EventArgs e)
        {
            tsbtnAnsichtEinfach.Checked = false;
            tsbtnAnsichtQualifikationen.Checked = false;
            tsbtnAnsichtLehrgaenge.Checked = true;
            cbQualifikationenFlach.Checked = false;
            cbLehrgaengeFlach.Checked = false;
            cbQualifikationenFlach.Visible = false;
            cbLehrgaengeFlach.Visible = true;
            tsbtnAnsicht.Text = "Ansicht : Lehrgänge";
            if (mSicht != Sicht.PersonalLehrgang)
            {
                string sUSPath = "Overview." + mSicht.ToString();
                oUS.StoreOptionVirtualTree(sUSPath, virtualTree1);
                sUSPath = "Overview." + Sicht.PersonalLehrgang.ToString();
                List<ZenraVo.BLL.ColumnDefinition> col = oUS.GetVirtualTreeColumns(sUSPath);
                mVirtualTreeBuilder.SetColumns(virtualTree1, col, viewBinding, rowBinding, true, false, false, false, GlobalData.UserRights);
                mSicht = Sicht.PersonalLehrgang;
                viewPersonal.Table = dsPersonal.Tables[0];
                virtualTree1.SortColumn = this.virtualTree1.Columns[getOrderBy()];
            }
        }

        /// <summary>
        /// Checking switches to the flat qualification view and clears the flat course box.
        /// SetColumns receives null for the column list here and only the last flag set.
        /// </summary>
        private void cbQualifikationenFlach_Click(object sender, EventArgs e)
        {
            if (cbQualifikationenFlach.Checked)
            {
                tsbtnAnsichtEinfach.Checked = false;
                tsbtnAnsichtQualifikationen.Checked = true;
                tsbtnAnsichtLehrgaenge.Checked = false;
                cbLehrgaengeFlach.Checked = false;
                tsbtnAnsicht.Text = "Ansicht : Qualifikationen";
                if (mSicht != Sicht.PersonalQualifikationFlach)
                {
                    string sUSPath = "Overview." + mSicht.ToString();
                    oUS.StoreOptionVirtualTree(sUSPath, virtualTree1);
                    sUSPath = "Overview." + Sicht.PersonalQualifikationFlach.ToString();
                    List<ZenraVo.BLL.ColumnDefinition> col = oUS.GetVirtualTreeColumns(sUSPath);
                    mVirtualTreeBuilder.SetColumns(virtualTree1, null, viewBinding, rowBinding, false, false, false, true, GlobalData.UserRights);
                    mSicht = Sicht.PersonalQualifikationFlach;
                    viewPersonal.Table = dsPersonal.Tables[0];
                    virtualTree1.SortColumn = this.virtualTree1.Columns[getOrderBy()];
                }
            }
            else
            {
                // Unchecking falls back to the nested view. Because mSicht is then the flat value,
                // that handler saves the flat layout and rebuilds the nested one.
                tsbtnAnsichtQualifikationen_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Mirror of the flat qualification checkbox for courses, setting the third SetColumns
        /// flag.
        /// </summary>
        private void cbLehrgaengeFlach_Click(object sender, EventArgs e)
        {
            if (cbLehrgaengeFlach.Checked)
            {
                tsbtnAnsichtEinfach.Checked = false;
                tsbtnAnsichtQualifikationen.Checked = false;
                tsbtnAnsichtLehrgaenge.Checked = true;
                cbQualifikationenFlach.Checked = false;
                tsbtnAnsicht.Text = "Ansicht : Lehrgänge";
                if (mSicht != Sicht.PersonalLehrgangFlach)
                {
                    string sUSPath = "Overview." + mSicht.ToString();
                    oUS.StoreOptionVirtualTree(sUSPath, virtualTree1);
                    sUSPath = "Overview." + Sicht.PersonalLehrgangFlach.ToString();
                    List<ZenraVo.BLL.ColumnDefinition> col = oUS.GetVirtualTreeColumns(sUSPath);
                    mVirtualTreeBuilder.SetColumns(virtualTree1, null, viewBinding, rowBinding, false, false, true, false, GlobalData.UserRights);
                    mSicht = Sicht.PersonalLehrgangFlach;
                    viewPersonal.Table = dsPersonal.Tables[0];
                    virtualTree1.SortColumn = this.virtualTree1.Columns[getOrderBy()];
                }
            }
            else
            {
                // Unchecking falls back to the nested course view through its click handler, which
                // saves the flat layout first.
                tsbtnAnsichtLehrgaenge_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Asks the host's service container for the action manager; if there is none, nothing is
        /// added. Each action the user may open becomes a context-menu item, with a single
        /// separator before the first one. The action object is stored in Tag for the click and
        /// Opening handlers.
        /// </summary>
        private void fillActions()
        {
            ElnoNoIvActionManager.IActionManager am = (ElnoNoIvActionManager.IActionManager)GlobalData.Host.ServiceContainer.GetService(typeof(ElnoNoIvActionManager.IActionManager));
            if (am != null)
            {
                List<object> actions = am.GetActions(typeof(EvriRo.Contract.IPersonalAction));
                bool separator = true;
                foreach (EvriRo.Contract.IPersonalAction action in actions)
                {
                    if (GlobalData.UserRights.hasObjectRight("Function", "open", action.RechteCodeKey))
                    {
                        if (separator)
                        {
                            this.cmsPersonalLV.Items.Add("-");
                            separator = false;
                        }
                        ToolStripMenuItem tsmi = new ToolStripMenuItem(action.ToString());
                        tsmi.Click += new EventHandler(actionitem_Click);
                        tsmi.Tag = action;
                        if (action.ActionIcon != null)
                            tsmi.Image = action.ActionIcon;
                        cmsPersonalLV.Items.Add(tsmi);
                    }
                }
            }
        }

        /// <summary>
        /// The right is checked again at click time. The action runs only with exactly one selected
        /// row, and it receives the ID of the Personal loaded for that row's ID.
        /// </summary>
        private void actionitem_Click(object sender, EventArgs e)
        {
            EvriRo.Contract.IPersonalAction action = (EvriRo.Contract.IPersonalAction)((ToolStripMenuItem)sender).Tag;
            if (action != null)
            {
                if (GlobalData.UserRights.hasObjectRight("Function", "open", action.RechteCodeKey))
                {
                    if (virtualTree1.SelectedItems.Count == 1)
                    {
                        // Selected items of the tree are DataRows from the bound personnel table.
                        DataRow dr = (DataRow)virtualTree1.SelectedItem;
                        int iPersonalID = Convert.ToInt32(dr["ID"]);
                        ZenraVo.BLL.Personal oBPersonal = GlobalData.personalDB.GetPersonal(iPersonalID);
                        action.Do(oBPersonal.ID);
                    }
                }
            }
        }

        /// <summary>
        /// Enables the selection-filter entry when the tree reports it can work and switches the
        /// barcode entry between singular and plural wording. Action items are disabled for
        /// multi-selection. With no selection they stay enabled, but actionitem_Click then does
        /// nothing.
        /// </summary>
        private void cmsPersonalLV_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            selektivenFilterSetzenToolStripMenuItem1.Enabled = virtualTree1.CheckSelektionsSucheWorking();

            if (virtualTree1.SelectedItems.Count == 1)
            {
                personalbarcodeDruckenToolStripMenuItem.Text = "Personalbarcode drucken";
            }
            else
            {
                personalbarcodeDruckenToolStripMenuItem.Text = "Personalbarcodes drucken";
            }
            foreach (object tsmi in cmsPersonalLV.Items)
            {
                // The exact type comparison skips separators and any derived item types; only
                // items whose Tag is an IPersonalAction are toggled.
                if (tsmi.GetType() == typeof(ToolStripMenuItem))
                {
                    ToolStripMenuItem menu = (ToolStripMenuItem)tsmi;
                    if (menu.Tag != null)
                    {
                        if (menu.Tag is EvriRo.Contract.IPersonalAction)
                        {
                            if(virtualTree1.SelectedItems.Count > 1) 
                            {
                                menu.Enabled = false; 
                            }
                            else
                            {
                                menu.Enabled = true;
                            }
                        }
                    }
                }
            }
        }

        private void frmOverview_Shown(object sender, EventArgs e)
        {
            // Puts the cursor in the search box once the form is first shown, so a scanned or
            // typed number goes straight in.
            txtSearch.Focus();
        }

        private void virtualTree1_OnSelectedSearchParameterStart(object sender, EventArgs e)
        {
            // The tree raises this when a selection search starts; the list reloads so the chosen
            // parameters take effect.
            fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
        }

        private void selektionsSucheToolStripMenuItem(object sender, EventArgs e)
        {
            virtualTree1.SelektionsSuche_Start();
        }

        private void tsbtnSelectedParamZurueck_Click(object sender, EventArgs e)
        {
            // Dropping all selection parameters and reloading shows the list filtered only by the
            // text search again.
            virtualTree1.SelectedSuchparameter.Clear();
            fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
        }

        private void inZwischenablageKopierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the flag first so the copy call that follows runs with clipboard insertion
            // active.
            virtualTree1.ClipboardInsertActive = true;
            this.virtualTree1.kopiereWerteInZwischenablage();
        }
        
        private void tsBTnBerichte_DropDownOpening(object sender, EventArgs e)
        {
            // Server reports are reloaded each time the drop-down opens rather than once at
            // startup.
            loadServerBerichte();
        }

        private void btnClearTextfilter_Click(object sender, EventArgs e)
        {
            // Delegates to the clear-filter handler so both buttons behave the same.
            tsbtn_Textfilter_Click(this, new EventArgs());
        }

        /// <summary>
        /// Gives visual feedback only and does not search. Non-blank text shows the remove-filter
        /// icon and a yellow background, or IndianRed when it contains an apostrophe, which the
        /// Enter handler refuses to search with.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (txtSearch.Text.Trim().Length > 0)
            {
                this.btnClearTextfilter.Image = EvriRo.Properties.Resources.FilterEntfernen;
                if (!txtSearch.Text.Trim().Contains("'"))
                {
                    txtSearch.BackColor = Color.FromArgb(255, 255, 128);
                }
                else
                {
                    txtSearch.BackColor = Color.IndianRed;
                }
            }
            else
            {
                this.btnClearTextfilter.Image = EvriRo.Properties.Resources.Filter2HS;
                txtSearch.BackColor = Color.White;
            }
        }

        /// <summary>
        /// On Enter with non-empty text and no apostrophe, the text is treated as a personnel
        /// number first, with a leading "PO" from the exported barcode stripped. If that person
        /// exists and may be opened, the details form opens and the box is cleared. Otherwise the
        /// list filters on the full text from page 1. Enter on empty text clears the filter.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (txtSearch.Text.Length > 0)
                {
                    if (!txtSearch.Text.Trim().Contains("'"))
                    {
                        string sPersonalnummer = txtSearch.Text.Trim();
                        if (sPersonalnummer.StartsWith("PO"))
                            sPersonalnummer = sPersonalnummer.Remove(0, 2);
                        if (GlobalData.personalDB.ExistsPersonal(sPersonalnummer))
                        {
                            ZenraVo.BLL.Personal p = GlobalData.personalDB.GetPersonal(sPersonalnummer);
                            // Opening is allowed by default. It is restricted only when the person
                            // has a department and user rights exist, in which case the department
                            // ID is checked against GlobalData.RightCodeKey.
                            bool OpenRight = true;
                            if (p.Abteilung != null)
                            {
                                int AbteilungsID = p.Abteilung.ID;
                                if (GlobalData.UserRights != null)
                                    OpenRight = GlobalData.UserRights.hasObjectRight(GlobalData.RightCodeKey, "open", AbteilungsID.ToString());
                            }
                            if (OpenRight)
                            {
                                Details frmDetails = new Details(p, Details.Status.Standard);
                                // Each details window is named after the person's ID; it is then
                                // passed to createContent.
                                frmDetails.Name = "Personal#" + p.ID.ToString();
                                GlobalData.createContent(frmDetails, true);
                                txtSearch.Text = "";
                                return;
                            }
                        }
                        // Reached when no person matches or the right is missing. The unstripped
                        // search text is used as a filter from the first page.
                        currentPersonalPageIndex = 1;
                        fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
                    }
                }
                else
                {
                    tsbtn_Textfilter_Click(this, new EventArgs());
                }
                // Marks Enter as handled so the key is not passed on to the text box.
                e.Handled = true;
            }
        }

        private void tsbtnSchliessen_Click(object sender, EventArgs e)
        {
            // Closing raises frmOverview_FormClosing, which saves the view and toolbar settings.
            this.Close();
        }

    }
}
