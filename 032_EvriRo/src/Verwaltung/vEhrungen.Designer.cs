namespace EvriRo.Verwaltung
{
    partial class vEhrungen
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuEhrung = new System.Windows.Forms.ToolStripButton();
            this.tsbtnNeuUnterEhrung = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBearbeitenEhrung = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLoeschenEhrung = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tscbAktiv = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.tvEhrungen = new System.Windows.Forms.TreeView();
            this.cmEhrungen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmbtnBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbtnLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbtnDeaktivieren = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.cmEhrungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuEhrung,
            this.tsbtnNeuUnterEhrung,
            this.tsbtnBearbeitenEhrung,
            this.tsbtnLoeschenEhrung,
            this.toolStripSeparator1,
            this.tscbAktiv});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(683, 25);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnNeuEhrung
            // 
            this.tsbtnNeuEhrung.Image = global::EvriRo.Properties.Resources.@add;
            this.tsbtnNeuEhrung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuEhrung.Name = "tsbtnNeuEhrung";
            this.tsbtnNeuEhrung.Size = new System.Drawing.Size(143, 22);
            this.tsbtnNeuEhrung.Text = "Hauptehrung anlegen";
            this.tsbtnNeuEhrung.Click += new System.EventHandler(this.tsbtnNeuEhrung_Click);
            // 
            // tsbtnNeuUnterEhrung
            // 
            this.tsbtnNeuUnterEhrung.Enabled = false;
            this.tsbtnNeuUnterEhrung.Image = global::EvriRo.Properties.Resources.@add;
            this.tsbtnNeuUnterEhrung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuUnterEhrung.Name = "tsbtnNeuUnterEhrung";
            this.tsbtnNeuUnterEhrung.Size = new System.Drawing.Size(139, 22);
            this.tsbtnNeuUnterEhrung.Text = "Unterehrung anlegen";
            this.tsbtnNeuUnterEhrung.Click += new System.EventHandler(this.tsbtnNeuUnterEhrung_Click);
            // 
            // tsbtnBearbeitenEhrung
            // 
            this.tsbtnBearbeitenEhrung.Enabled = false;
            this.tsbtnBearbeitenEhrung.Image = global::EvriRo.Properties.Resources.edit;
            this.tsbtnBearbeitenEhrung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBearbeitenEhrung.Name = "tsbtnBearbeitenEhrung";
            this.tsbtnBearbeitenEhrung.Size = new System.Drawing.Size(83, 22);
            this.tsbtnBearbeitenEhrung.Text = "Bearbeiten";
            this.tsbtnBearbeitenEhrung.Click += new System.EventHandler(this.tsbtnBearbeitenEhrung_Click);
            // 
            // tsbtnLoeschenEhrung
            // 
            this.tsbtnLoeschenEhrung.Enabled = false;
            this.tsbtnLoeschenEhrung.Image = global::EvriRo.Properties.Resources.delete;
            this.tsbtnLoeschenEhrung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLoeschenEhrung.Name = "tsbtnLoeschenEhrung";
            this.tsbtnLoeschenEhrung.Size = new System.Drawing.Size(71, 22);
            this.tsbtnLoeschenEhrung.Text = "Löschen";
            this.tsbtnLoeschenEhrung.Click += new System.EventHandler(this.tsbtnLoeschenEhrung_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tscbAktiv
            // 
            ((System.Windows.Forms.ToolStripItem)this.tscbAktiv).BackColor = System.Drawing.Color.Transparent;
            this.tscbAktiv.Checked = true;
            ((System.Windows.Forms.ToolStripItem)this.tscbAktiv).Name = "tscbAktiv";
            ((System.Windows.Forms.ToolStripItem)this.tscbAktiv).Size = new System.Drawing.Size(132, 22);
            this.tscbAktiv.Text = "Nur Aktive anzeigen";
            this.tscbAktiv.OnCheckedChanged += new System.EventHandler(this.tscbAktiv_OnCheckedChanged);
            // 
            // tvEhrungen
            // 
            this.tvEhrungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvEhrungen.Location = new System.Drawing.Point(0, 25);
            this.tvEhrungen.Name = "tvEhrungen";
            this.tvEhrungen.Size = new System.Drawing.Size(683, 323);
            this.tvEhrungen.TabIndex = 21;
            this.tvEhrungen.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvEhrungen_AfterSelect);
            this.tvEhrungen.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvEhrungen_NodeMouseClick);
            // 
            // cmEhrungen
            // 
            this.cmEhrungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbtnBearbeiten,
            this.cmbtnLoeschen,
            this.cmbtnDeaktivieren});
            this.cmEhrungen.Name = "contextMenuStrip1";
            this.cmEhrungen.Size = new System.Drawing.Size(140, 70);
            this.cmEhrungen.Opening += new System.ComponentModel.CancelEventHandler(this.cmEhrungen_Opening);
            // 
            // cmbtnBearbeiten
            // 
            this.cmbtnBearbeiten.Name = "cmbtnBearbeiten";
            this.cmbtnBearbeiten.Size = new System.Drawing.Size(139, 22);
            this.cmbtnBearbeiten.Text = "Bearbeiten";
            this.cmbtnBearbeiten.Click += new System.EventHandler(this.tsbtnBearbeitenEhrung_Click);
            // 
            // cmbtnLoeschen
            // 
            this.cmbtnLoeschen.Name = "cmbtnLoeschen";
            this.cmbtnLoeschen.Size = new System.Drawing.Size(139, 22);
            this.cmbtnLoeschen.Text = "Löschen";
            this.cmbtnLoeschen.Click += new System.EventHandler(this.tsbtnLoeschenEhrung_Click);
            // 
            // cmbtnDeaktivieren
            // 
            this.cmbtnDeaktivieren.Name = "cmbtnDeaktivieren";
            this.cmbtnDeaktivieren.Size = new System.Drawing.Size(139, 22);
            this.cmbtnDeaktivieren.Text = "Deaktivieren";
            this.cmbtnDeaktivieren.Click += new System.EventHandler(this.cmbtnDeaktivieren_Click);
            // 
            // vEhrungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvEhrungen);
            this.Controls.Add(this.toolStrip1);
            this.Name = "vEhrungen";
            this.Size = new System.Drawing.Size(683, 348);
            this.Load += new System.EventHandler(this.vEhrungen_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmEhrungen.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnNeuEhrung;
        private System.Windows.Forms.ToolStripButton tsbtnBearbeitenEhrung;
        private System.Windows.Forms.ToolStripButton tsbtnLoeschenEhrung;
        private System.Windows.Forms.TreeView tvEhrungen;
        private System.Windows.Forms.ToolStripButton tsbtnNeuUnterEhrung;
        private ZenraVo.CTR.HudToolStrip_Checkbox tscbAktiv;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip cmEhrungen;
        private System.Windows.Forms.ToolStripMenuItem cmbtnBearbeiten;
        private System.Windows.Forms.ToolStripMenuItem cmbtnLoeschen;
        private System.Windows.Forms.ToolStripMenuItem cmbtnDeaktivieren;
    }
}
