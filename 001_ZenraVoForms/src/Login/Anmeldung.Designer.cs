namespace ZenraVo.Forms.Login
{
    partial class Anmeldung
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Anmeldung));
            this.btnAnmelden = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.pbStatus = new System.Windows.Forms.PictureBox();
            this.btnLoadLicense = new System.Windows.Forms.Button();
            this.toolTipAnmeldeModus = new System.Windows.Forms.ToolTip(this.components);
            this.pnlBack = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBenutzername = new System.Windows.Forms.Label();
            this.txtBenutzername = new System.Windows.Forms.TextBox();
            this.txtPasswort = new System.Windows.Forms.TextBox();
            this.lblPasswort = new System.Windows.Forms.Label();
            this.lblDatenbank = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).BeginInit();
            this.pnlBack.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAnmelden
            // 
            this.btnAnmelden.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnAnmelden, "btnAnmelden");
            this.btnAnmelden.Name = "btnAnmelden";
            this.btnAnmelden.UseVisualStyleBackColor = false;
            this.btnAnmelden.Click += new System.EventHandler(this.btnAnmelden_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.BackColor = System.Drawing.SystemColors.Control;
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = false;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // pbStatus
            // 
            this.pbStatus.BackColor = System.Drawing.Color.White;
            this.pbStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbStatus.Image = global::ZenraVo.Properties.Resources.textfield_barcode;
            resources.ApplyResources(this.pbStatus, "pbStatus");
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.TabStop = false;
            this.pbStatus.Click += new System.EventHandler(this.pbStatus_Click);
            // 
            // btnLoadLicense
            // 
            this.btnLoadLicense.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLoadLicense, "btnLoadLicense");
            this.btnLoadLicense.Name = "btnLoadLicense";
            this.btnLoadLicense.UseVisualStyleBackColor = false;
            this.btnLoadLicense.Click += new System.EventHandler(this.btnLoadLicense_Click);
            // 
            // toolTipAnmeldeModus
            // 
            this.toolTipAnmeldeModus.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipAnmeldeModus.ToolTipTitle = "Anmeldemodus";
            // 
            // pnlBack
            // 
            this.pnlBack.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlBack, "pnlBack");
            this.pnlBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBack.Controls.Add(this.panel1);
            this.pnlBack.Controls.Add(this.lblDatenbank);
            this.pnlBack.Controls.Add(this.btnLoadLicense);
            this.pnlBack.Controls.Add(this.btnAnmelden);
            this.pnlBack.Controls.Add(this.btnAbbrechen);
            this.pnlBack.Name = "pnlBack";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.pbStatus);
            this.panel1.Controls.Add(this.lblBenutzername);
            this.panel1.Controls.Add(this.txtBenutzername);
            this.panel1.Controls.Add(this.txtPasswort);
            this.panel1.Controls.Add(this.lblPasswort);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblBenutzername
            // 
            resources.ApplyResources(this.lblBenutzername, "lblBenutzername");
            this.lblBenutzername.BackColor = System.Drawing.Color.Transparent;
            this.lblBenutzername.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblBenutzername.Name = "lblBenutzername";
            // 
            // txtBenutzername
            // 
            resources.ApplyResources(this.txtBenutzername, "txtBenutzername");
            this.txtBenutzername.Name = "txtBenutzername";
            this.txtBenutzername.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBenutzername_KeyPress);
            // 
            // txtPasswort
            // 
            resources.ApplyResources(this.txtPasswort, "txtPasswort");
            this.txtPasswort.Name = "txtPasswort";
            this.txtPasswort.UseSystemPasswordChar = true;
            this.txtPasswort.Enter += new System.EventHandler(this.txtPasswort_Enter);
            this.txtPasswort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPasswort_KeyPress);
            // 
            // lblPasswort
            // 
            resources.ApplyResources(this.lblPasswort, "lblPasswort");
            this.lblPasswort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPasswort.Name = "lblPasswort";
            // 
            // lblDatenbank
            // 
            this.lblDatenbank.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDatenbank, "lblDatenbank");
            this.lblDatenbank.ForeColor = System.Drawing.Color.Gray;
            this.lblDatenbank.Name = "lblDatenbank";
            // 
            // Anmeldung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnAbbrechen;
            this.ControlBox = false;
            this.Controls.Add(this.pnlBack);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Anmeldung";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Login_Load);
            this.Shown += new System.EventHandler(this.Anmeldung_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).EndInit();
            this.pnlBack.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnAnmelden;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Label lblBenutzername;
        private System.Windows.Forms.Label lblPasswort;
        private System.Windows.Forms.TextBox txtBenutzername;
        private System.Windows.Forms.TextBox txtPasswort;
        private System.Windows.Forms.Button btnLoadLicense;
        private System.Windows.Forms.PictureBox pbStatus;
        private System.Windows.Forms.ToolTip toolTipAnmeldeModus;
        private System.Windows.Forms.Panel pnlBack;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDatenbank;
    }
}
