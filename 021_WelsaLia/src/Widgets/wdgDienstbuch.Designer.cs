namespace WelsaLia.Widgets
  {
  partial class wdgDienstbuch
  {
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.DataGridView dgvData;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private System.Windows.Forms.ToolStripComboBox tscbArt;
    private System.Windows.Forms.ToolStripButton tsbtnSelectDienstart;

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
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.tscbArt = new System.Windows.Forms.ToolStripComboBox();
      this.tsbtnSelectDienstart = new System.Windows.Forms.ToolStripButton();
      this.dgvData = new System.Windows.Forms.DataGridView();
      this.toolStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscbArt,
            this.tsbtnSelectDienstart});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(405, 25);
      this.toolStrip1.TabIndex = 34;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // toolStripLabel1
      // 
      this.toolStripLabel1.Name = "toolStripLabel1";
      this.toolStripLabel1.Size = new System.Drawing.Size(42, 22);
      this.toolStripLabel1.Text = "Status:";
      // 
      // tscbArt
      // 
      this.tscbArt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tscbArt.Items.AddRange(new object[] {
            "Alle zeigen",
            "Nur offene zeigen"});
      this.tscbArt.Name = "tscbArt";
      this.tscbArt.Size = new System.Drawing.Size(200, 25);
      this.tscbArt.SelectedIndexChanged += new System.EventHandler(this.tscbArt_SelectedIndexChanged);
      // 
      // tsbtnSelectDienstart
      // 
      this.tsbtnSelectDienstart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbtnSelectDienstart.Image = global::WelsaLia.Properties.Resources.status;
      this.tsbtnSelectDienstart.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbtnSelectDienstart.Name = "tsbtnSelectDienstart";
      this.tsbtnSelectDienstart.Size = new System.Drawing.Size(23, 22);
      this.tsbtnSelectDienstart.Text = "Dienstart wählen";
      this.tsbtnSelectDienstart.Click += new System.EventHandler(this.tsbtnSelectDienstart_Click);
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
      this.dgvData.Size = new System.Drawing.Size(405, 258);
      this.dgvData.TabIndex = 35;
      this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
      this.dgvData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvData_CellFormatting);
      // 
      // wdgDienstbuch
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.dgvData);
      this.Controls.Add(this.toolStrip1);
      this.Name = "wdgDienstbuch";
      this.Size = new System.Drawing.Size(405, 283);
      this.Load += new System.EventHandler(this.wdgDienstbuch_Load);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
      }
  }
  }
