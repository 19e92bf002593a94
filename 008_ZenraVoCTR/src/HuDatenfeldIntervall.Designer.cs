namespace ZenraVo.CTR
{
    partial class HuDatenfeldIntervall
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
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.comboBoxCodeFlags = new System.Windows.Forms.ComboBox();
            this.txtData = new System.Windows.Forms.TextBox();
            this.pbError = new System.Windows.Forms.PictureBox();
            this.pbChanged = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.AutoEllipsis = true;
            this.lblBezeichnung.AutoSize = true;
            this.lblBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBezeichnung.ForeColor = System.Drawing.Color.Black;
            this.lblBezeichnung.Location = new System.Drawing.Point(0, 2);
            this.lblBezeichnung.MaximumSize = new System.Drawing.Size(168, 400);
            this.lblBezeichnung.MinimumSize = new System.Drawing.Size(168, 20);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Size = new System.Drawing.Size(168, 20);
            this.lblBezeichnung.TabIndex = 114;
            this.lblBezeichnung.Text = "[lblBezeichnung]";
            this.lblBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxCodeFlags
            // 
            this.comboBoxCodeFlags.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCodeFlags.FormattingEnabled = true;
            this.comboBoxCodeFlags.Location = new System.Drawing.Point(172, 2);
            this.comboBoxCodeFlags.Name = "comboBoxCodeFlags";
            this.comboBoxCodeFlags.Size = new System.Drawing.Size(124, 21);
            this.comboBoxCodeFlags.Sorted = true;
            this.comboBoxCodeFlags.TabIndex = 115;
            this.comboBoxCodeFlags.SelectedIndexChanged += new System.EventHandler(this.comboBoxCodeFlags_SelectedIndexChanged);
            // 
            // txtData
            // 
            this.txtData.BackColor = System.Drawing.Color.White;
            this.txtData.Enabled = false;
            this.txtData.Location = new System.Drawing.Point(302, 3);
            this.txtData.MaxLength = 4;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(59, 20);
            this.txtData.TabIndex = 116;
            this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            this.txtData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtData_KeyDown);
            // 
            // pbError
            // 
            this.pbError.BackColor = System.Drawing.Color.Transparent;
            this.pbError.Image = global::ZenraVo.CTR.Properties.Resources.WarningHSRed;
            this.pbError.Location = new System.Drawing.Point(341, 5);
            this.pbError.Name = "pbError";
            this.pbError.Size = new System.Drawing.Size(16, 16);
            this.pbError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbError.TabIndex = 125;
            this.pbError.TabStop = false;
            this.pbError.Visible = false;
            // 
            // pbChanged
            // 
            this.pbChanged.BackColor = System.Drawing.Color.Transparent;
            this.pbChanged.Image = global::ZenraVo.CTR.Properties.Resources.f_pencil;
            this.pbChanged.Location = new System.Drawing.Point(150, 4);
            this.pbChanged.Name = "pbChanged";
            this.pbChanged.Size = new System.Drawing.Size(16, 16);
            this.pbChanged.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbChanged.TabIndex = 126;
            this.pbChanged.TabStop = false;
            this.pbChanged.Visible = false;
            // 
            // HuDatenfeldIntervall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pbChanged);
            this.Controls.Add(this.pbError);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.comboBoxCodeFlags);
            this.Controls.Add(this.lblBezeichnung);
            this.Name = "HuDatenfeldIntervall";
            this.Size = new System.Drawing.Size(392, 26);
            this.Load += new System.EventHandler(this.HuDatenfeldIntervall_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Label lblBezeichnung;
        private System.Windows.Forms.ComboBox comboBoxCodeFlags;
        public System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.PictureBox pbError;
        private System.Windows.Forms.PictureBox pbChanged;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
