namespace LanvaFen.CTR
{
    partial class HuDatenfeldFeldwert
    {
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Label lblBezeichnung;
        private System.Windows.Forms.ComboBox comboBoxCodeFlags;
        public System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.PictureBox pbError;
        private System.Windows.Forms.PictureBox pbChanged;
        private System.Windows.Forms.ToolTip toolTip1;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HuDatenfeldFeldwert));
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.comboBoxCodeFlags = new System.Windows.Forms.ComboBox();
            this.txtData = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pbChanged = new System.Windows.Forms.PictureBox();
            this.pbError = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.AutoEllipsis = true;
            resources.ApplyResources(this.lblBezeichnung, "lblBezeichnung");
            this.lblBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBezeichnung.ForeColor = System.Drawing.Color.Black;
            this.lblBezeichnung.MaximumSize = new System.Drawing.Size(168, 400);
            this.lblBezeichnung.MinimumSize = new System.Drawing.Size(168, 20);
            this.lblBezeichnung.Name = "lblBezeichnung";
            // 
            // comboBoxCodeFlags
            // 
            this.comboBoxCodeFlags.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCodeFlags.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCodeFlags, "comboBoxCodeFlags");
            this.comboBoxCodeFlags.Name = "comboBoxCodeFlags";
            this.comboBoxCodeFlags.Sorted = false;
            this.comboBoxCodeFlags.SelectedIndexChanged += new System.EventHandler(this.comboBoxCodeFlags_SelectedIndexChanged);
            // 
            // txtData
            // 
            this.txtData.BackColor = System.Drawing.Color.White;
            this.txtData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtData, "txtData");
            this.txtData.Name = "txtData";
            this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            this.txtData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtData_KeyDown);
            // 
            // pbChanged
            // 
            this.pbChanged.BackColor = System.Drawing.Color.Transparent;
            this.pbChanged.Image = global::LanvaFen.CTR.Properties.Resources.f_pencil;
            resources.ApplyResources(this.pbChanged, "pbChanged");
            this.pbChanged.Name = "pbChanged";
            this.pbChanged.TabStop = false;
            // 
            // pbError
            // 
            this.pbError.BackColor = System.Drawing.Color.Transparent;
            this.pbError.Image = global::LanvaFen.CTR.Properties.Resources.WarningHSRed1;
            resources.ApplyResources(this.pbError, "pbError");
            this.pbError.Name = "pbError";
            this.pbError.TabStop = false;
            // 
            // HuDatenfeldFeldwert
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pbChanged);
            this.Controls.Add(this.pbError);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.comboBoxCodeFlags);
            this.Controls.Add(this.lblBezeichnung);
            this.Name = "HuDatenfeldFeldwert";
            this.Load += new System.EventHandler(this.HuDatenfeldFeldwert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
