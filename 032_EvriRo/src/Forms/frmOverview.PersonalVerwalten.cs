/*
 * Drives the personnel list of the overview window: opening, creating, deleting, exporting and
 * barcode printing of selected records, plus the docked filter panels around the list. Selected
 * tree items are DataRows, and the personnel id comes from column ID when the row belongs to table
 * TBL_PERSONAL and from PersonalID otherwise. That id is then loaded through
 * GlobalData.personalDB. Deleting notifies the personnel observer and the content manager, closes
 * the detail tab named "Personal#" plus the id, and reloads the list through fillListViewPersonal.
 * Each of the seven filter panels calls its toolbar filter handler whenever it becomes visible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI;
using WeifenLuo.WinFormsUI.Docking;
using ElnoNoIvContent.Contract;
using ZenraVo.CTR;
using ZenraVo.BLL;
using ZenraVo.BLL.Export;
using ElnoNoIvContent.Contract;
using Infralution.Controls.VirtualTree;
using EvriRo.Forms.OrgChart;

namespace EvriRo.Forms
{
    public partial class frmOverview : WeifenLuo.WinFormsUI.Docking.DockContent, ZenraVo.ITF.IPlugin
    {
        /// <summary>
        /// Makes the Status filter the only checked one of the seven filter toolbar buttons and
        /// brings its docked panel forward. dcStatus_VisibleChanged also calls this handler, so the
        /// same check states are applied when the panel turns visible.
        /// </summary>
        private void tsbtn_FilterStatus_Click(object sender, EventArgs e)
        {
            tsbtn_FilterStatus.Checked = true;
            tsbtnFilterFunktionen.Checked = false;
            tsbtnFilterLehrgaenge.Checked = false;
            tsbtnFilterDienstgrad.Checked = false;
            tsbtnFilterQualifikationen.Checked = false;
            tsbtnFilterGruppe.Checked = false;
            tsbtnFilterAbteilung.Checked = false;

            // Activate brings the Status panel forward among the filter panels created in
            // createDockingFilters.
            dcStatus.Activate();
        }

        /// <summary>
        /// Opens a detail tab for the selected record. Nothing happens on an empty selection, and
        /// with several rows selected only the row in SelectedItem is opened.
        /// </summary>
        private void virtualTree1_CellDoubleClick(object sender, EventArgs e)
        {
            if (virtualTree1.SelectedItems.Count > 0)
            {
                frmWait frm = new frmWait();
                frm.Show();
                frm.setMessage("Öffne Personal...");
                // DoEvents lets the wait form paint its message before the blocking database load
                // below.
                Application.DoEvents();

                DataRow drow = (DataRow)virtualTree1.SelectedItem;

                int iPersonalId = 0;
                // The tree holds rows from more than one table. A TBL_PERSONAL row with ID 42
                // yields 42, while a row from any other table must carry the personnel id in
                // PersonalID. Convert.ToInt32 throws if the column is DBNull.
                if (drow.Table.TableName.Equals("TBL_PERSONAL"))
                {
                    iPersonalId = Convert.ToInt32(drow["ID"]);
                }
                else
                {
                    iPersonalId = Convert.ToInt32(drow["PersonalID"]);
                }

                Personal personal = GlobalData.personalDB.GetPersonal(iPersonalId);
                // If no record is found, no tab opens, but the wait form is still hidden below.
                if (personal != null)
                {
                    Details Detail = new Details(personal, Details.Status.Standard);
                    // The tab name "Personal#42" is the key that checkForContent and closeContent
                    // match on after a delete.
                    Detail.Name = "Personal#" + personal.ID.ToString();
                    GlobalData.createContent(Detail, true);
                }

                frm.Hide();
                Application.DoEvents();
            }
        }

        private void tsbPeronalNew_Click(object sender, EventArgs e)
        {
            // Opens an empty detail tab in new-record mode; no personnel object is passed in.
            Details Detail = new Details(null, Details.Status.Neuanlage_Personal);
            GlobalData.createContent(Detail, true);
        }

        private void tsbtnPersonalDelete_Click(object sender, EventArgs e)
        {
            loeschePersonal();
        }

        /// <summary>
        /// Deletes the selected records after a yes/no confirmation. Several selected rows share
        /// one confirmation, and a single row gets its own. Errors the data layer reports during
        /// the call go to DAL_OnCustomSqlErrorThrown. Afterwards, any entries in
        /// _customSqlErrorEvents are shown in one dialog. On an empty selection nothing is asked or
        /// deleted.
        /// </summary>
        public void loeschePersonal()
        {
            // The handler is attached for this call only. The outer finally detaches it on every
            // exit, so repeated deletes do not stack subscriptions.
            GlobalData.DAL.OnCustomSqlErrorThrown += new GarbeRa.CustomSqlErrorEventArgs.CustomSqlErrorThrownDelegate(DAL_OnCustomSqlErrorThrown);
            try
            {
                if (virtualTree1.SelectedItems.Count > 0)
                {
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en");
                    string _String1 = GlobalData.ResourceManagerService.Get(CodeKey).GetString("String1", culture);

                    string _Message = "Möchten Sie das gewählte Personal wirklich löschen ?";
                    if (virtualTree1.SelectedItems.Count > 1)
                    {
                        if (MessageBox.Show(_Message, "Personal löschen", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // The selection is copied into an array first, so the loop walks a
                            // fixed snapshot instead of the live selection while records
                            // disappear.
                            DataRow[] dRows = new DataRow[virtualTree1.SelectedItems.Count];
                            virtualTree1.SelectedItems.CopyTo(dRows, 0);

                            // Change notifications are switched off while deleting, so the list is
                            // not reloaded once per deleted record. It is reloaded once after the
                            // loop. If a delete throws, the loop stops and this handler is
                            // attached again.
                            GlobalData.Personalobserver.OnPersonalChanged -= new Personalobserver.personalChanged(Personal_OnChanged);

                            // This branch has no catch. A failing delete ends the loop, the
                            // finally re-attaches the change handler, and the exception leaves the
                            // method without the list reload or the error dialog.
                            try
                            {
                            foreach (DataRow drow in dRows)
                            {
                                int iPersonalId = 0;
                                if (drow.Table.TableName.Equals("TBL_PERSONAL"))
                                {
                                    iPersonalId = Convert.ToInt32(drow["ID"]);
                                }
                                else
                                {
                                    iPersonalId = Convert.ToInt32(drow["PersonalID"]);
                                }

                                // The record is loaded before it is deleted, so FireDelete and the
                                // content manager still receive the object once its row is gone.
                                Personal personal = GlobalData.personalDB.GetPersonal(iPersonalId);
                                // Notifications and tab closing happen only when deletePersonal
                                // returns true. A false result skips that record silently and the
                                // loop goes on.
                                if (GlobalData.personalDB.deletePersonal(iPersonalId, GlobalData.CurrentUserID))
                                {
                                    GlobalData.Personalobserver.FireDelete(personal);
                                    // Closes the detail tab of this record if one is open, matched
                                    // by the same "Personal#" plus id name given when it was
                                    // opened.
                                    if (checkForContent("Personal#" + iPersonalId.ToString()) == true)
                                    {
                                        closeContent("Personal#" + iPersonalId.ToString());
                                    }
                                    IContentManager contentservice = (IContentManager)GlobalData.Host.ServiceContainer.GetService(typeof(IContentManager));
                                    // The content manager is looked up from the host's services
                                    // and skipped when absent. It is told that this object
                                    // changed, with the flag "D".
                                    if (contentservice != null) contentservice.BuinessObjectChanged(this, personal, "D");
                                }
                            }

                            }
                            finally
                            {
                                // Re-attached in finally, so the list keeps reacting to personnel
                                // changes even after a failed delete.
                                GlobalData.Personalobserver.OnPersonalChanged += new Personalobserver.personalChanged(Personal_OnChanged);
                            }

                            // One reload after the whole batch, using the current search text,
                            // page index and sort order.
                            fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
                        }
                    }
                    else
                    {
                        DataRow drow = (DataRow)virtualTree1.SelectedItem;

                        int iPersonalId = 0;
                        if (drow.Table.TableName.Equals("TBL_PERSONAL"))
                        {
                            iPersonalId = Convert.ToInt32(drow["ID"]);
                        }
                        else
                        {
                            iPersonalId = Convert.ToInt32(drow["PersonalID"]);
                        }

                        // Loaded before the question is shown, so the same object is used for the
                        // notifications after a confirmed delete.
                        Personal personal = GlobalData.personalDB.GetPersonal(iPersonalId);

                        if (MessageBox.Show(_Message, "Personal löschen", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // In the single-row case any exception is caught and reported instead
                            // of propagating. The method then continues to show collected SQL
                            // messages.
                            try
                            {
                                if (GlobalData.personalDB.deletePersonal(iPersonalId, GlobalData.CurrentUserID))
                                {
                                    GlobalData.Personalobserver.FireDelete(personal);
                                    if (checkForContent("Personal#" + iPersonalId.ToString()) == true)
                                    {
                                        closeContent("Personal#" + iPersonalId.ToString());
                                    }
                                    IContentManager contentservice = (IContentManager)GlobalData.Host.ServiceContainer.GetService(typeof(IContentManager));
                                    if (contentservice != null) contentservice.BuinessObjectChanged(this, personal, "D");
                                }
                            }
                            catch (Exception ex)
                            {
                                // The wrapped exception states a dependency on other data as the
                                // reason and adds the original message. The failing id is attached
                                // under "PersonalID" in Data for the handler.
                                GarbeRa.GarbeRa hudiv_ex = new GarbeRa.GarbeRa("Das Personal konnte nicht gelöscht werden, da es bei anderen Daten" +
                                                                                                            " als Abhängigkeit verwendet wird! " + ex.Message,
                                                                                GarbeRa.GarbeRaLevel.NORMAL,
                                              ex);
                                hudiv_ex.Data.Add("PersonalID", iPersonalId);

                                GarbeRa.GarbeRaHandler handler = new GarbeRa.GarbeRaHandler();
                                handler.Handle(hudiv_ex);
                            }
                        }
                    }

                    // Anzeigen der Meldungen, falls welche vorhanden sind
                    if (_customSqlErrorEvents.Count > 0)
                    {
                        // Shows all messages collected during this delete in one modal dialog,
                        // then empties the list so the next call starts clean.
                        new ZenraVo.CTR.ctrRaisedError(_customSqlErrorEvents).ShowDialog();
                        _customSqlErrorEvents.Clear();
                    }
                }
            }
            finally
            {
                // Removing with a new delegate instance works because delegates compare equal when
                // their target and method match.
                GlobalData.DAL.OnCustomSqlErrorThrown -= new GarbeRa.CustomSqlErrorEventArgs.CustomSqlErrorThrownDelegate(DAL_OnCustomSqlErrorThrown);
            }
        }
        /// <summary>
        /// Reloads the list with the current search text, page index and sort order whenever the
        /// personnel observer reports a change.
        /// </summary>
        public void Personal_OnChanged(Personal personal)
        {
            fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
        }

        /// <summary>
        /// Returns true if any open "Personal" content has exactly this name (case-sensitive string
        /// equality). The loop runs to the end even after a hit. Contents with a null name are
        /// skipped, and a null pName always yields false.
        /// </summary>
        public bool checkForContent(string pName)
        {
            bool bResult = false;
            List<DockContent> liste = GlobalData.Host.getContents("Personal");
            foreach (DockContent dockContent in liste)
            {
                if (dockContent.Name != null && pName != null)
                {
                    if (dockContent.Name.ToString().Equals(pName))
                    {
                        bResult = true;
                    }
                }
            }
            return bResult;
        }
        /// <summary>
        /// Closes every open "Personal" content whose name equals pName, not just the first one. A
        /// null pName closes nothing.
        /// </summary>
        public void closeContent(string pName)
        {
            List<DockContent> liste = GlobalData.Host.getContents("Personal");
            foreach (DockContent dockContent in liste)
            {
                if (dockContent.Name != null && pName != null)
                {
                    if (dockContent.Name.ToString().Equals(pName))
                    {
                        dockContent.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Prepares an exported table so column headers are readable and distinct. Columns whose
        /// names contain ';' take the caption of the tree column with that name. When that caption
        /// is already taken, a running number is appended. Example: with columns "Name", "a;1" and
        /// "b;2", both captioned "Name", "Name" counts as used once, "a;1" becomes "Name 2" and
        /// "b;2" becomes "Name 3". It then clears constraints and relations and drops ID and
        /// RowNumber.
        /// </summary>
        private void renameTableColumnsToCaptionUnique(DataTable pDataTable, Infralution.Controls.VirtualTree.VirtualTree pVirtualTree)
        {
            // Maps tree column name to caption; if two tree columns share a name, the later
            // caption wins.
            Dictionary<string, string> captions = new Dictionary<string, string>();
            foreach (Column col in pVirtualTree.Columns)
            {
                captions[col.Name] = col.Caption;
            }

            //Schritt 1: herausfinden, welche uniquen Column-Names bereits in den Data Columns vorhanden sind
            Dictionary<string, int> uniqueColnames = new Dictionary<string, int>();

            //--Schritt 1.1: Auslesen der bereits als Caption genutzten Column Names
            foreach (DataColumn dc in pDataTable.Columns)
            {
                //wenn der Column name schon unique ist
                if (!dc.ColumnName.Contains(";"))
                    uniqueColnames[dc.ColumnName] = 1; //intialisieren mit 1 (= diesen Name schon einmal verwendet)
            }

            //Schritt 2: Namen der zu ändernden Columns bestimmen und unique machen
            foreach (DataColumn dc in pDataTable.Columns)
            {
                //wenn der Column name noch nicht unique ist
                if (dc.ColumnName.Contains(";"))
                {
                    // If no tree column has this name, the raw name containing ';' itself serves
                    // as the caption and is deduplicated the same way.
                    string uniqueColName = dc.ColumnName;
                    string captionName = uniqueColName;
                    if (captions.ContainsKey(uniqueColName))
                        captionName = captions[uniqueColName];

                    //wenn der zukünftige Caption-Name schon einmal verwendet wurde
                    if (uniqueColnames.ContainsKey(captionName))
                    {
                        int iCount = uniqueColnames[captionName];
                        iCount++;
                        uniqueColnames[captionName] = iCount;

                        uniqueColName = captionName + " " + iCount;
                    }
                    else
                    {
                        uniqueColnames[captionName] = 1;
                        uniqueColName = captionName;
                    }

                    dc.ColumnName = uniqueColName;
                }
            }

            // Removing a column that belongs to a constraint or relation throws, so all
            // constraints of every table in the DataSet, and its relations, are cleared before ID
            // and RowNumber are removed.
            if (pDataTable.DataSet != null)
            {
                //entfernen aller Datenbank-Constraints und Relations
                foreach (DataTable dt in pDataTable.DataSet.Tables)
                    dt.Constraints.Clear();
                pDataTable.DataSet.Relations.Clear();
            }

            if (pDataTable.Columns.Contains("ID"))
                pDataTable.Columns.Remove("ID");

            if (pDataTable.Columns.Contains("RowNumber"))
                pDataTable.Columns.Remove("RowNumber");
        }

        /// <summary>
        /// Exports the full personnel table, not just the current view, to Excel. It adds a Barcode
        /// column built as "PO" plus the personnel number, so number 1234 becomes "PO1234".
        /// </summary>
        private void listeGesamtübersichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dt = GlobalData.personalDB.GetPersonal_Datatable();
            dt.Columns.Add("Barcode");
            foreach (DataRow dr in dt.Rows)
            {
                dr["Barcode"] = "PO" + dr["Personalnummer"].ToString();
            }

            try
            {
                // The wait form is hidden on both the normal and the failing path, and the
                // exception is thrown on to the caller.
                GlobalData.frmWait.Show();
                Application.DoEvents();

                if (dt != null)
                {
                    Export.DataTabletoExcel(dt);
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
        /// Exports the rows currently loaded in dsPersonal. Working on a copy keeps the added
        /// Barcode column, the renamed columns and the cleared constraints away from the data bound
        /// to the tree.
        /// </summary>
        private void listeAktuelleAnsichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataSet dsClonedPersonal = dsPersonal.Copy();
            DataTable dt_Clone = dsClonedPersonal.Tables[0];
            dt_Clone.Columns.Add("Barcode");

            foreach (DataRow dr in dt_Clone.Rows)
            {
                dr["Barcode"] = "PO" + dr["Personalnummer"].ToString();
            }

            //sicherstellen, dass alle Column-Namen eindeitig sind
            renameTableColumnsToCaptionUnique(dt_Clone, virtualTree1);

            try
            {
                GlobalData.frmWait.Show();
                Application.DoEvents();

                if (dt_Clone != null)
                {
                    Export.DataTabletoExcel(dt_Clone);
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
        /// The delete button is enabled exactly when something is selected. The status bar count is
        /// then refreshed.
        /// </summary>
        private void virtualTree1_SelectionChanged(object sender, EventArgs e)
        {
            if (virtualTree1.SelectedItems.Count > 0)
                tsbtnPersonalDelete.Enabled = true;
            else
                tsbtnPersonalDelete.Enabled = false;

            countSelectedParentRows();
        }

        /// <summary>
        /// Counts parent rows of the selected tree rows for the status bar. A selected row at level
        /// 1 adds its parent each time. A deeper row adds its parent only if that parent is not yet
        /// in the list, so two selected rows under the same level-2 parent count once.
        /// </summary>
        private void countSelectedParentRows()
        {
            int anzahl = -1;
            List<Infralution.Controls.VirtualTree.Row> parentRows = new List<Infralution.Controls.VirtualTree.Row>();
            if (virtualTree1.SelectedRows.Count> 0)
            {
                for (int i = 0; i < virtualTree1.SelectedRows.Count; i++)
                {
                    if (virtualTree1.SelectedRows[i].Level == 1)
                        parentRows.Add(virtualTree1.SelectedRows[i].ParentRow);
                    else
                        if( !(parentRows.Contains(virtualTree1.SelectedRows[i].ParentRow)))
                            parentRows.Add(virtualTree1.SelectedRows[i].ParentRow);
                }
            }

            anzahl = parentRows.Count;

            // Shows the collected count next to personalcount, for example "… Gruppe: 3 / 120".
            // With no selection the count is 0.
            statusStrip1.Items[0].Text ="Anzahl Datensätze in der ausgewählten Gruppe: " + anzahl +" / "+personalcount;
        }

        /// <summary>
        /// Opens an organisation chart for a department picked in a dialog that receives the
        /// department list and the user rights. Nothing opens on cancel or an empty choice.
        /// </summary>
        private void tsbtnOrganigramm_Click_1(object sender, EventArgs e)
        {
            frmDatenSelektionAbteilung frmDateSel = new frmDatenSelektionAbteilung(GlobalData.Abteilungen, GlobalData.UserRights);

            if (frmDateSel.ShowDialog() == DialogResult.OK)
            {
                if (frmDateSel.SelectedValue != null)
                {
                    try
                    {
                        OrgChart.OrgChart newOC = new OrgChart.OrgChart(frmDateSel.SelectedValue);
                        GlobalData.createContent(newOC, true);
                    }
                    catch (DllNotFoundException ex)
                    {
                        MessageBox.Show(ex.Message, "Hinweis!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }

        /// <summary>
        /// Puts each of the seven filter controls into its own panel that can dock only on the
        /// left, cannot be moved by the user and has no close button. The tree goes into the
        /// document area and fills it.
        /// </summary>
        private void createDockingFilters()
        {
            dcDienstgrade = new WeifenLuo.WinFormsUI.Docking.DockContent();
            dcDienstgrade.Controls.Add(filterDienstgrade);
            dcDienstgrade.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft;
            dcDienstgrade.AllowEndUserDocking = false;
            dcDienstgrade.TabText = "Dienstgrade";
            dcDienstgrade.Icon = Icon.FromHandle(Properties.Resources.award_star_gold_3.GetHicon());
            dcDienstgrade.Show(this.dockPanel1, DockState.DockLeft);
            dcDienstgrade.Font = new Font("Microsoft Sans Serif", 8.25F);
            // The handler is attached after Show, so the visibility change caused by this first
            // Show does not reach it.
            dcDienstgrade.VisibleChanged += dcDienstgrade_VisibleChanged;
            dcDienstgrade.CloseButton = false;

            dcPersonalGruppen = new WeifenLuo.WinFormsUI.Docking.DockContent();
            dcPersonalGruppen.Controls.Add(filterPersonalgruppen);
            dcPersonalGruppen.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft;
            dcPersonalGruppen.AllowEndUserDocking = false;
            dcPersonalGruppen.TabText = "Personalgruppen";
            dcPersonalGruppen.Icon = Icon.FromHandle(Properties.Resources.personalgruppe.GetHicon());
            dcPersonalGruppen.Show(this.dockPanel1, DockState.DockLeft);
            dcPersonalGruppen.Font = new Font("Microsoft Sans Serif", 8.25F);
            dcPersonalGruppen.VisibleChanged += dcPersonalGruppen_VisibleChanged;
            dcPersonalGruppen.CloseButton = false;

            dcAbteilungen = new WeifenLuo.WinFormsUI.Docking.DockContent();
            dcAbteilungen.Controls.Add(filterAbteilungen);
            dcAbteilungen.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft;
            dcAbteilungen.AllowEndUserDocking = false;
            dcAbteilungen.TabText = "Abteilungen";
            dcAbteilungen.Icon = Icon.FromHandle(Properties.Resources.f_folder.GetHicon());
            dcAbteilungen.Show(this.dockPanel1, DockState.DockLeft);
            dcAbteilungen.Font = new Font("Microsoft Sans Serif", 8.25F);
            dcAbteilungen.VisibleChanged += dcAbteilungen_VisibleChanged;
            dcAbteilungen.CloseButton = false;

            dcQualifikationen = new WeifenLuo.WinFormsUI.Docking.DockContent();
            dcQualifikationen.Controls.Add(filterQualifikationen);
            dcQualifikationen.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft;
            dcQualifikationen.AllowEndUserDocking = false;
            dcQualifikationen.TabText = "Qualifikationen";
            dcQualifikationen.Icon = Icon.FromHandle(Properties.Resources.doktorhut_Icon.GetHicon());
            dcQualifikationen.Show(this.dockPanel1, DockState.DockLeft);
            dcQualifikationen.Font = new Font("Microsoft Sans Serif", 8.25F);
            dcQualifikationen.VisibleChanged += dcQualifikationen_VisibleChanged;
            dcQualifikationen.CloseButton = false;

            dcLehrgaenge = new WeifenLuo.WinFormsUI.Docking.DockContent();
            dcLehrgaenge.Controls.Add(filterLehrgaenge);
            dcLehrgaenge.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft;
            dcLehrgaenge.AllowEndUserDocking = false;
            dcLehrgaenge.TabText = "Lehrgänge";
            dcLehrgaenge.Icon = Icon.FromHandle(Properties.Resources.Lehrgang.GetHicon());
            dcLehrgaenge.Show(this.dockPanel1, DockState.DockLeft);
            dcLehrgaenge.Font = new Font("Microsoft Sans Serif", 8.25F);
            dcLehrgaenge.VisibleChanged += dcLehrgaenge_VisibleChanged;
            dcLehrgaenge.CloseButton = false;

            dcFunktionen = new WeifenLuo.WinFormsUI.Docking.DockContent();
            dcFunktionen.Controls.Add(filterFunktionen);
            dcFunktionen.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft;
            dcFunktionen.AllowEndUserDocking = false;
            dcFunktionen.TabText = "Funktionen";
            dcFunktionen.Icon = Icon.FromHandle(Properties.Resources.f_shape_square.GetHicon());
            dcFunktionen.Show(this.dockPanel1, DockState.DockLeft);
            dcFunktionen.Font = new Font("Microsoft Sans Serif", 8.25F);
            dcFunktionen.VisibleChanged += dcFunktionen_VisibleChanged;
            dcFunktionen.CloseButton = false;

            dcStatus = new WeifenLuo.WinFormsUI.Docking.DockContent();
            dcStatus.Controls.Add(filterStatus);
            dcStatus.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft;
            dcStatus.AllowEndUserDocking = false;
            dcStatus.TabText = "Status";
            dcStatus.Icon = Icon.FromHandle(Properties.Resources.flag_green.GetHicon());
            dcStatus.Show(this.dockPanel1, DockState.DockLeft);
            dcStatus.Font = new Font("Microsoft Sans Serif", 8.25F);
            dcStatus.VisibleChanged += dcStatus_VisibleChanged;
            dcStatus.CloseButton = false;

            // The list itself lives in the document area, while all filter panels sit in the left
            // area.
            DockContent dcVirtualTree = new DockContent();
            dcVirtualTree.Controls.Add(virtualTree1);
            dcVirtualTree.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            virtualTree1.Dock = DockStyle.Fill;
            dcVirtualTree.AllowEndUserDocking = false;
            dcVirtualTree.Show(this.dockPanel1, DockState.Document);
        }

        /// <summary>
        /// VisibleChanged fires on both showing and hiding. Each of the seven panel handlers below
        /// acts only when its panel becomes visible, then calls the matching toolbar filter handler
        /// so the checked button follows the panel in front.
        /// </summary>
        private void dcAbteilungen_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dockContent = (DockContent)sender;
            if (dockContent.Visible) tsbtnFilterAbteilung_Click(sender, e);
        }
        private void dcFunktionen_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dockContent = (DockContent)sender;
            if (dockContent.Visible) tsbtnFilterFunktionen_Click(sender, e);
        }
        private void dcStatus_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dockContent = (DockContent)sender;
            if (dockContent.Visible) tsbtn_FilterStatus_Click(sender, e);
        }
        private void dcQualifikationen_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dockContent = (DockContent)sender;
            if (dockContent.Visible) tsbtnFilterQualifikation_Click(sender, e);
        }

        private void dcPersonalGruppen_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dockContent = (DockContent)sender;
            if (dockContent.Visible) tsbtnFilterGruppe_Click(sender, e);
        }

        private void dcLehrgaenge_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dockContent = (DockContent)sender;
            if (dockContent.Visible) tsbtnFilterLehrgang_Click(sender, e);
        }

        private void dcDienstgrade_VisibleChanged(object sender, EventArgs e)
        {
            DockContent dockContent = (DockContent)sender;
            if (dockContent.Visible) tsbtnFilterDienstgrad_Click(sender, e);
        }

        /// <summary>
        /// Context-menu entry, same delete flow as the toolbar button.
        /// </summary>
        private void personalLoeschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loeschePersonal();
        }

        private void personalBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (virtualTree1.SelectedItems.Count > 0)
            {
                // Only the row in SelectedItem is opened, even when several rows are selected.
                DataRow drow = (DataRow)virtualTree1.SelectedItem;

                int iPersonalId = 0;
                if (drow.Table.TableName.Equals("TBL_PERSONAL"))
                {
                    iPersonalId = Convert.ToInt32(drow["ID"]);
                }
                else
                {
                    iPersonalId = Convert.ToInt32(drow["PersonalID"]);
                }

                Personal personal = GlobalData.personalDB.GetPersonal(iPersonalId);
                if (personal != null)
                {
                Details Detail = new Details(personal, Details.Status.Standard);
                // This path opens the record with the same null check used on double-click.
                Detail.Name = "Personal#" + personal.ID.ToString();
                GlobalData.createContent(Detail, true);
                }
            }
        }

        /// <summary>
        /// Resets every filter. It clears the saved filter name, unchecks each saved-filter menu
        /// entry, calls each filter control's reset, restores default button icons and tooltips,
        /// empties the search box and reloads the list.
        /// </summary>
        private void tbtn_alleFilterentfernen_Click(object sender, EventArgs e)
        {
            sActSavedFiltername = "";
            // Each drop-down entry is cast to ToolStripMenuItem by the foreach.
            foreach (ToolStripMenuItem oMenu in tddOpenFilter.DropDownItems)
            {
                oMenu.Checked = false;
            }

            filterAbteilungen.EntferneFilter();
            filterDienstgrade.entferneFilter();
            filterLehrgaenge.entferneFilter();
            filterPersonalgruppen.entferneFilter();
            filterQualifikationen.entferneFilter();
            filterStatus.entferneFilter();
            filterFunktionen.entferneFilter();

            tsbtnFilterAbteilung.ToolTipText = "Abteilungen";
            tsbtnFilterAbteilung.Image = Properties.Resources.f_folder;
            tsbtnFilterDienstgrad.Image = Properties.Resources.award_star_gold_3;
            tsbtnFilterDienstgrad.ToolTipText = "Dienstgrade";
            tsbtnFilterLehrgaenge.ToolTipText = "Lehrgänge";
            tsbtnFilterLehrgaenge.Image = Properties.Resources.Lehrgang;
            tsbtnFilterGruppe.ToolTipText = "Personalgruppen";
            tsbtnFilterGruppe.Image = Properties.Resources.personalgruppe;
            tsbtnFilterQualifikationen.ToolTipText = "Qualifikationen";
            tsbtnFilterQualifikationen.Image = Properties.Resources.doktorhut_Icon;
            tsbtn_FilterStatus.Image = Properties.Resources.flag_green;
            tsbtn_FilterStatus.ToolTipText = "Stati";
            tsbtnFilterFunktionen.Image = Properties.Resources.f_shape_square;
            tsbtnFilterFunktionen.ToolTipText = "Funktionen";
            // Cleared before the reload below, so the list is fetched with an empty search text
            // while keeping the current page index and sort order.
            txtSearch.Text = "";
            btnClearTextfilter.Image = Properties.Resources.Filter2HS;
            tbtn_alleFilterentfernen.Image = Properties.Resources.Filter2HS;
            tddOpenFilter.Image = Properties.Resources.GlobalSearch;

            fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
        }

        /// <summary>
        /// Opens a barcode print preview for the selection, using the configured printer name. One
        /// row goes to the single preview. Several rows are loaded in selection order and passed as
        /// one list to the multi preview. Nothing happens when nothing is selected.
        /// </summary>
        private void personalbarcodeDruckenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (virtualTree1.SelectedItems.Count > 0)
            {
                if (virtualTree1.SelectedItems.Count == 1)
                {
                    DataRow drow = (DataRow)virtualTree1.SelectedItem;

                    int iPersonalId = 0;
                    if (drow.Table.TableName.Equals("TBL_PERSONAL"))
                    {
                        iPersonalId = Convert.ToInt32(drow["ID"]);
                    }
                    else
                    {
                        iPersonalId = Convert.ToInt32(drow["PersonalID"]);
                    }

                    // A null result is handed to the preview unchanged; there is no null check
                    // here.
                    Personal personal = GlobalData.personalDB.GetPersonal(iPersonalId);
                    
                    frmBarcodePreview frm = new frmBarcodePreview(GlobalData.PrinterName, personal);
                    frm.ShowDialog();    
                }
                else
                {
                    DataRow[] dRows = new DataRow[virtualTree1.SelectedItems.Count];
                    virtualTree1.SelectedItems.CopyTo(dRows, 0);
                    List<object> liste = new List<object>();

                    foreach (DataRow drow in dRows)
                    {
                        int iPersonalId = 0;
                        if (drow.Table.TableName.Equals("TBL_PERSONAL"))
                        {
                            iPersonalId = Convert.ToInt32(drow["ID"]);
                        }
                        else
                        {
                            iPersonalId = Convert.ToInt32(drow["PersonalID"]);
                        }

                        // Records that are not found are added as null entries, so the list count
                        // always equals the number of selected rows.
                        Personal personal = GlobalData.personalDB.GetPersonal(iPersonalId);
                        liste.Add(personal);
                    }

                    if (liste.Count > 0)
                    {
                        frmBarcodePreviewMulti frm = new frmBarcodePreviewMulti(GlobalData.PrinterName, liste);
                        frm.ShowDialog();
                    }
                }
            }
        }
    }
}
