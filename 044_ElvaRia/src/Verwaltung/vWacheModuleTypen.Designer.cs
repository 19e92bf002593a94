namespace ElvaRia.Verwaltung
{
    partial class vWacheModuleTypen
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
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colMitPositionen = new System.Windows.Forms.ColumnHeader();
            this.colFelder = new System.Windows.Forms.ColumnHeader();
            this.tsbtnModultypAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnModultypBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnModultypLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.toolStripModultyp = new System.Windows.Forms.ToolStrip();
            this.tsbtnUp = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDown = new System.Windows.Forms.ToolStripButton();
            this.huDListView1 = new ZenraVo.CTR.ElnoNoListView();
            this.toolStripModultyp.SuspendLayout();
            this.SuspendLayout();
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 120;
            // 
            // colMitPositionen
            // 
            this.colMitPositionen.Text = "Mit Positionen";
            this.colMitPositionen.Width = 120;
            // 
            // colFelder
            // 
            this.colFelder.Text = "Felder";
            this.colFelder.Width = 100;
            // 
            // tsbtnModultypAnlegen
            // 
            this.tsbtnModultypAnlegen.Image = global::ElvaRia.Properties.Resources.add;
            this.tsbtnModultypAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnModultypAnlegen.Name = "tsbtnModultypAnlegen";
            this.tsbtnModultypAnlegen.Size = new System.Drawing.Size(124, 22);
            this.tsbtnModultypAnlegen.Text = "Modultyp anlegen";
            this.tsbtnModultypAnlegen.Click += new System.EventHandler(this.tsbtnModultypAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnModultypBearbeiten
            // 
            this.tsbtnModultypBearbeiten.Enabled = false;
            this.tsbtnModultypBearbeiten.Image = global::ElvaRia.Properties.Resources.edit;
            this.tsbtnModultypBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnModultypBearbeiten.Name = "tsbtnModultypBearbeiten";
            this.tsbtnModultypBearbeiten.Size = new System.Drawing.Size(138, 22);
            this.tsbtnModultypBearbeiten.Text = "Modultyp bearbeiten";
            this.tsbtnModultypBearbeiten.Click += new System.EventHandler(this.tsbtnModultypBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnModultypLoeschen
            // 
            this.tsbtnModultypLoeschen.Enabled = false;
            this.tsbtnModultypLoeschen.Image = global::ElvaRia.Properties.Resources.delete;
            this.tsbtnModultypLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnModultypLoeschen.Name = "tsbtnModultypLoeschen";
            this.tsbtnModultypLoeschen.Size = new System.Drawing.Size(123, 22);
            this.tsbtnModultypLoeschen.Text = "Modultyp löschen";
            this.tsbtnModultypLoeschen.Click += new System.EventHandler(this.tsbtnModultypLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            //
            // tslblBenutzerSuchen
            // 
            this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
            this.tslblBenutzerSuchen.Size = new System.Drawing.Size(73, 22);
            this.tslblBenutzerSuchen.Text = "Reihenfolge:";
            // 
            // toolStripModultyp
            // 
            this.toolStripModultyp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripModultyp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnModultypAnlegen,
            this.toolStripSeparator1,
            this.tsbtnModultypBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnModultypLoeschen,
            this.toolStripSeparator3,
            this.tslblBenutzerSuchen,
            this.tsbtnUp,
            this.tsbtnDown});
            this.toolStripModultyp.Location = new System.Drawing.Point(0, 0);
            this.toolStripModultyp.Name = "toolStripModultyp";
            this.toolStripModultyp.Size = new System.Drawing.Size(761, 25);
            this.toolStripModultyp.TabIndex = 10;
            this.toolStripModultyp.Text = "toolStrip1";
            // 
            // tsbtnUp
            // 
            this.tsbtnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnUp.Enabled = false;
            this.tsbtnUp.Image = global::ElvaRia.Properties.Resources.BuilderDialog_moveup;
            this.tsbtnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnUp.Name = "tsbtnUp";
            this.tsbtnUp.Size = new System.Drawing.Size(23, 22);
            this.tsbtnUp.Text = "toolStripButton1";
            this.tsbtnUp.Click += new System.EventHandler(this.tsbtnUp_Click);
            // 
            // tsbtnDown
            // 
            this.tsbtnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDown.Enabled = false;
            this.tsbtnDown.Image = global::ElvaRia.Properties.Resources.BuilderDialog_movedown;
            this.tsbtnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDown.Name = "tsbtnDown";
            this.tsbtnDown.Size = new System.Drawing.Size(23, 22);
            this.tsbtnDown.Text = "toolStripButton2";
            this.tsbtnDown.Click += new System.EventHandler(this.tsbtnDown_Click);
            // 
            // huDListView1
            // 
            this.huDListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.huDListView1.FullRowSelect = true;
            this.huDListView1.Location = new System.Drawing.Point(0, 25);
            this.huDListView1.MultiSelect = false;
            this.huDListView1.Name = "huDListView1";
            this.huDListView1.OwnerDraw = true;
            this.huDListView1.Size = new System.Drawing.Size(761, 353);
            this.huDListView1.TabIndex = 11;
            this.huDListView1.UseCompatibleStateImageBehavior = false;
            this.huDListView1.View = System.Windows.Forms.View.Details;
            this.huDListView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // vWacheModuleTypen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.huDListView1);
            this.Controls.Add(this.toolStripModultyp);
            this.Name = "vWacheModuleTypen";
            this.Size = new System.Drawing.Size(761, 378);
            this.Load += new System.EventHandler(this.vWacheModuleTypen_Load);
            this.toolStripModultyp.ResumeLayout(false);
            this.toolStripModultyp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Data.DataTable dtModTyp = new System.Data.DataTable();
        private ZenraVo.DAL.DataAccessSQLClient dal;
        private ElvaRia.BLL.WacheDB db;
        private ZenraVo.CTR.ElnoNoListView huDListView1;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colMitPositionen;
        private System.Windows.Forms.ColumnHeader colFelder;
        private System.Windows.Forms.ToolStripButton tsbtnModultypAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnModultypBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnModultypLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
        private System.Windows.Forms.ToolStrip toolStripModultyp;
        private System.Windows.Forms.ToolStripButton tsbtnUp;
        private System.Windows.Forms.ToolStripButton tsbtnDown;
    }
}
