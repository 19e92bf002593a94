namespace EvriRo.Verwaltung
{
    partial class vQualifikationen
    {
      /// <summary>
      /// Erforderliche Designervariable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Verwendete Ressourcen bereinigen.
      /// </summary>
      /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Vom Komponenten-Designer generierter Code

      /// <summary>
      /// Erforderliche Methode für die Designerunterstützung.
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vQualifikationen));
         this.toolStripQualifikationen = new System.Windows.Forms.ToolStrip();
         this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbtnQualifikationenAnlegen = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbtnQualifikationBearbeiten = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbtnQualifikationLoeschen = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
         this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
         this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
         this.treeView = new ZenraVo.CTR.QualifikationenTree.QualifikationenTree();
         this.cmQualifikationen = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.toolStripQualifikationen.SuspendLayout();
         this.SuspendLayout();
         this.toolStripQualifikationen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.toolStripQualifikationen.ImageScalingSize = new System.Drawing.Size(20, 20);
         this.toolStripQualifikationen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator3,
            this.tsbtnQualifikationenAnlegen,
            this.toolStripSeparator1,
            this.tsbtnQualifikationBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnQualifikationLoeschen,
            this.toolStripSeparator4,
            this.tslblBenutzerSuchen,
            this.tstxtSuchen});
         this.toolStripQualifikationen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
         this.toolStripQualifikationen.Location = new System.Drawing.Point(0, 0);
         this.toolStripQualifikationen.Name = "toolStripQualifikationen";
         this.toolStripQualifikationen.Size = new System.Drawing.Size(917, 29);
         this.toolStripQualifikationen.TabIndex = 11;
         this.toolStripQualifikationen.Text = "toolStrip1";
         // 
         // toolStripButton1
         // 
         this.toolStripButton1.Image = global::EvriRo.Properties.Resources.add;
         this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.toolStripButton1.Name = "toolStripButton1";
         this.toolStripButton1.Size = new System.Drawing.Size(175, 26);
         this.toolStripButton1.Text = "Qualifikation anlegen";
         this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
         // 
         // toolStripSeparator3
         // 
         this.toolStripSeparator3.Name = "toolStripSeparator3";
         this.toolStripSeparator3.Size = new System.Drawing.Size(6, 29);
         // 
         // tsbtnQualifikationenAnlegen
         // 
         this.tsbtnQualifikationenAnlegen.Enabled = false;
         this.tsbtnQualifikationenAnlegen.Image = global::EvriRo.Properties.Resources.add;
         this.tsbtnQualifikationenAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbtnQualifikationenAnlegen.Name = "tsbtnQualifikationenAnlegen";
         this.tsbtnQualifikationenAnlegen.Size = new System.Drawing.Size(209, 26);
         this.tsbtnQualifikationenAnlegen.Text = "Unterqualifikation anlegen";
         this.tsbtnQualifikationenAnlegen.Click += new System.EventHandler(this.tsbtnQualifikationenAnlegen_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
         // 
         // tsbtnQualifikationBearbeiten
         // 
         this.tsbtnQualifikationBearbeiten.Enabled = false;
         this.tsbtnQualifikationBearbeiten.Image = global::EvriRo.Properties.Resources.edit;
         this.tsbtnQualifikationBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbtnQualifikationBearbeiten.Name = "tsbtnQualifikationBearbeiten";
         this.tsbtnQualifikationBearbeiten.Size = new System.Drawing.Size(194, 26);
         this.tsbtnQualifikationBearbeiten.Text = "Qualifikation bearbeiten";
         this.tsbtnQualifikationBearbeiten.Click += new System.EventHandler(this.tsbtnQualifikationBearbeiten_Click);
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
         // 
         // tsbtnQualifikationLoeschen
         // 
         this.tsbtnQualifikationLoeschen.Enabled = false;
         this.tsbtnQualifikationLoeschen.Image = global::EvriRo.Properties.Resources.delete;
         this.tsbtnQualifikationLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbtnQualifikationLoeschen.Name = "tsbtnQualifikationLoeschen";
         this.tsbtnQualifikationLoeschen.Size = new System.Drawing.Size(172, 26);
         this.tsbtnQualifikationLoeschen.Text = "Qualifikation löschen";
         this.tsbtnQualifikationLoeschen.Click += new System.EventHandler(this.tsbtnQualifikationLoeschen_Click);
         // 
         // toolStripSeparator4
         // 
         this.toolStripSeparator4.Name = "toolStripSeparator4";
         this.toolStripSeparator4.Size = new System.Drawing.Size(6, 29);
         // 
         // tslblBenutzerSuchen
         // 
         this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
         this.tslblBenutzerSuchen.Size = new System.Drawing.Size(59, 26);
         this.tslblBenutzerSuchen.Text = "Suchen:";
         // 
         // tstxtSuchen
         // 
         this.tstxtSuchen.AutoSize = false;
         this.tstxtSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.tstxtSuchen.Name = "tstxtSuchen";
         this.tstxtSuchen.Size = new System.Drawing.Size(200, 27);
         this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
         // 
         // treeView
         // 
         this.treeView.ColorSelection = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
         this.treeView.ContextMenuStrip = this.cmQualifikationen;
         this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.treeView.HideSelection = false;
         this.treeView.IgnoreRights = false;
         this.treeView.ImageIndex = 0;
         this.treeView.Location = new System.Drawing.Point(0, 29);
         this.treeView.Margin = new System.Windows.Forms.Padding(4);
         this.treeView.MultiSelect = false;
         this.treeView.Name = "treeView";
         this.treeView.Qualifikationen = null;
         this.treeView.SelectedImageIndex = 0;
         this.treeView.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("treeView.SelectedNodes")));
         this.treeView.ShowNodeToolTips = true;
         this.treeView.Size = new System.Drawing.Size(917, 414);
         this.treeView.TabIndex = 12;
         this.treeView.UserRights = null;
         this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
         this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
         // 
         // cmQualifikationen
         // 
         this.cmQualifikationen.ImageScalingSize = new System.Drawing.Size(20, 20);
         this.cmQualifikationen.Name = "contextMenuStrip1";
         this.cmQualifikationen.Size = new System.Drawing.Size(61, 4);
         this.cmQualifikationen.Opening += new System.ComponentModel.CancelEventHandler(this.cmQualifikationen_Opening);
         // 
         // vQualifikationen
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.treeView);
         this.Controls.Add(this.toolStripQualifikationen);
         this.Margin = new System.Windows.Forms.Padding(4);
         this.Name = "vQualifikationen";
         this.Size = new System.Drawing.Size(917, 443);
         this.Load += new System.EventHandler(this.vQualifikationen_Load);
         this.toolStripQualifikationen.ResumeLayout(false);
         this.toolStripQualifikationen.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.ToolStrip toolStripQualifikationen;
      private System.Windows.Forms.ToolStripButton tsbtnQualifikationenAnlegen;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripButton tsbtnQualifikationBearbeiten;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripButton tsbtnQualifikationLoeschen;
      private ZenraVo.CTR.QualifikationenTree.QualifikationenTree treeView;
      private System.Windows.Forms.ToolStripButton toolStripButton1;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      private System.Windows.Forms.ContextMenuStrip cmQualifikationen;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
      private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
      private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
    }
}
