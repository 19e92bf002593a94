namespace ZenraVo.CTR.DynamischeListen
{
    partial class Dyn_Liste_Edit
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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Abbruch = new System.Windows.Forms.Button();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.flowPnl_Felder = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.btn_Abbruch);
            this.panel1.Controls.Add(this.btn_Speichern);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 42);
            this.panel1.MinimumSize = new System.Drawing.Size(430, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(430, 60);
            this.panel1.TabIndex = 4;
            // 
            // btn_Abbruch
            // 
            this.btn_Abbruch.Location = new System.Drawing.Point(343, 25);
            this.btn_Abbruch.Name = "btn_Abbruch";
            this.btn_Abbruch.Size = new System.Drawing.Size(75, 23);
            this.btn_Abbruch.TabIndex = 1;
            this.btn_Abbruch.Text = "Abbrechen";
            this.btn_Abbruch.UseVisualStyleBackColor = true;
            this.btn_Abbruch.Click += new System.EventHandler(this.btn_Abbruch_Click);
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.Enabled = false;
            this.btn_Speichern.Location = new System.Drawing.Point(12, 25);
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Size = new System.Drawing.Size(75, 23);
            this.btn_Speichern.TabIndex = 0;
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // flowPnl_Felder
            // 
            this.flowPnl_Felder.AutoSize = true;
            this.flowPnl_Felder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPnl_Felder.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPnl_Felder.Location = new System.Drawing.Point(0, 0);
            this.flowPnl_Felder.Name = "flowPnl_Felder";
            this.flowPnl_Felder.Size = new System.Drawing.Size(430, 42);
            this.flowPnl_Felder.TabIndex = 3;
            // 
            // Dyn_Liste_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(430, 102);
            this.Controls.Add(this.flowPnl_Felder);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dyn_Liste_Edit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Neuer Eintrag";
            this.Load += new System.EventHandler(this.Dyn_Liste_Edit_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Abbruch;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.FlowLayoutPanel flowPnl_Felder;



    }
}
