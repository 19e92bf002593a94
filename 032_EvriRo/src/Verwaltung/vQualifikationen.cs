/*
 * Shows the qualification hierarchy in a QualifikationenTree. The user can create top-level and
 * sub qualifications, edit or delete the selected one, and move a qualification under another by
 * drag and drop or back to the top level through the context menu. setDAL must run before the
 * control loads, because it builds the PersonalDB that fillListView reads from. Each tree node
 * carries its Qualifikation in Tag, and the handlers read it and open the Qualifikation dialog
 * with the connection. After an OK or a delete, most handlers call UpdateQualifikationTBL and
 * reload the tree with the current search text, while parent changes go through assignParent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using ZenraVo.DAL;
using ZenraVo.BLL;

namespace EvriRo.Verwaltung
{
    public partial class vQualifikationen : UserControl
    {
        private DataAccessSQLClient dal;
        private PersonalDB db;
        private QualifikationsDictionary qualifikationen;
        /// <summary>
        /// Context menu entry created in code rather than in the designer; its click moves the
        /// selected qualification to the top level.
        /// </summary>
        private ToolStripMenuItem QuLevelUpToolStripMenuItem;

        public vQualifikationen()
        {
            InitializeComponent();
            QuLevelUpToolStripMenuItem = new ToolStripMenuItem("Zu Hauptqualifikation");
            QuLevelUpToolStripMenuItem.Click += new EventHandler(zuHauptknoten);
            cmQualifikationen.Items.Add(QuLevelUpToolStripMenuItem);
        }

        public void setDAL(DataAccessSQLClient dal)
        {
            this.dal = dal;

            // db stays null until this runs, and the Load handler reads qualifications from it.
            this.db = new PersonalDB(this.dal);
        }

        private void vQualifikationen_Load(object sender, EventArgs e)
        {
            // Drag and drop is wired here rather than in the designer. ItemDrag starts the move
            // and DragDrop decides whether to apply it.
            treeView.AllowDrop = true;
            treeView.ItemDrag += new ItemDragEventHandler(treeView_ItemDrag);
            treeView.DragEnter += new DragEventHandler(treeView_DragEnter);
            treeView.DragDrop += new DragEventHandler(treeView_DragDrop);
            treeView.DragOver += new DragEventHandler(treeView_DragOver);
            fillListView("");
        }

        private void treeView_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag over the tree is shown as a move, whatever the data.
            e.Effect = DragDropEffects.Move;
        }

        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            Point targetPoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode targetNode = ((TreeView)sender).GetNodeAt(targetPoint);
            if (targetNode != null)
            {
            }
        }

        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode targetNode;
            TreeNode draggedNode;


            // Despite its name, this flag means the move is allowed, and each check below can only
            // clear it.
            bool DateiAlreadyExists = true;

            // Only data stored under the TreeNode format is handled, which is what DoDragDrop in
            // treeView_ItemDrag supplies.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                Point targetPoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                targetNode = ((TreeView)sender).GetNodeAt(targetPoint);
                // Dropping on empty space does nothing.
                if (targetNode == null)
                    return;
                draggedNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                // The move is refused when the target is a direct child of the dragged node, or
                // lies below one of them. A dragged node without children always passes this
                // check.
                foreach (TreeNode n in draggedNode.Nodes)
                {
                    if (n.Equals(targetNode) || ZenraVo.CTR.TreeNodes.IsDescendantOf(targetNode, n))
                    {
                        DateiAlreadyExists = false;
                        break;
                    }
                }

                // Dropping a node onto itself is refused.
                if (targetNode.Equals(draggedNode))
                {
                    DateiAlreadyExists = false;
                }

                // Dropping onto the current parent would change nothing, so it is refused as well.
                // Example: with B under A, dragging B onto A leaves the flag false and writes
                // nothing.
                if (draggedNode.Parent == targetNode)
                {
                    DateiAlreadyExists = false;
                }
                if (DateiAlreadyExists)
                {
                    // Both Tags are cast directly, so every node involved must carry a
                    // Qualifikation.
                    ZenraVo.BLL.Qualifikation qdragged = (ZenraVo.BLL.Qualifikation)draggedNode.Tag;
                    ZenraVo.BLL.Qualifikation qparent = (ZenraVo.BLL.Qualifikation)targetNode.Tag;
                    assignParent(qdragged, qparent);
                }
                // Runs whether or not the move was applied, resetting the target colour and the
                // selection.
                targetNode.BackColor = Color.White;
                treeView.SelectedNode = null;
            }
        }

        /// <summary>
        /// Writes the new PARENTID to pTBL_QUALIFIKATIONEN first, then mirrors the change in
        /// memory. The qualification leaves its old parent's Childs, takes pParent as Parent and is
        /// added to pParent's Childs keyed by its ID. A null pParent writes DBNull and makes the
        /// qualification top-level.
        /// </summary>
        public void assignParent(ZenraVo.BLL.Qualifikation pQualifikation, ZenraVo.BLL.Qualifikation pParent)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@QualifikationID", pQualifikation.ID, SqlDbType.Int);
            if (pParent != null)
                param.Add("@ParentID", pParent.ID, SqlDbType.Int);
            else
                param.Add("@ParentID", System.DBNull.Value, SqlDbType.Int);
            dal.sendStatement("UPDATE pTBL_QUALIFIKATIONEN SET PARENTID = @ParentID WHERE ID = @QualifikationID", param);
            if (pQualifikation.Parent != null)
                pQualifikation.Parent.Childs.Remove(pQualifikation);
            pQualifikation.Parent = pParent;
            if (pParent!= null)
            {
                pParent.Childs.Add(pQualifikation.ID,pQualifikation);
            }
        }

        /// <summary>
        /// A qualification that is already top-level is left alone. The tree's selected nodes are
        /// cleared in either case.
        /// </summary>
        private void zuHauptknoten(object sender, EventArgs e)
        {
            if (treeView.SelectedNode != null)
            {
                ZenraVo.BLL.Qualifikation draggedQ = (ZenraVo.BLL.Qualifikation)treeView.SelectedNode.Tag;
                if (draggedQ != null)
                {
                    if (draggedQ.Parent != null)
                    {
                        assignParent(draggedQ,null );
                    }
                }
                treeView.SelectedNodes = null;
            }
        }

        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Passes the dragged TreeNode itself as drag data, which DragDrop reads back under the
            // TreeNode format.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Reloads all qualifications from the database on every call and hands them to the tree,
        /// which then applies the search text through Filter.
        /// </summary>
        private void fillListView(string psuchtext)
        {
            TreeNode selectedNode = null;
            if (treeView.SelectedNode != null)
                selectedNode=treeView.SelectedNode;
            qualifikationen = db.GetQualifikationen();
            treeView.Qualifikationen = qualifikationen;
            treeView.Filter(psuchtext);
        }

        private void updateQualifikationen()
        {
            db.UpdateQualifikationTBL();
        }

        /// <summary>
        /// Ties all three selection-bound buttons to whether a node is selected, with no rights
        /// check. The top-level create button is not touched here.
        /// </summary>
        private void checkControlStatus()
        {
            if (treeView.SelectedNode != null)
            {
                tsbtnQualifikationBearbeiten.Enabled = true;
                tsbtnQualifikationLoeschen.Enabled = true;
                tsbtnQualifikationenAnlegen.Enabled = true;
            }
            else
            {
                tsbtnQualifikationBearbeiten.Enabled = false;
                tsbtnQualifikationLoeschen.Enabled = false;
                tsbtnQualifikationenAnlegen.Enabled = false;
            }
        }

        private void tsbtnQualifikationLoeschen_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode != null)
            {
                ZenraVo.BLL.Qualifikation sel_Qualifikation = (ZenraVo.BLL.Qualifikation)treeView.SelectedNode.Tag;

                // After Yes, the buttons are switched off and the selection cleared before the
                // delete, so nothing still points at the removed node when the tree is reloaded.
                if (MessageBox.Show("Soll die Qualifikation '" + sel_Qualifikation.Bezeichnung + "' sicher gelöscht werden?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    tsbtnQualifikationBearbeiten.Enabled = false;
                    tsbtnQualifikationLoeschen.Enabled = false;
                    treeView.SelectedNode = null;
                    db.DeleteQualifikation(sel_Qualifikation.ID);
                    updateQualifikationen();
                    fillListView(tstxtSuchen.Text);
                }
            }
        }

        private void tsbtnQualifikationenAnlegen_Click(object sender, EventArgs e)
        {
            ZenraVo.BLL.Qualifikation parentQualifikation = null;
            if (treeView.SelectedNode != null)
            {
                parentQualifikation = (ZenraVo.BLL.Qualifikation)treeView.SelectedNode.Tag;
            }
            // The selected qualification becomes the parent of the new one; with no selection the
            // parent is null.
            Qualifikation frmQua = new Qualifikation(Qualifikation.Status.Neu, parentQualifikation, null, dal);
            if (frmQua.ShowDialog() == DialogResult.OK)
            {
                updateQualifikationen();
                fillListView(tstxtSuchen.Text);
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Passing null as the parent creates a top-level qualification.
            Qualifikation frmQua = new Qualifikation(Qualifikation.Status.Neu, null,null, dal);
            if (frmQua.ShowDialog() == DialogResult.OK)
            {
                updateQualifikationen();
                fillListView(tstxtSuchen.Text);
            }

        }

        private void tsbtnQualifikationBearbeiten_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode != null)
            {
                ZenraVo.BLL.Qualifikation sel_Qualifikation = (ZenraVo.BLL.Qualifikation)treeView.SelectedNode.Tag;
                // Opens the dialog in update mode with the qualification and its current parent.
                Qualifikation frmQua = new Qualifikation(Qualifikation.Status.Aktualisieren, sel_Qualifikation.Parent, sel_Qualifikation, dal);
                if (frmQua.ShowDialog() == DialogResult.OK)
                {
                    updateQualifikationen();
                    fillListView(tstxtSuchen.Text);
                }
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            checkControlStatus();

        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (treeView.SelectedNode != null)
            {
                ZenraVo.BLL.Qualifikation sel_Qualifikation = (ZenraVo.BLL.Qualifikation)treeView.SelectedNode.Tag;
                // Uses the same dialog call as the edit button, but after OK it only reloads the
                // tree and does not call UpdateQualifikationTBL.
                Qualifikation frmQua = new Qualifikation(Qualifikation.Status.Aktualisieren, sel_Qualifikation.Parent, sel_Qualifikation, dal);
                if (frmQua.ShowDialog() == DialogResult.OK)
                {
                    fillListView(tstxtSuchen.Text);
                }
            }
        }

        /// <summary>
        /// Text containing an apostrophe only colours the box ColorSelection_2 and keeps the
        /// current tree. Other non-blank text is passed untrimmed to the tree filter. Blank text
        /// resets the box to white and reloads with an empty filter.
        /// </summary>
        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                string tmp = tstxtSuchen.Text.Substring(0, 1);
                if (!tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    string txt_tstxtSuchen = tstxtSuchen.Text;
                    fillListView(txt_tstxtSuchen);
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                tstxtSuchen.BackColor = Color.White;
                string txt_tstxtSuchen = tstxtSuchen.Text.Trim();
                fillListView(txt_tstxtSuchen);
            }
        }

        private void cmQualifikationen_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
      
    }
}
