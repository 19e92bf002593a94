/*
 * Shows a small dialog with one required name field, used either to create a new entry or to
 * rename an existing one, depending on which constructor is called. Saving first asks
 * GlobalData.DB whether the name already exists, then adds or updates it, sets DialogResult to OK
 * and closes the form. Cancelling sets DialogResult to Cancel. The Save button stays enabled only
 * while the field reports IstKorrekt, and this is rechecked on every change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Verwaltung2.Kontakte
{
    public partial class KontaktfeldVerwalten : Form
    {
        /// <summary>
        /// The constructor sets the mode, and the mode decides whether saving adds a new row or
        /// updates the row given by alterID.
        /// </summary>
        public enum Status { neu, aktualisieren }
        Status myStatus;
        /// <summary>
        /// Only the DataRow constructor sets this value.
        /// </summary>
        int alterID;


        public KontaktfeldVerwalten()
        {
            InitializeComponent();

            GlobalData.Feldformat.Format(this);
            KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress); 

            //Load
            myStatus = Status.neu;
            //Bindings
            feldBezeichnung.bindControl(null);
            //Enabled
            btn_Speichern.Enabled = feldBezeichnung.IstKorrekt;

            clsSprache.changeLanguage(this);
        }



        public KontaktfeldVerwalten(DataRow Kontaktfeld)
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress); 

            //Load
            myStatus = Status.aktualisieren;
            //Bindings
            feldBezeichnung.bindControl(Kontaktfeld["TypBezeichnung"].ToString());
           
            // The ID is turned into text and then parsed, so a value that is not a whole number
            // throws here.
            alterID = Convert.ToInt32(Kontaktfeld["ID"].ToString());
           
            //Enabled
            btn_Speichern.Enabled = feldBezeichnung.IstKorrekt;
        }

        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            string Bezeichnung = feldBezeichnung.Wert.ToString();

            if (this.myStatus.Equals(Status.neu))
            {
                // If the name is a duplicate, nothing is written and the dialog stays open so the
                // name can be changed.
                if (!GlobalData.DB.existsKontaktfeld(Bezeichnung))
                {

                    GlobalData.DB.addKontaktfeld(Bezeichnung);
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                else
                    MessageBox.Show("Der Name ist bereits vergeben.");
            }
            else if (this.myStatus.Equals(Status.aktualisieren))
            {
                if (!GlobalData.DB.existsKontaktfeld(Bezeichnung))
                {
                    GlobalData.DB.updateKontaktfeld(alterID, Bezeichnung);
                    this.DialogResult = DialogResult.OK;
                    Close();

                }
                else
                    MessageBox.Show("Der Name ist bereits vergeben.");
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            Close();
        }


        /// <summary>
        /// Rechecks on each edit so Save stays disabled while the required field is invalid.
        /// </summary>
        private void feldBezeichnung_HasChanged(object sender, EventArgs e)
        {
            btn_Speichern.Enabled = feldBezeichnung.IstKorrekt;
        }
    }
}
