/*
 * Dialog that creates a new personnel status row or edits an existing one in pTBL_STATUS. The
 * constructor that is used decides the mode: the one without a PersonalStatus starts in neu mode,
 * and the one with it binds the stored name and code flag and starts in aktualisieren mode. The
 * save button starts disabled and is switched on by the shared HasChanged handler. On save, the
 * entered name is looked up through GlobalData.personalDB to keep names unique. The statement is
 * then sent through the DAL given to the constructor, and the form closes with OK so the caller
 * knows to reload.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
namespace EvriRo.Verwaltung
{
    public partial class frmStatus : Form
    {
        /// <summary>
        /// Edited record; stays null in neu mode and is only read in the update branch.
        /// </summary>
        PersonalStatus oStatus;
        DataAccessSQLClient Dal;

        private enum Status
        {
            neu,
            aktualisieren
        }

        /// <summary>
        /// Mode chosen by the constructor; selects INSERT or UPDATE in btnAktion_Click.
        /// </summary>
        Status myStatus;

        public frmStatus(DataAccessSQLClient DAL)
        {
            InitializeComponent();
            Dal = DAL;

            this.huDatenfeldDynStatus.bindControl(null);
            myStatus = Status.neu;
        }

        public frmStatus(PersonalStatus pStatus, DataAccessSQLClient DAL)
        {
            InitializeComponent();

            Dal = DAL;
            oStatus = pStatus;
            this.huDatenfeldDynStatus.bindControl(oStatus.Name);
            if (oStatus.Codeflag != null)
            {
                this.huDatenfeldDynCodeFlag.bindControl(oStatus.Codeflag);
            }
            else
            {
                this.huDatenfeldDynCodeFlag.bindControl(null);
            }
            myStatus = Status.aktualisieren;
        }
        private void btnAktion_Click(object sender, EventArgs e)
        {
            DataAccessParameterCollection mypara = new DataAccessParameterCollection();
            // If the status field is not valid, nothing happens and the dialog stays open.
            if (this.huDatenfeldDynStatus.IstKorrekt)
            {
                // ID of any status that already has the entered name, or null if the name is free;
                // this is the uniqueness check for both modes.
                int? iStatusID = GlobalData.personalDB.getPersonalStatusID_byStatusBezeichnung(huDatenfeldDynStatus.Wert.ToString());
                string strSQL = "";

                if (myStatus == Status.neu)
                {
                    #region neuer Status

                    if (!iStatusID.HasValue)
                    {
                        strSQL = "Insert into pTBL_STATUS (Status, CodeFlag) VALUES (@STATUS, @CODEFLAG)";

                        mypara.Add("@STATUS", huDatenfeldDynStatus.Wert.ToString(), SqlDbType.VarChar);
                        if (this.huDatenfeldDynCodeFlag.Wert != null)
                        {
                            mypara.Add("@CODEFLAG", huDatenfeldDynCodeFlag.Wert.ToString(), SqlDbType.VarChar);
                        }
                        else
                        {
                            // An empty code flag is stored as database NULL rather than as text.
                            mypara.Add("@CODEFLAG", DBNull.Value, SqlDbType.VarChar);
                        }

                        Dal.sendStatement(strSQL, mypara);

                        // DialogResult is set before Close so the caller's ShowDialog returns OK
                        // and it can refresh.
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Der Status mit dem angegebenen Namen existiert bereits.");
                    }
                    #endregion neuer Status

                }
                else
                {
                    // aktualisieren
                    if (iStatusID.HasValue && iStatusID != oStatus.ID)
                    {
                        MessageBox.Show("Der Status mit dem angegebenen Namen existiert bereits.");
                    }
                    else
                    {
                        // Reached when the name is free or belongs to this record itself. For
                        // example, editing ID 5: a match on ID 7 is rejected above, while a match
                        // on ID 5 (an unchanged name) is saved.
                        strSQL = "Update pTBL_STATUS set Status = @STATUS, CodeFlag = @CODEFLAG where ID = @ID";

                        if (this.huDatenfeldDynCodeFlag.Wert != null)
                        {
                            mypara.Add("@CODEFLAG", huDatenfeldDynCodeFlag.Wert.ToString(), SqlDbType.VarChar);
                        }
                        else
                        {
                            mypara.Add("@CODEFLAG", DBNull.Value, SqlDbType.VarChar);
                        }

                        mypara.Add("@STATUS", huDatenfeldDynStatus.Wert.ToString(), SqlDbType.VarChar);
                        // @ID limits the update to the edited row.
                        mypara.Add("@ID", oStatus.ID, SqlDbType.Int);
                        
                        
                            
                        Dal.sendStatement(strSQL, mypara);
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Shared by both fields, so whichever field changes, the button state is recomputed from
        /// both.
        /// </summary>
        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            if (huDatenfeldDynStatus.WurdeGeaendert||huDatenfeldDynCodeFlag.WurdeGeaendert)
            {
                // At least one field changed, and both must pass their own validation before
                // saving is allowed.
                if (huDatenfeldDynStatus.IstKorrekt && huDatenfeldDynCodeFlag.IstKorrekt)
                    btnAktion.Enabled = true;
                else
                    btnAktion.Enabled = false;
            }
            else
            {
                // Nothing changed, so saving stays disabled, for example when an existing record
                // is opened and left as it was.
                btnAktion.Enabled = false;
            }
        }
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller that nothing was written.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
