/*
 * Dialog for creating or editing a company (Firma) with a name and a number. The constructor that
 * is called sets the mode. In new mode the number is pre-filled with the next free value; in edit
 * mode both fields are bound to the given Firma. Save runs a uniqueness check through BuchungsDB,
 * then adds or updates the record, sets DialogResult to OK and closes. If the check fails, a
 * message is shown and the dialog stays open.
 */
using System;
using System.Windows.Forms;

using WeltaZo.BLL;
using ZenraVo.BLL;
using ZenraVo.CTR;

namespace WeltaZo.Verwaltung
{
    public partial class FirmaVerwalten : Form
    {
        private BuchungsDB BuchungsDB;

        /// <summary>
        /// Decides which uniqueness check runs and whether Save adds or updates.
        /// </summary>
        public enum Status
        {
            neu,
            bearbeiten
        }

        private Status myStatus;
        private int Firmennummer_laenge;

        private Firma Firma_toEdit;
        private WarengruppeDictionary now_SelectedWGs;
        
        public FirmaVerwalten(ZenraVo.DAL.DataAccessSQLClient Dal, int pFirmennummer_laenge)
        {
            InitializeComponent();
            // Datenbankzugriff
            BuchungsDB = new BuchungsDB(Dal);
            myStatus = Status.neu;

            Firmennummer_laenge = pFirmennummer_laenge;
            // Nummer
            string nr = BuchungsDB.getNext_Firmennummer(pFirmennummer_laenge);
            feld_Nummer.bindControl(nr);
        }

        public FirmaVerwalten(ZenraVo.DAL.DataAccessSQLClient Dal, 
            Firma pFirma, int pFirmennummer_laenge)
        {
            InitializeComponent();
            // Datenbankzugriff
            BuchungsDB = new BuchungsDB(Dal);
            myStatus = Status.bearbeiten;

            Firmennummer_laenge = pFirmennummer_laenge;

            feldName.bindControl(pFirma.Name);
            feld_Nummer.bindControl(pFirma.Nummer);

            // Firma zum Iterieren merken
            Firma_toEdit = pFirma;
        }

        /// <summary>
        /// Wert is read with ToString, so both fields need a value; feld_HasChanged enables this
        /// button only while both fields report IstKorrekt.
        /// </summary>
        private void btn_speichern_Click(object sender, EventArgs e)
        {
            if (myStatus == Status.neu)
            {
                // Check Nummer unique
                if (check_OnKorrekt())
                {
                    Firma newFirma = BuchungsDB.addFirma(feldName.Wert.ToString(), feld_Nummer.Wert.ToString());
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else MessageBox.Show("Die Firmennummer oder der Firmenname ist bereits vergeben");
            }
            else
            {
                // Check Nummer unique
                if (check_OnKorrekt())
                {
                    Firma_toEdit = BuchungsDB.updateFirma(Firma_toEdit, feldName.Wert.ToString(), feld_Nummer.Wert.ToString());
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else MessageBox.Show("Die Firmennummer ist bereits vergeben");
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void feld_HasChanged(object sender, EventArgs e)
        {
            // Runs on every change to either field; Save stays enabled only while both fields pass
            // their own validation.
            if (feldName.IstKorrekt && feld_Nummer.IstKorrekt) 
            {
                btn_speichern.Enabled = true;
            }
            else
            btn_speichern.Enabled = false;
        }

        private bool check_OnKorrekt()
        {
            bool result = true;

            // A new record must clash on neither number nor name. An edit checks only the number,
            // leaving out the record's own ID so it can keep its current number; the name is not
            // checked when editing.
            if (myStatus == Status.neu)
            {
                result = ! BuchungsDB.ExistsFirmennummer(feld_Nummer.Wert.ToString())
                            && ! BuchungsDB.ExistsFirmenname(feldName.Wert.ToString())
                            ;
            }
            // Update
            else if (myStatus == Status.bearbeiten)
            {
                result = !BuchungsDB.ExistsFirmennummer(feld_Nummer.Wert.ToString(), Firma_toEdit.ID);
            }

            return result;
        }
    }
}
