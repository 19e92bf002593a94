namespace DalveDor.Verwaltung
{
    partial class vPSPElemente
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
            this.tsPSPElemente = new System.Windows.Forms.ToolStrip();
            this.tsbtnPSPElementAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnPSPElementBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnPSPElementLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.lvPSPElemente = new ZenraVo.CTR.ElnoNoListView();
            this.colBezeichnung = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colProzent = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colZiffer = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colCode = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tsPSPElemente.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsPSPElemente
            // 
            this.tsPSPElemente.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPSPElemente.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnPSPElementAnlegen,
            this.toolStripSeparator1,
            this.tsbtnPSPElementBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnPSPElementLoeschen,
            this.toolStripSeparator3,
            this.tslblSuchen,
            this.tstxtSuchen});
            this.tsPSPElemente.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsPSPElemente.Location = new System.Drawing.Point(0, 0);
            this.tsPSPElemente.Name = "tsPSPElemente";
            this.tsPSPElemente.Size = new System.Drawing.Size(819, 25);
            this.tsPSPElemente.TabIndex = 14;
            this.tsPSPElemente.Text = "toolStrip1";
            // 
            // tsbtnPSPElementAnlegen
            // 
            this.tsbtnPSPElementAnlegen.Image = global::DalveDor.Properties.Resources.add;
            this.tsbtnPSPElementAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPSPElementAnlegen.Name = "tsbtnPSPElementAnlegen";
            this.tsbtnPSPElementAnlegen.Size = new System.Drawing.Size(135, 22);
            this.tsbtnPSPElementAnlegen.Text = "PSPElement anlegen";
            this.tsbtnPSPElementAnlegen.Click += new System.EventHandler(this.tsbtnPSPElementAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnPSPElementBearbeiten
            // 
            this.tsbtnPSPElementBearbeiten.Enabled = false;
            this.tsbtnPSPElementBearbeiten.Image = global::DalveDor.Properties.Resources.edit;
            this.tsbtnPSPElementBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPSPElementBearbeiten.Name = "tsbtnPSPElementBearbeiten";
            this.tsbtnPSPElementBearbeiten.Size = new System.Drawing.Size(149, 22);
            this.tsbtnPSPElementBearbeiten.Text = "PSPElement bearbeiten";
            this.tsbtnPSPElementBearbeiten.Click += new System.EventHandler(this.tsbtnPSPElementBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnPSPElementLoeschen
            // 
            this.tsbtnPSPElementLoeschen.Enabled = false;
            this.tsbtnPSPElementLoeschen.Image = global::DalveDor.Properties.Resources.delete;
            this.tsbtnPSPElementLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPSPElementLoeschen.Name = "tsbtnPSPElementLoeschen";
            this.tsbtnPSPElementLoeschen.Size = new System.Drawing.Size(134, 22);
            this.tsbtnPSPElementLoeschen.Text = "PSPElement löschen";
            this.tsbtnPSPElementLoeschen.Click += new System.EventHandler(this.tsbtnPSPElementLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tslblSuchen
            // 
            this.tslblSuchen.Name = "tslblSuchen";
            this.tslblSuchen.Size = new System.Drawing.Size(49, 22);
            this.tslblSuchen.Text = "Suchen:";
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.AutoSize = false;
            this.tstxtSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstxtSuchen.Name = "tstxtSuchen";
            this.tstxtSuchen.Size = new System.Drawing.Size(200, 25);
            this.tstxtSuchen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tstxtSuchen_KeyPress);
            // 
            // lvPSPElemente
            // 
            this.lvPSPElemente.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBezeichnung,
            this.colProzent,
            this.colZiffer,
            this.colCode});
            this.lvPSPElemente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPSPElemente.FullRowSelect = true;
            this.lvPSPElemente.Location = new System.Drawing.Point(0, 25);
            this.lvPSPElemente.Name = "lvPSPElemente";
            this.lvPSPElemente.OwnerDraw = true;
            this.lvPSPElemente.Size = new System.Drawing.Size(819, 466);
            this.lvPSPElemente.TabIndex = 16;
            this.lvPSPElemente.UseCompatibleStateImageBehavior = false;
            this.lvPSPElemente.View = System.Windows.Forms.View.Details;
            this.lvPSPElemente.SelectedIndexChanged += new System.EventHandler(this.lvPSPElemente_SelectedIndexChanged);
            this.lvPSPElemente.DoubleClick += new System.EventHandler(this.lvPSPElemente_DoubleClick);
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Text = "Element";
            this.colBezeichnung.Width = 500;
            // 
            // colProzent
            // 
            this.colProzent.Text = "Text";
            this.colProzent.Width = 100;
            // 
            // colZiffer
            // 
            this.colZiffer.Text = "Nummer";
            this.colZiffer.Width = 100;
            // 
            // colCode
            // 
            this.colCode.Text = "Investiv";
            this.colCode.Width = 100;
            // 
            // vPSPElemente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvPSPElemente);
            this.Controls.Add(this.tsPSPElemente);
            this.Name = "vPSPElemente";
            this.Size = new System.Drawing.Size(819, 491);
            this.Load += new System.EventHandler(this.vPSPElemente_Load);
            this.tsPSPElemente.ResumeLayout(false);
            this.tsPSPElemente.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip tsPSPElemente;
        private System.Windows.Forms.ToolStripButton tsbtnPSPElementAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnPSPElementBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnPSPElementLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private ZenraVo.CTR.ElnoNoListView lvPSPElemente;
        private System.Windows.Forms.ColumnHeader colBezeichnung;
        private System.Windows.Forms.ColumnHeader colProzent;
        private System.Windows.Forms.ColumnHeader colZiffer;
        private System.Windows.Forms.ColumnHeader colCode;
    }
}
