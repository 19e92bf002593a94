namespace WeltaZo.Controls
{
    partial class Ausgabe_AnFirma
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
            this.components = new System.ComponentModel.Container();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lvList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.gbBarcodeEingabe = new System.Windows.Forms.GroupBox();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.lblBarcodetext = new System.Windows.Forms.Label();
            this.gbAuswahl = new System.Windows.Forms.GroupBox();
            this.anFirma = new WeltaZo.Controls.ctrlAusgabeAn_Firma();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.ctrlAusgabeAnFirma_Info1 = new WeltaZo.Controls.ctrlAusgabeAnFirma_Info();
            this.timerBarcodeFocus = new System.Windows.Forms.Timer(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gbBarcodeEingabe.SuspendLayout();
            this.gbAuswahl.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(719, 23);
            this.lblCaption.TabIndex = 2;
            this.lblCaption.Text = "Ausgabe und Rücknahme von Inventar";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvList
            // 
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lvList.FullRowSelect = true;
            this.lvList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvList.Location = new System.Drawing.Point(0, 267);
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(719, 306);
            this.lvList.TabIndex = 11;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 800;
            // 
            // gbBarcodeEingabe
            // 
            this.gbBarcodeEingabe.Controls.Add(this.txtBarcode);
            this.gbBarcodeEingabe.Controls.Add(this.lblBarcodetext);
            this.gbBarcodeEingabe.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbBarcodeEingabe.Font = new System.Drawing.Font("Arial", 9F);
            this.gbBarcodeEingabe.Location = new System.Drawing.Point(0, 225);
            this.gbBarcodeEingabe.Name = "gbBarcodeEingabe";
            this.gbBarcodeEingabe.Size = new System.Drawing.Size(719, 42);
            this.gbBarcodeEingabe.TabIndex = 10;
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
            this.lblBarcodetext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbAuswahl
            // 
            this.gbAuswahl.Controls.Add(this.anFirma);
            this.gbAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAuswahl.Font = new System.Drawing.Font("Arial", 9F);
            this.gbAuswahl.Location = new System.Drawing.Point(289, 3);
            this.gbAuswahl.Name = "gbAuswahl";
            this.gbAuswahl.Size = new System.Drawing.Size(427, 196);
            this.gbAuswahl.TabIndex = 9;
            this.gbAuswahl.TabStop = false;
            // 
            // anFirma
            // 
            this.anFirma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.anFirma.Location = new System.Drawing.Point(3, 17);
            this.anFirma.Name = "anFirma";
            this.anFirma.Size = new System.Drawing.Size(421, 176);
            this.anFirma.TabIndex = 0;
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.ctrlAusgabeAnFirma_Info1);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbInfo.Location = new System.Drawing.Point(3, 3);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(286, 196);
            this.gbInfo.TabIndex = 8;
            this.gbInfo.TabStop = false;
            // 
            // ctrlAusgabeAnFirma_Info1
            // 
            this.ctrlAusgabeAnFirma_Info1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlAusgabeAnFirma_Info1.Location = new System.Drawing.Point(3, 16);
            this.ctrlAusgabeAnFirma_Info1.Name = "ctrlAusgabeAnFirma_Info1";
            this.ctrlAusgabeAnFirma_Info1.Size = new System.Drawing.Size(280, 177);
            this.ctrlAusgabeAnFirma_Info1.TabIndex = 0;
            // 
            // timerBarcodeFocus
            // 
            this.timerBarcodeFocus.Interval = 2000;
            this.timerBarcodeFocus.Tick += new System.EventHandler(this.timerBarcodeFocus_Tick);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.gbAuswahl);
            this.pnlMain.Controls.Add(this.gbInfo);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMain.Location = new System.Drawing.Point(0, 23);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(3);
            this.pnlMain.Size = new System.Drawing.Size(719, 202);
            this.pnlMain.TabIndex = 12;
            // 
            // Ausgabe_AnFirma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lvList);
            this.Controls.Add(this.gbBarcodeEingabe);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.lblCaption);
            this.Name = "Ausgabe_AnFirma";
            this.Size = new System.Drawing.Size(719, 573);
            this.Load += new System.EventHandler(this.Ausgabe_AnFirma_Load);
            this.gbBarcodeEingabe.ResumeLayout(false);
            this.gbBarcodeEingabe.PerformLayout();
            this.gbAuswahl.ResumeLayout(false);
            this.gbInfo.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ListView lvList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.GroupBox gbBarcodeEingabe;
        public System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Label lblBarcodetext;
        private System.Windows.Forms.GroupBox gbAuswahl;
        private System.Windows.Forms.GroupBox gbInfo;
        private ctrlAusgabeAnFirma_Info ctrlAusgabeAnFirma_Info1;
        private System.Windows.Forms.Timer timerBarcodeFocus;
        private ctrlAusgabeAn_Firma anFirma;
        private System.Windows.Forms.Panel pnlMain;
    }
}
