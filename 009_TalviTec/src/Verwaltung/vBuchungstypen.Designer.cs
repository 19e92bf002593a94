namespace TalviTec.Verwaltung
{
    partial class vBuchungstypen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            DisposeEventHandler();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.toolStripBuchungstyp = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeueBuchungstyp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnBuchungstypAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnBuchungstypLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblKontaktfeldSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.lvBuchungstypen = new ZenraVo.CTR.ElnoNoListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.toolStripBuchungstyp.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripBuchungstyp
            // 
            this.toolStripBuchungstyp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBuchungstyp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueBuchungstyp,
            this.toolStripSeparator1,
            this.tsbtnBuchungstypAendern,
            this.toolStripSeparator2,
            this.tsbtnBuchungstypLoeschen,
            this.toolStripSeparator3,
            this.tslblKontaktfeldSuchen,
            this.tstxtSuchen});
            this.toolStripBuchungstyp.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripBuchungstyp.Location = new System.Drawing.Point(0, 0);
            this.toolStripBuchungstyp.Name = "toolStripBuchungstyp";
            this.toolStripBuchungstyp.Size = new System.Drawing.Size(867, 25);
            this.toolStripBuchungstyp.TabIndex = 8;
            this.toolStripBuchungstyp.Text = "toolStrip1";
            // 
            // tsbtnNeueBuchungstyp
            // 
            this.tsbtnNeueBuchungstyp.Image = global::TalviTec.Properties.Resources.add;
            this.tsbtnNeueBuchungstyp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeueBuchungstyp.Name = "tsbtnNeueBuchungstyp";
            this.tsbtnNeueBuchungstyp.Size = new System.Drawing.Size(139, 22);
            this.tsbtnNeueBuchungstyp.Text = "Buchungsart anlegen";
            this.tsbtnNeueBuchungstyp.Click += new System.EventHandler(this.tsbtnBuchungstypNeu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnBuchungstypAendern
            // 
            this.tsbtnBuchungstypAendern.Enabled = false;
            this.tsbtnBuchungstypAendern.Image = global::TalviTec.Properties.Resources.edit;
            this.tsbtnBuchungstypAendern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBuchungstypAendern.Name = "tsbtnBuchungstypAendern";
            this.tsbtnBuchungstypAendern.Size = new System.Drawing.Size(153, 22);
            this.tsbtnBuchungstypAendern.Text = "Buchungsart bearbeiten";
            this.tsbtnBuchungstypAendern.Click += new System.EventHandler(this.tsbtnBuchungstypAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnBuchungstypLoeschen
            // 
            this.tsbtnBuchungstypLoeschen.Enabled = false;
            this.tsbtnBuchungstypLoeschen.Image = global::TalviTec.Properties.Resources.delete;
            this.tsbtnBuchungstypLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBuchungstypLoeschen.Name = "tsbtnBuchungstypLoeschen";
            this.tsbtnBuchungstypLoeschen.Size = new System.Drawing.Size(138, 22);
            this.tsbtnBuchungstypLoeschen.Text = "Buchungsart löschen";
            this.tsbtnBuchungstypLoeschen.Click += new System.EventHandler(this.tsbtnBuchungstypLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tslblKontaktfeldSuchen
            // 
            this.tslblKontaktfeldSuchen.Name = "tslblKontaktfeldSuchen";
            this.tslblKontaktfeldSuchen.Size = new System.Drawing.Size(49, 22);
            this.tslblKontaktfeldSuchen.Text = "Suchen:";
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.AutoSize = false;
            this.tstxtSuchen.Name = "tstxtSuchen";
            this.tstxtSuchen.Size = new System.Drawing.Size(200, 25);
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // lvBuchungstypen
            // 
            this.lvBuchungstypen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvBuchungstypen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBuchungstypen.FullRowSelect = true;
            this.lvBuchungstypen.Location = new System.Drawing.Point(0, 25);
            this.lvBuchungstypen.Name = "lvBuchungstypen";
            this.lvBuchungstypen.OwnerDraw = true;
            this.lvBuchungstypen.Size = new System.Drawing.Size(867, 526);
            this.lvBuchungstypen.TabIndex = 9;
            this.lvBuchungstypen.UseCompatibleStateImageBehavior = false;
            this.lvBuchungstypen.View = System.Windows.Forms.View.Details;
            this.lvBuchungstypen.SelectedIndexChanged += new System.EventHandler(this.lvBuchungstypen_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 172;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Fremdinstandsetzung";
            this.columnHeader2.Width = 114;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Standardbuchungsart";
            this.columnHeader3.Width = 116;
            // 
            // vBuchungstypen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvBuchungstypen);
            this.Controls.Add(this.toolStripBuchungstyp);
            this.Name = "vBuchungstypen";
            this.Size = new System.Drawing.Size(867, 551);
            this.Load += new System.EventHandler(this.Buchungstypen_Verwaltung_Load);
            this.toolStripBuchungstyp.ResumeLayout(false);
            this.toolStripBuchungstyp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ToolStrip toolStripBuchungstyp;
        private System.Windows.Forms.ToolStripButton tsbtnNeueBuchungstyp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnBuchungstypAendern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnBuchungstypLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblKontaktfeldSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private ZenraVo.CTR.ElnoNoListView lvBuchungstypen;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
