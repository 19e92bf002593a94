/*
 * Dialog for creating or editing one CO order record through two text fields. The constructor
 * picks the mode from the form type, binds the fields empty or from the given row, and disables
 * the action button. Each HasChanged event rechecks the fields and enables the button only when
 * all report IstKorrekt. The click then adds a record or updates the row's ID through Global.DB
 * and closes with OK.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ZenraVo.CTR;
using ZenraVo.ITF;
using ZenraVo.BLL;

namespace DalveDor.Verwaltung
{
    public partial class COAuftraege : Form
    {
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Button btnAbbrechen;
        private Global.Formtyp FormTyp;
        private ZenraVo.CTR.HuDatenfeldDyn feldCOAuftrag;
        private ZenraVo.CTR.HuDatenfeldDyn feldAuftragstext;

        /// <summary>
        /// Row being edited; null in Neu mode, and read only for its field values and its ID
        /// column.
        /// </summary>
        private DataRow _drCOAuftrag = null;

        public COAuftraege(Global.Formtyp pFormTyp, DataRow drCOAuftrag)
        {
            InitializeComponent();

            FormTyp = pFormTyp;
            _drCOAuftrag = drCOAuftrag;

            feldCOAuftrag.DAL = Global.DAL;
            feldAuftragstext.DAL = Global.DAL;

            // In Bearbeiten mode with a null row nothing is bound, and the designer title and
            // button text remain.
            if (FormTyp.Equals(Global.Formtyp.Neu))
            {
                feldCOAuftrag.bindControl(null);
                feldAuftragstext.bindControl(null);

                this.Text = "COAuftrag anlegen";
                this.btnAktion.Text = "Anlegen";
                btnAktion.Enabled = false;
            }
            else if (FormTyp.Equals(Global.Formtyp.Bearbeiten))
            {
                if (_drCOAuftrag != null)
                {
                    feldCOAuftrag.bindControl(_drCOAuftrag["COAuftrag"]);
                    feldAuftragstext.bindControl(_drCOAuftrag["Auftragstext"]);

                    // Stays off until a HasChanged event finds every field correct.
                    btnAktion.Enabled = false;

                    this.Text = "COAuftrag bearbeiten";
                    this.btnAktion.Text = "Speichern";
                }
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            bool allIsCorrect = true;

            // Only direct children with the exact type count; both fields qualify because they sit
            // on the form, not the footer panel.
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
            // Every form type other than Neu takes the update path, which casts the row's ID to
            // int.
            if (FormTyp == Global.Formtyp.Neu)
            {
                Global.DB.AddCOAuftrag(feldCOAuftrag.Wert, feldAuftragstext.Wert);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                Global.DB.UpdateCOAuftrag((int)_drCOAuftrag["ID"], feldCOAuftrag.Wert, feldAuftragstext.Wert);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

    }
}
