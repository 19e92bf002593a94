/*
 * Lets the user pick an existing stationary location and stores it in ObjekteWiz.NeuerStandort.
 * Next is enabled only while the location field is valid; this is checked when the page is
 * activated and on every change. Both Next and Back cancel the default step and jump to fixed page
 * indexes, 3 and 0.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;
using ZenraVo.BLL;
using HuDIvWizard;
using ZenraVo.CTR;
using HuDIvRessourceManager.Contract;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Objektumzug
{
    public class StandortErweitern : ExternalWizardPage
    {
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Created in code rather than by the designer; the constructor binds it to the stationary
        /// locations and the user rights, marks it mandatory and places it at (125, 16).
        /// </summary>
        private HuDatenfeld<Standort> feldStandort = new HuDatenfeld<Standort>();

        #region Konstruktoren und Destruktor

        /// <summary>
        /// Erzeugt die Seite zur Auswahl eines bestehenden Standortes.
        /// </summary>
        public StandortErweitern()
        {
            InitializeComponent();
            feldStandort.UserRights = GlobalData.UserRights;
            feldStandort.Stammdaten = GlobalData.Standorte.Stationaere;
            feldStandort.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen45", GlobalData.CultureInfo);
            feldStandort.Pflichtfeld = true;
            // The field starts with no location selected.
            feldStandort.bindControl(null);
            feldStandort.Left = 125;
            feldStandort.Top = 16;
            feldStandort.HasChanged += new HuDatenfeld<Standort>.HasChangedEventHandler(feldStandort_HasChanged);
            this.Controls.Add(feldStandort);
            GlobalData.Feldformat.Format(this);
            
        }
        #endregion

        void feldStandort_HasChanged(object sender, EventArgs e)
        {
            // Keeps the Next button in line with the field's validity after every change.
            if (feldStandort.IstKorrekt)
                SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            else 
                SetWizardButtons(WizardButtons.Back);
        }

        #region Methoden

        private void Startseite_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (feldStandort.IstKorrekt)
                SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            else
                SetWizardButtons(WizardButtons.Back);

        }

        /// <summary>
        /// Nachfolger Methode im Wizard
        /// </summary>
        private void Startseite_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (feldStandort.IstKorrekt)
            {
                ObjekteWiz wiz = (ObjekteWiz)(this.GetWizard());
                wiz.NeuerStandort = feldStandort.Wert;
                GetWizard().SetActivePage(3);
            }
            // Cancel is set in both cases: a valid choice has already moved the wizard to page
            // index 3, and an invalid one leaves the user on this page.
            e.Cancel = true;
        }



        private void StandortErweitern_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Back always returns to page index 0, whichever page came before.
            GetWizard().SetActivePage(0);
            e.Cancel = true;

        }

        #endregion



        #region Generated Code
        /// <summary>
        /// Required designer variable.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StandortErweitern));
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
