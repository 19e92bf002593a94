/*
 * First wizard page: the user chooses between converting an existing location and creating a new
 * one. The choice sets ObjekteWiz.Status, which later pages read to decide where their location
 * comes from and where Zurück leads.
 */
using System.ComponentModel;
using System.Drawing;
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
    public class Startseite : HuDIvWizard.ExternalWizardPage
    {
        private RadioButton rbObjektUmwandeln;
        private Label label1;

        private RadioButton rbObjektNeu;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label2;



        public Startseite()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
           
            GlobalData.Feldformat.Format(this);
        }






        /// <summary>
        /// Only Weiter is offered here, with no Abbrechen, unlike on the later pages.
        /// </summary>
        private void Startseite_SetActive(object sender, CancelEventArgs e)
        {
            SetWizardButtons(HuDIvWizard.WizardButtons.Weiter);
        }

        private void Startseite_WizardNext(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            ObjekteWiz wizard = (ObjekteWiz)GetWizard();
            // Any state other than rbObjektUmwandeln being checked counts as StandortNeu, and
            // rbObjektNeu starts checked in the designer settings; this page never sets
            // StandortErweitern.
            if (rbObjektUmwandeln.Checked)
                wizard.Status = ObjekteWiz.StatusEnum.StandortUmwandeln;
            else
                wizard.Status = ObjekteWiz.StatusEnum.StandortNeu;

            // StandortNeu leads to index 1 (the StandortNeu page) and StandortUmwandeln to index 3
            // (AuswahlStandort); index 2 is never reached from here.
            if (wizard.Status == ObjekteWiz.StatusEnum.StandortNeu)
            {
                wizard.SetActivePage(1);

            }
            else
            {
                wizard.SetActivePage(3);
            }
            // Set after the explicit jump, as StandortErweitern and Objektdetails_WizardBack also
            // do after their own jumps.
            e.Cancel = true;

        }

        #region Clean up any resources being used.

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
        #endregion

        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Startseite));
            this.rbObjektUmwandeln = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rbObjektNeu = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            resources.ApplyResources(this.Sidebar, "Sidebar");
            // 
            // rbObjektUmwandeln
            // 
            resources.ApplyResources(this.rbObjektUmwandeln, "rbObjektUmwandeln");
            this.rbObjektUmwandeln.Name = "rbObjektUmwandeln";
            this.rbObjektUmwandeln.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rbObjektNeu
            // 
            resources.ApplyResources(this.rbObjektNeu, "rbObjektNeu");
            this.rbObjektNeu.Checked = true;
            this.rbObjektNeu.Name = "rbObjektNeu";
            this.rbObjektNeu.TabStop = true;
            this.rbObjektNeu.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Startseite
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rbObjektNeu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbObjektUmwandeln);
            this.Name = "Startseite";
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.Startseite_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Startseite_SetActive);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.Controls.SetChildIndex(this.rbObjektUmwandeln, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.rbObjektNeu, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



    }
}
