/*
 * Creates a group or edits an existing one, depending on the Status passed in. The constructor
 * either leaves the name and description fields empty with active preset, or fills all three
 * fields from the given row's Name, Beschreibung and Aktiv columns. The action button checks for a
 * duplicate name, writes through GlobalData.DB and closes with OK. A duplicate shows a message and
 * keeps the dialog open. Cancel closes with Cancel.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;
namespace ZenraVo.Forms.Verwaltung2.Gruppen
{
    public partial class GruppeVerwalten : Form
    {
        private Verwaltung verwaltung;
        private Status myStatus;
        /// <summary>
        /// Holds the row being edited, or null for a new group. Edit mode reads its Name,
        /// Beschreibung, Aktiv and ID columns.
        /// </summary>
        private DataRow gruppenRow;
        /// <summary>
        /// These are working copies of the three values, filled from the row in edit mode and from
        /// the fields on save.
        /// </summary>
        private String myName = "";
        private String beschreibung = "";
        private bool aktiv;

        public GruppeVerwalten(Verwaltung pVerwaltung, Status pStatus, DataRow pGruppenRow)
        {
            myStatus = pStatus;
            verwaltung = pVerwaltung;
            gruppenRow = pGruppenRow;

            
            InitializeComponent();

            GlobalData.Feldformat.Format(this);

            // Because KeyPreview is set in the designer, the form sees key presses before its
            // child controls, so this handler receives them for the whole form.
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);

            if (myStatus.Equals(Status.Neu))
            {
                feldName.bindControl(null);
                feldBeschreibung.bindControl(null);
                // A new group starts out active.
                feldAktiv.bindControl(true);
            }
            else
            {
                myName = gruppenRow["Name"].ToString();
                beschreibung = gruppenRow["Beschreibung"].ToString();
                aktiv = Convert.ToBoolean(gruppenRow["Aktiv"]);

                feldName.bindControl(myName);
                feldBeschreibung.bindControl(beschreibung);
                feldAktiv.bindControl(aktiv);
            }
            setLayout();
            GlobalData.Feldformat.Format(this);
            clsSprache.changeLanguage(this);
        }


        /// <summary>
        /// Only the caption differs between the two modes. In both, the button is enabled only when
        /// the bound name passes the field's own check.
        /// </summary>
        public void setLayout()
        {
            if (myStatus.Equals(Status.Neu))
            {
                btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen343",GlobalData.CultureInfo);
                btnAktion.Enabled = feldName.IstKorrekt;
            }
            else
            {
                btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen216",GlobalData.CultureInfo);
                btnAktion.Enabled = feldName.IstKorrekt;
            }
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            bool bIstKorrekt = true;

            // Nothing happens unless the name passes the field check and is not blank after
            // trimming.
            if (feldName.IstKorrekt && feldName.Wert.ToString().Trim().Length > 0)
            {
                myName = feldName.Wert.ToString();
                // A missing description is stored as an empty string and also written back into
                // the field.
                if (feldBeschreibung.Wert != null)
                {
                    beschreibung = feldBeschreibung.Wert.ToString();
                }
                else
                {
                    feldBeschreibung.Wert = "";
                    beschreibung = "";
                }

                // Convert.ToBoolean turns a null value into false.
                aktiv = Convert.ToBoolean(feldAktiv.Wert);
                
                if (bIstKorrekt)
                {
                    if (myStatus.Equals(Status.Neu))
                    {
                        if (!GlobalData.DB.existsGruppe(myName))
                        {
                            GlobalData.DB.addGruppe(myName, beschreibung, aktiv);
                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen399",GlobalData.CultureInfo));
                        }
                    }
                    else
                    {
                        // In edit mode the check also receives the group's own ID, while a new
                        // group is checked by name alone.
                        if (!GlobalData.DB.existsGruppe(myName, Convert.ToInt32(gruppenRow["ID"].ToString())))
                        {
                            GlobalData.DB.updateGruppe(Convert.ToInt32(gruppenRow["ID"].ToString()), myName, beschreibung, aktiv);

                            #region Gruppenrechte erfolgen bei der Aktivierung/Deaktivierung einer Gruppe. Das ist dynamisch.
                            
                            // Rights are reloaded only when the active field was changed in this
                            // dialog; edits to the name or description skip this step.
                            if (feldAktiv.WurdeGeaendert)
                            {
                                GlobalData.UserRights.refreshRights();
                            }

                            #endregion

                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen399",GlobalData.CultureInfo));
                        }
                    }
                }
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Raised by the name field on edits. It enables the action button only while the name is
        /// not blank; this check ignores IstKorrekt, which the save path still tests.
        /// </summary>
        private void feldName_HasChanged(object sender, EventArgs e)
        {
            if (feldName == null || feldName.Wert == null || feldName.Wert.ToString().Trim().Length == 0)
            {
                btnAktion.Enabled = false;
            }
            else
            {
                btnAktion.Enabled = true;
            }
        }


        /// <summary>
        /// This mode switch is read by the constructor, setLayout and the save path: Neu inserts a
        /// group, and Aktualisieren updates the row with the stored ID.
        /// </summary>
        public enum Status : int
        {
            Neu,
            Aktualisieren
        }
    }
}
