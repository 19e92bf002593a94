namespace ZenraVo.Forms.Verwaltung2.DynListen
{
    partial class DynListenVerwaltung
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.toolStripMasken = new System.Windows.Forms.ToolStrip();
            this.tsbShowWizard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMasken.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMasken
            // 
            this.toolStripMasken.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMasken.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbShowWizard,
            this.toolStripSeparator1});
            this.toolStripMasken.Location = new System.Drawing.Point(0, 0);
            this.toolStripMasken.Name = "toolStripMasken";
            this.toolStripMasken.Size = new System.Drawing.Size(707, 25);
            this.toolStripMasken.TabIndex = 10;
            this.toolStripMasken.Text = "toolStrip1";
            // 
            // tsbShowWizard
            // 
            this.tsbShowWizard.Image = global::ZenraVo.Properties.Resources.add;
            this.tsbShowWizard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShowWizard.Name = "tsbShowWizard";
            this.tsbShowWizard.Size = new System.Drawing.Size(227, 22);
            this.tsbShowWizard.Text = "Dynamische Liste erstellen/bearbeiten";
            this.tsbShowWizard.Click += new System.EventHandler(this.tsbShowWizard_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // DynListenVerwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripMasken);
            this.Name = "DynListenVerwaltung";
            this.Size = new System.Drawing.Size(707, 472);
            this.toolStripMasken.ResumeLayout(false);
            this.toolStripMasken.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripMasken;
        private System.Windows.Forms.ToolStripButton tsbShowWizard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
