/*
 * Dialog for creating or editing a report status: a name, a default-status flag and one of five
 * fixed system statuses from the drop-down. The constructor that is called sets the mode, new or
 * update. For updates it also loads the row's ID, name, system status and flag into the controls.
 * All three inputs report changes to one handler, which enables Speichern only when something
 * differs and the name field is valid. On save, the four statuses other than "Keiner" are checked
 * for uniqueness in MOD_AB_BERICHTSSTATUS before the data layer adds or updates the record and the
 * dialog closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.ITF;
using ZenraVo.CTR;
using ZenraVo.CTR.DropDownFilter;
using TalviTec.BLL;
using ZenraVo.DAL;

namespace TalviTec.Verwaltung
{
    public partial class BerichtsstatusVerwalten : Form
    {
        public enum Status { neu, aktualisieren };
        /// <summary>
        /// Drop-down position of the system status loaded in update mode. It stays -1 in new mode,
        /// or when the stored text matches none of the five entries, and is the baseline that
        /// dDFSystemstatusChanged compares against.
        /// </summary>
        private int _index = -1;
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// System status the record had when loaded, and empty in new mode. systemstatusExists
        /// skips its check when the chosen status equals it, so a record keeping its own status
        /// does not clash with itself. Saving also falls back to it when reading the drop-down
        /// fails.
        /// </summary>
        private string _previousSystemstatus = "";
        public string previousSystemstatus
        {
            get { return _previousSystemstatus; }
            set { _previousSystemstatus = value; }
        }
        private Status myStatus;
        /// <summary>
        /// ID of the row being edited. It is set only in update mode and is passed to
        /// updateBerichtsstatus.
        /// </summary>
        private int alterID;

        private IPluginHost host;
        private ArbeitsberichteDB arbeitsberichteDB;
        private DataAccessSQLClient dal;

        /// <summary>
        /// New-record mode with an empty name and the first drop-down entry ("Keiner") selected.
        /// Because index stays -1 while SelectedIndex is 0, dDFSystemstatusChanged reports a change
        /// from the start, so Speichern then depends only on the name field's validity.
        /// </summary>
        public BerichtsstatusVerwalten(IPluginHost pHost, ArbeitsberichteDB pArbeitsberichteDB, DataAccessSQLClient dal)
        {
            InitializeComponent();
            this.host = pHost;
            this.arbeitsberichteDB = pArbeitsberichteDB;
            this.dal = dal;

            this.host.Feldformat.Format(this);
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
            myStatus = Status.neu;
            this.feldBezeichnung.bindControl(null);
            btn_Speichern.Enabled = false;
            dDFSystemstatus.SelectedIndex = 0;
        }

        /// <summary>
        /// Update mode fills the controls from a row that must hold the Name, ID, Systemstatus and
        /// Standardstatus columns. ID must parse as an integer, or Convert throws.
        /// </summary>
        public BerichtsstatusVerwalten(DataRow Berichtsstatus, IPluginHost pHost, ArbeitsberichteDB pArbeitsberichteDB, DataAccessSQLClient dal)
        {
            InitializeComponent();
            this.host = pHost;
            this.arbeitsberichteDB = pArbeitsberichteDB;
            this.dal = dal;

            this.host.Feldformat.Format(this);
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);

            myStatus = Status.aktualisieren;
            btn_Speichern.Enabled = false;

            this.feldBezeichnung.bindControl(Berichtsstatus["Name"].ToString());
            alterID = Convert.ToInt32(Berichtsstatus["ID"].ToString());

            string selectString = Berichtsstatus["Systemstatus"].ToString();

            // Maps the stored text to its drop-down position, so the order must match the Items
            // list set up in InitializeComponent. Unknown text leaves index at -1, and the
            // drop-down is then set to no selection.
            switch (selectString)
            {
                case "Keiner":
                    index = 0;
                    break;
                case "Nicht angenommen":
                    index = 1;
                    break;
                case "Angenommen":
                    index = 2;
                    break;
                case "Abgeschlossen":
                    index = 3;
                    break;
                case "Kostenpflichtig abgeschlossen":
                    index = 4;
                    break;
            }

            previousSystemstatus = selectString;

            dDFSystemstatus.SelectedIndex = index;
            // The flag is compared as text in any letter case, so a boolean read back as "True"
            // binds true. Anything else, including DBNull (empty text), binds false.
            if (Berichtsstatus["Standardstatus"].ToString().ToUpper().Equals("TRUE"))
            {
                this.feldIsStandardstatus.bindControl(true);
            }
            else
            {
                this.feldIsStandardstatus.bindControl(false);
            }
        }

        /// <summary>
        /// Returns true when another record already uses Systemstatus. A value equal to the loaded
        /// status returns false without a query. If the query fails, count stays -1, which is
        /// nonzero, so the status is reported as taken and saving is blocked.
        /// </summary>
        public bool systemstatusExists(string Systemstatus)
        {
            if (previousSystemstatus != Systemstatus)
            {
                DataAccessParameterCollection dapcParams = new DataAccessParameterCollection();
                string query = "SELECT COUNT(*) FROM MOD_AB_BERICHTSSTATUS where Systemstatus = @Systemstatus";

                dapcParams.Add("@Systemstatus", Systemstatus, SqlDbType.VarChar);

                int count = -1;
                try { count = Convert.ToInt32(this.dal.getScalar(query, dapcParams)); }
                catch (Exception e) { Console.WriteLine(e); }

                if (count != 0)
                    return true;
                return false;
            }
            return false;
        }


        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            string Bezeichnung = this.feldBezeichnung.Wert.ToString();
            object Standardstatus = this.feldIsStandardstatus.Wert;
            bool systemstatusVergeben = false;

            // Starts from the loaded status, so if reading the selected item throws (for example
            // when nothing is selected), the update path still saves the previous status.
            string Systemstatus = previousSystemstatus;
            try
            {
                Systemstatus = dDFSystemstatus.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            //verhindern, dass ein Systemstatus zwei mal befüllt wird
            if(systemstatusExists(Systemstatus) && (Systemstatus == "Nicht angenommen" || Systemstatus == "Angenommen" || Systemstatus == "Abgeschlossen" || Systemstatus == "Kostenpflichtig abgeschlossen"))
            {
                // Only the four statuses other than "Keiner" must be unique; "Keiner" may be
                // shared by any number of records.
                MessageBox.Show("Der Systemstatus ist bereits vergeben.");
                systemstatusVergeben = true;
            }
            // New records also need a name that is not yet used, and a null flag becomes false.
            // Update mode skips the name check and passes Standardstatus as it is.
            if (myStatus.Equals(Status.neu) && !systemstatusVergeben)
            {
                if (!this.arbeitsberichteDB.existsBerichtsstatus(Bezeichnung))
                {
                    Systemstatus = dDFSystemstatus.SelectedItem.ToString();
                    if (Standardstatus == null)
                    {
                        Standardstatus = false;
                    }
                    this.arbeitsberichteDB.addBerichtsstatus(Bezeichnung, Systemstatus, Standardstatus);
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Der Name ist bereits vergeben.");
                }
            }
            else if (myStatus.Equals(Status.aktualisieren) && !systemstatusVergeben)
            {
                this.arbeitsberichteDB.updateBerichtsstatus(this.alterID, Bezeichnung, Systemstatus, Standardstatus);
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
        /// True whenever the current drop-down position differs from the loaded one. In new mode
        /// index is -1, so any selection counts as a change.
        /// </summary>
        private bool dDFSystemstatusChanged()
        {
            if (index != dDFSystemstatus.SelectedIndex)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shared handler for the name field, the Standardstatus field and the drop-down's
        /// SelectedValueChanged. Speichern is enabled only when at least one input changed and the
        /// name field reports itself correct.
        /// </summary>
        private void feldBezeichnung_HasChanged(object sender, EventArgs e)
        {
            if (feldBezeichnung.WurdeGeaendert || this.feldIsStandardstatus.WurdeGeaendert || dDFSystemstatusChanged())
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
