namespace ZenraVo.Forms.InventarMassenerfassung.Wizard
{
    partial class Endseite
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Endseite));
            this.lvInventarnummern = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            resources.ApplyResources(this.Sidebar, "Sidebar");
            // 
            // lvInventarnummern
            // 
            resources.ApplyResources(this.lvInventarnummern, "lvInventarnummern");
            this.lvInventarnummern.Name = "lvInventarnummern";
            this.lvInventarnummern.UseCompatibleStateImageBehavior = false;
            this.lvInventarnummern.View = System.Windows.Forms.View.List;
            // 
            // Endseite
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lvInventarnummern);
            this.Name = "Endseite";
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Endseite_SetActive);
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.Endseite_WizardBack);
            this.WizardFinish += new System.ComponentModel.CancelEventHandler(this.Endseite_WizardFinish);
            this.Controls.SetChildIndex(this.lvInventarnummern, 0);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvInventarnummern;
    }
}
