/*
 * Lets the user attach a file as a document to an inventory item (Inventar) or an object (Objekt),
 * or change the description and document type of one already stored. The constructor overload
 * chosen fixes the mode: passing a file name leaves iDateiID at 0 for adding, and passing a
 * document id loads the stored row for editing. On save, an added document is handed as a
 * DokumentEigenschaften value to one of two BackgroundWorkers, whose DoWork builds a thumbnail and
 * inserts the row. Edits are written through GlobalData.DB directly. The worker completion
 * handlers report errors, raise Completed and close the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace ZenraVo.Controls
{
	/// <summary> 
	/// Dialog für die Eigenschaften eines Dokuments.
	/// </summary>
	public class frmDokumentEigenschaften : System.Windows.Forms.Form
	{
		#region intialize
		/// <summary>
		/// Every constructor uses this data access to load the document-type list, while the save
		/// path goes through GlobalData.DB.
		/// </summary>
		private ZenraVo.DAL.DataAccessSQLClient oHuDDAL = null;
		/// <summary>
		/// Path of the file to import; only the two adding constructors set it, and both DoWork
		/// handlers read it again for the thumbnail.
		/// </summary>
		private string strDateiName = "";
		/// <summary>
		/// Each constructor sets exactly one of oInventar and oObjekt, and butSpeichern_Click picks
		/// the Inventar or Objekt branches by which one is non-null.
		/// </summary>
		private ZenraVo.BLL.Inventar oInventar = null;
		private ZenraVo.BLL.Objekt oObjekt = null;
		/// <summary>
		/// 0 means a new document to add and a value above 0 means an existing document to edit;
		/// butSpeichern_Click branches on this.
		/// </summary>
		private int iDateiID = 0;
		/// <summary>
		/// strBeschreibung and strDokumentenartID hold the stored values loaded by the editing
		/// constructors and are compared with the controls on save to find what changed; in adding
		/// mode they stay empty.
		/// </summary>
		private string strBeschreibung = "";
		private string strDokumentenartID = "";
        /// <summary>
        /// Only the object-adding constructor sets this, and its ID is passed to both object
        /// inserts in backgroundWorkerImportObjekt_DoWork, so that worker needs it non-null.
        /// </summary>
        private BLL.Standort standort = null;
		#endregion

        #region Vom Designer generierter Code
        private Button butSpeichern;
        private Button butAbbrechen;
        private ComboBox cbDokumentenart;
        private Label lblDokumentenart;
        private Label lblBeschreibung;
        private TextBox txtBeschreibung;
        private System.ComponentModel.BackgroundWorker backgroundWorkerImportInventar;
        private System.ComponentModel.BackgroundWorker backgroundWorkerImportObjekt;
        private NotifyIcon notifyIcon;
        private Label label1;
        private RadioButton rbDateisystem;
        private RadioButton rbDatenbank;
        private Label label2;
        private Label label3;

        /// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

        #region Ereignisse und Delegates

	    /// <summary>
	    /// Raised at the end of butSpeichern_Click and, for a newly added document, again by the
	    /// worker completion handler once the insert succeeded, so one save can raise it twice.
	    /// </summary>
	    public delegate void CompletedDelegate(object sender, EventArgs e);
	    /// <summary>
	    ///		Wird ausgelöst, wenn der gesamte Job abgeschlossen wurde
	    /// </summary>
	    public event CompletedDelegate Completed;
        #endregion

        #region Konstruktoren
		/// <summary>
		/// Adding mode for an inventory item: the type list is limited to rows flagged Inventarart
		/// = 1, and the storage radio buttons stay enabled.
		/// </summary>
		public frmDokumentEigenschaften(ZenraVo.DAL.DataAccessSQLClient oHuDDAL, ZenraVo.BLL.Inventar oInventar, string strDateiName)
		{
			DAL.DataAccessParameterCollection oParam = new ZenraVo.DAL.DataAccessParameterCollection();
			
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			this.Icon = ZenraVo.BLL.Global.AppIcon;
			// Einheitliche Textformatierung
			GlobalData.Feldformat.Format(this);

			this.oHuDDAL = oHuDDAL;
			this.strDateiName = strDateiName;
			this.oInventar = oInventar;
			
			// Combobox ItemDaten holen
			string strSQL = @"SELECT * FROM TBL_DOKUMENTE_ARTEN WHERE Inventarart = 1";
			// The parameter collection is passed empty because the type query has no parameters.
			DataTable tabDaten = oHuDDAL.getDataTable(strSQL, oParam);
			// Binding through DataSource with ValueMember ID makes SelectedValue return the type's
			// ID, which butSpeichern_Click converts to int.
			this.cbDokumentenart.DataSource = tabDaten;
			this.cbDokumentenart.DisplayMember = "Dokumentenart";
			this.cbDokumentenart.ValueMember = "ID";
		}

        /// <summary>
        /// Adding mode for an object: the type list uses Objektart = 1, and standort is kept for
        /// the insert.
        /// </summary>
        public frmDokumentEigenschaften(ZenraVo.DAL.DataAccessSQLClient oHuDDAL, ZenraVo.BLL.Objekt oObjekt, string strDateiName, BLL.Standort standort)
        {
            DAL.DataAccessParameterCollection oParam = new ZenraVo.DAL.DataAccessParameterCollection();

            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
            this.Icon = ZenraVo.BLL.Global.AppIcon;
            // Einheitliche Textformatierung
            GlobalData.Feldformat.Format(this);
            this.standort = standort;
            this.oHuDDAL = oHuDDAL;
            this.strDateiName = strDateiName;
            this.oObjekt = oObjekt;
            this.standort = standort;

            // Combobox ItemDaten holen
            string strSQL = @"SELECT * FROM TBL_DOKUMENTE_ARTEN WHERE Objektart = 1";
            DataTable tabDaten = oHuDDAL.getDataTable(strSQL, oParam);
            this.cbDokumentenart.DataSource = tabDaten;
            this.cbDokumentenart.DisplayMember = "Dokumentenart";
            this.cbDokumentenart.ValueMember = "ID";

        }
		
        /// <summary>
        /// Editing mode for an inventory document. After loading the type list it reads the stored
        /// row and preselects its type and description. If no row comes back, the baseline fields
        /// stay empty and the combo box keeps whatever the binding selected.
        /// </summary>
        public frmDokumentEigenschaften(ZenraVo.DAL.DataAccessSQLClient oHuDDAL, ZenraVo.BLL.Inventar oInventar, int iDateiID)
		{
			DAL.DataAccessParameterCollection oParam = new ZenraVo.DAL.DataAccessParameterCollection();
			
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			this.Icon = ZenraVo.BLL.Global.AppIcon;
			// Einheitliche Textformatierung
			GlobalData.Feldformat.Format(this);

			this.oHuDDAL = oHuDDAL;
			this.oInventar = oInventar;
			this.iDateiID = iDateiID;

			// Combobox ItemDaten holen
			string strSQL = @"SELECT * FROM TBL_DOKUMENTE_ARTEN WHERE Inventarart = 1";
			DataTable tabDaten = oHuDDAL.getDataTable(strSQL, oParam);
			this.cbDokumentenart.DataSource = tabDaten;
			this.cbDokumentenart.DisplayMember = "Dokumentenart";
			this.cbDokumentenart.ValueMember = "ID";

			// Only the first row is used, and its description and type become the baseline for
			// change detection on save.
			tabDaten = GlobalData.DB.getInventarDokument(iDateiID);
			if (tabDaten.Rows.Count > 0)
			{
				DataRow row = tabDaten.Rows[0];  
				this.strBeschreibung = row["Beschreibung"].ToString();
				this.strDokumentenartID = row["DokumentenartID"].ToString();

				// This must come after DataSource and ValueMember are set, otherwise the stored
				// value cannot be matched against the ID column.
				this.cbDokumentenart.SelectedValue = row["DokumentenartID"];
				this.txtBeschreibung.Text = this.strBeschreibung;
			}

		}

        /// <summary>
        /// Editing mode for an object document; it works like the inventory variant, but it also
        /// shows where the document is stored and locks that choice.
        /// </summary>
        public frmDokumentEigenschaften(DAL.DataAccessSQLClient oHuDDAL, BLL.Objekt oObjekt, int iDateiID)
        {
            DAL.DataAccessParameterCollection oParam = new ZenraVo.DAL.DataAccessParameterCollection();

            // Erforderlich für die Windows Form-Designerunterstützung
            InitializeComponent();
            this.Icon = ZenraVo.BLL.Global.AppIcon;
            // Einheitliche Textformatierung
            GlobalData.Feldformat.Format(this);

            this.oHuDDAL = oHuDDAL;
            this.oObjekt = oObjekt;
            this.iDateiID = iDateiID;

            // Combobox ItemDaten holen
            string strSQL = @"SELECT * FROM TBL_DOKUMENTE_ARTEN WHERE Objektart = 1";
            DataTable tabDaten = oHuDDAL.getDataTable(strSQL, oParam);
            this.cbDokumentenart.DataSource = tabDaten;
            this.cbDokumentenart.DisplayMember = "Dokumentenart";
            this.cbDokumentenart.ValueMember = "ID";

            tabDaten = GlobalData.DB.getObjektDokument(iDateiID);
            if (tabDaten.Rows.Count > 0)
            {
                DataRow row = tabDaten.Rows[0];
                this.strBeschreibung = row["Beschreibung"].ToString();
                this.strDokumentenartID = row["DokumentenartID"].ToString();

                this.cbDokumentenart.SelectedValue = row["DokumentenartID"];
                this.txtBeschreibung.Text = this.strBeschreibung;
                // "REF" in GROESSE marks a file reference (the default Dateisystem option); any other
                // row is stored in the database and switches the display to Datenbank.
                if (row["GROESSE"].ToString() != "REF")
                {
                    rbDateisystem.Checked = false;
                    rbDatenbank.Checked = true;
                }
            }

            // The storage place of an existing document cannot be changed here, so both radio
            // buttons are disabled after the GROESSE check has set them.
            rbDateisystem.Enabled = false;
            rbDatenbank.Enabled = false;
        }

		#endregion

		#region Methoden
		
        #region Click Buttons
        private void butAbbrechen_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Each branch whose condition holds runs in turn. With one of oInventar or oObjekt set,
		/// exactly one branch applies when iDateiID is 0 or above 0, and none applies when it is
		/// negative.
		/// </summary>
		private void butSpeichern_Click(object sender, System.EventArgs e)
		{
			// The wait form is hidden again at the end of this method. For a new document that
			// point is reached while the worker is still running, because RunWorkerAsync returns
			// at once.
			GlobalData.frmWait.Show();

			#region Inventar Hinzufügen
			//Neues Dokument Hinzufügen
			if (this.oInventar != null && this.iDateiID == 0)
			{
				DokumentEigenschaften docProp = new DokumentEigenschaften();
				docProp.strBeschreibung = this.txtBeschreibung.Text;
				docProp.strDateiName = this.strDateiName; 
				// This needs a selected document type; with an empty type list SelectedValue is
				// null and ToString throws.
				docProp.iDokumentenArtID = Convert.ToInt32(this.cbDokumentenart.SelectedValue.ToString()); 
				docProp.iParentID = oInventar.ID; 
				docProp.frmImportForm = this;

                // Hides this form and starts the inventory worker; the insert, Completed and Close
                // follow in the worker handlers.
                doInventarImport(docProp);
			}
			// Existierendes Dokument updaten
			if (this.oInventar != null && this.iDateiID > 0)
			{
				// Beschreibung changed
				if (!strBeschreibung.Equals(this.txtBeschreibung.Text))
				{
					GlobalData.DB.updateDokumentenBeschreibung(iDateiID, this.txtBeschreibung.Text);
					// Close does not end this method: the type check below, the final DialogResult
					// and Completed still run, and here Close is reached only when the type is
					// unchanged.
					if (this.strDokumentenartID.Equals(this.cbDokumentenart.SelectedValue.ToString()))
					{
                        Close();
					}
				}
                // DokumentArt changed
                if (!this.strDokumentenartID.Equals(this.cbDokumentenart.SelectedValue.ToString()))
                {
                    // Type changes for inventory documents pass both the item ID and the document
                    // ID, whereas the object branch uses updateObjektDokument.
                    GlobalData.DB.updateInventarDokumentenart(this.oInventar.ID, this.iDateiID, int.Parse(this.cbDokumentenart.SelectedValue.ToString()));
                }
			}
			#endregion
			
			#region Objekt Hinzufügen
			//Neues Dokument Hinzufügen
			if (this.oObjekt != null && this.iDateiID == 0)
			{
				DokumentEigenschaften docProp = new DokumentEigenschaften();
				docProp.strBeschreibung = this.txtBeschreibung.Text;
				docProp.strDateiName = this.strDateiName; 
				docProp.iDokumentenArtID = Convert.ToInt32(this.cbDokumentenart.SelectedValue.ToString()); 
				docProp.iParentID = oObjekt.ID; 
				docProp.frmImportForm = this;

                doObjektImport(docProp);
                while (backgroundWorkerImportInventar.IsBusy) { Application.DoEvents(); }
			}
			// Existierendes Dokument updaten
			if (this.oObjekt != null && this.iDateiID > 0)
			{
				// Beschreibung changed
				if (!strBeschreibung.Equals(this.txtBeschreibung.Text))
				{
					// Unlike the inventory branch, the object branch does not call Close itself
					// after an edit.
					GlobalData.DB.updateDokumentenBeschreibung(iDateiID, this.txtBeschreibung.Text);
				}
				// DokumentArt changed
				if (!this.strDokumentenartID.Equals(this.cbDokumentenart.SelectedValue.ToString()))
				{
					GlobalData.DB.updateObjektDokument(this.oObjekt.ID, this.iDateiID, int.Parse(this.cbDokumentenart.SelectedValue.ToString()));
				}
			}
			#endregion

			GlobalData.frmWait.Hide();
			// Setting DialogResult to OK on a form shown with ShowDialog also closes it.
			this.DialogResult = DialogResult.OK;
            if (Completed != null) Completed(this, new EventArgs());
		}
        #endregion

        #region Import Stuff
        /// <summary>
        ///		Asynchronen Import starten
        /// </summary>
        private void doInventarImport(DokumentEigenschaften DocProp)
        {
            // If the worker is already busy, the call does nothing and the form stays visible.
            if (backgroundWorkerImportInventar.IsBusy == false)
            {
                this.Hide();
                this.backgroundWorkerImportInventar.RunWorkerAsync(DocProp);
            }
        } 

        /// <summary>
        /// Runs on a worker thread, where e.Argument is the boxed DokumentEigenschaften copy built
        /// on the UI thread.
        /// </summary>
        private void backgroundWorkerImportInventar_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            object args = e.Argument;

            if (args != null)
            {
                IntPtr h = global::ZenraVo.Properties.Resources.Upload.GetHicon();
                Icon ico = Icon.FromHandle(h);

                DokumentEigenschaften docProp = (DokumentEigenschaften)args;

                this.notifyIcon.Icon = ico;
                this.notifyIcon.Text = "Datei wird importiert";
                // The tray icon stays visible until the completion handler hides it.
                this.notifyIcon.Visible = true;

                // Datei einlesen
                FileInfo fi = new FileInfo(docProp.strDateiName);
                ICO.clsHuDGraphic oGraphic = new ICO.clsHuDGraphic();
                // Uses the field strDateiName, which holds the same path that was copied into
                // docProp.
                Bitmap bmpPreview = oGraphic.getFileThumbnailByFileName(strDateiName, 300);

                // rbDatenbank selects insertInventarDokument and rbDateisystem selects the _Ref
                // variant. The designer checks rbDateisystem, so the _Ref insert runs unless the
                // user changes it. Both calls get fi.Name, which is plan.pdf for a path ending in
                // plan.pdf, and fi.FullName, the full path.
                if (this.rbDatenbank.Checked)
                {
                    GlobalData.DB.insertInventarDokument(docProp.iParentID, docProp.strBeschreibung,
                        docProp.iDokumentenArtID,
                        fi.Name, fi.FullName, bmpPreview, GlobalData.CurrentUser.ID);
                } 
                else if(this.rbDateisystem.Checked)
                {
                    GlobalData.DB.insertInventarDokument_Ref(docProp.iParentID, docProp.strBeschreibung,
                        docProp.iDokumentenArtID,
                        fi.Name, fi.FullName, bmpPreview, GlobalData.CurrentUser.ID);
                }
                e.Result = docProp.frmImportForm;
            }
        } 

        /// <summary>
        /// Runs on the UI thread after DoWork ends. An exception from DoWork arrives as e.Error,
        /// and in that case Completed is not raised, but the tray icon is hidden and the form
        /// closes either way.
        /// </summary>
        private void backgroundWorkerImportInventar_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                MessageBox.Show("Das Dokument konnte nicht gespeichert werden: " + e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (Completed != null) Completed(this, new EventArgs());
            this.notifyIcon.Visible = false;
            this.Close();
        }

        /// <summary>
        ///		Asynchronen Import starten
        /// </summary>
        private void doObjektImport(DokumentEigenschaften DocProp)
        {
            // Uses the same busy guard as doInventarImport, but for the object worker.
            if (backgroundWorkerImportObjekt.IsBusy == false)
            {
                this.Hide();
                this.backgroundWorkerImportObjekt.RunWorkerAsync(DocProp);
            }
        }

        /// <summary>
        /// Follows the same steps as the inventory worker, except that both inserts also take
        /// standort.ID.
        /// </summary>
        private void backgroundWorkerImportObjekt_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            object args = e.Argument;

            if (args != null)
            {
                IntPtr h = global::ZenraVo.Properties.Resources.Upload.GetHicon();
                Icon ico = Icon.FromHandle(h);

                DokumentEigenschaften docProp = (DokumentEigenschaften)args;

                this.notifyIcon.Icon = ico;
                this.notifyIcon.Text = "Datei wird importiert";
                this.notifyIcon.Visible = true;

                // Datei einlesen
                FileInfo fi = new FileInfo(docProp.strDateiName);
                ICO.clsHuDGraphic oGraphic = new ICO.clsHuDGraphic();
                Bitmap bmpPreview = oGraphic.getFileThumbnailByFileName(strDateiName, 300);

                if (this.rbDatenbank.Checked)
                {
                    GlobalData.DB.insertObjektDokument(docProp.iParentID, docProp.strBeschreibung,
                        docProp.iDokumentenArtID,
                        fi.Name, fi.FullName, bmpPreview, GlobalData.CurrentUser.ID, this.standort.ID);
                }
                else if (this.rbDateisystem.Checked)
                {
                    GlobalData.DB.insertObjektDokument_Ref(docProp.iParentID, docProp.strBeschreibung,
                        docProp.iDokumentenArtID,
                        fi.Name, fi.FullName, bmpPreview, GlobalData.CurrentUser.ID, this.standort.ID);
                }
                e.Result = docProp.frmImportForm;
            }
        }

        /// <summary>
        /// Completed is raised, or the error is shown, before the tray icon is hidden and the form closes.
        /// </summary>
        private void backgroundWorkerImportObjekt_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                MessageBox.Show("Das Dokument konnte nicht gespeichert werden: " + e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (Completed != null) Completed(this, new EventArgs());
            this.notifyIcon.Visible = false;
            this.Close();
        }
        #endregion
        #endregion

        #region Windows Form-Designer generierter Code

        /// <summary>
        /// Alle verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the NotifyIcon, so disposing it also removes the tray icon.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDokumentEigenschaften));
            this.butSpeichern = new System.Windows.Forms.Button();
            this.butAbbrechen = new System.Windows.Forms.Button();
            this.cbDokumentenart = new System.Windows.Forms.ComboBox();
            this.lblDokumentenart = new System.Windows.Forms.Label();
            this.lblBeschreibung = new System.Windows.Forms.Label();
            this.txtBeschreibung = new System.Windows.Forms.TextBox();
            this.backgroundWorkerImportInventar = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerImportObjekt = new System.ComponentModel.BackgroundWorker();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.rbDateisystem = new System.Windows.Forms.RadioButton();
            this.rbDatenbank = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // butSpeichern
            // 
            this.butSpeichern.AccessibleDescription = null;
            this.butSpeichern.AccessibleName = null;
            resources.ApplyResources(this.butSpeichern, "butSpeichern");
            this.butSpeichern.BackgroundImage = null;
            this.butSpeichern.Font = null;
            this.butSpeichern.Name = "butSpeichern";
            this.butSpeichern.UseVisualStyleBackColor = true;
            this.butSpeichern.Click += new System.EventHandler(this.butSpeichern_Click);
            // 
            // butAbbrechen
            // 
            this.butAbbrechen.AccessibleDescription = null;
            this.butAbbrechen.AccessibleName = null;
            resources.ApplyResources(this.butAbbrechen, "butAbbrechen");
            this.butAbbrechen.BackgroundImage = null;
            this.butAbbrechen.Font = null;
            this.butAbbrechen.Name = "butAbbrechen";
            this.butAbbrechen.UseVisualStyleBackColor = true;
            this.butAbbrechen.Click += new System.EventHandler(this.butAbbrechen_Click);
            // 
            // cbDokumentenart
            // 
            this.cbDokumentenart.AccessibleDescription = null;
            this.cbDokumentenart.AccessibleName = null;
            resources.ApplyResources(this.cbDokumentenart, "cbDokumentenart");
            this.cbDokumentenart.BackgroundImage = null;
            this.cbDokumentenart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDokumentenart.Font = null;
            this.cbDokumentenart.FormattingEnabled = true;
            this.cbDokumentenart.Name = "cbDokumentenart";
            // 
            // lblDokumentenart
            // 
            this.lblDokumentenart.AccessibleDescription = null;
            this.lblDokumentenart.AccessibleName = null;
            resources.ApplyResources(this.lblDokumentenart, "lblDokumentenart");
            this.lblDokumentenart.Font = null;
            this.lblDokumentenart.Name = "lblDokumentenart";
            // 
            // lblBeschreibung
            // 
            this.lblBeschreibung.AccessibleDescription = null;
            this.lblBeschreibung.AccessibleName = null;
            resources.ApplyResources(this.lblBeschreibung, "lblBeschreibung");
            this.lblBeschreibung.Font = null;
            this.lblBeschreibung.Name = "lblBeschreibung";
            // 
            // txtBeschreibung
            // 
            this.txtBeschreibung.AccessibleDescription = null;
            this.txtBeschreibung.AccessibleName = null;
            resources.ApplyResources(this.txtBeschreibung, "txtBeschreibung");
            this.txtBeschreibung.BackgroundImage = null;
            this.txtBeschreibung.Font = null;
            this.txtBeschreibung.Name = "txtBeschreibung";
            // 
            // backgroundWorkerImportInventar
            // 
            this.backgroundWorkerImportInventar.WorkerReportsProgress = true;
            this.backgroundWorkerImportInventar.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerImportInventar_DoWork);
            this.backgroundWorkerImportInventar.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerImportInventar_RunWorkerCompleted);
            // 
            // backgroundWorkerImportObjekt
            // 
            this.backgroundWorkerImportObjekt.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerImportObjekt_DoWork);
            this.backgroundWorkerImportObjekt.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerImportObjekt_RunWorkerCompleted);
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            resources.ApplyResources(this.notifyIcon, "notifyIcon");
            this.notifyIcon.Icon = null;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // rbDateisystem
            // 
            this.rbDateisystem.AccessibleDescription = null;
            this.rbDateisystem.AccessibleName = null;
            resources.ApplyResources(this.rbDateisystem, "rbDateisystem");
            this.rbDateisystem.BackgroundImage = null;
            this.rbDateisystem.Checked = true;
            this.rbDateisystem.Font = null;
            this.rbDateisystem.Name = "rbDateisystem";
            this.rbDateisystem.TabStop = true;
            this.rbDateisystem.UseVisualStyleBackColor = true;
            // 
            // rbDatenbank
            // 
            this.rbDatenbank.AccessibleDescription = null;
            this.rbDatenbank.AccessibleName = null;
            resources.ApplyResources(this.rbDatenbank, "rbDatenbank");
            this.rbDatenbank.BackgroundImage = null;
            this.rbDatenbank.Font = null;
            this.rbDatenbank.Name = "rbDatenbank";
            this.rbDatenbank.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.AutoEllipsis = true;
            this.label2.Font = null;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.AutoEllipsis = true;
            this.label3.Font = null;
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Name = "label3";
            // 
            // frmDokumentEigenschaften
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rbDatenbank);
            this.Controls.Add(this.rbDateisystem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBeschreibung);
            this.Controls.Add(this.lblBeschreibung);
            this.Controls.Add(this.lblDokumentenart);
            this.Controls.Add(this.cbDokumentenart);
            this.Controls.Add(this.butAbbrechen);
            this.Controls.Add(this.butSpeichern);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDokumentEigenschaften";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Hilfsstrucktur
        /// <summary>
        /// Snapshot of the text box and combo box values handed to a worker as its argument, so
        /// DoWork does not read those two controls. As a struct it is copied when boxed, and
        /// frmImportForm is always the dialog itself.
        /// </summary>
        struct DokumentEigenschaften
        {
            public string strDateiName;
            public int iParentID;
            public int iDokumentenArtID;
            public string strBeschreibung;
            public Form frmImportForm;
        }
        #endregion
    }
}
