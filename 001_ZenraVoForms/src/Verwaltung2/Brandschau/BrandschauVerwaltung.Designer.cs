namespace ZenraVo.Forms.Verwaltung2.Brandschau
{
    partial class BrandschauVerwaltung
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrandschauVerwaltung));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvHeader = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lvTexte = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.toolStripHeader = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuerHeader = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnHeaderAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnHeaderLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStripHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lvHeader);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvTexte);
            // 
            // lvHeader
            // 
            this.lvHeader.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            resources.ApplyResources(this.lvHeader, "lvHeader");
            this.lvHeader.HideSelection = false;
            this.lvHeader.Name = "lvHeader";
            this.lvHeader.UseCompatibleStateImageBehavior = false;
            this.lvHeader.View = System.Windows.Forms.View.Details;
            this.lvHeader.SelectedIndexChanged += new System.EventHandler(this.lvHeader_SelectedIndexChanged);
            this.lvHeader.Enter += new System.EventHandler(this.lvHeader_Enter);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // lvTexte
            // 
            this.lvTexte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            resources.ApplyResources(this.lvTexte, "lvTexte");
            this.lvTexte.HideSelection = false;
            this.lvTexte.Name = "lvTexte";
            this.lvTexte.TileSize = new System.Drawing.Size(168, 40);
            this.lvTexte.UseCompatibleStateImageBehavior = false;
            this.lvTexte.View = System.Windows.Forms.View.Details;
            this.lvTexte.SelectedIndexChanged += new System.EventHandler(this.lvTexte_SelectedIndexChanged);
            this.lvTexte.Enter += new System.EventHandler(this.lvTexte_Enter);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // toolStripHeader
            // 
            this.toolStripHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuerHeader,
            this.toolStripSeparator1,
            this.tsbtnHeaderAendern,
            this.toolStripSeparator2,
            this.tsbtnHeaderLoeschen,
            this.toolStripSeparator3,
            this.tslblBenutzerSuchen,
            this.tstxtSuchen});
            resources.ApplyResources(this.toolStripHeader, "toolStripHeader");
            this.toolStripHeader.Name = "toolStripHeader";
            // 
            // tsbtnNeuerHeader
            // 
            this.tsbtnNeuerHeader.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeuerHeader, "tsbtnNeuerHeader");
            this.tsbtnNeuerHeader.Name = "tsbtnNeuerHeader";
            this.tsbtnNeuerHeader.Click += new System.EventHandler(this.tsbtnNeuerHeader_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnHeaderAendern
            // 
            resources.ApplyResources(this.tsbtnHeaderAendern, "tsbtnHeaderAendern");
            this.tsbtnHeaderAendern.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsbtnHeaderAendern.Name = "tsbtnHeaderAendern";
            this.tsbtnHeaderAendern.Click += new System.EventHandler(this.tsbtnHeaderAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnHeaderLoeschen
            // 
            resources.ApplyResources(this.tsbtnHeaderLoeschen, "tsbtnHeaderLoeschen");
            this.tsbtnHeaderLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnHeaderLoeschen.Name = "tsbtnHeaderLoeschen";
            this.tsbtnHeaderLoeschen.Click += new System.EventHandler(this.tsbtnHeaderLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tslblBenutzerSuchen
            // 
            this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
            resources.ApplyResources(this.tslblBenutzerSuchen, "tslblBenutzerSuchen");
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.Name = "tstxtSuchen";
            resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchenHeader_TextChanged);
            // 
            // BrandschauVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripHeader);
            this.Name = "BrandschauVerwaltung";
            this.SizeChanged += new System.EventHandler(this.BrandschauVerwaltung_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.toolStripHeader.ResumeLayout(false);
            this.toolStripHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView lvHeader;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView lvTexte;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolStrip toolStripHeader;
        private System.Windows.Forms.ToolStripButton tsbtnNeuerHeader;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnHeaderAendern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnHeaderLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
    }
}
