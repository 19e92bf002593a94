/*
 * A user control that shows the course hierarchy in a tree and lets the user create, edit, delete,
 * search and re-parent courses. setDAL has to run before the control loads, because Load calls
 * fillListView, which reads through the PersonalDB built there. fillListView reloads the whole
 * dictionary from the database and hands it to the tree with the current search text, and each
 * successful dialog or delete calls it again. Re-parenting, by drag and drop or the context-menu
 * entry, goes through assignParent, which writes PARENTID and then updates the in-memory Parent
 * and Childs links without reloading. The edit, sub-course and delete buttons follow the tree
 * selection.
 */
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.CTR;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvriRo.Verwaltung
{
    public partial class vLehrgaenge : UserControl
    {
        /// <summary>
        /// Set by setDAL and passed on to every Lehrgang dialog opened here.
        /// </summary>
        private DataAccessSQLClient dal;
        /// <summary>
        /// Created in setDAL from dal; it stays null until that call.
        /// </summary>
        private PersonalDB db;
        
        /// <summary>
        /// Replaced by each fillListView call with a freshly loaded dictionary.
        /// </summary>
        private LehrgangDictionary lehrgaenge;
        /// <summary>
        /// Built in code rather than by the designer; its click moves the selected course to the
        /// top level.
        /// </summary>
        private ToolStripMenuItem QuLevelUpToolStripMenuItem;
        private ToolStrip toolStripLehrgang;
        private ToolStripButton tsbtnUnterlehrgangAnlegen;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnLehrgangBearbeiten;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnLehrgangLoeschen;
        private ZenraVo.CTR.LehrgaengeTree.LehrgaengeTree treeView;
        private ToolStripButton tsbtnLehrgangAnlegen;
        private ToolStripSeparator toolStripSeparator3;
        private ContextMenuStrip cmLehrgang;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel tslblBenutzerSuchen;
        private ToolStripTextBox tstxtSuchen;
        private System.ComponentModel.IContainer components = null;

        public vLehrgaenge()
        {
            InitializeComponent();

            // This runs after InitializeComponent because cmLehrgang must already exist when the
            // entry is added.
            QuLevelUpToolStripMenuItem = new ToolStripMenuItem("Zu Hauptlehrgang");
            QuLevelUpToolStripMenuItem.Click += new System.EventHandler(this.zuHauptknoten);
            cmLehrgang.Items.Add(QuLevelUpToolStripMenuItem);

        }

        /// <summary>
        /// Must be called before the control's Load event, otherwise fillListView has no database
        /// object to read from.
        /// </summary>
        public void setDAL(DataAccessSQLClient dal)
        {
            this.dal = dal;
            this.db = new PersonalDB(this.dal);
        }

        private void vLehrgaenge_Load(object sender, EventArgs e)
        {
            // The drag handlers are attached here, not in the designer, together with AllowDrop.
            treeView.AllowDrop = true;
            treeView.ItemDrag += new ItemDragEventHandler(treeView_ItemDrag);
            treeView.DragEnter += new DragEventHandler(treeView_DragEnter);
            treeView.DragDrop += new DragEventHandler(treeView_DragDrop);
            treeView.DragOver += new DragEventHandler(treeView_DragOver);

            // The first load uses an empty filter, so all courses are shown.
            this.fillListView("");
 
        }

        private void treeView_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag entering the tree is shown as a move; whether the drop is allowed is
            // decided only in treeView_DragDrop.
            e.Effect = DragDropEffects.Move;
        }

        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            // The event gives screen coordinates, so they are converted to tree client coordinates
            // before looking up the node.
            Point targetPoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode targetNode = ((TreeView)sender).GetNodeAt(targetPoint);

            if (targetNode != null)
            {
            }
        }

        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode droppedNode, targetNode;
            Boolean isAllowed = true;

            // Only dragged tree nodes are handled; any other drag data is ignored.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {

                // Identify the location where to drop
                Point targetPoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                targetNode = ((TreeView)sender).GetNodeAt(targetPoint);
                // A drop on empty space below the nodes does nothing.
                if (targetNode == null) return;
                // This is the node that treeView_ItemDrag passed to DoDragDrop.
                droppedNode = (TreeNode)e.Data.GetData(typeof(System.Windows.Forms.TreeNode));

                // Verschachtelung verhindern
                foreach (TreeNode dragNode in droppedNode.Nodes)
                {
                    // The drop is refused when the target is a direct child of the dragged node,
                    // or lies below one of them. A node without children skips this check.
                    if ((dragNode.Equals(targetNode) || TreeNodes.IsDescendantOf(targetNode, dragNode)))
                    {
                        isAllowed = false;
                        break;
                    }
                }
                // A drop onto the dragged node itself is refused.
                if (targetNode.Equals(droppedNode))
                {
                    isAllowed = false;
                }

                // Schon in dem Ziel
                if (droppedNode.Parent == targetNode)
                {
                    isAllowed = false;
                }

                // Example: with A and B as children of R, dropping A on B passes every check and A
                // becomes a child of B, while dropping R on A is refused because A is a direct
                // child of R.
                if (isAllowed)
                {
                    // The cast assumes every node's Tag holds a Lehrgang object.
                    ZenraVo.BLL.Lehrgang LehrgangToMove = (ZenraVo.BLL.Lehrgang)droppedNode.Tag;
                    ZenraVo.BLL.Lehrgang TargetLehrgang = (ZenraVo.BLL.Lehrgang)targetNode.Tag;
                    assignParent(LehrgangToMove, TargetLehrgang);
                }
                // The target colour and selection are reset whether or not the move was allowed.
                targetNode.BackColor = Color.White;
                treeView.SelectedNode = null;
            }
        }

        /// <summary>
        /// Moves a course under pParent, or to the top level when pParent is null, in which case
        /// PARENTID is written as DBNull. The database is updated first, then the Parent and Childs
        /// links of the loaded objects.
        /// </summary>
        public void assignParent(ZenraVo.BLL.Lehrgang pLehrgang, ZenraVo.BLL.Lehrgang pParent)
        {    
            DataAccessParameterCollection pDBparameter = new DataAccessParameterCollection();
            pDBparameter.Add("@LehrgangID", pLehrgang.ID, SqlDbType.Int);
            if (pParent != null) pDBparameter.Add("@ParentID", pParent.ID, SqlDbType.Int);
            else pDBparameter.Add("@ParentID", DBNull.Value, SqlDbType.Int);

            dal.sendStatement("UPDATE pTBL_LEHRGAENGE SET PARENTID = @ParentID WHERE ID = @LehrgangID", pDBparameter);

            // The course is removed from its old parent's Childs before Parent is overwritten,
            // because the old parent is no longer reachable afterwards.
            if (pLehrgang.Parent != null) pLehrgang.Parent.Childs.Remove(pLehrgang);
            pLehrgang.Parent = pParent; 

            if (pParent != null)
            {
                // Childs is keyed by the course ID.
                pParent.Childs.Add(pLehrgang.ID, pLehrgang);
            }

        }

        /// <summary>
        /// Only a course that has a parent is moved; a top-level course or a node without a Tag is
        /// left unchanged.
        /// </summary>
        private void zuHauptknoten(Object sender, EventArgs e)
        {
            if (treeView.SelectedNode != null)
            {
                ZenraVo.BLL.Lehrgang pLehrgang = (ZenraVo.BLL.Lehrgang)treeView.SelectedNode.Tag;

                if (pLehrgang != null)
                {
                    if (pLehrgang.Parent != null)
                    {
                        assignParent(pLehrgang, null);
                    }
                }
                treeView.SelectedNodes = null;
            }
        }

        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The node itself is the drag data, which is what treeView_DragDrop reads back with
            // GetData.
            this.DoDragDrop(e.Item, DragDropEffects.Move); 
        }

        private void fillListView(string psuchtext)
        {
            TreeNode pSelectedNode = null;
            if (treeView.SelectedNode != null) pSelectedNode = treeView.SelectedNode;

            // Each call loads every course again from the database; the tree applies the search
            // text itself through Filter.
            lehrgaenge = db.GetLehrgaenge();
            treeView.Lehrgaenge = lehrgaenge;
            treeView.Filter(psuchtext);

        }

        /// <summary>
        /// The edit, sub-course and delete buttons are enabled exactly when a node is selected.
        /// </summary>
        private void checkControlStatus()
        {
            if (treeView.SelectedNode != null)
            {
                tsbtnLehrgangBearbeiten.Enabled = true;
                tsbtnUnterlehrgangAnlegen.Enabled = true;
                tsbtnLehrgangLoeschen.Enabled = true;
            }
            else
            {
                tsbtnLehrgangBearbeiten.Enabled = false;
                tsbtnUnterlehrgangAnlegen.Enabled = false;
                tsbtnLehrgangLoeschen.Enabled = false;
            }
        }

        private void tsbtnLehrgangLoeschen_Click(object sender, EventArgs e)
        {
            if (this.treeView.SelectedNode != null)
            {
                ZenraVo.BLL.Lehrgang pLehrgang = (ZenraVo.BLL.Lehrgang)this.treeView.SelectedNode.Tag;
                string ausgabe = "Soll der Lehrgang '" + pLehrgang.Bezeichnung + "' sicher gelöscht werden?";
                if (MessageBox.Show(ausgabe, "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {

                    // The buttons are disabled and the selection is cleared before deleting,
                    // because the selected course is about to disappear.
                    tsbtnLehrgangBearbeiten.Enabled = false;
                    tsbtnLehrgangLoeschen.Enabled = false;
                    treeView.SelectedNode = null;

                    db.deleteLehrgang(pLehrgang.ID);
                    // The reload keeps the current search text, so the filtered view stays as it
                    // was.
                    this.fillListView(this.tstxtSuchen.Text);
                }
            }
        }

        /// <summary>
        /// The selected course becomes the parent of the new one; with no selection the parent is
        /// null.
        /// </summary>
        private void tsbtnUnterlehrgangAnlegen_Click(object sender, EventArgs e)
        {
            ZenraVo.BLL.Lehrgang pLehrgang = null;
            if (this.treeView.SelectedNode != null)
            {
                pLehrgang = (ZenraVo.BLL.Lehrgang)this.treeView.SelectedNode.Tag;
            }
            Lehrgang lehrgangUc = new Lehrgang(Lehrgang.Status.Neu, pLehrgang, null, this.dal);
            if ( lehrgangUc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.fillListView(this.tstxtSuchen.Text);
            }
        }

        private void tsbtnLehrgangAnlegen_Click(object sender, EventArgs e)
        {
            // Only the Lehrgang dialog is shown; this Qualifikation object is created but not
            // opened.
            Qualifikation pQualifikation = new Qualifikation(Qualifikation.Status.Neu, null, null, this.dal);
            Lehrgang lehrgangUc = new Lehrgang(Lehrgang.Status.Neu, null, null, this.dal);
            if (lehrgangUc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.fillListView(this.tstxtSuchen.Text);
            }
        }

        private void tsbtnLehrgangBearbeiten_Click(object sender, EventArgs e)
        {
            if (this.treeView.SelectedNode != null)
            {
                ZenraVo.BLL.Lehrgang pLehrgang = (ZenraVo.BLL.Lehrgang)this.treeView.SelectedNode.Tag;
                ZenraVo.BLL.Lehrgang pParentLehrgang = pLehrgang.Parent;
                // The current parent is passed along with the course itself in update mode.
                Lehrgang lehrgangUc = new Lehrgang(Lehrgang.Status.Aktualisieren, pParentLehrgang, pLehrgang, this.dal);
                if ( lehrgangUc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.fillListView(this.tstxtSuchen.Text);
                }
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.checkControlStatus();
        }

        /// <summary>
        /// A double-click opens the same edit dialog as the edit button, for the selected node.
        /// </summary>
        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (this.treeView.SelectedNode != null)
            {
                ZenraVo.BLL.Lehrgang pLehrgang = (ZenraVo.BLL.Lehrgang)this.treeView.SelectedNode.Tag;
                ZenraVo.BLL.Lehrgang pParentLehrgang = pLehrgang.Parent;
                Lehrgang lehrgangUc = new Lehrgang(Lehrgang.Status.Aktualisieren, pParentLehrgang, pLehrgang, this.dal);
                if (lehrgangUc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.fillListView(this.tstxtSuchen.Text);
                }
            }
        }

        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            // Text made only of spaces counts as empty and takes the else branch, which reloads
            // with the trimmed, empty text.
            if (this.tstxtSuchen.Text.Trim().Length > 0)
            {
                String psuchtext = this.tstxtSuchen.Text.Substring(0, 1);
                // Text containing an apostrophe only turns the box ColorSelection_2 and does not
                // reload, so the last filter stays active.
                if (!this.tstxtSuchen.Text.Contains("'"))
                {
                    this.tstxtSuchen.BackColor = GlobalData.ColorSelection_1;

                    string sRueckgabe = this.tstxtSuchen.Text;

                     // The untrimmed text is used, so leading or trailing spaces reach the filter
                     // unchanged.
                     this.fillListView(sRueckgabe);
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }


            }
            else
            {
                this.tstxtSuchen.BackColor = System.Drawing.Color.White;
                string sRueckgabe = this.tstxtSuchen.Text.Trim();

                this.fillListView(sRueckgabe);
            }
        }

        private void cmLehrgaenge_Opening(object sender, CancelEventArgs e)
        {
        }
    }
}
