namespace ZenraVo.CTR
{
    partial class frmBarcodePreviewMulti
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBarcodePreviewMulti));
            this.pbBarcode = new System.Windows.Forms.PictureBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblBarcodeKonfig = new System.Windows.Forms.Label();
            this.numMenge = new System.Windows.Forms.NumericUpDown();
            this.lblAnzahl = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlListe = new System.Windows.Forms.Panel();
            this.lvEintraege = new System.Windows.Forms.ListView();
            this.ch1 = new System.Windows.Forms.ColumnHeader();
            this.ch2 = new System.Windows.Forms.ColumnHeader();
            this.pnlBarcode = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.pbBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMenge)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlListe.SuspendLayout();
            this.pnlBarcode.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbBarcode
            // 
            resources.ApplyResources(this.pbBarcode, "pbBarcode");
            this.pbBarcode.BackColor = System.Drawing.Color.White;
            this.pbBarcode.Name = "pbBarcode";
            this.pbBarcode.TabStop = false;
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblBarcodeKonfig
            // 
            resources.ApplyResources(this.lblBarcodeKonfig, "lblBarcodeKonfig");
            this.lblBarcodeKonfig.BackColor = System.Drawing.SystemColors.Control;
            this.lblBarcodeKonfig.Name = "lblBarcodeKonfig";
            // 
            // numMenge
            // 
            resources.ApplyResources(this.numMenge, "numMenge");
            this.numMenge.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.numMenge.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMenge.Name = "numMenge";
            this.numMenge.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblAnzahl
            // 
            resources.ApplyResources(this.lblAnzahl, "lblAnzahl");
            this.lblAnzahl.ForeColor = System.Drawing.Color.White;
            this.lblAnzahl.Name = "lblAnzahl";
            this.lblAnzahl.Tag = "Anzahl";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.panel1.Controls.Add(this.lblAnzahl);
            this.panel1.Controls.Add(this.numMenge);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Name = "panel1";
            // 
            // pnlListe
            // 
            resources.ApplyResources(this.pnlListe, "pnlListe");
            this.pnlListe.Controls.Add(this.lvEintraege);
            this.pnlListe.Name = "pnlListe";
            // 
            // lvEintraege
            // 
            this.lvEintraege.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch1,
            this.ch2});
            resources.ApplyResources(this.lvEintraege, "lvEintraege");
            this.lvEintraege.FullRowSelect = true;
            this.lvEintraege.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvEintraege.HideSelection = false;
            this.lvEintraege.MultiSelect = false;
            this.lvEintraege.Name = "lvEintraege";
            this.lvEintraege.UseCompatibleStateImageBehavior = false;
            this.lvEintraege.View = System.Windows.Forms.View.Details;
            this.lvEintraege.SelectedIndexChanged += new System.EventHandler(this.lvEintraege_SelectedIndexChanged);
            // 
            // ch1
            // 
            resources.ApplyResources(this.ch1, "ch1");
            // 
            // ch2
            // 
            resources.ApplyResources(this.ch2, "ch2");
            // 
            // pnlBarcode
            // 
            resources.ApplyResources(this.pnlBarcode, "pnlBarcode");
            this.pnlBarcode.Controls.Add(this.pbBarcode);
            this.pnlBarcode.Name = "pnlBarcode";
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.splitter1);
            this.pnlContent.Controls.Add(this.pnlListe);
            this.pnlContent.Controls.Add(this.pnlBarcode);
            this.pnlContent.Name = "pnlContent";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // frmBarcodePreviewMulti
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblBarcodeKonfig);
            this.MaximizeBox = false;
            this.Name = "frmBarcodePreviewMulti";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmBarcodePreviewMulti_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMenge)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlListe.ResumeLayout(false);
            this.pnlBarcode.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.PictureBox pbBarcode;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblBarcodeKonfig;
        private System.Windows.Forms.NumericUpDown numMenge;
        private System.Windows.Forms.Label lblAnzahl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlListe;
        private System.Windows.Forms.ListView lvEintraege;
        private System.Windows.Forms.Panel pnlBarcode;
        private System.Windows.Forms.ColumnHeader ch1;
        private System.Windows.Forms.ColumnHeader ch2;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Splitter splitter1;
    }
}
