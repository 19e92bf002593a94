namespace EvriRo.Verwaltung
{
    partial class vLehrgaenge
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vLehrgaenge));
            this.toolStripLehrgang = new System.Windows.Forms.ToolStrip();
            this.tsbtnLehrgangAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnUnterlehrgangAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnLehrgangBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnLehrgangLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.treeView = new ZenraVo.CTR.LehrgaengeTree.LehrgaengeTree();
            this.cmLehrgang = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripLehrgang.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripLehrgang
            // 
            this.toolStripLehrgang.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLehrgang.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnLehrgangAnlegen,
            this.toolStripSeparator3,
            this.tsbtnUnterlehrgangAnlegen,
            this.toolStripSeparator1,
            this.tsbtnLehrgangBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnLehrgangLoeschen,
            this.toolStripSeparator4,
            this.tslblBenutzerSuchen,
            this.tstxtSuchen});
            this.toolStripLehrgang.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripLehrgang.Location = new System.Drawing.Point(0, 0);
            this.toolStripLehrgang.Name = "toolStripLehrgang";
            this.toolStripLehrgang.Size = new System.Drawing.Size(688, 25);
            this.toolStripLehrgang.TabIndex = 11;
            this.toolStripLehrgang.Text = "toolStrip1";
            // 
            // tsbtnLehrgangAnlegen
            // 
            this.tsbtnLehrgangAnlegen.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtnLehrgangAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLehrgangAnlegen.Name = "tsbtnLehrgangAnlegen";
            this.tsbtnLehrgangAnlegen.Size = new System.Drawing.Size(122, 22);
            this.tsbtnLehrgangAnlegen.Text = "Lehrgang anlegen";
            this.tsbtnLehrgangAnlegen.Click += new System.EventHandler(this.tsbtnLehrgangAnlegen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnUnterlehrgangAnlegen
            // 
            this.tsbtnUnterlehrgangAnlegen.Enabled = false;
            this.tsbtnUnterlehrgangAnlegen.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtnUnterlehrgangAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnUnterlehrgangAnlegen.Name = "tsbtnUnterlehrgangAnlegen";
            this.tsbtnUnterlehrgangAnlegen.Size = new System.Drawing.Size(148, 22);
            this.tsbtnUnterlehrgangAnlegen.Text = "Unterlehrgang anlegen";
            this.tsbtnUnterlehrgangAnlegen.Click += new System.EventHandler(this.tsbtnUnterlehrgangAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnLehrgangBearbeiten
            // 
            this.tsbtnLehrgangBearbeiten.Enabled = false;
            this.tsbtnLehrgangBearbeiten.Image = global::EvriRo.Properties.Resources.edit;
            this.tsbtnLehrgangBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLehrgangBearbeiten.Name = "tsbtnLehrgangBearbeiten";
            this.tsbtnLehrgangBearbeiten.Size = new System.Drawing.Size(136, 22);
            this.tsbtnLehrgangBearbeiten.Text = "Lehrgang bearbeiten";
            this.tsbtnLehrgangBearbeiten.Click += new System.EventHandler(this.tsbtnLehrgangBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnLehrgangLoeschen
            // 
            this.tsbtnLehrgangLoeschen.Enabled = false;
            this.tsbtnLehrgangLoeschen.Image = global::EvriRo.Properties.Resources.delete;
            this.tsbtnLehrgangLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLehrgangLoeschen.Name = "tsbtnLehrgangLoeschen";
            this.tsbtnLehrgangLoeschen.Size = new System.Drawing.Size(121, 22);
            this.tsbtnLehrgangLoeschen.Text = "Lehrgang löschen";
            this.tsbtnLehrgangLoeschen.Click += new System.EventHandler(this.tsbtnLehrgangLoeschen_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tslblBenutzerSuchen
            // 
            this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
            this.tslblBenutzerSuchen.Size = new System.Drawing.Size(49, 22);
            this.tslblBenutzerSuchen.Text = "Suchen:";
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.AutoSize = false;
            this.tstxtSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstxtSuchen.Name = "tstxtSuchen";
            this.tstxtSuchen.Size = new System.Drawing.Size(200, 23);
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // treeView
            // 
            this.treeView.ColorSelection = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.treeView.ContextMenuStrip = this.cmLehrgang;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.IgnoreRights = false;
            this.treeView.ImageIndex = 0;
            this.treeView.Lehrgaenge = null;
            this.treeView.Location = new System.Drawing.Point(0, 25);
            this.treeView.MultiSelect = false;
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageIndex = 0;
            this.treeView.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("treeView.SelectedNodes")));
            this.treeView.ShowNodeToolTips = true;
            this.treeView.Size = new System.Drawing.Size(688, 335);
            this.treeView.TabIndex = 12;
            this.treeView.UserRights = null;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            // 
            // cmLehrgang
            // 
            this.cmLehrgang.Name = "contextMenuStrip1";
            this.cmLehrgang.Size = new System.Drawing.Size(61, 4);
            this.cmLehrgang.Opening += new System.ComponentModel.CancelEventHandler(this.cmLehrgaenge_Opening);
            // 
            // vLehrgaenge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.toolStripLehrgang);
            this.Name = "vLehrgaenge";
            this.Size = new System.Drawing.Size(688, 360);
            this.Load += new System.EventHandler(this.vLehrgaenge_Load);
            this.toolStripLehrgang.ResumeLayout(false);
            this.toolStripLehrgang.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
