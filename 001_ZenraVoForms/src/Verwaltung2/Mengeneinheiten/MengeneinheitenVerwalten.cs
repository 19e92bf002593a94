/*
 * Shows a modal dialog that either creates a new Mengeneinheit or edits an existing one, depending
 * on the Status passed to the constructor. In edit mode the three fields are filled from the given
 * DataRow's Bezeichnung, IsDecimal and SAPKurzform columns. Every field's HasChanged event
 * re-evaluates whether btnAktion is enabled, and btnAktion_Click repeats that check through
 * checkAngaben before writing via GlobalData.DB. The caller learns the outcome from DialogResult:
 * OK after a save, Cancel after Abbrechen.
 */
using System.Data;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.CTR.Sprache;

using ZenraVo.Properties;
using log4net;
using System;
namespace ZenraVo.Forms.Verwaltung2.Mengeneinheiten
{
    public partial class MengeneinheitenVerwalten : Form
    {
        /// <summary>
        /// Neu adds a new record, while Aktualisieren updates the row handed to the constructor.
        /// </summary>
        public enum Status
        {
            Neu, Aktualisieren
        }

        private Status myStatus;
        /// <summary>
        /// This is null in Neu mode; in Aktualisieren mode its ID column identifies the record to
        /// update.
        /// </summary>
        private DataRow Mengeneinheit;


        public MengeneinheitenVerwalten(Status pStatus,DataRow Mengeneinheit)
        {
            this.myStatus = pStatus;
            this.Mengeneinheit = Mengeneinheit;
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            // KeyPreview is set in the designer, so this form-level handler sees key presses
            // before the focused field does.
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
            if (myStatus.Equals(Status.Neu))
            {
                this.Text = "Mengeneinheit anlegen";
                hfdBezeichnung.bindControl(null);
                hfdDezimal.bindControl(null);
                hfdKurzform.bindControl(null);
                btnAktion.Text = "Speichern";
            }
            else if (myStatus.Equals(Status.Aktualisieren))
            {
                this.Text = "Mengeneinheit bearbeiten";
                hfdBezeichnung.bindControl(this.Mengeneinheit["Bezeichnung"].ToString());
                hfdDezimal.bindControl(this.Mengeneinheit["IsDecimal"].ToString());
                // The trimmed value is used only for the emptiness test, so a whitespace-only
                // short form such as "  " binds null instead of blanks.
                String strKurzform=Mengeneinheit["SAPKurzform"].ToString().Trim();
                if (!String.IsNullOrEmpty(strKurzform))
                {
                    hfdKurzform.bindControl(this.Mengeneinheit["SAPKurzform"].ToString());
                }
                else {
                    hfdKurzform.bindControl(null);
                }
                btnAktion.Text = "Speichern";
            }
            // This runs last so that it acts on the texts set above.
            clsSprache.changeLanguage(this);
            
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            if (this.myStatus.Equals(Status.Neu))
            {
                if (this.checkAngaben())
                {
                    // Kurzform is not a Pflichtfeld, so an empty field is passed to the database
                    // as null.
                    String strKurzform=null;
                    if (hfdKurzform.Wert != null) {
                        strKurzform = hfdKurzform.Wert.ToString();
                    }
                    // checkAngaben has ensured Bezeichnung and Dezimal are valid;
                    // Convert.ToBoolean parses the Dezimal text, accepting "True" or "False" in
                    // any case.
                    GlobalData.DB.addMengeneinheit(hfdBezeichnung.Wert.ToString(), Convert.ToBoolean(hfdDezimal.Wert.ToString()), strKurzform);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }

                
            }
            else
            {
                if(this.checkAngaben()){
                    String strKurzform = null;
                    if (hfdKurzform.Wert != null)
                    {
                        strKurzform = hfdKurzform.Wert.ToString();
                    }
                    // The record's ID is read from the row given at construction and converted
                    // from its string form.
                    GlobalData.DB.updateMengeneinheit(Convert.ToInt32(Mengeneinheit["ID"].ToString()), hfdBezeichnung.Wert.ToString(), Convert.ToBoolean(hfdDezimal.Wert.ToString()), strKurzform);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Returns true only when both mandatory fields are valid and at least one of the three
        /// fields was changed. For example, opening an existing unit and pressing Speichern without
        /// editing returns false, and the dialog stays open. Kurzform's validity is not checked.
        /// </summary>
        private bool checkAngaben()
        {
            if (hfdBezeichnung.IstKorrekt && hfdDezimal.IstKorrekt)
            {
                
                if ((hfdBezeichnung.WurdeGeaendert || hfdDezimal.WurdeGeaendert || hfdKurzform.WurdeGeaendert))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else{
                return false;
            }
        }

        /// <summary>
        /// Applies the same condition as checkAngaben to btnAktion.Enabled, so the button state
        /// follows every edit.
        /// </summary>
        private void HasChanged(object sender, EventArgs e)
        {

            if (hfdBezeichnung.IstKorrekt  && hfdDezimal.IstKorrekt)
            {

                if ((hfdBezeichnung.WurdeGeaendert || hfdDezimal.WurdeGeaendert || hfdKurzform.WurdeGeaendert))
                {
                    btnAktion.Enabled = true;
                }
                else
                {
                    btnAktion.Enabled = false;
                }
            }
            else
            {
                btnAktion.Enabled = false;
            }
        }

        
    }

}
