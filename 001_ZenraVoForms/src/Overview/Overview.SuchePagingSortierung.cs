/*
 * Backs the inventory overview's search box, paging buttons, column sorting, filter-tab buttons
 * and context menu. Nearly every path ends in fillListViewInventar with the same inputs: the
 * search text, currentInventarPageIndex, getOrderBy, getOrderByDirection and AktuelleDarstellung.
 * Those fields are the shared state that page, sort and view changes adjust before a reload.
 * Pressing Enter in the search box tries, in order, an inventory number, an Anlagennummer, a
 * Standort, a "PO"-prefixed person lookup and finally a full-text reload. The two report handlers
 * fetch DataSets from GlobalData.DB, swap id columns for readable names from GlobalData's lookup
 * collections, and hand the result to GlobalData.createContent_Report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZenraVo;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.CTR.Filter;

namespace ZenraVo.Forms.Overview
{
    public partial class Overview : WeifenLuo.WinFormsUI.Docking.DockContent, ITF.IContentNotifier
    {
        #region Methods
        /// <summary>
        /// Removes the search parameter stored in the clicked menu item's Tag from the tree's
        /// active search parameters, then reloads the list with the reduced filter set.
        /// </summary>
        private void singleSelektiveFilter_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mniFilter = (ToolStripMenuItem)sender;

            // A null sender casts to null without throwing, so the null check covers it; a menu
            // item without a Tag does nothing.
            if (mniFilter != null && mniFilter.Tag != null)
            {
                SelectedSearchParameter filter = (SelectedSearchParameter)mniFilter.Tag;
                // The current page index is kept, so the reload stays on the same page number
                // after the filter is removed.
                this.virtualTree1.SelectedSuchparameter.Remove(filter);

                //Hier die aktuelle Liste neu erstellen, die der Selektion entspricht.
                fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), AktuelleDarstellung);
            }
        }


        /// <summary>
        /// Liefert das derzeit im VirtualTree selektierte Inventar.
        /// Wenn das Inventar nicht gefunden oder kein Inventar im Tree selektiert ist, dann wird NULL geliefert.
        /// </summary>
        /// <returns>Gibt das selektierte Inventar oder NULL wenn nicht gefunden oder kein Inventar im Tree selektiert ist.</returns>
        private Inventar getSelectedInventar()
        {
            // The selected row is read as a DataRow, so the result depends on which table the tree
            // currently shows.
            Inventar inv = null;

            // Get the underlying DataRow for the selected item
            DataRow sourceRow = (DataRow)this.virtualTree1.SelectedItem;
            // Rows from TBL_INVENTAR_STANDORTE carry the inventory key in InventarId; rows from
            // every other table use ID.
            String IdField = "ID";
            if (sourceRow.Table.TableName == "TBL_INVENTAR_STANDORTE")
                IdField = "InventarId";

            // get Data for new content
            int Inventarid = Convert.ToInt32(sourceRow[IdField]);
            // A new InventarDB is built from the global DAL and user rights on each call, so every
            // call loads the inventory from the database again.
            InventarDB invDb = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
            inv = invDb.getInventar(Inventarid);

            return inv;
        }

        /// <summary>
        /// Picks the action from the table of the double-clicked row: inventory rows and location
        /// rows open inventory details, and other rows only react in the Anfaellig view.
        /// </summary>
        private void virtualTree1_CellDoubleClick(object sender, EventArgs e)
        {
            if (this.virtualTree1.SelectedItems.Count > 0)
            {
                // Get the underlying DataRow for the selected item
                DataRow sourceRow = (DataRow)this.virtualTree1.SelectedItem;
                if (sourceRow.Table.TableName == "TBL_INVENTAR")
                {
                    // An inventory row whose ID is DBNull is ignored, so no detail view opens for
                    // it.
                    if (sourceRow["ID"] != DBNull.Value)
                        GlobalData.createContent_InventarDetails(Convert.ToInt32(sourceRow["ID"]));
                }
                //ist das selektierte Element ein Inventar-Element mit anzuzeigender Standortmenge, erstelle Inventar-Detail-Ansicht des übergeordneten Inventares
                else if (sourceRow.Table.TableName == "TBL_STANDORTE")
                {
                    // A TBL_STANDORTE row is swapped for its parent through the relation
                    // "TBL_INVENTARTBL_STANDORTE", and that parent's ID opens the details.
                    sourceRow = sourceRow.GetParentRow(sourceRow.Table.DataSet.Relations["TBL_INVENTARTBL_STANDORTE"]);
                    GlobalData.createContent_InventarDetails(Convert.ToInt32(sourceRow["ID"]));
                }
                //ist die aktuelle Inventar-Darstellung die aufälligste Sicht, so öffne das der Zugehörigkeitsangabe enstprechende Bearbeitungsfenster
                else if (this.AktuelleDarstellung == VirtualTreeBuilderInventar.Sicht.Anfaellig)
                {
                    // Other rows in the Anfaellig view reuse the Lagerstandort edit menu handler,
                    // with this form as sender.
                    lagerstandortBearbeitenToolStripMenuItem_Click(this, new EventArgs());
                }
            }
        }
        #endregion

        #region Search

        /// <summary>
        /// Runs the search only on Enter and walks through a fixed order of lookups, stopping at
        /// the first one that matches.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter triggers a search. Other keys just edit the text.
            if (e.KeyChar == (char)Keys.Enter)
            {
                // An empty box clears the filter icon and reloads the list without text, keeping
                // the current page.
                if (txtSearch.Text.Length == 0)
                {
                    this.btnClearTextfilter.Image = Properties.Resources.Filter2HS;
                    fillListViewInventar(this.txtSearch.Text, currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), AktuelleDarstellung);
                }
                else
                {
                    // Text that contains an apostrophe is ignored on Enter; TextChanged colours
                    // such text red, so the user sees why nothing happens.
                    if (!txtSearch.Text.Trim().Contains("'"))
                    {
                        //Abfrage, ob das eingegebene einer Inventarnummer entspricht
                        string text = txtSearch.Text.Trim();
                        // An inventory number is checked first, so text that matches one never
                        // reaches the Anlagennummer, Standort or person steps.
                        if (GlobalData.DB.existsInventarNummer20(text))
                        {
                            InventarDB db = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
                            // The inventory is loaded by its number together with the global
                            // Warengruppen, Abteilungen and Kostenstellen lookups.
                            Inventar i = db.getInventar(text, GlobalData.Warengruppen, GlobalData.Abteilungen, GlobalData.Kostenstellen);

                            List<InventarStandort> standorte = db.getStandorteByInventar(i.ID);
                            // Two-stage rights check: the user needs the inventory right, and then
                            // at least one of the inventory's Standorte must pass.
                            bool hasRight = true;
                            //Rechteprüfung
                            hasRight = GlobalData.UserRights.hasInventarRight(i);
                            if (hasRight)
                            {
                                foreach (InventarStandort standort in standorte)
                                {
                                    // hasRight is reset for each Standort and only set back on a
                                    // pass, so the loop ends true when one Standort passes. With
                                    // no Standorte at all, the loop never runs and the inventory
                                    // right alone decides.
                                    hasRight = false;
                                    // A Standort passes if the user may open it, if it is a
                                    // container, or if IsParentContainer returns true;
                                    // GlobalData.Standorte is indexed by StandortID.
                                    if ((GlobalData.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", standort.StandortID.ToString()) || GlobalData.Standorte[standort.StandortID].IstContainer) || GlobalData.Standorte[standort.StandortID].IsParentContainer())
                                    {
                                        hasRight = true;
                                        break;
                                    }
                                }
                            }

                            if (hasRight)
                            {
                                // After opening the details the box is cleared; on a denial below,
                                // the text stays in the box.
                                GlobalData.createContent_InventarDetails(i.ID);
                                txtSearch.Text = "";
                            }
                            else
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("NORIGHTS4OPN", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen590", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else if (GlobalData.DB.existsAnlagennummer(text))
                        {
                            // Same flow as the inventory-number branch, but the inventory is found
                            // by its Anlagennummer.
                            InventarDB db = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
                            Inventar i = db.getInventarByAnlagennummer(text, GlobalData.Warengruppen, GlobalData.Abteilungen, GlobalData.Kostenstellen);

                            List<InventarStandort> standorte = db.getStandorteByInventar(i.ID);
                            bool hasRight = true;
                            //Rechteprüfung
                            hasRight = GlobalData.UserRights.hasInventarRight(i);
                            if (hasRight)
                            {
                                foreach (InventarStandort standort in standorte)
                                {
                                    hasRight = false;
                                    if ((GlobalData.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", standort.StandortID.ToString()) || GlobalData.Standorte[standort.StandortID].IstContainer) || GlobalData.Standorte[standort.StandortID].IsParentContainer())
                                    {
                                        hasRight = true;
                                        break;
                                    }
                                }
                            }

                            if (hasRight)
                            {
                                GlobalData.createContent_InventarDetails(i.ID);
                                txtSearch.Text = "";
                            }
                            else
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("NORIGHTS4OPN", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen590", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            //Standorte?
                            StandortResolver resolver = new StandortResolver(GlobalData.DB.DAL, GlobalData.StandortDefinitionen, GlobalData.Standorte);
                            // The resolver's result is typed object; only a Standort result is
                            // handled directly in this step.
                            Object result = resolver.resolve(text);
                            // Starts false and is set true only when a full-text reload is wanted.
                            bool volltextSuche = false;
                            if (result != null)
                            {
                                Type type = result.GetType();
                                // A Standort result clears the box and sets that Standort as the
                                // selection of the location filter control.
                                if (type == typeof(Standort))
                                {
                                    Standort standort = (Standort)result;
                                    this.txtSearch.Text = "";
                                    this.filterStandorte1.SelectedStandort = standort;
                                }
                                else
                                    volltextSuche = true;
                            }
                            else
                            {
                                // Only a null result with text starting with "PO" reaches the
                                // person lookup; for example "PO123" passes "123" to the
                                // PersonalResolver.
                                if (text.StartsWith("PO"))
                                {
                                    //Evtl. Garderobennummern?
                                    text = text.Substring(2);
                                    PersonalResolver perSResolver = new PersonalResolver(GlobalData.DB.DAL);
                                    result = perSResolver.resolve(text);
                                    // Reset here; the checks below decide the final value.
                                    volltextSuche = false;
                                }
                            }

                            // The flag volltextSuche here means "run the full-text search". It
                            // is set for null results and for any result that is not a Personal.
                            if (result != null)
                            {
                                // A Standort result also reaches this check. It is not a Personal,
                                // so it sets volltextSuche, and the reload then runs with the
                                // search box already cleared at the Standort step.
                                Type type = result.GetType();
                                if (type == typeof(Personal))
                                {
                                    Personal personal = (Personal)result;
                                    // A Personal result becomes the selection of the person filter
                                    // control, and no full-text reload runs.
                                    this.filterPersonal1.SelectedPersonal = personal;
                                }
                                else //wenn kein passendes ergebnis kogniszierend ist, wird nun eine volltextsuche ausgeführt
                                    volltextSuche = true; 
                            }
                            else
                            {
                                volltextSuche = true;
                            }
                            if (volltextSuche)
                            {
                                // A new full-text search always starts on the first page.
                                currentInventarPageIndex = 1;
                                // The overlay on the filter icon marks that a text filter is
                                // active.
                                this.btnClearTextfilter.Image = ZenraVo.ICO.Overlay.getOverlayedImage(Properties.Resources.Filter2HS, imgOverlay);
                                // Unlike the other reload calls, this one passes the trimmed text.
                                fillListViewInventar(txtSearch.Text.Trim(), currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), AktuelleDarstellung);
                            }
                        }
                    }
                }
                // Marks Enter as processed so the text box does no further default handling of it,
                // for every branch above.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Gives visual feedback only and never starts a search.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            
            if (txtSearch.Text.Trim().Length > 0)
            {
                // Any non-blank text switches the button to the remove-filter icon.
                this.btnClearTextfilter.Image = ZenraVo.Properties.Resources.FilterEntfernen;
                if (!txtSearch.Text.Trim().Contains("'"))
                {
                    // Pale yellow marks text that Enter will search for.
                    txtSearch.BackColor = Color.FromArgb(255, 255, 128);
                }
                else
                {
                    // Red marks text with an apostrophe, which the Enter handler skips.
                    txtSearch.BackColor = Color.IndianRed;
                }
            }
            else
            {
                this.btnClearTextfilter.Image = Properties.Resources.Filter2HS;
                // Blank or whitespace-only text restores the plain icon and a white background.
                txtSearch.BackColor = Color.White;
            }
        }
        #endregion

        #region Drag & Drop Support
        /// <summary>
        /// Rows can be dragged only in the Inventar view; in every other view the drag is refused.
        /// </summary>
        private void virtualTree1_GetAllowRowDrag(object sender, Infralution.Controls.VirtualTree.GetAllowRowDragEventArgs e)
        {
            //Drag & Drop von Inventaren ist nur erlaubt sofern diese nicht nach Standorten gefiltert dargestellt werden.
            if (this.AktuelleDarstellung == VirtualTreeBuilderInventar.Sicht.Inventar)
            {
                e.AllowDrag = true;
                // The drag starts here with the whole SelectedItems collection as data and Copy as
                // the only effect; DoDragDrop returns once the drop operation ends.
                this.DoDragDrop(this.virtualTree1.SelectedItems, DragDropEffects.Copy);
            }
            else
            {
                e.AllowDrag = false;
            }
        } 

        private void virtualTree1_CellMouseDown(object sender, MouseEventArgs e)
        {
            // Stores the button of the latest mouse press in the form field
            // lastPressedMouseButton.
            lastPressedMouseButton = e.Button;
        }
        #endregion


        #region Paging
        /// <summary>
        /// Moves one page forward and sets the buttons from the new position; for example page 2 of
        /// 3 becomes "3 / 3", with right disabled and left enabled.
        /// </summary>
        private void tsbtnPagingRight_Click(object sender, EventArgs e)
        {
            if (currentInventarPageIndex < inventarPages)
            {
                currentInventarPageIndex++;
                // Both buttons are disabled first and then re-enabled only where the new position
                // allows it.
                tsbtnPagingRight.Enabled = false;
                tsbtnPagingLeft.Enabled = false;
                tslblPaging.Text = currentInventarPageIndex + " / " + inventarPages;
                if (currentInventarPageIndex < inventarPages)
                {
                    tsbtnPagingRight.Enabled = true;
                }
                else
                {
                    tsbtnPagingRight.Enabled = false;
                }
                if (currentInventarPageIndex > 1)
                {
                    tsbtnPagingLeft.Enabled = true;
                }
                else
                {
                    tsbtnPagingLeft.Enabled = false;
                }

                fillListViewInventar(txtSearch.Text, currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), AktuelleDarstellung);
            }
        }

        /// <summary>
        /// Moves one page back; for example page 2 of 3 becomes "1 / 3", with right enabled and
        /// left left disabled.
        /// </summary>
        private void tsbtnPagingLeft_Click(object sender, EventArgs e)
        {
            if (currentInventarPageIndex > 1)
            {
                currentInventarPageIndex--;
                tsbtnPagingRight.Enabled = false;
                // Left stays disabled unless the check below finds a page before the current one.
                tsbtnPagingLeft.Enabled = false;
                tslblPaging.Text = currentInventarPageIndex + " / " + inventarPages;
                if (currentInventarPageIndex < inventarPages)
                {
                    tsbtnPagingRight.Enabled = true;
                }
                else
                {
                    tsbtnPagingRight.Enabled = false;
                }
                if (currentInventarPageIndex > 1)
                {
                    tsbtnPagingLeft.Enabled = true;
                }
                fillListViewInventar(txtSearch.Text, currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), AktuelleDarstellung);
            }
        }





        #endregion

        #region Sortierung

        /// <summary>
        /// Builds the ORDER BY field name from the tree's sort column, or returns an empty string
        /// when no column is sorted.
        /// </summary>
        private String getOrderBy()
        {
            String sortfieldName = "";
            if(this.virtualTree1.SortColumn != null){
                // Starts from the column's Name and swaps in its DataField when TBL_INVENTAR
                // actually has a column of that name.
                sortfieldName = this.virtualTree1.SortColumn.Name;
                if (dsInventar != null)
                {
                    if (dsInventar.Tables.Contains("TBL_INVENTAR"))
                    {
                        if (dsInventar.Tables["TBL_INVENTAR"].Columns.Contains(this.virtualTree1.SortColumn.DataField))
                            sortfieldName = this.virtualTree1.SortColumn.DataField;

                        if (AktuelleDarstellung == VirtualTreeBuilderInventar.Sicht.Inventar)
                        {
                            // In the Inventar view these four fields, whether taken from Name or
                            // DataField, are replaced by INVENTARNUMMER. For example, a DataField
                            // "StandortID" sorts by INVENTARNUMMER.
                            if (sortfieldName.Equals("PruefDatum") || sortfieldName.Equals("PruefDefinition") || sortfieldName.Equals("LastPruefDatum") || sortfieldName.Equals("StandortID"))
                                sortfieldName = "INVENTARNUMMER";
                        }

                    }
                }

                // A non-sortable column overrides all of the above and sorts by ID.
                if(!this.virtualTree1.SortColumn.Sortable){
                    sortfieldName = "ID";
                }
            }
            return sortfieldName;
        }

        /// <summary>
        /// Returns "DESC" only when the sort column's direction prints as "Descending", and "ASC"
        /// otherwise, including when no column is sorted.
        /// </summary>
        private String getOrderByDirection()
        {
            String sortDirectionName = "ASC";
            if (this.virtualTree1.SortColumn != null)
            {
                // The SQL direction is chosen by comparing the enum's name as text; the report
                // handler joins both parts with a space, for example "INVENTARNUMMER DESC".
                if(this.virtualTree1.SortColumn.SortDirection.ToString().Equals("Descending"))
                    sortDirectionName = "DESC";
            }
            return sortDirectionName;
        }

        /// <summary>
        /// Reloads with the new sort while keeping the current page index.
        /// </summary>
        private void virtualTree1_SortColumnChanged(object sender, EventArgs e)
        {
            fillListViewInventar(txtSearch.Text, currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), AktuelleDarstellung);
        }
        /// <summary>
        /// Same reload as the plain sort handler.
        /// </summary>
        private void virtualTree1_SortColumnChangedCustomSort(object sender, EventArgs e)
        {
            fillListViewInventar(txtSearch.Text, currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), AktuelleDarstellung);
        }
        #endregion

        #region TabDesignTimeFilter

        /// <summary>
        /// Applies the page size chosen from the drop-down, using the menu item's text as the
        /// number.
        /// </summary>
        private void tsbtnPagingSize_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem selectedItem = (ToolStripMenuItem)sender;

            //Nur bei einer tatsächlichen Änderung der Pagingseite oder -größe soll die Ansicht auch geändert werden.
            if (Convert.ToInt32(selectedItem.Text) != GlobalData.PagingSizeInventar)
            {
                // The page resets to 1 because the old page index may not exist with the new size.
                currentInventarPageIndex = 1;
                // Alle Moeglichkeiten durchlaufen und den Haken entsprechend setzen
                foreach (ToolStripMenuItem item in tsbtnPagingSize.DropDownItems)
                {
                    // Only the clicked item keeps its check mark, so exactly one size appears
                    // selected.
                    if (item.Equals(selectedItem))
                        item.Checked = true;
                    else
                        item.Checked = false;
                }
                // The button caption is a resource prefix followed by the chosen number.
                tsbtnPagingSize.Text = GlobalData.ResourceManager.GetString("Autogen48", GlobalData.CultureInfo) + selectedItem.Text;
                // The size is stored globally before the reload, which is where the new size is
                // read.
                GlobalData.PagingSizeInventar = Convert.ToInt32(selectedItem.Text);

                // Liste neu fuellen
                fillListViewInventar(txtSearch.Text, currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), AktuelleDarstellung);
            }
        }

        /// <summary>
        /// Every filter-tab handler follows the same pattern: optionally refresh the global list,
        /// check only its own button, uncheck the status button, then activate its docked panel.
        /// </summary>
        private void tsbtnFilterAbteilung_Click(object sender, EventArgs e)
        {
            GlobalData.refreshAbteilungen(false);
            tsbtnFilterAbteilung.Checked = true;
            tsbtnFilterKostenstelle.Checked = false;
            tsbtnFilterPersonal.Checked = false;
            tsbtnFilterStandort.Checked = false;
            tsbtnFilterWarengruppe.Checked = false;
            //Selektion beim wechsel des Filters aufheben
            this.tsBtn_InventarStatus.Checked = false;

            // Activating the docked content brings the Abteilungen filter panel to the front.
            dcAbteilungen.Activate();
        }

        private void tsbtnFilterStandort_Click(object sender, EventArgs e)
        {
            GlobalData.refreshStandorte(false);
            tsbtnFilterAbteilung.Checked = false;
            tsbtnFilterKostenstelle.Checked = false;
            tsbtnFilterPersonal.Checked = false;
            tsbtnFilterStandort.Checked = true;
            tsbtnFilterWarengruppe.Checked = false;
            //Selektion beim wechsel des Filters aufheben
            this.tsBtn_InventarStatus.Checked = false;

            dcStandorte.Activate();
        }

        /// <summary>
        /// Unlike the other tabs, the person tab refreshes no global list before activating its
        /// panel.
        /// </summary>
        private void tsbtnFilterPersonal_Click(object sender, EventArgs e)
        {
            tsbtnFilterAbteilung.Checked = false;
            tsbtnFilterKostenstelle.Checked = false;
            tsbtnFilterPersonal.Checked = true;
            tsbtnFilterStandort.Checked = false;
            tsbtnFilterWarengruppe.Checked = false;
            //Selektion beim wechsel des Filters aufheben
            this.tsBtn_InventarStatus.Checked = false;

            dcPersonal.Activate();
        }

        private void tsbtnFilterKostenstelle_Click(object sender, EventArgs e)
        {
            GlobalData.refreshKostenstellen(false);
            tsbtnFilterAbteilung.Checked = false;
            tsbtnFilterKostenstelle.Checked = true;
            tsbtnFilterPersonal.Checked = false;
            tsbtnFilterStandort.Checked = false;
            tsbtnFilterWarengruppe.Checked = false;
            //Selektion beim wechsel des Filters aufheben
            this.tsBtn_InventarStatus.Checked = false;

            dcKostenstellen.Activate();
        }

        /// <summary>
        /// Public entry point that reloads with the current text, page, sort and view, changing
        /// none of them.
        /// </summary>
        public void aktualisiere()
        {
            // Every time the content area is activated, establish the current
            // filter settings.
            fillListViewInventar(txtSearch.Text, currentInventarPageIndex, this.getOrderBy(), this.getOrderByDirection(), AktuelleDarstellung);
        }

        private void tsbtnFilterWarengruppe_Click(object sender, EventArgs e)
        {
            GlobalData.refreshWarengruppen(false);
            tsbtnFilterAbteilung.Checked = false;
            tsbtnFilterKostenstelle.Checked = false;
            tsbtnFilterPersonal.Checked = false;
            tsbtnFilterStandort.Checked = false;
            tsbtnFilterWarengruppe.Checked = true;
            //Selektion beim wechsel des Filters aufheben
            this.tsBtn_InventarStatus.Checked = false;

            dcWarengruppen.Activate();
        }
        #endregion

        #region Context menu
        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes this docked overview content.
            this.Close();
        }

        /// <summary>
        /// Opens a copy of the selected inventory, only for users with the AddInventar function
        /// right.
        /// </summary>
        private void kopierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GlobalData.UserRights.hasObjectRight("Function", "open", "AddInventar"))
            {
                if (virtualTree1.SelectedItem != null)
                {
                    DataRow inventar = (DataRow)virtualTree1.SelectedItem;
                    //In der vierten Darstellungsoption AktuelleDarstellung == VirtualTreeBuilderInventar.Sicht.Anfaellig ist eine Unterscheidung nötig
                    String invIDField = "ID";
                    // Rows from TBL_INVENTAR_STANDORTE hold the inventory key in InventarID
                    // instead of ID.
                    if (inventar.Table.TableName == "TBL_INVENTAR_STANDORTE")
                        invIDField = "InventarID";
                    GlobalData.createContent_InventarKopie(Convert.ToInt32(inventar[invIDField]));
                }
            }
            else
            {
                // Users without the right get a fixed German message instead of the copy.
                MessageBox.Show("Sie haben nicht das Recht Inventare anzulegen.");
            }
        }

        /// <summary>
        /// Builds a report over the whole inventory, ignoring paging, with readable names in place
        /// of ids.
        /// </summary>
        private void tsmiGesamtBestand_Click(object sender, EventArgs e)
        {
            // The wait form is shown, and DoEvents lets it paint before the blocking database
            // calls below.
            GlobalData.frmWait.Show();
            GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("FETCHDATA", GlobalData.CultureInfo));
            System.Windows.Forms.Application.DoEvents();

            List<string> standorteBerechtigt = getStandorteBerechtigt();

            DataSet dsInv;

            // The total is fetched first so it can serve as the page size below.
            int InventarCount = GlobalData.DB.getInventarCount(GlobalData.Abteilungen, GlobalData.Warengruppen, null, GlobalData.Standorte, null, null, null,
                                                                true, this.checkBoxInaktiveInventare.Checked, GlobalData.UserRights);
            // Page size set to the full count with page 1 puts every row on one page; for example
            // a count of 1234 gives page size 1234 and page 1.
            dsInv = (GlobalData.DB.getInventar(GlobalData.Abteilungen, GlobalData.Warengruppen, null, GlobalData.Standorte, null, null, "",
                                                InventarCount, 1, this.getOrderBy() + " " + this.getOrderByDirection(), false,
                                                GlobalData.isPluginLoaded_and_gotRights("WeltaZo"), true, false, GlobalData.UserRights));

            if (dsInv != null)
            {
                // Four text columns are added to hold the names that replace the id columns in the
                // report.
                dsInv.Tables["TBL_INVENTAR"].Columns.Add("Warengruppe");
                dsInv.Tables["TBL_INVENTAR"].Columns.Add("Abteilung");
                dsInv.Tables["TBL_INVENTAR"].Columns.Add("Kostenstelle");
                dsInv.Tables["TBL_INVENTAR"].Columns.Add("Standort");


                //Felder mit DB-Code muessen Klartext bekommen
                Object warengruppenid;
                Object abteilungid;
                Object kostenstellenid;
                Object standortid;

                WarengruppeDictionary warengruppen = GlobalData.Warengruppen;
                AbteilungCollection abteilungen = GlobalData.Abteilungen;
                KostenstelleDictionary kostenstellen = GlobalData.Kostenstellen;
                StandortDictionary standorte = GlobalData.Standorte;
                Dictionary<int, string> dicPersonalNamen = GlobalData.DBPersonal.getPersonalNamen();

                foreach (DataRow row in dsInv.Tables["TBL_INVENTAR"].Rows)
                {


                    #region Warengruppe
                    warengruppenid = row["WarengruppenID"];
                    if (warengruppenid != DBNull.Value)
                    {
                        // Ids missing from the lookup return null here, and the name column then
                        // stays DBNull.
                        Warengruppe w = warengruppen[Convert.ToInt32(warengruppenid)];
                        if (w != null)
                            row["Warengruppe"] = w.Bezeichnung;
                    }
                    #endregion

                    #region Abteilung
                    abteilungid = row["AbteilungsID"];
                    if (abteilungid != DBNull.Value)
                    {
                        Abteilung a = abteilungen[Convert.ToInt32(abteilungid)];
                        if (a != null)
                            row["Abteilung"] = a.Bezeichnung;
                    }
                    #endregion

                    #region Kostenstelle
                    kostenstellenid = row["KostenstellenID"];
                    if (kostenstellenid != DBNull.Value)
                    {
                        Kostenstelle k = kostenstellen[Convert.ToInt32(kostenstellenid)];
                        if (k != null)
                            row["Kostenstelle"] = k.Bezeichnung;
                    }
                    #endregion

                    #region Standort
                    standortid = row["StandortID"];
                    if (standortid != DBNull.Value)
                    {
                        // StandortTyp "S" takes the location's full name and "P" takes a person's
                        // name; any other type leaves the Standort column empty.
                        switch (row["StandortTyp"].ToString())
                        {
                            case "S":
                                Standort s = standorte[Convert.ToInt32(standortid)];
                                if (s != null)
                                    row["Standort"] = s.BezeichnungKomplett;
                                break;
                            case "P":
                                // Staff names come from a Dictionary<int, string>. A missing
                                // key leaves the Standort column empty.
                                string personalName;
                                if (dicPersonalNamen.TryGetValue(Convert.ToInt32(standortid), out personalName) && personalName != null)
                                    row["Standort"] = personalName;
                                break;
                        }
                    }


                    #endregion
                }

                ZenraVo.Forms.Report.ReportViewer rvViewer = new ZenraVo.Forms.Report.ReportViewer();

                Hashtable reportParam = new Hashtable();
                // All four filter parameters are passed as empty strings.
                reportParam.Add("Abteilungen_param", "");
                reportParam.Add("Warengruppen_param", "");
                reportParam.Add("Kostenstellen_param", "");
                reportParam.Add("Standorte_param", "");

                // The report key is a report name followed by "@" and a number; the report opens
                // with the enriched DataSet.
                GlobalData.createContent_Report("Inventar.Inventar.Inventardetails@" + inventarCount, reportParam, dsInv, true);
            }

            // The wait form is cleared and hidden whether or not a DataSet came back.
            GlobalData.frmWait.setMessage("");
            GlobalData.frmWait.Hide();

        }

        /// <summary>
        /// Builds a detail report for the selected inventory from four tables: inventory, locations
        /// with quantity, inspections and field values.
        /// </summary>
        private void inventarDetailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (virtualTree1.SelectedItem != null)
            {
                DataRow inventar = (DataRow)virtualTree1.SelectedItem;
                // A row with no columns produces no report and no message.
                if (inventar.ItemArray.Length != 0)
                {
                    // Reads ID directly, with no special case for TBL_INVENTAR_STANDORTE rows like
                    // the copy handler has.
                    int inventarID = Convert.ToInt32(inventar["ID"]);

                    //DB-Abhängigkeit kapseln
                    GlobalData.frmWait.Show();

                    StandortBuilder sb = new StandortBuilder(GlobalData.DB.DAL);
                    DataSet dsInv = new DataSet("DSInventarDetail");

                    // Copy detaches the table from any DataSet it belongs to; a DataTable can sit
                    // in only one DataSet, and Add throws otherwise.
                    dsInv.Tables.Add(GlobalData.DB.getInventarDetail(inventarID).Copy());

                    DataTable standort_menge = GlobalData.DB.getStandortBezeichnungANDMengeByInventar(inventarID).Copy();
                    standort_menge.TableName = "TBL_Standorte";
                    dsInv.Tables.Add(standort_menge);

                    DataTable dtPruefUeberForReport = GlobalData.DB.getPruefdefinitionsDataForReportByInventarID(inventarID).Copy();
                    // A new table with four text columns holds one readable row per inspection for
                    // the report.
                    DataTable dtPruefUeberTable = new DataTable();
                    dtPruefUeberTable.Columns.Add("Pruefungen");
                    dtPruefUeberTable.Columns.Add("Status");
                    dtPruefUeberTable.Columns.Add("Pruefer");
                    dtPruefUeberTable.Columns.Add("Datum");
                    String[] pruefungWerte = new String[4];

                    foreach (DataRow dr in dtPruefUeberForReport.Rows)
                    {
                        pruefungWerte[0] = dr["BESCHREIBUNG"].ToString();
                        // Status codes 0, 1 and 2 map to German texts for in progress, passed, and
                        // closed with defects.
                        switch (Convert.ToInt32(dr["Status"]))
                        {
                            case 0:
                                pruefungWerte[1] = "Prüfung in Arbeit";
                                break;
                            case 1:
                                pruefungWerte[1] = "Prüfung erfolgreich abgeschlossen";
                                break;
                            case 2:
                                pruefungWerte[1] = "Prüfung mit Mängeln abgeschlossen";
                                break;
                        }
                        pruefungWerte[2] = dr["Pruefer"].ToString();
                        // The date goes through its string form and is shown as a short date in
                        // the current culture.
                        pruefungWerte[3] = Convert.ToDateTime(dr["Datum"].ToString()).ToShortDateString();
                        // Rows.Add copies the array's values into a new row, so the same array is
                        // reused for every inspection.
                        dtPruefUeberTable.Rows.Add(pruefungWerte);
                    }

                    dtPruefUeberTable.TableName = "TBL_PRUEFUNGEN";
                    dsInv.Tables.Add(dtPruefUeberTable);

                    DataTable tempFeldDef = GlobalData.DB.getFeldDefinitionen_DatenByInventar(inventarID);
                    tempFeldDef.TableName = "TBL_FELDDEFINITIONEN";
                    
                    // Drops field values that are null, DBNull or blank. The i-- keeps the index
                    // on the row that moved up; for example, when row 1 of 0..2 is removed, the
                    // old row 2 is checked next as row 1.
                    for (int i = 0; i < tempFeldDef.Rows.Count; i++)
                    {
                        DataRow dr = tempFeldDef.Rows[i];
                        if (dr["Wert"] == DBNull.Value || dr["Wert"] == null || dr["Wert"].ToString().Trim().Length == 0)
                        {
                            tempFeldDef.Rows.RemoveAt(i);
                            i--;
                        }
                    }

                    dsInv.Tables.Add(tempFeldDef);

                    // Names are set by position, so the Add order above must stay inventory,
                    // locations, inspections, fields; the first table gets its name only here, and
                    // the lookups by name below depend on it.
                    dsInv.Tables[0].TableName = "TBL_INVENTAR";
                    dsInv.Tables[1].TableName = "TBL_Standorte";
                    dsInv.Tables[2].TableName = "TBL_PRUEFUNGEN";
                    dsInv.Tables[3].TableName = "TBL_FELDDEFINITIONEN";
                    
                    dsInv.Tables["TBL_INVENTAR"].Columns.Add("Warengruppe");
                    dsInv.Tables["TBL_INVENTAR"].Columns.Add("Abteilung");
                    dsInv.Tables["TBL_INVENTAR"].Columns.Add("Kostenstelle");
                    // The added Standorte column and the Bezeichnung column are filled from each
                    // row's Name column below.
                    dsInv.Tables["TBL_Standorte"].Columns.Add("Standorte");
                    dsInv.Tables["TBL_FELDDEFINITIONEN"].Columns.Add("Bezeichnung");

                    //Felder mit DB-Code muessen Klartext bekommen
                    Object warengruppenid;
                    Object abteilungid;
                    Object kostenstellenid;

                    WarengruppeDictionary warengruppen = GlobalData.Warengruppen;
                    AbteilungCollection abteilungen = GlobalData.Abteilungen;
                    KostenstelleDictionary kostenstellen = GlobalData.Kostenstellen;
                    foreach (DataRow row in dsInv.Tables["TBL_INVENTAR"].Rows)
                    {

                        #region Warengruppe
                        warengruppenid = row["WarengruppenID"];
                        if (warengruppenid != DBNull.Value)
                        {
                            Warengruppe w = warengruppen[Convert.ToInt32(warengruppenid)];
                            if (w != null)
                                row["Warengruppe"] = w.Bezeichnung;
                        }
                        #endregion

                        #region Abteilung
                        abteilungid = row["AbteilungsID"];
                        if (abteilungid != DBNull.Value)
                        {
                            Abteilung a = abteilungen[Convert.ToInt32(abteilungid)];
                            if (a != null)
                                row["Abteilung"] = a.Bezeichnung;
                        }
                        #endregion

                        #region Kostenstelle
                        kostenstellenid = row["KostenstellenID"];
                        if (kostenstellenid != DBNull.Value)
                        {
                            Kostenstelle k = kostenstellen[Convert.ToInt32(kostenstellenid)];
                            if (k != null)
                                row["Kostenstelle"] = k.Bezeichnung;
                        }
                        #endregion
                    }
                    
                    foreach (DataRow row in dsInv.Tables["TBL_Standorte"].Rows)
                    {
                        row["Standorte"] = row["Name"];
                        row["Menge"] = row["Menge"];
                    }
                    
                    foreach (DataRow row in dsInv.Tables["TBL_FELDDEFINITIONEN"].Rows)
                    {
                        row["Bezeichnung"] = row["Name"];
                        row["Wert"] = row["Wert"];
                    }
                    
                    // The report key is a report name followed by "@" and the inventory ID, opened
                    // without parameters.
                    GlobalData.createContent_Report("Inventar.Inventar.Inventardetails2@" + inventarID, null, dsInv, true);

                    // The wait form is hidden only on this path, after the report is created.
                    GlobalData.frmWait.Hide();
                }
            }
            else
            {
                // Shown only when no tree item is selected.
                MessageBox.Show("Es sind keine Inventare selektiert. Ein Bericht wird nicht erstellt.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
