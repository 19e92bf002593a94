namespace ZenraVo.Forms.Verwaltung2.Masken
{
    partial class MaskenVerwaltung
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

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaskenVerwaltung));
            this.toolStripMasken = new System.Windows.Forms.ToolStrip();
            this.tsbShowWizard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRegelVerwaltung = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_Stmt_erstellen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.inventarDetails = new ZenraVo.Forms.Details.Controls.InventarDetails();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.elnoNoDataGridView = new ZenraVo.CTR.ElnoNoDataGridView();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.dgMasken = new System.Windows.Forms.DataGridView();
            this.toolStripMasken.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elnoNoDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMasken)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripMasken
            // 
            this.toolStripMasken.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMasken.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbShowWizard,
            this.toolStripSeparator1,
            this.tsbtnRegelVerwaltung,
            this.toolStripSeparator2,
            this.tsbtn_Stmt_erstellen,
            this.toolStripButton1});
            resources.ApplyResources(this.toolStripMasken, "toolStripMasken");
            this.toolStripMasken.Name = "toolStripMasken";
            // 
            // tsbShowWizard
            // 
            this.tsbShowWizard.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbShowWizard, "tsbShowWizard");
            this.tsbShowWizard.Name = "tsbShowWizard";
            this.tsbShowWizard.Click += new System.EventHandler(this.tsbShowWizard_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnRegelVerwaltung
            // 
            this.tsbtnRegelVerwaltung.Image = global::ZenraVo.Properties.Resources.edit;
            resources.ApplyResources(this.tsbtnRegelVerwaltung, "tsbtnRegelVerwaltung");
            this.tsbtnRegelVerwaltung.Name = "tsbtnRegelVerwaltung";
            this.tsbtnRegelVerwaltung.Click += new System.EventHandler(this.tsbtnRegelVerwaltung_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtn_Stmt_erstellen
            // 
            this.tsbtn_Stmt_erstellen.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtn_Stmt_erstellen, "tsbtn_Stmt_erstellen");
            this.tsbtn_Stmt_erstellen.Name = "tsbtn_Stmt_erstellen";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::ZenraVo.Properties.Resources.edit;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel1.Controls.Add(this.inventarDetails);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.elnoNoDataGridView);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // inventarDetails
            // 
            resources.ApplyResources(this.inventarDetails, "inventarDetails");
            this.inventarDetails.BackColor = System.Drawing.SystemColors.Window;
            this.inventarDetails.Name = "inventarDetails";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // elnoNoDataGridView
            // 
            this.elnoNoDataGridView.AllowUserToAddRows = false;
            this.elnoNoDataGridView.AllowUserToDeleteRows = false;
            this.elnoNoDataGridView.AllowUserToResizeRows = false;
            this.elnoNoDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.elnoNoDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.elnoNoDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.elnoNoDataGridView, "elnoNoDataGridView");
            this.elnoNoDataGridView.Name = "elnoNoDataGridView";
            this.elnoNoDataGridView.RowHeadersVisible = false;
            this.elnoNoDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.elnoNoDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // splitter2
            // 
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // dgMasken
            // 
            this.dgMasken.AllowUserToAddRows = false;
            this.dgMasken.AllowUserToDeleteRows = false;
            this.dgMasken.AllowUserToResizeRows = false;
            this.dgMasken.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMasken.BackgroundColor = System.Drawing.Color.White;
            this.dgMasken.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgMasken, "dgMasken");
            this.dgMasken.Name = "dgMasken";
            this.dgMasken.RowHeadersVisible = false;
            this.dgMasken.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMasken.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMasken_CellClick);
            this.dgMasken.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMasken_CellContentClick_1);
            this.dgMasken.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMasken_CellValueChanged);
            // 
            // MaskenVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgMasken);
            this.Controls.Add(this.toolStripMasken);
            this.Name = "MaskenVerwaltung";
            this.Load += new System.EventHandler(this.MaskenVerwaltung_Load);
            this.toolStripMasken.ResumeLayout(false);
            this.toolStripMasken.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.elnoNoDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMasken)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripMasken;
        private System.Windows.Forms.ToolStripButton tsbShowWizard;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripButton tsbtnRegelVerwaltung;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton tsbtn_Stmt_erstellen;
        private System.Windows.Forms.Splitter splitter2;
        private ZenraVo.CTR.ElnoNoDataGridView elnoNoDataGridView;
        private System.Windows.Forms.DataGridView dgMasken;
        private ZenraVo.Forms.Details.Controls.InventarDetails inventarDetails;
    }
}
