/*
 * Shows the inventory loaded into a container inventory item and lets the user move stock between
 * locations by dragging rows onto a location tree. bindData fills that tree with the container's
 * locations and the ones the user may access, then fillListview runs a paged search over them,
 * with the search parameters kept in searchParams for reuse by setBeladungCount. Each drop,
 * toolbar rebooking or page, size or sort change runs a location change or a new query and
 * refreshes the grid. A loading plan imported from Excel is stored as XML in TBL_Anwendung under
 * "BELADUNG_" plus the inventory ID. interpretBeladeplan compares that plan with the current
 * stock, and the result can be exported or shown.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZenraVo.BLL;
using ZenraVo.BLL.Export;
using ZenraVo.CTR;
using ZenraVo.CTR.Entnahme;
using ZenraVo.CTR.Export;
using ZenraVo.CTR.Sprache;
using ZenraVo.DAL;
using ElnoNoIvContent.Contract;
using SpreadsheetGear;
using SpreadsheetGear.Data;

#endregion

namespace ZenraVo.Forms.Details.Controls
{
    /// <summary>
    /// A UserControl with a location tree (soTree) on the left and a paged inventory grid
    /// (virtualTree1) on the right. bindData must run before any toolbar or drag action, because
    /// most members read the inventar field or searchParams.
    /// </summary>
    public class ContainerBeladung : UserControl
    {
        /// <summary>
        /// Signature of InventarDetailsClosed, which tsbtnClose_Click raises with EventArgs.Empty.
        /// </summary>
        public delegate void InventarDetailClosedEventHandler(object sender, EventArgs e);

        public event InventarDetailClosedEventHandler InventarDetailsClosed;
        /// <summary>
        /// Raised by setBeladungCount after BeladungCount has been recomputed, so a handler can
        /// read the new total from it.
        /// </summary>
        public event EventHandler BeladungChanged;

        /// <summary>
        /// Container inventory set by bindData; its ID forms the TBL_Anwendung key for the loading
        /// plan.
        /// </summary>
        private ZenraVo.BLL.Inventar inventar;
        /// <summary>
        /// Total hit count of the last search, set by SetInventarCount; setBeladungCount also uses
        /// it as a page size so that every row comes back in one page.
        /// </summary>
        private int inventarCount;
        /// <summary>
        /// Number of pages for inventarCount at PagingSize; paging buttons stop at this bound.
        /// </summary>
        private int inventarPages;
        /// <summary>
        /// Sum of the "Menge" column over all rows of the current search, rows with a DB null Menge
        /// skipped.
        /// </summary>
        public decimal BeladungCount;
        private DataTable tbInventar = null;
        private DataSet dsInventar = null;

        /// <summary>
        /// Bound once to virtualTree1 in bindData; fillListview only swaps its Table, so the grid
        /// binding stays in place across queries.
        /// </summary>
        private readonly DataView viewInventar = new DataView();
        private readonly DataView viewInventarStandorte = new DataView();
        private ZenraVo.BLL.InventarDB invDB = null;
        /// <summary>
        /// Built in bindData and used there to define the grid columns for the Beladung view.
        /// </summary>
        private VirtualTreeBuilderInventar virtualTreeBuilder = null;
        /// <summary>
        /// Last search built by fillListview. setBeladungCount reuses it, changing only PageSize
        /// for the call and restoring it afterwards.
        /// </summary>
        private InventarSearchParameter searchParams = null;
        /// <summary>
        /// Tree node highlighted during the current drag, kept so its colour can be reset when the
        /// cursor moves on or leaves the tree.
        /// </summary>
        private TreeNode OldNode;
        /// <summary>
        /// Rows per page; changed from the page-size dropdown by parsing the menu item's text as an
        /// integer.
        /// </summary>
        private int PagingSize = 50;
        /// <summary>
        /// One-based page number sent with each search; reset to 1 whenever the page size changes.
        /// </summary>
        private int currentInventarPageIndex = 1;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ImageList ImageList;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnExcelExport;
        private System.Windows.Forms.ToolStripButton tsbtnBeladungUmbuchen;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnPagingSize;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel tslblNavigation;
        private System.Windows.Forms.ToolStripButton tsbtnPagingLeft;
        private System.Windows.Forms.ToolStripLabel tslblPaging;
        private System.Windows.Forms.ToolStripButton tsbtnPagingRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private ZenraVo.CTR.SOTree soTree;
        private ZenraVo.CTR.MiroVex virtualTree1;
        private System.Windows.Forms.ToolStripButton tsbtnBeladeplan;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnddBeladeplan;
        private System.Windows.Forms.ToolStripMenuItem tsbtnImportBeladeplan;
        private System.Windows.Forms.ToolStripMenuItem tsbtnDeleteBeladeplan;
        private System.Windows.Forms.ToolStripMenuItem tsbtnShowBeladeplan;

        /// <summary>
        /// Builds the designer controls, creates the InventarDB used by the searches and drops,
        /// then applies the current UI language to the control.
        /// </summary>
        public ContainerBeladung()
        {
            this.InitializeComponent();
            invDB = new ZenraVo.BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Binds the control to one inventory. For a container inventory, each container's location
        /// plus every location getStandorteBerechtigt returns for it (non-numeric or unknown IDs
        /// skipped) goes into the tree's Standorte, which later bounds every search. It then sets
        /// the grid columns and sort column, recomputes BeladungCount and updates the loading-plan
        /// menu.
        /// </summary>
        public void bindData(ZenraVo.BLL.Inventar pInventar)
        {
            inventar = pInventar;
            virtualTree1.DataSource = viewInventar;
            soTree.Nodes.Clear();
            soTree.UserRights = GlobalData.UserRights;
            soTree.DAL = GlobalData.DB.DAL;
            ZenraVo.BLL.InventarDB inventarDb = new ZenraVo.BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
            
            ZenraVo.BLL.StandortBuilder standortBuilder = new StandortBuilder(GlobalData.DB.DAL);
            StandortDictionary standortDictionary = new StandortDictionary();
            // The tree's Standorte dictionary is only assigned here for container inventories.
            if (inventar.IstContainer)
            {
                foreach (ZenraVo.BLL.Container container in inventar.Container)
                {
                    if (container != null)
                    {
                        ZenraVo.BLL.Standort standort = GlobalData.Standorte[container.Standort];
                        if (standort != null)
                        {
                            standortDictionary.Add(standort.ID, standort);

                            // The returned IDs are strings; only those that parse as Int32 and
                            // exist in GlobalData.Standorte are added.
                            List<string> standorteBerechtigt = GlobalData.DB.getStandorteBerechtigt (standort, GlobalData.Standorte, GlobalData.UserRights );
                            foreach (String lStandort in standorteBerechtigt)
                            {
                                int iStandort;
                                if (Int32.TryParse (lStandort, out iStandort ))
                                {
                                    ZenraVo.BLL.Standort lfromBerechtigt = GlobalData.Standorte[iStandort];
                                    if (lfromBerechtigt != null) standortDictionary.Add(lfromBerechtigt.ID, lfromBerechtigt);
                                }
                            }
                        }
                    }
                }
                soTree.Standorte = standortDictionary;
            }
            // Column layout depends on the Beladung view and the user's rights, so it is set on
            // every bind.
            virtualTreeBuilder = new VirtualTreeBuilderInventar(GlobalData.DB.DAL, GlobalData.sdt_Inventarnummer);
            virtualTreeBuilder.SetColumns(virtualTree1, null, VirtualTreeBuilderInventar.Sicht.Beladung, GlobalData.UserRights);

            // Sorting on "Inventarnummer" when that column exists; otherwise the first column
            // becomes the sort column.
            if (virtualTree1.Columns["Inventarnummer"] != null) virtualTree1.SortColumn = virtualTree1.Columns["Inventarnummer"];
            else virtualTree1.SortColumn = virtualTree1.Columns[0];

            // Reads searchParams, so its totals reflect the search stored in that field.
            setBeladungCount();
            RefreshBeladeplanControls();

        } //bindData

        /// <summary>
        /// Runs the paged search for the current page, size, sort and location scope, stores it in
        /// searchParams, updates the hit count and paging controls, and shows the result through
        /// viewInventar. With no tree node selected the scope is every location in the tree.
        /// </summary>
        private void fillListview()
        {
            // No selection means all locations loaded into the tree by bindData; otherwise the
            // scope narrows to the selected node.
            if (soTree.SelectedStandort == null)
            {
                searchParams = new InventarSearchParameter(false, PagingSize, currentInventarPageIndex, getOrderBy(),
                                                 getOrderByDirection(),
                                                 soTree.Standorte.GetCSV(), true, " is not null ", false,
                                                 GlobalData.Abteilungen.GetCSV(), GlobalData.Warengruppen.GetCSV(),
                                                 GlobalData.Kostenstellen.GetCSV(), false, null, null, false, false,
                                                 new Dictionary<int, string>(), new List<DynamicSearchParameter>(),
                                                 virtualTree1.SelectedSuchparameter, null
                                                 );
            }
            else
            {

                // The scope is the selected location plus every location getStandorteBerechtigt
                // returns for it, with the same parse and lookup filtering as in bindData.
                ZenraVo.BLL.StandortDictionary standortDictionary = new ZenraVo.BLL.StandortDictionary();
                standortDictionary.Add(soTree.SelectedStandort.ID, soTree.SelectedStandort);
                List<string> standorteBerechtigt = GlobalData.DB.getStandorteBerechtigt (soTree.SelectedStandort, GlobalData.Standorte, GlobalData.UserRights );
                foreach (String lStandort in standorteBerechtigt)
                {
                    int iStandort;
                    if (Int32.TryParse (lStandort, out iStandort ))
                    {
                        ZenraVo.BLL.Standort lfromBerechtigt = GlobalData.Standorte[iStandort];
                        if (lfromBerechtigt != null) standortDictionary.Add(lfromBerechtigt.ID, lfromBerechtigt);
                    }
                }
                searchParams = new InventarSearchParameter(false, PagingSize, currentInventarPageIndex, getOrderBy(),
                                                     getOrderByDirection(),
                                                     standortDictionary.GetCSV(), true, " is not null ", false,
                                                     GlobalData.Abteilungen.GetCSV(), GlobalData.Warengruppen.GetCSV(),
                                                     GlobalData.Kostenstellen.GetCSV(), false, null, null, false, false,
                                                     new Dictionary<int, string>(), new List<DynamicSearchParameter>(),
                                                     virtualTree1.SelectedSuchparameter, null
                                                     );
            }
            // Fetches only the current page; the total number of hits comes from the separate
            // count query below.
            dsInventar = invDB.GetInventarPaged(searchParams, GlobalData.CurrentUser.ID);

            // The count call receives the same filter fields as the paged search, so page count
            // and page contents describe the same result set.
            int countedRecors = inventarCount = invDB.GetInventarCount(searchParams.GruppierteDaten, searchParams.OrderByCol, searchParams.OrderDirection,
                                  searchParams.StandorteCSValues, searchParams.UserSelectedStandorte, searchParams.PersonalCSValues,
                                  searchParams.UserSelectedPersonal, searchParams.AbteilungenCSValues, searchParams.WarengruppenCSValues,
                                  searchParams.KostenstellenCSValues, searchParams.UserSelectedKostenstelle, searchParams.SelectedStatus,
                                  searchParams.SearchText, searchParams.NurAktiveInventare, searchParams.Show0MengenInventare,
                                  searchParams.DynamicFeldDefinitionsSelect, virtualTree1.SelectedSuchparameter, searchParams.SearchDynamicFields, GlobalData.CurrentUser.ID);

            // Updates inventarPages and the paging label and buttons before the grid changes.
            SetInventarCount(countedRecors);

            // Shows the first table of the result; getOrderBy and dtExcelFile later read
            // dsInventar directly.
            viewInventar.Table = dsInventar.Tables[0];
        }

        /// <summary>
        /// Recomputes BeladungCount by running the stored search again as one page of inventarCount
        /// rows, then restores the page size. Example: with 123 hits and page size 50 the call asks
        /// for 123 rows, and their Menge values are summed as decimals.
        /// </summary>
        private void setBeladungCount()
        {
            BeladungCount = 0;
            // Original page size is saved so the stored search still pages normally for the next
            // fillListview.
            int pageSize = searchParams.PageSize;
            searchParams.PageSize = inventarCount;

            DataSet ds = invDB.GetInventarPaged(searchParams, GlobalData.CurrentUser.ID);
            searchParams.PageSize = pageSize;
            // Menge is converted through its string form; DB null rows add nothing to the total.
            foreach (DataRow dr in ds.Tables[0].Rows )
            {
                if (dr["Menge"] != System.DBNull.Value)
                {
                    Decimal iBestand = Convert.ToDecimal(dr["Menge"].ToString());
                    BeladungCount = BeladungCount + iBestand;
                }
            }
            // Listeners run only after the total is complete.
            if (BeladungChanged != null)
            {
                BeladungChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returns "DESC" only when the grid sort column is descending; without a sort column it
        /// falls back to "ASC".
        /// </summary>
        private String getOrderByDirection()
        {
            String toReturn = "ASC";

            if (virtualTree1.SortColumn != null)
            {
                if (virtualTree1.SortColumn.SortDirection == ListSortDirection.Descending) toReturn = "DESC";
            }
            return toReturn;
        }

        /// <summary>
        /// Returns the sort column for the search. The column Name is used by default, but once a
        /// result with a "TBL_INVENTAR" table exists and that table has the column's DataField, the
        /// DataField is used instead. Without a sort column the result is empty.
        /// </summary>
        private String getOrderBy()
        {
            String toReturn = "";
            if (virtualTree1.SortColumn != null)
            {
                toReturn = virtualTree1.SortColumn.Name;

                if (dsInventar != null)
                {
                    if (dsInventar.Tables.Contains("TBL_INVENTAR"))
                    {
                        if (dsInventar.Tables["TBL_INVENTAR"].Columns.Contains(virtualTree1.SortColumn.DataField))
                            toReturn = virtualTree1.SortColumn.DataField;
                    }
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Shared click handler of the four page-size items; each item's Text must be an integer,
        /// because it is parsed with Convert.ToInt32.
        /// </summary>
        private void tsbtnPagingSize_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem _item = (ToolStripMenuItem)sender;
            // Choosing the size already in use does nothing, so the current page stays.
            if (Convert.ToInt32(_item.Text) != this.PagingSize)
            {
                // Back to page 1, because the old page number may not exist at the new size.
                currentInventarPageIndex = 1;
                foreach (ToolStripMenuItem _child in this.tsbtnPagingSize.DropDownItems)
                {
                    if (_child.Equals(_item)) _child.Checked = true;
                    else _child.Checked = false;
                }
                this.tsbtnPagingSize.Text = "Inv / Seite: " + _item.Text;
                this.PagingSize = Convert.ToInt32(_item.Text);
                this.fillListview();
            }
        }

        /// <summary>
        /// Moves one page back. The button states set here are set again by SetInventarCount during
        /// fillListview.
        /// </summary>
        private void tsbtnPagingLeft_Click(object sender, EventArgs e)
        {
            if (this.currentInventarPageIndex > 1)
            {
                this.currentInventarPageIndex--;
                // Both buttons are disabled first and then re-enabled from the new position, so
                // neither stays active past an edge.
                this.tsbtnPagingRight.Enabled = false;
                this.tsbtnPagingLeft.Enabled = false;
                this.tslblPaging.Text = this.currentInventarPageIndex + " / " + this.inventarPages;
                if (this.currentInventarPageIndex < this.inventarPages)
                {
                    this.tsbtnPagingRight.Enabled = true;
                }
                else
                {
                    this.tsbtnPagingRight.Enabled = false;
                }
                if (this.currentInventarPageIndex > 1)
                {
                    this.tsbtnPagingLeft.Enabled = true;
                }
                this.fillListview();
            }
        }

        /// <summary>
        /// Moves one page forward. Clicks on the last page do nothing, and the refilled grid
        /// recomputes pages from the new count.
        /// </summary>
        private void tsbtnPagingRight_Click(object sender, EventArgs e)
        {
            if (this.currentInventarPageIndex < this.inventarPages)
            {
                this.currentInventarPageIndex++;
                this.tsbtnPagingRight.Enabled = false;
                this.tsbtnPagingLeft.Enabled = false;
                this.tslblPaging.Text = this.currentInventarPageIndex + " / " + this.inventarPages;
                if (this.currentInventarPageIndex < this.inventarPages)
                {
                    this.tsbtnPagingRight.Enabled = true;
                }
                else
                {
                    this.tsbtnPagingRight.Enabled = false;
                }
                if (this.currentInventarPageIndex > 1)
                {
                    this.tsbtnPagingLeft.Enabled = true;
                }
                else
                {
                    this.tsbtnPagingLeft.Enabled = false;
                }
                this.fillListview();
            }
        }

        /// <summary>
        /// Any drag entering the location tree is offered as a copy; DragOver then narrows this per
        /// node.
        /// </summary>
        private void soTree_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Clears the highlight left by DragOver when the drag leaves the tree without a drop.
        /// </summary>
        private void soTree_DragLeave(object sender, EventArgs e)
        {
            if (OldNode != null) OldNode.BackColor = soTree.BackColor;
        }

        /// <summary>
        /// Highlights the tree node under the cursor and refuses the drop where there is no node.
        /// The cursor position comes in screen coordinates and is converted to tree coordinates for
        /// GetNodeAt.
        /// </summary>
        private void soTree_DragOver(object sender, DragEventArgs e)
        {
            Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));

            TreeNode node = ((TreeView)sender).GetNodeAt(pt);
            if (node != null)
            {
                e.Effect = DragDropEffects.Copy;
                node.BackColor = GlobalData.ColorSelection_1;
                // Only the previous node is reset, so exactly one node carries the highlight while
                // the cursor moves.
                if (OldNode != null && OldNode != node)
                {
                    OldNode.BackColor = soTree.BackColor;
                }
                OldNode = node;
            }
            else
            {
                e.Effect = DragDropEffects.None;
                if (OldNode != null) OldNode.BackColor = soTree.BackColor;
            }
        }


        /// <summary>
        /// Performs a location change for one dragged grid row onto the dropped-on location. It
        /// resolves the inventory, source (location or person) and quantity, asks the user for the
        /// amount where needed, calls StandortWechsel, moves a container's tree node under the
        /// target and refreshes the grid. Any exception is passed to the GarbeRa handler, and the
        /// target's highlight is always reset.
        /// </summary>
        private void soTree_DragDrop(object sender, DragEventArgs e)
        {
            Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));

            TreeNode targetNode = ((TreeView)sender).GetNodeAt(pt);

            soTree.FillChildNodes_ForNode(targetNode);

            if (targetNode != null)
            {
                try
                {
                    // Every tree node is expected to carry a Standort in Tag; drops on an inactive
                    // location are refused with a message.
                    ZenraVo.BLL.Standort lnode = (ZenraVo.BLL.Standort)targetNode.Tag;
                    if (lnode.Aktiv)
                    {
                        // The drag data is read as an ArrayList of DataRows, as started by
                        // virtualTree1_GetAllowRowDrag; a drag with more than one row does
                        // nothing.
                        ArrayList selectedItems = (ArrayList)e.Data.GetData(typeof(ArrayList));

                        if (selectedItems.Count == 1)
                        {
                            int iInvID;

                            DataRow row = (DataRow)selectedItems[0];
                            // A dragged row may be an inventory row or a row without an "ID"
                            // column; in the latter case ID, quantity, type and location come from
                            // its first child row in this relation.
                            DataRow[] containerRows = row.GetChildRows("TBL_INVENTARTBL_INVENTAR_STANDORT");

                            if (row.Table.Columns.Contains("ID")) iInvID = Convert.ToInt32(row["ID"]);
                            else iInvID = Convert.ToInt32(containerRows[0]["InventarID"]);

                            // Dropping a row on the location it already sits in is refused before
                            // anything is loaded.
                            if (row.Table.Columns.Contains("StandortID"))
                            {
                                if (lnode.ID == Convert.ToInt32(row["StandortID"]))
                                {
                                    MessageBox.Show("Zuweisung nicht möglich, da der Quellstandort dem Zielstandort entspricht!", "Hinweis",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }

                            // Loads the full inventory so IstContainer and its containers decide
                            // the rest of the flow.
                            ZenraVo.BLL.Inventar inventar = invDB.getInventar(iInvID);

                            decimal decbestand;

                            // Default quantity is the row's whole Menge; the dialogs below may
                            // replace it.
                            if (row.Table.Columns.Contains("Menge")) decbestand = Convert.ToDecimal(row["Menge"]);
                            else decbestand = Convert.ToDecimal(containerRows[0]["Menge"]);
                            decimal StandortBestand = 0;
                            TreeNode containerQuellNode = null;

                            // Standortliste bei InvContainern aktualisieren

                            if (inventar.IstContainer)
                            {
                                // For a container inventory, the container's own location is added
                                // to the tree if missing, and the parent of its node is remembered
                                // so the node can later be moved away from there.
                                soTree.FilterWithinStandorteAndAddMissingNodes(GlobalData.Standorte[inventar.Container[0].Standort]);
                                TreeNode[] quellNodes = soTree.Nodes.Find(inventar.Container[0].Standort.ToString(), true);
                                if (quellNodes.Length > 0)
                                {
                                    soTree.FillChildNodes_ForNode(quellNodes[0]);
                                    containerQuellNode = quellNodes[0].Parent;
                                }
                            }
                            ZenraVo.BLL.Standort standort = null;
                            ZenraVo.BLL.Personal personal = null;
                            bool currentRows = false;
                            // Without a StandortID in the row and for a non-container inventory,
                            // the source and amount come from the EntnahmeMengeVon dialog;
                            // cancelling ends the drop with no change.
                            if (!row.Table.Columns.Contains("StandortID") && !inventar.IstContainer)
                            {
                                EntnahmeMengeVon entnahmeMengeVon = new EntnahmeMengeVon(GlobalData.DB.DAL, GlobalData.UserRights, GlobalData.Standorte);
                                entnahmeMengeVon.setControl(Convert.ToInt32(row["ID"]), lnode);
                                entnahmeMengeVon.StartPosition = FormStartPosition.Manual;
                                entnahmeMengeVon.Location = Cursor.Position;
                                if (entnahmeMengeVon.ShowDialog() == DialogResult.OK)
                                {
                                    StandortBestand = entnahmeMengeVon.MengeEntnahme;
                                    decbestand = entnahmeMengeVon.MengeGesamt;
                                    // A person chosen in the dialog takes precedence over a
                                    // location, so at most one of the two sources is set.
                                    if (entnahmeMengeVon.Personal != null) personal = entnahmeMengeVon.Personal;
                                    else if (entnahmeMengeVon.Standort != null) standort = entnahmeMengeVon.Standort;
                                }
                                else return;
                            }
                            else
                            {
                                // Marks that source and quantity came from the row data, which the
                                // quantity dialog below depends on.
                                currentRows = true;

                                string lstandortQuellTyp;
                                if (row.Table.Columns.Contains("STANDORTTYP")) lstandortQuellTyp = row["STANDORTTYP"].ToString();
                                else lstandortQuellTyp = containerRows[0]["STANDORTTYP"].ToString();

                                // Source type "S" or "M" is resolved as a location; any other type
                                // treats the StandortID as a person ID via GetPersonal.
                                if (lstandortQuellTyp.Equals("S") || lstandortQuellTyp.Equals("M"))
                                {
                                    Int32 lstandortQuell;

                                    if (row.Table.Columns.Contains("StandortID")) lstandortQuell = Convert.ToInt32(row["StandortID"]);
                                    else lstandortQuell = Convert.ToInt32(containerRows[0]["StandortID"]);

                                    standort = GlobalData.Standorte.Get(lstandortQuell);
                                    // A container cannot move onto its own location or into a
                                    // location below it in the tree, since that would place it
                                    // inside itself.
                                    if (inventar.IstContainer)
                                    {
                                        TreeNode containerZielNode = soTree.Nodes.Find(lnode.ID.ToString(), true)[0];
                                        TreeNode containerQuellZielNode = soTree.Nodes.Find(inventar.Container[0].Standort.ToString(), true)[0];

                                        if (lnode.ID == inventar.Container[0].Standort)
                                        {
                                            MessageBox.Show("Ziel und Quelle sind identisch");
                                            return;
                                        }

                                        // Searches the whole subtree under the container's current
                                        // location node for the target.
                                        if (checkContainerChildren(containerQuellZielNode, lnode))
                                        {
                                            MessageBox.Show("Der Zielstandort ist ein Unterstandort des Quellstandortes. Durchführung nicht möglich");
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    Int32 standortQuell;
                                    if (row.Table.Columns.Contains("StandortID")) standortQuell = Convert.ToInt32(row["StandortID"]);
                                    else standortQuell = Convert.ToInt32(containerRows[0]["StandortID"]);
                                    personal = GlobalData.DBPersonal.GetPersonal(standortQuell);
                                }
                            }

                            // For non-container rows the user picks how much of the row's stock to
                            // move; zero or negative stock, a source that cannot be resolved or a
                            // cancelled dialog end the drop.
                            if (currentRows && !inventar.IstContainer)
                            {
                                if (decbestand > 0)
                                {
                                    EntnahmeMenge entnahmeMenge = new EntnahmeMenge();
                                    if (standort != null)
                                    {
                                        entnahmeMenge.setControl(standort, lnode, decbestand);
                                    }
                                    else if (personal != null)
                                    {
                                        entnahmeMenge.setControl(personal, lnode, decbestand);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Der Quellstandort konnte nicht aufgelöst werden.", "Standortveränderung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    entnahmeMenge.StartPosition = FormStartPosition.Manual;
                                    entnahmeMenge.Location = Cursor.Position;
                                    if (entnahmeMenge.ShowDialog() == DialogResult.OK)
                                    {
                                        StandortBestand = entnahmeMenge.Menge;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else return;
                            }

                            // A container always moves with its whole quantity.
                            if (inventar.IstContainer) StandortBestand = decbestand;

                            ZenraVo.BLL.InventarDB inventarDB = new ZenraVo.BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
                            StandortWechsel standortWechsel = new StandortWechsel(inventarDB, GlobalData.CurrentUser.ID);

                            // Only one of standort and personal is set at this point, so at most
                            // one location change is written.
                            if (standort != null) standortWechsel.Do_StandortWechsel(inventar.ID, standort, lnode, StandortBestand, null);
                            if (personal != null) standortWechsel.Do_StandortWechsel(inventar.ID, personal, lnode, StandortBestand, null);

                            // Moves the container's node in the tree under the drop target, so the
                            // tree matches the new location without a reload.
                            if (inventar.Container.Count > 0)
                            {
                                int standortOrg = inventar.Container[0].Standort;
                                TreeNode[] quellContainer = ((TreeView)sender).Nodes.Find(standortOrg.ToString(), true);
                                if (quellContainer.Length > 0)
                                {
                                    TreeNode containerQuelle = quellContainer[0];
                                    if (containerQuellNode != null)
                                    {
                                        containerQuellNode.Nodes.Remove(containerQuelle);
                                    }
                                    targetNode.Nodes.Add(containerQuelle);
                                    containerQuelle.EnsureVisible();
                                }
                            }

                            // Tells the content manager, when one is registered, that this
                            // inventory was updated ("U").
                            IContentManager cmContent = (IContentManager)GlobalData.ServiceContainer.GetService(typeof(IContentManager));
                            if (cmContent != null) cmContent.BuinessObjectChanged(this, inventar, "U");

                            // Reloads the current page so the moved quantities show in the grid.
                            fillListview();

                            if (standort != null)
                            {

                                if(standort.IstContainer)
                                {
                                    int standortID = standort.Container[0].InventarID;
                                    fillListview();
                                }
                            }

                            if(lnode != null )
                            {
                                if(lnode.IstContainer)
                                {
                                    int standortID = lnode.Container[0].InventarID;
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Der Standortwechsel auf einen inaktiven Standort ist nicht erlaubt.", "Standortwechsel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                }
                catch (Exception ex)
                {
                    // Errors are wrapped with the drag source attached and passed on to the
                    // GarbeRa handler instead of leaving the event handler.
                    GarbeRa.GarbeRa newException = new GarbeRa.GarbeRa("Fehler beim Standortwechsel", GarbeRa.GarbeRaLevel.Exception, ex);
                    newException.Data.Add("sender", sender);
                    GarbeRa.GarbeRaHandler handler = new GarbeRa.GarbeRaHandler();
                    handler.Handle(newException);
                }

                finally
                {
                    // Runs on every path, including early returns and errors, so the drop target
                    // never keeps the drag highlight.
                    targetNode.BackColor = soTree.BackColor;
                }
            }
        } //soTree_DragDrop

        /// <summary>
        /// Depth-first search below Quellnode for a node whose Tag is the target location. Example:
        /// with Quellnode A holding B, and B holding C, a target C returns true through the
        /// recursive call for B. Every node's Tag must be a Standort.
        /// </summary>
        private bool checkContainerChildren(TreeNode Quellnode, Standort standortZiel)
        {
            bool toReturn = false;
            foreach (TreeNode node in Quellnode.Nodes)
            {
                if (((Standort)node.Tag).ID == standortZiel.ID)
                {
                    toReturn = true;
                    break;
                }
                // Once a match is found the result stays true for the rest of the loop.
                if (!toReturn)
                {
                    toReturn = checkContainerChildren(node, standortZiel);
                }

            }
            return toReturn;
        }

        /// <summary>
        /// Stores the hit count and derives the page count by rounding up. Example: 123 hits at 50
        /// per page give 123 / 50 = 2 with remainder 23, so 3 pages; 100 hits give exactly 2. With
        /// 0 hits the label reads "1 / 0" and both buttons are disabled.
        /// </summary>
        private void SetInventarCount(int pCount)
        {
            this.inventarCount = pCount;
            this.inventarPages = this.inventarCount / this.PagingSize;
            if (this.inventarCount % this.PagingSize > 0) this.inventarPages++;

            string pagingText = this.currentInventarPageIndex + " / " + this.inventarPages;
            // Controls are updated through Invoke when called from a thread other than the UI
            // thread and the control is not being disposed; otherwise they are set directly.
            if (!this.Disposing && !this.IsDisposed && this.InvokeRequired) this.Invoke((MethodInvoker)( ()=>{this.tslblPaging.Text = pagingText;}));
            else this.tslblPaging.Text = pagingText;
            
            // Next is enabled only below the last page, and previous only above page 1.
            if (this.currentInventarPageIndex < this.inventarPages)
            {
                if (!this.Disposing && !this.IsDisposed && this.InvokeRequired) this.Invoke((MethodInvoker)(() => { this.tsbtnPagingRight.Enabled = true; }));
                else this.tsbtnPagingRight.Enabled = true;
            }
            else
            {
                if (!this.Disposing && !this.IsDisposed && this.InvokeRequired) this.Invoke((MethodInvoker)(() => { this.tsbtnPagingRight.Enabled = false; }));
                else this.tsbtnPagingRight.Enabled = false;
            }
            if (this.currentInventarPageIndex > 1)
            {
                if (!this.Disposing && !this.IsDisposed && this.InvokeRequired) this.Invoke((MethodInvoker)(() => { this.tsbtnPagingLeft.Enabled = true; }));
                else this.tsbtnPagingLeft.Enabled = true;
            }
            else
            {
                if (!this.Disposing && !this.IsDisposed && this.InvokeRequired) this.Invoke((MethodInvoker)(() => { this.tsbtnPagingLeft.Enabled = false; }));
                else this.tsbtnPagingLeft.Enabled = false;
            }
        }

        /// <summary>
        /// Any change of a location assignment in the application rebinds the whole control,
        /// whatever inventory or location the event reports.
        /// </summary>
        private void GlobalData_StandortzuweisungChanged(int InventarID, int? StandortID)
        {
            bindData(inventar);
        }

        /// <summary>
        /// Adds every descendant of the given location to soDict, depth-first, and returns the same
        /// dictionary.
        /// </summary>
        private StandortDictionary fillChilds(ZenraVo.BLL.Standort Standort, StandortDictionary soDict)
        {
            if (Standort.Childs.Count > 0)
            {
                foreach (ZenraVo.BLL.Standort standort in Standort.Childs.Values)
                {
                    soDict.Add(standort.ID, standort);
                    if (standort.Childs.Count > 0)
                    {
                        soDict = fillChilds(standort, soDict);
                    }
                }
            }
            return soDict;
        }

        /// <summary>
        /// Removes the subscription made in ContainerBeladung_Load, so the global event no longer
        /// keeps this control reachable or calls into it.
        /// </summary>
        private void DisposeEventHandler()
        {
            GlobalData.StandortzuweisungChanged -= GlobalData_StandortzuweisungChanged;
        }

        /// <summary>
        /// Subscribes to global assignment changes and selects the first tree node, which raises
        /// AfterSelect and thus fills the grid.
        /// </summary>
        private void ContainerBeladung_Load(object sender, EventArgs e)
        {
            GlobalData.StandortzuweisungChanged += GlobalData_StandortzuweisungChanged;

            if (soTree.Nodes.Count > 0) soTree.SelectedNode = soTree.Nodes[0];

        }

        /// <summary>
        /// Raises InventarDetailsClosed for the hosting container when someone is subscribed.
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (InventarDetailsClosed != null) InventarDetailsClosed(this, EventArgs.Empty);
        }

        private void btexcel_Click(object sender, EventArgs e)
        {
            // Excel Export
            createExcelFile();

        }

        /// <summary>
        /// Copies the rows of the current grid page into a text table, turning the group,
        /// department and location IDs into their display names through the GlobalData lookups.
        /// Only the page shown is included, not the whole search result.
        /// </summary>
        DataTable dtExcelFile()
        {
            DataTable Testdaten = new DataTable("TBL_Inventar");
            Testdaten.Columns.Add("Inventarnummer", typeof(string));
            Testdaten.Columns.Add("Bezeichnung", typeof(string));
            Testdaten.Columns.Add("Warengruppe", typeof(string));
            Testdaten.Columns.Add("Abteilung", typeof(string));
            Testdaten.Columns.Add("Standort", typeof(string));
            Testdaten.Columns.Add("Bestand", typeof(string));
            foreach (DataRow dr in dsInventar.Tables[0].Rows)
            {
                DataRow row1 = Testdaten.NewRow();
                row1["Inventarnummer"] = dr["Inventarnummer"];
                row1["Bezeichnung"] = dr["Bezeichnung"];
                row1["Bestand"] = dr["Menge"];
                // Each ID must exist in its GlobalData collection, or the lookup of the name fails
                // for that row.
                row1["Warengruppe"] = GlobalData.Warengruppen[Convert.ToInt32(dr["WARENGRUPPENID"])].BezeichnungKomplett;
                row1["Abteilung"] = GlobalData.Abteilungen[Convert.ToInt32(dr["ABTEILUNGSID"])].Bezeichnung;
                row1["Standort"] = GlobalData.Standorte[Convert.ToInt32(dr["StandortID"])].BezeichnungKomplett;
                Testdaten.Rows.Add(row1);
            }
            return Testdaten;

        }

        /// <summary>
        /// Exports the current page to Excel while the shared wait form is visible; the form is
        /// hidden on success and on error, and errors are thrown on to the caller.
        /// </summary>
        void createExcelFile()
        {

            try
            {
                // ShowWaitForm Start
                GlobalData.frmWait.Show();
                // DoEvents lets the wait form paint before the export blocks the UI thread.
                Application.DoEvents();

                // eigentliche Aktion hier
                if (dtExcelFile() != null)
                {
                    Export.DataTabletoExcel(dtExcelFile());
                }
                // ShowWaitForm End
                GlobalData.frmWait.Hide();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // ShowWaitForm End falls Fehler gekommen
                GlobalData.frmWait.Hide();
                Application.DoEvents();
                throw ex;
            }

        } //createExcelFile

        /// <summary>
        /// Toolbar entry point for the current-page Excel export.
        /// </summary>
        private void tsbtnExcelExport_Click(object sender, EventArgs e)
        {
            createExcelFile();
        }

        /// <summary>
        /// Any node selection narrows or widens the search scope, so the grid is reloaded.
        /// </summary>
        private void soTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            fillListview();
        }

        /// <summary>
        /// The sort is done by the database query, so changing the sort column runs the search
        /// again.
        /// </summary>
        private void virtualTree1_SortColumnChanged(object sender, EventArgs e)
        {
            fillListview();

        }


        /// <summary>
        /// Allows every row drag and starts the drag at once with the selected rows as data, which
        /// soTree_DragDrop reads back.
        /// </summary>
        private void virtualTree1_GetAllowRowDrag(object sender, Infralution.Controls.VirtualTree.GetAllowRowDragEventArgs e)
        {
            e.AllowDrag = true;

            DoDragDrop(virtualTree1.SelectedItems, DragDropEffects.Copy);
        }

        /// <summary>
        /// Opens the details of the double-clicked inventory; for a location row, the inventory is
        /// first found through the parent relation "TBL_INVENTARTBL_STANDORTE".
        /// </summary>
        private void virtualTree1_CellDoubleClick(object sender, EventArgs e)
        {
            if (virtualTree1.SelectedItems.Count > 0)
            {
                System.Data.DataRow row = (System.Data.DataRow)virtualTree1.SelectedItem;
                if (row.Table.TableName == "TBL_INVENTAR")
                {
                    if (row["ID"] != System.DBNull.Value) GlobalData.createContent_InventarDetails(Convert.ToInt32(row["ID"]));
                }
                else if (row.Table.TableName == "TBL_STANDORTE")
                {
                    row = row.GetParentRow(row.Table.DataSet.Relations["TBL_INVENTARTBL_STANDORTE"]);
                    GlobalData.createContent_InventarDetails(Convert.ToInt32(row["ID"]));
                }
            }
        }

        /// <summary>
        /// Rebooks every row of the current page to one location chosen in a dialog, each with its
        /// full Menge; rows on other pages are left as they are. Cancelling or choosing nothing
        /// changes nothing.
        /// </summary>
        private void tsbtnBeladungUmbuchen_Click(object sender, EventArgs e)
        {
            ZenraVo.CTR.frmDatenSelektionStandort2 frm = new frmDatenSelektionStandort2(GlobalData.Standorte, GlobalData.UserRights);
            frm.DAL = GlobalData.DB.DAL;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = Cursor.Position;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.SelectedValue != null)
                {
                    // Each row's StandortID is the source and the chosen location the target of
                    // its own location change.
                    foreach (DataRow dr in dsInventar.Tables[0].Rows)
                    {
                        string invID = dr["ID"].ToString();
                        string standortZiel = dr["StandortID"].ToString();
                        string standortQuelle = dr["Menge"].ToString();
                        string sStandortZiel = frm.SelectedValue.ID.ToString();
                        decimal iStandortQuelle;
                        iStandortQuelle = 0;
                        // A Menge that does not parse as a decimal leaves the amount at 0.
                        decimal.TryParse(standortQuelle, out iStandortQuelle);

                        ZenraVo.BLL.Standort standortSource = GlobalData.Standorte.Get(Convert.ToInt32(standortZiel));
                        ZenraVo.BLL.Standort standortTarget = GlobalData.Standorte.Get(Convert.ToInt32(sStandortZiel));


                        ZenraVo.BLL.StandortWechsel standortWechsel = new ZenraVo.BLL.StandortWechsel(GlobalData.inventarDB, GlobalData.CurrentUser.ID);
                        standortWechsel.Do_StandortWechsel(Convert.ToInt32(invID), standortSource, standortTarget, iStandortQuelle, null);

                    } //foreach
                    // One reload after all changes, instead of one per row.
                    fillListview();
                } //if null
            } //ok
        }

        /// <summary>
        /// Lets the user pick one Excel file and passes it to loadFile; any error during picking or
        /// loading is caught and ignored.
        /// </summary>
        private void tsbtnImportBeladeplan_Click(object sender, EventArgs e)
        {
            string fileName = null;
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "Excel-Arbeitsmappe (*.xls)|*.xls|Excel-Arbeitsmappe (*.xlsx)|*.xlsx";
                // FilterIndex is one-based, so 2 preselects the .xlsx entry.
                openFileDialog1.FilterIndex = 2;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.Multiselect = false;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    fileName = openFileDialog1.FileName;
                    loadFile(fileName);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the chosen workbook and stores it as the loading plan only when it has rows and
        /// the columns Inventarnummer, Warengruppe and Menge; otherwise the user gets a message and
        /// nothing is stored.
        /// </summary>
        private void loadFile(string filename)
        {
            DataTable excel = Excel2DataTable(filename);
            if (excel != null)
            {
                if (excel.Rows.Count > 0)
                {
                    if (excel.Columns.Contains("Inventarnummer") && excel.Columns.Contains("Warengruppe") && excel.Columns.Contains("Menge"))
                    {
                        SaveBeladeplan(excel);

                    }
                    else
                    {
                        MessageBox.Show("Bitte überprüfen Sie den einzulesenden Beladeplan. Eine oder mehrere der erwarteten Spalten (Inventarnummer, Warengruppe, Menge) wurden nicht gefunden.");
                    }
                }


            }
            interpretBeladeplan();
        }//loadFile

        #region funcions

        /// <summary>
        /// Loads the workbook with SpreadsheetGear and returns the first table of its data set, or
        /// null if loading fails or no table exists. Values come in as formatted text, so later
        /// steps convert Menge from strings.
        /// </summary>
        public DataTable Excel2DataTable(string Dateiname)
        {
            try
            {
                IWorkbook workbook = Factory.GetWorkbook(Dateiname);
                DataSet ds = workbook.GetDataSet(GetDataFlags.FormattedText);
                if (ds != null)
                {
                    if (ds.Tables.Count > 0)
                    {
                        DataTable adressen = ds.Tables[0];
                        return adressen;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Reads the stored plan XML for the current inventory from TBL_Anwendung and turns it back
        /// into a DataTable, the first table of the read data set. Returns null when no value is
        /// stored or the XML cannot be read.
        /// </summary>
        DataTable GetBeladeplan()
        {
            String key = "BELADUNG_" + inventar.ID;


            DataAccessParameterCollection param = new DataAccessParameterCollection();
            string sql = "SELECT Wert FROM TBL_Anwendung WHERE Schluessel = @Schluessel";
            param.Add("Schluessel", key, SqlDbType.VarChar);
            string servalue = GlobalData.DB.DAL.getScalar(sql, param);

            if (!string.IsNullOrEmpty(servalue))
            {
                try
                {
                    DataTable toReturn = new DataTable();
                    TextReader tr = new System.IO.StringReader(servalue);
                    XmlReaderSettings xmlSettings = new XmlReaderSettings();
                    // DTDs are prohibited and no resolver is set, so XML with a DTD throws and the
                    // method ends up returning null.
                    xmlSettings.DtdProcessing = DtdProcessing.Prohibit;
                    xmlSettings.XmlResolver = null;
                    DataSet dsValue = new DataSet();
                    dsValue.ReadXml(XmlReader.Create(tr, xmlSettings));
                    toReturn = dsValue.Tables[0];
                    return toReturn;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Loads the current stock in the tree's locations as one page of at most 5000 rows and
        /// maps it to a text table with group and location names. Returns null on any error, which
        /// makes interpretBeladeplan return an empty table.
        /// </summary>
        DataTable GetBeladung()
        {

            try
            {
                DataTable toReturn = new DataTable();
                InventarSearchParameter searchParams = new InventarSearchParameter(false,
                                                             5000, 1, getOrderBy(),
                                                             getOrderByDirection(),
                                                             soTree.Standorte.GetCSV(), true, " is not null ", false,
                                                             GlobalData.Abteilungen.GetCSV(), GlobalData.Warengruppen.GetCSV(),
                                                             GlobalData.Kostenstellen.GetCSV(), false, null, null, false, false,
                                                             new Dictionary<int, string>(), new List<DynamicSearchParameter>(),
                                                             virtualTree1.SelectedSuchparameter, null
                                                             );
                DataSet ds = invDB.GetInventarPaged(searchParams, GlobalData.CurrentUser.ID);
                toReturn = ds.Tables[0];

                DataTable aktueldeBeladung = new DataTable("TBL_Inventar");
                aktueldeBeladung.Columns.Add("Inventarnummer", typeof(string));
                aktueldeBeladung.Columns.Add("Bezeichnung", typeof(string));
                aktueldeBeladung.Columns.Add("Warengruppe", typeof(string));
                aktueldeBeladung.Columns.Add("Standort", typeof(string));
                aktueldeBeladung.Columns.Add("Bestand", typeof(string));
                foreach (DataRow dr in toReturn.Rows)
                {
                    DataRow row1 = aktueldeBeladung.NewRow();
                    row1["Inventarnummer"] = dr["Inventarnummer"];
                    row1["Bezeichnung"] = dr["Bezeichnung"];
                    row1["Bestand"] = dr["Menge"];
                    // Warengruppe here holds BezeichnungKomplett, so a plan row matches a group
                    // only when its text equals that name exactly.
                    row1["Warengruppe"] = GlobalData.Warengruppen[Convert.ToInt32(dr["WARENGRUPPENID"])].BezeichnungKomplett;
                    row1["Standort"] = GlobalData.Standorte[Convert.ToInt32(dr["StandortID"])].BezeichnungKomplett;
                    aktueldeBeladung.Rows.Add(row1);
                }
                return aktueldeBeladung;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }


        } //GetBeladung

        /// <summary>
        /// Serialises the plan table to XML and inserts or updates it under the inventory's key in
        /// TBL_Anwendung, then refreshes the plan menu. The first count query decides between
        /// insert and update; an empty or null count result writes nothing.
        /// </summary>
        void SaveBeladeplan(DataTable dt)
        {
            String key = "BELADUNG_" + inventar.ID;

            TextWriter textWriter = new StringWriter();
            // WriteXml is called without a schema, so GetBeladeplan reads the columns back as
            // inferred from the XML.
            dt.WriteXml(textWriter);
            String sValue = textWriter.ToString();

            DataAccessParameterCollection param = new DataAccessParameterCollection();
            string sql = "SELECT COUNT (*) FROM TBL_Anwendung WHERE Schluessel = @Schluessel";
            param.Add("Schluessel", key, SqlDbType.VarChar);
            string servalue = GlobalData.DB.DAL.getScalar(sql, param);
            System.Windows.Forms.Application.DoEvents();
            if (servalue != null && servalue != "")
            {
                int Temp = Convert.ToInt32(servalue);
                if (Temp < 1)
                {
                    //wenn Es diese Schlüssel noch nicht existiert muss eine insert statement gemacht werden
                    param = new DataAccessParameterCollection();
                    sql = "INSERT INTO TBL_Anwendung (Schluessel,Wert) VALUES (@Schluessel,@Wert)";
                    param.Add("Schluessel", key, SqlDbType.VarChar);
                    param.Add("Wert", sValue, SqlDbType.VarChar);
                    GlobalData.DB.DAL.getScalar(sql, param);
                }
                else
                {
                    param = new DataAccessParameterCollection();
                    sql = "UPDATE TBL_Anwendung SET Wert = @Wert WHERE Schluessel = @Schluessel";
                    param.Add("Schluessel", key, SqlDbType.VarChar);
                    param.Add("Wert", sValue, SqlDbType.VarChar);
                    GlobalData.DB.DAL.getScalar(sql, param);
                }
            }

            RefreshBeladeplanControls();
        }

        /// <summary>
        /// Builds a target-versus-actual table from the stored plan and the current stock. A plan
        /// row names either an inventory number or, when that is empty, a group, and carries the
        /// target Menge. Stock rows fill BestandIst of the matching plan row; stock that matches no
        /// plan row is added with target 0. Without a plan, plan rows or stock the result is an
        /// empty table without columns.
        /// </summary>
        DataTable interpretBeladeplan()
        {

            DataTable sollIst = new DataTable();

            DataTable beladeplan = GetBeladeplan();
            DataTable unserbestand = GetBeladung();
            if (beladeplan != null && unserbestand != null)
            {
                if (beladeplan.Rows.Count > 0)
                {
                    List<string> inventarnummern = new List<string>();
                    // Maps each planned group name to its running actual total, starting at 0.
                    Hashtable nummerir = new Hashtable();

                    sollIst.Columns.Add("Inventarnummer", typeof(string));
                    sollIst.Columns.Add("Bezeichnung", typeof(string));
                    sollIst.Columns.Add("Warengruppe", typeof(string));
                    sollIst.Columns.Add("BestandSoll", typeof(decimal));
                    sollIst.Columns.Add("BestandIst", typeof(decimal));
                    foreach (DataRow dr in beladeplan.Rows)
                    {
                        DataRow row1 = sollIst.NewRow();
                        // A row with an inventory number is matched by number only, and its name
                        // and group are filled from the inventory when it exists; its Warengruppe
                        // column is not used as a group key.
                        if (!string.IsNullOrEmpty(dr["Inventarnummer"].ToString()))
                        {
                            row1["Inventarnummer"] = dr["Inventarnummer"].ToString();
                            ZenraVo.BLL.Inventar inventar = invDB.getInventar(dr["Inventarnummer"].ToString());
                            if (inventar != null)
                            {
                                row1["Bezeichnung"] = inventar.Bezeichnung;
                                row1["Warengruppe"] = inventar.Warengruppe.BezeichnungKomplett;
                            }

                            if (!inventarnummern.Contains(dr["Inventarnummer"].ToString())) inventarnummern.Add(dr["Inventarnummer"].ToString());
                        }
                        else if (!string.IsNullOrEmpty(dr["Warengruppe"].ToString()))
                        {
                            row1["Warengruppe"] = dr["Warengruppe"].ToString();
                            if (!nummerir.Contains(dr["Warengruppe"].ToString())) nummerir.Add(dr["Warengruppe"].ToString(), 0.00);
                        }
                        // Menge must convert to a decimal, or building the comparison fails.
                        row1["BestandSoll"] = Convert.ToDecimal(dr["Menge"].ToString());
                        row1["BestandIst"] = Convert.ToDecimal(0);
                        sollIst.Rows.Add(row1);
                    }

                    // Example: plan rows "A1" with 2 and group "W" with 5; stock A1 with 1, and
                    // two group W items with 3 and 4. A1 gets BestandIst 1 and W gets 7. An item
                    // matching both a planned number and a planned group counts in both rows.
                    foreach (DataRow dr1 in unserbestand.Rows)
                    {
                        string invnr = dr1["Inventarnummer"].ToString();
                        string warengruppe = dr1["Warengruppe"].ToString();

                        bool isFound = false;

                        // The running group sum goes into nummerir. The row itself gets that
                        // running sum, so it ends with the total of all matching rows.
                        if (nummerir.ContainsKey(warengruppe))
                        {
                            decimal menge = Convert.ToDecimal (nummerir[warengruppe]);
                            decimal laufmenge = Convert.ToDecimal(dr1["Bestand"].ToString());
                            decimal gesMenge = menge + laufmenge;
                            nummerir[warengruppe] = gesMenge;
                            DataRow[] drLines = sollIst.Select("Warengruppe='" + warengruppe.Replace("'", "''") + "'");
                            if (drLines.Length > 0)
                            {
                                DataRow destRow = drLines[0];
                                destRow["BestandIst"] = gesMenge;
                                isFound = true;
                            }
                        }
                        // A planned inventory number takes the item's own Bestand; if the number
                        // is planned more than once, only the first plan row gets it.
                        if (inventarnummern.Contains(invnr))
                        {
                            DataRow[] drLines = sollIst.Select("Inventarnummer='" + invnr.Replace("'", "''") + "'");
                            if (drLines.Length > 0)
                            {
                                DataRow destRow = drLines[0];
                                destRow["BestandIst"] = dr1["Bestand"].ToString();
                                isFound = true;
                            }


                        }
                        // Stock not in the plan is listed with target 0, so the comparison also
                        // shows unplanned items.
                        if (!isFound)
                        {
                            DataRow row = sollIst.NewRow();
                            row["Inventarnummer"] = dr1["Inventarnummer"].ToString();
                            row["Bezeichnung"] = dr1["Bezeichnung"].ToString();
                            row["Warengruppe"] = dr1["Warengruppe"].ToString();
                            row["BestandSoll"] = 0.00;
                            row["BestandIst"] = dr1["Bestand"].ToString();
                            sollIst.Rows.Add(row);
                        }
                    }
                }
            }
            return sollIst;
        }

        #endregion

        /// <summary>
        /// Exports the target-versus-actual comparison to Excel while the wait form is shown,
        /// hiding it on success and on error and throwing errors on.
        /// </summary>
        private void tsbtnBeladeplan_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowWaitForm Start
                GlobalData.frmWait.Show();
                Application.DoEvents();

                // eigentliche Aktion hier



                DataTable fromBeladeplan = interpretBeladeplan();

                if (fromBeladeplan != null)
                {
                    Export.DataTabletoExcel(fromBeladeplan);
                }

                // ShowWaitForm End
                GlobalData.frmWait.Hide();
                Application.DoEvents();

            }
            catch (Exception ex)
            {
                // ShowWaitForm End falls Fehler gekommen
                GlobalData.frmWait.Hide();
                Application.DoEvents();
                throw ex;
            }
        }

        /// <summary>
        /// After confirmation, deletes the stored plan for the current inventory when one exists
        /// and updates the plan menu.
        /// </summary>
        private void tsbtnDeleteBeladeplan_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Möchten Die diesen Beladeplan wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                String key = "BELADUNG_" + inventar.ID;

                DataAccessParameterCollection param = new DataAccessParameterCollection();
                string sql = "SELECT COUNT (*) FROM TBL_Anwendung WHERE Schluessel = @Schluessel";
                param.Add("Schluessel", key, SqlDbType.VarChar);
                string servalue = GlobalData.DB.DAL.getScalar(sql, param);
                System.Windows.Forms.Application.DoEvents();
                if (servalue != null && servalue != "")
                {
                    int Temp = Convert.ToInt32(servalue);
                    if (Temp > 0)
                    {
                        param = new DataAccessParameterCollection();
                        sql = "DELETE FROM TBL_Anwendung WHERE Schluessel = @Schluessel";
                        param.Add("Schluessel", key, SqlDbType.VarChar);
                        GlobalData.DB.DAL.getScalar(sql, param);
                        RefreshBeladeplanControls();
                    }
                }

            }
        }

        /// <summary>
        /// Adjusts the plan menu to whether a non-empty plan is stored: then the import item reads
        /// "Beladeplan aktualisieren" and delete, export and show are visible; otherwise only
        /// import remains, labelled "Beladeplan einlesen".
        /// </summary>
        private void RefreshBeladeplanControls()
        {
            DataTable beladeplan = GetBeladeplan();
            if (beladeplan != null)
            {
                if (beladeplan.Rows.Count > 0)
                {
                    tsbtnImportBeladeplan.Text = "Beladeplan aktualisieren";
                    tsbtnDeleteBeladeplan.Visible = true;
                    tsbtnBeladeplan.Visible = true;
                    tsbtnShowBeladeplan.Visible = true;
                }
                else
                {
                    tsbtnImportBeladeplan.Text = "Beladeplan einlesen";
                    tsbtnDeleteBeladeplan.Visible = false;
                    tsbtnBeladeplan.Visible = false;
                    tsbtnShowBeladeplan.Visible = false;
                }


            }
            else
            {
                tsbtnImportBeladeplan.Text = "Beladeplan einlesen";
                tsbtnDeleteBeladeplan.Visible = false;
                tsbtnBeladeplan.Visible = false;
                tsbtnShowBeladeplan.Visible = false;
            }
        }

        /// <summary>
        /// Computes the comparison and shows it in a modal Beladeplan dialog.
        /// </summary>
        private void tsbtnShowBeladeplan_Click(object sender, EventArgs e)
        {
            DataTable tochen = interpretBeladeplan();
            Beladeplan bep = new Beladeplan();
            bep.Daten = tochen;
            bep.ShowDialog();

        }

        /// <summary>
        /// Unsubscribes from the global event on every call, and with disposing true also detaches
        /// and disposes the grid before the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DisposeEventHandler();
            if (disposing && (components != null))
            {
                virtualTree1.DataSource = null;
                virtualTree1.Dispose();
                virtualTree1 = null;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-built layout: the location tree and grid in a split container, plus the toolbar
        /// with paging, export, rebooking and plan items, each wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContainerBeladung));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.soTree = new ZenraVo.CTR.SOTree();
            this.virtualTree1 = new ZenraVo.CTR.MiroVex();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnBeladeplan = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExcelExport = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPagingSize = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnBeladungUmbuchen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPagingRight = new System.Windows.Forms.ToolStripButton();
            this.tslblPaging = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnPagingLeft = new System.Windows.Forms.ToolStripButton();
            this.tslblNavigation = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnddBeladeplan = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtnImportBeladeplan = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnDeleteBeladeplan = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnShowBeladeplan = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.soTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.virtualTree1);
            // 
            // soTree
            // 
            this.soTree.AllowDrop = true;
            resources.ApplyResources(this.soTree, "soTree");
            this.soTree.IgnoreRights = false;
            this.soTree.MultiSelect = false;
            this.soTree.Name = "soTree";
            this.soTree.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("soTree.SelectedNodes")));
            this.soTree.SelectedStandort = null;
            this.soTree.ShowContainer = true;
            this.soTree.Sorted = true;
            this.soTree.Standorte = null;
            this.soTree.UserRights = null;
            this.soTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.soTree_AfterSelect);
            this.soTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.soTree_DragDrop);
            this.soTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.soTree_DragEnter);
            this.soTree.DragOver += new System.Windows.Forms.DragEventHandler(this.soTree_DragOver);
            this.soTree.DragLeave += new System.EventHandler(this.soTree_DragLeave);
            // 
            // virtualTree1
            // 
            this.virtualTree1.AllowDrop = true;
            this.virtualTree1.AllowIndividualRowResize = false;
            this.virtualTree1.AllowUserPinnedColumns = false;
            this.virtualTree1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.virtualTree1, "virtualTree1");
            this.virtualTree1.BackgroundImageMode = Infralution.Controls.ImageDrawMode.Stretch;
            this.virtualTree1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.virtualTree1.ClipboardInsertActive = false;
            this.virtualTree1.LineColor = System.Drawing.Color.Gray;
            this.virtualTree1.Name = "virtualTree1";
            this.virtualTree1.PrintBackgroundImage = false;
            this.virtualTree1.RowOddStyle.BackColor = System.Drawing.Color.White;
            this.virtualTree1.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowSelectedStyle.AlphaBlend = ((byte)(200));
            this.virtualTree1.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.virtualTree1.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowSelectedStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.virtualTree1.RowSelectedStyle.BorderWidth = 1;
            this.virtualTree1.RowSelectedStyle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.virtualTree1.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.virtualTree1.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.virtualTree1.RowSelectedUnfocusedStyle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.virtualTree1.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.virtualTree1.RowStyle.AlphaBlend = ((byte)(255));
            this.virtualTree1.RowStyle.BackColor = System.Drawing.Color.White;
            this.virtualTree1.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowStyle.BorderWidth = 1;
            this.virtualTree1.SelektionsSuche = false;
            this.virtualTree1.ShowColumnOptions = true;
            this.virtualTree1.ShowRootRow = false;
            this.virtualTree1.UseCellWidgets = true;
            this.virtualTree1.UserRights = null;
            this.virtualTree1.GetAllowRowDrag += new Infralution.Controls.VirtualTree.GetAllowRowDragHandler(this.virtualTree1_GetAllowRowDrag);
            this.virtualTree1.SortColumnChanged += new System.EventHandler(this.virtualTree1_SortColumnChanged);
            this.virtualTree1.CellDoubleClick += new System.EventHandler(this.virtualTree1_CellDoubleClick);
            // 
            // ImageList
            // 
            this.ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.ImageList, "ImageList");
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnBeladeplan,
            this.tsbtnExcelExport,
            this.tsbtnPagingSize,
            this.toolStripSeparator2,
            this.tsbtnBeladungUmbuchen,
            this.tsbtnPagingRight,
            this.tslblPaging,
            this.tsbtnPagingLeft,
            this.tslblNavigation,
            this.toolStripSeparator9,
            this.tsbtnddBeladeplan});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnBeladeplan
            // 
            this.tsbtnBeladeplan.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnBeladeplan.Image = global::ZenraVo.Properties.Resources.excel;
            resources.ApplyResources(this.tsbtnBeladeplan, "tsbtnBeladeplan");
            this.tsbtnBeladeplan.Name = "tsbtnBeladeplan";
            this.tsbtnBeladeplan.Click += new System.EventHandler(this.tsbtnBeladeplan_Click);
            // 
            // tsbtnExcelExport
            // 
            this.tsbtnExcelExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnExcelExport.Image = global::ZenraVo.Properties.Resources.excel;
            resources.ApplyResources(this.tsbtnExcelExport, "tsbtnExcelExport");
            this.tsbtnExcelExport.Name = "tsbtnExcelExport";
            this.tsbtnExcelExport.Click += new System.EventHandler(this.tsbtnExcelExport_Click);
            // 
            // tsbtnPagingSize
            // 
            this.tsbtnPagingSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnPagingSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem4,
            this.toolStripMenuItem3,
            this.toolStripMenuItem2});
            resources.ApplyResources(this.tsbtnPagingSize, "tsbtnPagingSize");
            this.tsbtnPagingSize.Name = "tsbtnPagingSize";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Checked = true;
            this.toolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnBeladungUmbuchen
            // 
            this.tsbtnBeladungUmbuchen.Image = global::ZenraVo.Properties.Resources.beladung_umbuchen;
            this.tsbtnBeladungUmbuchen.Name = "tsbtnBeladungUmbuchen";
            resources.ApplyResources(this.tsbtnBeladungUmbuchen, "tsbtnBeladungUmbuchen");
            this.tsbtnBeladungUmbuchen.Click += new System.EventHandler(this.tsbtnBeladungUmbuchen_Click);
            // 
            // tsbtnPagingRight
            // 
            this.tsbtnPagingRight.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnPagingRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPagingRight.Image = global::ZenraVo.Properties.Resources.DataContainer_MoveNextHS;
            resources.ApplyResources(this.tsbtnPagingRight, "tsbtnPagingRight");
            this.tsbtnPagingRight.Name = "tsbtnPagingRight";
            this.tsbtnPagingRight.Click += new System.EventHandler(this.tsbtnPagingRight_Click);
            // 
            // tslblPaging
            // 
            this.tslblPaging.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblPaging.Name = "tslblPaging";
            resources.ApplyResources(this.tslblPaging, "tslblPaging");
            // 
            // tsbtnPagingLeft
            // 
            this.tsbtnPagingLeft.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnPagingLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPagingLeft.Image = global::ZenraVo.Properties.Resources.DataContainer_MovePreviousHS;
            resources.ApplyResources(this.tsbtnPagingLeft, "tsbtnPagingLeft");
            this.tsbtnPagingLeft.Name = "tsbtnPagingLeft";
            this.tsbtnPagingLeft.Click += new System.EventHandler(this.tsbtnPagingLeft_Click);
            // 
            // tslblNavigation
            // 
            this.tslblNavigation.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblNavigation.Name = "tslblNavigation";
            resources.ApplyResources(this.tslblNavigation, "tslblNavigation");
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // tsbtnddBeladeplan
            // 
            this.tsbtnddBeladeplan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnImportBeladeplan,
            this.tsbtnDeleteBeladeplan,
            this.tsbtnShowBeladeplan});
            this.tsbtnddBeladeplan.Image = global::ZenraVo.Properties.Resources.f_cart;
            resources.ApplyResources(this.tsbtnddBeladeplan, "tsbtnddBeladeplan");
            this.tsbtnddBeladeplan.Name = "tsbtnddBeladeplan";
            // 
            // tsbtnImportBeladeplan
            // 
            this.tsbtnImportBeladeplan.Image = global::ZenraVo.Properties.Resources.add;
            this.tsbtnImportBeladeplan.Name = "tsbtnImportBeladeplan";
            resources.ApplyResources(this.tsbtnImportBeladeplan, "tsbtnImportBeladeplan");
            this.tsbtnImportBeladeplan.Click += new System.EventHandler(this.tsbtnImportBeladeplan_Click);
            // 
            // tsbtnDeleteBeladeplan
            // 
            this.tsbtnDeleteBeladeplan.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnDeleteBeladeplan.Name = "tsbtnDeleteBeladeplan";
            resources.ApplyResources(this.tsbtnDeleteBeladeplan, "tsbtnDeleteBeladeplan");
            this.tsbtnDeleteBeladeplan.Click += new System.EventHandler(this.tsbtnDeleteBeladeplan_Click);
            // 
            // tsbtnShowBeladeplan
            // 
            this.tsbtnShowBeladeplan.Image = global::ZenraVo.Properties.Resources.ansicht;
            this.tsbtnShowBeladeplan.Name = "tsbtnShowBeladeplan";
            resources.ApplyResources(this.tsbtnShowBeladeplan, "tsbtnShowBeladeplan");
            this.tsbtnShowBeladeplan.Click += new System.EventHandler(this.tsbtnShowBeladeplan_Click);
            // 
            // ContainerBeladung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ContainerBeladung";
            this.Load += new System.EventHandler(this.ContainerBeladung_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
