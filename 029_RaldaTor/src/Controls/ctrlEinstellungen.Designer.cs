namespace RaldaTor.Controls
{
    partial class ctrlEinstellungen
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlEinstellungen));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.llblKleiderkammerStandort = new System.Windows.Forms.LinkLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbBerichtDrucken = new System.Windows.Forms.CheckBox();
            this.pnlRuecknahme = new System.Windows.Forms.Panel();
            this.llblDruckerRuecknahme = new System.Windows.Forms.LinkLabel();
            this.numAnzahlRuecknahme = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlAusgabebarcodes = new System.Windows.Forms.Panel();
            this.llblDruckerAusgabe = new System.Windows.Forms.LinkLabel();
            this.numAnzahlAusgabe = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbRuecknahmebarcodes = new System.Windows.Forms.CheckBox();
            this.cbAusgabebarcodes = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numAnzahlBericht = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlRuecknahme.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAnzahlRuecknahme)).BeginInit();
            this.pnlAusgabebarcodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAnzahlAusgabe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAnzahlBericht)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.llblKleiderkammerStandort);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // llblKleiderkammerStandort
            // 
            this.llblKleiderkammerStandort.ActiveLinkColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.llblKleiderkammerStandort, "llblKleiderkammerStandort");
            this.llblKleiderkammerStandort.LinkColor = System.Drawing.Color.Black;
            this.llblKleiderkammerStandort.Name = "llblKleiderkammerStandort";
            this.llblKleiderkammerStandort.TabStop = true;
            this.llblKleiderkammerStandort.VisitedLinkColor = System.Drawing.Color.Black;
            this.llblKleiderkammerStandort.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblKleiderkammerStandort_LinkClicked);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numAnzahlBericht);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cbBerichtDrucken);
            this.groupBox2.Controls.Add(this.pnlRuecknahme);
            this.groupBox2.Controls.Add(this.pnlAusgabebarcodes);
            this.groupBox2.Controls.Add(this.cbRuecknahmebarcodes);
            this.groupBox2.Controls.Add(this.cbAusgabebarcodes);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbBerichtDrucken
            // 
            resources.ApplyResources(this.cbBerichtDrucken, "cbBerichtDrucken");
            this.cbBerichtDrucken.Checked = true;
            this.cbBerichtDrucken.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbBerichtDrucken.Name = "cbBerichtDrucken";
            this.cbBerichtDrucken.UseVisualStyleBackColor = true;
            this.cbBerichtDrucken.CheckedChanged += new System.EventHandler(this.cbBerichtDrucken_CheckedChanged);
            // 
            // pnlRuecknahme
            // 
            resources.ApplyResources(this.pnlRuecknahme, "pnlRuecknahme");
            this.pnlRuecknahme.Controls.Add(this.llblDruckerRuecknahme);
            this.pnlRuecknahme.Controls.Add(this.numAnzahlRuecknahme);
            this.pnlRuecknahme.Controls.Add(this.label2);
            this.pnlRuecknahme.Controls.Add(this.label4);
            this.pnlRuecknahme.Name = "pnlRuecknahme";
            // 
            // llblDruckerRuecknahme
            // 
            this.llblDruckerRuecknahme.ActiveLinkColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.llblDruckerRuecknahme, "llblDruckerRuecknahme");
            this.llblDruckerRuecknahme.LinkColor = System.Drawing.Color.Black;
            this.llblDruckerRuecknahme.Name = "llblDruckerRuecknahme";
            this.llblDruckerRuecknahme.TabStop = true;
            this.llblDruckerRuecknahme.VisitedLinkColor = System.Drawing.Color.Black;
            this.llblDruckerRuecknahme.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblDruckerRuecknahme_LinkClicked);
            // 
            // numAnzahlRuecknahme
            // 
            resources.ApplyResources(this.numAnzahlRuecknahme, "numAnzahlRuecknahme");
            this.numAnzahlRuecknahme.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numAnzahlRuecknahme.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAnzahlRuecknahme.Name = "numAnzahlRuecknahme";
            this.numAnzahlRuecknahme.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAnzahlRuecknahme.ValueChanged += new System.EventHandler(this.numAnzahlRuecknahme_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // pnlAusgabebarcodes
            // 
            resources.ApplyResources(this.pnlAusgabebarcodes, "pnlAusgabebarcodes");
            this.pnlAusgabebarcodes.Controls.Add(this.llblDruckerAusgabe);
            this.pnlAusgabebarcodes.Controls.Add(this.numAnzahlAusgabe);
            this.pnlAusgabebarcodes.Controls.Add(this.label1);
            this.pnlAusgabebarcodes.Controls.Add(this.label3);
            this.pnlAusgabebarcodes.Name = "pnlAusgabebarcodes";
            // 
            // llblDruckerAusgabe
            // 
            this.llblDruckerAusgabe.ActiveLinkColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.llblDruckerAusgabe, "llblDruckerAusgabe");
            this.llblDruckerAusgabe.LinkColor = System.Drawing.Color.Black;
            this.llblDruckerAusgabe.Name = "llblDruckerAusgabe";
            this.llblDruckerAusgabe.TabStop = true;
            this.llblDruckerAusgabe.VisitedLinkColor = System.Drawing.Color.Black;
            this.llblDruckerAusgabe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblDruckerAusgabe_LinkClicked);
            // 
            // numAnzahlAusgabe
            // 
            resources.ApplyResources(this.numAnzahlAusgabe, "numAnzahlAusgabe");
            this.numAnzahlAusgabe.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numAnzahlAusgabe.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAnzahlAusgabe.Name = "numAnzahlAusgabe";
            this.numAnzahlAusgabe.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAnzahlAusgabe.ValueChanged += new System.EventHandler(this.numAnzahlAusgabe_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbRuecknahmebarcodes
            // 
            resources.ApplyResources(this.cbRuecknahmebarcodes, "cbRuecknahmebarcodes");
            this.cbRuecknahmebarcodes.Name = "cbRuecknahmebarcodes";
            this.cbRuecknahmebarcodes.UseVisualStyleBackColor = true;
            this.cbRuecknahmebarcodes.CheckedChanged += new System.EventHandler(this.cbRuecknahmebarcodes_CheckedChanged);
            // 
            // cbAusgabebarcodes
            // 
            resources.ApplyResources(this.cbAusgabebarcodes, "cbAusgabebarcodes");
            this.cbAusgabebarcodes.Checked = true;
            this.cbAusgabebarcodes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAusgabebarcodes.Name = "cbAusgabebarcodes";
            this.cbAusgabebarcodes.UseVisualStyleBackColor = true;
            this.cbAusgabebarcodes.CheckedChanged += new System.EventHandler(this.cbAusgabebarcodes_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // numAnzahlBericht
            // 
            resources.ApplyResources(this.numAnzahlBericht, "numAnzahlBericht");
            this.numAnzahlBericht.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numAnzahlBericht.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAnzahlBericht.Name = "numAnzahlBericht";
            this.numAnzahlBericht.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAnzahlBericht.ValueChanged += new System.EventHandler(this.numAnzahlBericht_ValueChanged);
            // 
            // ctrlEinstellungen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ctrlEinstellungen";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlRuecknahme.ResumeLayout(false);
            this.pnlRuecknahme.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAnzahlRuecknahme)).EndInit();
            this.pnlAusgabebarcodes.ResumeLayout(false);
            this.pnlAusgabebarcodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAnzahlAusgabe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAnzahlBericht)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numAnzahlAusgabe;
        private System.Windows.Forms.CheckBox cbRuecknahmebarcodes;
        private System.Windows.Forms.CheckBox cbAusgabebarcodes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numAnzahlRuecknahme;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlRuecknahme;
        private System.Windows.Forms.Panel pnlAusgabebarcodes;
        private System.Windows.Forms.LinkLabel llblKleiderkammerStandort;
        private System.Windows.Forms.LinkLabel llblDruckerAusgabe;
        private System.Windows.Forms.LinkLabel llblDruckerRuecknahme;
        private System.Windows.Forms.CheckBox cbBerichtDrucken;
        private System.Windows.Forms.NumericUpDown numAnzahlBericht;
        private System.Windows.Forms.Label label5;
    }
}
