/*
 * First page of the mask wizard: two radio buttons decide whether the shared MaskenObjekt is set
 * up for a new mask or for editing an existing one, and Next jumps straight to the matching page
 * by index.
 */
using System.ComponentModel;
using System.Windows.Forms;

using HuDIvWizard;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Masken
{
    public class Startseite : HuDIvWizard.ExternalWizardPage
    {
        #region Felder
        /// <summary>
        /// Same instance the wizard passes to all its pages, so the status set here is what later
        /// pages see.
        /// </summary>
        MaskenObjekt oMaskenObject = null;
        #endregion

        #region Konstruktoren, Deskonstruktoren
        public Startseite(MaskenObjekt oMaskenObject)
        {
            InitializeComponent();
            this.oMaskenObject = oMaskenObject;
            GlobalData.Feldformat.Format(this);
        }//End Constructor
        #endregion

        #region Events

        #region SetActiveEvents
        private void Startseite_SetActive(object sender, CancelEventArgs e)
        {
            // Only Next is offered, since nothing precedes this page.
            SetWizardButtons(WizardButtons.Next);
        }//End Methode
        #endregion
        #region WizardNextEvents
        private void Startseite_WizardNext(object sender, WizardPageEventArgs e)
        {
            WizardSheet pWizardSheet = GetWizard();
            int iActiveIndex = pWizardSheet.GetActiveIndex();

            // The buttons are exclusive, so at most one branch runs; the designer checks
            // rbMaskeBearbeiten by default.
            if (rbNeueMaske.Checked == true)
            {
                oMaskenObject.aktuellerMaskenStatus = MaskenObjekt.Status.NeuVonStartseite;
                // Index 2 is MaskenNeuBearbeiten in MaskenWiz's page order, skipping the selection
                // page at 1.
                pWizardSheet.SetActivePage(2);
                // Cancelling the event stops the default move to the next page, so the explicit
                // jump stands.
                e.Cancel = true;
            }
            if (rbMaskeBearbeiten.Checked == true)
            {
                oMaskenObject.aktuellerMaskenStatus = MaskenObjekt.Status.Aendern;
                // Index 1 is MaskenAuswahl, where an existing mask is picked.
                pWizardSheet.SetActivePage(1);
                e.Cancel = true;
            }
           
        }//End Methode
        #endregion

        #endregion

        #region Vom Erstellen von Wizard-Seiten generierte Methoden

        #region Felder

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton rbNeueMaske;
        private System.Windows.Forms.RadioButton rbMaskeBearbeiten;
        #endregion
        #region Objektinitialisierung


        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden. 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Startseite));
            this.rbNeueMaske = new System.Windows.Forms.RadioButton();
            this.rbMaskeBearbeiten = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            resources.ApplyResources(this.Sidebar, "Sidebar");
            // 
            // rbNeueMaske
            // 
            resources.ApplyResources(this.rbNeueMaske, "rbNeueMaske");
            this.rbNeueMaske.Name = "rbNeueMaske";
            this.rbNeueMaske.UseVisualStyleBackColor = true;
            // 
            // rbMaskeBearbeiten
            // 
            resources.ApplyResources(this.rbMaskeBearbeiten, "rbMaskeBearbeiten");
            this.rbMaskeBearbeiten.Checked = true;
            this.rbMaskeBearbeiten.Name = "rbMaskeBearbeiten";
            this.rbMaskeBearbeiten.TabStop = true;
            this.rbMaskeBearbeiten.UseVisualStyleBackColor = true;
            // 
            // Startseite
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbMaskeBearbeiten);
            this.Controls.Add(this.rbNeueMaske);
            this.Name = "Startseite";
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.Startseite_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Startseite_SetActive);
            this.Controls.SetChildIndex(this.rbNeueMaske, 0);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.Controls.SetChildIndex(this.rbMaskeBearbeiten, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Überschriebene Methoden

        /// <summary>
        /// Bereinigen der verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }
}
