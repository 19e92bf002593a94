namespace TalviTec.Verwaltung
{
    partial class vBerichtsstatus
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZenraVo.DAL.DataAccessSQLClient dal;
        private TalviTec.BLL.ArbeitsberichteDB db;
        private System.Data.DataTable dtBerichtsstatus;
        private System.Data.DataRow selectedBerichtsstatus;
        private ZenraVo.ITF.IPluginHost host = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripBerichtsstatus = new System.Windows.Forms.ToolStrip();
            this.tsbtnBerichtsstatusAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnBerichtsstatusAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnBerichtsstatusLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblKontaktfeldSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.lvBerichtsstatus = new ZenraVo.CTR.ElnoNoListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.toolStripBerichtsstatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripBerichtsstatus
            // 
            this.toolStripBerichtsstatus.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBerichtsstatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnBerichtsstatusAnlegen,
            this.toolStripSeparator1,
            this.tsbtnBerichtsstatusAendern,
            this.toolStripSeparator2,
            this.tsbtnBerichtsstatusLoeschen,
            this.toolStripSeparator3,
            this.tslblKontaktfeldSuchen,
            this.tstxtSuchen});
            this.toolStripBerichtsstatus.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripBerichtsstatus.Location = new System.Drawing.Point(0, 0);
            this.toolStripBerichtsstatus.Name = "toolStripBerichtsstatus";
            this.toolStripBerichtsstatus.Size = new System.Drawing.Size(867, 25);
            this.toolStripBerichtsstatus.TabIndex = 8;
            this.toolStripBerichtsstatus.Text = "toolStrip1";
            // 
            // tsbtnBerichtsstatusAnlegen
            // 
            this.tsbtnBerichtsstatusAnlegen.Image = global::TalviTec.Properties.Resources.add;
            this.tsbtnBerichtsstatusAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBerichtsstatusAnlegen.Name = "tsbtnBerichtsstatusAnlegen";
            this.tsbtnBerichtsstatusAnlegen.Size = new System.Drawing.Size(139, 22);
            this.tsbtnBerichtsstatusAnlegen.Text = "Berichtsstatus anlegen";
            this.tsbtnBerichtsstatusAnlegen.ToolTipText = "Berichtsstatus anlegen";
            this.tsbtnBerichtsstatusAnlegen.Click += new System.EventHandler(this.tsbtnBerichtsstatusNeu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnBerichtsstatusAendern
            // 
            this.tsbtnBerichtsstatusAendern.Enabled = false;
            this.tsbtnBerichtsstatusAendern.Image = global::TalviTec.Properties.Resources.edit;
            this.tsbtnBerichtsstatusAendern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBerichtsstatusAendern.Name = "tsbtnBerichtsstatusAendern";
            this.tsbtnBerichtsstatusAendern.Size = new System.Drawing.Size(153, 22);
            this.tsbtnBerichtsstatusAendern.Text = "Berichtsstatus bearbeiten";
            this.tsbtnBerichtsstatusAendern.ToolTipText = "Berichtsstatus bearbeiten";
            this.tsbtnBerichtsstatusAendern.Click += new System.EventHandler(this.tsbtnBerichtsstatusAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnBerichtsstatusLoeschen
            // 
            this.tsbtnBerichtsstatusLoeschen.Enabled = false;
            this.tsbtnBerichtsstatusLoeschen.Image = global::TalviTec.Properties.Resources.delete;
            this.tsbtnBerichtsstatusLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBerichtsstatusLoeschen.Name = "tsbtnBerichtsstatusLoeschen";
            this.tsbtnBerichtsstatusLoeschen.Size = new System.Drawing.Size(138, 22);
            this.tsbtnBerichtsstatusLoeschen.Text = "Berichtsstatus löschen";
            this.tsbtnBerichtsstatusLoeschen.ToolTipText = "Berichtsstatus löschen";
            this.tsbtnBerichtsstatusLoeschen.Click += new System.EventHandler(this.tsbtnBerichtsstatusLoeschen_Click);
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
            // lvBerichtsstatus
            // 
            this.lvBerichtsstatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvBerichtsstatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBerichtsstatus.FullRowSelect = true;
            this.lvBerichtsstatus.Location = new System.Drawing.Point(0, 25);
            this.lvBerichtsstatus.Name = "lvBerichtsstatus";
            this.lvBerichtsstatus.OwnerDraw = true;
            this.lvBerichtsstatus.Size = new System.Drawing.Size(867, 526);
            this.lvBerichtsstatus.TabIndex = 9;
            this.lvBerichtsstatus.UseCompatibleStateImageBehavior = false;
            this.lvBerichtsstatus.View = System.Windows.Forms.View.Details;
            this.lvBerichtsstatus.SelectedIndexChanged += new System.EventHandler(this.lvBerichtsstatus_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Systemstatus";
            this.columnHeader2.Width = 160;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Standardstatus";
            this.columnHeader3.Width = 100;
            // 
            // vBerichtsstatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvBerichtsstatus);
            this.Controls.Add(this.toolStripBerichtsstatus);
            this.Name = "vBerichtsstatus";
            this.Size = new System.Drawing.Size(867, 551);
            this.Load += new System.EventHandler(this.Berichtsstatus_Verwaltung_Load);
            this.toolStripBerichtsstatus.ResumeLayout(false);
            this.toolStripBerichtsstatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ToolStrip toolStripBerichtsstatus;
        private System.Windows.Forms.ToolStripButton tsbtnBerichtsstatusAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnBerichtsstatusAendern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnBerichtsstatusLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblKontaktfeldSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private ZenraVo.CTR.ElnoNoListView lvBerichtsstatus;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        #endregion
    }
}
