/*
 * Shows the documents of one course in two grouped list views: documents attached to the course
 * itself and documents attached to its course type. bindData stores both IDs, then fillListView
 * loads the two tables through clsLehrgangsDokumente and rebuilds the items, the groups and the
 * two shared image lists. Every later change (adding, editing, deleting) ends by calling
 * fillListView again and raising DokumentAnzahlChanged. Both list views share one context menu, so
 * each menu handler finds its list through the menu's SourceControl and acts on the single
 * selected item, whose Tag holds the document ID as a string. Opening a document writes its stored
 * bytes to a temporary file or starts a referenced path; saving writes the bytes or copies the
 * referenced file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

using ZenraVo.BLL;
using ZenraVo.ICO;
using ZenraVo.DAL;
using GarbeRa;
using System.Drawing.Drawing2D;
using RalnoNix.BLL.Zugriff;

namespace RalnoNix.Controls
{
    public class LehrgangDokumente : UserControl
    {        
        #region Member

        /// <summary>
        /// Course key, kept as object and passed unchanged to clsLehrgangsDokumente and the
        /// properties form; bindData only replaces it with a non-null value whose text is not
        /// empty.
        /// </summary>
        private object _LehrgangID;
        /// <summary>
        /// Course-type key used to load the second list; it is replaced together with _LehrgangID
        /// and never checked on its own, so it may be null.
        /// </summary>
        private object _LehrgangTypID;

        /// <summary>
        /// Read by cmsDokumente_Opening to decide whether edit and delete may be enabled;
        /// setEditableFalse and setEditableTrue keep it in step with the toolbar and menu items.
        /// </summary>
        private bool _bEditable = true;
        /// <summary>
        /// Result of the user-rights check for opening course documents; bindData uses it to show
        /// or hide the type-document list, its label and the splitter.
        /// </summary>
        bool gotLehrgangDokumenteright;
        /// <summary>
        /// Sum of rows in both tables from the last fillListView; stays 0 until the first fill.
        /// </summary>
        int anzahl = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvDokumenteInventar;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNeuesDokument;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDarstellung;
        private System.Windows.Forms.ToolStripMenuItem toolStripMIDetails;
        private System.Windows.Forms.ToolStripMenuItem toolStripMISymbole;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ContextMenuStrip cmsDokumente;
        private System.Windows.Forms.ToolStripMenuItem tsmiOeffnen;
        private System.Windows.Forms.ToolStripMenuItem tsmispeichernunter;
        private System.Windows.Forms.ToolStripMenuItem tsmibearbeiten;
        private System.Windows.Forms.ToolStripMenuItem tsmineuesDokumenthinzufuegen;
        private System.Windows.Forms.ToolStripMenuItem tsmiloeschen;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ListView lvDokumenteWarengruppen;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        public System.Windows.Forms.Label lblLehrgangDokumente;

        #endregion

        #region Events

        public delegate void ArtikelbildChangedDelegate(object sender, EventArgs e);
        public delegate void DokumentAnzahlChangedEventHandler(object sender, EventArgs e);
        public delegate void InventarDetailClosedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised after a document was added, edited or deleted, each time after the lists were
        /// rebuilt, so handlers reading DokumentenAnzahl see the new count.
        /// </summary>
        public event DokumentAnzahlChangedEventHandler DokumentAnzahlChanged;
        /// <summary>
        /// Raised by tsbtnClose_Click with EventArgs.Empty.
        /// </summary>
        public event InventarDetailClosedEventHandler InventarDetailsClosed;
        public event ArtikelbildChangedDelegate ArtikelbildChanged;

        #endregion

        /// <summary>
        /// ImageList für große Symbole
        /// </summary>
        ImageList imglstLarge = new ImageList();

        /// <summary>
        /// ImageList für kleine Symbole
        /// </summary>
        ImageList imglstSmall = new ImageList();

        #region Konstruktoren

        /// <summary>
        /// Stores the IDs and checks the right but loads no documents; the lists stay empty until
        /// bindData runs. Calling the Details handler directly sets tile view and the check marks
        /// without a click.
        /// </summary>
        public LehrgangDokumente(object LehrgangID, object LehrgangTypID)
        {
            _LehrgangID = LehrgangID;
            _LehrgangTypID = LehrgangTypID;
            InitializeComponent();
            gotLehrgangDokumenteright = Global.UserRights.hasObjectRight("Function","open","LehrgangDokumente");
            toolStripMIDetails_Click(this, null);
        }

        /// <summary>
        /// Parameterless form for the designer; the IDs stay null and the right stays false until
        /// bindData.
        /// </summary>
        public LehrgangDokumente()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Value from the last fillListView; it is not recomputed on read.
        /// </summary>
        public int DokumentenAnzahl
        {
            get
            {
                return anzahl;
            }
        }

        /// <summary>
        /// Disables every action that changes documents; open and save-as stay available.
        /// </summary>
        public void setEditableFalse()
        {
            _bEditable = false;

            toolStripButtonNeuesDokument.Enabled = false;
            tsmibearbeiten.Enabled = false;
            tsmiloeschen.Enabled = false;
            tsmineuesDokumenthinzufuegen.Enabled = false;
        }

        public void setEditableTrue()
        {
            _bEditable = true;

            toolStripButtonNeuesDokument.Enabled = true;
            tsmibearbeiten.Enabled = true;
            tsmiloeschen.Enabled = true;
            tsmineuesDokumenthinzufuegen.Enabled = true;              
        }

        /// <summary>
        /// Editing is switched off first and switched back on only at the end of a successful bind.
        /// A null ID, or one whose text is empty, therefore leaves the control read-only, with its
        /// previous IDs and items unchanged.
        /// </summary>
        public void bindData(object LehrgangID, object LehrgangTypID)
        {
            setEditableFalse();
            if (LehrgangID != null)
            {
                if (!String.IsNullOrEmpty(LehrgangID.ToString()))
                {
                    _LehrgangID = LehrgangID;
                    _LehrgangTypID = LehrgangTypID;

                    gotLehrgangDokumenteright = Global.UserRights.hasObjectRight("Function", "open", "LehrgangDokumente");
                    // Without the right the label, splitter and type-document list are hidden,
                    // though fillListView still loads and fills that list.
                    lblLehrgangDokumente.Visible = gotLehrgangDokumenteright;
                    splitter1.Visible = gotLehrgangDokumenteright;
                    lvDokumenteWarengruppen.Visible = gotLehrgangDokumenteright;

                    fillListView();

                    //Standardmäßig die Detail-Ansicht einschalten
                    toolStripMIDetails_Click(this, null);

                    setEditableTrue();
                }
            }
        }

        /// <summary>
        /// Adds one group per row, keyed and titled by Dokumentenart. createListviewItems later
        /// looks groups up by that key, so this must run first on the same table.
        /// </summary>
        private void createGroups(ListView lvTarget, DataTable dt)
        {
            foreach (System.Data.DataRow row in dt.Rows)
            {
                string sGroup = row["Dokumentenart"].ToString(); 

                lvTarget.Groups.Add(sGroup, sGroup);         
            }                    
        }

        /// <summary>
        /// Builds one item per row: the text comes from Name, the image from a decoded thumbnail or
        /// a file-type icon, and the subitems from Beschreibung and Groesse. The ID goes into Tag
        /// as a string, which the open, save, edit and delete handlers parse back with int.Parse.
        /// </summary>
        private void createListviewItems(ListView lvTarget, DataTable dt)
        {
            clsHuDGraphic gHelp = new clsHuDGraphic();
            
            foreach (System.Data.DataRow row in dt.Rows)
            {
                string sID = row["ID"].ToString();

                string sName = row["Name"].ToString();

                string sBeschreibung = row["Beschreibung"].ToString();

                string sGroese = row["Groesse"].ToString();

                string sArt = row["Dokumentenart"].ToString();

                Image img = null;
                Byte[] thumbDaten = new Byte[0];

                // A DBNull thumbnail leaves img null, which selects the icon branch below.
                if (!(row["Thumbdaten"] == System.DBNull.Value))
                {
                    thumbDaten = (Byte[])(row["Thumbdaten"]);

                    MemoryStream ms = new MemoryStream(thumbDaten);

                    try
                    {
                        // If the bytes are not a readable image, the error goes to GarbeRaHandler
                        // and img stays null, so the item still appears, with an icon instead.
                        img = Image.FromStream(ms);
                    }
                    catch (Exception ex)
                    {
                        GarbeRa.GarbeRa hE = new GarbeRa.GarbeRa(ex.Message,
                        GarbeRaLevel.Exception, ex);
                        GarbeRaHandler aHandler = new GarbeRaHandler();
                        aHandler.Handle(hE);
                    }
                }

                
                string filext = "";
                // The extension includes the dot: for 'Bericht.pdf' point is 7, anz is 11 - 7 = 4
                // and filext is '.pdf'. point > 0 excludes names without a dot and names whose
                // only dot is the first character; both get an empty extension.
                int point = sName.LastIndexOf('.');
                if (point > 0)
                {
                    int anz = sName.Length - point;

                    filext = sName.Substring(point, anz);
                }

                // Icon branch, taken when there is no usable thumbnail or no extension. Images are
                // keyed by extension, so all '.pdf' items share one icon entry, added to each list
                // only once.
                if (img == null || String.IsNullOrEmpty(filext) )
                {
                    Bitmap bm  = gHelp.getFileIconByFileExtension(filext);

                    if (!imglstLarge.Images.ContainsKey(filext))
                    {
                        imglstLarge.Images.Add(filext, bm);
                    }

                    if (!imglstSmall.Images.ContainsKey(filext))
                    {
                        imglstSmall.Images.Add(filext, bm);
                    }

                    // Items.Add(text, imageKey) links the item to the image with key filext in
                    // whichever image list the view uses; both lists get the same keys, so
                    // switching views keeps the link.
                    ListViewItem item = lvTarget.Items.Add(sName, filext);
                    item.ForeColor = Color.Black;
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add(sBeschreibung);
                    item.ToolTipText = sBeschreibung;
                    item.SubItems.Add(sGroese);
                    item.Tag = sID;

                    // Moves the item into the group created for its Dokumentenart; the indexer
                    // finds it because createGroups ran on the same table.
                    lvTarget.Groups[sArt].Items.Add(item);                                  
                }
                else
                {                                    
                    // Thumbnail branch: images are keyed by file name, so a second document with
                    // the same name reuses the first one's thumbnail.
                    if (!imglstLarge.Images.ContainsKey(sName))
                    {
                        imglstLarge.Images.Add(sName, img);
                    }

                    if (!imglstSmall.Images.ContainsKey(sName))
                    {
                        imglstSmall.Images.Add(sName, img);
                    }

                    string sKey = sName;
                    ListViewItem item = lvTarget.Items.Add(sKey, sName);
                    item.ForeColor = Color.Black;
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add(sBeschreibung);
                    item.ToolTipText = sBeschreibung;
                    item.SubItems.Add(sGroese);
                    item.Tag = sID;

                    lvTarget.Groups[sArt].Items.Add(item);                    
                }              
            }
        }

        /// <summary>
        /// The rebuild runs in a fixed order: load both tables, clear items, images and groups,
        /// then create groups before items, because items are placed into groups by key. Both lists
        /// share the two image lists, so clearing the images affects both lists and both are
        /// refilled here.
        /// </summary>
        private void fillListView()
        {
            // Large images are 96×96 and small ones 32×32, both with 32-bit color depth.
            imglstLarge.ImageSize = new Size(96,96);
            imglstLarge.ColorDepth = ColorDepth.Depth32Bit;

            imglstSmall.ImageSize = new Size(32, 32);
            imglstSmall.ColorDepth = ColorDepth.Depth32Bit;

            DataTable dt = clsLehrgangsDokumente.getLehrgangDokumente(_LehrgangID);
            DataTable dtTypDokumente = clsLehrgangsDokumente.getLehrgangTypDokumente(_LehrgangTypID);            

            //ListView-Einträge löschen
            lvDokumenteInventar.Items.Clear();
            lvDokumenteWarengruppen.Items.Clear();
            imglstLarge.Images.Clear();
            imglstSmall.Images.Clear();

            //Gruppen Löschen
            lvDokumenteInventar.Groups.Clear();
            lvDokumenteWarengruppen.Groups.Clear();

            //Gruppen erstellen
            createGroups(lvDokumenteInventar, dt);
            createGroups(lvDokumenteWarengruppen, dtTypDokumente);

            //Einträge erstellen
            createListviewItems(lvDokumenteInventar, dt);
            createListviewItems(lvDokumenteWarengruppen, dtTypDokumente);

            // Example: 3 course documents and 2 type documents give anzahl 5.
            anzahl = dt.Rows.Count + dtTypDokumente.Rows.Count;
        }

        /// <summary>
        /// Opens the import dialog only when at least one document kind has Lehrgangart = 1; the
        /// context-menu entry for adding calls importNewDokument without this check.
        /// </summary>
        private void toolStripButtonNeuesDokument_Click(object sender, EventArgs e)
        {            
                //alle Dokumentenarten die für Lehrgänge geeignet sind
                DataAccessParameterCollection pc = new DataAccessParameterCollection();
                string sSql = @"SELECT * FROM TBL_DOKUMENTE_ARTEN WHERE Lehrgangart = 1";
                DataTable dt = Global.DAL.getDataTable(sSql, pc);
                if (dt.Rows.Count > 0)
                {
                    importNewDokument();
                }
                else
                {
                    MessageBox.Show("Keine Dokumentenarten für Lehrgänge definiert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }              
        }

        /// <summary>
        /// The 'Details' view is a tile view; Tile draws from LargeImageList, so the 32-pixel list
        /// is assigned there.
        /// </summary>
        private void toolStripMIDetails_Click(object sender, EventArgs e)
        {
            lvDokumenteInventar.View = View.Tile;
            lvDokumenteWarengruppen.View = View.Tile;

            lvDokumenteInventar.LargeImageList = imglstSmall;
            lvDokumenteWarengruppen.LargeImageList = imglstSmall;

            toolStripMIDetails.Checked = true;
            toolStripMISymbole.Checked = false;                    
        }

        /// <summary>
        /// The symbol view shows large icons from the 96-pixel list.
        /// </summary>
        private void toolStripMISymbole_Click(object sender, EventArgs e)
        {       
            lvDokumenteInventar.View = View.LargeIcon;
            lvDokumenteWarengruppen.View = View.LargeIcon;

            lvDokumenteInventar.LargeImageList = imglstLarge;
            lvDokumenteWarengruppen.LargeImageList = imglstLarge;

            toolStripMIDetails.Checked = false;
            toolStripMISymbole.Checked = true;          
        }

        /// <summary>
        /// Shared by both list views; sender tells which one was double-clicked.
        /// </summary>
        private void lvDokumente_DoubleClick(object sender, EventArgs e)
        {
            ListView lvTarget = (ListView)sender ;

            if(lvTarget != null)
            {
                openSelectedDokument(lvTarget);
            }
        }

        /// <summary>
        /// The menu is shared by both lists, so SourceControl identifies the list that was
        /// right-clicked.
        /// </summary>
        private void tsmiOeffnen_Click(object sender, EventArgs e)
        {
            //Rechtsklick
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            //ContextMenuStrip
            ContextMenuStrip tsOwner = (ContextMenuStrip)tsmi.Owner;
            //ListView
            Control c = tsOwner.SourceControl;

            if(c != null)
            {
                ListView lvTarget = (ListView)c;
                openSelectedDokument(lvTarget);
            }            
        }

        /// <summary>
        /// Loads the full document by the ID in the first selected item's Tag; the lists allow only
        /// one selection. Groesse 'REF' marks a document stored as a path to a file, and any other
        /// value means its bytes are in Daten. Any exception, including a non-numeric Tag, shows
        /// the one message box in the outer catch.
        /// </summary>
        private void openSelectedDokument(ListView lvTarget)
        {
            if (lvTarget.SelectedItems.Count > 0)
            {
                try
                {
                    string sItemID = lvTarget.SelectedItems[0].Tag.ToString();

                    DataTable dt = clsLehrgangsDokumente.getLehrgangDokument(int.Parse(sItemID));

                    if (dt.Rows.Count > 0)
                    {
                        System.Data.DataRow row = dt.Rows[0];

                        //Datei wurde nicht per REFERENZ eingefügt
                        if (row["Groesse"].ToString() != "REF")
                        {
                            string fName = row["Name"].ToString();

                            // A name without a dot makes npoint -1, so Substring throws and the
                            // outer catch shows its message.
                            int npoint = fName.LastIndexOf('.');
                            int nanz = fName.Length - npoint;
                            string fext = fName.Substring(npoint, nanz);

                            Byte[] daten = new Byte[0];
                            daten = (Byte[])(row["Daten"]);

                            //Anzahl der Bytes in Array, die gelesen und gespeichert werden müssen
                            int length = daten.Length;

                            //speichere die Datei in eine Temporäre Datei
                            string tempFile = Path.GetTempFileName();
                            // Replaces the temporary file's own extension with the document's, so
                            // the shell picks the program by type: a temp name ending in '.tmp'
                            // with the document 'Plan.xlsx' becomes the same name ending in
                            // '.xlsx'.
                            tempFile = tempFile.Substring(0, tempFile.LastIndexOf("."));
                            tempFile += fext;

                            // Writes all bytes of Daten, then closes the stream so the file is
                            // complete before another program opens it.
                            FileStream fs = new FileStream(tempFile, FileMode.OpenOrCreate, FileAccess.Write);
                            BinaryWriter bw = new BinaryWriter(fs);
                            bw.Write(daten, 0, length);
                            fs.Close();

                            //Datei öffnen
                            try
                            {
                                // Failures to start a program are ignored, so nothing visible
                                // happens if no application handles the extension.
                                Process.Start(tempFile);
                            }
                            catch (Exception)
                            {
                                
                            }                            
                        }
                        else if (row["Groesse"].ToString() == "REF") //Datei wurde per REFERENZ eingefügt
                        {

                            //Dateipfad
                            string sPath = row["Referenz"].ToString();

                            // A reference whose file no longer exists is skipped without a
                            // message.
                            if (File.Exists(sPath))
                            {
                                try
                                {
                                    Process.Start(sPath);
                                }
                                catch (Exception)
                                {
                                    
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Fehler beim Öffnen des Dokuments. Bitte speichern Sie das Dokument lokal und versuchen es so.");
                }
            }
        }

        /// <summary>
        /// Offers the stored name in a save dialog and writes to the chosen path.
        /// </summary>
        private void tsmispeichernunter_Click(object sender, EventArgs e)
        {
            //Rechtsklick
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            //ContextMenuStrip
            ContextMenuStrip tsOwner = (ContextMenuStrip)tsmi.Owner;
            //ListView
            Control c = tsOwner.SourceControl;

            if (c != null)
            {
                ListView lvTarget = (ListView)c;

                if (lvTarget.SelectedItems.Count > 0)
                {
                    //Speicher-Dialog
                    SaveFileDialog sfd = new SaveFileDialog();

                    //Id des gewählten Dokuments
                    string sItemID = lvTarget.SelectedItems[0].Tag.ToString();

                    //Testen auf das Listview
                    bool bListW = lvTarget.Name == lvDokumenteWarengruppen.Name ? true : false;

                    DataTable dt = clsLehrgangsDokumente.getLehrgangDokument(int.Parse(sItemID));

                    //Datensatz vorhanden
                    if (dt.Rows.Count > 0)
                    {
                        System.Data.DataRow row = dt.Rows[0];

                        string FullPath = "";
                        string fName = row["Name"].ToString();

                        sfd.FileName = fName;


                        //nehme den bestehenden Namen
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            FullPath = sfd.FileName;

                            //FullPath wurde bestätigt

                            //Datei wurde per BLOB eingelagert
                            if (!(row["Daten"] == System.DBNull.Value))
                            {
                                // Stored bytes take precedence over Referenz when both are
                                // present.
                                Byte[] daten = new Byte[0];
                                daten = (Byte[])(row["Daten"]);

                                int max = 0;

                                max = daten.Length;

                                // FileMode.Create overwrites an existing file at the chosen path.
                                FileStream fs = new FileStream(FullPath, FileMode.Create, FileAccess.Write);
                                fs.Write(daten, 0, max);
                                fs.Close();
                            }
                            else if (!(row["Referenz"] == System.DBNull.Value) && row["Referenz"].ToString().Length > 0) //Datei wurde per Referenz eingelagert
                            {
                                // A referenced file is copied only if it exists; copying onto its
                                // own path is skipped, since source and target would be one file.
                                if (File.Exists(row["Referenz"].ToString()))
                                {
                                    if (row["Referenz"].ToString() != FullPath)
                                    {
                                        File.Copy(row["Referenz"].ToString(), FullPath, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void tsmineuesDokumenthinzufuegen_Click(object sender, EventArgs e)
        {
            importNewDokument();
        }

        /// <summary>
        /// The properties form opens non-modally with both IDs and the chosen file path. This
        /// method returns at once, and the lists refresh only when the form's Completed event
        /// fires.
        /// </summary>
        private void importNewDokument()
        {
            //Dialog-Box für Dokument importieren
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string fName = ofd.FileName;

                //neuen datensatz anlegen
                Forms.DokumentEigenschaften frmDokEig = new RalnoNix.Forms.DokumentEigenschaften(
                    _LehrgangID, _LehrgangTypID, fName);

                frmDokEig.Completed += new RalnoNix.Forms.DokumentEigenschaften.CompletedDelegate(frmDokEig_Completed);

                frmDokEig.Show();
            }
        }

        /// <summary>
        /// Opens the properties form for the selected document by ID; as with import, the refresh
        /// happens in frmDokEig_Completed.
        /// </summary>
        private void tsmibearbeiten_Click(object sender, EventArgs e)
        {
            //Rechtsklick
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            //ContextMenuStrip
            ContextMenuStrip tsOwner = (ContextMenuStrip)tsmi.Owner;
            //ListView
            Control c = tsOwner.SourceControl;

            if (c != null)
            {
                ListView lvTarget = (ListView)c;

                if (lvTarget.SelectedItems.Count > 0)
                {
                    string sItemID = lvTarget.SelectedItems[0].Tag.ToString();
                    int nDokId = int.Parse(sItemID);

                    Forms.DokumentEigenschaften frmDokEig = new RalnoNix.Forms.DokumentEigenschaften(nDokId);

                    frmDokEig.Completed += new RalnoNix.Forms.DokumentEigenschaften.CompletedDelegate(frmDokEig_Completed);

                    frmDokEig.Show();                    
                }
            }
        }

        /// <summary>
        /// Common handler for Completed from forms opened by import and edit. It reloads both lists
        /// first and then notifies, so listeners see the new DokumentenAnzahl.
        /// </summary>
        private void frmDokEig_Completed(object sender, EventArgs e)
        {
            fillListView();

            //Anzahl der Dokumente ändern
            if (DokumentAnzahlChanged != null) DokumentAnzahlChanged(this, new EventArgs());
        }

        /// <summary>
        /// Deletes only after Yes, then rebuilds both lists and raises DokumentAnzahlChanged as
        /// frmDokEig_Completed does.
        /// </summary>
        private void tsmiloeschen_Click(object sender, EventArgs e)
        {
            //Rechtsklick
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            //ContextMenuStrip
            ContextMenuStrip tsOwner = (ContextMenuStrip)tsmi.Owner;
            //ListView
            Control c = tsOwner.SourceControl;

            if (c != null)
            {
                ListView lvTarget = (ListView)c;

                if (lvTarget.SelectedItems.Count > 0)
                {
                    string sItemID = lvTarget.SelectedItems[0].Tag.ToString();
                    int nDokId = int.Parse(sItemID);                    

                    if (MessageBox.Show("Möchten Sie dieses Dokument wirklich löschen?", "Frage",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        clsLehrgangsDokumente.deleteLehrgangDokument(nDokId);

                        fillListView();

                        //Anzahl der Dokumente ändern
                        if (DokumentAnzahlChanged != null) DokumentAnzahlChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Matches the tile-view default, which draws from LargeImageList.
        /// </summary>
        private void LehrgangDokumente_Load(object sender, EventArgs e)
        {           
            lvDokumenteInventar.LargeImageList = imglstSmall;
            lvDokumenteWarengruppen.LargeImageList = imglstSmall;            
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (InventarDetailsClosed!=null) InventarDetailsClosed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs before the menu shows. With a selection, it reads the document info and enables
        /// edit and delete if the control is editable. It never disables them here, so their state
        /// otherwise comes from setEditableFalse and setEditableTrue.
        /// </summary>
        private void cmsDokumente_Opening(object sender, CancelEventArgs e)
        {
            Control c = ((ContextMenuStrip)sender).SourceControl;

            if (c != null)
            {
                ListView lvTarget = (ListView)c;

                //wurde ein Item im ListView ausgewählt
                if (lvTarget.SelectedItems.Count > 0)
                {
                    //die Aktionen das Löschen, Bearbeiten können nur für ausgewählte Eigenschaften aktiviert werden

                    string sItemID = lvTarget.SelectedItems[0].Tag.ToString();
                    int nDokId = int.Parse(sItemID);

                    DataTable dt = clsLehrgangsDokumente.getLehrgangDokumentInfo(int.Parse(sItemID));

                    if (dt.Rows.Count > 0)
                    {
                        System.Data.DataRow row = dt.Rows[0];

                        string fName = row["Name"].ToString();

                        int npoint = fName.LastIndexOf('.');
                        int nanz = fName.Length - npoint;
                        string fext = npoint >= 0 ? fName.Substring(npoint, nanz) : "";

                        if (_bEditable)
                        {
                            tsmibearbeiten.Enabled = true;
                            tsmiloeschen.Enabled = true;
                        }                      
                    }                   
                }
            }
        }

        #region Komponenten

        /// <summary>
        /// Disposing components also releases the context menu that was created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both list views get cmsDokumente and the same DoubleClick handler, and MultiSelect is
        /// off, which is why the handlers use SelectedItems[0]. Texts, sizes and layout come from
        /// the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LehrgangDokumente));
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
            this.lvDokumenteWarengruppen = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.lblLehrgangDokumente = new System.Windows.Forms.Label();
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
            this.tsmineuesDokumenthinzufuegen.Image = global::RalnoNix.Properties.Resources.add;
            this.tsmineuesDokumenthinzufuegen.Name = "tsmineuesDokumenthinzufuegen";
            resources.ApplyResources(this.tsmineuesDokumenthinzufuegen, "tsmineuesDokumenthinzufuegen");
            this.tsmineuesDokumenthinzufuegen.Click += new System.EventHandler(this.tsmineuesDokumenthinzufuegen_Click);
            // 
            // tsmiOeffnen
            // 
            this.tsmiOeffnen.Image = global::RalnoNix.Properties.Resources.oeffnen;
            this.tsmiOeffnen.Name = "tsmiOeffnen";
            resources.ApplyResources(this.tsmiOeffnen, "tsmiOeffnen");
            this.tsmiOeffnen.Click += new System.EventHandler(this.tsmiOeffnen_Click);
            // 
            // tsmibearbeiten
            // 
            this.tsmibearbeiten.Image = global::RalnoNix.Properties.Resources.edit;
            this.tsmibearbeiten.Name = "tsmibearbeiten";
            resources.ApplyResources(this.tsmibearbeiten, "tsmibearbeiten");
            this.tsmibearbeiten.Click += new System.EventHandler(this.tsmibearbeiten_Click);
            // 
            // tsmiloeschen
            // 
            this.tsmiloeschen.Image = global::RalnoNix.Properties.Resources.delete;
            this.tsmiloeschen.Name = "tsmiloeschen";
            resources.ApplyResources(this.tsmiloeschen, "tsmiloeschen");
            this.tsmiloeschen.Click += new System.EventHandler(this.tsmiloeschen_Click);
            // 
            // tsmispeichernunter
            // 
            this.tsmispeichernunter.Image = global::RalnoNix.Properties.Resources.GlobalSave;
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
            this.toolStripButtonNeuesDokument.Image = global::RalnoNix.Properties.Resources.add;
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
            this.toolStripDropDarstellung.Image = global::RalnoNix.Properties.Resources.ansicht;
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
            // lvDokumenteWarengruppen
            // 
            this.lvDokumenteWarengruppen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvDokumenteWarengruppen.ContextMenuStrip = this.cmsDokumente;
            resources.ApplyResources(this.lvDokumenteWarengruppen, "lvDokumenteWarengruppen");
            this.lvDokumenteWarengruppen.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lvDokumenteWarengruppen.FullRowSelect = true;
            this.lvDokumenteWarengruppen.MultiSelect = false;
            this.lvDokumenteWarengruppen.Name = "lvDokumenteWarengruppen";
            this.lvDokumenteWarengruppen.ShowItemToolTips = true;
            this.lvDokumenteWarengruppen.UseCompatibleStateImageBehavior = false;
            this.lvDokumenteWarengruppen.DoubleClick += new System.EventHandler(this.lvDokumente_DoubleClick);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // lblLehrgangDokumente
            // 
            this.lblLehrgangDokumente.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLehrgangDokumente, "lblLehrgangDokumente");
            this.lblLehrgangDokumente.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblLehrgangDokumente.Name = "lblLehrgangDokumente";
            // 
            // LehrgangDokumente
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvDokumenteInventar);
            this.Controls.Add(this.lblLehrgangDokumente);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lvDokumenteWarengruppen);
            this.Name = "LehrgangDokumente";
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
