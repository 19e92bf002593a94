/*
 * Shows Inventar link hierarchies as a tree and lets the user add a link by dropping a single data
 * row onto a node. bindData creates the InventarDB on first use and rebuilds the tree, rooted at
 * the topmost parent in mode Alle or at the bound record otherwise. The bound record's node is
 * coloured blue, and setCounter looks for that colour to store its child count. During a drag,
 * DragEnter loads the dragged record, DragOver sets the effect and tracks the highlighted node in
 * OldNode, and DragDrop confirms, saves, rebuilds and reports every ID in the changed branch.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenraVo.BLL;
using System.Resources;
using ZenraVo.Forms;
using ZenraVo.CTR.Sprache;
using ZenraVo.DAL;

#endregion

namespace ZenraVo.Forms.Details.Controls
{
    public class InventarRelationen : UserControl
    {
        /// <summary>
        /// Changes only when setCounter finds a blue node. A rebuild does not reset it, so if no
        /// blue node is found it keeps its earlier value.
        /// </summary>
        private int relationencounter=0;
        public int Relationencounter
        {
            get { return this.relationencounter; }
        }
        public TreeNode SelectedNode
        {
            get { return this.tvInventar.SelectedNode; }
        }
        
        /// <summary>
        /// Node whose background was last highlighted during a drag, kept so the highlight can be
        /// removed on leave, drop or a move to another node.
        /// </summary>
        private TreeNode OldNode;
        private ToolTip toolTip1;
        private ImageList imageList1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem;
        public TreeView tvInventar;
        private IContainer components = null;
        
        private Inventar inventar = null;
        private InventarDB inventarDB = null;
        /// <summary>
        /// Read only when the context menu opens: false cancels the menu.
        /// </summary>
        private bool showPruefungen = true;

        /// <summary>
        /// Alle roots the tree at the topmost parent and uses the first image set. NurVererbte
        /// roots the tree at the bound record, uses the check images and blocks the context menu.
        /// </summary>
        public enum ShowPruefungenModeEnum
        {
            Alle = 0,
            NurVererbte = 1
        }
        private ShowPruefungenModeEnum showPruefungenMode = ShowPruefungenModeEnum.Alle;
        public ShowPruefungenModeEnum ShowPruefungenMode
        {
            get
            {
                return this.showPruefungenMode;
            }
            // Only the image list is rebuilt here. The tree itself reflects a new mode only after
            // the next bindData.
            set
            {
                this.showPruefungenMode = value;
                this.setImageList();
            }
        }

        public InventarRelationen()
        {
            this.InitializeComponent();
            this.setImageList();
            clsSprache.changeLanguage(this);
        }
        /// <summary>
        /// Stores the record, but inventarDB is created only in bindData, so bindData is still
        /// needed before a tree appears.
        /// </summary>
        public InventarRelationen(Inventar pInventar)
        {
            this.inventar = pInventar;
            this.InitializeComponent();
            this.setImageList();
            clsSprache.changeLanguage(this);
        }
        public bool ShowPruefungen
        {
            get
            {
                return this.showPruefungen;
            }
            set
            {
                this.showPruefungen = value;
            }
        }
        /// <summary>
        /// Clears the list and refills it with four images for the current mode. Nodes built in
        /// this control all use index 0.
        /// </summary>
        private void setImageList()
        {
            imageList1.Images.Clear();

            if ((this.showPruefungenMode == ShowPruefungenModeEnum.Alle))
            {
                imageList1.Images.Add(global::ZenraVo.Properties.Resources.Kasten);
                imageList1.Images.Add(global::ZenraVo.Properties.Resources.Window_21);
                imageList1.Images.Add(global::ZenraVo.Properties.Resources.Window_24);
                imageList1.Images.Add(global::ZenraVo.Properties.Resources.Window_21);
            }
            else
            {
                imageList1.Images.Add(global::ZenraVo.Properties.Resources.Kasten);
                imageList1.Images.Add(global::ZenraVo.Properties.Resources.PruefungBild);
                imageList1.Images.Add(global::ZenraVo.Properties.Resources.PruefungOK);
                imageList1.Images.Add(global::ZenraVo.Properties.Resources.PruefungNichtOK);

            }
        }

        /// <summary>
        /// Builds the subtree depth-first and attaches the new node to its parent only after all
        /// its descendants are added. For example, relation B with child C under parent A yields
        /// A→B→C. The recursion ends only at records without children.
        /// </summary>
        private void buildNodes2(TreeNode pNode, InventarRelation pInventarRelation)
        {
            TreeNode newNode = new TreeNode();
            newNode.Tag = pInventarRelation;
            newNode.Text = pInventarRelation.Inventar.Bezeichnung + "(" + pInventarRelation.Inventar.Nummer + ")";
            newNode.ImageIndex = 0;
            newNode.SelectedImageIndex = 0;
            // Blue marks the bound record wherever it appears as a relation; setCounter depends on
            // this colour.
            if (pInventarRelation.Inventar.ID == inventar.ID) newNode.ForeColor = Color.Blue;

            if (pInventarRelation.Inventar.Childs.Count > 0)
            {
                foreach (InventarRelation invRel in pInventarRelation.Inventar.Childs)
                {
                    buildNodes2(newNode, invRel);
                }
            }
            pNode.Nodes.Add(newNode);
        }
        /// <summary>
        /// Clears the tree and, when no record is bound, leaves it empty. getParentRoot is called
        /// in both modes; when it returns null in mode Alle, the tree falls back to the bound
        /// record as root. Either way the root node's Tag is an Inventar, while every deeper node
        /// carries an InventarRelation.
        /// </summary>
        private void buildTreeView2()
        {
            tvInventar.Nodes.Clear();
            if (inventar != null)
            {
                Inventar rootInventar = inventarDB.getParentRoot(inventar);
                if (this.showPruefungenMode == ShowPruefungenModeEnum.Alle && rootInventar != null)
                {
                    TreeNode rootNode = new TreeNode(rootInventar.Bezeichnung + "(" + rootInventar.Nummer + ")");
                    rootNode.Tag = rootInventar;
                    rootNode.ImageIndex = 0;
                    rootNode.SelectedImageIndex = 0;

                    if (rootInventar.Childs.Count > 0)
                    {
                        foreach (InventarRelation invRel in rootInventar.Childs)
                        {
                            buildNodes2(rootNode, invRel);
                        }
                    }
                    tvInventar.Nodes.Add(rootNode);
                }
                else
                {
                    TreeNode rootNode = new TreeNode(inventar.Bezeichnung + "(" + inventar.Nummer + ")");
                    rootNode.ForeColor = Color.Blue;
                    rootNode.Tag = inventar;
                    rootNode.ImageIndex = 0;
                    rootNode.SelectedImageIndex = 0;

                    if (inventar.Childs.Count > 0)
                    {
                        foreach (InventarRelation invRel in inventar.Childs)
                        {
                            buildNodes2(rootNode, invRel);
                        }
                    }
                    tvInventar.Nodes.Add(rootNode);
                }
                // Runs only after the whole tree exists, because the counter search needs the blue
                // node and its children in place.
                foreach (TreeNode pNode in tvInventar.Nodes)
                {
                    setCounter(pNode);
                }
            }
            tvInventar.ExpandAll();
        }
        /// <summary>
        /// Depth-first search that stops descending at a blue node and stores that node's child
        /// count. For example, a bound record with 3 linked children stores 3. If the record
        /// appears more than once, the last blue node visited wins.
        /// </summary>
        private void setCounter(TreeNode node)
        {
            if (node.ForeColor.Equals(System.Drawing.Color.Blue))
            {
                relationencounter = node.Nodes.Count;
            }
            else
            {
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode childNode in node.Nodes)
                    {
                        setCounter(childNode);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds with the record already bound, creating the database access on first use.
        /// </summary>
        public void bindData()
        {
            if (inventarDB == null) inventarDB = new InventarDB(GlobalData.DB.DAL,GlobalData.UserRights);
            buildTreeView2();
        }
        public void bindData(Inventar pInventar)
        {
            inventar = pInventar;
            if (inventarDB == null) inventarDB = new InventarDB(GlobalData.DB.DAL,GlobalData.UserRights);
            buildTreeView2();
        }

        private void tvInventar_DragDrop(object sender, DragEventArgs e)
        {
            // Drag coordinates arrive in screen space and must be converted before the hit test.
            Point p = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode DroppedNode = ((TreeView)sender).GetNodeAt(p);
            if (DroppedNode != null)
            {                   
                    object tag = DroppedNode.Tag;
                    if (tag.GetType() == typeof(Inventar) || tag.GetType()== typeof(InventarRelation))
                    {
                        // Only a payload holding exactly one row is handled; the row must have
                        // "ID" and "Bezeichnung" columns.
                        ArrayList array = (ArrayList)e.Data.GetData(typeof(ArrayList));
                        if (array.Count == 1)
                        {
                            DataRow tblRow = (DataRow)array[0];
                            int idDetail = Convert.ToInt32(tblRow["ID"]);
                            int idGroup = 0;
                            string bezGroup = "";
                            if (tag.GetType() == typeof(Inventar))
                            {
                                idGroup = ((Inventar)DroppedNode.Tag).ID;
                                bezGroup = ((Inventar)DroppedNode.Tag).Bezeichnung;
                            }
                            else
                            {
                                idGroup = ((InventarRelation)DroppedNode.Tag).Inventar.ID;
                                bezGroup = ((InventarRelation)DroppedNode.Tag).Inventar.Bezeichnung;
                            }
                            // The resource text's placeholders are filled with the target's name
                            // (@p1) and the dragged row's name (@p2).
                            DialogResult result = MessageBox.Show(GlobalData.ResourceManager.GetString("NEWRELATION", GlobalData.CultureInfo).Replace("@p1", bezGroup).Replace("@p2", tblRow["Bezeichnung"].ToString()),
                                GlobalData.ResourceManager.GetString("NEWRELATIONTIT", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                Inventar inventar = inventarDB.getInventar(idDetail);
                                inventarDB.assignVerknuepfung(inventar, idGroup, GlobalData.CurrentUser);
                                TreeNode rootNode=getRootNode(DroppedNode);
                                // The root node's Tag is always an Inventar (both root branches
                                // set it so). Rebinding with it makes the root record the
                                // control's bound record from then on.
                                Inventar caption = (Inventar)rootNode.Tag;
                                bindData(inventarDB.getInventar(caption.ID));

                                // Alle Inventar IDs des aktuellen Zweiges holen, um beim Änderungsdienst mitzuteilen, welche
                                // IDs verändert wurden
                                List<int> liste = getEveryChildID(tvInventar.Nodes[rootNode.Index], new List<int>());
                                GlobalData.InventarBeziehungen_initiateChange(liste);

                            }
                        }
                    }
                // Clears the hover highlight on the drop target and on the last tracked node,
                // whether or not a link was made.
                DroppedNode.BackColor = tvInventar.BackColor;
            }
            if (OldNode != null) OldNode.BackColor = tvInventar.BackColor;
        }
        /// <summary>
        /// Pre-order walk that appends the ID from each node's Tag; a Tag of another type adds 0.
        /// For example, root 10 with child 11 (child 12) and child 13 gives [10, 11, 12, 13].
        /// Duplicates are kept, and the filled list is also the return value.
        /// </summary>
        public List<int> getEveryChildID(TreeNode StartNode, List<int> List_toFill)
        {
            int id = 0;
            if (StartNode.Tag.GetType() == typeof(InventarRelation))
            {
                InventarRelation ir = (InventarRelation)StartNode.Tag;
                id = ir.Inventar.ID;
            }
            else if (StartNode.Tag.GetType() == typeof(Inventar))
            {
                Inventar iv = (Inventar)StartNode.Tag;
                id = iv.ID;
            }
            List_toFill.Add(id);
            if (StartNode.Nodes.Count > 0)
            {
                foreach (TreeNode child in StartNode.Nodes)
                {
                    List_toFill = getEveryChildID(child, List_toFill);
                }
            }         
            return List_toFill;
        }
        /// <summary>
        /// Follows Parent upward until a top-level node is reached; a top-level node returns
        /// itself.
        /// </summary>
        private TreeNode getRootNode(TreeNode pNode)
        {
            TreeNode foundedRootNode = pNode;
            if (pNode.Parent != null)
            {
                foundedRootNode = getRootNode(pNode.Parent);
            }
            return foundedRootNode;
        }
        /// <summary>
        /// True when both records are the same or the second is found anywhere below the first
        /// through the Childs already loaded on the objects; it makes no database call. Once a
        /// match is found, the remaining siblings skip recursion.
        /// </summary>
        private bool containsChild(Inventar pInventar, Inventar pInventarChild)
        {
            bool isChild = false;
            if (pInventar.ID == pInventarChild.ID)
            {
                isChild = true;
            }
            else
            {
                foreach (InventarRelation child in pInventar.Childs)
                {
                    if (child.Inventar.ID == pInventarChild.ID)
                    {
                        isChild = true;
                        break;
                    }
                    if (!isChild)
                    {
                        isChild = containsChild(child.Inventar, pInventarChild);
                    }
                }
            }
            return isChild;
        }
        /// <summary>
        /// Refuses a link if the target or any of its ancestors is the source or lies below it,
        /// which would make the tree cyclic. For example, dragging A onto C, where C's parent is B
        /// and B's parent is A, reaches containsChild(A, A) at the latest and returns false. Each
        /// level costs two database lookups.
        /// </summary>
        private bool istBeziehungErlaubt(Inventar pQuelle, Inventar pZiel)
        {
            if (containsChild(pQuelle, pZiel)) return false;
            else
            {
                int? parentID = inventarDB.getParentID(pZiel.ID);
                if (parentID.HasValue)
                {
                    return istBeziehungErlaubt(pQuelle, inventarDB.getInventar(Convert.ToInt32(parentID)));
                }
                else return true;
            }
        }
        /// <summary>
        /// Set in DragEnter; null when the payload is not a single-row ArrayList, which makes
        /// DragOver refuse every drop.
        /// </summary>
        private Inventar DraggedInventar = null;
        private void tvInventar_DragOver(object sender, DragEventArgs e)
        {
            Point p = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode DroppedNode = ((TreeView)sender).GetNodeAt(p);
            if (DroppedNode != null && DraggedInventar!=null )
            {
                if(DroppedNode.Tag.GetType() == typeof(Inventar) || DroppedNode.Tag.GetType() == typeof(InventarRelation))
                {
                    Inventar DroppedInventar=null;
                    if(DroppedNode.Tag.GetType()==typeof(Inventar)) DroppedInventar=((Inventar)DroppedNode.Tag);
                    else DroppedInventar = (((InventarRelation)DroppedNode.Tag).Inventar);

                    // Dropping a record onto its own node is refused.
                    if (DroppedInventar.ID != DraggedInventar.ID)
                    {
                        TreeNode rootNode = getRootNode(DroppedNode);
                        Inventar caption = (Inventar)rootNode.Tag;
                        // Ebene: Liegenschaft, verhindern drop
                        if (DroppedInventar.ID != 33)
                        {
                            // Copy is allowed only when the link would not close a cycle. For the
                            // excluded ID, the drop is refused.
                            if (istBeziehungErlaubt(DraggedInventar, DroppedInventar))
                            {
                                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
                            }
                            else
                            {
                                e.Effect = System.Windows.Forms.DragDropEffects.None;
                            }
                        }
                        else
                        {
                            e.Effect = System.Windows.Forms.DragDropEffects.None;
                        }

                    }
                    else
                    {
                        e.Effect = System.Windows.Forms.DragDropEffects.None;
                    }
                    // The hovered node is highlighted whether or not the drop is allowed. Any
                    // previously tracked node is reset first, so only one highlight remains.
                    DroppedNode.BackColor = GlobalData.ColorSelection_1;
                    if (OldNode != null && OldNode != DroppedNode)
                    {
                        OldNode.BackColor = tvInventar.BackColor;
                    }
                    OldNode = DroppedNode;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
                if (OldNode != null) OldNode.BackColor = tvInventar.BackColor;
            }
        }
        private void tvInventar_DragEnter(object sender, DragEventArgs e)
        {
            // Starts with Copy; DragOver then narrows the effect per node.
            e.Effect = DragDropEffects.Copy;
            ArrayList array = (ArrayList)e.Data.GetData(typeof(ArrayList));
            if (array != null)
            {
                if (array.Count == 1)
                {
                    DataRow tblRow = (DataRow)array[0];
                    int idDetail = Convert.ToInt32(tblRow["ID"]);
                    // The dragged record is loaded once on entry, so DragOver can check each
                    // hovered node against it.
                    DraggedInventar = inventarDB.getInventar(idDetail);
                }
                else
                {
                    DraggedInventar = null;
                }
            }
            else
            {
                DraggedInventar = null;
            }
        }
        private void tvInventar_DragLeave(object sender, EventArgs e)
        {
            // Only the last tracked node is reset, because it is the only one highlighted.
            if (OldNode != null)
            {
                OldNode.BackColor = tvInventar.BackColor;
            }
        }

        private void tvInventar_ItemDrag(object sender, ItemDragEventArgs e)
        {
                // Move the dragged node when the left mouse button is used.
                this.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Anzeige der Prüfungen/Relationen wird verhindert
            if (!this.showPruefungen)
                e.Cancel = true;
            if (this.showPruefungenMode == ShowPruefungenModeEnum.NurVererbte)
                e.Cancel = true;
        }

        private void tvInventar_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void tvInventar_DoubleClick(object sender, EventArgs e)
        {
            // Re-raises the tree's double-click as the control's own event, so a host can react
            // and read SelectedNode.
            this.OnDoubleClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, image list and tooltip, so disposing it releases
            // them with the control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InventarRelationen));
            this.tvInventar = new TreeView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvInventar
            // 
            this.tvInventar.AccessibleDescription = null;
            this.tvInventar.AccessibleName = null;
            this.tvInventar.AllowDrop = true;
            resources.ApplyResources(this.tvInventar, "tvInventar");
            this.tvInventar.BackgroundImage = null;
            this.tvInventar.ContextMenuStrip = this.contextMenuStrip1;
            this.tvInventar.Font = null;
            this.tvInventar.ImageList = this.imageList1;
            this.tvInventar.Name = "tvInventar";
            this.tvInventar.ShowNodeToolTips = true;
            this.toolTip1.SetToolTip(this.tvInventar, resources.GetString("tvInventar.ToolTip"));
            this.tvInventar.DragLeave += new EventHandler(this.tvInventar_DragLeave);
            this.tvInventar.DoubleClick += new EventHandler(this.tvInventar_DoubleClick);
            this.tvInventar.DragDrop += new DragEventHandler(this.tvInventar_DragDrop);
            this.tvInventar.AfterSelect += new TreeViewEventHandler(this.tvInventar_AfterSelect);
            this.tvInventar.DragEnter += new DragEventHandler(this.tvInventar_DragEnter);
            this.tvInventar.ItemDrag += new ItemDragEventHandler(this.tvInventar_ItemDrag);
            this.tvInventar.DragOver += new DragEventHandler(this.tvInventar_DragOver);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.toolTip1.SetToolTip(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.ToolTip"));
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem
            // 
            this.prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem.AccessibleDescription = null;
            this.prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem, "prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem");
            this.prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem.BackgroundImage = null;
            this.prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem.Name = "prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem";
            this.prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem.Click += new EventHandler(this.prüfabhängigkeitAktivierenDeaktivierenToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // InventarRelationen
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tvInventar);
            this.Font = null;
            this.Name = "InventarRelationen";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
