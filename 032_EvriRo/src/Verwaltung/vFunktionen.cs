/*
 * Displays the function records from PersonalDB as a tree and lets the user create, edit, delete
 * and activate or deactivate them. setDAL must run before the control loads, because the Load
 * handler calls fillTreeView, which reads through db. fillTreeView builds the root nodes from rows
 * without a ParentID, and AddSubNodes recursively hangs each row under the node whose Tag holds
 * its ParentID. Every node keeps its record ID as a string in Tag and shows icon 0 for active or
 * icon 1 for inactive. The edit, delete and toggle handlers read the ID and the active state back
 * from exactly these two node properties. A confirmed dialog or a delete rebuilds the whole tree,
 * while the toggle only changes the node's icon.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.CTR;

namespace EvriRo.Verwaltung
{
    public class vFunktionen : UserControl
    {
        #region Klassenvariablen für das Control
        /// <summary>
        /// Connection handed in by setDAL; it is also passed on to each Funktion dialog.
        /// </summary>
        private DataAccessSQLClient dal;
        /// <summary>
        /// Created in setDAL from dal and null until then.
        /// </summary>
        private PersonalDB db;
        #endregion

        #region Controls
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnNeuUnterfunktion;
        private System.Windows.Forms.ToolStripButton tsbtnBearbeitenFunktion;
        private System.Windows.Forms.ToolStripButton tsbtnLoeschenFunktion;
        private System.Windows.Forms.TreeView tvFunktionen;
        private System.Windows.Forms.ToolStripButton tsbtnNeuFunktion;
        private System.Windows.Forms.ContextMenuStrip cmFunktionen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Checked by default; its state is passed to getFunktionen, and a change triggers a full
        /// reload.
        /// </summary>
        private HudToolStrip_Checkbox tscbAktiv;
        private System.Windows.Forms.ToolStripMenuItem cmbtnBearbeiten;
        private System.Windows.Forms.ToolStripMenuItem cmbtnLoeschen;
        private System.Windows.Forms.ToolStripMenuItem cmbtnDeaktivieren;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Konstruktor
        public vFunktionen()
        {
            InitializeComponent();

            // One menu serves every node, and its items act on tvFunktionen.SelectedNode, not on
            // the node under the mouse.
            tvFunktionen.ContextMenuStrip = cmFunktionen;
        }
        #endregion

        #region Methoden für das Control
        /// <summary>
        /// Must be called before the control loads; calling it again replaces db but does not
        /// reload the tree.
        /// </summary>
        public void setDAL(DataAccessSQLClient dal)
        {
            this.dal = dal;
            this.db = new PersonalDB(this.dal);
        }
        #endregion

        #region Ereignismethoden
        private void vFunktionen_Load(object sender, EventArgs e)
        {
            this.fillTreeView("");
        }

        /// <summary>
        /// Clears and rebuilds the whole tree from a fresh query. If getFunktionen returns null or
        /// no rows, the tree stays empty and the new sub-function button is disabled.
        /// </summary>
        private void fillTreeView(string psuchtext)
        {
            tvFunktionen.BeginUpdate();
            tvFunktionen.Nodes.Clear();

            ImageList imageListTreeView = new System.Windows.Forms.ImageList();
            imageListTreeView.ImageSize = new System.Drawing.Size(16, 16);
            imageListTreeView.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            // The order of these two images fixes the icon meaning used everywhere in this
            // control: index 0 is active and index 1 is inactive.
            imageListTreeView.Images.Add(EvriRo.Properties.Resources.dynliste);
            imageListTreeView.Images.Add(EvriRo.Properties.Resources.dynliste_aufheben);
            tvFunktionen.ImageList = imageListTreeView;

            // The result holds all levels and is handed whole to AddSubNodes, so children are
            // looked up in this same table.
            DataTable dtFunktionenAll = db.getFunktionen(tscbAktiv.Checked);
            if ((dtFunktionenAll != null) && (dtFunktionenAll.Rows.Count > 0))
            {
                DataRow[] drFunktionen = dtFunktionenAll.Select("ParentID IS NULL");
                // CopyToDataTable throws on an empty row array, hence the length check.
                DataTable dtFunktionen = (drFunktionen.Length > 0) ? drFunktionen.CopyToDataTable() : null;
                if ((dtFunktionen != null) && (dtFunktionen.Rows != null))
                {
                    for (int i = 0; i < dtFunktionen.Rows.Count; i++)
                    {
                        TreeNode Node = new TreeNode(dtFunktionen.Rows[i]["Funktion"].ToString());
                        // The ID is stored as text; AddSubNodes quotes it in its filter, and the
                        // click handlers convert it back with Convert.ToInt32 or int.Parse.
                        Node.Tag = dtFunktionen.Rows[i]["ID"].ToString();


                        //Prüfen, ob die Funktion Aktive oder Deaktive ist
                        bool blnAktiv = Convert.ToBoolean(dtFunktionen.Rows[i]["Aktiv"]);
                        if (blnAktiv)
                        {
                            Node.ImageIndex = 0;
                            Node.SelectedImageIndex = 0;
                        }
                        else
                        {
                            Node.ImageIndex = 1;
                            Node.SelectedImageIndex = 1;
                        }

                        // Children are attached before the root joins the view, so each subtree
                        // arrives complete.
                        AddSubNodes(Node, dtFunktionenAll);
                        tvFunktionen.Nodes.Add(Node);
                    }

                    this.tvFunktionen.EndUpdate();
                }
            }
            this.tvFunktionen.EndUpdate();

            //Button Unterfunktion erst freigeben, wenn mind. eine Hauptfunktion vorhanden ist
            if (this.tvFunktionen.Nodes.Count > 0)
            {
                // Any root node enables the button here; tvFunktionen_AfterSelect then narrows
                // this to a selected root node.
                this.tsbtnNeuUnterfunktion.Enabled = true;
            }
            else
            {
                this.tsbtnNeuUnterfunktion.Enabled = false;
            }
        }

        /// <summary>
        /// Recursively attaches every row whose ParentID equals Node.Tag below Node, so the tree
        /// can have any depth, even though new children are only created under root nodes. Example:
        /// rows ID 1 (ParentID null), ID 5 (ParentID 1) and ID 9 (ParentID 5) give 1 &gt; 5 &gt; 9.
        /// The filter for node 1 is ParentID = '1'.
        /// </summary>
        public void AddSubNodes(TreeNode Node, DataTable dtFunktionenAll)
        {
            if (dtFunktionenAll != null)
            {
                DataRow[] drSelFunktionen = dtFunktionenAll.Select("ParentID = '" + Node.Tag.ToString() + "'");
                if (drSelFunktionen != null)
                {
                    if (drSelFunktionen.Length > 0)
                    {
                        DataTable dtSelFunktionen = drSelFunktionen.CopyToDataTable();

                        for (int i = 0; i < dtSelFunktionen.Rows.Count; i++)
                        {
                            TreeNode Child = new TreeNode(dtSelFunktionen.Rows[i]["Funktion"].ToString());
                            Child.Tag = dtSelFunktionen.Rows[i]["ID"].ToString();

                            //Prüfen, ob die Funktion Aktive oder Deaktive ist
                            if (this.tscbAktiv.Checked)
                            {
                                // With the checkbox checked, child nodes get the active icon
                                // without reading their Aktiv column, whereas root nodes in
                                // fillTreeView always read it.
                                Child.ImageIndex = 0;
                                Child.SelectedImageIndex = 0;
                            }
                            else
                            {
                                // Parses the column's text, so it must render as True or False
                                // (case is ignored).
                                bool blnAktiv = bool.Parse(dtSelFunktionen.Rows[i]["Aktiv"].ToString());
                                if (blnAktiv)
                                {
                                    Child.ImageIndex = 0;
                                    Child.SelectedImageIndex = 0;
                                }
                                else
                                {
                                    Child.ImageIndex = 1;
                                    Child.SelectedImageIndex = 1;
                                }
                            }

                            // Depth-first: grandchildren are added before Child joins Node.
                            AddSubNodes(Child, dtFunktionenAll);
                            Node.Nodes.Add(Child);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the dialog for a new top-level function: not a child, status Neu, ID 0, no name,
        /// parent 0 and no parent text. Only an OK result reloads the tree.
        /// </summary>
        private void tsbtnNeuFunktion_Click(object sender, EventArgs e)
        {
            Funktion dlg = new Funktion(false, Funktion.Status.Neu, 0, null, 0, null, this.dal);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.fillTreeView("");
            }
        }

        private void tsbtnNeuUnterfunktion_Click(object sender, EventArgs e)
        {
            string cmbtext = "";
            int parentid = 0;
            // A parent is taken only from a selected root node. With no selection, or with a
            // deeper node selected, the dialog gets parent 0 and an empty parent text.
            if (tvFunktionen.SelectedNode != null)
            {
                if (tvFunktionen.SelectedNode.Parent == null)
                {
                    TreeNode Node = tvFunktionen.SelectedNode;
                    parentid = Convert.ToInt32(Node.Tag);
                    cmbtext = Node.Text;
                }
            }
            Funktion dlg = new Funktion(true, Funktion.Status.Neu, 0, null, parentid, cmbtext, this.dal);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.fillTreeView("");
            }
        }

        /// <summary>
        /// Also wired to the context menu's Bearbeiten item. A node with a parent opens as a child
        /// and passes the parent's ID and text; a root node passes parent 0 and an empty text. The
        /// node's own Tag and Text go in as ID and current name.
        /// </summary>
        private void tsbtnBearbeitenFunktion_Click(object sender, EventArgs e)
        {
            if (tvFunktionen.SelectedNode != null)
            {
                int parentid = 0;
                bool isChild = false;
                string cmbtext = "";
                if (tvFunktionen.SelectedNode.Parent != null)
                {
                    TreeNode ParentNode = tvFunktionen.SelectedNode.Parent;
                    parentid = Convert.ToInt32(ParentNode.Tag);
                    cmbtext = ParentNode.Text;
                    isChild = true;
                }
                Funktion dlg = new Funktion(isChild, Funktion.Status.Aktualisieren, Convert.ToInt32(tvFunktionen.SelectedNode.Tag), tvFunktionen.SelectedNode.Text, parentid, cmbtext, this.dal);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.fillTreeView("");
                }
            }
        }

        /// <summary>
        /// Shared by the toolbar and the context menu. A node is deleted only if it has no
        /// children, the user confirms and Check_Funktion_OnUse reports false. A node with children
        /// is silently ignored.
        /// </summary>
        private void tsbtnLoeschenFunktion_Click(object sender, EventArgs e)
        {
            if (tvFunktionen.SelectedNode != null)
            {
                if (tvFunktionen.SelectedNode.Nodes.Count <1)
                {
                    int intNodeId = Convert.ToInt32(this.tvFunktionen.SelectedNode.Tag);

                    if (MessageBox.Show("Soll die Funktion '" + tvFunktionen.SelectedNode.Text + "' sicher gelöscht werden?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (db.Check_Funktion_OnUse(intNodeId) == false)
                        {
                            db.DeleteFunktion(intNodeId);
                            this.fillTreeView("");
                        }
                        else
                        {
                            MessageBox.Show("Dieser Funktion sind bereits Personen zugewiesen. Löschen nicht möglich");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the toolbar in step with the selection: delete only for leaves, new sub-function
        /// only under a root node, edit for any node. Without a selection, the new sub-function
        /// button keeps its previous state.
        /// </summary>
        private void tvFunktionen_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvFunktionen.SelectedNode != null)
            {
                if (tvFunktionen.SelectedNode.Nodes.Count < 1)
                {
                    this.tsbtnLoeschenFunktion.Enabled = true;
                }
                else
                {
                    this.tsbtnLoeschenFunktion.Enabled = false;
                }

                if (tvFunktionen.SelectedNode.Parent == null)
                {
                    this.tsbtnNeuUnterfunktion.Enabled = true;
                }
                else
                {
                    this.tsbtnNeuUnterfunktion.Enabled = false;
                }

                this.tsbtnBearbeitenFunktion.Enabled = true;
            }
            else
            {
                this.tsbtnLoeschenFunktion.Enabled = false;
                this.tsbtnBearbeitenFunktion.Enabled = false;
            }
        }

        /// <summary>
        /// The caption follows the icon, not a database read: both indices at 0 mean active, so the
        /// item offers Deaktivieren. Nodes with children can be neither deleted nor toggled. With
        /// no selected node, the items keep whatever state the previous opening left.
        /// </summary>
        private void cmFunktionen_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.tvFunktionen.SelectedNode != null)
            {
                //Aktiv/Deaktiv Text bestimmen
                if ((this.tvFunktionen.SelectedNode.ImageIndex == 0) && (this.tvFunktionen.SelectedNode.SelectedImageIndex == 0))
                {
                    cmbtnDeaktivieren.Text = "Deaktivieren";
                }
                else
                {
                    cmbtnDeaktivieren.Text = "Aktivieren";
                }

                //Löschen verbieten, wenn Items vorhanden sind
                if ((this.tvFunktionen.SelectedNode.Nodes != null) && (this.tvFunktionen.SelectedNode.Nodes.Count > 0))
                {
                    this.cmbtnLoeschen.Enabled = false;
                    //Keine Deaktivierung wenn Unterfunktionen vorhanden sind
                    this.cmbtnDeaktivieren.Enabled = false;
                }
                else
                {
                    this.cmbtnLoeschen.Enabled = true;
                    this.cmbtnDeaktivieren.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Derives the current state from the icon and stores the opposite through SetFuntionAktiv.
        /// For example, a node showing icon 0 is written as inactive and switched to icon 1. The
        /// tree is not reloaded, so with Nur Aktive anzeigen checked, a just-deactivated node stays
        /// visible until the next fillTreeView.
        /// </summary>
        private void cmbtnDeaktivieren_Click(object sender, EventArgs e)
        {
            if (this.tvFunktionen.SelectedNode != null)
            {
                //Festlegung des selektierten Nodes Aktive oder Deaktive
                bool blnAktiv = false;
                if ((this.tvFunktionen.SelectedNode.ImageIndex == 0) && (this.tvFunktionen.SelectedNode.SelectedImageIndex == 0))
                {
                    blnAktiv = false;
                }
                else
                {
                    blnAktiv = true;
                }

                this.db.SetFuntionAktiv(int.Parse(this.tvFunktionen.SelectedNode.Tag.ToString()), blnAktiv);

                if (blnAktiv)
                {
                    this.tvFunktionen.SelectedNode.ImageIndex = 0;
                    this.tvFunktionen.SelectedNode.SelectedImageIndex = 0;
                }
                else
                {
                    this.tvFunktionen.SelectedNode.ImageIndex = 1;
                    this.tvFunktionen.SelectedNode.SelectedImageIndex = 1;
                }
            }
        }

        /// <summary>
        /// Makes any mouse button, the right one included, select the clicked node. This raises
        /// AfterSelect for the toolbar and gives the context menu handlers their target.
        /// </summary>
        private void tvFunktionen_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.tvFunktionen.SelectedNode = e.Node;
        }

        private void tscbAktiv_OnCheckedChanged(object sender, EventArgs e)
        {
            this.fillTreeView("");
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer container, which owns cmFunktionen, before the base class releases
        /// the control itself.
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
        /// Designer layout. The delete, edit and new sub-function buttons start disabled until a
        /// selection or a filled tree enables them. The menu items Bearbeiten and Löschen reuse the
        /// toolbar click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuFunktion = new System.Windows.Forms.ToolStripButton();
            this.tsbtnNeuUnterfunktion = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBearbeitenFunktion = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLoeschenFunktion = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tscbAktiv = new HudToolStrip_Checkbox();
            this.tvFunktionen = new System.Windows.Forms.TreeView();
            this.cmFunktionen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmbtnBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbtnLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbtnDeaktivieren = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.cmFunktionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuFunktion,
            this.tsbtnNeuUnterfunktion,
            this.tsbtnBearbeitenFunktion,
            this.tsbtnLoeschenFunktion,
            this.toolStripSeparator1,
            this.tscbAktiv});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(805, 25);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnNeuFunktion
            // 
            this.tsbtnNeuFunktion.Image = EvriRo.Properties.Resources.add;
            this.tsbtnNeuFunktion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuFunktion.Name = "tsbtnNeuFunktion";
            this.tsbtnNeuFunktion.Size = new System.Drawing.Size(150, 22);
            this.tsbtnNeuFunktion.Text = "Hauptfunktion anlegen";
            this.tsbtnNeuFunktion.Click += new System.EventHandler(this.tsbtnNeuFunktion_Click);
            // 
            // tsbtnNeuUnterfunktion
            // 
            this.tsbtnNeuUnterfunktion.Enabled = false;
            this.tsbtnNeuUnterfunktion.Image = EvriRo.Properties.Resources.add;
            this.tsbtnNeuUnterfunktion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuUnterfunktion.Name = "tsbtnNeuUnterfunktion";
            this.tsbtnNeuUnterfunktion.Size = new System.Drawing.Size(146, 22);
            this.tsbtnNeuUnterfunktion.Text = "Unterfunktion anlegen";
            this.tsbtnNeuUnterfunktion.Click += new System.EventHandler(this.tsbtnNeuUnterfunktion_Click);
            // 
            // tsbtnBearbeitenFunktion
            // 
            this.tsbtnBearbeitenFunktion.Enabled = false;
            this.tsbtnBearbeitenFunktion.Image = EvriRo.Properties.Resources.edit;
            this.tsbtnBearbeitenFunktion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBearbeitenFunktion.Name = "tsbtnBearbeitenFunktion";
            this.tsbtnBearbeitenFunktion.Size = new System.Drawing.Size(83, 22);
            this.tsbtnBearbeitenFunktion.Text = "Bearbeiten";
            this.tsbtnBearbeitenFunktion.Click += new System.EventHandler(this.tsbtnBearbeitenFunktion_Click);
            // 
            // tsbtnLoeschenFunktion
            // 
            this.tsbtnLoeschenFunktion.Enabled = false;
            this.tsbtnLoeschenFunktion.Image = EvriRo.Properties.Resources.delete;
            this.tsbtnLoeschenFunktion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLoeschenFunktion.Name = "tsbtnLoeschenFunktion";
            this.tsbtnLoeschenFunktion.Size = new System.Drawing.Size(71, 22);
            this.tsbtnLoeschenFunktion.Text = "Löschen";
            this.tsbtnLoeschenFunktion.Click += new System.EventHandler(this.tsbtnLoeschenFunktion_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tscbAktiv
            // 
            this.tscbAktiv.BackColor = System.Drawing.Color.Transparent;
            this.tscbAktiv.Checked = true;
            this.tscbAktiv.Name = "tscbAktiv";
            this.tscbAktiv.Size = new System.Drawing.Size(132, 22);
            this.tscbAktiv.Text = "Nur Aktive anzeigen";
            this.tscbAktiv.OnCheckedChanged += new System.EventHandler(this.tscbAktiv_OnCheckedChanged);
            // 
            // tvFunktionen
            // 
            this.tvFunktionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFunktionen.Location = new System.Drawing.Point(0, 25);
            this.tvFunktionen.Name = "tvFunktionen";
            this.tvFunktionen.Size = new System.Drawing.Size(805, 290);
            this.tvFunktionen.TabIndex = 20;
            this.tvFunktionen.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFunktionen_AfterSelect);
            this.tvFunktionen.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFunktionen_NodeMouseClick);
            // 
            // cmFunktionen
            // 
            this.cmFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbtnBearbeiten,
            this.cmbtnLoeschen,
            this.cmbtnDeaktivieren});
            this.cmFunktionen.Name = "cmFunktionen";
            this.cmFunktionen.Size = new System.Drawing.Size(140, 70);
            this.cmFunktionen.Opening += new System.ComponentModel.CancelEventHandler(this.cmFunktionen_Opening);
            // 
            // cmbtnBearbeiten
            // 
            this.cmbtnBearbeiten.Name = "cmbtnBearbeiten";
            this.cmbtnBearbeiten.Size = new System.Drawing.Size(139, 22);
            this.cmbtnBearbeiten.Text = "Bearbeiten";
            this.cmbtnBearbeiten.Click += new System.EventHandler(this.tsbtnBearbeitenFunktion_Click);
            // 
            // cmbtnLoeschen
            // 
            this.cmbtnLoeschen.Name = "cmbtnLoeschen";
            this.cmbtnLoeschen.Size = new System.Drawing.Size(139, 22);
            this.cmbtnLoeschen.Text = "Löschen";
            this.cmbtnLoeschen.Click += new System.EventHandler(this.tsbtnLoeschenFunktion_Click);
            // 
            // cmbtnDeaktivieren
            // 
            this.cmbtnDeaktivieren.Name = "cmbtnDeaktivieren";
            this.cmbtnDeaktivieren.Size = new System.Drawing.Size(139, 22);
            this.cmbtnDeaktivieren.Text = "Deaktivieren";
            this.cmbtnDeaktivieren.Click += new System.EventHandler(this.cmbtnDeaktivieren_Click);
            // 
            // vFunktionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvFunktionen);
            this.Controls.Add(this.toolStrip1);
            this.Name = "vFunktionen";
            this.Size = new System.Drawing.Size(805, 315);
            this.Load += new System.EventHandler(this.vFunktionen_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmFunktionen.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
