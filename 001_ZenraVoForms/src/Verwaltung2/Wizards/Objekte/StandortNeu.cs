/*
 * First page of the location path in ObjekteWiz: two radio buttons choose between extending an
 * existing location (checked by default in the designer) and creating a new root. Next writes the
 * choice into the wizard's Status, which StandortAnlegen reads, and jumps to page 3 for extending
 * or page 2 for a new root. Back always returns to page 0. Both handlers set e.Cancel after
 * choosing the page themselves.
 */
using System.ComponentModel;
using System.Windows.Forms;
using HuDIvWizard;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Objekte
{
    /// <summary>
    /// Wizard-Seite zur Auswahl zwischen Neuanlage und Erweiterung eines Standorts
    /// </summary>
	public class StandortNeu : ExternalWizardPage
	{
		private System.Windows.Forms.RadioButton rbErweitern;
		private System.Windows.Forms.RadioButton rbNeu;

		public StandortNeu()
		{
			InitializeComponent();
			GlobalData.Feldformat.Format(this);
		}
        /// <summary>
        /// Buttons entsprechend anpassen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Startseite_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Next is always enabled because one of the two radio buttons is always checked.
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
        }

        /// <summary>
        /// Je nach Auswahl zur Erweiterung eines bestehenden Standorts oder zur Neuanlage wechseln.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void Startseite_WizardNext(object sender, WizardPageEventArgs e)
		{
            // Any state other than rbErweitern checked, which means rbNeu, takes the new-root
            // path.
            if (rbErweitern.Checked)
            {
                ObjekteWiz ObjektWiz = (ObjekteWiz)GetWizard();
                ObjektWiz.Status = ObjekteWiz.StatusEnum.StandortErweitern;
                GetWizard().SetActivePage(3);
            }
            else
            {
                ObjekteWiz ObjektWiz=(ObjekteWiz)GetWizard();
                ObjektWiz.Status = ObjekteWiz.StatusEnum.StandortNeu;
                GetWizard().SetActivePage(2);
            }
            e.Cancel = true;
		}

        private void StandortNeu_WizardBack(object sender, WizardPageEventArgs e)
        {
            base.GetWizard().SetActivePage(0);
            e.Cancel = true;
        }

		#region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Die benötigte Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden. 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandortNeu));
            this.rbErweitern = new System.Windows.Forms.RadioButton();
            this.rbNeu = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            resources.ApplyResources(this.Sidebar, "Sidebar");
            // 
            // rbErweitern
            // 
            resources.ApplyResources(this.rbErweitern, "rbErweitern");
            this.rbErweitern.Checked = true;
            this.rbErweitern.Name = "rbErweitern";
            this.rbErweitern.TabStop = true;
            this.rbErweitern.UseVisualStyleBackColor = true;
            // 
            // rbNeu
            // 
            resources.ApplyResources(this.rbNeu, "rbNeu");
            this.rbNeu.Name = "rbNeu";
            this.rbNeu.UseVisualStyleBackColor = true;
            // 
            // StandortNeu
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbErweitern);
            this.Controls.Add(this.rbNeu);
            this.Name = "StandortNeu";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.StandortNeu_WizardBack);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.Startseite_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Startseite_SetActive);
            this.Controls.SetChildIndex(this.rbNeu, 0);
            this.Controls.SetChildIndex(this.rbErweitern, 0);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
        
	
	}
}
