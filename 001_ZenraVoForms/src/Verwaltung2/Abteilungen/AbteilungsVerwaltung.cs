/*
 * Provides a department management panel built around a multi-select department tree, a toolbar
 * with search box and a context menu. Selecting nodes in the tree fills a list of selected
 * departments, and that list decides which toolbar buttons are enabled and what the delete, new
 * sub-department and move-to-top-level commands act on. Create, edit, delete, status change and
 * re-parenting by drag and drop all go through one department data object, while the tree is
 * reloaded from the shared global department collection whenever its refresh event fires. The
 * handler for that event is attached in the constructor and detached again in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace ZenraVo.Forms.Verwaltung2.Abteilungen
{
    public class AbteilungsVerwaltung : System.Windows.Forms.UserControl
    {
        private BLL.AbteilungCollection abteilungen;
        /// <summary>
        /// Single data object through which every write and check in this control runs: status
        /// change, delete, parent assignment, and the inventory and consumables checks.
        /// </summary>
        private BLL.AbteilungDB AbteilungDB = null;
        /// <summary>
        /// Node currently highlighted as a drop target during a drag, so the highlight can be reset
        /// when the cursor moves to another node or leaves the tree.
        /// </summary>
        private TreeNode OldNode = null;

        /// <summary>
        /// Departments behind the currently selected tree nodes, rebuilt on every AfterSelect;
        /// delete, new sub-department and move-to-top-level read this list rather than the tree.
        /// </summary>
        private List<BLL.Abteilung> selectedAbteilungen = null;

        private System.Windows.Forms.ToolStripMenuItem ABLevelUpToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cmAbteilung;
        private System.Windows.Forms.ToolStripMenuItem tsmNeueAbteilung;
        private System.Windows.Forms.ToolStripMenuItem tsmAbteilungAendern;
        private System.Windows.Forms.ToolStripMenuItem tsmAbteilungLoeschen;
        private System.Windows.Forms.ToolStrip toolStripAbteilungen;
        private System.Windows.Forms.ToolStripButton tsbtnNeueAbteilung;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnAbteilungAendern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnAbteilungLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblAbteilungSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private ZenraVo.CTR.ABTree.ABTree abTree1;
        private System.Windows.Forms.ToolStripMenuItem abteilungStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbtn_NeueUnterAbteilung;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.ComponentModel.IContainer components = null;
        
        public AbteilungsVerwaltung(BLL.AbteilungCollection pAbteilungen)
        {
            InitializeComponent();

            // These are added after InitializeComponent, so they follow the images already loaded
            // from the resource stream in the list.
            imageList1.Images.Add(global::ZenraVo.Properties.Resources.f_folder);
            imageList1.Images.Add(global::ZenraVo.Properties.Resources.f_folder_delete);

            abteilungen = GlobalData.Abteilungen;
            selectedAbteilungen = new List<BLL.Abteilung>();
            AbteilungDB = new BLL.AbteilungDB(GlobalData.DB.DAL);

            // The move-to-top-level item is created here instead of in the designer code and is
            // appended as the last context menu entry; its visibility is set each time the menu
            // opens.
            this.ABLevelUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem(GlobalData.ResourceManager.GetString("Autogen333", GlobalData.CultureInfo));
            this.ABLevelUpToolStripMenuItem.Click += new System.EventHandler(this.zuHauptknoten);
            cmAbteilung.Items.Add(ABLevelUpToolStripMenuItem);
            
            
            // Subscribes to a static event, so the handler keeps this control reachable until
            // killEventsHandler removes it in Dispose.
            GlobalData.AbteilungenRefreshed += new GlobalData.AbteilungenRefreshedDelegate(GlobalData_AbteilungenRefreshed);
            
            // Formatting and language are applied last so they also cover the menu item added
            // above.
            GlobalData.Feldformat.Format(this);
            
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        private void killEventsHandler()
        {
            GlobalData.AbteilungenRefreshed -= GlobalData_AbteilungenRefreshed;
        }

        private void GlobalData_AbteilungenRefreshed(object sender, EventArgs e)
        {
            // Replaces the tree's collection with the freshly loaded global one, which also drops
            // any search filter currently shown.
            abTree1.Abteilungen = GlobalData.Abteilungen;
        }

        public void setControl()
        {
            // With the right, the tree is given the user's rights and applies them; without it,
            // the tree shows every department regardless of rights.
            if (GlobalData.UserRights.hasObjectRight("Function", "open", "VerwaltungAbteilungenImposeRights"))
            {
                this.abTree1.UserRights = GlobalData.UserRights;
                this.abTree1.IgnoreRights = false;
            }
            else
            {
                this.abTree1.IgnoreRights = true;
            }
            // The collection is assigned after the rights mode so the tree receives its data once
            // that mode is already set.
            this.abTree1.Abteilungen = GlobalData.Abteilungen;
        }

        public BLL.Abteilung getSelectedAbteilung()
        {
            BLL.Abteilung ab = null;
            // Only the first selected node counts; each node's Tag holds its department. Returns
            // null when nothing is selected.
            if (abTree1.SelectedNodes.Count > 0)
            {
                 ab = (BLL.Abteilung)abTree1.SelectedNodes[0].Tag;
            }
            return ab;
        }

        public void SwitchAbteilungStatus(BLL.Abteilung ab)
        {
            if (ab != null)
            {
                // Writes the inverted active flag, so an active department becomes inactive and
                // the reverse.
                AbteilungDB.updateStatus(ab, !ab.Aktiv);
            }
        }

        public void NeueAbteilung(ZenraVo.BLL.Abteilung ab)
        {
            // The new-department commands pass null here, while the sub-department button passes
            // the selected department.
            AbteilungVerwalten av = new AbteilungVerwalten(AbteilungVerwalten.Status.Neu, ab);
            av.ShowDialog();
            // Clearing the search text raises TextChanged, which puts the full collection back
            // into the tree if a filter was active.
            this.tstxtSuchen.Text = "";
        }

        public void AbteilungAendern(ZenraVo.BLL.Abteilung ab)
        {
            if (ab != null)
            {
                AbteilungVerwalten av = new AbteilungVerwalten(AbteilungVerwalten.Status.Aktualisieren, ab);
                av.ShowDialog();
            }
        }

        private void abteilungStatusaendern_Click(object sender, EventArgs e)
        {
            BLL.Abteilung ab = getSelectedAbteilung();
            if (ab != null)
                SwitchAbteilungStatus(ab);
        }

        private void cmAbteilung_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            BLL.Abteilung ab = getSelectedAbteilung();
            // Suppresses the context menu entirely when no node is selected.
            if (ab == null)
            {
                e.Cancel = true;
            }
            else
            {
                // Top-level departments have no parent, so moving them to the top level is hidden.
                if (ab.Parent == null)
                {
                    this.ABLevelUpToolStripMenuItem.Visible = false;

                }
                else
                {
                   this.ABLevelUpToolStripMenuItem.Visible = true;
                }
                // The status item is labelled with the opposite of the current state, matching the
                // toggle in SwitchAbteilungStatus.
                if (ab.Aktiv)
                {
                    abteilungStatusToolStripMenuItem.Text = GlobalData.ResourceManager.GetString("Autogen334", GlobalData.CultureInfo); //"deaktivieren";
                }
                else
                {
                    abteilungStatusToolStripMenuItem.Text = GlobalData.ResourceManager.GetString("Autogen335", GlobalData.CultureInfo); //"aktivieren";
                }
            }
        }

        private void tsmNeueAbteilung_Click(object sender, EventArgs e)
        {
            NeueAbteilung(null);
        }

        private void tsmAbteilungAendern_Click(object sender, EventArgs e)
        {
            BLL.Abteilung ab = getSelectedAbteilung();
            if (ab != null)
                AbteilungAendern(ab);

        }

        /// <summary>
        /// Checks the department and then its whole subtree depth first, returning false as soon as
        /// any department in it has inventory. For A with children B and C where B has inventory,
        /// the result is false and C is never checked.
        /// </summary>
        public bool Deletable(BLL.Abteilung pAbteilung)
        {

            bool isDeletable = true;

            if (AbteilungDB.checkOnInventory(pAbteilung))
            {
                isDeletable = false;
            }

            if (isDeletable)
            {
                if (pAbteilung.Childs.Count > 0)
                {
                    foreach (ZenraVo.BLL.Abteilung abteilung in pAbteilung.Childs.Values)
                    {
                        isDeletable = Deletable(abteilung);
                        if (!isDeletable)
                            break;
                    }
                }
            }
            return isDeletable;
        }

        /// <summary>
        /// Mirror of Deletable for consumables: returns true as soon as the department or any
        /// department below it has consumables assigned, and stops searching at the first hit.
        /// </summary>
        public bool IsAbteilungsVerbrauch(BLL.Abteilung pAbteilung)
        {

            bool isAbteilungsVerbrauch = false;

            if (AbteilungDB.checkOnVerbrauch(pAbteilung))
            {
                isAbteilungsVerbrauch = true;
            }

            if (!isAbteilungsVerbrauch)
            {
                if (pAbteilung.Childs.Count > 0)
                {
                    foreach (ZenraVo.BLL.Abteilung abteilung in pAbteilung.Childs.Values)
                    {
                       isAbteilungsVerbrauch = IsAbteilungsVerbrauch(abteilung);
                       if (isAbteilungsVerbrauch)
                           break;
                    }
                }
            }
            return isAbteilungsVerbrauch;
        }

        private void tsmAbteilungLoeschen_Click(object sender, EventArgs e)
        {
            // Single and multiple selection follow different paths. With one department the
            // consumables check and a named confirmation are used. With several there is one
            // general confirmation, each department is checked for inventory and consumables, and those that
            // fail are skipped while the rest are deleted.
            if (selectedAbteilungen.Count > 0)
            {
                if (selectedAbteilungen.Count == 1)
                {
                    if (Deletable(selectedAbteilungen[0]))
                    {
                        if (IsAbteilungsVerbrauch(selectedAbteilungen[0]))
                        {
                            MessageBox.Show(@"Der Abteilung oder einer ihrer untergeordneten Abteilungen ist ein Verbrauchsartikel zugewiesen und kann daher nicht gelöscht werden.", GlobalData.ResourceManager.GetString("Autogen338", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // The confirmation text is built from two resource strings placed
                            // around the department's name.
                            if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen336", GlobalData.CultureInfo) + selectedAbteilungen[0].Bezeichnung + GlobalData.ResourceManager.GetString("Autogen337", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen338", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                AbteilungDB.deleteAbteilung(GlobalData.Abteilungen, selectedAbteilungen[0]);
                            }
                        }
                    }
                    else
                    {
                        // Reached when the department or one of its descendants has inventory.
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen339", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen338", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                

                // The single and multiple branches are exclusive because the count is not changed
                // in between; only the multiple branch reloads the global collection and the tree
                // itself.
                if (selectedAbteilungen.Count > 1)
                {
                    if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen340", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen341", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bool deletetodo = true;
                        foreach (BLL.Abteilung ab in selectedAbteilungen)
                        {
                            if (Deletable(ab) && !IsAbteilungsVerbrauch(ab))
                            {
                                AbteilungDB.deleteAbteilung(ab);
                            }
                            else
                            {
                                deletetodo = false;
                            }
                        }
                        if (!deletetodo)
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen342", GlobalData.CultureInfo));
                        }

                        // The reload after the loop runs even when some departments were skipped,
                        // so the tree shows every deletion that did happen.
                        GlobalData.refreshAbteilungen(true);
                        this.setControl();
                    }
                }
                // Whether or not anything was deleted or confirmed, the selection is cleared and
                // the selection-dependent buttons are disabled.
                abTree1.SelectedNodes = null;
                abTree1.SelectedNode = null;
                tsbtn_NeueUnterAbteilung.Enabled = false;
                tsbtnAbteilungAendern.Enabled = false;
                tsbtnAbteilungLoeschen.Enabled = false;
                
            }

        }

        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            bool setFilterable = false;
            // Background colour signals the state: one colour for searchable text, another for
            // text containing an apostrophe, and white for empty or blank text.
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                if (!(tstxtSuchen.Text.Contains("'")))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    setFilterable = true;
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                    setFilterable = false;
                }
            }
            else
            {
                tstxtSuchen.BackColor = System.Drawing.Color.White;
            }
            // Text containing an apostrophe is never applied as a filter, so the tree keeps
            // showing its previous content.
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                if (setFilterable)
                {
                    BLL.AbteilungCollection ac = GlobalData.Abteilungen.Filter(tstxtSuchen.Text.Trim());
                    // The tree is reassigned only when the filtered result differs, so typing
                    // "Ver" and then "Verw" with the same matches does not reload it.
                    if (!this.abTree1.Abteilungen.IstGleich(ac))
                    {
                        abTree1.Abteilungen = ac;
                        abTree1.Filter(tstxtSuchen.Text.Trim());
                    }
                }
            }
            else
            {
                // Reference comparison: the full collection is put back only when the tree
                // currently shows a filtered copy.
                if (abTree1.Abteilungen != GlobalData.Abteilungen)
                {
                    abTree1.Abteilungen = GlobalData.Abteilungen;
                    abTree1.Filter(tstxtSuchen.Text.Trim());
                }
            }
        }

        private void abTree1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The list is rebuilt from scratch on each selection change, so it mirrors the tree's
            // current multi-selection.
            selectedAbteilungen.Clear();
            // When SelectedNodes is empty the list stays empty, but the buttons keep whatever
            // state they had before.
            if (abTree1.SelectedNodes.Count > 0)
            {
                foreach (TreeNode to in abTree1.SelectedNodes)
                {
                    BLL.Abteilung ab = (BLL.Abteilung)to.Tag;
                    selectedAbteilungen.Add(ab);    
                }
                if (selectedAbteilungen.Count > 0)
                {
                    tsbtnAbteilungLoeschen.Enabled = true;
                    // Editing and adding a sub-department need exactly one department, while
                    // delete accepts any number.
                    if (selectedAbteilungen.Count == 1)
                    {
                        tsbtnAbteilungAendern.Enabled = true;
                        tsbtn_NeueUnterAbteilung.Enabled = true;
                    }
                    else
                    {
                        tsbtnAbteilungAendern.Enabled = false;
                        tsbtn_NeueUnterAbteilung.Enabled = false;
                    }
                }
                else
                {
                    tsbtn_NeueUnterAbteilung.Enabled = false;
                    tsbtnAbteilungAendern.Enabled = false;
                    tsbtnAbteilungLoeschen.Enabled = false;
                }
            }
        }

        private void tsbtn_NeueUnterAbteilung_Click(object sender, EventArgs e)
        {
            if (selectedAbteilungen.Count > 0)
            {
                NeueAbteilung(selectedAbteilungen[0]);                
            }
        }

        private void abTree1_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag entering the tree is accepted as a move; DragOver then narrows this to
            // positions over a node.
            e.Effect = DragDropEffects.Move;
        }

        private void abTree1_DragLeave(object sender, EventArgs e)
        {
            if (OldNode != null)
                OldNode.BackColor = this.abTree1.BackColor;
        }

        private void abTree1_DragOver(object sender, DragEventArgs e)
        {
            // Drag coordinates are in screen space and must be converted to client coordinates
            // before hit-testing nodes.
            Point p = ((ZenraVo.CTR.ABTree.ABTree)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode node = ((ZenraVo.CTR.ABTree.ABTree)sender).GetNodeAt(p);
            if (node != null)
            {
                node.BackColor = GlobalData.ColorSelection_1;
                e.Effect = DragDropEffects.Move;
                // The previous target loses its highlight only when the cursor has reached a
                // different node, so staying on one node keeps it highlighted.
                if (OldNode != null && OldNode != node)
                {
                    OldNode.BackColor = this.abTree1.BackColor;
                }

                OldNode = node;
            }
            else
            {
                e.Effect = DragDropEffects.None;
                if (OldNode != null)
                    OldNode.BackColor = this.abTree1.BackColor;
            }
        }

        private void abTree1_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode parentNode;
            TreeNode childNode;
            bool todoMove = true;
            // ItemDrag passes the TreeNode itself, which is stored under its type's full name, so
            // only drags started from a tree node are handled.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                Point p = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                parentNode = ((TreeView)sender).GetNodeAt(p);
                childNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                if (parentNode == null)
                    return;

                // A drop onto a direct child of the dragged node, or onto a node below one of
                // them, is refused so a department is not moved below its own subtree.
                foreach (TreeNode childNodesChilds in childNode.Nodes)
                {
                    if (childNodesChilds.Equals(parentNode) || ZenraVo.CTR.TreeNodes.IsDescendantOf(parentNode, childNodesChilds))
                    {
                        todoMove = false;
                        break;
                    }
                }

                // Dropping a node onto itself is ignored.
                if (parentNode.Equals(childNode))
                {
                    todoMove = false;
                }

                // Dropping onto the node's current parent would change nothing, so it is skipped.
                if (childNode.Parent == parentNode)
                {
                    todoMove = false;
                }
                if (todoMove)
                {
                    BLL.Abteilung childAbteilung = (BLL.Abteilung)childNode.Tag;

                    BLL.Abteilung parentAbteilung = (BLL.Abteilung)parentNode.Tag;
                    // Only the department's parent is changed here; the tree is expected to follow
                    // through the refresh event.
                    AbteilungDB.assignParent(childAbteilung, parentAbteilung);

                
                }

                // The drop target's highlight is reset to white whether or not the move took
                // place.
                parentNode.BackColor = Color.White;
            }
        }

        private void abTree1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged TreeNode is passed as the drag data, which DragDrop reads back.
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }

         /// <summary>
         /// Moves only the first selected department that has a parent to the top level, then
         /// stops. With Root, B and C selected, where B and C are children of A, only B is moved.
         /// </summary>
         private void zuHauptknoten(Object sender, EventArgs e)
        {
            if (selectedAbteilungen.Count > 0)
            {
                foreach (BLL.Abteilung ab in selectedAbteilungen)
                {
                    if (ab.Parent != null)
                    {
                        AbteilungDB.assignParent(ab, null);
                        break;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches from the static refresh event first, so the global event no longer calls
            // into a disposed control.
            killEventsHandler();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, context menu and tree. The toolbar buttons share their click
        /// handlers with the matching menu items, double-clicking the tree opens the edit dialog
        /// for the selected department, and the tree allows multi-selection and dropping.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbteilungsVerwaltung));
            this.cmAbteilung = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmNeueAbteilung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAbteilungAendern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAbteilungLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.abteilungStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStripAbteilungen = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeueAbteilung = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_NeueUnterAbteilung = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAbteilungAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAbteilungLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblAbteilungSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.abTree1 = new ZenraVo.CTR.ABTree.ABTree();
            this.cmAbteilung.SuspendLayout();
            this.toolStripAbteilungen.SuspendLayout();
            this.SuspendLayout();

            // ***** Menu & Toolstrip & Images
            //
            // cmAbteilung 
            //
            this.cmAbteilung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNeueAbteilung,
            this.tsmAbteilungAendern,
            this.tsmAbteilungLoeschen,
            this.abteilungStatusToolStripMenuItem});
            this.cmAbteilung.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmAbteilung, "cmAbteilung");
            this.cmAbteilung.Opening += new System.ComponentModel.CancelEventHandler(this.cmAbteilung_Opening);
            // 
            // tsmNeueAbteilung
            // 
            this.tsmNeueAbteilung.Image = global::ZenraVo.Properties.Resources.add;
            this.tsmNeueAbteilung.Name = "tsmNeueAbteilung";
            resources.ApplyResources(this.tsmNeueAbteilung, "tsmNeueAbteilung");
            this.tsmNeueAbteilung.Click += new System.EventHandler(this.tsmNeueAbteilung_Click);
            // 
            // tsmAbteilungAendern
            // 
            this.tsmAbteilungAendern.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsmAbteilungAendern.Name = "tsmAbteilungAendern";
            resources.ApplyResources(this.tsmAbteilungAendern, "tsmAbteilungAendern");
            this.tsmAbteilungAendern.Click += new System.EventHandler(this.tsmAbteilungAendern_Click);
            // 
            // tsmAbteilungLoeschen
            // 
            this.tsmAbteilungLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsmAbteilungLoeschen.Name = "tsmAbteilungLoeschen";
            resources.ApplyResources(this.tsmAbteilungLoeschen, "tsmAbteilungLoeschen");
            this.tsmAbteilungLoeschen.Click += new System.EventHandler(this.tsmAbteilungLoeschen_Click);
            // 
            // abteilungStatusToolStripMenuItem
            // 
            this.abteilungStatusToolStripMenuItem.Image = ZenraVo.Properties.Resources.flag_green;
            this.abteilungStatusToolStripMenuItem.Name = "abteilungStatusToolStripMenuItem";
            resources.ApplyResources(this.abteilungStatusToolStripMenuItem, "abteilungStatusToolStripMenuItem");
            this.abteilungStatusToolStripMenuItem.Click += new System.EventHandler(this.abteilungStatusaendern_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // toolStripAbteilungen
            // 
            this.toolStripAbteilungen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAbteilungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueAbteilung,
            this.toolStripSeparator1,
            this.tsbtn_NeueUnterAbteilung,
            this.toolStripSeparator4,
            this.tsbtnAbteilungAendern,
            this.toolStripSeparator2,
            this.tsbtnAbteilungLoeschen,
            this.toolStripSeparator3,
            this.tslblAbteilungSuchen,
            this.tstxtSuchen});
            resources.ApplyResources(this.toolStripAbteilungen, "toolStripAbteilungen");
            this.toolStripAbteilungen.Name = "toolStripAbteilungen";
            // 
            // tsbtnNeueAbteilung
            // 
            this.tsbtnNeueAbteilung.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeueAbteilung, "tsbtnNeueAbteilung");
            this.tsbtnNeueAbteilung.Name = "tsbtnNeueAbteilung";
            this.tsbtnNeueAbteilung.Click += new System.EventHandler(this.tsmNeueAbteilung_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtn_NeueUnterAbteilung
            // 
            resources.ApplyResources(this.tsbtn_NeueUnterAbteilung, "tsbtn_NeueUnterAbteilung");
            this.tsbtn_NeueUnterAbteilung.Image = global::ZenraVo.Properties.Resources.add;
            this.tsbtn_NeueUnterAbteilung.Name = "tsbtn_NeueUnterAbteilung";
            this.tsbtn_NeueUnterAbteilung.Click += new System.EventHandler(this.tsbtn_NeueUnterAbteilung_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbtnAbteilungAendern
            // 
            resources.ApplyResources(this.tsbtnAbteilungAendern, "tsbtnAbteilungAendern");
            this.tsbtnAbteilungAendern.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsbtnAbteilungAendern.Name = "tsbtnAbteilungAendern";
            this.tsbtnAbteilungAendern.Click += new System.EventHandler(this.tsmAbteilungAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnAbteilungLoeschen
            // 
            resources.ApplyResources(this.tsbtnAbteilungLoeschen, "tsbtnAbteilungLoeschen");
            this.tsbtnAbteilungLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnAbteilungLoeschen.Name = "tsbtnAbteilungLoeschen";
            this.tsbtnAbteilungLoeschen.Click += new System.EventHandler(this.tsmAbteilungLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tslblAbteilungSuchen
            // 
            this.tslblAbteilungSuchen.Name = "tslblAbteilungSuchen";
            resources.ApplyResources(this.tslblAbteilungSuchen, "tslblAbteilungSuchen");
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.Name = "tstxtSuchen";
            resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // abTree1
            // 
            this.abTree1.Abteilungen = null;
            this.abTree1.AllowDrop = true;
            this.abTree1.ContextMenuStrip = this.cmAbteilung;
            resources.ApplyResources(this.abTree1, "abTree1");
            this.abTree1.IgnoreRights = false;
            this.abTree1.MultiSelect = true;
            this.abTree1.Name = "abTree1";
            this.abTree1.RightCodeKey = "ZenraVo.BLL.Abteilung";
            this.abTree1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("abTree1.SelectedNodes")));
            this.abTree1.ShowNodeToolTips = true;
            this.abTree1.UserRights = null;
            this.abTree1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.abTree1_ItemDrag);
            this.abTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.abTree1_AfterSelect);
            this.abTree1.DragDrop += new System.Windows.Forms.DragEventHandler(this.abTree1_DragDrop);
            this.abTree1.DragEnter += new System.Windows.Forms.DragEventHandler(this.abTree1_DragEnter);
            this.abTree1.DragOver += new System.Windows.Forms.DragEventHandler(this.abTree1_DragOver);
            this.abTree1.DragLeave += new System.EventHandler(this.abTree1_DragLeave);
            this.abTree1.DoubleClick += new System.EventHandler(this.tsmAbteilungAendern_Click);
            // 
            // AbteilungsVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.abTree1);
            this.Controls.Add(this.toolStripAbteilungen);
            this.Name = "AbteilungsVerwaltung";
            this.cmAbteilung.ResumeLayout(false);
            this.toolStripAbteilungen.ResumeLayout(false);
            this.toolStripAbteilungen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            // *****
        }

    }
   
}
