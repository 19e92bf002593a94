/*
 * Dialog for adding or editing a company record with a name and a barcode number; the caller
 * passes the mode and, for editing, the source row. The constructor sets the title, button text
 * and field contents from the mode. The single action button runs checkAngaben before calling
 * addFirma or updateFirma. checkAngaben requires both fields to be valid and the barcode not to
 * belong to another company.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;

namespace ZenraVo.Forms.Verwaltung2.Firmen
{
    public partial class FirmenVerwalten : Form
    {
        public enum Status
        {
            Neu,
            Aktualisieren
        }

        /// <summary>
        /// Source row for editing; only Aktualisieren mode reads it, so it may be null in Neu mode.
        /// </summary>
        private DataRow Firma;
        private FirmenVerwalten.Status myStatus;

        #region Konstruktor
        public FirmenVerwalten(Status pStatus, DataRow Firma)
        {
            myStatus = pStatus;
            this.Firma = Firma;

            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);

            // New mode starts with empty fields, while update mode preloads Name and Barcodenummer
            // from the row.
            if (myStatus.Equals(Status.Neu))
            {
                this.Text = GlobalData.ResourceManager.GetString("Autogen387", GlobalData.CultureInfo);
                feldfrmname.bindControl(null);
                feldBarcode.bindControl(null);
                btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen343", GlobalData.CultureInfo);
            }
            else if (myStatus.Equals(Status.Aktualisieren))
            {
                this.Text = GlobalData.ResourceManager.GetString("Autogen388", GlobalData.CultureInfo);
                feldfrmname.bindControl(this.Firma["Name"].ToString());
                feldBarcode.bindControl(this.Firma["Barcodenummer"].ToString());
                btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen216", GlobalData.CultureInfo);
            }

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }
        #endregion

        #region Cancel Button
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region Speichern Button
        private void btnAktion_Click(object sender, EventArgs e)
        {
            // Any status other than Neu is treated as an update and uses the row's ID.
            if (myStatus.Equals(Status.Neu))
            {
                if (checkAngaben() == true)
                {
                    // Änderungen speichern
                    GlobalData.DB.addFirma((feldfrmname.Wert).ToString(), (feldBarcode.Wert).ToString());
                    // Dialog erfolgreich geschlossen
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                if (checkAngaben() == true)
                {
                    // Änderungen speichern
                    GlobalData.DB.updateFirma(Convert.ToInt32(Firma["ID"].ToString()), (feldfrmname.Wert).ToString(), (feldBarcode.Wert).ToString());
                    // Dialog erfolgreich geschlossen
                    DialogResult = DialogResult.OK;
                    Close();
                }                
            }
        }
        #endregion
        #region übergebene Angaben prüfen
        /// <summary>
        /// Returns true only if both fields pass their own checks and existsFirma_Barcode reports
        /// no conflict; a duplicate shows a message and keeps the dialog open for correction.
        /// </summary>
        private bool checkAngaben()
        {
            if (feldfrmname.IstKorrekt && feldBarcode.IstKorrekt)
            {
                if (myStatus.Equals(Status.Aktualisieren))
                {
                    // The edited row's ID is passed along, so the lookup can leave out that
                    // company's own barcode.
                    if (!(GlobalData.DB.existsFirma_Barcode(feldBarcode.Wert.ToString(), Convert.ToInt32(Firma["ID"]))))
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen389", GlobalData.CultureInfo));
                        return false;
                    }
                }
                else
                {
                    // A new record has no ID yet, so -1 is passed in its place.
                    if (!(GlobalData.DB.existsFirma_Barcode(feldBarcode.Wert.ToString(), -1)))
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen389", GlobalData.CultureInfo));
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
