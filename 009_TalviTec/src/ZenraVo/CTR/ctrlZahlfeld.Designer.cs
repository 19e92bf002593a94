namespace ZenraVo.CTR
{
    partial class ctrlZahlfeld
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlZahlfeld));
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.upZahl = new System.Windows.Forms.NumericUpDown();
            this.lblMax = new System.Windows.Forms.Label();
            this.pbChanged = new System.Windows.Forms.PictureBox();
            this.pbNoRights = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.upZahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoRights)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblBezeichnung.ForeColor = System.Drawing.Color.Black;
            this.lblBezeichnung.Location = new System.Drawing.Point(0, 2);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Size = new System.Drawing.Size(168, 20);
            this.lblBezeichnung.TabIndex = 113;
            this.lblBezeichnung.Text = "Funktion";
            this.lblBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upZahl
            // 
            this.upZahl.DecimalPlaces = 2;
            this.upZahl.Location = new System.Drawing.Point(174, 2);
            this.upZahl.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.upZahl.Name = "upZahl";
            this.upZahl.Size = new System.Drawing.Size(188, 20);
            this.upZahl.TabIndex = 128;
            this.upZahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.upZahl, "zahlwert");
            this.upZahl.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(360, 4);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(35, 13);
            this.lblMax.TabIndex = 131;
            this.lblMax.Text = "/ Max";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblMax, "zahlwert");
            this.lblMax.Visible = false;
            // 
            // pbChanged
            // 
            this.pbChanged.BackColor = System.Drawing.Color.Transparent;
            this.pbChanged.Image = global::TalviTec.Properties.Resources.f_pencil;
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
            // ctrlZahlfeld
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pbChanged);
            this.Controls.Add(this.pbNoRights);
            this.Controls.Add(this.upZahl);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.lblBezeichnung);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "ctrlZahlfeld";
            this.Size = new System.Drawing.Size(392, 41);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ctrlZahlfeld_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.upZahl)).EndInit();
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
        private System.Windows.Forms.NumericUpDown upZahl;
        private System.Windows.Forms.Label lblMax;
        private string _bezeichnung;

    }
}
