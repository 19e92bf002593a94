/*
 * Dialog that creates or edits a Materialtyp, made of a name and the two BIT fields Dienstleistung
 * and Aktiv; the Formtyp passed in chooses the mode. Construction binds the three fields either to
 * empty values, with Aktiv preset to true, or to the given row. Each field's HasChanged event
 * re-checks validity and toggles the action button. Saving adds or updates the entry through
 * Global.DB and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo;
using ZenraVo.CTR;

namespace DalveDor.Verwaltung
{
    public partial class Materialtypen : Form
    {

        #region Variablen
        private Global.Formtyp FormTyp;
        /// <summary>
        /// Source row in Bearbeiten mode; its ID column is read again when saving.
        /// </summary>
        private DataRow _drMaterialtyp = null;
        #endregion
        #region Konstruktor
        /// <summary>
        /// Konstruktor mit Parametern
        /// </summary>
        /// <param name="pFormTyp">Formtyp</param>
        public Materialtypen(Global.Formtyp pFormTyp, DataRow drMaterialtyp)
        {
            InitializeComponent();
            
            FormTyp = pFormTyp;
            _drMaterialtyp = drMaterialtyp;

            feldBezeichnung.DAL = Global.DAL;
            feldDienstleistung.DAL = Global.DAL;
            feldAktiv.DAL = Global.DAL;

            if (FormTyp.Equals(Global.Formtyp.Neu))
            {
                feldBezeichnung.bindControl(null);
                feldDienstleistung.bindControl(null);
                // A newly created Materialtyp starts out active.
                feldAktiv.bindControl(true);
                this.Text = "Materialtyp anlegen";
                btnAktion.Text = "Anlegen";
                btnAktion.Enabled = false;
            }
            else if (FormTyp.Equals(Global.Formtyp.Bearbeiten))
            {
                if (_drMaterialtyp != null)
                {
                    feldBezeichnung.bindControl(_drMaterialtyp["Bezeichnung"]);
                    feldDienstleistung.bindControl(_drMaterialtyp["Dienstleistung"]);
                    feldAktiv.bindControl(_drMaterialtyp["Aktiv"]);
                    // Stays off until a field change passes the check in
                    // huDatenfeldDyn_HasChanged.
                    btnAktion.Enabled = false;
                    this.Text = "Materialtyp bearbeiten";
                    btnAktion.Text = "Speichern";
                }
            }
        }
        #endregion
        #region Methoden
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Enables the action button only when every HuDatenfeldDyn placed directly on the form
        /// reports IstKorrekt; a single incorrect field disables it again.
        /// </summary>
        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            bool ok = true;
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
        #endregion

        private void btnAktion_Click(object sender, EventArgs e)
        {
            // Neu inserts the three field values at once; any other Formtyp takes the update path
            // keyed by the row's ID.
            if (FormTyp == Global.Formtyp.Neu)
            {
                Global.DB.AddMaterialtyp(feldBezeichnung.Wert, feldDienstleistung.Wert, feldAktiv.Wert);

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {   
                Global.DB.UpdateMaterialtyp((int)_drMaterialtyp["ID"], feldBezeichnung.Wert, feldDienstleistung.Wert, feldAktiv.Wert);

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
