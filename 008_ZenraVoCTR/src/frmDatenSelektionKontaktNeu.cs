/*
 * A modal WinForms dialog that creates a new contact or edits an existing one, including its list
 * of contact numbers. The constructor picks the mode, and the Load handler fills the fields and
 * the list. Field change events and the list buttons keep the save button's enabled state current.
 * The Add or Save button and the Close button write the changes through KontaktDB and
 * KontaktNummerDB and set DialogResult. List items drawn in blue are numbers that have been added
 * in the dialog but not yet stored; the save and change logic finds them by that colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace ZenraVo.CTR {
    public class frmDatenSelektionKontaktNeu : Form
    {
        /// <summary>
        /// The contact being edited. It is null in new mode until btnAdd_Click stores the inserted
        /// contact here, and callers read it back through the Kontakt property after the dialog
        /// returns OK.
        /// </summary>
        private Kontakt kontakt;
        /// <summary>
        /// The caller's collection, keyed by contact ID. A newly inserted contact is added to it,
        /// so the caller's collection reflects the new contact without a reload.
        /// </summary>
        private KontaktDictionary kontakte;
        private KontaktDB kontaktDB;
        private ModeEnum mode;
        private CTRDB db;
        private Panel pnlMain;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private HuDatenfeldDyn huDatenfeldAnrede;
        private HuDatenfeldDyn huDatenfeldNachname;
        private System.ComponentModel.IContainer components = null;
        private HuDatenfeldDyn huDatenfeldVorname;
        private HuDatenfeldDyn huDatenfeldDynModulName;
        private ListView lvKontaktmoeglichkeiten;
        private HuDatenfeldDyn huDatenfeldFirma;
        private Button btnCancel;
        private Button btnAdd;
        private Button btnRemoveKontaktmoeglichkeit;
        private Button btnAddKontaktmoeglichkeit;
        private ColumnHeader colTyp;
        private ColumnHeader colDaten;
        private ColumnHeader colBemerkungen;
        /// <summary>
        /// Initial value for the "visible only for module" checkbox. It is true only when the
        /// edited contact already carries a module name, and setControl clears it again when that
        /// name differs from this form's ModulName.
        /// </summary>
        private Boolean selModulName;
        /// <summary>
        /// Values passed to the prefill constructor. setControl copies them into the empty fields
        /// of a new contact.
        /// </summary>
        private String anrede;
        private String vorname;
        private String nachname;
        private String firma;

        public Kontakt Kontakt {
            get { return kontakt; }
        }
        /// <summary>
        /// Module this dialog was opened from. It must be set before the form loads, because
        /// setControl reads it to decide whether the module checkbox is usable and how it is
        /// labelled.
        /// </summary>
        private String modulName = null;
        
        public String ModulName {
            get { return modulName; }
            set { modulName = value; }
        }

        /// <summary>
        /// Edit mode for an existing contact. The button captions and title are set here, after
        /// InitializeComponent, so they replace the designer defaults.
        /// </summary>
        public frmDatenSelektionKontaktNeu(KontaktDictionary pKontakte,Kontakt pKontakt,CTRDB pDB) {
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            db = pDB;
            kontakt = pKontakt;
            kontakte = pKontakte;
            kontaktDB = new KontaktDB(pDB.DAL);
            mode = ModeEnum.Bearbeiten;
            btnAdd.Text = "Speichern";
            btnCancel.Text = "Schließen";
            Text = "Kontakt bearbeiten";
            // For example, a contact whose ModulName is "LorlaLinAbc" starts with the checkbox
            // ticked.
            selModulName = kontakt != null && kontakt.ModulName != null;
            Sprache.clsSprache.changeLanguage(this);
        }
        
        /// <summary>
        /// New-contact mode with empty fields. Because kontakt is null, selModulName always ends up
        /// false here.
        /// </summary>
        public frmDatenSelektionKontaktNeu(KontaktDictionary pKontakte,CTRDB pDB)
        {
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            db = pDB;
            kontakt = null;
            kontakte = pKontakte;
            kontaktDB = new KontaktDB(pDB.DAL);
            mode = ModeEnum.Neu;
            btnAdd.Text = "Hinzufügen";
            btnCancel.Text = "Abbrechen";
            Text = "Kontakt hinzufügen";
            selModulName = kontakt != null && kontakt.ModulName != null;

            Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// New-contact mode with values handed in by the caller. They are only applied in
        /// setControl, and only if at least one of them is non-empty.
        /// </summary>
        public frmDatenSelektionKontaktNeu(KontaktDictionary pKontakte, CTRDB pDB, String anrede, String vorname, String nachname, String firma)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            db = pDB;
            kontakt = null;
            kontakte = pKontakte;
            kontaktDB = new KontaktDB(pDB.DAL);
            mode = ModeEnum.Neu;
            btnAdd.Text = "Hinzufügen";
            btnCancel.Text = "Abbrechen";
            Text = "Kontakt hinzufügen";
            this.anrede = anrede;
            this.vorname = vorname;
            this.nachname = nachname;
            this.firma = firma;
            selModulName = kontakt != null && kontakt.ModulName != null;

            Sprache.clsSprache.changeLanguage(this);
        }

		/// <summary>
		/// Runs setControl once the form loads, so property values such as ModulName that are set
		/// after construction are taken into account.
		/// </summary>
		private void frmDatenSelektionKontaktNeu_Load(object sender, System.EventArgs e)
		{
            setControl();
		}

        /// <summary>
        /// Fills the fields and the number list from the contact or the prefill values, then
        /// decides whether the module checkbox is usable and wires the change events. The order
        /// matters: values are bound before the HasChanged handlers are attached.
        /// </summary>
        private void setControl() {
            // A module-restricted contact opened from a different module, or from none, gets the
            // box unticked. For example, ModulName "A" on the contact and "B" on the form gives
            // false.
            if(kontakt == null || (kontakt.ModulName != null && kontakt.ModulName != ModulName)) {
                selModulName = false;
            }
            if(kontakt != null) {
                huDatenfeldAnrede.bindControl(kontakt.Anrede);
                huDatenfeldVorname.bindControl(kontakt.Vorname);
                huDatenfeldNachname.bindControl(kontakt.Nachname);
                huDatenfeldFirma.bindControl(kontakt.Firma);
                huDatenfeldDynModulName.bindControl(selModulName);
            }
            else {
                huDatenfeldAnrede.bindControl(null);
                huDatenfeldVorname.bindControl(null);
                huDatenfeldNachname.bindControl(null);
                huDatenfeldFirma.bindControl(null);
                huDatenfeldDynModulName.bindControl(null);

                // True when any of Anrede, Vorname and Nachname is non-empty, or Firma is
                // non-empty. If all four are null or empty, the fields stay empty and the button
                // stays disabled.
                if (!(string.IsNullOrEmpty(anrede) && string.IsNullOrEmpty(vorname) && string.IsNullOrEmpty(nachname)) || !string.IsNullOrEmpty(firma))
                {
                    huDatenfeldAnrede.Wert = anrede;
                    huDatenfeldVorname.Wert = vorname;
                    huDatenfeldNachname.Wert = nachname;
                    huDatenfeldFirma.Wert = firma;
                    huDatenfeldDynModulName.Wert = false;

                    // Prefilled data counts as something to save, so Add is enabled without any
                    // edit by the user.
                    btnAdd.Enabled = true;
                }
            }
            // Nur bei Module frei schalten
            if(ModulName == null) {
                huDatenfeldDynModulName.Wert = false;
                huDatenfeldDynModulName.Enabled = false;
            }
            // The checkbox stays editable when it is already ticked, so a restriction can be
            // removed, or when a new contact is created from a named module. In every other case
            // it is locked.
            if((bool) huDatenfeldDynModulName.Wert || (mode == ModeEnum.Neu && !string.IsNullOrEmpty(ModulName))) {
                huDatenfeldDynModulName.Enabled = true;
            }
            else {
                huDatenfeldDynModulName.Enabled = false;
            }

            if(ModulName != null) {
                if (ModulName.Equals("QuaneVelVorbeugenderBrandschutz"))
                {
                    huDatenfeldDynModulName.Bezeichnung = "Sichtbar nur für Brandschutz";
                }
                else
                {
                    // The label drops the "LorlaLin" and "CTR" parts of the module name, e.g.
                    // "LorlaLinAbc" gives "Sichtbar nur für Abc".
                    huDatenfeldDynModulName.Bezeichnung = "Sichtbar nur für " + ModulName.Replace("LorlaLin", "").Replace("CTR", "");
                }
            }
            // The handlers are attached after binding, so the initial values set above do not fire
            // them.
            huDatenfeldAnrede.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(huDatenfeld_HasChanged);
            huDatenfeldVorname.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(huDatenfeld_HasChanged);
            huDatenfeldNachname.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(huDatenfeld_HasChanged);
            huDatenfeldFirma.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(huDatenfeld_HasChanged);
            huDatenfeldDynModulName.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(huDatenfeld_HasChanged);

            // Existing numbers keep the default text colour and carry their KontaktNummer in Tag.
            // This distinguishes them from the blue, unsaved entries whose Tag is a KontaktArt.
            lvKontaktmoeglichkeiten.Items.Clear();

            if(kontakt != null) {
                foreach(KontaktNummer kontaktNummer in kontakt.Nummern.Values) {
                    ListViewItem item = new ListViewItem();
                    item.Text = kontaktNummer.Kontaktart.Bezeichnung;
                    item.SubItems.Add(kontaktNummer.Daten);
                    item.SubItems.Add(kontaktNummer.Bemerkungen);
                    item.Tag = kontaktNummer;
                    lvKontaktmoeglichkeiten.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Enables Add when every field is valid and at least one has changed, or when unsaved blue
        /// numbers are waiting. If the fields are invalid but numbers are pending, the button is
        /// still enabled; btnAdd_Click then checks validity again and does nothing.
        /// </summary>
        private void huDatenfeld_HasChanged(object sender,System.EventArgs e) {
            if(huDatenfeldAnrede.IstKorrekt && huDatenfeldNachname.IstKorrekt && huDatenfeldVorname.IstKorrekt && huDatenfeldFirma.IstKorrekt
               && huDatenfeldDynModulName.IstKorrekt) {
                if(huDatenfeldAnrede.WurdeGeaendert || huDatenfeldVorname.WurdeGeaendert || huDatenfeldNachname.WurdeGeaendert
                   || huDatenfeldFirma.WurdeGeaendert || huDatenfeldDynModulName.WurdeGeaendert) {
                    btnAdd.Enabled = true;
                }
                else {
                    if(KontaktnummernToSave()) btnAdd.Enabled = true;
                    else btnAdd.Enabled = false;
                }
            }
            else {
                if(KontaktnummernToSave()) btnAdd.Enabled = true;
                else btnAdd.Enabled = false;
            }
        }

        /// <summary>
        /// In edit mode with valid fields and any pending change, asks whether to save before
        /// closing. Answering Yes saves and returns OK. Every other path closes with Cancel and
        /// writes nothing.
        /// </summary>
        private void btnCancel_Click(object sender,System.EventArgs e) {
            if(mode == ModeEnum.Bearbeiten) {
                if(huDatenfeldAnrede.IstKorrekt && huDatenfeldNachname.IstKorrekt && huDatenfeldVorname.IstKorrekt && huDatenfeldFirma.IstKorrekt) {
                    if(huDatenfeldAnrede.WurdeGeaendert || huDatenfeldVorname.WurdeGeaendert || huDatenfeldNachname.WurdeGeaendert
                       || huDatenfeldFirma.WurdeGeaendert || KontaktnummernToSave() || huDatenfeldDynModulName.WurdeGeaendert) {
                        if(MessageBox.Show("Sollen die Änderungen gespeichert werden?","Kontakt bearbeiten",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)
                           == DialogResult.Yes) {
                            saveBearbeiten();
                            DialogResult = DialogResult.OK;
                        }
                        else DialogResult = DialogResult.Cancel;
                    }
                    else DialogResult = DialogResult.Cancel;
                }
                else DialogResult = DialogResult.Cancel;
            }
            else DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Writes only the fields whose WurdeGeaendert flag is set, each with its own KontaktDB
        /// call, and then inserts any pending numbers.
        /// </summary>
        private void saveBearbeiten() {
            if(huDatenfeldAnrede.WurdeGeaendert) {
                kontaktDB.updateAnrede(kontakt,huDatenfeldAnrede.Wert.ToString());
            }
            if(huDatenfeldVorname.WurdeGeaendert) {
                kontaktDB.updateVorname(kontakt,huDatenfeldVorname.Wert.ToString());
            }
            if(huDatenfeldNachname.WurdeGeaendert) {
                kontaktDB.updateNachname(kontakt,huDatenfeldNachname.Wert.ToString());
            }
            if(huDatenfeldFirma.WurdeGeaendert) {
                kontaktDB.updateFirma(kontakt,huDatenfeldFirma.Wert.ToString());
            }
            if (huDatenfeldDynModulName.WurdeGeaendert) {
                // A ticked box stores this form's ModulName on the contact, and an unticked box
                // stores null, which lifts the restriction.
                bool value = (bool)huDatenfeldDynModulName.Wert;
                if (value) kontaktDB.updateModulName(Kontakt, ModulName);
                else kontaktDB.updateModulName(Kontakt, null);
            }
            if(KontaktnummernToSave()) {
                saveKontaktnummern();
            }
        }

        /// <summary>
        /// Inserts every blue list entry under kontakt.ID and adds the returned record to
        /// kontakt.Nummern. The Tag cast to KontaktArt holds only for blue items, which is why the
        /// colour check comes first. Requires kontakt to be non-null.
        /// </summary>
        private void saveKontaktnummern() {
            foreach(ListViewItem item in lvKontaktmoeglichkeiten.Items) {
                if(item.ForeColor == Color.Blue) {
                    KontaktNummerDB kontaktNummerDB = new KontaktNummerDB(db.DAL);
                    // SubItems[1] and [2] are the data and remark columns added in
                    // btnAddKontaktmoeglichkeit_Click.
                    KontaktNummer newKontaktNummer = kontaktNummerDB.insertKontaktNummer(kontakt.ID,(KontaktArt) item.Tag,item.SubItems[1].Text,item.SubItems[2].Text);
                    kontakt.Nummern.Add(newKontaktNummer.ID, newKontaktNummer);
                }
            }
        }

        /// <summary>
        /// Saves and closes when the four text fields are valid; otherwise the click is ignored and
        /// the dialog stays open.
        /// </summary>
        private void btnAdd_Click(object sender,System.EventArgs e) {
            if(mode == ModeEnum.Bearbeiten) {
                if(huDatenfeldAnrede.IstKorrekt && huDatenfeldVorname.IstKorrekt && huDatenfeldNachname.IstKorrekt && huDatenfeldFirma.IstKorrekt) {
                    saveBearbeiten();
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else if(mode == ModeEnum.Neu) {
                if(huDatenfeldAnrede.IstKorrekt && huDatenfeldVorname.IstKorrekt && huDatenfeldNachname.IstKorrekt && huDatenfeldFirma.IstKorrekt) {
                    // The module name is stored only when the box is ticked; otherwise the new
                    // contact is unrestricted.
                    String modulName = null;
                    bool value = (bool)huDatenfeldDynModulName.Wert;
                    if (value) {
                        modulName = ModulName;
                    }
                    // Convert.ToString turns a null Wert into an empty string, so untouched fields
                    // are inserted as "".
                    kontakt = kontaktDB.insertKontakt(Convert.ToString(huDatenfeldAnrede.Wert),Convert.ToString(huDatenfeldVorname.Wert),
                        Convert.ToString(huDatenfeldNachname.Wert),Convert.ToString(huDatenfeldFirma.Wert), modulName);
                    kontakte.Add(kontakt.ID,kontakt);
                    // The contact must exist before saveKontaktnummern runs, because the numbers
                    // are inserted under kontakt.ID.
                    mode = ModeEnum.Bearbeiten;
                    saveKontaktnummern();
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        /// <summary>
        /// Returns true as soon as one blue item is found. An empty list gives false.
        /// </summary>
        private bool KontaktnummernToSave() {
            bool returnvalue = false;
            foreach(ListViewItem item in lvKontaktmoeglichkeiten.Items) {
                if(item.ForeColor == Color.Blue) {
                    returnvalue = true;
                    break;
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// Opens the number dialog at the mouse pointer. On OK, it adds a blue, unsaved entry whose
        /// Tag holds the chosen KontaktArt for the later insert.
        /// </summary>
        private void btnAddKontaktmoeglichkeit_Click(object sender,EventArgs e) {
            frmAddKontaktart frm = new frmAddKontaktart(db);
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = Cursor.Position;
            if(frm.ShowDialog() == DialogResult.OK) {
                ListViewItem item = new ListViewItem();
                item.ForeColor = Color.Blue;
                item.Text = frm.KontaktArt.Bezeichnung;
                item.SubItems.Add(frm.KontaktDaten);
                item.SubItems.Add(frm.KontaktBemerkungen);
                item.Tag = frm.KontaktArt;
                lvKontaktmoeglichkeiten.Items.Add(item);
            }
            // Called on every path, including a cancelled dialog, so the save button's state is
            // recalculated after the list may have changed.
            huDatenfeld_HasChanged(this,EventArgs.Empty);
        }

        /// <summary>
        /// Blue entries were never stored and are only dropped from the list. Stored entries are
        /// deleted from the database and from kontakt.Nummern immediately after confirmation,
        /// without waiting for Save, so Cancel does not undo them. Stored entries exist only in
        /// edit mode, so kontakt is non-null on that path.
        /// </summary>
        private void btnRemoveKontaktmoeglichkeit_Click(object sender,EventArgs e) {
            if(lvKontaktmoeglichkeiten.SelectedIndices.Count > 0) {
                if(lvKontaktmoeglichkeiten.SelectedItems[0].ForeColor == Color.Blue) {
                    lvKontaktmoeglichkeiten.Items.Remove(lvKontaktmoeglichkeiten.SelectedItems[0]);
                }
                else {
                    KontaktNummer kontaktNummer = (KontaktNummer) lvKontaktmoeglichkeiten.SelectedItems[0].Tag;
                    if(MessageBox.Show("Soll die Kontaktmöglichkeit '"+kontaktNummer.Kontaktart.Bezeichnung+"' entfernt werden?","Kontaktmöglichkeit löschen",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation)==DialogResult.Yes) {
                        KontaktNummerDB kontaktNummerDB = new KontaktNummerDB(db.DAL);
                        kontaktNummerDB.deleteKontaktNummer(kontaktNummer.ID);
                        kontakt.Nummern.Remove(kontaktNummer.ID);
                        lvKontaktmoeglichkeiten.Items.Remove(lvKontaktmoeglichkeiten.SelectedItems[0]);
                    }
                }
                huDatenfeld_HasChanged(this,EventArgs.Empty);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRemoveKontaktmoeglichkeit = new System.Windows.Forms.Button();
            this.btnAddKontaktmoeglichkeit = new System.Windows.Forms.Button();
            this.lvKontaktmoeglichkeiten = new System.Windows.Forms.ListView();
            this.colTyp = new System.Windows.Forms.ColumnHeader();
            this.colDaten = new System.Windows.Forms.ColumnHeader();
            this.colBemerkungen = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.huDatenfeldDynModulName = new HuDatenfeldDyn();
            this.huDatenfeldFirma = new HuDatenfeldDyn();
            this.huDatenfeldNachname = new HuDatenfeldDyn();
            this.huDatenfeldVorname = new HuDatenfeldDyn();
            this.huDatenfeldAnrede = new HuDatenfeldDyn();
            this.pnlMain.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnAdd);
            this.pnlMain.Controls.Add(this.groupBox2);
            this.pnlMain.Controls.Add(this.groupBox1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(431, 414);
            this.pnlMain.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(344, 384);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(12, 384);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "Speichern";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnRemoveKontaktmoeglichkeit);
            this.groupBox2.Controls.Add(this.btnAddKontaktmoeglichkeit);
            this.groupBox2.Controls.Add(this.lvKontaktmoeglichkeiten);
            this.groupBox2.Location = new System.Drawing.Point(12, 219);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(407, 159);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Kontaktmöglichkeiten";
            // 
            // btnRemoveKontaktmoeglichkeit
            // 
            this.btnRemoveKontaktmoeglichkeit.Location = new System.Drawing.Point(36, 19);
            this.btnRemoveKontaktmoeglichkeit.Name = "btnRemoveKontaktmoeglichkeit";
            this.btnRemoveKontaktmoeglichkeit.Size = new System.Drawing.Size(24, 23);
            this.btnRemoveKontaktmoeglichkeit.TabIndex = 8;
            this.btnRemoveKontaktmoeglichkeit.Text = "-";
            this.btnRemoveKontaktmoeglichkeit.UseVisualStyleBackColor = true;
            this.btnRemoveKontaktmoeglichkeit.Click += new System.EventHandler(this.btnRemoveKontaktmoeglichkeit_Click);
            // 
            // btnAddKontaktmoeglichkeit
            // 
            this.btnAddKontaktmoeglichkeit.Location = new System.Drawing.Point(6, 19);
            this.btnAddKontaktmoeglichkeit.Name = "btnAddKontaktmoeglichkeit";
            this.btnAddKontaktmoeglichkeit.Size = new System.Drawing.Size(24, 23);
            this.btnAddKontaktmoeglichkeit.TabIndex = 7;
            this.btnAddKontaktmoeglichkeit.Text = "+";
            this.btnAddKontaktmoeglichkeit.UseVisualStyleBackColor = true;
            this.btnAddKontaktmoeglichkeit.Click += new System.EventHandler(this.btnAddKontaktmoeglichkeit_Click);
            // 
            // lvKontaktmoeglichkeiten
            // 
            this.lvKontaktmoeglichkeiten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTyp,
            this.colDaten,
            this.colBemerkungen});
            this.lvKontaktmoeglichkeiten.FullRowSelect = true;
            this.lvKontaktmoeglichkeiten.Location = new System.Drawing.Point(6, 49);
            this.lvKontaktmoeglichkeiten.MultiSelect = false;
            this.lvKontaktmoeglichkeiten.Name = "lvKontaktmoeglichkeiten";
            this.lvKontaktmoeglichkeiten.Size = new System.Drawing.Size(392, 104);
            this.lvKontaktmoeglichkeiten.TabIndex = 9;
            this.lvKontaktmoeglichkeiten.UseCompatibleStateImageBehavior = false;
            this.lvKontaktmoeglichkeiten.View = System.Windows.Forms.View.Details;
            // 
            // colTyp
            // 
            this.colTyp.Text = "Typ";
            this.colTyp.Width = 80;
            // 
            // colDaten
            // 
            this.colDaten.Text = "Kontaktdaten";
            this.colDaten.Width = 140;
            // 
            // colBemerkungen
            // 
            this.colBemerkungen.Text = "Bemerkungen";
            this.colBemerkungen.Width = 140;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.huDatenfeldDynModulName);
            this.groupBox1.Controls.Add(this.huDatenfeldFirma);
            this.groupBox1.Controls.Add(this.huDatenfeldNachname);
            this.groupBox1.Controls.Add(this.huDatenfeldVorname);
            this.groupBox1.Controls.Add(this.huDatenfeldAnrede);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(407, 207);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Details";
            // 
            // huDatenfeldDynModulName
            // 
            this.huDatenfeldDynModulName.Anzahl_Zeilen = 1;
            this.huDatenfeldDynModulName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDynModulName.AuswahlBoxSQL = null;
            this.huDatenfeldDynModulName.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDynModulName.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDynModulName.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDynModulName.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.huDatenfeldDynModulName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynModulName.Berechtigt = true;
            this.huDatenfeldDynModulName.Bezeichnung = "Sichtbar nur für Modul";
            this.huDatenfeldDynModulName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynModulName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldDynModulName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldDynModulName.DatenTyp = "BIT";
            this.huDatenfeldDynModulName.Default = null;
            this.huDatenfeldDynModulName.Editierbar = true;
            this.huDatenfeldDynModulName.FeldDefinitionID = 0;
            this.huDatenfeldDynModulName.Location = new System.Drawing.Point(6, 139);
            this.huDatenfeldDynModulName.Maskiert = false;
            this.huDatenfeldDynModulName.MaximaleBreite = false;
            this.huDatenfeldDynModulName.MaxLength = 100;
            this.huDatenfeldDynModulName.Name = "huDatenfeldDynModulName";
            this.huDatenfeldDynModulName.Pflichtfeld = false;
            this.huDatenfeldDynModulName.Regel = null;
            this.huDatenfeldDynModulName.RegelToolTip = null;
            this.huDatenfeldDynModulName.Sichtbar = true;
            this.huDatenfeldDynModulName.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldDynModulName.Spaltenname = "";
            this.huDatenfeldDynModulName.TabIndex = 4;
            this.huDatenfeldDynModulName.Wert = null;
            this.huDatenfeldDynModulName.WertID = null;
            // 
            // huDatenfeldFirma
            // 
            this.huDatenfeldFirma.Anzahl_Zeilen = 1;
            this.huDatenfeldFirma.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldFirma.AuswahlBoxSQL = null;
            this.huDatenfeldFirma.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldFirma.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldFirma.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldFirma.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.huDatenfeldFirma.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldFirma.Berechtigt = true;
            this.huDatenfeldFirma.Bezeichnung = "Firma";
            this.huDatenfeldFirma.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldFirma.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldFirma.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldFirma.DatenTyp = "VARCHAR";
            this.huDatenfeldFirma.Default = null;
            this.huDatenfeldFirma.Editierbar = true;
            this.huDatenfeldFirma.FeldDefinitionID = 0;
            this.huDatenfeldFirma.Location = new System.Drawing.Point(6, 109);
            this.huDatenfeldFirma.Maskiert = false;
            this.huDatenfeldFirma.MaximaleBreite = false;
            this.huDatenfeldFirma.MaxLength = 100;
            this.huDatenfeldFirma.Name = "huDatenfeldFirma";
            this.huDatenfeldFirma.Pflichtfeld = false;
            this.huDatenfeldFirma.Regel = null;
            this.huDatenfeldFirma.RegelToolTip = null;
            this.huDatenfeldFirma.Sichtbar = true;
            this.huDatenfeldFirma.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldFirma.Spaltenname = "";
            this.huDatenfeldFirma.TabIndex = 3;
            this.huDatenfeldFirma.Wert = null;
            this.huDatenfeldFirma.WertID = null;
            // 
            // huDatenfeldNachname
            // 
            this.huDatenfeldNachname.Anzahl_Zeilen = 1;
            this.huDatenfeldNachname.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldNachname.AuswahlBoxSQL = null;
            this.huDatenfeldNachname.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldNachname.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldNachname.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldNachname.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.huDatenfeldNachname.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldNachname.Berechtigt = true;
            this.huDatenfeldNachname.Bezeichnung = "Nachname";
            this.huDatenfeldNachname.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldNachname.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.huDatenfeldNachname.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.huDatenfeldNachname.DatenTyp = "VARCHAR";
            this.huDatenfeldNachname.Default = null;
            this.huDatenfeldNachname.Editierbar = true;
            this.huDatenfeldNachname.FeldDefinitionID = 0;
            this.huDatenfeldNachname.Location = new System.Drawing.Point(6, 79);
            this.huDatenfeldNachname.Maskiert = false;
            this.huDatenfeldNachname.MaximaleBreite = false;
            this.huDatenfeldNachname.MaxLength = 100;
            this.huDatenfeldNachname.Name = "huDatenfeldNachname";
            this.huDatenfeldNachname.Pflichtfeld = true;
            this.huDatenfeldNachname.Regel = null;
            this.huDatenfeldNachname.RegelToolTip = null;
            this.huDatenfeldNachname.Sichtbar = true;
            this.huDatenfeldNachname.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldNachname.Spaltenname = "";
            this.huDatenfeldNachname.TabIndex = 2;
            this.huDatenfeldNachname.Wert = null;
            this.huDatenfeldNachname.WertID = null;
            // 
            // huDatenfeldVorname
            // 
            this.huDatenfeldVorname.Anzahl_Zeilen = 1;
            this.huDatenfeldVorname.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldVorname.AuswahlBoxSQL = null;
            this.huDatenfeldVorname.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldVorname.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldVorname.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldVorname.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.huDatenfeldVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldVorname.Berechtigt = true;
            this.huDatenfeldVorname.Bezeichnung = "Vorname";
            this.huDatenfeldVorname.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldVorname.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldVorname.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldVorname.DatenTyp = "VARCHAR";
            this.huDatenfeldVorname.Default = null;
            this.huDatenfeldVorname.Editierbar = true;
            this.huDatenfeldVorname.FeldDefinitionID = 0;
            this.huDatenfeldVorname.Location = new System.Drawing.Point(6, 49);
            this.huDatenfeldVorname.Maskiert = false;
            this.huDatenfeldVorname.MaximaleBreite = false;
            this.huDatenfeldVorname.MaxLength = 100;
            this.huDatenfeldVorname.Name = "huDatenfeldVorname";
            this.huDatenfeldVorname.Pflichtfeld = false;
            this.huDatenfeldVorname.Regel = null;
            this.huDatenfeldVorname.RegelToolTip = null;
            this.huDatenfeldVorname.Sichtbar = true;
            this.huDatenfeldVorname.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldVorname.Spaltenname = "";
            this.huDatenfeldVorname.TabIndex = 1;
            this.huDatenfeldVorname.Wert = null;
            this.huDatenfeldVorname.WertID = null;
            // 
            // huDatenfeldAnrede
            // 
            this.huDatenfeldAnrede.Anzahl_Zeilen = 1;
            this.huDatenfeldAnrede.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldAnrede.AuswahlBoxSQL = null;
            this.huDatenfeldAnrede.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldAnrede.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldAnrede.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldAnrede.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.huDatenfeldAnrede.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldAnrede.Berechtigt = true;
            this.huDatenfeldAnrede.Bezeichnung = "Anrede";
            this.huDatenfeldAnrede.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldAnrede.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldAnrede.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldAnrede.DatenTyp = "VARCHAR";
            this.huDatenfeldAnrede.Default = null;
            this.huDatenfeldAnrede.Editierbar = true;
            this.huDatenfeldAnrede.FeldDefinitionID = 0;
            this.huDatenfeldAnrede.Location = new System.Drawing.Point(6, 19);
            this.huDatenfeldAnrede.Maskiert = false;
            this.huDatenfeldAnrede.MaximaleBreite = false;
            this.huDatenfeldAnrede.MaxLength = 100;
            this.huDatenfeldAnrede.Name = "huDatenfeldAnrede";
            this.huDatenfeldAnrede.Pflichtfeld = false;
            this.huDatenfeldAnrede.Regel = null;
            this.huDatenfeldAnrede.RegelToolTip = null;
            this.huDatenfeldAnrede.Sichtbar = true;
            this.huDatenfeldAnrede.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldAnrede.Spaltenname = "";
            this.huDatenfeldAnrede.TabIndex = 0;
            this.huDatenfeldAnrede.Wert = null;
            this.huDatenfeldAnrede.WertID = null;
            // 
            // frmDatenSelektionKontaktNeu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(431, 414);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDatenSelektionKontaktNeu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Kontakte bearbeiten";
            this.Load += new System.EventHandler(this.frmDatenSelektionKontaktNeu_Load);
            this.pnlMain.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Bearbeiten edits an existing contact and Neu creates one. btnAdd_Click switches Neu to
        /// Bearbeiten once the insert has succeeded.
        /// </summary>
        enum ModeEnum {
            Bearbeiten, Neu
        }
    }
}
