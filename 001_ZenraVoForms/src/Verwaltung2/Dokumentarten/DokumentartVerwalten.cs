/*
 * Dialog for creating or editing a document type, which has a required name and four yes/no flags
 * bound to HuDatenfeldDyn fields; the constructor that is called also fixes the mode. On save, new
 * mode refuses a name that ExistDokumentar reports and otherwise calls addDokumentart. Update mode
 * first checks each flag that was switched to false against existing references, and only then
 * calls updateDokumentart with the remembered row ID. Both paths end with DialogResult.OK, so the
 * caller can tell a save from a cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;

namespace ZenraVo.Forms.Verwaltung2.Dokumentarten
{
    public partial class DokumentartVerwalten : Form
    {
        /// <summary>
        /// Decides in btn_Speichern_Click whether an add or an update runs; set once by the chosen
        /// constructor.
        /// </summary>
        public enum Status
        {
            neu,
            aktualisieren
        }

        private DokumentartVerwalten.Status myStatus;
        /// <summary>
        /// ID of the edited row, read in the update constructor; stays 0 in new mode, where the
        /// update branch never reads it.
        /// </summary>
        private int alterID;
        
        #region Konstruktoren

        public DokumentartVerwalten()
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            // Passes key presses to the shared ESC handler; KeyPreview is on in the designer, so
            // the form sees them before its child controls do.
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
            // Specify Status NEW
            myStatus = Status.neu;
            // Binding Objections
            feldBezeichnung.bindControl(null);
            feldInventarart.bindControl(null);
            feldObjektart.bindControl(null);
            feldLehrgangart.bindControl(null);
            feldDienstbuchart.bindControl(null);

            // The save button follows only the name field's validity; the four flag fields never
            // gate it.
            btn_Speichern.Enabled = feldBezeichnung.IstKorrekt;

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        public DokumentartVerwalten(DataRow Dokumentart)
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
            // Specify Status UPDATE
            myStatus = Status.aktualisieren;
            // Binding Objections
            feldBezeichnung.bindControl(Dokumentart["Dokumentenart"].ToString());
            feldInventarart.bindControl(Convert.ToBoolean(Dokumentart["Inventarart"]));
            feldObjektart.bindControl(Convert.ToBoolean(Dokumentart["Objektart"]));

            // If the row lacks this column or its value cannot be converted (DBNull, for example),
            // the field is bound empty instead of aborting the constructor.
            try
            {
                feldLehrgangart.bindControl(Convert.ToBoolean(Dokumentart["Lehrgangart"]));
            }
            catch 
            {
                feldLehrgangart.bindControl(null);
            }
            try
            {
                feldDienstbuchart.bindControl(Convert.ToBoolean(Dokumentart["Dienstbuchart"]));
            }
            catch
            {
                feldDienstbuchart.bindControl(null);
            }
            

            // save ID of data record
            alterID = Convert.ToInt32(Dokumentart["ID"].ToString());
            
            btn_Speichern.Enabled = feldBezeichnung.IstKorrekt;

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }
        #endregion

        #region Aktion beim Speichern
        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            string bezeichnung = feldBezeichnung.Wert.ToString();
            // A null Wert converts to false, so an unset flag is stored as false.
            bool invArt = Convert.ToBoolean((feldInventarart.Wert));
            bool objArt = Convert.ToBoolean((feldObjektart.Wert));
            bool lehrgangArt = Convert.ToBoolean((feldLehrgangart.Wert));
            bool dienstbuchArt = Convert.ToBoolean((feldDienstbuchart.Wert));

            //neue Dokumentart anlegen
            if (myStatus.Equals(Status.neu))
            {
                // A duplicate name is refused before the insert, and the dialog stays open so the
                // user can change the name.
                if (!GlobalData.DB.ExistDokumentar(bezeichnung))
                {
                    GlobalData.DB.addDokumentart(bezeichnung, invArt, objArt, lehrgangArt, dienstbuchArt);
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen376", GlobalData.CultureInfo)); ;
                }
            }
            else if (myStatus.Equals(Status.aktualisieren))
            {
                // Clearing a flag is allowed only if no record of that kind references the type
                // yet; setting a flag or leaving it unchanged skips the lookup. Any refusal
                // returns before updateDokumentart, so nothing is written.
                if (feldInventarart.WurdeGeaendert && !invArt)
                {
                    if (!(GlobalData.DB.DokumentartDeletableReferOnInventar(alterID)))
                    {
                        MessageBox.Show("Diese Dokumentart ist bereits Inventaren zugewiesen. Ändern nicht möglich");
                        return;
                    }
                }

                if (feldObjektart.WurdeGeaendert && !objArt)
                {
                    if (!(GlobalData.DB.DokumentartDeletableReferOnObjekte(alterID)))
                    {
                        MessageBox.Show("Diese Dokumentart ist bereits Objekten zugewiesen. Ändern nicht möglich");
                        return;
                    }
                }

                // Unlike the two checks above, an exception here is swallowed and the save goes on
                // to the update.
                try
                {
                    if (feldLehrgangart.WurdeGeaendert && !lehrgangArt)
                    {
                        if (!(GlobalData.DB.DokumentartDeletableReferOnLehrgaenge(alterID)))
                        {
                            MessageBox.Show("Diese Dokumentart ist bereits Lehrgängen zugewiesen. Ändern nicht möglich");
                            return;
                        }
                    }
                }
                catch { }

                try
                {
                    if (feldDienstbuchart.WurdeGeaendert && !dienstbuchArt)
                    {
                        if (!(GlobalData.DB.DokumentartDeletableReferOnDienstbuch(alterID)))
                        {
                            MessageBox.Show("Diese Dokumentart ist bereits Dienstbucheinträgen zugewiesen. Ändern nicht möglich");
                            return;
                        }
                    }
                }
                catch { }

                // Reached only when no check refused; writes all five values, unchanged ones
                // included.
                GlobalData.DB.updateDokumentart(alterID, bezeichnung, invArt, objArt, lehrgangArt, dienstbuchArt);
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion

        #region Cancel Button
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Value of Controls changed
        /// <summary>
        /// Keeps the save button in step with the name field after each edit, as the constructors
        /// set it initially.
        /// </summary>
        private void feldBezeichnung_HasChanged(object sender, EventArgs e)
        {
            btn_Speichern.Enabled = feldBezeichnung.IstKorrekt;
        }
        #endregion
    }
}
