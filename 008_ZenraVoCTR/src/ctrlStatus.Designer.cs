namespace ZenraVo.CTR
{
    partial class ctrlStatus
    {
        private System.Windows.Forms.Panel pnl_new_Back;
        private System.Windows.Forms.PictureBox pBox_Standard;
        private System.Windows.Forms.Splitter splitter1;
        public System.Windows.Forms.Label lblBezeichnung;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Splitter splitter2;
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
            this.pnl_new_Back = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pBox_Standard = new System.Windows.Forms.PictureBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.pnl_new_Back.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Standard)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_new_Back
            // 
            this.pnl_new_Back.Controls.Add(this.radioButton1);
            this.pnl_new_Back.Controls.Add(this.splitter2);
            this.pnl_new_Back.Controls.Add(this.pBox_Standard);
            this.pnl_new_Back.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_new_Back.Location = new System.Drawing.Point(0, 0);
            this.pnl_new_Back.Name = "pnl_new_Back";
            this.pnl_new_Back.Size = new System.Drawing.Size(40, 20);
            this.pnl_new_Back.TabIndex = 0;
            this.pnl_new_Back.Click += new System.EventHandler(this.pnl_new_Back_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButton1.Location = new System.Drawing.Point(0, 0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(18, 20);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.lblBezeichnung_Click);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(18, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 20);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // pBox_Standard
            // 
            this.pBox_Standard.Dock = System.Windows.Forms.DockStyle.Right;
            this.pBox_Standard.Image = ZenraVo.CTR.Properties.Resources.flag_green;
            this.pBox_Standard.Location = new System.Drawing.Point(21, 0);
            this.pBox_Standard.Name = "pBox_Standard";
            this.pBox_Standard.Size = new System.Drawing.Size(19, 20);
            this.pBox_Standard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBox_Standard.TabIndex = 0;
            this.pBox_Standard.TabStop = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(40, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 20);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBezeichnung.Location = new System.Drawing.Point(43, 0);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Size = new System.Drawing.Size(218, 20);
            this.lblBezeichnung.TabIndex = 2;
            this.lblBezeichnung.Text = "Bezeichnung";
            this.lblBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBezeichnung.Click += new System.EventHandler(this.lblBezeichnung_Click);
            // 
            // ctrlStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblBezeichnung);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_new_Back);
            this.Name = "ctrlStatus";
            this.Size = new System.Drawing.Size(261, 20);
            this.pnl_new_Back.ResumeLayout(false);
            this.pnl_new_Back.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Standard)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
