/*
 * Dialog for creating or editing a buyer group with a name field and an active flag. The
 * constructor binds both fields from the given row, or to empty and true for a new group, and
 * leaves the action button disabled. HasChanged from either field scans the form's fields and
 * enables the button only once all are correct. The click calls AddEKGruppe or UpdateEKGruppe on
 * Global.DB, sets OK and closes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ZenraVo.CTR;
using ZenraVo.ITF;
using ZenraVo.BLL;

namespace DalveDor.Verwaltung
{
    public partial class EKGruppeNeuBearbeiten : Form
    {
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Button btnAbbrechen;
        private Global.Formtyp FormTyp;
        private ZenraVo.CTR.HuDatenfeldDyn feldBezeichnung;
        private ZenraVo.CTR.HuDatenfeldDyn feldAktiv;

        /// <summary>
        /// Source row in edit mode; its Bezeichnung, Aktiv and ID columns are read, and it is null
        /// for new groups.
        /// </summary>
        private DataRow _drEKGruppe = null;

        public EKGruppeNeuBearbeiten(Global.Formtyp pFormTyp, DataRow drEKGruppe)
        {
            InitializeComponent();

            FormTyp = pFormTyp;
            _drEKGruppe = drEKGruppe;

            // The data access object is set on both fields before bindControl runs in either
            // branch.
            feldBezeichnung.DAL = Global.DAL;
            feldAktiv.DAL = Global.DAL;

            if (FormTyp.Equals(Global.Formtyp.Neu))
            {
                feldBezeichnung.bindControl(null);
                // New groups start with the active flag set.
                feldAktiv.bindControl(true);

                this.Text = "Einkäufergruppe anlegen";
                this.btnAktion.Text = "Anlegen";
                btnAktion.Enabled = false;
            }
            else if (FormTyp.Equals(Global.Formtyp.Bearbeiten))
            {
                if (_drEKGruppe != null)
                {
                    feldBezeichnung.bindControl(_drEKGruppe["Bezeichnung"]);
                    feldAktiv.bindControl(_drEKGruppe["Aktiv"]);

                    btnAktion.Enabled = false;

                    this.Text = "Einkäufergruppe bearbeiten";
                    this.btnAktion.Text = "Speichern";
                }
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            bool allIsCorrect = true;

            // Walks only the form's direct controls and matches the exact field type, so a field
            // placed inside a panel would be skipped.
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                if (c.GetType() == typeof(HuDatenfeldDyn))
                {
                    HuDatenfeldDyn objhuDatenfeldDyn = (HuDatenfeldDyn)c;
                    if (!objhuDatenfeldDyn.IstKorrekt)
                    {
                        allIsCorrect = false;
                    }
                }
            }

            if (allIsCorrect)
            {
                btnAktion.Enabled = true;
            }
            else
            {
                btnAktion.Enabled = false;
            }
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            // Any type other than Neu updates the stored row by its ID, cast to int.
            if (FormTyp == Global.Formtyp.Neu)
            {
                Global.DB.AddEKGruppe(feldBezeichnung.Wert, feldAktiv.Wert);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                Global.DB.UpdateEKGruppe((int)_drEKGruppe["ID"], feldBezeichnung.Wert, feldAktiv.Wert);
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
