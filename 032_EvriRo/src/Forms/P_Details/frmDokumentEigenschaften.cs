/*
 * Lets the user pick a document group and a description for a personnel document, either for a new
 * file to import or for a document that already exists. Both constructors fill the group list with
 * only the groups the current user may open; the edit constructor also preselects the stored group
 * and description. Saving a new file hides the dialog and hands the data to a background worker,
 * which inserts the document into the database or as a file reference and raises Completed when it
 * finishes. Saving an existing document writes only the changed description or group and raises
 * Completed straight away.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ZenraVo.BLL;
using ZenraVo.ICO;
using System.Drawing;
using System.IO;

namespace EvriRo.Forms.P_Details
{
    public partial class frmDokumentEigenschaften : Form
    {
        /// <summary>
        /// Raised once a save has finished: for edits at the end of the save click, for imports
        /// from RunWorkerCompleted, and then only if the insert did not fail.
        /// </summary>
        public event CompletedDelegate Completed;
        public delegate void CompletedDelegate(object sender, EventArgs e);
        private ZenraVo.DAL.DataAccessSQLClient oHuDDAL = null;
        /// <summary>
        /// Path of the file to import; set only by the file-name constructor.
        /// </summary>
        private string strDateiName = "";
        Personal oPersonal = null;

        /// <summary>
        /// Zero means a new import and a value above zero means an existing document; the save
        /// click picks its branch from this value.
        /// </summary>
        int iDateiID = 0;
        /// <summary>
        /// Values loaded from the existing document, kept so the save click can tell which fields
        /// the user changed.
        /// </summary>
        string strBeschreibung = "";
        string strDokumentengruppenID = "";

        /// <summary>
        /// Bundles the import inputs so they travel as the single argument of RunWorkerAsync.
        /// </summary>
        private struct DokumentEigenschaften
        {
            public string strDateiName;
            public int iParentID;
            public int iDokumentenGruppenID;
            public string strBeschreibung;
            public System.Windows.Forms.Form frmImportForm;
        }

        /// <summary>
        /// Used to import a new file for the given person.
        /// </summary>
        public frmDokumentEigenschaften(ZenraVo.DAL.DataAccessSQLClient oHuDDAL, Personal oPersonal, string strDateiName)
        {
            ZenraVo.DAL.DataAccessParameterCollection oParameterList = new ZenraVo.DAL.DataAccessParameterCollection();

            InitializeComponent();

            this.oHuDDAL = oHuDDAL;
            this.strDateiName = strDateiName;
            this.oPersonal = oPersonal;
            this.Icon = Global.AppIcon;

            //Lade Dokumentenarten
            string strSQL = "SELECT ID,Dokumentgruppe FROM pTBL_DOKUMENTGRUPPEN";
            DataTable dtDokumentengruppen = oHuDDAL.getDataTable(strSQL, oParameterList);
            // Clone copies only the columns, so the table starts empty and receives just the
            // permitted rows; with groups 1, 2 and 3 and an open right only on 2, the list shows
            // only group 2.
            var filteredDocs = dtDokumentengruppen.Clone();

            foreach (DataRow dr in dtDokumentengruppen.Rows)
            {
                var dokumentgruppeID = dr["ID"].ToString();
                if (GlobalData.UserRights.hasObjectRight("Dokumentgruppe", "open", dokumentgruppeID))
                {
                    filteredDocs.ImportRow(dr);
                }
            }

            // The combo shows the group name, while SelectedValue returns the group ID.
            this.cbDokumentenart.DataSource = filteredDocs;
            this.cbDokumentenart.DisplayMember = "Dokumentgruppe";
            this.cbDokumentenart.ValueMember = "ID";
        }

        /// <summary>
        /// Used to edit the group and description of a stored document.
        /// </summary>
        public frmDokumentEigenschaften(ZenraVo.DAL.DataAccessSQLClient oHuDDAL, Personal oPersonal, int iDateiID)
        {
            ZenraVo.DAL.DataAccessParameterCollection oParameterList = new ZenraVo.DAL.DataAccessParameterCollection();

            InitializeComponent();

            this.oHuDDAL = oHuDDAL;
            this.oPersonal = oPersonal;
            this.iDateiID = iDateiID;

            //Lade Dokumentenarten
            string strSQL = "SELECT * FROM pTBL_DOKUMENTGRUPPEN";
            DataTable dtDokumentengruppen = oHuDDAL.getDataTable(strSQL, oParameterList);
            var filteredDocs = dtDokumentengruppen.Clone();

            foreach (DataRow dr in dtDokumentengruppen.Rows)
            {
                var dokumentgruppeID = dr["ID"].ToString();
                if (GlobalData.UserRights.hasObjectRight("Dokumentgruppe", "open", dokumentgruppeID))
                {
                    filteredDocs.ImportRow(dr);
                }
            }

            this.cbDokumentenart.DataSource = filteredDocs;
            this.cbDokumentenart.DisplayMember = "Dokumentgruppe";
            this.cbDokumentenart.ValueMember = "ID";  
        
            //Beschreibung holen
            dtDokumentengruppen = GlobalData.personalDB.getPersonalDokument(iDateiID);
            // If no row is found, both stored fields stay empty, so any selected group counts as a
            // change when saving.
            if (dtDokumentengruppen.Rows.Count > 0)
            {
                DataRow dr = dtDokumentengruppen.Rows[0];


                this.strBeschreibung = dr["Beschreibung"].ToString();
                this.strDokumentengruppenID = dr["DokumentengruppenID"].ToString();

                // Preselects the stored group by its ID, matched against the ValueMember column.
                cbDokumentenart.SelectedValue = dr["DokumentengruppenID"];
                this.txtBeschreibung.Text = this.strBeschreibung;
            }
        
        }

        private void butAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void butSpeichern_Click(object sender, EventArgs e)
        {
            // The wait form is shown first and hidden again on every path out of this method.
            GlobalData.frmWait.Show();

            // SelectedValue is null when the list is empty, for example when the user may open no
            // group at all.
            if (cbDokumentenart.SelectedValue == null)
            {
                MessageBox.Show("Keine Dokumentenart ausgewählt.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                GlobalData.frmWait.Hide();
                return;
            }


            // New import: Completed is raised later by RunWorkerCompleted, so this branch returns
            // before the code at the end of the method.
            if (oPersonal != null && this.iDateiID == 0)
            {
                DokumentEigenschaften oGruppenStruktur;
                oGruppenStruktur.strBeschreibung = txtBeschreibung.Text;
                oGruppenStruktur.strDateiName = strDateiName;
                // SelectedValue is an object taken from the DataTable, so it is converted through
                // its string form.
                oGruppenStruktur.iDokumentenGruppenID = Convert.ToInt32(cbDokumentenart.SelectedValue.ToString());
                oGruppenStruktur.iParentID = this.oPersonal.ID;
                oGruppenStruktur.frmImportForm = this;
                doInventarImport(oGruppenStruktur);
                GlobalData.frmWait.Hide();
                return;
            }

            // Example: description changed and group kept gives one description update and Close;
            // group changed gives a group update and Close, plus a description update if that
            // changed too; with no change nothing is written.
            if (this.oPersonal != null && this.iDateiID > 0)
            {
                if (!strBeschreibung.Equals(txtBeschreibung.Text))
                {
                    GlobalData.personalDB.updateDokumentenBeschreibung(this.iDateiID, this.txtBeschreibung.Text);

                    // Closes only when the group is unchanged, because the group branch below
                    // closes the form itself.
                    if (this.strDokumentengruppenID.Equals(this.cbDokumentenart.SelectedValue.ToString()))
                    {
                        this.Close();
                    }
                }

                if (!this.strDokumentengruppenID.Equals(this.cbDokumentenart.SelectedValue.ToString()))
                {
                    GlobalData.personalDB.updatePersonalDokument_Dokumentenart(this.iDateiID, Int32.Parse(cbDokumentenart.SelectedValue.ToString()));
                    this.Close();
                }
            }

            GlobalData.frmWait.Hide();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            if (Completed != null) Completed(this, new EventArgs());
        }

        /// <summary>
        /// The IsBusy check keeps a second click from starting another run while one is active; the
        /// form is hidden now and closed when the worker completes.
        /// </summary>
        private void doInventarImport(DokumentEigenschaften DocProp)
        {
            if (backgroundWorkerImportPersonal.IsBusy != true)
            {
                this.Hide();
                backgroundWorkerImportPersonal.RunWorkerAsync(DocProp);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Both insert calls get the same arguments and differ only in the
        /// method called, chosen by the selected radio button.
        /// </summary>
        private void backgroundWorkerImportPersonal_DoWork(object sender, DoWorkEventArgs e)
        {
            object argument = e.Argument;
            if (argument != null)
            {
                IntPtr ipIcon = EvriRo.Properties.Resources.Upload.GetHicon();
                Icon icoUpload = Icon.FromHandle(ipIcon);
                DokumentEigenschaften DocProp = (DokumentEigenschaften)argument;
                
                notifyIcon.Icon = icoUpload;
                notifyIcon.Text = "Datei wird importiert";
                notifyIcon.Visible = true;
                
                // FileInfo supplies the bare file name and the full path, and both are stored.
                FileInfo oFileInfo = new FileInfo(DocProp.strDateiName);

                clsHuDGraphic oHuDGraphic = new clsHuDGraphic();
                // The thumbnail is built before the branch, so both storage modes store it.
                Bitmap bmpFileThumbnail = oHuDGraphic.getFileThumbnailByFileName(strDateiName, 300);
                //Ort zum speichen wird ermittelt

                if (rbDatenbank.Checked)
                {                
                    GlobalData.personalDB.insertPersonalDokument(
                        DocProp.iParentID,
                        DocProp.strBeschreibung,
                        DocProp.iDokumentenGruppenID,
                        oFileInfo.Name,
                        oFileInfo.FullName,
                        bmpFileThumbnail,
                        GlobalData.CurrentUserID);
                }
                else if (rbDateisystem.Checked)
                {
                    GlobalData.personalDB.insertPersonalDokument_Ref(
                        DocProp.iParentID,
                        DocProp.strBeschreibung,
                        DocProp.iDokumentenGruppenID,
                        oFileInfo.Name,
                        oFileInfo.FullName,
                        bmpFileThumbnail,
                        GlobalData.CurrentUserID);
                }

                e.Result = DocProp.frmImportForm;
            }
        }

        /// <summary>
        /// An exception thrown in DoWork reaches this handler through e.Error instead of
        /// propagating.
        /// </summary>
        private void backgroundWorkerImportPersonal_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completed fires only after the insert has finished, so listeners can reload and will
            // see the new document. A failed insert is shown instead.
            if (e.Error != null)
                MessageBox.Show("Das Dokument konnte nicht gespeichert werden: " + e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (Completed != null) Completed(this, new EventArgs());

            // The tray icon is hidden and the form closed after both success and failure.
            this.notifyIcon.Visible = false;
            this.Close();
        }
    }
}
