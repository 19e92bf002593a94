/*
 * Lets the user pick a location from GlobalData.Standorte.Stationaere in a required field and
 * hands that choice to the wizard. Weiter is enabled only while the field is IstKorrekt, which is
 * checked on every change and again on activation. On Weiter a valid choice is stored in
 * wizard.Standort and the wizard jumps to page index 3. Zurück always jumps to page 0. Both
 * handlers set e.Cancel after choosing the page themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SCS = System.Configuration;
using ZenraVo;
using ZenraVo.CTR;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.ITF;
using ZenraVo.LIC;
using ElnoNoIvLOG.Contract;
using ZenraVo.Forms.Verwaltung2.Wizards.Objekte;



namespace ZenraVo.Forms.Verwaltung2.Wizards.Objekte
{
    public class StandortErweitern : HuDIvWizard.ExternalWizardPage
    {
        private Label label1;

        /// <summary>
        /// Built in code rather than by the designer, so the constructor configures it, places it
        /// at (125, 16) and adds it to Controls.
        /// </summary>
        private CTR.HuDatenfeld<BLL.Standort> feldStandort = new CTR.HuDatenfeld<BLL.Standort>();






        public StandortErweitern()
        {
            this.InitializeComponent();

            feldStandort.UserRights = GlobalData.UserRights;
            feldStandort.Stammdaten = GlobalData.Standorte.Stationaere;
            feldStandort.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen45", GlobalData.CultureInfo);
            feldStandort.Pflichtfeld = true;

            feldStandort.bindControl(null);
            feldStandort.Left = 125;
            feldStandort.Top = 16;

            feldStandort.HasChanged += new CTR.HuDatenfeld<BLL.Standort>.HasChangedEventHandler(feldStandort_HasChanged);

            Controls.Add(feldStandort);

            GlobalData.Feldformat.Format(this);
        }

        void feldStandort_HasChanged(object sender, EventArgs e)
        {
              if (feldStandort.IstKorrekt)
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Abbrechen | HuDIvWizard.WizardButtons.Weiter);
            else
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Abbrechen);
        }

        /// <summary>
        /// Recomputes the buttons on entry, because the field may already hold a valid location
        /// when the user returns to this page.
        /// </summary>
        private void Startseite_SetActive(object sender, CancelEventArgs e)
        {
            if (feldStandort.IstKorrekt)
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Abbrechen | HuDIvWizard.WizardButtons.Weiter);
            else
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Abbrechen);
        }

        /// <summary>
        /// An invalid choice leaves wizard.Standort unchanged and triggers no jump; e.Cancel is set
        /// in both cases.
        /// </summary>
        private void Startseite_WizardNext(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            if (feldStandort.IstKorrekt)
            {
                ObjekteWiz wizard = (ObjekteWiz)GetWizard();
                wizard.Standort = feldStandort.Wert;

                // Index 3 is AuswahlStandort in the order ObjekteWiz adds its pages.
                GetWizard().SetActivePage(3);
            }

            e.Cancel = true;
        }

        /// <summary>
        /// Always returns to index 0, Startseite, whichever page was shown before.
        /// </summary>
        private void StandortErweitern_WizardBack(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            GetWizard().SetActivePage(0);

            e.Cancel = true;
        }



        #region Vom Windows Form Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandortErweitern));
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            resources.ApplyResources(this.Sidebar, "Sidebar");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // StandortErweitern
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Name = "StandortErweitern";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.StandortErweitern_WizardBack);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.Startseite_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Startseite_SetActive);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
