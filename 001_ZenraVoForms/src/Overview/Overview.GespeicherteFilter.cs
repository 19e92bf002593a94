/*
 * Lists the current user's saved inventory filters in a drop-down menu. When one is picked, it
 * restores that filter into the overview's filter controls, search box and grid columns. Picking a
 * filter reads the stored settings, clears every filter control, restores each stored selection,
 * and reloads the list starting at page 1. The same partial class also prints barcodes for the
 * selected grid rows, opens the mass-entry wizard, shows the paging size in its button, and runs
 * the form's event cleanup on dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HuDREPORTS;
using ZenraVo.Database;
using GarbeRa;
using ElnoNoIvLOG.Contract;
using ZenraVo.CTR;
using HuDIvRessourceManager.Contract;
using ElnoNoIvContent.Contract;
using ZenraVo.Settings;
using HuDREPORTS;
using Microsoft.Reporting.WinForms;
using SpreadsheetGear;
using SpreadsheetGear.Drawing;
using PrivaZa;
using PrivaZa;
using System.Security;

namespace ZenraVo.Forms.Overview
{
    public partial class Overview : WeifenLuo.WinFormsUI.Docking.DockContent, ITF.IContentNotifier
    {
        private void loadSavedFilter()
        {
            // Clearing first means each call rebuilds the menu from the database instead of adding
            // duplicate entries next to the old ones.
            tddOpenFilter.DropDownItems.Clear();

            int UserID = GlobalData.CurrentUser.ID;

            DAL.DataAccessParameterCollection AccPara = new DAL.DataAccessParameterCollection();

            // The prefix pattern with a trailing '%' matches only this user's saved-filter keys.
            // Since every matched key shares the same prefix, ordering by key sorts the menu
            // alphabetically by filter name.
            string SQL = "SELECT Schluessel FROM TBL_ANWENDUNG WHERE Schluessel like 'Settings.ZENRAVO-Inventarfilter.%' and UserID = " + UserID + " order by Schluessel" ;
            // No parameters are bound. A null table leaves the menu empty rather than failing.
            DataTable dataTable = GlobalData.DB.DAL.getDataTable(SQL, AccPara);
            if (dataTable != null)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    string name = row["Schluessel"].ToString();

                    // A stored key such as "Settings.ZENRAVO-Inventarfilter.Werkstatt.xml" gives
                    // the menu text "Werkstatt". The Tag becomes
                    // "ZENRAVO-Inventarfilter.Werkstatt", which is the name tsmi_Click passes to
                    // UserSettings.
                    string nameMenu = name.Replace("Settings.ZENRAVO-Inventarfilter.", "");
                    nameMenu = nameMenu.Replace(".xml", "");
                    name = name.Replace("Settings.", "");
                    name = name.Replace(".xml", "");

                    ToolStripMenuItem tsmi = new ToolStripMenuItem();
                    tsmi.Text = nameMenu;
                    tsmi.Tag = name;
                    tsmi.Image = ZenraVo.Properties.Resources.GlobalSearch;
                    // Every item shares one handler. The handler finds out which filter was chosen
                    // from the sender's Tag.
                    tsmi.Click += new EventHandler(tsmi_Click);
                    tddOpenFilter.DropDownItems.Add(tsmi);
                }
            }
        }

        void tsmi_Click(object sender, EventArgs e)
        {
            // Unchecking all items first keeps at most one saved filter checked, the one clicked
            // below.
            foreach (ToolStripMenuItem tsmi in tddOpenFilter.DropDownItems)
            {
                tsmi.Checked = false;
            }

            ToolStripMenuItem clickedItem = (ToolStripMenuItem)sender;
            string name = clickedItem.Tag.ToString();
            int UserID = GlobalData.CurrentUser.ID;

            // The settings object is keyed by user ID plus the Tag name built in loadSavedFilter.
            // ReadUserSettings fills it from the database before any LoadOption call.
            Settings.UserSettings oUS = new Settings.UserSettings(UserID, name);
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                tsbtn_AlleFilteraufheben.Image = Properties.Resources.FilterEntfernen;

                string DisplayName = oUS.LoadOption("Name");

                // The remembered name is the stored "Name" option, which can differ from the menu
                // text taken from the key.
                sActSavedFiltername = DisplayName;

                this.tddOpenFilter.Image = ICO.Overlay.getOverlayedImage(Properties.Resources.GlobalSearch, this.imgOverlay);
                clickedItem.Checked = true;

                // All six filter controls are reset before restoring. Without this, a criterion
                // that the saved filter leaves empty would keep the previous selection and narrow
                // the reload.
                this.filterAbteilungen1.EntferneFilter();
                this.filterKostenstellen1.EntferneFilter();
                this.filterPersonal1.entferneFilter();
                this.filterStandorte1.entferneFilter();
                this.filterWarengruppen1.EntferneFilter();
                this.filterStatus.EntferneFilter();

                BLL.AbteilungCollection abteilungen = new BLL.AbteilungCollection();
                BLL.KostenstelleDictionary kostenstellen = new BLL.KostenstelleDictionary();
                BLL.Personal personal = null;
                BLL.Standort standort = null;
                BLL.WarengruppeDictionary warengruppen = new BLL.WarengruppeDictionary();
                BLL.InventarStatus status = null;

                // Each option is a string. Department, cost-centre and product-group options hold
                // comma-separated IDs; location, personnel and status hold a single ID. An empty
                // option leaves its control cleared.
                string sAbteilungen = oUS.LoadOption("Abteilungen");
                string sKostenstellen = oUS.LoadOption("Kostenstellen");
                string sWarengruppen = oUS.LoadOption("Warengruppen");
                string sStandort = oUS.LoadOption("Standort");
                string sPersonal = oUS.LoadOption("Personal");
                string sStatus = oUS.LoadOption("Status");
                string sSuchtext = oUS.LoadOption("Suchtext");

                if (!String.IsNullOrEmpty(sAbteilungen))
                {
                    this.tsbtnFilterAbteilung.ToolTipText = "";
                    this.tsbtnFilterAbteilung.Image = ICO.Overlay.getOverlayedImage(Properties.Resources.f_folder, this.imgOverlay);

                    // For example, "3,7" gives IDs 3 and 7. An ID missing from
                    // GlobalData.Abteilungen is skipped without notice. A non-numeric part, such
                    // as an empty entry after a trailing comma, makes Convert.ToInt32 throw a
                    // FormatException.
                    string[] sAbtId = sAbteilungen.Split(new char[] { ',' });
                    foreach (string id in sAbtId)
                    {
                        if (GlobalData.Abteilungen.Contains(Convert.ToInt32(id)))
                        {
                            BLL.Abteilung abt = GlobalData.Abteilungen[Convert.ToInt32(id)];
                            abteilungen.Add(Convert.ToInt32(id), abt);
                        }
                    }

                    // The collected set becomes the control's selection. If every stored ID was
                    // skipped, the assigned set is empty.
                    filterAbteilungen1.SelectedAbteilungen = abteilungen;
                }

                if (!String.IsNullOrEmpty(sKostenstellen))
                {
                    this.tsbtnFilterKostenstelle.ToolTipText = "";
                    this.tsbtnFilterKostenstelle.Image = ICO.Overlay.getOverlayedImage(Properties.Resources.f_money, this.imgOverlay);

                    // Uses the same comma-separated ID scheme as departments. Unknown cost-centre
                    // IDs are dropped.
                    string[] sKSTId = sKostenstellen.Split(new char[] { ',' });
                    foreach (string id in sKSTId)
                    {
                        if (GlobalData.Kostenstellen.Contains(Convert.ToInt32(id)))
                        {
                            BLL.Kostenstelle ks = GlobalData.Kostenstellen[Convert.ToInt32(id)];
                            kostenstellen.Add(Convert.ToInt32(id), ks);
                        }
                    }

                    filterKostenstellen1.SelectedKostenstellen = kostenstellen;


                }

                if (!String.IsNullOrEmpty(sWarengruppen))
                {
                    this.tsbtnFilterWarengruppe.ToolTipText = "";
                    this.tsbtnFilterWarengruppe.Image = ICO.Overlay.getOverlayedImage(Properties.Resources.f_chart_organisation, this.imgOverlay);

                    // Same ID parsing as above, checked against GlobalData.Warengruppen.
                    string[] sWGId = sWarengruppen.Split(new char[] { ',' });
                    foreach (string id in sWGId)
                    {
                        if (GlobalData.Warengruppen.Contains(Convert.ToInt32(id)))
                        {
                            BLL.Warengruppe wg = GlobalData.Warengruppen[Convert.ToInt32(id)];
                            warengruppen.Add(Convert.ToInt32(id), wg);
                        }
                    }


                    filterWarengruppen1.SelectedWarengruppen = warengruppen;


                }

                if (!String.IsNullOrEmpty(sStandort))
                {
                    this.tsbtnFilterStandort.ToolTipText = "";
                    this.tsbtnFilterStandort.Image = ICO.Overlay.getOverlayedImage(Properties.Resources.f_house, this.imgOverlay);

                    // Detaching the handler means filterStandorte1_StandortSelected cannot run
                    // from this programmatic assignment. It is reattached afterwards, and the list
                    // is reloaded once at the end.
                    filterStandorte1.StandortSelected -= new CTR.Filter.FilterStandorte.StandortSelectedEventHandler(filterStandorte1_StandortSelected);
                    if (GlobalData.Standorte.Contains(Convert.ToInt32(sStandort)))
                    {
                        BLL.Standort stdort = GlobalData.Standorte[Convert.ToInt32(sStandort)];
                        filterStandorte1.SelectedStandort = stdort;
                    }
                    filterStandorte1.StandortSelected += new CTR.Filter.FilterStandorte.StandortSelectedEventHandler(filterStandorte1_StandortSelected);
                }


                if (!String.IsNullOrEmpty(sPersonal))
                {
                    this.tsbtnFilterPersonal.ToolTipText = "";
                    // Mann2 is converted with ToBitmap before the overlay is drawn onto it.
                    this.tsbtnFilterPersonal.Image = ICO.Overlay.getOverlayedImage(Properties.Resources.Mann2.ToBitmap(), this.imgOverlay);

                    filterPersonal1.PersonalSelected -= new CTR.Filter.FilterPersonal.PersonalSelectedEventHandler(filterPersonal1_PersonalSelected);

                    // Personnel is looked up through the database access object rather than a
                    // cached dictionary. A null result leaves the personnel control cleared.
                    BLL.Personal std = GlobalData.DBPersonal.GetPersonal(Convert.ToInt32(sPersonal));
                    if (std != null)
                    {
                        filterPersonal1.SelectedPersonal = std;
                    }
                    filterPersonal1.PersonalSelected += new CTR.Filter.FilterPersonal.PersonalSelectedEventHandler(filterPersonal1_PersonalSelected);

                }

                if (!String.IsNullOrEmpty(sStatus))
                {
                    this.tsBtn_InventarStatus.ToolTipText = "";
                    this.tsBtn_InventarStatus.Image = ICO.Overlay.getOverlayedImage(Properties.Resources.flag_green_16, this.imgOverlay);

                    filterStatus.StatusSelected -= new CTR.Filter.FilterStatus.StatusSelectedEventHandler(filterStatus_StatusSelected);
                    // Linear search of the cached statuses by ID. It stops at the first match, and
                    // an unknown ID leaves the status control cleared.
                    foreach (BLL.InventarStatus tstatus in GlobalData.InventarStatus.Values)
                    {
                        if (tstatus.ID.Equals(Convert.ToInt32(sStatus)))
                        {
                            filterStatus.SelectedInventarStatusNode = tstatus;
                            break;
                        }
                    }
                    filterStatus.StatusSelected += new CTR.Filter.FilterStatus.StatusSelectedEventHandler(filterStatus_StatusSelected);
                }

                if (!String.IsNullOrEmpty(sSuchtext))
                {
                    // If no search text was saved, the box keeps whatever text it already had, and
                    // the reload below uses that text.
                    this.txtSearch.Text = sSuchtext.Trim();
                }

                // Resetting to page 1 matters because the restored filter may yield fewer pages
                // than the current index.
                currentInventarPageIndex = 1;
                fillListViewInventar(txtSearch.Text, currentInventarPageIndex, getOrderBy(), getOrderByDirection(), this.AktuelleDarstellung);

                List<BLL.ColumnDefinition> columnsGrid = null;
                    
                if( oUS != null )
                    columnsGrid = oUS.GetVirtualTreeColumns("Grid");

                // Columns are replaced only when the saved layout has at least one column;
                // otherwise the current columns stay.
                if (columnsGrid.Count > 0)
                {
                    try
                    {
                        // A VirtualTreeBuilderException is reported at Error_UserContinue level.
                        // The filter and reload already applied stay in place.
                        this.virtualTreeBuilder.SetColumns(this.virtualTree1, columnsGrid, CTR.VirtualTreeBuilderInventar.Sicht.list, GlobalData.UserRights);
                    }
                    catch (CTR.VirtualTreeBuilderException VTBex)
                    {
                        GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(VTBex.Message, GarbeRaLevel.Error_UserContinue, VTBex);
                        new GarbeRaHandler().Handle(hex);
                    }
                }
            }
        }

        /// <summary>
        /// Takes a product group or department from the filters only when exactly one is selected,
        /// and the location whenever one is set. It then opens the mass-entry wizard as a modal
        /// dialog.
        /// </summary>
        private void tsbtnNeuesInventarMehrere_Click(object sender, EventArgs e)
        {
            ZenraVo.BLL.Warengruppe war = null;
            if (filterWarengruppen1.SelectedWarengruppen.Count == 1)
            {
                // With a count of exactly one, index 0 of the sorted list is the single selected
                // entry.
                war = filterWarengruppen1.SelectedWarengruppenSorted[0];
            }

            ZenraVo.BLL.Standort std = null;
            if (filterStandorte1.SelectedStandort != null)
            {
                std = filterStandorte1.SelectedStandort;
            }

            ZenraVo.BLL.Abteilung dep = null;
            if (filterAbteilungen1.SelectedAbteilungen.Count == 1)
            {
                dep = filterAbteilungen1.SelectedAbteilungenSorted[0];
            }

            Forms.InventarMassenerfassung.Wizard.MassenerfassungWiz wizDialog = new Forms.InventarMassenerfassung.Wizard.MassenerfassungWiz();
            wizDialog.ShowDialog();
        }

        private void tsmiBarcodeDrucken_Click(object sender, EventArgs e)
        {
            if (this.virtualTree1.SelectedItems.Count > 0)
            {
                    if (this.virtualTree1.SelectedItems.Count == 1)
                    {
                        // The selection is copied into an array so the single row can be read by
                        // index. A row whose ID is DBNull ends the method without a preview.
                        DataRow[] itemRows = new DataRow[this.virtualTree1.SelectedItems.Count];
                        this.virtualTree1.SelectedItems.CopyTo(itemRows, 0);
                        if (itemRows[0]["ID"].Equals(DBNull.Value))
                            return;
                        int inventarID = Convert.ToInt32(itemRows[0]["ID"]);
                        BLL.InventarDB idb = new BLL.InventarDB(GlobalData.DB.DAL,GlobalData.UserRights);
                        BLL.Inventar oneInv = idb.getInventar(inventarID);
                            // Shows a single-item preview for the configured printer. The dialog
                            // is modal, so the handler waits until it closes.
                            ZenraVo.CTR.frmBarcodePreview bcprev = new ZenraVo.CTR.frmBarcodePreview(GlobalData.PrinterName, oneInv);
                            bcprev.ShowDialog();
                    }
                    else
                    {
                        DataRow[] itemRows = new DataRow[this.virtualTree1.SelectedItems.Count];
                        this.virtualTree1.SelectedItems.CopyTo(itemRows, 0);

                        // Collects one Inventar per selected row that has an ID. Rows with a
                        // DBNull ID are skipped, and a new InventarDB is created for each row.
                        List<object> Tags = new List<object>();

                        foreach (DataRow dr in itemRows)
                        {
                            BLL.Inventar oneInv = null;

                            if (!dr["ID"].Equals(DBNull.Value))
                            {
                                int inventarID = Convert.ToInt32(dr["ID"]);
                                BLL.InventarDB idb = new BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
                                oneInv = idb.getInventar(inventarID);

                                Tags.Add(oneInv);
                            }
                        }

                        // The multi-item preview opens only if at least one selected row had an
                        // ID.
                        if (Tags.Count > 0)
                        {
                            ZenraVo.CTR.frmBarcodePreviewMulti bcprevMulti = new ZenraVo.CTR.frmBarcodePreviewMulti(GlobalData.PrinterName, Tags);
                            bcprevMulti.ShowDialog();
                        }
                    }
            }
        }

        private void SetPagingSizeText()
        {
            // Marks the menu item whose text equals the current paging size. For example, a size
            // of 50 checks the item "50" and unchecks all others. If no item matches, none is
            // checked.
            string sPageSize = GlobalData.PagingSizeInventar.ToString();
            foreach (ToolStripMenuItem tsmi in this.tsbtnPagingSize.DropDownItems)
            {
                if (string.Equals(tsmi.Text, sPageSize))
                    tsmi.Checked = true;
                else
                    tsmi.Checked = false;
            }
            
            // The button text is the localized "Autogen48" resource string followed directly by
            // the size digits.
            this.tsbtnPagingSize.Text = GlobalData.ResourceManager.GetString("Autogen48", GlobalData.CultureInfo) + sPageSize;
        }

        #region Event-Handling

        protected override void Dispose(bool disposing)
        {
            // DisposeEventHandler runs only on explicit disposal and only when the designer
            // container exists. It runs before the components are released. base.Dispose runs in
            // every case.
            if (disposing && (components != null))
            {
                this.DisposeEventHandler();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
