/*
 * Shows the inventory of one Objekt's Standort tree, with soTree1 on the left and the miroVex1
 * grid on the right. Selecting a tree node queries GlobalData.DB.getInventar for that node's
 * Standort and hands the resulting DataSet to bindData, which binds table 0 to the grid, stores
 * its row count and raises InventarCountRefresh. While rows are drawn, virtualTree1_GetCellData
 * swaps raw ID columns for lookup objects from the GlobalData dictionaries. Dragging exactly one
 * grid row onto an active tree node moves a quantity to that node. Dialogs ask for the amount, the
 * source assignment is deleted or reduced, the target assignment is updated or added, and the tree
 * is then reselected so the grid reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.CTR;
using ZenraVo.CTR.Entnahme;

namespace ZenraVo.Forms.Objekt.Controls
{
    /// <summary>
    /// The host constructs the control with an Objekt and calls preLoadInventar to fill the grid.
    /// It listens to InventarCountRefresh to read _iInventarCount and to ObjektDetailsClosed to
    /// remove the view.
    /// </summary>
    public class ObjektInventare : UserControl
    {
        /// <summary>
        /// Its Standort is the root of the tree and the Standort queried when the root node is
        /// selected.
        /// </summary>
        private ZenraVo.BLL.Objekt objekt;
        /// <summary>
        /// Set at the end of each AfterSelect that has a selected node. soTree1_DragDrop assigns it
        /// back as the selection after a move, so the grid reloads for the same node.
        /// </summary>
        private TreeNode lastselectedNode;
        private VirtualTreeBuilderInventar virtualTreeBuilder;
      
        public delegate void ObjektDetailsClosedEventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Raised by tsbtnClose_Click. Nothing is raised when there are no subscribers.
        /// </summary>
        public event ObjektDetailsClosedEventHandler ObjektDetailsClosed;

        public delegate void InventarCountRefreshHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Raised after bindData binds a non-null DataSet, and also when no Warengruppe carries the
        /// OBJEKT attribute. In that second case _iInventarCount keeps its previous value.
        /// </summary>
        public event InventarCountRefreshHandler InventarCountRefresh;
        /// <summary>
        /// The node currently highlighted while a drag moves over the tree. DragOver moves the
        /// highlight to the node under the cursor, and DragLeave restores the old node's colour.
        /// </summary>
        private TreeNode OldNode;
        private Infralution.Controls.VirtualTree.DataViewRowBinding viewBinding = new Infralution.Controls.VirtualTree.DataViewRowBinding();
        private Infralution.Controls.VirtualTree.DataRowRowBinding rowBinding = new Infralution.Controls.VirtualTree.DataRowRowBinding();
        private Infralution.Controls.VirtualTree.DataViewRowBinding viewBindingSO = new Infralution.Controls.VirtualTree.DataViewRowBinding();
        private Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingSO = new Infralution.Controls.VirtualTree.DataRowRowBinding();
        /// <summary>
        /// viewInventar wraps table 0 of the bound DataSet and is the grid's DataSource.
        /// viewInventarStandorte receives table 1 of the same set.
        /// </summary>
        private DataView viewInventar = new DataView();
        private DataView viewInventarStandorte = new DataView();
        /// <summary>
        /// Row count of table 0 from the last bindData call, or 0 when both tables were empty. A
        /// null DataSet leaves it unchanged.
        /// </summary>
        public int _iInventarCount = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private ZenraVo.CTR.MiroVex miroVex1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZenraVo.CTR.SOTree soTree1;

        /// <summary>
        /// Builds the child controls first, because everything below configures miroVex1 and
        /// soTree1.
        /// </summary>
        public ObjektInventare(ZenraVo.BLL.Objekt oObjekt)
        {
            InitializeComponent();
            this.objekt = oObjekt;
            virtualTreeBuilder = new VirtualTreeBuilderInventar(GlobalData.DB.DAL, GlobalData.sdt_Inventarnummer);
            
            try
            {
                // A VirtualTreeBuilderException from column setup is only reported through the
                // GarbeRa handler at level Low. The control is still built with whatever columns
                // exist.
                virtualTreeBuilder.SetColumns(miroVex1, null, VirtualTreeBuilderInventar.Sicht.Invent_Standort, GlobalData.UserRights);
            }
            catch (VirtualTreeBuilderException e_407951)
            {
                GarbeRa.GarbeRaHandler exH = new GarbeRa.GarbeRaHandler();
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e_407951.Message, GarbeRa.GarbeRaLevel.Low, e_407951);
                exH.Handle(ex);
            }
            // The default sort looks the column up by its DataField name "Inventarnummer".
            miroVex1.SortColumn = miroVex1.Columns["Inventarnummer"];
            StandortDictionary stlDic;
            stlDic = new StandortDictionary();
            // Each direct child is added with AddStandortRek. The root Standort itself is added
            // afterwards under its own ID, so the dictionary holds the root and the entries that
            // call adds.
            foreach (Standort st in oObjekt.Standort.Childs.Values)
            {
                stlDic.AddStandortRek(st.ID, st);
                
            }
            stlDic.Add(oObjekt.Standort.ID, oObjekt.Standort);
            // IgnoreRights overrides the false set in InitializeComponent. Rights and DAL are
            // assigned before Standorte, and Nodes is read right after Standorte is assigned.
            soTree1.IgnoreRights = true;
            soTree1.UserRights = GlobalData.UserRights;
            soTree1.DAL = GlobalData.DB.DAL;
            soTree1.Standorte = stlDic;
            // preLoadInventar repeats this selection and then calls the AfterSelect handler
            // directly.
            if (soTree1.Nodes.Count > 0)
                soTree1.SelectedNode = soTree1.Nodes[0];
            // Field formats and the UI language are applied last, after all child controls are
            // configured.
            GlobalData.Feldformat.Format(this);

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// A null DataSet changes nothing and raises no event. Otherwise the set needs at least two
        /// tables, because both Tables[0] and Tables[1] are read. If either table has rows, the
        /// grid is bound. For example, 0 rows in table 0 and 3 in table 1 gives _iInventarCount 0,
        /// an empty grid view and the event still raised.
        /// </summary>
        public void bindData(DataSet pDSInventar)
        {
            if (pDSInventar != null)
            {
                if (pDSInventar.Tables[0].Rows.Count > 0 || pDSInventar.Tables[1].Rows.Count > 0)
                {
                    _iInventarCount = pDSInventar.Tables[0].Rows.Count;

                    viewInventar.Table = pDSInventar.Tables[0];
                    viewInventarStandorte.Table = pDSInventar.Tables[1];

                    // The views get their tables before the grid is bound, so the grid never sees
                    // a view without a table.
                    miroVex1.DataSource = viewInventar;
                    if (InventarCountRefresh != null)
                        InventarCountRefresh(this, EventArgs.Empty);
                }
                else
                {
                    // When both tables are empty, the grid is unbound rather than bound to an
                    // empty view. The count is reset to 0 and listeners are still notified.
                    miroVex1.DataSource = null;
                    _iInventarCount = 0;
                    if (InventarCountRefresh != null)
                        InventarCountRefresh(this, EventArgs.Empty);
                }
            }
            
        }

        /// <summary>
        /// Runs for every cell the grid draws. The row binding fills e.CellData from the data row
        /// first, and then selected columns have their value replaced. Rows without a binding are
        /// left untouched.
        /// </summary>
        private void virtualTree1_GetCellData(object sender, Infralution.Controls.VirtualTree.GetCellDataEventArgs e)
        {
           Infralution.Controls.VirtualTree.RowBinding binding = miroVex1.GetRowBinding(e.Row);
   
				if (binding != null)
                {
					binding.GetCellData(e.Row, e.Column, e.CellData);
                      // For Menge, the value becomes a string with the child row count appended
                      // when the row has children. For example, 5 with two children shows "5  (2
                      // Standorte)".
                      if (e.Column.DataField.Equals("Menge"))
                    {
                          if (e.Row.NumChildren > 0)
                              e.CellData.Value = e.CellData.Value + "  (" + e.Row.NumChildren + " Standorte)";
                    }
                    else if (e.Column.DataField.Equals("StandortID"))
                    {      if(e.CellData.Value != null)
                        if (e.CellData.Value.ToString().Length > 0)
                        {
                            // Reached only for a non-null, non-empty StandortID, and
                            // Convert.ToInt32 throws on non-numeric text. Negative IDs keep the
                            // raw value. StandortTyp "S" looks the ID up in GlobalData.Standorte,
                            // and "P" loads a Personal record. If the lookup fails, the cell is
                            // set to null. Any other type keeps the raw ID. The row item is cast
                            // to DataRow to read StandortTyp.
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
                                    Personal pers = GlobalData.DBPersonal.GetPersonal(iStandortID);
                                    if (pers != null)
                                        e.CellData.Value = pers;
                                    else
                                        e.CellData.Value = null;

                                }
                            }
                        }
                    }
                    else if (e.Column.DataField.Equals("AbteilungsID"))
                    {
                        // Same pattern as StandortID. Null, empty and negative values keep their
                        // raw value. A known ID becomes the Abteilung object from
                        // GlobalData.Abteilungen, and an unknown ID blanks the cell.
                        if (e.CellData.Value != null)
                        {
                            if (e.CellData.Value.ToString().Length > 0)
                            {
                                int iAbtID = Convert.ToInt32(e.CellData.Value);
                                if (iAbtID >= 0)
                                {
                                    if (GlobalData.Abteilungen.Contains(iAbtID))
                                        e.CellData.Value = GlobalData.Abteilungen[iAbtID];
                                    else
                                        e.CellData.Value = null;
                                }
                            }
                        }
                    }
                    else if (e.Column.DataField.Equals("KostenstellenID"))
                    {
                        // Same lookup as above against GlobalData.Kostenstellen.
                        if (e.CellData.Value != null)
                        {
                            if (e.CellData.Value.ToString().Length > 0)
                            {
                                int iKostenstellenID = Convert.ToInt32(e.CellData.Value);
                                if (iKostenstellenID >= 0)
                                {
                                    if (GlobalData.Kostenstellen.Contains(iKostenstellenID))
                                        e.CellData.Value = GlobalData.Kostenstellen[iKostenstellenID];
                                    else
                                        e.CellData.Value = null;
                                }
                            }
                        }
                    }
                    else if (e.Column.DataField.Equals("WarengruppenID"))
                    {
                        // Same lookup as above against GlobalData.Warengruppen.
                        if (e.CellData.Value != null)
                        {
                            if (e.CellData.Value.ToString().Length > 0)
                            {
                                int iWarengruppeID = Convert.ToInt32(e.CellData.Value);
                                if (iWarengruppeID >= 0)
                                {
                                    if (GlobalData.Warengruppen.Contains(iWarengruppeID))
                                        e.CellData.Value = GlobalData.Warengruppen[iWarengruppeID];
                                    else
                                        e.CellData.Value = null;
                                }
                            }
                        }
                    }
                    else if (e.Column.DataField.Equals("PruefungenCount"))
                    {
                    }
				}
				
        }

        /// <summary>
        /// Opens the details view for the double-clicked row, using the ID column of the DataRow
        /// behind the selected grid item.
        /// </summary>
        private void miroVex1_CellDoubleClick(object sender, EventArgs e)
        {
           
            DataRow oRow = (DataRow)miroVex1.SelectedItem;
            GlobalData.createContent_InventarDetails(Convert.ToInt32(oRow["ID"]));
        }

        /// <summary>
        /// Loads the full Inventar for the selected grid row. It uses a new InventarDB built with
        /// the current DAL and user rights.
        /// </summary>
        private Inventar getSelectedInventar()
        {
            Inventar oInventar = null;
            DataRow oRow = (DataRow)miroVex1.SelectedItem;
                int iID = Convert.ToInt32(oRow["ID"]);
                InventarDB iDB = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
                oInventar = iDB.getInventar(iID);
           
            return oInventar;
        }

        /// <summary>
        /// The root node (no Parent) queries with objekt.Standort, and any other node queries with
        /// the Standort in its Tag. Both branches collect the Standort's own ID plus its
        /// comma-separated ChildIDs. For example, ChildIDs "4,7" on Standort 2 yields "2","4","7".
        /// </summary>
        private void soTree1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (soTree1.SelectedNode != null)
            {
                if (soTree1.SelectedNode.Parent == null)
                {
                    List<string> StandortIDss = new List<string>();
                    StandortIDss.Add(objekt.Standort.ID.ToString());
                    if (objekt.Standort.ChildIDs != null)
                    {
                        if (objekt.Standort.ChildIDs.Length > 0)
                        {
                            string[] IDs = objekt.Standort.ChildIDs.Split(',');
                            foreach (string ID in IDs)
                            {
                                StandortIDss.Add(ID);
                            }
                        }
                    }

                    // The query runs only if at least one Warengruppe has the attribute OBJEKT.
                    // Otherwise only InventarCountRefresh is raised, and the grid keeps the rows
                    // it showed before.
                    WarengruppeDictionary warenDictionary = GlobalData.Warengruppen.ByAttribut("OBJEKT");
                    if (warenDictionary.Count > 0)
                    {
                        DataSet inventar = GlobalData.DB.getInventar(GlobalData.Abteilungen,
                                                                     GlobalData.Warengruppen.ByAttribut("OBJEKT"),
                                                                     objekt.Standort, GlobalData.Standorte, null, null, null,
                                                                     100, 1, "TBL_INVENTAR.ID ASC", false,
                                                                     GlobalData.isPluginLoaded_and_gotRights(
                                                                         "WeltaZo"), false, false, GlobalData.UserRights);

                        // bindData updates the grid and the count and raises InventarCountRefresh.
                        bindData(inventar);
                    }
                    else
                    {
                        if (InventarCountRefresh != null)
                            InventarCountRefresh(this, EventArgs.Empty);
                    }
                }
                else
                {
                    // Non-root nodes must carry a Standort in Tag, or this cast throws.
                    Standort pStand = (Standort)soTree1.SelectedNode.Tag;
                    List<string> StandortIDss = new List<string>();
                    StandortIDss.Add(pStand.ID.ToString());
                    if (pStand.ChildIDs != null)
                    {
                        if (pStand.ChildIDs.Length > 0)
                        {
                            string[] IDs = pStand.ChildIDs.Split(',');
                            foreach (string ID in IDs)
                            {
                                StandortIDss.Add(ID);
                            }
                        }
                    }

                    // Same Warengruppe check and query as the root branch, scoped to the selected
                    // Standort.
                    WarengruppeDictionary warenDictionary = GlobalData.Warengruppen.ByAttribut("OBJEKT");
                    if (warenDictionary.Count > 0)
                    {
                        DataSet inventar = GlobalData.DB.getInventar(GlobalData.Abteilungen,
                                                                     GlobalData.Warengruppen.ByAttribut("OBJEKT"),
                                                                     pStand, GlobalData.Standorte, null, null, null,
                                                                     100, 1, "TBL_INVENTAR.ID ASC", false,
                                                                     GlobalData.isPluginLoaded_and_gotRights(
                                                                         "WeltaZo"), false, false, GlobalData.UserRights);

                        bindData(inventar);
                    }
                    else
                    {
                        if (InventarCountRefresh != null)
                            InventarCountRefresh(this, EventArgs.Empty);
                    }
                }

                // Remembered so that a completed drop can reselect this node and reload the grid.
                lastselectedNode = soTree1.SelectedNode;
            }
        }

        /// <summary>
        /// Starts the drag each time the grid asks whether a row may be dragged. DoDragDrop does
        /// not return until the drop ends. soTree1_DragDrop reads the payload as an ArrayList, so
        /// SelectedItems must be of that type for a drop to work.
        /// </summary>
        private void virtualTree1_GetAllowRowDrag(object sender, Infralution.Controls.VirtualTree.GetAllowRowDragEventArgs e)
        {
            this.DoDragDrop(miroVex1.SelectedItems, DragDropEffects.Copy);
        }

        /// <summary>
        /// Any drag entering the tree is accepted as a copy, and DragOver then refines this per
        /// node.
        /// </summary>
        private void soTree1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void soTree1_DragLeave(object sender, EventArgs e)
        {
            // Restores the colour of the last highlighted node when the drag leaves the tree.
            // OldNode itself is not cleared here.
            if (OldNode != null) OldNode.BackColor = soTree1.BackColor;
        }

        private void soTree1_DragOver(object sender, DragEventArgs e)
        {
            // e.X and e.Y are screen coordinates, so they are converted to tree client coordinates
            // before hit-testing.
            Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode node = ((TreeView)sender).GetNodeAt(pt);
            // Over a node, the drop is allowed and that node is highlighted. The previous node
            // loses its highlight only if it is a different node, so hovering over one node does
            // not flicker.
            if (node != null)
            {
                
                e.Effect = DragDropEffects.Copy;
                node.BackColor = GlobalData.ColorSelection_1;
                if(OldNode!=null)
                    if( OldNode != node)
                    {
                    OldNode.BackColor = soTree1.BackColor;
                    }
                OldNode = node;
            }
            else
            {
                // Over empty tree space, no drop is allowed and the last highlight is removed.
                e.Effect = DragDropEffects.None;
                if (OldNode != null) OldNode.BackColor = soTree1.BackColor;
            }
            
        }

        /// <summary>
        /// Moves a quantity of the single dragged Inventar row to the Standort of the node under
        /// the cursor. It refuses inactive targets and multi-row drags, and it refuses to place a
        /// container into another container's hierarchy. A cancelled dialog aborts before anything
        /// is written.
        /// </summary>
        private void soTree1_DragDrop(object sender, DragEventArgs e)
        {
            // The drop point is converted from screen coordinates the same way as in DragOver.
            Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode node = ((TreeView)sender).GetNodeAt(pt);
            if (node != null)
            {

                try
                {


                    Standort stlTarget = (Standort)node.Tag;
                    // An inactive target shows an information message and writes nothing.
                    if (stlTarget.Aktiv == true)
                    {
                        ArrayList oData = (ArrayList)e.Data.GetData(typeof(ArrayList));
                        // Only a single dragged row is moved. Any other count shows a message and
                        // returns.
                        if (oData.Count == 1)
                        {
                           
                            DataRow row = (DataRow)oData[0];
                            int iInventarID = Convert.ToInt32(row["ID"]);
                            InventarDB iDB = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
                            // The full Inventar is loaded to check IstContainer and its Container
                            // list, which drives the tree update further down.
                            Inventar oldInventar = iDB.getInventar(iInventarID);
                            // Starts as the row's Menge. In the EntnahmeMengeVon path, it is
                            // replaced by the dialog's total quantity.
                            decimal inventarMenge = Convert.ToDecimal(row["Menge"]);

                            decimal iMenge = new decimal();
                            TreeNode oldNode = null;
                            if (oldInventar.IstContainer)
                            {
                                TreeNode[] foundNode = row["StandortID"].ToString().Length > 0 ? soTree1.Nodes.Find(row["StandortID"].ToString(), true) : new TreeNode[0];
                                if (foundNode.Length > 0)
                                {
                                    oldNode = foundNode[0];
                                }
                                // A container may not be dropped onto a Standort that is itself a
                                // container or lies below one. Such a drop shows a message and
                                // writes nothing.
                                if (checkStandortIncludingParentsOnContainer(stlTarget))
                                {
                                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen272", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen273", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                            Standort pStand = null;
                            Personal pPers = null;
                            bool makeClassicMinus = false;
                            // A row without a StandortID has no current location. EntnahmeMengeVon
                            // asks for the amount to take and its source. Personal wins over
                            // Standort if the dialog returns both. Cancel returns without changes,
                            // and the second dialog is skipped because makeClassicMinus stays
                            // false.
                            if (row["StandortID"] == DBNull.Value)
                            {
                                //Entnahme aus Menge

                                EntnahmeMengeVon emv = new EntnahmeMengeVon(GlobalData.DB.DAL, GlobalData.UserRights, GlobalData.Standorte);
                                emv.setControl(Convert.ToInt32(row["ID"]), stlTarget);
                                emv.StartPosition = FormStartPosition.Manual;
                                emv.Location = Cursor.Position;
                                if (emv.ShowDialog() == DialogResult.OK)
                                {
                                    iMenge = emv.MengeEntnahme;
                                    inventarMenge = emv.MengeGesamt;

                                    if (emv.Personal != null)
                                        pPers = emv.Personal;
                                    else if (emv.Standort != null)
                                        pStand = emv.Standort;
                                }
                                else
                                    return;

                            }
                            else
                            {
                                //Simple Umlagerung

                                makeClassicMinus = true;
                                // A row that already has a location moves from that location.
                                // StandortTyp "S" resolves a Standort, and any other type is
                                // treated as a Personal ID.
                                if (row["StandortTyp"].ToString().Equals("S"))
                                {
                                    pStand = GlobalData.Standorte.Get(Convert.ToInt32(row["StandortID"]));
                                }
                                else
                                {
                                    pPers = GlobalData.DBPersonal.GetPersonal(Convert.ToInt32(row["StandortID"]));
                                }
                            }
                            // EntnahmeMenge is prefilled with source, target and the row's Menge,
                            // and its Menge is the amount moved. If neither source could be
                            // resolved, an error message is shown and nothing is written.
                            if (makeClassicMinus)
                            {
                                EntnahmeMenge emNeu = new EntnahmeMenge();

                                if (pStand != null)
                                {
                                    emNeu.setControl(pStand, stlTarget, Convert.ToDecimal(row["Menge"]));

                                }
                                else if (pPers != null)
                                {

                                    emNeu.setControl(pPers, stlTarget, Convert.ToDecimal(row["Menge"]));
                                }
                                else
                                {
                                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen274", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen273", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                emNeu.StartPosition = FormStartPosition.Manual;
                                emNeu.Location = Cursor.Position;
                                if (emNeu.ShowDialog() == DialogResult.OK)
                                {
                                    iMenge = emNeu.Menge;

                                }
                                else
                                {
                                    return;
                                }
                            }



                            // Moving the whole quantity deletes the source assignment, and a
                            // partial move leaves the remainder. For example, Menge 10 with 4
                            // moved updates the source to 6. If neither pStand nor pPers is set,
                            // the source is not touched but the target is still written.
                            if (iMenge == inventarMenge)
                            {
                                if (pStand != null)
                                {
                                    GlobalData.DB.deleteInventarStandort(oldInventar.ID, pStand.ID, GlobalData.CurrentUser.ID,null);


                                }
                                else if (pPers != null)
                                {
                                    GlobalData.DB.deleteInventarPersonal(oldInventar.ID, pPers.ID, GlobalData.CurrentUser.ID,null);


                                }

                            }
                            else
                            {
                                if (pStand != null)
                                {


                                    GlobalData.DB.updateInventarStandort(oldInventar.ID, pStand.ID, inventarMenge - iMenge, GlobalData.CurrentUser.ID);


                                }
                                else if (pPers != null)
                                {
                                    GlobalData.DB.updateInventarPersonal(oldInventar.ID, pPers.ID, inventarMenge - iMenge, GlobalData.CurrentUser.ID);


                                }
                            }
                            // A result above zero counts as an existing assignment of this
                            // Inventar at the target, which is then updated. Otherwise a new
                            // assignment with iMenge is added.
                            int existingID = GlobalData.DB.getInventarStandort(oldInventar.ID, stlTarget.ID);
                            if (existingID > 0)
                            {
                                GlobalData.DB.updateInventarStandort(oldInventar.ID, stlTarget.ID, existingID + iMenge, GlobalData.CurrentUser.ID);
                            }
                            else
                            {
                                GlobalData.DB.addInventar_Standort(oldInventar.ID, stlTarget.ID, iMenge,GlobalData.CurrentUser.ID);
                            }

                            // When the moved Inventar has Container entries, the tree node named
                            // after the first container's Standort is found at any depth. It is
                            // re-parented under the drop node and scrolled into view, so the tree
                            // shows the new hierarchy.
                            if (oldInventar.Container.Count > 0)
                            {
                                //Hierarchie anpassen wenn container hin u her geschoben werden...

                                int newTargetId = oldInventar.Container[0].Standort;
                                TreeNode[] foundNode = soTree1.Nodes.Find(newTargetId.ToString(), true);
                                if (foundNode.Length > 0)
                                {
                                    TreeNode newNode = foundNode[0];
                                    newNode.Remove();
                                    node.Nodes.Add(newNode);
                                    newNode.EnsureVisible();
                                }
                            }
                            // Clearing the selection first makes the reassignment a real change.
                            // That raises AfterSelect and reloads the grid with the updated
                            // quantities.
                            soTree1.SelectedNode = null;
                            soTree1.SelectedNode = lastselectedNode;
                        }
                        else
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen275", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen276", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen277", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen276", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                    }
                }
                catch (Exception eMov)
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen278", GlobalData.CultureInfo) + eMov.Message, GlobalData.ResourceManager.GetString("Autogen276", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    GarbeRa.GarbeRaHandler exH = new GarbeRa.GarbeRaHandler();
                    GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen279", GlobalData.CultureInfo) + eMov.Message, GarbeRa.GarbeRaLevel.Low, eMov);
                    exH.Handle(ex);
                }
                finally
                {
                    // Runs on every exit path, including the early returns, so the drop node never
                    // stays highlighted.
                    node.BackColor = soTree1.BackColor;
                    
                }
            }
        }

        /// <summary>
        /// Walks up the Parent chain and returns true as soon as the Standort or any ancestor has
        /// IstContainer set. It returns false at the root. For example, a non-container B whose
        /// parent A is a container gives true from A.
        /// </summary>
        public bool checkStandortIncludingParentsOnContainer(Standort pStandort)
        {
            bool found = false;
            if (pStandort.IstContainer)
            {
                found = true;
                return found;
            }
            else
            {
                if (pStandort.Parent != null)
                {
                    found = checkStandortIncludingParentsOnContainer(pStandort.Parent);
                }
                else
                {
                    return found;
                }
            }
            return found;
        }
        /// <summary>
        /// Tells subscribers that the view should be closed.
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (ObjektDetailsClosed != null)
                ObjektDetailsClosed(this, EventArgs.Empty);
        }

        private void ObjektInventare_Load(object sender, EventArgs e)
        {
            if (soTree1.Nodes.Count > 0)
            {
            }
        }
        /// <summary>
        /// Selects and focuses the first tree node, then calls the AfterSelect handler directly.
        /// The grid therefore loads even when that node was already selected, for example by the
        /// constructor. The handler does not read its event args, so null is passed.
        /// </summary>
        public void preLoadInventar()
        {
            if (soTree1.Nodes.Count > 0)
            {

                soTree1.SelectedNode = soTree1.Nodes[0];
                soTree1.Select();
                soTree1_AfterSelect(this, null);

            }
        }

        /// <summary>
        /// Disposes the designer component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. AllowDrop on soTree1 enables the drop handlers, and the grid
        /// and tree events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjektInventare));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.soTree1 = new ZenraVo.CTR.SOTree();
            this.miroVex1 = new ZenraVo.CTR.MiroVex();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.miroVex1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.soTree1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.miroVex1);
            // 
            // soTree1
            // 
            this.soTree1.AllowDrop = true;
            resources.ApplyResources(this.soTree1, "soTree1");
            this.soTree1.HideSelection = false;
            this.soTree1.IgnoreRights = false;
            this.soTree1.MultiSelect = false;
            this.soTree1.Name = "soTree1";
            this.soTree1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("soTree1.SelectedNodes")));
            this.soTree1.SelectedStandort = null;
            this.soTree1.ShowContainer = true;
            this.soTree1.ShowNodeToolTips = true;
            this.soTree1.Sorted = true;
            this.soTree1.Standorte = null;
            this.soTree1.UserRights = null;
            this.soTree1.DragDrop += new System.Windows.Forms.DragEventHandler(this.soTree1_DragDrop);
            this.soTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.soTree1_AfterSelect);
            this.soTree1.DragEnter += new System.Windows.Forms.DragEventHandler(this.soTree1_DragEnter);
            this.soTree1.DragLeave += new System.EventHandler(this.soTree1_DragLeave);
            this.soTree1.DragOver += new System.Windows.Forms.DragEventHandler(this.soTree1_DragOver);
            // 
            // miroVex1
            // 
            this.miroVex1.AllowDrop = true;
            this.miroVex1.AllowIndividualRowResize = false;
            this.miroVex1.AllowRowResize = false;
            this.miroVex1.AllowUserPinnedColumns = false;
            this.miroVex1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.miroVex1, "miroVex1");
            this.miroVex1.BackgroundImageMode = Infralution.Controls.ImageDrawMode.Stretch;
            this.miroVex1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.miroVex1.ClipboardInsertActive = false;
            this.miroVex1.LineColor = System.Drawing.Color.Gray;
            this.miroVex1.Name = "miroVex1";
            this.miroVex1.PrintBackgroundImage = false;
            this.miroVex1.RowOddStyle.BackColor = System.Drawing.Color.White;
            this.miroVex1.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.miroVex1.RowSelectedStyle.AlphaBlend = ((byte)(200));
            this.miroVex1.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.miroVex1.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.miroVex1.RowSelectedStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.miroVex1.RowSelectedStyle.BorderWidth = 1;
            this.miroVex1.RowSelectedStyle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.miroVex1.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.miroVex1.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.miroVex1.RowSelectedUnfocusedStyle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.miroVex1.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.miroVex1.RowStyle.AlphaBlend = ((byte)(255));
            this.miroVex1.RowStyle.BackColor = System.Drawing.Color.White;
            this.miroVex1.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.miroVex1.RowStyle.BorderWidth = 1;
            this.miroVex1.SelektionsSuche = false;
            this.miroVex1.ShowColumnOptions = false;
            this.miroVex1.ShowRootRow = false;
            this.miroVex1.UseCellWidgets = true;
            this.miroVex1.UserRights = null;
            this.miroVex1.GetCellData += new Infralution.Controls.VirtualTree.GetCellDataHandler(this.virtualTree1_GetCellData);
            this.miroVex1.GetAllowRowDrag += new Infralution.Controls.VirtualTree.GetAllowRowDragHandler(this.virtualTree1_GetAllowRowDrag);
            this.miroVex1.CellDoubleClick += new System.EventHandler(this.miroVex1_CellDoubleClick);
            // 
            // ObjektInventare
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ObjektInventare";
            this.Load += new System.EventHandler(this.ObjektInventare_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.miroVex1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
