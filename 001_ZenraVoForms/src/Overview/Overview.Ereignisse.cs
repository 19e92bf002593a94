/*
 * Holds the event handlers of the inventory overview dock window: context menu, toolbar, tree,
 * filter buttons and form closing. Most handlers end by calling fillListViewInventar with the
 * current search text, page index, sort column, sort direction and view, so the tree is rebuilt
 * from the database after each change. Cell display is shaped in virtualTree1_GetCellData, which
 * turns raw ID, flag and timestamp values into names, Ja/Nein and dd.MM.yyyy text. Storage
 * locations are deleted and historical stock is exported through GlobalData.DB. Named filters are
 * saved to per-user UserSettings, and on closing the tree layout, toolbar layout and active filter
 * are written through oUS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

using WeifenLuo.WinFormsUI.Docking;
using Infralution.Controls.VirtualTree;

using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.Forms.Details.Controls;
using ZenraVo.Database;
using ZenraVo.CTR;
using System.ComponentModel;
using ZenraVo.Settings;
using System.Globalization;

namespace ZenraVo.Forms.Overview
{
    public partial class Overview : DockContent, ITF.IContentNotifier
    {
        /// <summary>
        /// Deletes storage-location assignments for the selected rows, only in the Lagerbestand
        /// view. Each selected item is a DataRow. Rows with an inventory ID are deleted per
        /// inventory with deleteLagerstandort. Rows without one but with a WarengruppenID are
        /// deleted per product group with deleteLagerstandort_forWarengruppe. The tree is reloaded
        /// once, after all rows are handled.
        /// </summary>
        private void lagerstandortLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.AktuelleDarstellung == VirtualTreeBuilderInventar.Sicht.Lagerbestand)
            {
                if (this.virtualTree1.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < this.virtualTree1.SelectedItems.Count; i++)
                    {
                        DataRow lDataRow = (DataRow)this.virtualTree1.SelectedItems[i];

                        // A location row is replaced by its parent inventory row, and the parent
                        // is then handled like a TBL_INVENTAR row. When the parent has child
                        // location rows, every child's StandortID is deleted, not only the
                        // selected one. Example: selecting location 3 of inventory 7, which also
                        // has location 5, calls deleteLagerstandort(7, 3) and
                        // deleteLagerstandort(7, 5).
                        if (lDataRow.Table.TableName == "TBL_STANDORTE")
                        {
                            lDataRow = lDataRow.GetParentRow(lDataRow.Table.DataSet.Relations["TBL_INVENTARTBL_STANDORTE"]);

                            if (lDataRow["ID"] != DBNull.Value)
                            {
                                // The ID is converted through its string form, so a non-numeric
                                // value throws FormatException here.
                                int inventarID = Convert.ToInt32(lDataRow["ID"].ToString());
                                DataRow[] rows = lDataRow.GetChildRows(lDataRow.Table.DataSet.Relations["TBL_INVENTARTBL_STANDORTE"]);

                                // With no child rows, the row's own StandortID column is used.
                                // That column is checked for DBNull first.
                                if (rows.Length > 0)
                                {
                                    foreach (DataRow row in rows)
                                    {
                                        int standortID = Convert.ToInt32(row["StandortID"].ToString());
                                        GlobalData.DB.deleteLagerstandort(inventarID, standortID);
                                    }
                                }
                                else if (lDataRow["StandortID"] != DBNull.Value)
                                {
                                    int standortID = Convert.ToInt32(lDataRow["StandortID"].ToString());
                                    GlobalData.DB.deleteLagerstandort(inventarID, standortID);
                                }
                            }
                            else if (lDataRow["WarengruppenID"] != DBNull.Value)
                            {
                                int warengruppenID = Convert.ToInt32(lDataRow["WarengruppenID"].ToString());
                                DataRow[] rows = lDataRow.GetChildRows(lDataRow.Table.DataSet.Relations["TBL_INVENTARTBL_STANDORTE"]);

                                if (rows.Length > 0)
                                {
                                    foreach (DataRow row in rows)
                                    {
                                        int standortID = Convert.ToInt32(row["StandortID"].ToString());
                                        GlobalData.DB.deleteLagerstandort_forWarengruppe(warengruppenID, standortID);
                                    }
                                }
                                else if (lDataRow["StandortID"] != DBNull.Value)
                                {
                                    int standortID = Convert.ToInt32(lDataRow["StandortID"].ToString());
                                    GlobalData.DB.deleteLagerstandort_forWarengruppe(warengruppenID, standortID);
                                }
                            }
                        }
                        else if (lDataRow.Table.TableName == "TBL_INVENTAR")
                        {
                            if (lDataRow["ID"] != DBNull.Value)
                            {
                                int inventarID = Convert.ToInt32(lDataRow["ID"].ToString());
                                DataRow[] rows = lDataRow.GetChildRows(lDataRow.Table.DataSet.Relations["TBL_INVENTARTBL_STANDORTE"]);

                                if (rows.Length > 0)
                                {
                                    foreach (DataRow row in rows)
                                    {
                                        int standortID = Convert.ToInt32(row["StandortID"].ToString());
                                        GlobalData.DB.deleteLagerstandort(inventarID, standortID);
                                    }
                                }
                                else if (lDataRow["StandortID"] != DBNull.Value)
                                {
                                    int standortID = Convert.ToInt32(lDataRow["StandortID"].ToString());
                                    GlobalData.DB.deleteLagerstandort(inventarID, standortID);
                                }
                            }
                            else if (lDataRow["WarengruppenID"] != DBNull.Value)
                            {
                                int warengruppenID = Convert.ToInt32(lDataRow["WarengruppenID"].ToString());
                                DataRow[] rows = lDataRow.GetChildRows(lDataRow.Table.DataSet.Relations["TBL_INVENTARTBL_STANDORTE"]);

                                if (rows.Length > 0)
                                {
                                    foreach (DataRow row in rows)
                                    {
                                        int standortID = Convert.ToInt32(row["StandortID"].ToString());
                                        GlobalData.DB.deleteLagerstandort_forWarengruppe(warengruppenID, standortID);
                                    }
                                }
                                else if (lDataRow["StandortID"] != DBNull.Value)
                                {
                                    int standortID = Convert.ToInt32(lDataRow["StandortID"].ToString());
                                    GlobalData.DB.deleteLagerstandort_forWarengruppe(warengruppenID, standortID);
                                }
                            }
                        }

                        // TBL_LINEAR rows come from the flat view and have no child relation, so
                        // only the row's own StandortID is deleted. After the parent swap above,
                        // lDataRow belongs to the parent's table, so a swapped location row does
                        // not reach this branch.
                        if (lDataRow.Table.TableName == "TBL_LINEAR")
                        {
                            if (lDataRow["ID"] != DBNull.Value)
                            {
                                int inventarID = Convert.ToInt32(lDataRow["ID"].ToString());
                                // An empty StandortID string is skipped as well as DBNull, because
                                // Convert.ToInt32 on an empty string would throw.
                                if (lDataRow["StandortID"] != DBNull.Value && lDataRow["StandortID"].ToString().Length > 0)
                                {
                                    int standortID = Convert.ToInt32(lDataRow["StandortID"].ToString());
                                    GlobalData.DB.deleteLagerstandort(inventarID, standortID);
                                }
                            }
                            else if (lDataRow["WarengruppenID"] != DBNull.Value)
                            {
                                int warengruppenID = Convert.ToInt32(lDataRow["WarengruppenID"].ToString());
                                if (lDataRow["StandortID"] != DBNull.Value)
                                {
                                    int standortID = Convert.ToInt32(lDataRow["StandortID"].ToString());
                                    GlobalData.DB.deleteLagerstandort_forWarengruppe(warengruppenID, standortID);
                                }
                            }
                        }

                    }

                    // The reload keeps the current page, sort order and view, so the user stays
                    // where they were after the deletion.
                    this.fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), this.AktuelleDarstellung);
                }
            }
        }

        /// <summary>
        /// Opens the location management dialog modally. The tree is reloaded afterwards whatever
        /// the dialog result, because locations may have changed inside it.
        /// </summary>
        private void lagerstandortAnlegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LagerstandorteVerwalten lLagerstandorteVerwalten = new LagerstandorteVerwalten();
            lLagerstandorteVerwalten.ShowDialog();

            this.fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), this.AktuelleDarstellung);
        }

        /// <summary>
        /// Opens the detail window for the inventory behind a double-clicked relation node. The
        /// node's Tag is compared by exact type: an InventarRelation opens its related Inventar,
        /// and a plain Inventar opens itself. Tags of any other type do nothing.
        /// </summary>
        private void inventarRelationen1_DoubleClick(object sender, EventArgs e)
        {
            if (this.inventarRelationen1.SelectedNode != null)
            {
                if (this.inventarRelationen1.SelectedNode.Tag.GetType() == typeof(InventarRelation))
                {
                    InventarRelation lInventarRelation = (InventarRelation)this.inventarRelationen1.SelectedNode.Tag;
                    GlobalData.createContent_InventarDetails(lInventarRelation.Inventar.ID);
                }
                else if (this.inventarRelationen1.SelectedNode.Tag.GetType() == typeof(Inventar))
                {
                    Inventar lInventar = (Inventar)this.inventarRelationen1.SelectedNode.Tag;
                    GlobalData.createContent_InventarDetails(lInventar.ID);
                }
            }
        }


        /// <summary>
        /// Reloads the tree with the current settings. ObjectDataRefreshed also calls it with null
        /// event args, which this handler does not read.
        /// </summary>
        private void tsbtnDatenAktualisieren_Click(object sender, EventArgs e)
        {
            this.fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), this.AktuelleDarstellung);
        }

        /// <summary>
        /// Toggling the inactive-inventory checkbox reloads the current page with the same search
        /// and sort.
        /// </summary>
        private void CheckBoxInaktiveInventare_OnCheckedChanged(object sender, EventArgs e)
        {
            this.fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), this.AktuelleDarstellung);
        }

        /// <summary>
        /// Toggling the zero-quantity checkbox reloads the tree the same way, keeping the page
        /// index.
        /// </summary>
        private void checkBoxShow0MengenInventare_OnCheckedChanged(object sender, EventArgs e)
        {
            this.fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), this.AktuelleDarstellung);
        }

        /// <summary>
        /// The extended search panel is shown while the toolbar button is checked, so
        /// Panel1Collapsed is set to the inverse of Checked.
        /// </summary>
        private void TsbtnErweitertesuche_Click(object sender, EventArgs e)
        {
            this.splitContainerSuchen.Panel1Collapsed = !this.TsbtnErweitertesuche.Checked;
        }

        /// <summary>
        /// The extended-search flag is set before aktualisiere runs, so it is already true during
        /// that refresh.
        /// </summary>
        private void ctrlSucheErweitert1_OnStartsuche(object sender, EventArgs ea)
        {
            this.isErweitertSuche = true;
            this.aktualisiere();
        }

        /// <summary>
        /// Stops background work and then saves the window's user settings. CancelAsync only
        /// requests cancellation, so each worker must check CancellationPending itself. Settings
        /// are saved only when oUS exists.
        /// </summary>
        private void Overview_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.counterThread != null)
            {
                if (this.counterThread.IsAlive) this.counterThread.Abort();
            }

            foreach (BackgroundWorker bgw in this.bgwInventarList)
            {
                if (bgw.IsBusy) bgw.CancelAsync();
            }

            if (this.oUS != null)
            {
                // The tree layout is stored under a key that includes the current aktd value, so
                // each view keeps its own column layout.
                string sKeyName = "Overview." + this.aktd.ToString();
                this.oUS.StoreOptionVirtualTree(sKeyName, this.virtualTree1);
                this.oUS.StoreOptionToolStripPanelControls("Overview.ToolStrip.", this.toolStripContainer1.TopToolStripPanel);

                string filterName = "";
                // The filter pane counts as shown unless its dock state is Hidden.
                bool show = this.dcAbteilungen.PanelPane.DockState != DockState.Hidden;

                // Abteilung and Kostenstelle exclude each other through else-if. The three checks
                // below can each overwrite filterName, so when several buttons are checked the
                // last match wins. Example: Abteilung and Standort both checked stores "Standort".
                // If none is checked, an empty name is stored.
                if (this.tsbtnFilterAbteilung.Checked)
                    filterName = "Abteilung";
                else if (this.tsbtnFilterKostenstelle.Checked)
                    filterName = "Kostenstelle";

                if (this.tsbtnFilterPersonal.Checked)
                    filterName = "Personal";
                if (this.tsbtnFilterStandort.Checked)
                    filterName = "Standort";
                if (this.tsbtnFilterWarengruppe.Checked)
                    filterName = "Warengruppe";

                Console.WriteLine("FILTER NAME: " + filterName);
                Console.WriteLine("FILTER SHOW: " + show.ToString());

                this.oUS.StoreOption("Overview.FilterName", filterName);
                this.oUS.StoreOption("Overview.FilterShow", show.ToString());
                this.oUS.StoreOption("Overview.InaktiveInventare", this.checkBoxInaktiveInventare.Checked.ToString());

                // All options above are only staged with StoreOption. This single call writes them
                // to the database.
                this.oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Supplies the display value of each tree cell. The row binding first fills CellData with
        /// the raw field value, and the column's DataField then decides how that value is replaced.
        /// Raw values that are null, empty or negative IDs are left unchanged, and unknown IDs
        /// become null, which shows an empty cell.
        /// </summary>
        private void virtualTree1_GetCellData(object sender, GetCellDataEventArgs e)
        {
            RowBinding rowBinding = this.virtualTree1.GetRowBinding(e.Row);

            if (rowBinding != null)
            {
                rowBinding.GetCellData(e.Row, e.Column, e.CellData);

                // In the Inventar view, a row with children shows its child count after the
                // quantity. Example: a value of 12 with three child rows becomes "12  (3
                // Standorte)". Because Value is an object, += concatenates it as a string.
                if (e.Column.DataField.Equals("Menge"))
                {
                    if (this.AktuelleDarstellung == VirtualTreeBuilderInventar.Sicht.Inventar)
                    {
                        if (e.Row.NumChildren > 0)
                            e.CellData.Value += "  (" + e.Row.NumChildren + " Standorte)";
                    }
                }
                else if (e.Column.DataField.Equals("AbteilungsID"))
                {
                    if (e.CellData.Value != null)
                    {
                        if (e.CellData.Value.ToString().Length > 0)
                        {
                            int iAbteilungsID = Convert.ToInt32(e.CellData.Value);

                            // Department IDs are looked up in GlobalData.Abteilungen. An ID
                            // missing from the lookup clears the cell instead of showing the
                            // number.
                            if (iAbteilungsID >= 0)
                            {
                                if (GlobalData.Abteilungen.Contains(iAbteilungsID))
                                    e.CellData.Value = GlobalData.Abteilungen[iAbteilungsID];
                                else
                                    e.CellData.Value = null;
                            }
                        }
                    }
                }
                else if (e.Column.DataField.Equals("StandortID"))
                {
                    if (e.CellData.Value != null)
                    {
                        if (e.CellData.Value.ToString().Length > 0)
                        {
                            // A StandortID of "-1" is shown as "Verteilt". Any other non-negative
                            // ID is resolved by the row's StandortTyp column.
                            if (!e.CellData.Value.ToString().Equals("-1"))
                            {
                                int iStandortID = Convert.ToInt32(e.CellData.Value);

                                if (iStandortID >= 0)
                                {
                                    DataRow row = (DataRow)e.Row.Item;

                                    if (row["StandortTyp"].ToString().Equals("S"))
                                    {
                                        if (GlobalData.Standorte.Contains(iStandortID))
                                            e.CellData.Value = GlobalData.Standorte[iStandortID];
                                        else
                                            e.CellData.Value = null;
                                    }
                                    else if (row["StandortTyp"].ToString().Equals("P"))
                                    {
                                        Personal pPersonal = this.personalresolver.resolve(iStandortID);
                                        e.CellData.Value = pPersonal;
                                    }
                                    else if (row["StandortTyp"].ToString().Equals("I"))
                                    {
                                        // For type I, the ID is an inventory ID. An unknown ID
                                        // still shows "Vor Ort", without a name.
                                        if (GlobalData.Inventar.Contains(iStandortID))
                                            e.CellData.Value = "Vor Ort bei: " + GlobalData.Inventar[iStandortID];
                                        else
                                            e.CellData.Value = "Vor Ort";
                                    }
                                }
                            }
                            else
                            {
                                e.CellData.Value = "Verteilt";
                            }
                        }
                    }
                }
                else if (e.Column.DataField.Equals("WarengruppenID"))
                {
                    if (e.CellData.Value != null)
                    {
                        if (e.CellData.Value.ToString().Length > 0)
                        {
                            // Product group IDs are resolved the same way as departments: found
                            // IDs show the group, unknown non-negative IDs give an empty cell.
                            int iWarengruppenID = Convert.ToInt32(e.CellData.Value);
                            if (iWarengruppenID >= 0)
                            {
                                if (GlobalData.Warengruppen.Contains(iWarengruppenID))
                                    e.CellData.Value = GlobalData.Warengruppen[iWarengruppenID];
                                else
                                    e.CellData.Value = null;
                            }
                        }
                    }
                }
                else if (e.Column.DataField.Contains(";"))
                {
                    if (e.CellData != null && e.CellData.Value != null && e.CellData.Value.GetType() == typeof(string))
                    {
                        string text = (string)e.CellData.Value;

                        // A 19-character string with 'T' at index 10 matches the
                        // yyyy-MM-ddTHH:mm:ss layout. If it parses, it is shown as dd.MM.yyyy and
                        // the time part is dropped.
                        if (text.Length == 19 && text[10] == 'T')
                        {
                            DateTime for_date;
                            if (DateTime.TryParse(text, out for_date))
                            {
                                e.CellData.Value = for_date.ToString("dd.MM.yyyy");
                            }
                        }
                        else
                        {
                            // Other strings are tried as booleans. Convert.ToBoolean accepts only
                            // "True" or "False" in any case, giving "Ja" or "Nein". Any other text
                            // throws FormatException, which is swallowed, so the original text
                            // stays.
                            try
                            {
                                bool bValue = Convert.ToBoolean(e.CellData.Value);
                                if (bValue)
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

        #region Inventar Notification and fill Lists

        /// <summary>
        /// Change notifications from other windows end in a full reload. This happens for any
        /// List&lt;object&gt; or List&lt;Inventar&gt;, and for a single Inventar with action U, I,
        /// D or A. Other actions or object types are ignored.
        /// </summary>
        public void ObjectDataRefreshed(object sender, object businessObject, string pAction)
        {
            if (businessObject is List<object>)
            {
                tsbtnDatenAktualisieren_Click(sender, null);
            }
            else if (businessObject is List<Inventar>)
            {
                tsbtnDatenAktualisieren_Click(sender, null);
            }
            else if (businessObject is Inventar)
            {
                if (pAction.Equals("U"))
                {
                    tsbtnDatenAktualisieren_Click(sender, null);
                }
                else if (pAction.Equals("I"))
                {
                    tsbtnDatenAktualisieren_Click(sender, null);
                }
                else if (pAction.Equals("D"))
                {
                    tsbtnDatenAktualisieren_Click(sender, null);
                }
                else if (pAction.Equals("A"))
                {
                    tsbtnDatenAktualisieren_Click(sender, null);
                }
            }
        }

        #endregion

        #region Filter- und Datenaktualisierung

        /// <summary>
        /// Switches the filter pane to the status filter. The five other filter buttons are
        /// unchecked first, so the filter toolbar buttons behave like a single choice, and then the
        /// status dock content is brought to the front.
        /// </summary>
        private void tsBtn_InventarStatus_Click(object sender, EventArgs e)
        {
            this.tsbtnFilterAbteilung.Checked = false;
            this.tsbtnFilterKostenstelle.Checked = false;
            this.tsbtnFilterPersonal.Checked = false;
            this.tsbtnFilterStandort.Checked = false;
            this.tsbtnFilterWarengruppe.Checked = false;
            this.tsBtn_InventarStatus.Checked = true;
            this.dcStatus.Activate();
        }

        #endregion

        /// <summary>
        /// Copies the values of the selected tree cells to the clipboard through the tree's own
        /// helper.
        /// </summary>
        private void kopierenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.virtualTree1.kopiereWerteInZwischenablage();
        }

        private void virtualTree1_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Each selection change updates the status bar count of selected parent items.
        /// </summary>
        private void virtualTree1_SelectionChanged(object sender, EventArgs e)
        {
            this.countSelectedParentRows();
        }

        /// <summary>
        /// Counts the parent rows of the selected rows and writes "count / inventarCount" after a
        /// resource prefix in the first status strip item. For a Level 1 row the parent is added
        /// without a duplicate check, so three selected Level 1 rows count 3. For rows at other
        /// levels each parent is counted once, so two selected children of the same parent count 1.
        /// </summary>
        private void countSelectedParentRows()
        {
            int parentCount = 0;
            List<Row> rowList = new List<Row>();
            if (this.virtualTree1.SelectedRows.Count > 0)
            {
                for (int i = 0; i < this.virtualTree1.SelectedRows.Count; i++)
                {
                    if (this.virtualTree1.SelectedRows[i].Level == 1)
                        rowList.Add(this.virtualTree1.SelectedRows[i].ParentRow);
                    else
                    {
                        if (!rowList.Contains(this.virtualTree1.SelectedRows[i].ParentRow))
                            rowList.Add(this.virtualTree1.SelectedRows[i].ParentRow);
                    }
                }
            }
            parentCount = rowList.Count;
            this.statusStrip1.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen47", GlobalData.CultureInfo) + parentCount + " / " + this.inventarCount;
        }

        /// <summary>
        /// Clears the parameters picked by selection search and reloads the same page without them.
        /// </summary>
        private void tsbtnSelectedParamZuruecksetzen_Click(object sender, EventArgs e)
        {
            this.virtualTree1.SelectedSuchparameter.Clear();
            this.fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), this.AktuelleDarstellung);
        }

        /// <summary>
        /// A new selection-search query starts at page 1, because the old page index may lie beyond
        /// the new result count.
        /// </summary>
        private void virtualTree1_OnSelectedSearchParameterStart(object sender, EventArgs e)
        {
            this.currentInventarPageIndex = 1;
            this.fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), this.AktuelleDarstellung);
        }

        /// <summary>
        /// Exports the stock of a chosen past date to Excel, shaped like the current tree columns.
        /// The count query runs first, and its result is passed as the page size with page 1, so
        /// the single page holds every matching row. The wait form is shown, and
        /// Application.DoEvents lets it paint while the UI thread is busy.
        /// </summary>
        private void lagerbestandhistorischToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZenraVo.Controls.dlgLagerbestandHistorisch lDlgLagerbestandHistorisch = new ZenraVo.Controls.dlgLagerbestandHistorisch();
            if (lDlgLagerbestandHistorisch.ShowDialog() == DialogResult.OK)
            {
                DateTime lDatum = lDlgLagerbestandHistorisch.Datum;

                DataSet xDataSet = null;

                GlobalData.frmWait.Show();
                GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("FETCHDATA", GlobalData.CultureInfo));
                Application.DoEvents();

                int count = GlobalData.DB.getInventarCountLagermengen(this.filterAbteilungen1.SelectedAbteilungen, this.filterWarengruppen1.SelectedWarengruppen, this.filterStandorte1.SelectedStandort,
                    GlobalData.Standorte, this.filterKostenstellen1.SelectedKostenstellen, this.filterPersonal1.SelectedPersonal, this.txtSearch.Text.Trim(), GlobalData.UserRights);

                this.SetInventarCount(count);

                xDataSet = GlobalData.DB.getInventarLagermengenHistorisch(this.filterAbteilungen1.SelectedAbteilungen, this.filterWarengruppen1.SelectedWarengruppen, this.filterStandorte1.SelectedStandort,
                    GlobalData.Standorte, this.filterKostenstellen1.SelectedKostenstellen, null, count, 1, this.getOrderBy() + " " + this.getOrderByDirection(), GlobalData.UserRights, false, lDatum);

                // The export table gets one text column per distinct DataField of the tree, in
                // column order. Duplicates are skipped because a DataTable cannot hold two columns
                // with the same name.
                DataTable xDataTable = new DataTable();
                xDataTable.TableName = "Aktuelle Ansicht";

                foreach (Column lColumn in this.virtualTree1.Columns)
                {
                    if (!xDataTable.Columns.Contains(lColumn.DataField))
                        xDataTable.Columns.Add(lColumn.DataField);
                }

                if (xDataTable.Columns.Contains("StandortID"))
                {
                    // The ID columns are renamed so that the Excel headers read Standort and
                    // Warengruppe. ImportRow below then fills them from TBL_LINEAR's name columns
                    // of the same names.
                    xDataTable.Columns["StandortID"].ColumnName = "Standort";
                }

                if (xDataTable.Columns.Contains("WarengruppenID"))
                {
                    xDataTable.Columns["WarengruppenID"].ColumnName = "Warengruppe";
                }

                // Bestand is added to both tables. ImportRow copies values by column name, so the
                // percentage only reaches the export table if both tables have the column. Columns
                // with no match in TBL_LINEAR stay empty.
                xDataTable.Columns.Add("Bestand");
                xDataSet.Tables["TBL_LINEAR"].Columns.Add("Bestand");
                foreach (DataRow row in xDataSet.Tables["TBL_LINEAR"].Rows)
                {
                    // The stock level is stored as text with a percent sign, for example 80
                    // becomes "80 %".
                    row["Bestand"] = this.getBestandProzentual(row) + " %";
                    xDataTable.ImportRow(row);
                }
                
                GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("WRITEDATA", GlobalData.CultureInfo));
                Application.DoEvents();

                try
                {
                    GlobalData.frmWait.Show();
                    Application.DoEvents();

                    if (xDataTable != null)
                    {
                        ZenraVo.BLL.Export.Export.DataTabletoExcel(xDataTable);
                    }

                    GlobalData.frmWait.Hide();
                    Application.DoEvents();
                }
                catch (Exception x)
                {
                    GlobalData.frmWait.Hide();
                    Application.DoEvents();
                    throw (x);
                }

                GlobalData.frmWait.Hide();
                Application.DoEvents();
                // Clearing the message leaves the shared wait form empty for its next use.
                GlobalData.frmWait.setMessage("");
            }
        }

        /// <summary>
        /// Starts the tree's selection search without a preset filter text.
        /// </summary>
        private void selektionsSucheToolStripMenuItem(object sender, EventArgs e)
        {
            this.virtualTree1.SelektionsSuche_Start();
        }

        /// <summary>
        /// Applies only the ';' field formatting of virtualTree1_GetCellData, without the ID
        /// lookups. Timestamps become dd.MM.yyyy, and "True"/"False" become Ja/Nein. The row
        /// binding still fills the raw value first.
        /// </summary>
        private void virtualTree1_GetCellData_FormatDateTime(object sender, GetCellDataEventArgs e)
        {
            RowBinding rowBinding = this.virtualTree1.GetRowBinding(e.Row);

            if (rowBinding != null)
            {
                rowBinding.GetCellData(e.Row, e.Column, e.CellData);

                if (e.Column.DataField.Contains(";"))
                {
                    if (e.CellData != null && e.CellData.Value != null && e.CellData.Value.GetType() == typeof(string))
                    {
                        string text = (string)e.CellData.Value;

                        if (text.Length == 19 && text[10] == 'T')
                        {
                            DateTime for_date;
                            if (DateTime.TryParse(text, out for_date))
                            {
                                e.CellData.Value = for_date.ToString("dd.MM.yyyy");
                            }
                        }
                        else
                        {
                            try
                            {
                                bool bValue = Convert.ToBoolean(e.CellData.Value);
                                if (bValue)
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
        /// Exports the marked tree values to Excel. Nothing happens when the tree returns no table
        /// or a table without rows.
        /// </summary>
        private void datenNachExcelExportierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable xDataTable = this.virtualTree1.MarkierenWerteExportieren();
            if (xDataTable != null)
            {
                if (xDataTable.Rows.Count > 0)
                {
                    if (xDataTable != null)
                    {
                        ZenraVo.BLL.Export.Export.DataTabletoExcel(xDataTable);
                    }
                }
            }
        }

        #region Auswertung/Export

        /// <summary>
        /// The report list is reloaded from the server each time the drop-down opens, so it
        /// reflects the current server state.
        /// </summary>
        void toolStripDropDownButton1_DropDownOpening(object sender, EventArgs e)
        {
            // Berichte online abrufen ...
            this.loadServerBerichte();
        }

        /// <summary>
        /// Adds plugin actions from the service container's action manager to the context menu and
        /// the view drop-down. Without an action manager, nothing is added. Items are appended, not
        /// replaced, so a second call adds them again.
        /// </summary>
        private void fillActions()
        {
            ElnoNoIvActionManager.IActionManager actionManager = (ElnoNoIvActionManager.IActionManager)GlobalData.ServiceContainer.GetService(typeof(ElnoNoIvActionManager.IActionManager));
            if (actionManager != null)
            {
                List<object> actionsObjects = actionManager.GetActions(typeof(ElnoNoIvCTRInventar.Contract.IInventarDetailsAction));
                bool hasActionObjects = true;

                List<string> aRights = GlobalData.UserRights.getObjectIDs("Function", "open");
                bool mit_oslprognose = false;

                // Only actions whose RechteCodeKey is among the user's "Function"/"open" rights
                // get a context menu item. A separator is added once, before the first such item.
                foreach (ElnoNoIvCTRInventar.Contract.IInventarDetailsAction action in actionsObjects)
                {
                    if (aRights.Contains(action.RechteCodeKey))
                    {
                        if (hasActionObjects)
                        {
                            this.cmStripOverview.Items.Add("-");
                            hasActionObjects = false;
                        }

                        // Each item is named after its rights key and carries the action in Tag.
                        // actionitem_Click reads the action back from Tag.
                        ToolStripMenuItem menuItem = new ToolStripMenuItem(action.Bezeichnung.ToString());
                        menuItem.Name = action.RechteCodeKey;
                        menuItem.Click += new EventHandler(actionitem_Click);
                        menuItem.Tag = action;

                        if (action.ActionIcon != null)
                            menuItem.Image = action.ActionIcon;

                        this.cmStripOverview.Items.Add(menuItem);
                    }

                    // The OSLPrognostizierteMenge action also gets a single entry in the view
                    // drop-down, guarded by mit_oslprognose. That entry runs
                    // actionPrognostizierterMenge_Click instead of actionitem_Click.
                    if (action.RechteCodeKey.Equals("OSLPrognostizierteMenge") && GlobalData.UserRights.hasObjectRight("Function", "open", action.RechteCodeKey))
                    {
                        if (!mit_oslprognose)
                        {
                            ToolStripMenuItem menuItem = new ToolStripMenuItem(action.Bezeichnung.ToString());
                            menuItem.Name = action.RechteCodeKey;
                            menuItem.Click += new EventHandler(actionPrognostizierterMenge_Click);
                            menuItem.Tag = action;

                            if (action.ActionIcon != null)
                                menuItem.Image = action.ActionIcon;

                            this.toolstripBtn_Ansicht.DropDownItems.Add(menuItem);
                            mit_oslprognose = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the IInventarAction actions from the action manager again and runs every one
        /// keyed OSLPrognostizierteMenge. It passes 0 instead of an ID from the selection.
        /// </summary>
        void actionPrognostizierterMenge_Click(object sender, EventArgs e)
        {
            ElnoNoIvActionManager.IActionManager actionManager = (ElnoNoIvActionManager.IActionManager)GlobalData.ServiceContainer.GetService(typeof(ElnoNoIvActionManager.IActionManager));
            if (actionManager != null)
            {
                List<object> actionsObjects = actionManager.GetActions(typeof(ElnoNoIvCTRInventar.Contract.IInventarAction));
                foreach (ElnoNoIvCTRInventar.Contract.IInventarAction action in actionsObjects)
                {
                    if (action.RechteCodeKey.Equals("OSLPrognostizierteMenge"))
                    {
                        action.Do(0);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the context-menu action stored in the clicked item's Tag. The user's right is
        /// checked again at click time, and the action runs only when exactly one tree item is
        /// selected.
        /// </summary>
        void actionitem_Click(object sender, EventArgs e)
        {
            ElnoNoIvCTRInventar.Contract.IInventarAction action = (ElnoNoIvCTRInventar.Contract.IInventarAction)((ToolStripMenuItem)sender).Tag;
            if (action != null)
            {
                if (GlobalData.UserRights.hasObjectRight("Function", "open", action.RechteCodeKey))
                {
                    if (this.virtualTree1.SelectedItems.Count == 1)
                    {
                        if (action.RechteCodeKey != "OrdertrackingOeffnen")
                        {
                            DataRow lRow = (DataRow)this.virtualTree1.SelectedItem;
                            string InventarIDString = "";

                            // Tree tables name the inventory key either "ID" or "InventarID". The
                            // row's own schema decides which column is read.
                            if (lRow.Table.Columns.Contains("ID"))
                            {
                                InventarIDString = "ID";
                            }
                            else
                            {
                                InventarIDString = "InventarID";
                            }

                            int inventarid = Convert.ToInt32(lRow[InventarIDString]);

                            // The inventory is loaded through m_inventarDB, and its ID is passed
                            // to the action.
                            Inventar inv = this.m_inventarDB.getInventar(inventarid);
                            action.Do(inv.ID);
                        }
                        else
                        {
                            // Order tracking works per product group and only in the Lagerbestand
                            // view. It passes the row's WarengruppenID and does nothing when that
                            // is DBNull.
                            if (this.AktuelleDarstellung == VirtualTreeBuilderInventar.Sicht.Lagerbestand)
                            {
                                DataRow lRow = (DataRow)this.virtualTree1.SelectedItem;

                                if (lRow["WarengruppenID"] != DBNull.Value)
                                {
                                    int warengruppenID = Convert.ToInt32(lRow["WarengruppenID"]);
                                    action.Do(warengruppenID);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The filter box shows "Filtern nach:" as a prompt. The first click clears it so the user
        /// can type.
        /// </summary>
        private void filterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.filterToolStripMenuItem.Text == "Filtern nach:")
            {
                this.filterToolStripMenuItem.Text = "";
            }
        }

        /// <summary>
        /// Enter (character 13) starts a selection search with the typed text as a prefix pattern,
        /// but only while the tree reports selection search as working. Trailing '%' are trimmed
        /// and exactly one is appended. Examples: "Bohr%%" becomes "Bohr%", and "Bohr" becomes
        /// "Bohr%". The context menu is closed afterwards.
        /// </summary>
        private void filterToolStripMenuItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (this.virtualTree1.CheckSelektionsSucheWorking())
                {
                    string filterText = this.filterToolStripMenuItem.Text;
                    filterText = filterText.TrimEnd(new char[] { '%' });
                    this.virtualTree1.SelektionsSuche_Start(filterText.Insert(filterText.Length, "%"));
                    this.cmStripOverview.Close();
                }
            }
        }

        #endregion

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Clearing the text filter resets the page to 1 before reloading, then restores the
        /// button's default filter image.
        /// </summary>
        private void btnClearTextfilter_Click(object sender, EventArgs e)
        {
            this.txtSearch.Text = "";
            this.currentInventarPageIndex = 1;
            this.fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), this.AktuelleDarstellung);
            this.btnClearTextfilter.Image = ZenraVo.Properties.Resources.Filter2HS;
        }

        /// <summary>
        /// Saves the current filter choices under a user-given name as a separate per-user settings
        /// entry keyed "ZENRAVO-Inventarfilter." plus the name. The dialog opens prefilled with the
        /// last saved filter name.
        /// </summary>
        private void tsbSaveFilter_Click(object sender, EventArgs e)
        {
            Forms.Main.FilternameEingeben dlg = new Forms.Main.FilternameEingeben(sActSavedFiltername);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string filterName = dlg.Filtername;

                AbteilungCollection abt = this.filterAbteilungen1.SelectedAbteilungen;
                KostenstelleDictionary kst = this.filterKostenstellen1.SelectedKostenstellen;
                Personal pers = this.filterPersonal1.SelectedPersonal;
                Standort sta = this.filterStandorte1.SelectedStandort;
                WarengruppeDictionary wgr = this.filterWarengruppen1.SelectedWarengruppen;
                InventarStatus sta_inv = this.filterStatus.SelectedInventarStatusNode;
                string suchtext = this.txtSearch.Text.Trim();
                int user_id = GlobalData.CurrentUser.ID;

                UserSettings userFilter = new UserSettings(user_id, "ZENRAVO-Inventarfilter." + filterName);
                oUS.ReadUserSettings(GlobalData.DB.DAL);

                if (userFilter != null)
                {
                    userFilter.StoreOption("Name", filterName);

                    // Multi-select filters are stored as comma-separated keys with the trailing
                    // comma cut off. Example: department keys 4 and 9 give "4,9". A null
                    // collection is stored as an empty string.
                    string abteilungen = "";
                    if (abt != null)
                    {
                        foreach (int iKey in abt.Keys)
                        {
                            abteilungen += iKey.ToString() + ",";
                        }
                        if (abteilungen.EndsWith(",")) abteilungen = abteilungen.Substring(0, abteilungen.Length - 1);
                    }
                    userFilter.StoreOption("Abteilungen", abteilungen);

                    string kostenstellen = "";
                    if (kst != null)
                    {
                        foreach (int iKey in kst.Keys)
                        {
                            kostenstellen += iKey.ToString() + ",";
                        }
                        if (kostenstellen.EndsWith(",")) kostenstellen = kostenstellen.Substring(0, kostenstellen.Length - 1);
                    }
                    userFilter.StoreOption("Kostenstellen", kostenstellen);

                    string warengruppen = "";
                    if (wgr != null)
                    {
                        foreach (int iKey in wgr.Keys)
                        {
                            warengruppen += iKey.ToString() + ",";
                        }
                        if (warengruppen.EndsWith(",")) warengruppen = warengruppen.Substring(0, warengruppen.Length - 1);
                    }
                    userFilter.StoreOption("Warengruppen", warengruppen);

                    // Location, personal and status filters hold at most one selection. They store
                    // a single ID, or an empty string when nothing is selected.
                    string standort = "";
                    if (sta != null)
                    {
                        standort += sta.ID + ",";
                    }
                    if (standort.EndsWith(",")) standort = standort.Substring(0, standort.Length - 1);
                    userFilter.StoreOption("Standort", standort);

                    string personal = "";
                    if (pers != null)
                    {
                        personal += pers.ID + ",";
                    }
                    if (personal.EndsWith(",")) personal = personal.Substring(0, personal.Length - 1);
                    userFilter.StoreOption("Personal", personal);

                    string status = "";
                    if (sta_inv != null)
                    {
                        status += sta_inv.ID + ",";
                    }
                    if (status.EndsWith(",")) status = status.Substring(0, status.Length - 1);
                    userFilter.StoreOption("Status", status);

                    userFilter.StoreOption("Suchtext", suchtext);
                    // The grid layout is saved with the filter, so loading the filter also
                    // restores the columns.
                    userFilter.StoreOptionVirtualTree("Grid", this.virtualTree1);

                    userFilter.WriteUserSettings(GlobalData.DB.DAL);

                    // The name is remembered as the active saved filter. loadSavedFilter is then
                    // called so the new entry is picked up.
                    this.sActSavedFiltername = filterName;

                    loadSavedFilter();
                }
            }
        }
    }
}
