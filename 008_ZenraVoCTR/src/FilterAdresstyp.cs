/*
 * A user control that lets the user pick one Adressentyp from a tree, with a text box above it for
 * filtering. BindAdressentyp must run first: it loads the dictionary from the database through
 * AdressentypDB and hands it to the ATTree. Picking a node stores the Adressentyp from the node's
 * Tag in mSelectedNode and raises AdresstypSelected, so listeners read SelectedNode. Pressing
 * Return passes the trimmed text to the tree's Filter. Clearing resets the text and the selection,
 * restores the full dictionary and raises the event again with SelectedNode null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo;
using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.CTR.Properties;

namespace ZenraVo.CTR
{
    public class FilterAdresstyp : UserControl
    {
        private DataAccessSQLClient mDAL;
        private AdressentypDB mAdressentypDB;
        private ImageList mImgList = new ImageList();
        /// <summary>
        /// The full dictionary as loaded by BindAdressentyp. It stays null until binding and is
        /// reassigned to the tree on every clear, undoing any filter.
        /// </summary>
        private AdressentypDictionary mDicAdressentyp = null;
        /// <summary>
        /// The Adressentyp last picked in the tree. It is null before any pick and after each
        /// clear.
        /// </summary>
        private Adressentyp mSelectedNode;

        public delegate void AdresstypSelectedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised both on a pick and on a clear, so handlers must check SelectedNode for null.
        /// </summary>
        public event AdresstypSelectedEventHandler AdresstypSelected;

        /// <summary>
        /// Background colour for the text box while it holds non-blank text; it is the same value
        /// as the tree's ColorSelection.
        /// </summary>
        private System.Drawing.Color m_ColorSelection_1 = System.Drawing.Color.FromArgb(255, 255, 128);

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClearSelection;
        private System.Windows.Forms.TextBox txtFilter;
        private ATTree atTree1;

        public Adressentyp SelectedNode
        {
            get { return mSelectedNode; }
        }

        #region Auto generated Code
        public FilterAdresstyp()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterAdresstyp));
            this.btnClearSelection = new System.Windows.Forms.Button();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.atTree1 = new ATTree();
            this.SuspendLayout();
            // 
            // btnClearSelection
            // 
            this.btnClearSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearSelection.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClearSelection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearSelection.FlatAppearance.BorderSize = 0;
            this.btnClearSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearSelection.Image = global::ZenraVo.CTR.Properties.Resources.Filter2HS;
            this.btnClearSelection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClearSelection.Location = new System.Drawing.Point(241, 2);
            this.btnClearSelection.Name = "btnClearSelection";
            this.btnClearSelection.Size = new System.Drawing.Size(20, 21);
            this.btnClearSelection.TabIndex = 18;
            this.btnClearSelection.UseVisualStyleBackColor = false;
            this.btnClearSelection.Click += new System.EventHandler(this.btnClearSelection_Click_1);
            // 
            // txtFilter
            // 
            this.txtFilter.BackColor = System.Drawing.Color.White;
            this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtFilter.Location = new System.Drawing.Point(0, 0);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(265, 23);
            this.txtFilter.TabIndex = 16;
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            this.txtFilter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyUp);
            // 
            // atTree1
            // 
            this.atTree1.Adressentyp = null;
            this.atTree1.ColorSelection = System.Drawing.Color.FromArgb(255, 255, 128);
            this.atTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atTree1.IgnoreRights = false;
            this.atTree1.ImageIndex = 0;
            this.atTree1.Location = new System.Drawing.Point(0, 23);
            this.atTree1.MultiSelect = false;
            this.atTree1.Name = "atTree1";
            this.atTree1.SelectedImageIndex = 0;
            this.atTree1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("atTree1.SelectedNodes")));
            this.atTree1.ShowNodeToolTips = true;
            this.atTree1.Size = new System.Drawing.Size(265, 252);
            this.atTree1.Sorted = true;
            this.atTree1.TabIndex = 19;
            this.atTree1.UserRights = null;
            this.atTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.atTree1_AfterSelect);
            // 
            // FilterAdresstyp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.atTree1);
            this.Controls.Add(this.btnClearSelection);
            this.Controls.Add(this.txtFilter);
            this.Name = "FilterAdresstyp";
            this.Size = new System.Drawing.Size(265, 275);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Call this before the clear button is used: the button handler reads atTree1.Adressentyp,
        /// which is only assigned through fillTreeView.
        /// </summary>
        public void BindAdressentyp(DataAccessSQLClient pDAL)
        {
            mDAL = pDAL;
            mAdressentypDB = new AdressentypDB(mDAL);
            mDicAdressentyp = mAdressentypDB.GetAdressentyp();
            fillTreeView();
        }

        private void btnClearSelection_Click(object sender, EventArgs e)
        {
            EntferneFilter();
        }


        private void fillTreeView()
        {
            atTree1.Adressentyp = mDicAdressentyp;
        }

        /// <summary>
        /// Unchecks the top-level nodes, drops the selection, empties the text and reassigns the
        /// full dictionary, then raises the event. With an empty tree it only resets the text and
        /// the tree, and raises no event. Handlers are detached during the reset so the changes
        /// made here do not run them, and are attached again afterwards.
        /// </summary>
        public void EntferneFilter()
        {
            if (atTree1.Nodes.Count > 0)
            {
                atTree1.AfterCheck -= new TreeViewEventHandler(atTree1_AfterSelect);
                txtFilter.TextChanged -= new EventHandler(txtFilter_TextChanged);

                // Only root nodes are visited, so a checked child node keeps its state.
                foreach (TreeNode tn in atTree1.Nodes)
                {
                    if (tn.Checked)
                        tn.Checked = false;
                }

                mSelectedNode = null;

                txtFilter.Text = "";
                txtFilter.BackColor = Color.White;

                fillTreeView();
                atTree1.SelectedNode = null;

                //betroffene Funktionalitaet wieder einstellen
                atTree1.AfterCheck += new TreeViewEventHandler(atTree1_AfterSelect);
                txtFilter.TextChanged += new EventHandler(txtFilter_TextChanged);

                if (AdresstypSelected != null) AdresstypSelected(this, new EventArgs());
            }
            else //Alles zuruecksetzen - auch ohne Selektion
            {
                txtFilter.Text = "";
                txtFilter.BackColor = Color.White;
                fillTreeView();
            }
        }

        /// <summary>
        /// Because the text is trimmed, whitespace-only input such as "  " counts as empty and
        /// leaves the box white.
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            if (txtFilter.Text.Trim().Length > 0)
            {
                txtFilter.BackColor = m_ColorSelection_1;
            }

            else
            {
                txtFilter.BackColor = Color.White;
            }
        }

        private void soTree1_ItemDrag(object sender, ItemDragEventArgs e)
        {
        }

        /// <summary>
        /// Every selected node with an Adressentyp tag updates mSelectedNode and raises the event.
        /// If several nodes are selected, the event fires once per node and SelectedNode ends on
        /// the last one.
        /// </summary>
        private void atTree1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (atTree1.SelectedNodes.Count > 0)
            {
                foreach (TreeNode tn in atTree1.SelectedNodes)
                {
                    Adressentyp pAdresstyp = tn.Tag as Adressentyp;

                    if (pAdresstyp != null)
                    {
                        mSelectedNode = pAdresstyp;
                        if (AdresstypSelected != null) AdresstypSelected(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the bound dictionary has entries. With typed text it clears the text,
        /// calls ClearSelection(false) and restores the full dictionary, because a Return may have
        /// filtered the tree; without typed text it calls ClearSelection(true). Both paths then
        /// empty SelectedAdressentyp and the selection and raise the event.
        /// </summary>
        private void btnClearSelection_Click_1(object sender, EventArgs e)
        {
            if (atTree1.Adressentyp.Count > 0)
            {
                atTree1.AfterCheck -= new TreeViewEventHandler(atTree1_AfterSelect);
                txtFilter.TextChanged -= new EventHandler(txtFilter_TextChanged);

                if (txtFilter.Text.Length > 0)
                {
                    txtFilter.Text = "";
                    txtFilter.BackColor = System.Drawing.Color.White;
                    atTree1.ClearSelection(false);
                    atTree1.Adressentyp = mDicAdressentyp;
                }

                else
                    atTree1.ClearSelection(true);

                atTree1.SelectedAdressentyp.Clear();
                atTree1.SelectedNode = null;
                mSelectedNode = null;

                txtFilter.TextChanged += new EventHandler(txtFilter_TextChanged);

                if (AdresstypSelected != null) AdresstypSelected(this, new EventArgs());

            }
        }

        /// <summary>
        /// Filtering runs only on Return, not on every keystroke; TextChanged only recolours the
        /// box.
        /// </summary>
        private void txtFilter_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                atTree1.Filter(txtFilter.Text.Trim());
            }
        }
    }
}
