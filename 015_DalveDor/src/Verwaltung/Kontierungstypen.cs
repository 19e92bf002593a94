/*
 * Dialog that creates or edits one Kontierungstyp, made of a code and a description; the Formtyp
 * passed in chooses the mode. The constructor binds both input fields either to empty values or to
 * the given row. Every HasChanged event from a field then re-evaluates whether the action button
 * may be pressed. On click, a new entry is first checked against existing codes before it is
 * added, while an edit is written back under the row's ID; both success paths close with
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo;
using ZenraVo.CTR;

namespace DalveDor.Verwaltung
{
    /// <summary>
    /// Bestellwesen-Stammdaten-Kontierungstypen
    /// </summary>
    public partial class Kontierungstypen : Form
    {
        //Variablen
        private Global.Formtyp FormTyp;
        /// <summary>
        /// Row being edited: its columns supply the initial field values, and its ID column is read
        /// again when saving.
        /// </summary>
        private DataRow _drKontierungstyp = null;
        
        //Konstruktor
        public Kontierungstypen(Global.Formtyp pFormTyp, DataRow drKontierungstyp)
        {
            InitializeComponent();
            
            FormTyp = pFormTyp;
            _drKontierungstyp = drKontierungstyp;

            feldKontierungstyp.DAL = Global.DAL;
            feldBeschreibung.DAL = Global.DAL;


            // A Formtyp other than Neu or Bearbeiten leaves the fields unbound and the button text
            // as the designer set it.
            if (FormTyp.Equals(Global.Formtyp.Neu))
            {
                feldKontierungstyp.bindControl(null);
                feldBeschreibung.bindControl(null);
                
                this.Text = "Kontierungstyp anlegen";
                btnAktion.Text = "Anlegen";
                btnAktion.Enabled = false;
            }
            else if (FormTyp.Equals(Global.Formtyp.Bearbeiten))
            {
                if (_drKontierungstyp != null)
                {
                    feldKontierungstyp.bindControl(_drKontierungstyp["Kontierung"]);
                    feldBeschreibung.bindControl(_drKontierungstyp["Beschreibung"]);
                    
                    // The button is disabled here as well; only huDatenfeldDyn_HasChanged turns it
                    // on.
                    btnAktion.Enabled = false;
                    this.Text = "Kontierung bearbeiten";
                    btnAktion.Text = "Speichern";
                }
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Cancel is reported to the caller so it can tell an aborted dialog from a saved one.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            bool ok = true;
            // Only direct children of the form are inspected, and the exact-type comparison skips
            // subclasses; both fields qualify, while the buttons sit inside pnlFooter.
            foreach (Control objControl in this.Controls)
            {
                if (objControl.GetType() == typeof(HuDatenfeldDyn))
                {
                    HuDatenfeldDyn feld = (HuDatenfeldDyn)objControl;
                    if (!feld.IstKorrekt)
                        ok = false;
                }
            }

            if (ok)
            {
                btnAktion.Enabled = true;
            }
            else
            {
                btnAktion.Enabled = false;
            }
        }

        /// <summary>
        /// Aktion neuer Datensatz hinzufügen bzw. bestehenden speichern (Kontierung)
        /// </summary>        
        private void btnAktion_Click(object sender, EventArgs e)
        {
            if (FormTyp == Global.Formtyp.Neu)
            {
                //Prüfung, ob Kontierung bereits existiert
                int iKontierungCount = Global.DB.GetKontierungstypCountByKontierung(
                    feldKontierungstyp.Wert);

                // A count above zero keeps the dialog open with a notice, so the user can change
                // the code and press the button again.
                if (iKontierungCount > 0)
                {
                    MessageBox.Show("Ein Kontierungstyp mit dieser Typbezeichnung existiert bereits.",
                        "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    Global.DB.AddKontierungstyp(
                        feldKontierungstyp.Wert, feldBeschreibung.Wert);

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {   
                // Edit path: the row's ID column is cast to int and sent together with both
                // current field values.
                Global.DB.UpdateKontierungstyp(
                    (int)_drKontierungstyp["ID"],
                    feldKontierungstyp.Wert, feldBeschreibung.Wert);

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
