/*
 * Wizard page for picking a location definition: the combo box is filled once in the constructor
 * from the stationary definitions in GlobalData.StandortDefinitionen, and Next stores the chosen
 * item in the public StandortDefinition field before jumping to page 4. Back returns to whichever
 * page preceded this one in the wizard's Seitenverlauf history.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using HuDIvWizard;


using ZenraVo.CTR;
using ZenraVo.BLL;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Objektumzug
{
    public class AuswahlDefinition : HuDIvWizard.InternalWizardPage
    {
        #region Konstruktoren, Deskonstruktoren
        public AuswahlDefinition()
        {
            InitializeComponent();
            fillCBStandortDefinitionen(GlobalData.StandortDefinitionen);
            GlobalData.Feldformat.Format(this);
        }//End Constructor
        #endregion
        /// <summary>
        /// Null until Next runs, and still null after Next if the list had no entries.
        /// </summary>
        public StandortDefinition StandortDefinition = null;
        #region Events

        #region SetActiveEvents
        private void AuswahlDefinition_SetActive(object sender, CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.NextBack);
        }//End Methode
        #endregion
        #region WizardBackEvents
        private void AuswahlDefinition_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Finds where page index 2 sits in the history and activates the entry before it; this
            // needs 2 to be recorded at position 1 or later.
            GetWizard().SetActivePage(GetWizard().Seitenverlauf[GetWizard().Seitenverlauf.IndexOf(2)-1]);
            e.Cancel = true;
        }//End Methode
        #endregion
        #region WizardNextEvents
        private void AuswahlDefinition_WizardNext(object sender, WizardPageEventArgs e)
        {
            
            // SelectedItem is null when the combo box has no entries.
            StandortDefinition = (StandortDefinition)cbStandortDefinition.SelectedItem;
      
            GetWizard().SetActivePage(4);
            e.Cancel = true;
        }//End Methode
        #endregion
        #endregion
        #region Methoden

        private void fillCBStandortDefinitionen(StandortDefinitionCollection pStandortDefinitionen)
        {

            cbStandortDefinition.Items.Clear();

            // Only the Stationaere definitions are offered.
            foreach (StandortDefinition stdDefinition in pStandortDefinitionen.Stationaere.Values)
            {

                cbStandortDefinition.Items.Add(stdDefinition);

            }

            // Preselecting the first entry gives Next a value whenever any definition exists.
            if (cbStandortDefinition.Items.Count > 0)
            {
                cbStandortDefinition.SelectedIndex = 0;
            }
        }
       #endregion

        #region Vom Erstellen von Wizard-Seiten generierte Methoden

        #region Felder

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox cbStandortDefinition;

        #endregion
        #region Objektinitialisierung


        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuswahlDefinition));
            this.cbStandortDefinition = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            this.Banner.Subtitle = "Wählen Sie die Standortdefinition aus, für die Sie einen neuen Standort anlegen mö" +
                "chten:";
            this.Banner.Title = "Standortdefinition auswählen";
            // 
            // cbStandortDefinition
            // 
            this.cbStandortDefinition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandortDefinition.FormattingEnabled = true;
            resources.ApplyResources(this.cbStandortDefinition, "cbStandortDefinition");
            this.cbStandortDefinition.Name = "cbStandortDefinition";
            // 
            // AuswahlDefinition
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbStandortDefinition);
            this.Name = "AuswahlDefinition";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.AuswahlDefinition_WizardBack);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.AuswahlDefinition_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.AuswahlDefinition_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.cbStandortDefinition, 0);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
