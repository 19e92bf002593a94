namespace ZenraVo.Forms.InventarMassenerfassung.Wizard
{
    partial class ErweiterteFelder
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErweiterteFelder));
            this.flpFelder = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            this.Banner.Subtitle = "Btte füllen Sie die warengruppenabhängigen Felder";
            this.Banner.Title = "warengruppenabhängige Felder";
            // 
            // flpFelder
            // 
            resources.ApplyResources(this.flpFelder, "flpFelder");
            this.flpFelder.Name = "flpFelder";
            // 
            // ErweiterteFelder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.flpFelder);
            this.Name = "ErweiterteFelder";
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.StandortAnlegen_SetActive);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.StandortAnlegen_WizardNext);
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.StandortAnlegen_WizardBack);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.flpFelder, 0);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flpFelder;
    }
}
