/*
 * Dialog for creating or editing an urgency entry with a name and an active flag. The constructor
 * that is called sets new or update mode, and update mode loads the ID, name and flag from a data
 * row. Both fields feed one change handler, which enables Speichern once either field has changed
 * and the name is valid. Saving adds the entry after a duplicate-name check, or updates it by ID,
 * and then closes the dialog with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TalviTec.Verwaltung
{
    public partial class frmDringlichkeit : Form
    {
        public enum Status { neu, aktualisieren };
        private Status myStatus;
        private int alterID;
        private TalviTec.BLL.ArbeitsberichteDB arbeitsberichteDB;

        public frmDringlichkeit(TalviTec.BLL.ArbeitsberichteDB pArbeitsberichteDB)
        {
            InitializeComponent();
            this.arbeitsberichteDB = pArbeitsberichteDB;

            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
            myStatus = Status.neu;
            this.feldBezeichnung.bindControl(null);
            // New entries start as active.
            this.hdfAktiv.bindControl(true);
            btn_Speichern.Enabled = false;
        }

        /// <summary>
        /// The row must supply Bezeichnung, ID and Aktiv. Aktiv counts as true only when its text
        /// is "true" in any letter case, so DBNull or any other value binds false.
        /// </summary>
        public frmDringlichkeit(DataRow drDringlichkeit, TalviTec.BLL.ArbeitsberichteDB pArbeitsberichteDB)
        {
            InitializeComponent();
            this.arbeitsberichteDB = pArbeitsberichteDB;

            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);

            myStatus = Status.aktualisieren;
            btn_Speichern.Enabled = false;


            this.feldBezeichnung.bindControl(drDringlichkeit["Bezeichnung"].ToString());
            alterID = Convert.ToInt32(drDringlichkeit["ID"].ToString());
            if (drDringlichkeit["Aktiv"].ToString().ToUpper().Equals("TRUE"))
            {
                this.hdfAktiv.bindControl(true);
            }
            else
            {
                this.hdfAktiv.bindControl(false);
            }
        }

        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            string Bezeichnung = this.feldBezeichnung.Wert.ToString();
            object Aktiv = this.hdfAktiv.Wert;

            // Only new entries are checked for a duplicate name. A taken name shows a message and
            // keeps the dialog open so the user can change it.
            if (myStatus.Equals(Status.neu))
            {
                if (!this.arbeitsberichteDB.existsDringlichkeit(Bezeichnung))
                {
                    // An unset flag is stored as false rather than passed on as null.
                    if (Aktiv == null)
                    {
                        Aktiv = false;
                    }
                    this.arbeitsberichteDB.addDringlichkeit(Bezeichnung, Aktiv);
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Die Bezeichnung ist bereits vergeben.");
                }
            }
            else if (myStatus.Equals(Status.aktualisieren))
            {
                // The update path writes by the ID read in the constructor and does not check
                // whether the name is already used.
                this.arbeitsberichteDB.updateDringlichkeit(this.alterID, Bezeichnung, Aktiv);
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Registered for the HasChanged events of both fields. Speichern stays disabled until one
        /// of them reports a change, and then it follows the name field's validity.
        /// </summary>
        private void feldBezeichnung_HasChanged(object sender, EventArgs e)
        {
            if (feldBezeichnung.WurdeGeaendert || this.hdfAktiv.WurdeGeaendert)
            {
                btn_Speichern.Enabled = this.feldBezeichnung.IstKorrekt;
            }
            else
            {
                btn_Speichern.Enabled = false;
            }
        }

    }
}
