/*
 * Shows product groups from a WarengruppeDictionary in a multi-select tree and hosts a
 * WarengruppenVerwaltungPruefungen control in a panel that lists the test definitions of the
 * selected group. Tree selection fills the shared selectedWarengruppen list, which is handed to
 * the hosted control and read by the context menu actions and toolbar buttons. Dropping one node
 * onto another, or choosing the level-up menu item, changes a group's parent through
 * WarengruppeDB.assignParent. The status menu items flip a group's Aktiv flag, optionally for its
 * whole subtree. setDAL and set_Warengruppen should be called before Load, since Load and the
 * later actions read the connection helpers and the dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Cursor = System.Windows.Forms.Cursor;
using LanvaFen.BLL;
using ZenraVo.Settings;
using ZenraVo.CTR;
using ZenraVo.BLL;


namespace LanvaFen.Controls.Verwaltung
{
    public partial class WarengruppenVerwaltung : UserControl
    {
        /// <summary>
        /// Load sets the state to Pruefungen, and AfterSelect forwards the tree selection to the
        /// hosted test-definition control only while the state is Pruefungen.
        /// </summary>
        public enum Status { Warengruppen, Masken, Pruefungen, Attribute };
        private Status status;
        /// <summary>
        /// Receives the status updates and the parent reassignments; it is created in setDAL and in
        /// the second constructor.
        /// </summary>
        ZenraVo.BLL.WarengruppeDB warengruppenDB;
        

        /// <summary>
        /// Builds both database helpers on the same connection object, so status changes and
        /// drag-drop moves need this call to have run first.
        /// </summary>
        public void setDAL(ZenraVo.DAL.DataAccessSQLClient pDal)
        {
            this.m_DAL = pDal;

             this.pruefDefinitionenDB = new PruefDefinitionDB(pDal);
             this.warengruppenDB = new WarengruppeDB(this.m_DAL);
        }

        /// <summary>
        /// Only stores the dictionary; Load hands it to the tree and the hosted control, and
        /// AfterSelect looks groups up in it by ID.
        /// </summary>
        public void set_Warengruppen(WarengruppeDictionary pWarengruppen)
        {
            this.m_Warengruppen = pWarengruppen;
        }

        /// <summary>
        /// Created once, on the first Load, and docked into pnlPlatzhalter.
        /// </summary>
        WarengruppenVerwaltungPruefungen ctrlWarengruppenPruefungen;
        
        PruefDefinitionDB pruefDefinitionenDB = null;
        /// <summary>
        /// Current selection, rebuilt by AfterSelect and by the context menu opening. After
        /// AfterSelect has assigned it once, the hosted control holds this same list instance, so
        /// clearing one clears the other.
        /// </summary>
        List<Warengruppe> selectedWarengruppen;

        ZenraVo.DAL.DataAccessSQLClient m_DAL;
        ZenraVo.BLL.WarengruppeDictionary m_Warengruppen;

        public WarengruppenVerwaltung()
        {
            InitializeComponent();
            // The add button stays disabled until AfterSelect runs for the first tree selection.
            this.tsbtnVorhandedePruefungHinzufuegen.Enabled = false;
            this.selectedWarengruppen = new List<Warengruppe>();

            GlobalDataPruefungen.SetFeldFormat(this);

        }

        private void WarengruppenVerwaltung_Load(object sender, EventArgs e)
        {
            // The guard keeps a repeated Load from adding a second hosted control and subscribing
            // the handler twice.
            if (this.ctrlWarengruppenPruefungen == null )
            {
                // The delegate is kept in a field so that DisposeEventHandler can remove the same
                // instance it added here.
                this.PruefdefSelectedChanged = new WarengruppenVerwaltungPruefungen.OnPruefdefSelectedChangedDelegate(this.onPruefDefinition_Selected_Changed);
                this.ctrlWarengruppenPruefungen = new WarengruppenVerwaltungPruefungen();
                this.ctrlWarengruppenPruefungen.OnPruefdefSelectedChanged_Event += this.PruefdefSelectedChanged; 
                

                this.ctrlWarengruppenPruefungen.Dock = DockStyle.Fill;
                this.pnlPlatzhalter.Controls.Add(this.ctrlWarengruppenPruefungen);
            }

            // Restores the definitions of a group that was selected before the control was loaded.
            if (this.selectedWarengruppen.Count > 0 && this.selectedWarengruppen[0] != null) 
                this.ctrlWarengruppenPruefungen.PlacePruefDefinitionen(this.selectedWarengruppen[0]);

            this.ctrlWarengruppenPruefungen.BringToFront();
            this.pnlPlatzhalter.Visible = true;
            
            this.tvWarengruppen.IgnoreRights = true;
            this.tvWarengruppen.Warengruppen = this.m_Warengruppen;
            this.status = Status.Pruefungen;

            // The hosted control gets the same dictionary instance as the tree.
            this.ctrlWarengruppenPruefungen.SetWarengruppen(this.m_Warengruppen);

        }


        /// <summary>
        /// Zum Entfernen aller Eventhandler auf Events
        /// </summary>
        private void DisposeEventHandler()
        {
            // Called from Dispose before the components are released. Removing a newly created
            // delegate works because delegates compare equal when they have the same target and
            // method.
            this.tvWarengruppen.DragDrop -= new DragEventHandler(this.tvWarengruppen_DragDrop);
            this.tvWarengruppen.DragOver -= new DragEventHandler(this.tvWarengruppen_DragOver);
            this.tvWarengruppen.AfterSelect -= new TreeViewEventHandler(this.tvWarengruppen_AfterSelect);
            this.tvWarengruppen.DragEnter -= new DragEventHandler(this.tvWarengruppen_DragEnter);
            this.tvWarengruppen.ItemDrag -= new ItemDragEventHandler(this.tvWarengruppen_ItemDrag);
            
            // The hosted control exists only after Load, so a control disposed without being
            // loaded skips this step.
            if (this.ctrlWarengruppenPruefungen != null)
            {
                this.ctrlWarengruppenPruefungen.OnPruefdefSelectedChanged_Event -= this.PruefdefSelectedChanged; 
            }
        }
    

        public WarengruppenVerwaltung(WarengruppeDictionary pWarengruppen)
        {
            this.warengruppenDB = new WarengruppeDB(this.m_DAL);
            this.selectedWarengruppen = new List<Warengruppe>();

            InitializeComponent();

            // These menu items are built in code rather than by the designer. Both status items
            // share one Click handler, which tells them apart by their text.
            this.WGStatusToolStripMenuItem       = new ToolStripMenuItem();
            this.WGStatusKinderToolStripMenuItem = new ToolStripMenuItem();
            this.WGLevelUpToolStripMenuItem      = new ToolStripMenuItem("Hauptknoten");

            this.WGStatusToolStripMenuItem.Click += new System.EventHandler(this.WGStatusaendern_Click);
            this.WGStatusKinderToolStripMenuItem.Click += new System.EventHandler(this.WGStatusaendern_Click);
            this.WGLevelUpToolStripMenuItem.Click += new System.EventHandler(this.zuHauptknoten);
            // Stays hidden until the context menu opens on a group that has a parent.
            this.WGLevelUpToolStripMenuItem.Visible = false;

            this.tvWarengruppen.IgnoreRights = true;
            // The passed groups are stored and shown in the tree right away.
            this.m_Warengruppen = pWarengruppen;
            this.tvWarengruppen.Warengruppen = this.m_Warengruppen;
        }

        private void GlobalDataPruefungen_WarengruppenRefreshed(object sender, EventArgs e)
        {
            // Rebinding the tree while it is being disposed is skipped.
            if (!this.tvWarengruppen.Disposing)
                this.tvWarengruppen.Warengruppen = this.m_Warengruppen;
        }

        void tvWarengruppen_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.tsbtnVorhandedePruefungHinzufuegen.Enabled = true;
            // The selection is rebuilt from scratch on every select, including the list that the
            // hosted control holds.
            selectedWarengruppen.Clear();
            if (this.ctrlWarengruppenPruefungen != null)
                this.ctrlWarengruppenPruefungen.SelectedWarengruppen.Clear();

            if (this.tvWarengruppen.SelectedNodes.Count > 0)
            {
                foreach (TreeNode item in this.tvWarengruppen.SelectedNodes)
                {
                    Warengruppe wg = item.Tag as Warengruppe;
                    // Looks the group up by ID so that the list holds the dictionary's instance
                    // rather than the object in the node's Tag.
                    selectedWarengruppen.Add(m_Warengruppen[wg.ID]);
                }

                if (this.ctrlWarengruppenPruefungen != null)
                {
                    if (this.status == Status.Pruefungen)
                    {
                        this.ctrlWarengruppenPruefungen.SelectedWarengruppen = selectedWarengruppen;
                        // With several nodes selected, only the definitions of the first one are
                        // shown.
                        this.ctrlWarengruppenPruefungen.PlacePruefDefinitionen(selectedWarengruppen[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Funktion um festzustellen ob im aktuellen Baum einen Warengruppe ausgewählt ist.
        /// </summary>
        /// <returns></returns>
        public bool isWarenGruppeSelected() 
        {
           // Checks only the focused SelectedNode, not the multi-selection list.
           if (this.tvWarengruppen.SelectedNode != null) return true;
           else return false;
        
        }

        /// <summary>
        /// Funktion um Warengruppe aus Baum zu erhalten
        /// </summary>
        /// <returns></returns>
        public TreeNode getSelectedNode()
        {
            // Returns null when no node is focused.
            return this.tvWarengruppen.SelectedNode;

        }

        /// <summary>
        /// Before the menu shows, selects the node under the mouse and narrows the selection to
        /// that single group, so the menu acts on the node that was right-clicked.
        /// </summary>
        private void cmWarengruppe_Opening(object sender, CancelEventArgs e)
        {
            selectedWarengruppen.Clear();

            // Cursor.Position is in screen coordinates; GetNodeAt needs tree client coordinates.
            Point point = this.tvWarengruppen.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            TreeNode node = this.tvWarengruppen.GetNodeAt(point);
            this.tvWarengruppen.SelectedNode = node;

            if (node != null)
                selectedWarengruppen.Add(node.Tag as Warengruppe);


            if (this.tvWarengruppen.SelectedNode != null && selectedWarengruppen.Count > 0)
            {
                if (selectedWarengruppen[0] == null)
                {
                    // A node whose Tag is not a Warengruppe yields null here, and the menu is not
                    // shown.
                    e.Cancel = true;
                }
                else
                {
                        if (selectedWarengruppen[0].Parent != null)
                        {
                            // Moving a group to the top level only makes sense when it has a
                            // parent.
                            this.WGLevelUpToolStripMenuItem.Visible = true;
                        }
                        else
                        {
                            this.WGLevelUpToolStripMenuItem.Visible = false;
                        }   

                    if (selectedWarengruppen[0].Aktiv)
                    {
                        // The item text depends on the current Aktiv flag, and
                        // WGStatusaendern_Click compares the clicked item's text against these
                        // same strings.
                        this.WGStatusToolStripMenuItem.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen76", GlobalDataPruefungen.Host.CultureInfo);
                        this.WGStatusKinderToolStripMenuItem.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen77", GlobalDataPruefungen.Host.CultureInfo);
                    }
                    else
                    {
                        this.WGStatusToolStripMenuItem.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen78", GlobalDataPruefungen.Host.CultureInfo);
                        this.WGStatusKinderToolStripMenuItem.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen79", GlobalDataPruefungen.Host.CultureInfo);
                    }
                }
            }
            else
            {
                // No node under the cursor: the menu is suppressed.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Toggles the group's Aktiv flag and, when with_Children is true, applies the resulting
        /// value to every descendant.
        /// </summary>
        public void WarengruppenStatusAendern(Warengruppe pWarengruppe, bool with_Children)
        {
            if (pWarengruppe != null)
            {
                this.warengruppenDB.updateAktivStatus(pWarengruppe, !pWarengruppe.Aktiv);
                // Read after the update call, so the children get the group's Aktiv value as it
                // stands after the update instead of each having its own flag flipped.
                bool cStatus = pWarengruppe.Aktiv;

                if (pWarengruppe.Childs.Count > 0)
                {
                    if (with_Children)
                    {
                        //für alle Kinder die Status änderung vorneher, rekursiv
                        foreach (Warengruppe child in pWarengruppe.Childs.Values)
                            updateStatusOnChildren(child, cStatus);
                    }
                }
            }
        }


        /// <summary>
        /// Depth-first recursion that sets, not toggles, the flag on the child and on all its
        /// descendants; a child that already has cStatus is written with the same value.
        /// </summary>
        public void updateStatusOnChildren(Warengruppe Child, bool cStatus)
        {
            this.warengruppenDB.updateAktivStatus(Child, cStatus);
            if (Child.Childs.Count > 0)
            {
                foreach (Warengruppe child in Child.Childs.Values)
                    updateStatusOnChildren(child, cStatus);
            }
        }

        /// <summary>
        /// OldNode is the node highlighted red during a drag; its color is reset to the tree's back
        /// color when the pointer moves to another node, over empty space, or out of the tree.
        /// </summary>
        TreeNode OldNode;
        List<TreeNode> SelectedNodes;

        //Verschieben eines Nodes zu einem anderen Parent
        void tvWarengruppen_DragOver(object sender, DragEventArgs e)
        {
            //einmal vorhandene Positionen holen
            Point point = (sender as WGTree).PointToClient(new Point(e.X, e.Y));
            // The drag event gives screen coordinates, which are converted to find the node under
            // the pointer.
            TreeNode node = (sender as WGTree).GetNodeAt(point);

            if (node != null)
            {
                node.BackColor = Color.Red;
                e.Effect = DragDropEffects.Move;

                // Resets the previous highlight only when the pointer has moved to a different
                // node, so staying over one node keeps it red.
                if (OldNode != null && OldNode != node)
                {
                    OldNode.BackColor = tvWarengruppen.BackColor;
                }
                OldNode = node;
            }
            else
            {
                // Over empty tree space no drop is offered.
                e.Effect = DragDropEffects.None;
                if (OldNode != null)
                    OldNode.BackColor = tvWarengruppen.BackColor;
            }

        }

        // Verschieben eines Nodes zu einem anderen Parent

        void tvWarengruppen_ItemDrag(object sender, ItemDragEventArgs e)
        {
            WGTree tv = (WGTree)sender;
            // Starts the drag on this control with the dragged TreeNode as data, which is the
            // TreeNode format DragDrop checks for. Only the dragged item is carried, not the whole
            // multi-selection.
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        void tvWarengruppen_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts the drag on entry; DragOver then refines the effect per node under the
            // pointer.
            e.Effect = DragDropEffects.Move;
        }

        void tvWarengruppen_DragLeave(object sender, EventArgs e)
        {
            // Clears the red highlight when the drag leaves the tree without a drop.
            if (OldNode != null)
                OldNode.BackColor = tvWarengruppen.BackColor;
        }

        void tvWarengruppen_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode moveNode;
            TreeNode targetNode;
            bool moveIt = true;

            // Drops whose data is not a TreeNode are ignored.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                Point point = (sender as TreeView).PointToClient(new Point(e.X, e.Y));
                targetNode = (sender as TreeView).GetNodeAt(point);
                moveNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                // A drop is refused if the target is a direct child of the dragged node, or lies
                // below one of them. This check looks at the subtrees of the direct children,
                // and a leaf node with no children passes it.
                foreach (TreeNode child in moveNode.Nodes)
                {
                    if (child.Equals(targetNode) || TreeNodes.IsDescendantOf(targetNode, child))
                    {
                        moveIt = false;
                        break;
                    }
                }

                //selbiges gilt für MoveNode, wenn MoveNode == Ziel Node
                if (targetNode.Equals(moveNode))
                {
                    moveIt = false;
                }

                //Wenn MoveNode == Parent, dann nicht verschieben
                if (moveNode.Parent == targetNode)
                {
                    // Dropping a node on its current parent would not change anything.
                    moveIt = false;
                }

                if (moveIt)
                {
                    Warengruppe source = (moveNode.Tag as Warengruppe);
                    Warengruppe target = (targetNode.Tag as Warengruppe);
                    
                    // Only the parent relation of the Warengruppe objects is changed through the
                    // database helper; this method does not move any tree node.
                    this.warengruppenDB.assignParent(source, target);
                }
                // The drop target's highlight is reset to white here, not to the tree's back color
                // as in the drag handlers.
                targetNode.BackColor = Color.White;

            }
        }



        /// <summary>
        /// gibt rekursiv die Anzahl der Warengruppen mit Childs
        /// </summary>
        /// <param name="counter"></param>
        /// <param name="Warengruppen"></param>
        /// <returns></returns>
        private int getCountOnWarengruppen_withChilds(int counter, WarengruppeDictionary Warengruppen)
        {
            // Counts every group in the dictionary and in all nested child dictionaries, starting
            // from the counter passed in. Example: A with children B and C, plus D, starting from
            // 0: A gives 1, B 2, C 3, D 4, so 4 is returned.
            foreach (Warengruppe item in Warengruppen.Values)
            {
                counter++;
                if (item.Childs.Count > 0)
                {
                    counter = getCountOnWarengruppen_withChilds(counter, item.Childs);
                }
            }
            return counter;
        }

        /// <summary>
        /// Funktion wenn Knoten auf Hauptknoten gesetzt wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zuHauptknoten(object sender, EventArgs e)
        {
            if (this.selectedWarengruppen.Count > 0)
            {
                foreach (Warengruppe wg in this.selectedWarengruppen)
                {
                    if (wg.Parent != null)
                    {
                        // A null parent moves the group to the top level.
                        this.warengruppenDB.assignParent(wg, null);
                        
                        // Stops after the first group that has a parent, so at most one group is
                        // moved per click.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Funktion bei änderung des Warengruppenstatus
        /// a) nur Wg
        /// b) Wg+Kinder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WGStatusaendern_Click(object sender, EventArgs e)
        { 
                if (this.selectedWarengruppen.Count > 0)
                {
                    // ToolStripItem.ToString returns the item's Text, so the clicked item is
                    // matched by its text. If both texts were equal, the first branch would win.
                    if (sender.ToString() == this.WGStatusToolStripMenuItem.Text)
                    {
                        foreach (Warengruppe wg in this.selectedWarengruppen)
                        {
                            // Flips only the selected group itself.
                            WarengruppenStatusAendern(wg, false);
                        }
                    }
                    else if (sender.ToString() == this.WGStatusKinderToolStripMenuItem.Text)
                    {
                        foreach (Warengruppe wg in this.selectedWarengruppen)
                        {
                            if (this.selectedWarengruppen.Count > 0)
                                WarengruppenStatusAendern(wg, true);
                        
                        }
                    }
                }
        }

        private ToolStripMenuItem WGStatusToolStripMenuItem;
        private ToolStripMenuItem WGStatusKinderToolStripMenuItem;
        private ToolStripMenuItem WGLevelUpToolStripMenuItem;

        private void tsbtnPruefungLoeschen_Click(object sender, EventArgs e)
        {
            // Removing is handed to the hosted control; this button is enabled or disabled by
            // onPruefDefinition_Selected_Changed.
            this.ctrlWarengruppenPruefungen.bestehendePruefDefEntfernen();

        }


        private void tsbtnVorhandedePruefungHinzufuegen_Click(object sender, EventArgs e)
        {
            // Uses the focused node, not the multi-selection list.
            Warengruppe warengruppe = this.tvWarengruppen.SelectedNode.Tag as Warengruppe;
            // A definition can only be assigned when the group's attributes contain EINZEL;
            // otherwise the user gets an information box.
            if (warengruppe.Attribute.Contains("EINZEL"))
            {
                this.ctrlWarengruppenPruefungen.bestehendePruefDefHinzufuegen();
            }
            else

            MessageBox.Show("Der ausgewählten Warengruppe kann keine Prüfdefinition zugeordnet werden, da ihr das Attribut 'vereinzelbar' nicht zugewiesen ist.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Kept so the same delegate instance can be removed in DisposeEventHandler.
        /// </summary>
        WarengruppenVerwaltungPruefungen.OnPruefdefSelectedChangedDelegate PruefdefSelectedChanged;

        private void onPruefDefinition_Selected_Changed(object sender, EventArgs e)
        {
            // Mirrors the hosted control's PruefdefSelected flag onto the remove button.
            if (this.ctrlWarengruppenPruefungen.PruefdefSelected)
            {
                this.tsbtnPruefungLoeschen.Enabled = true;
            }
            else
            {
                this.tsbtnPruefungLoeschen.Enabled = false;
            }
        }

        private void tsbtnMaskeLoeschen_Click(object sender, EventArgs e)
        {
        }

        private void tsbtnBestehendeMaskeHinzufuegen_Click(object sender, EventArgs e)
        {
        }

        private void warengruppeÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

    }
}
