namespace ElvaRia.Verwaltung
{
    partial class vWacheModulpositionen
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

        private void InitializeComponent()
        {
            this.toolStripModulPositionen = new System.Windows.Forms.ToolStrip();
            this.tsbtnModulpositionAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnModulpositionBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnModulpositionLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.elnoNoListView1 = new ZenraVo.CTR.ElnoNoListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colPflichtfeld = new System.Windows.Forms.ColumnHeader();
            this.colQualifikationen = new System.Windows.Forms.ColumnHeader();
            this.colLehrgaenge = new System.Windows.Forms.ColumnHeader();
            this.toolStripModulPositionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripModulPositionen
            // 
            this.toolStripModulPositionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripModulPositionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnModulpositionAnlegen,
            this.toolStripSeparator1,
            this.tsbtnModulpositionBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnModulpositionLoeschen,
            this.toolStripSeparator3,
            this.tslblBenutzerSuchen,
            this.tstxtSuchen});
            this.toolStripModulPositionen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripModulPositionen.Location = new System.Drawing.Point(0, 0);
            this.toolStripModulPositionen.Name = "toolStripModulPositionen";
            this.toolStripModulPositionen.Size = new System.Drawing.Size(761, 25);
            this.toolStripModulPositionen.TabIndex = 11;
            this.toolStripModulPositionen.Text = "toolStrip1";
            // 
            // tsbtnModulpositionAnlegen
            // 
            this.tsbtnModulpositionAnlegen.Image = global::ElvaRia.Properties.Resources.@add;
            this.tsbtnModulpositionAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnModulpositionAnlegen.Name = "tsbtnModulpositionAnlegen";
            this.tsbtnModulpositionAnlegen.Size = new System.Drawing.Size(150, 22);
            this.tsbtnModulpositionAnlegen.Text = "Modulposition anlegen";
            this.tsbtnModulpositionAnlegen.Click += new System.EventHandler(this.tsbtnModulpositionAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnModulpositionBearbeiten
            // 
            this.tsbtnModulpositionBearbeiten.Enabled = false;
            this.tsbtnModulpositionBearbeiten.Image = global::ElvaRia.Properties.Resources.edit;
            this.tsbtnModulpositionBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnModulpositionBearbeiten.Name = "tsbtnModulpositionBearbeiten";
            this.tsbtnModulpositionBearbeiten.Size = new System.Drawing.Size(164, 22);
            this.tsbtnModulpositionBearbeiten.Text = "Modulposition bearbeiten";
            this.tsbtnModulpositionBearbeiten.Click += new System.EventHandler(this.tsbtnModulpositionBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnModulpositionLoeschen
            // 
            this.tsbtnModulpositionLoeschen.Enabled = false;
            this.tsbtnModulpositionLoeschen.Image = global::ElvaRia.Properties.Resources.delete;
            this.tsbtnModulpositionLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnModulpositionLoeschen.Name = "tsbtnModulpositionLoeschen";
            this.tsbtnModulpositionLoeschen.Size = new System.Drawing.Size(149, 22);
            this.tsbtnModulpositionLoeschen.Text = "Modulposition löschen";
            this.tsbtnModulpositionLoeschen.Click += new System.EventHandler(this.tsbtnModulpositionLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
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
            this.tstxtSuchen.Size = new System.Drawing.Size(200, 25);
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // elnoNoListView1
            // 
            this.elnoNoListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elnoNoListView1.FullRowSelect = true;
            this.elnoNoListView1.Location = new System.Drawing.Point(0, 25);
            this.elnoNoListView1.MultiSelect = false;
            this.elnoNoListView1.Name = "listView1";
            this.elnoNoListView1.OwnerDraw = true;
            this.elnoNoListView1.Size = new System.Drawing.Size(761, 353);
            this.elnoNoListView1.TabIndex = 12;
            this.elnoNoListView1.UseCompatibleStateImageBehavior = false;
            this.elnoNoListView1.View = System.Windows.Forms.View.Details;
            this.elnoNoListView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 160;
            // 
            // colPflichtfeld
            // 
            this.colPflichtfeld.Text = "Pflichtfeld";
            // 
            // colQualifikationen
            // 
            this.colQualifikationen.Text = "Qualifikationen";
            this.colQualifikationen.Width = 250;
            // 
            // colLehrgaenge
            // 
            this.colLehrgaenge.Text = "Lehrgänge";
            this.colLehrgaenge.Width = 250;
            // 
            // vWacheModulpositionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elnoNoListView1);
            this.Controls.Add(this.toolStripModulPositionen);
            this.Name = "vWacheModulpositionen";
            this.Size = new System.Drawing.Size(761, 378);
            this.Load += new System.EventHandler(this.vWacheModulpositionen_Load);
            this.toolStripModulPositionen.ResumeLayout(false);
            this.toolStripModulPositionen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStripModulPositionen;
        private System.Windows.Forms.ToolStripButton tsbtnModulpositionAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnModulpositionBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnModulpositionLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private ZenraVo.CTR.ElnoNoListView elnoNoListView1;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colPflichtfeld;
        private System.Windows.Forms.ColumnHeader colQualifikationen;
        private System.Windows.Forms.ColumnHeader colLehrgaenge;
    }
}
