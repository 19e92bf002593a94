namespace TalviTec.Controls {
    partial class ctrlKommentar {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.lblZeitpunkt = new System.Windows.Forms.Label();
            this.lblErstelltVon = new System.Windows.Forms.Label();
            this.lblKommentar = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.rtbKommentar = new System.Windows.Forms.RichTextBox();
            this.pnlHeader.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblZeitpunkt
            // 
            this.lblZeitpunkt.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblZeitpunkt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblZeitpunkt.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblZeitpunkt.Location = new System.Drawing.Point(0, 0);
            this.lblZeitpunkt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblZeitpunkt.Name = "lblZeitpunkt";
            this.lblZeitpunkt.Size = new System.Drawing.Size(226, 29);
            this.lblZeitpunkt.TabIndex = 0;
            this.lblZeitpunkt.Text = "Eingetragen am: 01.01.2015 11:00:11";
            // 
            // lblErstelltVon
            // 
            this.lblErstelltVon.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblErstelltVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblErstelltVon.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblErstelltVon.Location = new System.Drawing.Point(381, 0);
            this.lblErstelltVon.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblErstelltVon.Name = "lblErstelltVon";
            this.lblErstelltVon.Size = new System.Drawing.Size(235, 29);
            this.lblErstelltVon.TabIndex = 1;
            this.lblErstelltVon.Text = "Eingetragen von: Max Mustermann";
            this.lblErstelltVon.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblKommentar
            // 
            this.lblKommentar.AutoSize = true;
            this.lblKommentar.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblKommentar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKommentar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
            this.lblKommentar.Location = new System.Drawing.Point(1, 1);
            this.lblKommentar.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKommentar.Name = "lblKommentar";
            this.lblKommentar.Size = new System.Drawing.Size(0, 15);
            this.lblKommentar.TabIndex = 2;
            this.lblKommentar.Resize += new System.EventHandler(this.lblKommentar_Resize);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader.Controls.Add(this.lblErstelltVon);
            this.pnlHeader.Controls.Add(this.lblZeitpunkt);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(2);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(616, 29);
            this.pnlHeader.TabIndex = 3;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 52);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(2);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(616, 2);
            this.pnlFooter.TabIndex = 4;
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            this.pnlContent.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlContent.Controls.Add(this.lblKommentar);
            this.pnlContent.Controls.Add(this.rtbKommentar);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
            this.pnlContent.Location = new System.Drawing.Point(0, 29);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(2);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContent.Size = new System.Drawing.Size(616, 23);
            this.pnlContent.TabIndex = 5;
            // 
            // rtbKommentar
            // 
            this.rtbKommentar.AutoSize = true;
            this.rtbKommentar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbKommentar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbKommentar.Location = new System.Drawing.Point(1, 1);
            this.rtbKommentar.MaximumSize = new System.Drawing.Size(0, 200);
            this.rtbKommentar.Name = "rtbKommentar";
            this.rtbKommentar.ReadOnly = true;
            this.rtbKommentar.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtbKommentar.Size = new System.Drawing.Size(614, 21);
            this.rtbKommentar.TabIndex = 3;
            this.rtbKommentar.Text = "";
            // 
            // ctrlKommentar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ctrlKommentar";
            this.Padding = new System.Windows.Forms.Padding(0,0,0,8);
            this.Size = new System.Drawing.Size(616, 62);
            this.Load += new System.EventHandler(this.ctrlKommentar_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblZeitpunkt;
        private System.Windows.Forms.Label lblErstelltVon;
        private System.Windows.Forms.Label lblKommentar;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.RichTextBox rtbKommentar;
    }
}
