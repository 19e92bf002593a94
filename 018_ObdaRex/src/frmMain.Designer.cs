namespace ObdaRex
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbLaden = new System.Windows.Forms.ToolStripButton();
            this.tsbUebernehmen = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.miroVex = new ObdaRex.CTR.MiroVex_ForCIP();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLaden,
            this.tsbUebernehmen,
            this.tsbExport});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(800, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // tsbLaden
            // 
            this.tsbLaden.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbLaden.Name = "tsbLaden";
            this.tsbLaden.Text = "Excel laden";
            this.tsbLaden.Click += new System.EventHandler(this.tsbLaden_Click);
            // 
            // tsbUebernehmen
            // 
            this.tsbUebernehmen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbUebernehmen.Name = "tsbUebernehmen";
            this.tsbUebernehmen.Text = "Übernehmen";
            this.tsbUebernehmen.Click += new System.EventHandler(this.tsbUebernehmen_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Text = "Export";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslStatus});
            this.statusStrip.Location = new System.Drawing.Point(0, 528);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(800, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // tslStatus
            // 
            this.tslStatus.Name = "tslStatus";
            // 
            // miroVex
            // 
            this.miroVex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miroVex.Location = new System.Drawing.Point(0, 25);
            this.miroVex.Name = "miroVex";
            this.miroVex.Size = new System.Drawing.Size(800, 503);
            this.miroVex.TabIndex = 1;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.miroVex);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmMain";
            this.Text = "ObdaRex";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbLaden;
        private System.Windows.Forms.ToolStripButton tsbUebernehmen;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tslStatus;
        private ObdaRex.CTR.MiroVex_ForCIP miroVex;
    }
}
