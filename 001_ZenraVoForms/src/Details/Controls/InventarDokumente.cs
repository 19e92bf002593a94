/*
 * A Windows Forms user control that lists the documents attached to an inventory item in one list
 * view, and the documents of its product group plus those inherited from parent groups in a second
 * one. Both lists are grouped by document type and show a stored thumbnail or an icon chosen by
 * file extension. fillListView queries the database, clears both lists and the two shared image
 * lists, then builds the groups before the items. Each item's Tag holds the document ID and its
 * Name holds the owning group's ID. The context menu and toolbar handlers tell which list they act
 * on by the list view's Name, call the database, refill the lists and raise this control's events.
 * The parameterless constructor leaves oInventar null, so bindData has to run before anything that
 * calls fillListView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenraVo.Properties;
using ZenraVo.BLL;

using ZenraVo.CTR;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Details.Controls
{
    /// <summary>
    /// Hosts call bindData to show an item and listen to three events: the document count after
    /// add, edit or delete, the article image after it is set or cleared, and the close button.
    /// </summary>
    public class InventarDokumente : UserControl
    {
        #region Events

        public delegate void DokumentAnzahlChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised after the lists are refilled, so a subscriber reading DokumentenAnzahl gets the
        /// new total.
        /// </summary>
        public event DokumentAnzahlChangedEventHandler DokumentAnzahlChanged;

        public delegate void InventarDetailClosedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised only by the toolbar close button; the control does nothing else on close and
        /// leaves hiding or disposing to the subscriber.
        /// </summary>
        public event InventarDetailClosedEventHandler InventarDetailsClosed;

        public delegate void ArtikelbildChangedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised after a document is marked as article image, and after deleting a document that
        /// checkOnStartBild reports as the current start image.
        /// </summary>
        public event ArtikelbildChangedDelegate ArtikelbildChanged;

        #endregion

        #region Attributes

        /// <summary>
        /// Row total of the three tables from the last fillListView, 0 before the first fill; for
        /// example 2 item documents, 3 group documents and 1 inherited one give 6.
        /// </summary>
        int anzahl = 0;
        /// <summary>
        /// Supplies the item ID, its product group and, through Parent, the chain of ancestor
        /// groups used for inherited documents.
        /// </summary>
        private Inventar oInventar;
        /// <summary>
        /// Both image lists are shared by both list views. Keys are the extension for icons and the
        /// file name for thumbnails, and an existing key is never replaced, so two documents with
        /// the same file name in one fill show the first thumbnail added.
        /// </summary>
        ImageList imglstLarge = new ImageList();
        ImageList imglstSmall = new ImageList();
        /// <summary>
        /// Read from the user rights in the constructor and in bindData; only bindData applies it
        /// to the visibility of the group list, its label and the splitter.
        /// </summary>
        private bool gotWarengruppenDokumenteright;

        #endregion

        #region Constructors
        /// <summary>
        /// Stores the item and sets tile view, field formats and translated texts, but does not
        /// load any documents; the lists stay empty until bindData is called.
        /// </summary>
        public InventarDokumente(Inventar oInventar)
        {
            this.oInventar = oInventar;
            
            InitializeComponent();

            gotWarengruppenDokumenteright = GlobalData.UserRights.hasObjectRight("Function", "open", "WarengruppenDokumente");

            // The handler ignores both arguments, so passing null only switches the lists to tile
            // view with the small images.
            toolStripMIDetails_Click(this, null);

            GlobalData.Feldformat.Format(this);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Leaves oInventar null; every handler that refills or reads IDs needs bindData to have
        /// been called first.
        /// </summary>
        public InventarDokumente()
        {
            InitializeComponent();
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        #endregion

        #region Properties

        public int DokumentenAnzahl
        {
            get { return anzahl; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Order matters: the item is stored before fillListView reads its IDs, and the view is
        /// reset to tile afterwards, so a large-icon choice made earlier is dropped on every
        /// rebind.
        /// </summary>
        public void bindData(BLL.Inventar oInventar)
        {
            this.oInventar = oInventar;
            gotWarengruppenDokumenteright = GlobalData.UserRights.hasObjectRight("Function", "open", "WarengruppenDokumente");
            // Hiding the group list only hides it; fillListView still queries and fills it, and
            // its rows still count toward DokumentenAnzahl.
            lblWarengruppenDokumente.Visible = gotWarengruppenDokumenteright;
            splitter1.Visible = gotWarengruppenDokumenteright;
            lvDokumenteWarengruppen.Visible = gotWarengruppenDokumenteright;
            fillListView();
            toolStripMIDetails_Click(this, null);
        }

        /// <summary>
        /// Adds one group per row, keyed and titled by Dokumentenart. These groups must exist
        /// before createListviewItems runs, because that method looks up Groups[dokArt] for every
        /// item.
        /// </summary>
        private void createGroups(ListView lvTarget, DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                string dokumentenart = row["Dokumentenart"].ToString();

                lvTarget.Groups.Add(dokumentenart, dokumentenart);
            }
        }

        /// <summary>
        /// Turns each row into an item whose image is either the decoded thumbnail or an extension
        /// icon. The item gets the document ID as Tag and the owning group ID as Name, and is then
        /// placed in the group named by its document type.
        /// </summary>
        private void createListviewItems(ListView lvTarget, DataTable dt)
        {
            // Used only to get the icon bitmap for an extension in the fallback branch.
            ZenraVo.ICO.clsHuDGraphic HGR = new ZenraVo.ICO.clsHuDGraphic();

            foreach (DataRow row in dt.Rows)
            {
                string dokID = row["ID"].ToString();
                string fileName = row["Name"].ToString();
                string description = row["Beschreibung"].ToString();
                string fSize = row["Groesse"].ToString();
                string dokArt = row["Dokumentenart"].ToString();
                // Goes through the column's text, so the column must hold a value that
                // Convert.ToBoolean reads as true or false.
                bool artikelbild = Convert.ToBoolean(row["Artikelbild"].ToString());
                Image img = null;
                byte[] b = new byte[0];

                // A missing thumbnail leaves img null and b empty, which sends the row to the icon
                // branch below.
                if (row["Thumbdaten"] != DBNull.Value)
                {
                    //Daten des Thumbs
                    b = (byte[])row["Thumbdaten"];
                    // The stream is not closed, because an Image made by Image.FromStream needs
                    // its stream for as long as the image is used.
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(b);
                    try
                    {
                        // When the bytes are not a readable image, the error is logged through the
                        // handler below and img stays null, so the row falls back to its extension
                        // icon instead of being skipped.
                        img = Image.FromStream(ms);
                    }
                    catch (Exception ex)
                    {
                        GarbeRa.GarbeRa oErr = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                        GarbeRa.GarbeRaHandler oErrHandler = new GarbeRa.GarbeRaHandler();
                        oErrHandler.Handle(oErr);
                    }
                }

                //Dateiendung bestimmen
                string extension = "";
                // i > 0 needs a dot after the first character: "Plan.v2.pdf" gives i = 7, e = 11 -
                // 7 = 4 and ".pdf", while ".profile" or "readme" give an empty extension.
                int i = fileName.LastIndexOf('.');
                if (i > 0)
                {
                    int e = fileName.Length - i;
                    extension = fileName.Substring(i, e);
                }

                // A file without an extension always gets an icon, even when it has a thumbnail.
                if (img == null || string.IsNullOrEmpty(extension))
                {
                    //Icon verwenden
                    Bitmap bmp = HGR.getFileIconByFileExtension(extension);
                    // fillListView clears the image lists with the items, so an existing key is
                    // kept only within one fill. Icons are keyed by extension, with "" for files
                    // without one, and thumbnails by file name.
                    if (!imglstLarge.Images.ContainsKey(extension))
                    {
                        imglstLarge.Images.Add(extension, bmp);
                    }
                    if (!imglstSmall.Images.ContainsKey(extension))
                    {
                        imglstSmall.Images.Add(extension, bmp);
                    }

                    // The suffix is added after the icon was keyed by extension, so it only
                    // changes the displayed text.
                    if (artikelbild) fileName += " (Artikelbild)";

                    // The second argument is the image key, so the item shows whichever bitmap is
                    // stored under its extension in the current image list.
                    ListViewItem lvi = lvTarget.Items.Add(fileName, extension);
                    lvi.ForeColor = Color.Black;
                    // Set so that sub-items can keep their own styling instead of taking the
                    // item's.
                    lvi.UseItemStyleForSubItems = false;
                    lvi.SubItems.Add(description);
                    lvi.ToolTipText = description;
                    lvi.SubItems.Add(fSize);
                    // Only inherited rows carry their own WarengruppenID. Every other row,
                    // including the item's own documents, gets the current group's ID, and
                    // cmsDokumente_Opening compares this value to enable edit and delete.
                    if (dt.TableName == "ERBE")
                        lvi.Name = row["WarengruppenID"].ToString();
                    else
                        lvi.Name = oInventar.Warengruppe.ID.ToString();
                    // The ID is kept as a string; every handler turns it back into a number with
                    // int.Parse.
                    lvi.Tag = dokID;
                    // The item is already in the list from Items.Add; this line only assigns it to
                    // its document-type group.
                    lvTarget.Groups[dokArt].Items.Add(lvi);
                }
                else
                {
                    //Thumb verwenden
                    if (!imglstLarge.Images.ContainsKey(fileName))
                    {
                        imglstLarge.Images.Add(fileName, img);
                    }
                    if (!imglstSmall.Images.ContainsKey(fileName))
                    {
                        imglstSmall.Images.Add(fileName, img);
                    }

                    string itemText = fileName;
                    if (artikelbild) itemText = fileName + " (Artikelbild)";

                    ListViewItem lvi = lvTarget.Items.Add(itemText, fileName);
                    lvi.ForeColor = Color.Black;
                    lvi.UseItemStyleForSubItems = false;
                    lvi.SubItems.Add(description);
                    lvi.ToolTipText = description;
                    lvi.SubItems.Add(fSize);
                    lvi.Tag = dokID;
                    if (dt.TableName == "ERBE")
                        lvi.Name = row["WarengruppenID"].ToString();
                    else
                        lvi.Name = oInventar.Warengruppe.ID.ToString();
                    lvTarget.Groups[dokArt].Items.Add(lvi);
                }
            } //foreach
        }

        /// <summary>
        /// Rebuilds both lists from the database. All three queries run before anything is cleared,
        /// so an exception in a query leaves the previous contents on screen.
        /// </summary>
        private void fillListView()
        {
            // 96 and 32 pixel squares for the large-icon and tile views; images added later are
            // scaled to these sizes.
            imglstLarge.ImageSize = new Size(96, 96);
            imglstLarge.ColorDepth = ColorDepth.Depth32Bit;
            imglstSmall.ImageSize = new Size(32, 32);
            imglstSmall.ColorDepth = ColorDepth.Depth32Bit;

            DataTable dokument = GlobalData.DB.getInventarDokumente(oInventar.ID);
            DataTable warengruppenDokumente = GlobalData.DB.getWarengruppenDokumente(oInventar.Warengruppe.ID);

            // With no parent this empty table lets the grouping, the item loop and the count run
            // unchanged with zero rows.
            DataTable warengruppenDokumenteVererbt = new DataTable();
            if (oInventar.Warengruppe.Parent!=null)
            {
                StringBuilder sb = new StringBuilder(); 
                // Walks up from the direct parent to the root and builds a comma-separated ID
                // list, nearest first. For example, group 12 with parent 5, whose parent is 1,
                // gives "5,1".
                for (Warengruppe oParent=oInventar.Warengruppe.Parent;oParent!=null;oParent=oParent.Parent) {
                    if (sb.Length > 0) sb.Append(",");
                    sb.Append(oParent.ID.ToString());
                }
                warengruppenDokumenteVererbt = GlobalData.DB.getWarengruppenDokumente_vererbt(sb.ToString());
            }

            // Items and image lists are cleared together, because the keys are reused on every
            // fill and a stale image under the same key would otherwise be kept.
            lvDokumenteInventar.Items.Clear();
            lvDokumenteWarengruppen.Items.Clear();
            imglstLarge.Images.Clear();
            imglstSmall.Images.Clear();
            lvDokumenteInventar.Groups.Clear();
            lvDokumenteWarengruppen.Groups.Clear();

            //Gruppenheader (= mögliche Dokumentenarten) erstellen
            createGroups(lvDokumenteInventar, dokument);
            // Direct and inherited group documents share one list view, so the groups from both
            // tables are added to it.
            createGroups(lvDokumenteWarengruppen, warengruppenDokumente);
            createGroups(lvDokumenteWarengruppen, warengruppenDokumenteVererbt);

            createListviewItems(lvDokumenteInventar, dokument);
            createListviewItems(lvDokumenteWarengruppen, warengruppenDokumente);
            // This name is the marker createListviewItems checks to read each row's own
            // WarengruppenID, so it has to be set before that call.
            warengruppenDokumenteVererbt.TableName = "ERBE";
            createListviewItems(lvDokumenteWarengruppen, warengruppenDokumenteVererbt);

            anzahl = dokument.Rows.Count + warengruppenDokumente.Rows.Count + warengruppenDokumenteVererbt.Rows.Count;
        }

        /// <summary>
        /// Importing is offered only when at least one document type exists for code "I"; otherwise
        /// only a message is shown.
        /// </summary>
        private void toolStripButtonNeuesDokument_Click(object sender, EventArgs e)
        {
            if (GlobalData.DB.getDokumentarten("I").Rows.Count > 0)
            {
                importNewDokument();
            }
            else
            {
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen97", GlobalData.CultureInfo));
            }
        }

        /// <summary>
        /// The Details entry shows tiles, not the Details view, using the 32-pixel image list.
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
        /// Switches both lists to large icons backed by the 96-pixel image list.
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
        /// Both list views use this handler, so the sender tells which list the double-click came
        /// from.
        /// </summary>
        private void lvDokumente_DoubleClick(object sender, EventArgs e)
        {
            ListView lv = (ListView)sender;
            if (lv != null)
            {
                openSelectedDokument(lv);
            }
        }

        /// <summary>
        /// The menu is shared by both list views; SourceControl is the list it was opened on, and
        /// it is null when the menu was not opened from a control.
        /// </summary>
        private void tsmiOeffnen_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            ContextMenuStrip owner = (ContextMenuStrip)tsmi.Owner;
            Control sourceControl = owner.SourceControl;

            if (sourceControl != null)
            {
                ListView lv = (ListView)sourceControl;
                
                openSelectedDokument(lv);
            }
        }

        /// <summary>
        /// Only the first selected item is used. A row whose Groesse reads "REF" points to a file
        /// path in Referenz; any other row holds its content in Daten, which is written to a
        /// temporary file and opened with the program the system associates with that file.
        /// </summary>
        private void openSelectedDokument(ListView lvTarget)
        {
            if (lvTarget.SelectedItems.Count > 0)
            {
                try
                {
                    string docID = lvTarget.SelectedItems[0].Tag.ToString();
                    // Comparing control names is how every handler tells group documents from item
                    // documents, and it decides which table the ID is looked up in.
                    bool warengruppenDokument = lvTarget.Name == lvDokumenteWarengruppen.Name;
                    DataTable dts = null;
                    if (warengruppenDokument)
                        dts = GlobalData.DB.getWarengruppenDokument(int.Parse(docID));
                    else
                        dts = GlobalData.DB.getInventarDokument(int.Parse(docID));

                    if (dts.Rows.Count > 0)
                    {
                        DataRow dr = dts.Rows[0];
                        //wenn der Dokumentinhalt in der Datenbank existiert...

                        if (dr["Groesse"].ToString() != "REF")
                        {
                            //Dateiendung holen
                            string fileName = dr["Name"].ToString();
                            // Unlike createListviewItems there is no check for a missing dot here;
                            // with i = -1 Substring throws and the outer catch shows the generic
                            // message.
                            int i = fileName.LastIndexOf('.');
                            int e = fileName.Length - i;
                            string extension = fileName.Substring(i, e);
                            byte[] b = new byte[0];
                            b = (byte[])dr["Daten"];
                            int ubound = b.Length;

                            string sTempFileName = "";

                            // GetTempFileName creates an empty ".tmp" file. Its extension is cut
                            // off and the document's extension appended, so "tmp1.tmp" becomes
                            // "tmp1.pdf" and the program is chosen by that extension.
                            sTempFileName = System.IO.Path.GetTempFileName();
                            sTempFileName = sTempFileName.Substring(0, sTempFileName.LastIndexOf("."));
                            sTempFileName += extension;

                            System.IO.FileStream fstr = new System.IO.FileStream(sTempFileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fstr);
                            bw.Write(b, 0, ubound);
                            fstr.Close();

                            try
                            {
                                System.Diagnostics.Process.Start(sTempFileName);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen98", GlobalData.CultureInfo) + ex.Message, GlobalData.ResourceManager.GetString("Autogen107", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                
                                GarbeRa.GarbeRa oExp = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen207", GlobalData.CultureInfo) + ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                                GarbeRa.GarbeRaHandler oExpHandl = new GarbeRa.GarbeRaHandler();
                                oExpHandl.Handle(oExp);
                            }
                        }
                        else if (dr["Groesse"].ToString() == "REF")
                        {
                            //Wenn eine Referenz existiert...
                            string strFilePath = dr["Referenz"].ToString();
                            // The reference is a path as seen from this machine; if it does not
                            // exist there, only a message is shown and nothing is opened.
                            if (System.IO.File.Exists(strFilePath))
                            {
                                try
                                {
                                    System.Diagnostics.Process.Start(strFilePath);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen99", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen107", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    GarbeRa.GarbeRa oExp = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen208", GlobalData.CultureInfo) + ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                                    GarbeRa.GarbeRaHandler oExpHandl = new GarbeRa.GarbeRaHandler();
                                    oExpHandl.Handle(oExp);
                                }
                            }
                            else
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen100", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen108", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception)
                {
                    // Catches anything from the lookup, the ID parsing or the temporary file
                    // write, and replaces it with one general message.
                    MessageBox.Show("Fehler beim Öffnen des Dokuments. Bitte speichern Sie das Dokument lokal und versuchen es so.");
                }
            }
        }

        /// <summary>
        /// Offers the stored file name as default. Content in Daten is written directly; otherwise
        /// the referenced file is copied, and when there is neither, a message is shown.
        /// </summary>
        private void tsmispeichernunter_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            ContextMenuStrip owner = (ContextMenuStrip)tsmi.Owner;
            Control sourceControl = owner.SourceControl;

            if (sourceControl != null)
            {
                ListView lvquelle = (ListView)sourceControl;
                if (lvquelle.SelectedItems.Count > 0)
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    string docid = lvquelle.SelectedItems[0].Tag.ToString();
                    bool warengruppenDokument = lvquelle.Name == lvDokumenteWarengruppen.Name;
                    DataTable dokument;
                    if (warengruppenDokument)
                        dokument = GlobalData.DB.getWarengruppenDokument(int.Parse(docid));
                    else
                        dokument = GlobalData.DB.getInventarDokument(int.Parse(docid));

                    if (dokument.Rows.Count > 0)
                    {
                        DataRow r = dokument.Rows[0];
                        string fileName = r["Name"].ToString();
                        sfd.FileName = fileName;

                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            // The wait form is hidden in the finally block when writing, so a
                            // write exception leaves it hidden and propagates out of this handler.
                            GlobalData.frmWait.Show();
                            string SaveFileName = sfd.FileName;
                            if (r["Daten"] != DBNull.Value)
                            {
                                byte[] b = new byte[0];
                                b = (byte[])r["Daten"];
                                int ubound = 0;
                                ubound = b.Length;
                                System.IO.FileStream fstr = null;
                                try
                                {
                                    // Create truncates an existing file, so a shorter document
                                    // fully replaces it.
                                    fstr = new System.IO.FileStream(SaveFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                    fstr.Write(b, 0, ubound);
                                }
                                finally
                                {
                                    if (fstr != null) fstr.Close();
                                    GlobalData.frmWait.Hide();
                                }
                            }
                            else if (r["Referenz"] != DBNull.Value && r["Referenz"].ToString().Length > 0)
                            {
                                if (System.IO.File.Exists(r["Referenz"].ToString()))
                                {
                                    // The paths are compared as exact strings, so copying onto the
                                    // source is refused only when both paths match character for
                                    // character.
                                    if (r["Referenz"].ToString() == SaveFileName)
                                    {
                                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen101", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen107", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                        System.IO.File.Copy(r["Referenz"].ToString(), SaveFileName, true);
                                }
                                else
                                {
                                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen102", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen107", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen103", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen107", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            GlobalData.frmWait.Hide();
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
        /// The properties dialog is modeless, so this method returns at once. The lists are
        /// refilled only when the dialog raises Completed, and each open dialog has its own
        /// subscription.
        /// </summary>
        private void importNewDokument()
        {
            OpenFileDialog opf = new OpenFileDialog();
            opf.Multiselect = false;
            opf.RestoreDirectory = true;
            
            if (opf.ShowDialog() == DialogResult.OK) 
            { 
                string fileName = opf.FileName;

                // dialog with new details
                frmDokumentEigenschaften frm = new frmDokumentEigenschaften(GlobalData.DB, oInventar, GlobalData.Warengruppen, fileName, GlobalData.UserRights, GlobalData.CurrentUser);
                
                frm.Completed += new frmDokumentEigenschaften.CompletedDelegate(frmDokEig_Completed);
                frm.Show();
            }
        }

        private void tsmibearbeiten_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            ContextMenuStrip owner = (ContextMenuStrip)tsmi.Owner;
            Control sourceControl = owner.SourceControl;

            if (sourceControl != null)
            {
                ListView lvquelle = (ListView)sourceControl;
                if (lvquelle.SelectedItems.Count > 0) 
                {
                    bool warengruppenDokument = lvquelle.Name == lvDokumenteWarengruppen.Name;
                    string docID = lvquelle.SelectedItems[0].Tag.ToString();
                    int iDocID = int.Parse(docID);
                    // Asks the database whether the document is assigned to the current group; the
                    // answer is handed to the properties dialog.
                    bool wgZuordnung = GlobalData.DB.getWarengruppeDokumenteVererbung(oInventar.Warengruppe.ID, iDocID);
                    frmDokumentEigenschaften frm = new frmDokumentEigenschaften(GlobalData.DB,oInventar,GlobalData.Warengruppen,warengruppenDokument, wgZuordnung, iDocID, GlobalData.UserRights, GlobalData.CurrentUser);
                    frm.Completed += new frmDokumentEigenschaften.CompletedDelegate(frmDokEig_Completed);
                    frm.Show();                     
                }
            }
        }

        /// <summary>
        /// Refills before raising the event, so subscribers see the updated DokumentenAnzahl.
        /// </summary>
        private void frmDokEig_Completed(object sender, EventArgs e)
        {
            fillListView();
            if (DokumentAnzahlChanged!=null) DokumentAnzahlChanged.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// ObjektID is a group ID when wgZuordnung is true and an item ID otherwise; the flag only
        /// selects which database check is run.
        /// </summary>
        private bool checkOnStartBild(int iDokumentID, int ObjektID, bool wgZuordnung)
        {
            if (wgZuordnung)
            {
                return GlobalData.DB.checkDokumentOnStartbild_Warengruppe(iDokumentID, ObjektID);
            }
            else
            {
                return GlobalData.DB.checkDokumentOnStartbild_Inventar(iDokumentID, ObjektID);
            }
        }

        /// <summary>
        /// Asks for confirmation, and again when the document is the current start image. It
        /// deletes, refills and reports the new count; for a start image it also clears the image
        /// reference on the item or group, refills again and raises ArtikelbildChanged.
        /// </summary>
        private void tsmiloeschen_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            ContextMenuStrip owner = (ContextMenuStrip)tsmi.Owner;
            Control sourceControl = owner.SourceControl;

            if (sourceControl != null)
            {
                ListView lvquelle = (ListView)sourceControl;
                if (lvquelle.SelectedItems.Count > 0)
                {
                    bool warengruppenDokument = lvquelle.Name == lvDokumenteWarengruppen.Name;
                    string docID = lvquelle.SelectedItems[0].Tag.ToString();
                    int iDocID = int.Parse(docID);
                    if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen104", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen109", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    { 
                        int id;
                        // The start-image check is made against the owner the list stands for: the
                        // group for group documents, the item for item documents.
                        if (warengruppenDokument) id = oInventar.Warengruppe.ID; else id = oInventar.ID;
                        if (checkOnStartBild(iDocID, id, warengruppenDokument))
                        {
                            if (!warengruppenDokument)
                            {
                                if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen105", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen1101", GlobalData.CultureInfo), MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    GlobalData.DB.deleteDokument(iDocID);
                                    fillListView();
                                    if (DokumentAnzahlChanged != null) DokumentAnzahlChanged.Invoke(this, new EventArgs());
                                    GlobalData.DB.clearDokumentInventarBild(oInventar.ID);
                                    fillListView();
                                    if (ArtikelbildChanged!=null) ArtikelbildChanged.Invoke(this, EventArgs.Empty);
                                }
                            }
                            else
                            {
                                if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen106", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen1101", GlobalData.CultureInfo), MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    GlobalData.DB.deleteDokument(iDocID);
                                    fillListView();
                                    if (DokumentAnzahlChanged != null) DokumentAnzahlChanged.Invoke(this, new EventArgs());
                                    GlobalData.DB.clearDokumentWarengruppenBild(oInventar.Warengruppe.ID);
                                    fillListView();
                                    if (ArtikelbildChanged != null) ArtikelbildChanged.Invoke(this, EventArgs.Empty);
                                }
                            }
                        }
                        else
                        {
                            // A document that is not the start image is deleted after the single
                            // confirmation, with no image reference to clear.
                            GlobalData.DB.deleteDokument(iDocID);
                            fillListView();
                            if (DokumentAnzahlChanged != null) DokumentAnzahlChanged.Invoke(this, new EventArgs());
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Both IDs are passed in either case; the refill afterwards is what moves the
        /// "(Artikelbild)" suffix to the newly marked document.
        /// </summary>
        private void alsArtikelbildFestlegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            ContextMenuStrip owner = (ContextMenuStrip)tsmi.Owner;
            Control sourceControl = owner.SourceControl;

            if (sourceControl != null)
            {
                ListView lvquelle = (ListView)sourceControl;
                if (lvquelle.SelectedItems.Count > 0)
                {
                    string docID = lvquelle.SelectedItems[0].Tag.ToString();
                    int intDocID = int.Parse(docID);
                    bool WarengruppenDokument = lvquelle.Name == lvDokumenteWarengruppen.Name;

                    if (WarengruppenDokument) GlobalData.DB.setDokumentAsWarengruppenBild(oInventar.Warengruppe.ID, oInventar.ID, intDocID);
                    else GlobalData.DB.setDokumentAsInventarBild(oInventar.ID, oInventar.Warengruppe.ID, intDocID);
                    //abschließend muss gefüllt werden
                    fillListView();
                    if (ArtikelbildChanged!=null) this.ArtikelbildChanged.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Matches the tile view the constructors select, so both lists start with the 32-pixel
        /// images.
        /// </summary>
        private void InventarDokumente_Load(object sender, EventArgs e)
        {
            lvDokumenteInventar.LargeImageList = imglstSmall;
            lvDokumenteWarengruppen.LargeImageList = imglstSmall;
        }

        #endregion

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (InventarDetailsClosed!=null) 
                InventarDetailsClosed.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Edit and delete are enabled only when the selected item's Name, its owning group ID,
        /// equals the current group's ID. Inherited documents from parent groups therefore stay
        /// read-only, while the item's own documents always match. Without a selection or a
        /// returned row, the Enabled states from the previous opening stay as they were.
        /// </summary>
        private void cmsDokumente_Opening(object sender, CancelEventArgs e)
        {
            Control sourceControl = ((ContextMenuStrip)sender).SourceControl;
            if (sourceControl != null)
            {
                ListView lvquelle = (ListView)sourceControl;
                if (lvquelle.SelectedItems.Count > 0)
                {
                    string docID = lvquelle.SelectedItems[0].Tag.ToString();
                    // Name always holds a number because createListviewItems sets it from a group
                    // ID.
                    int docWarengruppenID = System.Convert.ToInt32(lvquelle.SelectedItems[0].Name);
                    int iDocID = int.Parse(docID);

                    string name;
                    string dateiendung;
                    DataTable dts = null;
                    bool warengruppenDokument = lvquelle.Name == lvDokumenteWarengruppen.Name;

                    if (warengruppenDokument)
                        dts = GlobalData.DB.getWarengruppenDokument(int.Parse(docID));
                    else
                        dts = GlobalData.DB.getInventarDokument(int.Parse(docID));

                    if (dts.Rows.Count > 0)
                    {
                        DataRow dr = dts.Rows[0];
                        name = dr["Name"].ToString();
                        int i = name.LastIndexOf('.');
                        if (i > 0)
                        {
                            int endungLaenge = name.Length - i;
                            dateiendung = name.Substring(i, endungLaenge);
                        }

                        tsmibearbeiten.Enabled = docWarengruppenID == oInventar.Warengruppe.ID;
                        tsmiloeschen.Enabled = docWarengruppenID == oInventar.Warengruppe.ID;

                    }
                }
            }
        }

        #region Codegeneriert
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both list views get the same context menu and the same double-click handler, which is
        /// why the handlers work out the target list from sender or SourceControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventarDokumente));
            this.lvDokumenteInventar = new System.Windows.Forms.ListView();
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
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
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lblWarengruppenDokumente = new System.Windows.Forms.Label();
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
            this.tsmineuesDokumenthinzufuegen.Image = global::ZenraVo.Properties.Resources.add;
            this.tsmineuesDokumenthinzufuegen.Name = "tsmineuesDokumenthinzufuegen";
            resources.ApplyResources(this.tsmineuesDokumenthinzufuegen, "tsmineuesDokumenthinzufuegen");
            this.tsmineuesDokumenthinzufuegen.Click += new System.EventHandler(this.tsmineuesDokumenthinzufuegen_Click);
            // 
            // tsmiOeffnen
            // 
            this.tsmiOeffnen.Image = global::ZenraVo.Properties.Resources.oeffnen;
            this.tsmiOeffnen.Name = "tsmiOeffnen";
            resources.ApplyResources(this.tsmiOeffnen, "tsmiOeffnen");
            this.tsmiOeffnen.Click += new System.EventHandler(this.tsmiOeffnen_Click);
            // 
            // tsmibearbeiten
            // 
            this.tsmibearbeiten.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsmibearbeiten.Name = "tsmibearbeiten";
            resources.ApplyResources(this.tsmibearbeiten, "tsmibearbeiten");
            this.tsmibearbeiten.Click += new System.EventHandler(this.tsmibearbeiten_Click);
            // 
            // tsmiloeschen
            // 
            this.tsmiloeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsmiloeschen.Name = "tsmiloeschen";
            resources.ApplyResources(this.tsmiloeschen, "tsmiloeschen");
            this.tsmiloeschen.Click += new System.EventHandler(this.tsmiloeschen_Click);
            // 
            // tsmispeichernunter
            // 
            this.tsmispeichernunter.Image = global::ZenraVo.Properties.Resources.GlobalSave;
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
            this.toolStripButtonNeuesDokument.Image = global::ZenraVo.Properties.Resources.add;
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
            this.toolStripDropDarstellung.Image = global::ZenraVo.Properties.Resources.ansicht;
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
            // lblWarengruppenDokumente
            // 
            this.lblWarengruppenDokumente.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblWarengruppenDokumente, "lblWarengruppenDokumente");
            this.lblWarengruppenDokumente.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblWarengruppenDokumente.Name = "lblWarengruppenDokumente";
            // 
            // InventarDokumente
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvDokumenteInventar);
            this.Controls.Add(this.lblWarengruppenDokumente);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lvDokumenteWarengruppen);
            this.Name = "InventarDokumente";
            this.Load += new System.EventHandler(this.InventarDokumente_Load);
            this.cmsDokumente.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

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
        /// <summary>
        /// Its Name property is what the handlers compare against to tell group documents from item
        /// documents.
        /// </summary>
        private System.Windows.Forms.ListView lvDokumenteWarengruppen;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        public System.Windows.Forms.Label lblWarengruppenDokumente;
        #endregion
    }
}
