namespace TalviTec.Widgets
{
    partial class wdgArbeitsberichte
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
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbZeitraum = new System.Windows.Forms.ToolStripComboBox();
            this.tsbtnExport = new System.Windows.Forms.ToolStripButton();
            this.tsbtnKonfiguration = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 25);
            this.dgvData.Name = "dgvData";
            this.dgvData.Size = new System.Drawing.Size(436, 313);
            this.dgvData.TabIndex = 30;
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            this.dgvData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvData_CellFormatting);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscbZeitraum,
            this.tsbtnExport,
            this.tsbtnKonfiguration});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(436, 25);
            this.toolStrip1.TabIndex = 33;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(58, 22);
            this.toolStripLabel1.Text = "Zeitraum:";
            // 
            // tscbZeitraum
            // 
            this.tscbZeitraum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbZeitraum.Items.AddRange(new object[] {
            "in den nächsten 7 Tagen",
            "in den nächsten 14 Tagen",
            "in den nächsten 30 Tagen",
            "in der aktuellen KW",
            "in der nächsten KW",
            "Kostenpflicht nicht bestätigt"});
            this.tscbZeitraum.Name = "tscbZeitraum";
            this.tscbZeitraum.Size = new System.Drawing.Size(200, 25);
            this.tscbZeitraum.SelectedIndexChanged += new System.EventHandler(this.tscbZeitraum_SelectedIndexChanged);
            // 
            // tsbtnExport
            // 
            this.tsbtnExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnExport.Image = global::TalviTec.Properties.Resources.excel;
            this.tsbtnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExport.Name = "tsbtnExport";
            this.tsbtnExport.Size = new System.Drawing.Size(60, 22);
            this.tsbtnExport.Text = "Export";
            this.tsbtnExport.Click += new System.EventHandler(this.tsbtnExport_Click);
            // 
            // tsbtnKonfiguration
            // 
            this.tsbtnKonfiguration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnKonfiguration.Image = global::TalviTec.Properties.Resources.GlobalEdit;
            this.tsbtnKonfiguration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKonfiguration.Name = "tsbtnKonfiguration";
            this.tsbtnKonfiguration.Size = new System.Drawing.Size(23, 22);
            this.tsbtnKonfiguration.Text = "Arbeitsbericht konfigurieren";
            // 
            // wdgArbeitsberichte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.toolStrip1);
            this.Name = "wdgArbeitsberichte";
            this.Size = new System.Drawing.Size(436, 338);
            this.Load += new System.EventHandler(this.wdgReports_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tscbZeitraum;
        private System.Windows.Forms.ToolStripButton tsbtnExport;
        private System.Windows.Forms.ToolStripButton tsbtnKonfiguration;
    }
}
