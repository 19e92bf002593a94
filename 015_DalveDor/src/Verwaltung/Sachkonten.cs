/*
 * Dialog for creating or editing one Sachkonto row with two required text fields. The constructor
 * picks the mode from pFormTyp, binds the fields either to nothing or to the given row, and leaves
 * the action button disabled. Every HasChanged event from either field checks both fields again
 * and enables the button only while all of them are correct. On click the values go to Global.DB
 * as an insert, or as an update keyed by the row's ID, and the dialog closes with OK so the caller
 * can reload.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DalveDor.Verwaltung
{
    public partial class Sachkonten : Form
    {
        private Global.Formtyp FormTyp;
        private DataRow _drSachkonto = null;
        
        public Sachkonten(Global.Formtyp pFormTyp, DataRow drCOAuftrag)
        {
            InitializeComponent();
            FormTyp = pFormTyp;
            this._drSachkonto = drCOAuftrag;

            feldSachkonto.DAL = Global.DAL;
            feldBeschreibung.DAL = Global.DAL;
            
            if (FormTyp.Equals(Global.Formtyp.Neu))
            {
                feldSachkonto.bindControl(null);
                feldBeschreibung.bindControl(null);
                this.Text = "Sachkonto anlegen";
                this.btnAktion.Text = "Anlegen";
                btnAktion.Enabled = false;
            }
            else if (FormTyp.Equals(Global.Formtyp.Bearbeiten))
            {
                // In edit mode with a null row nothing is bound, and the title and button keep
                // their designer texts.
                if (_drSachkonto != null)
                {
                    feldSachkonto.bindControl(_drSachkonto["Sachkonto"]);
                    feldBeschreibung.bindControl(_drSachkonto["Beschreibung"]);
                    
                    btnAktion.Enabled = false;
                    
                    this.Text = "Sachkonto bearbeiten";
                    this.btnAktion.Text = "Speichern";
                }
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            bool check = true;
            // Only direct children of the form are scanned, and only controls whose exact type is
            // HuDatenfeldDyn count; both fields sit directly on the form.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                {
                    ZenraVo.CTR.HuDatenfeldDyn myCtrl = (ZenraVo.CTR.HuDatenfeldDyn)ctrl;

                    if (!myCtrl.IstKorrekt)
                    {
                        check = false;
                    }
                }
            }

            if (check)
                btnAktion.Enabled = true;
            else
                btnAktion.Enabled = false;
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            if (FormTyp == Global.Formtyp.Neu)
            {
                Global.DB.AddSachkonto(feldSachkonto.Wert, feldBeschreibung.Wert);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Edit mode reads the ID column of the row passed to the constructor and casts it
                // to int.
                Global.DB.UpdateSachkonto((int)_drSachkonto["ID"], this.feldSachkonto.Wert, this.feldBeschreibung.Wert);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
