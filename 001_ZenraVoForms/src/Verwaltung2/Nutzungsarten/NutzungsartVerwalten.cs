/*
 * Dialog for creating or editing a usage type: its name, its active flag and a repeat interval.
 * The parameterless constructor prepares a new entry, and the other fills the fields from an
 * existing one. The Status set by the constructor decides in the save handler whether the record
 * is added or updated. The interval is stored as one integer and converted to and from years,
 * months or days at 518400, 43200 and 1440 units each. After saving, the global usage-type cache
 * is updated and the dialog result is OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using ZenraVo.BLL;
using ZenraVo.CTR;

namespace ZenraVo.Forms.Verwaltung2.Nutzungsarten
{
    public partial class NutzungsartVerwalten : Form
    {
        /// <summary>
        /// Fixed by the constructor used; btn_Speichern_Click branches on it.
        /// </summary>
        public enum Status { neu, aktualisieren }

        private Status myStatus;
        /// <summary>
        /// Set only when editing; its ID and the object itself are passed to the update.
        /// </summary>
        private Nutzungsart alterNutzungsart;

        private NutzungsartDB NutzungsartDB;

        public NutzungsartVerwalten()
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);

            myStatus = Status.neu;

            feldBezeichnung.bindControl(null);
            feldAktiv.bindControl(true);

            NutzungsartDB = new NutzungsartDB(GlobalData.DB.DAL);

            // The save button follows the name field's validity from the start;
            // feldBezeichnung_HasChanged keeps it in step afterwards.
            btn_Speichern.Enabled = feldBezeichnung.IstKorrekt;

            // A new entry starts at 0 years, which the save handler stores as interval 0.
            huDatenfeldZeitIntervall.bindControl(IntervalKey.Jahre, 0);
            GlobalData.Feldformat.Format(this);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        public NutzungsartVerwalten(Nutzungsart Nutzungsart)
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);

            myStatus = Status.aktualisieren;

            NutzungsartDB = new NutzungsartDB(GlobalData.DB.DAL);

            alterNutzungsart = Nutzungsart;

            feldBezeichnung.bindControl(Nutzungsart.Bezeichnung);
            feldAktiv.bindControl(Nutzungsart.Aktiv);

            btn_Speichern.Enabled = feldBezeichnung.IstKorrekt;

            int? intervall = Nutzungsart.Intervall;
            if (intervall != null)
            {
                int tage = 0;
                int monate = 0;
                int jahre = 0;

                int intervallTest = (int)intervall;
                // Picks the largest unit that divides the stored value evenly: 1036800 gives 2
                // years, 86400 (not a multiple of 518400) gives 2 months, and 2880 gives 2 days.
                // Values not divisible by 1440 are truncated, so 2000 shows as 1 day.
                if (intervallTest >= 518400 && intervallTest % 518400 == 0)
                {
                    jahre = intervallTest / 518400;
                    huDatenfeldZeitIntervall.bindControl(IntervalKey.Jahre, jahre);
                }
                else if (intervallTest >= 43200 && intervallTest % 43200 == 0)
                {
                    monate = intervallTest / 43200;
                    huDatenfeldZeitIntervall.bindControl(IntervalKey.Monate, monate);
                }
                else
                {
                    tage = intervallTest / 1440;
                    huDatenfeldZeitIntervall.bindControl(IntervalKey.Tage, tage);
                }
            }
            else
            {
                // A missing interval is shown as 2 years, which is saved as 1036800 if the user
                // keeps it.
                huDatenfeldZeitIntervall.bindControl(IntervalKey.Jahre, 2);
            }

            GlobalData.Feldformat.Format(this);
        }

        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            string pBezeichnung = feldBezeichnung.Wert.ToString();
            bool pAktiv = Convert.ToBoolean(feldAktiv.Wert.ToString());
            int pIntervall = 0;
            // Zero or negative entries are saved as interval 0. Otherwise the unit is multiplied
            // back, for example 3 months gives 129600.
            if (Convert.ToInt32(huDatenfeldZeitIntervall.Wert) > 0)
            {
                int intervall = Convert.ToInt32(huDatenfeldZeitIntervall.Wert);
                if (huDatenfeldZeitIntervall.IntervalKey == IntervalKey.Jahre)
                {
                    pIntervall = intervall * 518400;
                }
                else if (huDatenfeldZeitIntervall.IntervalKey == IntervalKey.Monate)
                {
                    pIntervall = intervall * 43200;
                }
                else
                {
                    pIntervall = intervall * 1440;
                }
            }

            if (myStatus.Equals(Status.neu))
            {
                Nutzungsart neueNutzungsart = NutzungsartDB.addNutzungsart(pBezeichnung, pAktiv, pIntervall);
                GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Nutzungsart", neueNutzungsart.ID.ToString());
                // Registers the new record in the global cache under its freshly assigned ID.
                GlobalData.Nutzungsarten.Add(neueNutzungsart.ID, neueNutzungsart);
                NutzungsartDB.getAllNutzungsarten();
                // OK is set before the modal rights dialog for the new ID opens, and this form
                // closes only after that dialog is dismissed.
                DialogResult = DialogResult.OK;

                DataTable Masken = GlobalData.DB.getExtraMaskenByNutzungsartID(neueNutzungsart.ID);

                DlgRechteVergabe frmDlg = new DlgRechteVergabe(neueNutzungsart.ID.ToString(), "ZenraVo.BLL.Nutzungsart", GlobalData.UserRights, GlobalData.DB.DAL);
                frmDlg.ShowDialog();

                this.Close();
            }
            else if (myStatus.Equals(Status.aktualisieren))
            {
                Nutzungsart aktualisierteNutzungsart = NutzungsartDB.updateNutzungsart(alterNutzungsart.ID, pBezeichnung, pAktiv, pIntervall, alterNutzungsart);
                // Replaces the cached entry for this ID with the record returned by the update.
                GlobalData.Nutzungsarten[alterNutzungsart.ID] = aktualisierteNutzungsart;

                NutzungsartDB.getAllNutzungsarten();

                // Only when the interval field was edited: objects of this usage type with their
                // own interval are counted, and on Yes those object-specific intervals are
                // deleted.
                if (huDatenfeldZeitIntervall.WurdeGeaendert) // Falls das Intervall geändert wurde
                {   // Frage den User ob er alle Objekte mit eigenem Intervall gleich setzen möchte
                    int anzHinzugefuegt = NutzungsartDB.getCountObjekteMitIntervallByNutzungsartID(aktualisierteNutzungsart.ID);
                    if (anzHinzugefuegt > 0)
                    {
                        DialogResult result = MessageBox.Show("Für diese Nutzungsart sind " + anzHinzugefuegt + " Nutzungsarten mit manuellem Intervall hinterlegt.\nWollen Sie diese Intervalle mit dem neuen Nutzungsarten Intervall überschreiben?", "Intervall Änderung", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            NutzungsartDB.deleteObjektIntervallByNutzungsartID(aktualisierteNutzungsart.ID);
                        }
                    }
                }

                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void feldBezeichnung_HasChanged(object sender, EventArgs e)
        {
            // Re-evaluated on every change of the name, so save is enabled only while the name
            // field reports a valid value.
            btn_Speichern.Enabled = feldBezeichnung.IstKorrekt;
        }

    }
}
