namespace ElvaRia.Verwaltung
{
    partial class vWacheModule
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
            this.toolStripModule = new System.Windows.Forms.ToolStrip();
            this.tsbtnModulAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnModulBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnModulLoeschen = new System.Windows.Forms.ToolStripButton();
            this.elnoNoListView1 = new ZenraVo.CTR.ElnoNoListView();
            this.toolStripModule.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripModule
            // 
            this.toolStripModule.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripModule.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnModulAnlegen,
            this.toolStripSeparator1,
            this.tsbtnModulBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnModulLoeschen});
            this.toolStripModule.Location = new System.Drawing.Point(0, 0);
            this.toolStripModule.Name = "toolStripModule";
            this.toolStripModule.Size = new System.Drawing.Size(761, 25);
            this.toolStripModule.TabIndex = 10;
            // 
            // tsbtnModulAnlegen
            // 
            this.tsbtnModulAnlegen.Image = global::ElvaRia.Properties.Resources.@add;
            this.tsbtnModulAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnModulAnlegen.Name = "tsbtnModulAnlegen";
            this.tsbtnModulAnlegen.Size = new System.Drawing.Size(105, 22);
            this.tsbtnModulAnlegen.Text = "Modul anlegen";
            this.tsbtnModulAnlegen.Click += new System.EventHandler(this.tsbtnModulAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnModulBearbeiten
            // 
            this.tsbtnModulBearbeiten.Enabled = false;
            this.tsbtnModulBearbeiten.Image = global::ElvaRia.Properties.Resources.edit;
            this.tsbtnModulBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnModulBearbeiten.Name = "tsbtnModulBearbeiten";
            this.tsbtnModulBearbeiten.Size = new System.Drawing.Size(119, 22);
            this.tsbtnModulBearbeiten.Text = "Modul bearbeiten";
            this.tsbtnModulBearbeiten.Click += new System.EventHandler(this.tsbtnModulBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnModulLoeschen
            // 
            this.tsbtnModulLoeschen.Enabled = false;
            this.tsbtnModulLoeschen.Image = global::ElvaRia.Properties.Resources.delete;
            this.tsbtnModulLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnModulLoeschen.Name = "tsbtnModulLoeschen";
            this.tsbtnModulLoeschen.Size = new System.Drawing.Size(104, 22);
            this.tsbtnModulLoeschen.Text = "Modul löschen";
            this.tsbtnModulLoeschen.Click += new System.EventHandler(this.tsbtnModulLoeschen_Click);
            // 
            // elnoNoListView1
            // 
            this.elnoNoListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elnoNoListView1.FullRowSelect = true;
            this.elnoNoListView1.Location = new System.Drawing.Point(0, 25);
            this.elnoNoListView1.MultiSelect = false;
            this.elnoNoListView1.Name = "elnoNoListView1";
            this.elnoNoListView1.OwnerDraw = true;
            this.elnoNoListView1.Size = new System.Drawing.Size(761, 353);
            this.elnoNoListView1.TabIndex = 11;
            this.elnoNoListView1.UseCompatibleStateImageBehavior = false;
            this.elnoNoListView1.View = System.Windows.Forms.View.Details;
            this.elnoNoListView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // vWacheModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elnoNoListView1);
            this.Controls.Add(this.toolStripModule);
            this.Name = "vWacheModule";
            this.Size = new System.Drawing.Size(761, 378);
            this.Load += new System.EventHandler(this.vWacheModule_Load);
            this.toolStripModule.ResumeLayout(false);
            this.toolStripModule.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStripModule;
        private System.Windows.Forms.ToolStripButton tsbtnModulAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnModulBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnModulLoeschen;
        private ZenraVo.CTR.ElnoNoListView elnoNoListView1;
    }
}
