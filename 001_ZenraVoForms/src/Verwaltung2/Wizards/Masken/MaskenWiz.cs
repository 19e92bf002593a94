/*
 * Builds a fixed six-page mask wizard in which every page receives the same MaskenObjekt, created
 * here with the caller's mask ID, so choices made on one page are visible to the later ones. The
 * order in which pages are added fixes their indices, and pages jump by those indices (the start
 * page goes to 1 or 2), so reordering them breaks navigation. After the wizard closes,
 * getMaskenObjekt hands the shared object back to the caller.
 */
using System.Windows.Forms;

using HuDIvWizard;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Masken
{
    /// <summary>
    /// Summary description for MaskenWiz.
    /// </summary>
    public class MaskenWiz : WizardSheet
    {
        #region Felder

        private MaskenObjekt mObject;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Konstruktoren, Deskonstruktoren

        /// <summary>
        /// Constructor
        /// </summary>
        public MaskenWiz(int MaskenID)
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
            // Set after InitializeComponent so these values override whatever the resources
            // applied.
            this.Size = new System.Drawing.Size(600, 450);
            this.StartPosition = FormStartPosition.CenterScreen;
            mObject = new MaskenObjekt();
            mObject.MaskenID = MaskenID;

            // Index 0; MaskenAuswahl is 1 and MaskenNeuBearbeiten is 2, the targets Startseite
            // jumps to.
            this.Pages.Add(new Startseite(mObject));
            this.Pages.Add(new MaskenAuswahl(mObject));
            this.Pages.Add(new MaskenNeuBearbeiten(mObject));
            this.Pages.Add(new MaskenFelder(mObject));
            this.Pages.Add(new MaskenFelderNeuBearbeiten(mObject));
            this.Pages.Add(new Endseite(mObject));
            
            GlobalData.Feldformat.Format(this);
        }

        #endregion


        public MaskenObjekt getMaskenObjekt()
        {
            return mObject;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Vom Erstellen von Wizard-Seiten generierte Methoden

        #region Objektinitialisierung

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden. 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaskenWiz));
            this.SuspendLayout();
            // 
            // MaskenWiz
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaskenWiz";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
