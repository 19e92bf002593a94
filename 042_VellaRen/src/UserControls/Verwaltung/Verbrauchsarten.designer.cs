using ZenraVo.DAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.BLL.Bestandsveraenderung;

namespace VellaRen.UserControls.Verwaltung
{
    public class Verbrauchsarten : System.Windows.Forms.UserControl
    {
        DataAccessSQLClient _dal;
        public void setDAL(DataAccessSQLClient dal)
        {
            this._dal = dal;
        }

        private List<Verbrauchsart> _verbrauchsarten; 

        private ToolStrip toolStripMain;
        private ToolStripButton btnVerbrauchsartAnlegen;
        private ToolStripButton btnVerbrauchsartAendern;
        private ToolStripButton btnVerbrauchsartLoeschen;
        private SplitContainer splitContainer;
        private TreeView treeViewVerbrauchsarten;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Pflichtelement
        public Verbrauchsarten()
        {
            this.InitializeComponent();
        }
        #endregion

        private void VerbrauchsartenVerwaltung_Load(object sender, EventArgs e)
        {
            GlobalData.SetFeldFormat(this);

            this.Populate();
        }

        private void treeViewVerbrauchsarten_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.treeViewVerbrauchsarten.SelectedNode != null)
            {
                this.btnVerbrauchsartAendern.Enabled = true;
                this.btnVerbrauchsartLoeschen.Enabled = true;
            }

        }

        private void Populate()
        {
            BestandsveraenderungDB bestandsveraenderungDB = new BestandsveraenderungDB(this._dal, GlobalData.HOST.UserRights);
            this._verbrauchsarten = bestandsveraenderungDB.GetVerbrauchsarten(false);

            treeViewVerbrauchsarten.Nodes.Clear();
            foreach (Verbrauchsart verbrauchsart in this._verbrauchsarten)
            {
                TreeNode node = new TreeNode();
                node.Tag = verbrauchsart;
                node.Text = verbrauchsart.Bezeichnung;
                treeViewVerbrauchsarten.Nodes.Add(node);
            }

        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          this.toolStripMain = new System.Windows.Forms.ToolStrip();
          this.splitContainer = new System.Windows.Forms.SplitContainer();
          this.treeViewVerbrauchsarten = new System.Windows.Forms.TreeView();
          this.btnVerbrauchsartAnlegen = new System.Windows.Forms.ToolStripButton();
          this.btnVerbrauchsartAendern = new System.Windows.Forms.ToolStripButton();
          this.btnVerbrauchsartLoeschen = new System.Windows.Forms.ToolStripButton();
          this.toolStripMain.SuspendLayout();
          this.splitContainer.Panel1.SuspendLayout();
          this.splitContainer.SuspendLayout();
          this.SuspendLayout();
          // 
          // toolStripMain
          // 
          this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
          this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnVerbrauchsartAnlegen,
            this.btnVerbrauchsartAendern,
            this.btnVerbrauchsartLoeschen});
          this.toolStripMain.Location = new System.Drawing.Point(0, 0);
          this.toolStripMain.Name = "toolStripMain";
          this.toolStripMain.Size = new System.Drawing.Size(550, 25);
          this.toolStripMain.TabIndex = 0;
          this.toolStripMain.Text = "toolStrip1";
          // 
          // splitContainer
          // 
          this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
          this.splitContainer.Location = new System.Drawing.Point(0, 25);
          this.splitContainer.Name = "splitContainer";
          // 
          // splitContainer.Panel1
          // 
          this.splitContainer.Panel1.Controls.Add(this.treeViewVerbrauchsarten);
          this.splitContainer.Size = new System.Drawing.Size(550, 377);
          this.splitContainer.SplitterDistance = 183;
          this.splitContainer.TabIndex = 1;
          // 
          // treeViewVerbrauchsarten
          // 
          this.treeViewVerbrauchsarten.Dock = System.Windows.Forms.DockStyle.Fill;
          this.treeViewVerbrauchsarten.Location = new System.Drawing.Point(0, 0);
          this.treeViewVerbrauchsarten.Name = "treeViewVerbrauchsarten";
          this.treeViewVerbrauchsarten.Size = new System.Drawing.Size(183, 377);
          this.treeViewVerbrauchsarten.TabIndex = 0;
          this.treeViewVerbrauchsarten.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewVerbrauchsarten_AfterSelect);
          // 
          // btnVerbrauchsartAnlegen
          // 
          this.btnVerbrauchsartAnlegen.Image = global::VellaRen.Properties.Resources.add;
          this.btnVerbrauchsartAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.btnVerbrauchsartAnlegen.Name = "btnVerbrauchsartAnlegen";
          this.btnVerbrauchsartAnlegen.Size = new System.Drawing.Size(145, 22);
          this.btnVerbrauchsartAnlegen.Text = "Verbrauchsart anlegen";
          // 
          // btnVerbrauchsartAendern
          // 
          this.btnVerbrauchsartAendern.Enabled = false;
          this.btnVerbrauchsartAendern.Image = global::VellaRen.Properties.Resources.bearbeiten;
          this.btnVerbrauchsartAendern.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.btnVerbrauchsartAendern.Name = "btnVerbrauchsartAendern";
          this.btnVerbrauchsartAendern.Size = new System.Drawing.Size(159, 22);
          this.btnVerbrauchsartAendern.Text = "Verbrauchsart bearbeiten";
          // 
          // btnVerbrauchsartLoeschen
          // 
          this.btnVerbrauchsartLoeschen.Enabled = false;
          this.btnVerbrauchsartLoeschen.Image = global::VellaRen.Properties.Resources.delete;
          this.btnVerbrauchsartLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.btnVerbrauchsartLoeschen.Name = "btnVerbrauchsartLoeschen";
          this.btnVerbrauchsartLoeschen.Size = new System.Drawing.Size(144, 22);
          this.btnVerbrauchsartLoeschen.Text = "Verbrauchsart löschen";
          // 
          // VerbrauchsartenVerwaltung
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.splitContainer);
          this.Controls.Add(this.toolStripMain);
          this.Name = "VerbrauchsartenVerwaltung";
          this.Size = new System.Drawing.Size(550, 402);
          this.Load += new System.EventHandler(this.VerbrauchsartenVerwaltung_Load);
          this.toolStripMain.ResumeLayout(false);
          this.toolStripMain.PerformLayout();
          this.splitContainer.Panel1.ResumeLayout(false);
          this.splitContainer.ResumeLayout(false);
          this.ResumeLayout(false);
          this.PerformLayout();

        }
        #endregion


    }
}
