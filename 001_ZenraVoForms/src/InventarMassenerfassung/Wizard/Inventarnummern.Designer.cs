namespace ZenraVo.Forms.InventarMassenerfassung.Wizard
{
    partial class Inventarnummern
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Inventarnummern));
            this.lvInventarnummern = new System.Windows.Forms.ListView();
            this.lblHinweis = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            this.Banner.Subtitle = "Die folgenden Inventarnummern werden erzeugt:";
            this.Banner.Title = "Inventarnummern";
            // 
            // lvInventarnummern
            // 
            resources.ApplyResources(this.lvInventarnummern, "lvInventarnummern");
            this.lvInventarnummern.Name = "lvInventarnummern";
            this.lvInventarnummern.UseCompatibleStateImageBehavior = false;
            this.lvInventarnummern.View = System.Windows.Forms.View.List;
            // 
            // lblHinweis
            // 
            this.lblHinweis.ForeColor = System.Drawing.Color.DarkGoldenrod;
            resources.ApplyResources(this.lblHinweis, "lblHinweis");
            this.lblHinweis.Name = "lblHinweis";
            // 
            // Inventarnummern
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblHinweis);
            this.Controls.Add(this.lvInventarnummern);
            this.Name = "Inventarnummern";
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.StandortAnlegen_SetActive);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.StandortAnlegen_WizardNext);
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.StandortAnlegen_WizardBack);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.lvInventarnummern, 0);
            this.Controls.SetChildIndex(this.lblHinweis, 0);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvInventarnummern;
        private System.Windows.Forms.Label lblHinweis;
    }
}
