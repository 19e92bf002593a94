namespace WelroDex.Controls
{
    partial class ctrlKostenstellenveraenderung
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

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbAuswahl = new System.Windows.Forms.GroupBox();
            this.lblKostenstelle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pbWeitereArtikel = new System.Windows.Forms.PictureBox();
            this.pbArtikel = new System.Windows.Forms.PictureBox();
            this.pbKostenstelle = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lstInfos = new System.Windows.Forms.ListBox();
            this.gbBarcodeEingabe = new System.Windows.Forms.GroupBox();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.lblBarcodetext = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.gbAuswahl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWeitereArtikel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArtikel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKostenstelle)).BeginInit();
            this.gbBarcodeEingabe.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAuswahl
            // 
            this.gbAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAuswahl.Controls.Add(this.lblKostenstelle);
            this.gbAuswahl.Controls.Add(this.label2);
            this.gbAuswahl.Font = new System.Drawing.Font("Arial", 9F);
            this.gbAuswahl.Location = new System.Drawing.Point(341, 26);
            this.gbAuswahl.Name = "gbAuswahl";
            this.gbAuswahl.Size = new System.Drawing.Size(408, 126);
            this.gbAuswahl.TabIndex = 16;
            this.gbAuswahl.TabStop = false;
            this.gbAuswahl.Text = "Auswahl";
            // 
            // lblKostenstelle
            // 
            this.lblKostenstelle.AutoSize = true;
            this.lblKostenstelle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblKostenstelle.Location = new System.Drawing.Point(91, 16);
            this.lblKostenstelle.Name = "lblKostenstelle";
            this.lblKostenstelle.Size = new System.Drawing.Size(29, 29);
            this.lblKostenstelle.TabIndex = 2;
            this.lblKostenstelle.Text = "--";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Kostenstelle:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pbWeitereArtikel);
            this.groupBox1.Controls.Add(this.pbArtikel);
            this.groupBox1.Controls.Add(this.pbKostenstelle);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox1.Location = new System.Drawing.Point(3, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 126);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Informationen";
            // 
            // pbWeitereArtikel
            // 
            this.pbWeitereArtikel.Location = new System.Drawing.Point(220, 81);
            this.pbWeitereArtikel.Name = "pbWeitereArtikel";
            this.pbWeitereArtikel.Size = new System.Drawing.Size(14, 14);
            this.pbWeitereArtikel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWeitereArtikel.TabIndex = 12;
            this.pbWeitereArtikel.TabStop = false;
            // 
            // pbArtikel
            // 
            this.pbArtikel.Location = new System.Drawing.Point(220, 65);
            this.pbArtikel.Name = "pbArtikel";
            this.pbArtikel.Size = new System.Drawing.Size(14, 14);
            this.pbArtikel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbArtikel.TabIndex = 11;
            this.pbArtikel.TabStop = false;
            // 
            // pbKostenstelle
            // 
            this.pbKostenstelle.Location = new System.Drawing.Point(220, 49);
            this.pbKostenstelle.Name = "pbKostenstelle";
            this.pbKostenstelle.Size = new System.Drawing.Size(14, 14);
            this.pbKostenstelle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbKostenstelle.TabIndex = 9;
            this.pbKostenstelle.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(212, 80);
            this.label1.TabIndex = 8;
            this.label1.Text = "Bitte folgendes Vorgehen einhalten:\r\n\r\n1. Kostenstellenbarcode scannen\r\n2. Artike" +
                "l scannen\r\n3. ... evtl. weitere Artikel scannen";
            // 
            // lstInfos
            // 
            this.lstInfos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstInfos.Font = new System.Drawing.Font("Arial", 9F);
            this.lstInfos.FormattingEnabled = true;
            this.lstInfos.ItemHeight = 15;
            this.lstInfos.Location = new System.Drawing.Point(5, 208);
            this.lstInfos.Name = "lstInfos";
            this.lstInfos.Size = new System.Drawing.Size(746, 199);
            this.lstInfos.TabIndex = 15;
            // 
            // gbBarcodeEingabe
            // 
            this.gbBarcodeEingabe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbBarcodeEingabe.Controls.Add(this.txtBarcode);
            this.gbBarcodeEingabe.Controls.Add(this.lblBarcodetext);
            this.gbBarcodeEingabe.Font = new System.Drawing.Font("Arial", 9F);
            this.gbBarcodeEingabe.Location = new System.Drawing.Point(3, 158);
            this.gbBarcodeEingabe.Name = "gbBarcodeEingabe";
            this.gbBarcodeEingabe.Size = new System.Drawing.Size(746, 42);
            this.gbBarcodeEingabe.TabIndex = 14;
            this.gbBarcodeEingabe.TabStop = false;
            this.gbBarcodeEingabe.Text = "Barcode";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(161, 13);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(165, 21);
            this.txtBarcode.TabIndex = 2;
            this.txtBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcode_KeyPress);
            // 
            // lblBarcodetext
            // 
            this.lblBarcodetext.AutoSize = true;
            this.lblBarcodetext.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBarcodetext.Location = new System.Drawing.Point(3, 17);
            this.lblBarcodetext.Name = "lblBarcodetext";
            this.lblBarcodetext.Size = new System.Drawing.Size(151, 15);
            this.lblBarcodetext.TabIndex = 1;
            this.lblBarcodetext.Text = "Bitte Barcode einscannen:";
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(753, 23);
            this.lblCaption.TabIndex = 13;
            this.lblCaption.Text = "Kostenstellenveränderung";
            // 
            // ctrlKostenstellenveraenderung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.gbAuswahl);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lstInfos);
            this.Controls.Add(this.gbBarcodeEingabe);
            this.Controls.Add(this.lblCaption);
            this.Name = "ctrlKostenstellenveraenderung";
            this.Size = new System.Drawing.Size(753, 407);
            this.gbAuswahl.ResumeLayout(false);
            this.gbAuswahl.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWeitereArtikel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArtikel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKostenstelle)).EndInit();
            this.gbBarcodeEingabe.ResumeLayout(false);
            this.gbBarcodeEingabe.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbAuswahl;
        private System.Windows.Forms.Label lblKostenstelle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pbWeitereArtikel;
        private System.Windows.Forms.PictureBox pbArtikel;
        private System.Windows.Forms.PictureBox pbKostenstelle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstInfos;
        private System.Windows.Forms.GroupBox gbBarcodeEingabe;
        public System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Label lblBarcodetext;
        private System.Windows.Forms.Label lblCaption;
    }
}
