using System;
using System.Windows.Forms;

namespace EvriRo.Verwaltung
{
    /// <summary>
    /// Dialog to add or rename a fire brigade (pTBL_FEUERWEHREN) from vDienstzeiten; missing in the
    /// first commit, written like its neighbour Dienstart.
    /// </summary>
    public partial class Feuerwehr : Form
    {     
        public enum Status { Neu, Aktualisieren };

        private Status myStatus;        
        private ZenraVo.BLL.Feuerwehr myFeuerwehr = null;

        private ZenraVo.BLL.PersonalDB PersonalDB;
        private ZenraVo.DAL.DataAccessSQLClient Dal;

        public Feuerwehr(Status pStatus, ZenraVo.BLL.Feuerwehr pFeuerwehr, ZenraVo.DAL.DataAccessSQLClient Dal)
        {
            InitializeComponent();
            
            myStatus = pStatus;
            myFeuerwehr = pFeuerwehr;
            this.Dal = Dal;

            PersonalDB = new ZenraVo.BLL.PersonalDB(this.Dal);

            if (myStatus.Equals(Status.Neu))
            {                
                this.Text = "Feuerwehr anlegen";
                // In Neu mode the field starts empty, so the button stays disabled until a valid
                // name is typed.
                huDatenfeldDynBezeichnung.bindControl(null);

                btnAktion.Text = "Anlegen";
            }
            else if (myStatus.Equals(Status.Aktualisieren))
            {
                this.Text = "Feuerwehr bearbeiten";
                // Aktualisieren requires a non-null pFeuerwehr; its ID is later used for the
                // update.
                huDatenfeldDynBezeichnung.bindControl(myFeuerwehr.Bezeichnung);

                btnAktion.Text = "Speichern";
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            // An unchanged field keeps the button disabled even when its value is valid, so an
            // edit that changes nothing cannot be saved.
            if (huDatenfeldDynBezeichnung.WurdeGeaendert)
            {
                if (huDatenfeldDynBezeichnung.IstKorrekt)
                    btnAktion.Enabled = true;
                else
                    btnAktion.Enabled = false;
            }
            else
            {
                btnAktion.Enabled = false;
            }
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            // Any status other than Neu updates the existing record.
            if (myStatus == Status.Neu)
            {
                PersonalDB.addFeuerwehr(huDatenfeldDynBezeichnung.Wert.ToString());

                // OK tells the caller that a name was written; cancelling closes without setting
                // it.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                PersonalDB.updateFeuerwehr(myFeuerwehr.ID, huDatenfeldDynBezeichnung.Wert.ToString());

                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
