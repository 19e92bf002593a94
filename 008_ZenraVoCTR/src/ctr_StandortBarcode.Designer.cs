namespace ZenraVo.CTR
{
    partial class ctr_StandortBarcode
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

        #region Vom Komponentenda-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(478, 150);
            this.panel2.TabIndex = 0;
            // 
            // ctr_StandortBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "ctr_StandortBarcode";
            this.Size = new System.Drawing.Size(478, 150);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Drawing.Font fontBarcode = new System.Drawing.Font("Arial", 24, System.Drawing.FontStyle.Regular);
        private System.Drawing.Font fontCode = new System.Drawing.Font("ElnoNo Barcode 128", 24, System.Drawing.FontStyle.Regular);
        private System.Drawing.Font fontBarcodeBU = new System.Drawing.Font("Arial", 24, System.Drawing.FontStyle.Bold|System.Drawing.FontStyle.Underline);
        private System.Drawing.Font fontFooter = new System.Drawing.Font("Arial", 16, System.Drawing.FontStyle.Regular);
        private System.Drawing.Font fontFooter2 = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular);

        private System.Windows.Forms.Panel panel2;

    }
}
