/*
 * Shows the documents attached to one Dienstbuch record in a ListView, grouped by document type,
 * with a thumbnail or a file-type icon for each. bindData stores the record key and calls
 * fillListView, which loads the rows through clsDienstbuchDokumente and rebuilds groups, items and
 * both image lists; each item's Tag holds the document's ID. The toolbar, the double-click handler
 * and the context menu read that ID back to open, save, edit, add or delete a document. Adding and
 * editing go through a non-modal DokumentEigenschaften window whose Completed event refills the
 * list and raises DokumentAnzahlChanged; deleting refills and raises it directly. setEditableFalse
 * and setEditableTrue switch the modifying commands, and _bEditable also decides whether opening
 * the context menu re-enables them.
 */
using WelsaLia.BLL.Zugriff;
using WelsaLia.Forms;
using GarbeRa;
using ZenraVo.DAL;
using ZenraVo.ICO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WelsaLia.Controls {

    public class DienstbuchDokumente : UserControl {
        #region Fields
        /// <summary>
        /// Key of the record whose documents are listed; fillListView passes it to the data layer,
        /// and importNewDokument passes it to DokumentEigenschaften. It is set only by the first
        /// constructor or by bindData with a non-empty key.
        /// </summary>
        private object _DienstbuchID;
        /// <summary>
        /// Read by cmsDokumente_Opening, which re-enables edit and delete only while this is true.
        /// </summary>
        private Boolean _bEditable = true;
        /// <summary>
        /// Holds the result of the user-rights lookup made in the first constructor and in
        /// bindData.
        /// </summary>
        private Boolean gotDienstbuchDokumenteRight;
        /// <summary>
        /// Row count of the last fillListView call; 0 until the first fill.
        /// </summary>
        private Int32 anzahl = 0;
        private ListView lvDokumenteInventar;
        private ColumnHeader columnHeader2;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonNeuesDokument;
        private ColumnHeader columnHeader7;
        private ToolStripDropDownButton toolStripDropDarstellung;
        private ToolStripMenuItem toolStripMIDetails;
        private ToolStripMenuItem toolStripMISymbole;
        /// <summary>
        /// Keyed by file extension for icons, or by document name for thumbnails. Set to 96x96 in
        /// fillListView and shown in the Symbole view.
        /// </summary>
        private ImageList imglstLarge = new ImageList();
        /// <summary>
        /// Same keys as imglstLarge but 32x32; used in the tile (Details) view.
        /// </summary>
        private ImageList imglstSmall = new ImageList();
        private ColumnHeader columnHeader1;
        private ContextMenuStrip cmsDokumente;
        private ToolStripMenuItem tsmiOeffnen;
        private ToolStripMenuItem tsmispeichernunter;
        private ToolStripMenuItem tsmibearbeiten;
        private ToolStripMenuItem tsmineuesDokumenthinzufuegen;
        private ToolStripMenuItem tsmiloeschen;
        private Splitter splitter1;
        private System.ComponentModel.IContainer components = null;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Stores the key and selects the tile view, but loads no rows; the list stays empty until
        /// bindData is called. Passing null is fine because toolStripMIDetails_Click ignores its
        /// arguments.
        /// </summary>
        public DienstbuchDokumente(object DienstbuchID) {
            _DienstbuchID = DienstbuchID;
            this.InitializeComponent();
            gotDienstbuchDokumenteRight = global::WelsaLia.Global.UserRights.hasObjectRight("Function", "open", "DienstbuchDokumente");
            this.toolStripMIDetails_Click(this, null);
        }

        /// <summary>
        /// Leaves _DienstbuchID null and skips the rights lookup; the control shows nothing until
        /// bindData gets a non-empty key.
        /// </summary>
        public DienstbuchDokumente() {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Delegates

        public delegate void ArtikelbildChangedDelegate(object sender, EventArgs e);

        public delegate void DokumentAnzahlChangedEventHandler(object sender, System.EventArgs e);

        public delegate void InventarDetailClosedEventHandler(object sender, System.EventArgs e);

        #endregion Delegates

        #region Events

        /// <summary>
        /// Raised after an add, edit or delete, and only after fillListView has run, so
        /// DokumentenAnzahl already holds the new count.
        /// </summary>
        public event DokumentAnzahlChangedEventHandler DokumentAnzahlChanged;

        /// <summary>
        /// Raised by tsbtnClose_Click with EventArgs.Empty.
        /// </summary>
        public event InventarDetailClosedEventHandler InventarDetailsClosed;

        public event ArtikelbildChangedDelegate ArtikelbildChanged;

        #endregion Events

        #region Properties
      
        /// <summary>
        /// Counts the rows the last query returned, not the items currently selected or visible.
        /// </summary>
        public Int32 DokumentenAnzahl {
            get {
                return anzahl;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Disables adding, editing and deleting. Opening and saving stay available. Clearing
        /// _bEditable also keeps cmsDokumente_Opening from re-enabling edit and delete.
        /// </summary>
        public void setEditableFalse()
        {
            _bEditable = false;
            this.toolStripButtonNeuesDokument.Enabled = false;
            this.tsmibearbeiten.Enabled = false;
            this.tsmiloeschen.Enabled = false;
            this.tsmineuesDokumenthinzufuegen.Enabled = false;
        }
        /// <summary>
        /// Re-enables the same four commands that setEditableFalse disables.
        /// </summary>
        public void setEditableTrue()
        {
            _bEditable = true;
            this.toolStripButtonNeuesDokument.Enabled = true;
            this.tsmibearbeiten.Enabled = true;
            this.tsmiloeschen.Enabled = true;
            this.tsmineuesDokumenthinzufuegen.Enabled = true;
        }
        /// <summary>
        /// Starts read-only and becomes editable only after a successful load. A null key, or one
        /// whose ToString is empty, leaves the control read-only and keeps the previous key and
        /// list. The key is stored before fillListView because the fill reads _DienstbuchID. If the
        /// fill throws, the exception propagates and the control stays read-only.
        /// </summary>
        public void bindData(object DienstbuchID) {
            this.setEditableFalse();
            if (DienstbuchID != null)
            {
                if (!String.IsNullOrEmpty(DienstbuchID.ToString()))
                {
                    _DienstbuchID = DienstbuchID;
                    gotDienstbuchDokumenteRight = global::WelsaLia.Global.UserRights.hasObjectRight("Function", "open", "DienstbuchDokumente");
                    this.fillListView();
                    this.toolStripMIDetails_Click(this, null);
                    this.setEditableTrue();
                }
            }
        }

        /// <summary>
        /// Adds one group per row, using the Dokumentenart text as both key and header. This must
        /// run before createListviewItems, which looks groups up by that key; without a matching
        /// group the lookup finds nothing and adding the item to it fails.
        /// </summary>
        private void createGroups(ListView lvTarget, DataTable dt) {
            foreach (DataRow row in dt.Rows) {
                String strName = row["Dokumentenart"].ToString();
                lvTarget.Groups.Add(strName, strName);
            }
        }

        /// <summary>
        /// Builds one item per row: the name as text, then description and size subitems, with the
        /// ID in Tag. A decodable Thumbdaten blob becomes the image. If there is no blob, or it
        /// fails to decode (the failure is reported through GarbeRaHandler), a shell icon for the
        /// extension is used instead.
        /// </summary>
        private void createListviewItems(ListView lvTarget, DataTable dt) {
            clsHuDGraphic _ElnoNoGraphic = new clsHuDGraphic();
            foreach (DataRow row in dt.Rows) {
                String ID = (row["ID"]).ToString();
                String name = (row["Name"]).ToString();
                String beschreibung = (row["Beschreibung"]).ToString();
                String groesse = (row["Groesse"]).ToString();
                String dokart = (row["Dokumentenart"]).ToString();
                Image bild = null;
                Byte[] bytes = new Byte[0];
                if (!(row["Thumbdaten"] == System.DBNull.Value)) {
                    bytes = (Byte[])row["Thumbdaten"];
                    MemoryStream ms = new MemoryStream(bytes);
                    try {
                        bild = Image.FromStream(ms);
                    } catch (Exception ex) {
                        GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.avsSevere, ex);
                        GarbeRaHandler excHnd = new GarbeRaHandler();
                        excHnd.Handle(exc);
                    }
                }
                // The extension keeps its dot, so "bericht.pdf" gives idx 7 and ".pdf". A name
                // with no dot, or one starting with its only dot such as ".pdf" (idx 0), gives "".
                String extension = "";
                int idx = name.LastIndexOf('.');
                if (idx > 0) {
                    extension = name.Substring(idx, name.Length - idx);
                }
                // A name with no extension takes the icon branch even when a thumbnail decoded.
                // Icons are keyed by extension, so every document of one file type shares a single
                // image.
                if (bild == null || extension == "") {
                    Bitmap fileBild = _ElnoNoGraphic.getFileIconByFileExtension(extension);
                    // The image lists are cleared at the start of each fill, so these checks keep
                    // one image per key within a fill.
                    if (!imglstLarge.Images.ContainsKey(extension)) {
                        imglstLarge.Images.Add(extension, fileBild);
                    }
                    if (!imglstSmall.Images.ContainsKey(extension)) {
                        imglstSmall.Images.Add(extension, fileBild);
                    }
                    // Items.Add(text, imageKey) links the item to the icon stored under its
                    // extension.
                    ListViewItem item = lvTarget.Items.Add(name, extension);
                    item.ForeColor = Color.Black;
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add(beschreibung);
                    item.ToolTipText = beschreibung;
                    item.SubItems.Add(groesse);
                    item.Tag = ID;
                    // Moves the item into the group of its document type; the group was created by
                    // createGroups.
                    lvTarget.Groups[dokart].Items.Add(item);
                } else {
                    // Thumbnails are keyed by the full document name, so two documents with the
                    // same name in one fill share the first one's thumbnail.
                    if (!imglstLarge.Images.ContainsKey(name)) {
                        imglstLarge.Images.Add(name, bild);
                    }
                    if (!imglstSmall.Images.ContainsKey(name)) {
                        imglstSmall.Images.Add(name, bild);
                    }
                    String key = name;
                    ListViewItem item = lvTarget.Items.Add(key, name);
                    item.ForeColor = Color.Black;
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add(beschreibung);
                    item.ToolTipText = beschreibung;
                    item.SubItems.Add(groesse);
                    item.Tag = ID;
                    lvTarget.Groups[dokart].Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Sets the image sizes, queries the rows, clears items, images and groups, and rebuilds
        /// groups and then items. The count is stored last.
        /// </summary>
        private void fillListView() {
            imglstLarge.ImageSize = new Size(96, 96);
            imglstLarge.ColorDepth = ColorDepth.Depth32Bit;

            imglstSmall.ImageSize = new Size(32, 32);
            imglstSmall.ColorDepth = ColorDepth.Depth32Bit;

            // The query runs before anything is cleared, so if it throws, the previous list and
            // count stay as they were.
            DataTable dt = clsDienstbuchDokumente.getDienstbuchDokumente(_DienstbuchID);
            //Listview aktualisieren
            //Vorher löschen. 
            //Ansonsten wird bei einer Aktualisierung immer eins dazuaddiert
            lvDokumenteInventar.Items.Clear();
            imglstLarge.Images.Clear();
            imglstSmall.Images.Clear();
            lvDokumenteInventar.Groups.Clear();
            //Listview aktualisieren
            createGroups(lvDokumenteInventar, dt);
            createListviewItems(lvDokumenteInventar, dt);
            //Anzahl der Dokumente aktualisieren
            anzahl = dt.Rows.Count;
        }

        /// <summary>
        /// Adds a document only if at least one document type with Dienstbuchart = 1 exists. The
        /// try also covers importNewDokument, so any exception there shows the same "no document
        /// types" message. The context-menu add entry calls importNewDokument directly, without
        /// this check.
        /// </summary>
        private void toolStripButtonNeuesDokument_Click(object sender, EventArgs e) {
            try {
                DataAccessParameterCollection parms = new DataAccessParameterCollection();

                String sSql = "SELECT * FROM TBL_DOKUMENTE_ARTEN WHERE Dienstbuchart = 1";
                DataTable dt = Global.DAL.getDataTable(sSql, parms);
                if (dt.Rows.Count > 0) {
                    //Wenn Dokumentenarten vorhanden
                    this.importNewDokument();
                } else {
                    //Wenn keine Dokumentenarten vorhanden
                    MessageBox.Show("Keine Dokumentenarten für Dienstbucheinträge definiert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } catch {
                //Wenn sie nicht existieren
                MessageBox.Show("Keine Dokumentenarten für Dienstbucheinträge definiert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Tile view uses the 32x32 list as its LargeImageList; the two view menu entries are kept
        /// mutually exclusive by their Checked flags.
        /// </summary>
        private void toolStripMIDetails_Click(object sender, EventArgs e) {
            lvDokumenteInventar.View = View.Tile;
            lvDokumenteInventar.LargeImageList = imglstSmall;
            toolStripMIDetails.Checked = true;
            toolStripMISymbole.Checked = false;
        }

        /// <summary>
        /// Large-icon view swaps in the 96x96 list built during the same fill.
        /// </summary>
        private void toolStripMISymbole_Click(object sender, EventArgs e) {
            lvDokumenteInventar.View = View.LargeIcon;
            lvDokumenteInventar.LargeImageList = imglstLarge;
            toolStripMIDetails.Checked = false;
            toolStripMISymbole.Checked = true;
        }

        private void lvDokumente_DoubleClick(object sender, EventArgs e) {

            // The handler is wired to lvDokumenteInventar, so sender is that ListView.
            ListView lvItems = (ListView)sender;
            if (lvItems != null) {
                this.openSelectedDokument(lvItems);
            }
        }

        /// <summary>
        /// The list is reached through the menu's SourceControl, the control it was opened on.
        /// cmsDokumente is attached only to lvDokumenteInventar, so the cast holds.
        /// </summary>
        private void tsmiOeffnen_Click(object sender, EventArgs e) {
            ToolStripMenuItem tsmItem = (ToolStripMenuItem)sender;
            ContextMenuStrip cmStrip = (ContextMenuStrip)tsmItem.Owner;
            Control ctrl = cmStrip.SourceControl;
            if (ctrl != null) {
                ListView lv = (ListView)ctrl;
                this.openSelectedDokument(lv);
            }
        }

        /// <summary>
        /// Reloads the full row by the ID in the selected item's Tag. When Groesse is "REF",
        /// Referenz holds a file path, which is started only if the file exists. Otherwise the
        /// Daten bytes are written to a temporary file carrying the document's extension, and that
        /// file is started.
        /// </summary>
        private void openSelectedDokument(ListView lvTarget) {
            if (lvTarget.SelectedItems.Count > 0) {
                try {
                    String iD = lvTarget.SelectedItems[0].Tag.ToString();

                    DataTable dt = clsDienstbuchDokumente.getDienstbuchDokument(Int32.Parse(iD));
                    if (dt.Rows.Count > 0) {
                        DataRow row = dt.Rows[0];
                        if (row["Groesse"].ToString() != "REF") {
                            String name = row["Name"].ToString();
                            // A name with no dot gives idx -1, so Substring throws and the outer
                            // catch shows the error message. Parse failures and a DBNull cast on
                            // Daten end up there too.
                            Int32 idx = name.LastIndexOf('.');
                            Int32 lng = name.Length - idx;
                            String extension = name.Substring(idx, lng);
                            Byte[] bytes = new Byte[0];
                            bytes = (Byte[])row["Daten"];
                            Int32 intBytesLength = bytes.Length;

                            // Example: a temp path ending in "tmp1A2B.tmp" loses ".tmp" and gets
                            // ".pdf", so the file is started as a PDF.
                            string tempfilePath = System.IO.Path.GetTempFileName();
                            tempfilePath = tempfilePath.Substring(0, tempfilePath.LastIndexOf("."));
                            tempfilePath += extension;
                            System.IO.FileStream fs = new System.IO.FileStream(tempfilePath, FileMode.OpenOrCreate, FileAccess.Write);
                            BinaryWriter bw = new System.IO.BinaryWriter(fs);
                            bw.Write(bytes, 0, intBytesLength);
                            fs.Close();

                            // A failure to start the file is swallowed, so nothing is shown to the
                            // user in that case.
                            try {
                                // Datei mit vorhandener Funktionalität öffnen
                                System.Diagnostics.Process.Start(tempfilePath);
                            } catch (Exception) {
                            }
                        } else if (row["Groesse"].ToString() == "REF") {
                            String referenz = row["Referenz"].ToString();
                            if (File.Exists(referenz)) {
                                try {
                                    // Datei mit vorhandener Funktionalität öffnen
                                    System.Diagnostics.Process.Start(referenz);
                                } catch (Exception) {
                                }
                            }
                        }
                    }
                } catch (Exception) {
                    MessageBox.Show("Fehler beim Öffnen des Dokuments. Bitte speichern Sie das Dokument lokal und versuchen es so.");
                }
            }
        }

        /// <summary>
        /// Offers a save dialog prefilled with the document name. Stored bytes are written to the
        /// chosen path, overwriting any file there. Without bytes, an existing referenced file is
        /// copied with overwrite, unless the target is that same path. Exceptions are not caught in
        /// this method.
        /// </summary>
        private void tsmispeichernunter_Click(object sender, EventArgs e) {
            ToolStripMenuItem tsmItem = (ToolStripMenuItem)sender;
            ContextMenuStrip cmStrip = (ContextMenuStrip)tsmItem.Owner;
            Control ctrl = cmStrip.SourceControl;
            if (ctrl != null) {
                ListView lv = (ListView)ctrl;
                if (lv.SelectedItems.Count > 0) {
                    SaveFileDialog sfd = new SaveFileDialog();
                    String iD = lv.SelectedItems[0].Tag.ToString();

                    DataTable dt = clsDienstbuchDokumente.getDienstbuchDokument(Int32.Parse(iD));
                    if (dt.Rows.Count > 0) {
                        DataRow row = dt.Rows[0];
                        String name = row["Name"].ToString();
                        sfd.FileName = name;

                        if (sfd.ShowDialog() == DialogResult.OK) {
                            String strTarget = sfd.FileName;
                            if (!(row["Daten"] == System.DBNull.Value)) {
                                Byte[] bytes = new Byte[0];
                                bytes = (Byte[])row["Daten"];
                                Int32 intBytesLength = 0;
                                intBytesLength = bytes.Length;
                                System.IO.FileStream fs = new System.IO.FileStream(strTarget, FileMode.Create, FileAccess.Write);
                                fs.Write(bytes, 0, intBytesLength);
                                fs.Close();
                            } else if (row["Referenz"] != System.DBNull.Value) {
                                if (row["Referenz"].ToString().Length > 0) {
                                    if (File.Exists(row["Referenz"].ToString())) {
                                        if (row["Referenz"].ToString() == strTarget) {
                                            //Do nothing. 
                                            //The user has specified the same folder as the current folder
                                            //for the "copy to" dialog.
                                        } else {
                                            System.IO.File.Copy(row["Referenz"].ToString(), strTarget, true);
                                        }
                                    }
                                } else {
                                    //Wenn natürlich kein Pfad vorhanden ist, dann macht es keinen Sinn, die Datei
                                    //kopieren zu wollen.
                                }
                            }
                        }
                    }
                }
            }
        }

        private void tsmineuesDokumenthinzufuegen_Click(object sender, EventArgs e) {
            this.importNewDokument();
        }

        /// <summary>
        /// Shows the properties window for the chosen file without waiting for it; the list
        /// refreshes only when that window raises Completed.
        /// </summary>
        private void importNewDokument() {
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.Multiselect = false;
            OFD.RestoreDirectory = true;
            if (OFD.ShowDialog() == DialogResult.OK) {
                String strDateiname = OFD.FileName;

                DokumentEigenschaften frmDokEig = new DokumentEigenschaften(_DienstbuchID, strDateiname);
                frmDokEig.Completed += new DokumentEigenschaften.CompletedDelegate(frmDokEig_Completed);
                frmDokEig.Show();
            }
        }

        /// <summary>
        /// Opens the same properties window, this time built from the document ID instead of the
        /// record key and a file path, and refreshes on Completed.
        /// </summary>
        private void tsmibearbeiten_Click(object sender, EventArgs e) {
            ToolStripMenuItem tsmItem = (ToolStripMenuItem)sender;
            ContextMenuStrip cmStrip = (ContextMenuStrip)tsmItem.Owner;
            Control ctrl = cmStrip.SourceControl;
            if (ctrl != null) {
                ListView lv = (ListView)ctrl;
                if (lv.SelectedItems.Count > 0) {
                    String selectedDokumentID = lv.SelectedItems[0].Tag.ToString();
                    Int32 dokumentID = Int32.Parse(selectedDokumentID);
                    DokumentEigenschaften frmDokEig = new DokumentEigenschaften(dokumentID);
                    frmDokEig.Completed += new DokumentEigenschaften.CompletedDelegate(frmDokEig_Completed);
                    frmDokEig.Show();
                }
            }
        }

        /// <summary>
        /// Refills before raising the event, so subscribers reading DokumentenAnzahl see the
        /// updated count.
        /// </summary>
        private void frmDokEig_Completed(object sender, System.EventArgs e) {
            this.fillListView();
            if (DokumentAnzahlChanged != null) DokumentAnzahlChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// Deletes only after the user answers Yes, then refills the list and raises
        /// DokumentAnzahlChanged.
        /// </summary>
        private void tsmiloeschen_Click(object sender, EventArgs e) {
            ToolStripMenuItem tsmItem = (ToolStripMenuItem)sender;
            ContextMenuStrip cmStrip = (ContextMenuStrip)tsmItem.Owner;
            Control ctrl = cmStrip.SourceControl;
            if (ctrl != null) {
                ListView lv = (ListView)ctrl;
                if (lv.SelectedItems.Count > 0) {
                    String selectedDokumentID = lv.SelectedItems[0].Tag.ToString();
                    Int32 dokumentID = Int32.Parse(selectedDokumentID);
                    if (MessageBox.Show("Möchten Sie dieses Dokument wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        clsDienstbuchDokumente.deleteDienstbuchDokument(dokumentID);
                        this.fillListView();
                        if (DokumentAnzahlChanged != null) DokumentAnzahlChanged(this, new System.EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Matches the image list to the tile view that the constructor selected.
        /// </summary>
        private void LehrgangDokumente_Load(object sender, EventArgs e) {
            //Beim ersten Start initial auf Details setzen
            lvDokumenteInventar.LargeImageList = imglstSmall;
        }

        private void tsbtnClose_Click(object sender, EventArgs e) {
            if (InventarDetailsClosed != null) InventarDetailsClosed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opening the menu on a selected item looks up that document's info. Only when a row is
        /// found and _bEditable is true are edit and delete enabled. The method never disables
        /// them; read-only state comes from setEditableFalse. With no selection, both entries keep
        /// their previous state.
        /// </summary>
        private void cmsDokumente_Opening(object sender, CancelEventArgs e) {
            ContextMenuStrip cmStrip = (ContextMenuStrip)sender;
            Control ctrl = cmStrip.SourceControl;
            if (ctrl != null) {
                ListView lv = (ListView)ctrl;
                if (lv.SelectedItems.Count > 0) {
                    String selectedDokumentID = lv.SelectedItems[0].Tag.ToString();
                    Int32 dokumentID = Int32.Parse(selectedDokumentID);

                    String name;

                    DataTable dt = clsDienstbuchDokumente.getDienstbuchDokumentInfo(Int32.Parse(selectedDokumentID));
                    if (dt.Rows.Count > 0) {
                        DataRow row = dt.Rows[0];
                        name = row["Name"].ToString();
                        Int32 idx = name.LastIndexOf('.');
                        Int32 lng = name.Length - idx;
                        // Unlike openSelectedDokument, a name without a dot yields "" here instead
                        // of throwing.
                        String extension = idx >= 0 ? name.Substring(idx, lng) : "";

                        if (_bEditable) {
                            tsmibearbeiten.Enabled = true;
                            tsmiloeschen.Enabled = true;
                        }
                    }
                }
            }
        }
        #endregion Methods

        #region Disposal
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components owns the context menu, which was created with this container in
            // InitializeComponent.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Disposal


        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DienstbuchDokumente));
            this.lvDokumenteInventar = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.cmsDokumente = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmineuesDokumenthinzufuegen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmibearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiloeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmispeichernunter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNeuesDokument = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDarstellung = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMIDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMISymbole = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.cmsDokumente.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvDokumenteInventar
            // 
            this.lvDokumenteInventar.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader7,
            this.columnHeader1});
            this.lvDokumenteInventar.ContextMenuStrip = this.cmsDokumente;
            resources.ApplyResources(this.lvDokumenteInventar, "lvDokumenteInventar");
            this.lvDokumenteInventar.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lvDokumenteInventar.FullRowSelect = true;
            this.lvDokumenteInventar.MultiSelect = false;
            this.lvDokumenteInventar.Name = "lvDokumenteInventar";
            this.lvDokumenteInventar.ShowItemToolTips = true;
            this.lvDokumenteInventar.UseCompatibleStateImageBehavior = false;
            this.lvDokumenteInventar.DoubleClick += new System.EventHandler(this.lvDokumente_DoubleClick);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // cmsDokumente
            // 
            this.cmsDokumente.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmineuesDokumenthinzufuegen,
            this.tsmiOeffnen,
            this.tsmibearbeiten,
            this.tsmiloeschen,
            this.tsmispeichernunter});
            this.cmsDokumente.Name = "cmsDokumente";
            resources.ApplyResources(this.cmsDokumente, "cmsDokumente");
            this.cmsDokumente.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDokumente_Opening);
            // 
            // tsmineuesDokumenthinzufuegen
            // 
            this.tsmineuesDokumenthinzufuegen.Image = global::WelsaLia.Properties.Resources.add;
            this.tsmineuesDokumenthinzufuegen.Name = "tsmineuesDokumenthinzufuegen";
            resources.ApplyResources(this.tsmineuesDokumenthinzufuegen, "tsmineuesDokumenthinzufuegen");
            this.tsmineuesDokumenthinzufuegen.Click += new System.EventHandler(this.tsmineuesDokumenthinzufuegen_Click);
            // 
            // tsmiOeffnen
            // 
            this.tsmiOeffnen.Image = global::WelsaLia.Properties.Resources.oeffnen;
            this.tsmiOeffnen.Name = "tsmiOeffnen";
            resources.ApplyResources(this.tsmiOeffnen, "tsmiOeffnen");
            this.tsmiOeffnen.Click += new System.EventHandler(this.tsmiOeffnen_Click);
            // 
            // tsmibearbeiten
            // 
            this.tsmibearbeiten.Image = global::WelsaLia.Properties.Resources.edit;
            this.tsmibearbeiten.Name = "tsmibearbeiten";
            resources.ApplyResources(this.tsmibearbeiten, "tsmibearbeiten");
            this.tsmibearbeiten.Click += new System.EventHandler(this.tsmibearbeiten_Click);
            // 
            // tsmiloeschen
            // 
            this.tsmiloeschen.Image = global::WelsaLia.Properties.Resources.delete;
            this.tsmiloeschen.Name = "tsmiloeschen";
            resources.ApplyResources(this.tsmiloeschen, "tsmiloeschen");
            this.tsmiloeschen.Click += new System.EventHandler(this.tsmiloeschen_Click);
            // 
            // tsmispeichernunter
            // 
            this.tsmispeichernunter.Image = global::WelsaLia.Properties.Resources.GlobalSave;
            this.tsmispeichernunter.Name = "tsmispeichernunter";
            resources.ApplyResources(this.tsmispeichernunter, "tsmispeichernunter");
            this.tsmispeichernunter.Click += new System.EventHandler(this.tsmispeichernunter_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNeuesDokument,
            this.toolStripDropDarstellung});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonNeuesDokument
            // 
            this.toolStripButtonNeuesDokument.Image = global::WelsaLia.Properties.Resources.add;
            resources.ApplyResources(this.toolStripButtonNeuesDokument, "toolStripButtonNeuesDokument");
            this.toolStripButtonNeuesDokument.Name = "toolStripButtonNeuesDokument";
            this.toolStripButtonNeuesDokument.Click += new System.EventHandler(this.toolStripButtonNeuesDokument_Click);
            // 
            // toolStripDropDarstellung
            // 
            this.toolStripDropDarstellung.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDarstellung.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMIDetails,
            this.toolStripMISymbole});
            this.toolStripDropDarstellung.Image = global::WelsaLia.Properties.Resources.ansicht;
            resources.ApplyResources(this.toolStripDropDarstellung, "toolStripDropDarstellung");
            this.toolStripDropDarstellung.Name = "toolStripDropDarstellung";
            // 
            // toolStripMIDetails
            // 
            this.toolStripMIDetails.Name = "toolStripMIDetails";
            resources.ApplyResources(this.toolStripMIDetails, "toolStripMIDetails");
            this.toolStripMIDetails.Click += new System.EventHandler(this.toolStripMIDetails_Click);
            // 
            // toolStripMISymbole
            // 
            this.toolStripMISymbole.Name = "toolStripMISymbole";
            resources.ApplyResources(this.toolStripMISymbole, "toolStripMISymbole");
            this.toolStripMISymbole.Click += new System.EventHandler(this.toolStripMISymbole_Click);
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // DienstbuchDokumente
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvDokumenteInventar);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DienstbuchDokumente";
            this.Load += new System.EventHandler(this.LehrgangDokumente_Load);
            this.cmsDokumente.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
