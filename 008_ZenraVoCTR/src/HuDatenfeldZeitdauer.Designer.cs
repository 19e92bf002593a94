namespace ZenraVo.CTR
{
    partial class HuDatenfeldZeitdauer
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HuDatenfeldZeitdauer));
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.numTage = new System.Windows.Forms.NumericUpDown();
            this.numMinuten = new System.Windows.Forms.NumericUpDown();
            this.lblTage = new System.Windows.Forms.Label();
            this.lblMinuten = new System.Windows.Forms.Label();
            this.numStunden = new System.Windows.Forms.NumericUpDown();
            this.lblStunden = new System.Windows.Forms.Label();
            this.pbChanged = new System.Windows.Forms.PictureBox();
            this.pbNoRights = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.numTage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinuten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStunden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoRights)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBezeichnung.ForeColor = System.Drawing.Color.Black;
            this.lblBezeichnung.Location = new System.Drawing.Point(0, 2);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Size = new System.Drawing.Size(168, 20);
            this.lblBezeichnung.TabIndex = 113;
            this.lblBezeichnung.Text = "Funktion";
            this.lblBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTage
            // 
            this.numTage.Location = new System.Drawing.Point(174, 2);
            this.numTage.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numTage.Name = "numTage";
            this.numTage.Size = new System.Drawing.Size(34, 20);
            this.numTage.TabIndex = 127;
            this.toolTip1.SetToolTip(this.numTage, "Tage");
            // 
            // numMinuten
            // 
            this.numMinuten.Location = new System.Drawing.Point(321, 2);
            this.numMinuten.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numMinuten.Name = "numMinuten";
            this.numMinuten.Size = new System.Drawing.Size(38, 20);
            this.numMinuten.TabIndex = 128;
            this.toolTip1.SetToolTip(this.numMinuten, "Minuten");
            // 
            // lblTage
            // 
            this.lblTage.AutoSize = true;
            this.lblTage.Location = new System.Drawing.Point(214, 4);
            this.lblTage.Name = "lblTage";
            this.lblTage.Size = new System.Drawing.Size(32, 13);
            this.lblTage.TabIndex = 130;
            this.lblTage.Text = "Tage";
            this.lblTage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblTage, "Tage");
            // 
            // lblMinuten
            // 
            this.lblMinuten.AutoSize = true;
            this.lblMinuten.Location = new System.Drawing.Point(365, 6);
            this.lblMinuten.Name = "lblMinuten";
            this.lblMinuten.Size = new System.Drawing.Size(24, 13);
            this.lblMinuten.TabIndex = 131;
            this.lblMinuten.Text = "Min";
            this.lblMinuten.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblMinuten, "Minuten");
            // 
            // numStunden
            // 
            this.numStunden.Location = new System.Drawing.Point(252, 2);
            this.numStunden.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numStunden.Name = "numStunden";
            this.numStunden.Size = new System.Drawing.Size(34, 20);
            this.numStunden.TabIndex = 132;
            this.toolTip1.SetToolTip(this.numStunden, "Stunden");
            // 
            // lblStunden
            // 
            this.lblStunden.AutoSize = true;
            this.lblStunden.Location = new System.Drawing.Point(292, 6);
            this.lblStunden.Name = "lblStunden";
            this.lblStunden.Size = new System.Drawing.Size(23, 13);
            this.lblStunden.TabIndex = 133;
            this.lblStunden.Text = "Std";
            this.lblStunden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblStunden, "Stunden");
            // 
            // pbChanged
            // 
            this.pbChanged.BackColor = System.Drawing.Color.Transparent;
            this.pbChanged.Image = global::ZenraVo.CTR.Properties.Resources.f_pencil;
            this.pbChanged.Location = new System.Drawing.Point(150, 4);
            this.pbChanged.Name = "pbChanged";
            this.pbChanged.Size = new System.Drawing.Size(16, 16);
            this.pbChanged.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbChanged.TabIndex = 125;
            this.pbChanged.TabStop = false;
            this.pbChanged.Visible = false;
            // 
            // pbNoRights
            // 
            this.pbNoRights.BackColor = System.Drawing.Color.Transparent;
            this.pbNoRights.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbNoRights.Image = ((System.Drawing.Image)(resources.GetObject("pbNoRights.Image")));
            this.pbNoRights.Location = new System.Drawing.Point(150, 4);
            this.pbNoRights.Name = "pbNoRights";
            this.pbNoRights.Size = new System.Drawing.Size(16, 16);
            this.pbNoRights.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNoRights.TabIndex = 122;
            this.pbNoRights.TabStop = false;
            this.pbNoRights.Visible = false;
            // 
            // HuDatenfeldZeitdauer
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.numStunden);
            this.Controls.Add(this.lblStunden);
            this.Controls.Add(this.pbChanged);
            this.Controls.Add(this.pbNoRights);
            this.Controls.Add(this.numMinuten);
            this.Controls.Add(this.lblMinuten);
            this.Controls.Add(this.numTage);
            this.Controls.Add(this.lblTage);
            this.Controls.Add(this.lblBezeichnung);
            this.Name = "HuDatenfeldZeitdauer";
            this.Size = new System.Drawing.Size(392, 41);
            this.Load += new System.EventHandler(this.HuDatenfeldZeitdauer_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HuDatenfeldZeitdauer_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.numTage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinuten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStunden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoRights)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblBezeichnung;
        private System.Windows.Forms.PictureBox pbNoRights;
        private System.Windows.Forms.PictureBox pbChanged;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NumericUpDown numTage;
        private System.Windows.Forms.NumericUpDown numMinuten;
        private System.Windows.Forms.Label lblTage;
        private System.Windows.Forms.Label lblMinuten;
        private System.Windows.Forms.NumericUpDown numStunden;
        private System.Windows.Forms.Label lblStunden;
    }
}
