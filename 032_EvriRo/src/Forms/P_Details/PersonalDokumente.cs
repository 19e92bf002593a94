/*
 * Shows the documents stored for one personnel record in a ListView and lets the user add, edit,
 * open, save and delete them. Items are grouped by document group, and only groups the current
 * user may open are shown. fillListView rebuilds the items, groups and both image lists from
 * GlobalData.personalDB. It is called from the record-taking constructor, from bindData, from the
 * Completed callback of the properties form and after a delete. Each item's Tag holds the document
 * ID as a string, which the open, save, edit and delete handlers parse back to fetch or change the
 * row. After an add, edit or delete, DokumentAnzahlChanged tells the host to reread
 * DokumentenAnzahl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ZenraVo;
using ZenraVo.ICO;
using GarbeRa;

namespace EvriRo.Forms.P_Details
{
    public partial class PersonalDokumente : UserControl
    {
        /// <summary>
        /// Signature of DokumentAnzahlChanged, raised with empty EventArgs after the list is
        /// rebuilt following an add, edit or delete.
        /// </summary>
        public delegate void DokumentAnzahlChangedEventHandler(object sender, EventArgs e);
        public delegate void PeronsonalDetailClosedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised only from frmDokEig_Completed and tsmiloeschen_Click, each time after
        /// fillListView has refreshed the count, so handlers reading DokumentenAnzahl get the new
        /// value.
        /// </summary>
        public event DokumentAnzahlChangedEventHandler DokumentAnzahlChanged;
        public event PeronsonalDetailClosedEventHandler PersonalDetailsClosed;

        /// <summary>
        /// Record whose documents are listed; its ID is the key for loading, importing and deleting
        /// documents, so it must be set before fillListView runs.
        /// </summary>
        private ZenraVo.BLL.Personal oPersonal;
        /// <summary>
        /// Set at the end of fillListView to the number of rows returned for the record, including
        /// rows whose group the user may not open.
        /// </summary>
        private int anzahl = 0;
        /// <summary>
        /// 96x96 images, used as LargeImageList in the Symbole view; keyed by file extension for
        /// icons or by document name for thumbnails.
        /// </summary>
        private ImageList imglstLarge = new ImageList();
        /// <summary>
        /// 32x32 images with the same keys as imglstLarge, used as LargeImageList in the Details
        /// (tile) view.
        /// </summary>
        private ImageList imglstSmall = new ImageList();

        public PersonalDokumente(ZenraVo.BLL.Personal oPersonal)
        {
            this.oPersonal = oPersonal;
            // InitializeComponent must run first because fillListView uses lvDokumente, which the
            // designer code creates.
            InitializeComponent();

            fillListView();
            // Starts in the tile view with small images; the handler ignores its arguments, so
            // passing null is harmless.
            toolStripMIDetails_Click(this, null);
        }

        /// <summary>
        /// Konstruktor, damit der Designer nicht kotzt
        /// </summary>
        public PersonalDokumente()
        {
            // oPersonal stays null here, so bindData has to supply a record before the list can be
            // filled or a document imported or deleted.
            InitializeComponent();
        }

        public int DokumentenAnzahl
        {
            get
            {
                // Value from the last fillListView call; it stays 0 until a record has been bound.
                return anzahl;
            }
        }

        /// <summary>
        /// Switches the control to another record: reloads the list and resets the view to Details,
        /// whatever view was chosen before.
        /// </summary>
        public void bindData(ZenraVo.BLL.Personal oPersonal)
        {
            this.oPersonal = oPersonal;
            fillListView();

            toolStripMIDetails_Click(this, null);
        }

        private void fillListView()
        {
            // Supplies fallback icons by file extension for documents that have no stored
            // thumbnail.
            ZenraVo.ICO.clsHuDGraphic icogaphic = new ZenraVo.ICO.clsHuDGraphic();
            lvDokumente.Items.Clear();
            // Both image lists are emptied along with the items, so image keys only need to be
            // unique within one fill.
            imglstLarge.Images.Clear();
            imglstSmall.Images.Clear();
            imglstLarge.ImageSize = new System.Drawing.Size(96, 96);
            imglstLarge.ColorDepth = ColorDepth.Depth32Bit;
            imglstSmall.ImageSize = new System.Drawing.Size(32, 32);
            imglstSmall.ColorDepth = ColorDepth.Depth32Bit;

            DataTable dtAnlagen = GlobalData.personalDB.getPersonalDokumente(oPersonal.ID);

            // Groups are rebuilt in a first pass so that every group exists before the second pass
            // adds items to it by key.
            lvDokumente.Groups.Clear();

            foreach (DataRow drAnlage in dtAnlagen.Rows)
            {
                string ulgroupsname = drAnlage["Dokumentgruppe"].ToString();
                string ulgroupsid = drAnlage["DokumentengruppenID"].ToString();

                // Uses the same rights check as the item pass, so any item that passes its check
                // finds its group through the key lookup further down.
                if(GlobalData.UserRights.hasObjectRight("Dokumentgruppe", "open", ulgroupsid))
                    lvDokumente.Groups.Add(ulgroupsname, ulgroupsname);
            }

            foreach (DataRow drAnlage in dtAnlagen.Rows)
            {
                string id = drAnlage["ID"].ToString();
                string name = drAnlage["Name"].ToString();
                string beschreibung = drAnlage["Beschreibung"].ToString();
                string groesse = drAnlage["Groesse"].ToString();
                string Dokumentgruppe = drAnlage["Dokumentgruppe"].ToString();
                string Dokumentgruppenid = drAnlage["DokumentengruppenID"].ToString();

                if (GlobalData.UserRights.hasObjectRight("Dokumentgruppe", "open", Dokumentgruppenid))
                {                

                    System.Drawing.Image thumb = null;
                    byte[] data = new byte[0];
                    int i, y;
                    string ext;

                    // Rows without thumbnail bytes keep thumb null and fall through to the
                    // extension icon.
                    if (drAnlage["Thumbdaten"] != System.DBNull.Value)
                    {
                        data = (byte[])drAnlage["Thumbdaten"];
                        System.IO.MemoryStream ms = new System.IO.MemoryStream(data);
                        try
                        {
                            thumb = System.Drawing.Image.FromStream(ms);
                        }
                        catch (Exception ex)
                        {
                            // A thumbnail that cannot be decoded is reported at MITTEL level and
                            // thumb stays null, so the row still shows, with its extension icon.
                            GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.MITTEL, ex);
                            GarbeRa.GarbeRaHandler handler = new GarbeRa.GarbeRaHandler();
                            handler.Handle(newEx);
                        }

                    }

                    // The extension keeps its dot: for "Vertrag.pdf", i = 7, y = 11 - 7 = 4, and
                    // Substring(7, 4) gives ".pdf".
                    i = name.LastIndexOf('.');
                    y = name.Length - i;

                    // Used when the name contains no dot (i is -1), so icon lookup and image key
                    // still get a value.
                    ext = "xyz";

                    if (i >= 0)
                    {
                        ext = name.Substring(i, y);
                    }

                    if (thumb == null)
                    {
                        Bitmap imageIcon = (Bitmap)icogaphic.getFileIconByFileExtension(ext);
                        // Icons are cached per extension, so documents of one type share an image.
                        // The image lists are cleared at the start of each fill, so the
                        // ContainsKey checks keep one image per extension within a fill.
                        if (!imglstLarge.Images.ContainsKey(ext))
                        {
                            imglstLarge.Images.Add(ext, imageIcon);
                        }
                        if (!imglstSmall.Images.ContainsKey(ext))
                        {
                            imglstSmall.Images.Add(ext, imageIcon);
                        }

                        // The image key is the extension, so every document of one type points at
                        // the same cached icon.
                        ListViewItem lvitem = lvDokumente.Items.Add(name, ext);
                        lvitem.ForeColor = Color.Black;
                        lvitem.UseItemStyleForSubItems = false;
                        lvitem.SubItems.Add(beschreibung);
                        lvitem.ToolTipText = beschreibung;
                        lvitem.SubItems.Add(groesse);
                        lvitem.Tag = id;

                        // Looks the group up by its name, the key given to Groups.Add in the first
                        // pass.
                        lvDokumente.Groups[Dokumentgruppe].Items.Add(lvitem);
                    }
                    else
                    {
                        // Thumbnails are keyed by document name; two documents with the same name
                        // show whichever thumbnail was added first in this fill.
                        if (!imglstLarge.Images.ContainsKey(name))
                        {
                            imglstLarge.Images.Add(name, thumb);
                        }
                        if (!imglstSmall.Images.ContainsKey(name))
                        {
                            imglstSmall.Images.Add(name, thumb);
                        }

                        string lvname = name;

                        ListViewItem lvitem = lvDokumente.Items.Add(lvname, name);
                        lvitem.ForeColor = Color.Black;
                        lvitem.UseItemStyleForSubItems = false;
                        // Unlike the icon branch, an empty description is replaced by the name in
                        // both the second column and the tooltip.
                        if (beschreibung != null && beschreibung.Length > 0)
                        {
                            lvitem.SubItems.Add(beschreibung);
                            lvitem.ToolTipText = beschreibung;
                        }
                        else
                        {
                            lvitem.SubItems.Add(name);
                            lvitem.ToolTipText = name;
                        }
                        lvitem.SubItems.Add(groesse);
                        lvitem.Tag = id;

                        lvDokumente.Groups[Dokumentgruppe].Items.Add(lvitem);
                    }
                }
            }

            anzahl = dtAnlagen.Rows.Count;
        }

        private void toolStripButtonNeuesDokument_Click(object sender, EventArgs e)
        {
            // Importing is offered from this button only when at least one document group exists;
            // the context-menu entry calls importNewDokument without this check.
            if (GlobalData.personalDB.getDokumentgruppen().Rows.Count > 0)
            {
                importNewDokument();
            }
            else
            {
                MessageBox.Show("Es wurden noch keine Dokumentgruppen für Personal angelegt.");
            }

        }

        private void toolStripMIDetails_Click(object sender, EventArgs e)
        {

            // Details is shown as Tile view fed by the 32x32 list rather than as a column report
            // view.
            lvDokumente.View = View.Tile;
            lvDokumente.LargeImageList = imglstSmall;

            toolStripMIDetails.Checked = true;
            toolStripMISymbole.Checked = false;
        }

        private void toolStripMISymbole_Click(object sender, EventArgs e)
        {
            // LargeIcon view draws from the 96x96 list, so swapping the list here is what enlarges
            // the images.
            lvDokumente.View = View.LargeIcon;
            lvDokumente.LargeImageList = imglstLarge;

            toolStripMIDetails.Checked = false;
            toolStripMISymbole.Checked = true;
        }

        private void lvDokumente_DoubleClick(object sender, EventArgs e)
        {
            openSelectedDokument();
        }

        private void tsmiOeffnen_Click(object sender, EventArgs e)
        {
            openSelectedDokument();
        }

        private void openSelectedDokument()
        {
            // Does nothing without a selection; MultiSelect is off, so index 0 is the only
            // selected item.
            if (lvDokumente.SelectedItems.Count > 0)
            {
                try
                {
                    // Any failure from here down to the inner try blocks, such as a name without a
                    // dot making Substring throw or a non-numeric Tag, ends in the generic message
                    // of the outer catch.
                    string id = lvDokumente.SelectedItems[0].Tag.ToString();
                    DataTable dt = GlobalData.personalDB.getPersonalDokument(int.Parse(id));
                    if (dt.Rows.Count > 0)
                    {
                        DataRow dr = dt.Rows[0];
                        // "REF" in the size column marks an entry that points to an external path
                        // in Referenz instead of carrying its bytes in Daten.
                        if (dr["Groesse"].ToString() != "REF")
                        {
                            string name = dr["Name"].ToString();
                            int i = name.LastIndexOf('.');
                            int y = name.Length - i;
                            string ext = name.Substring(i, y);

                            byte[] data = new byte[0];
                            data = (byte[])dr["Daten"];
                            int n = data.Length;

                            string temDateiName = System.IO.Path.GetTempFileName();

                            // Swaps the temp file's own extension for the document's, e.g.
                            // tmpAB12.tmp becomes tmpAB12.pdf, so the shell picks the program
                            // registered for that type.
                            temDateiName = temDateiName.Substring(0, temDateiName.LastIndexOf("."));
                            temDateiName = temDateiName + ext;
                            System.IO.FileStream fs = new System.IO.FileStream(temDateiName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
                            bw.Write(data, 0, n);
                            // The stream is closed before Process.Start so that the viewer finds
                            // the file fully written.
                            fs.Close();

                            try
                            {
                                // Opens the file with its associated program; failure leads to
                                // advice to use Speichern unter and a NIEDRIG-level report with
                                // the temp path attached.
                                System.Diagnostics.Process.Start(temDateiName);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Datei kann nicht geöffnet werden.\nBitte 'Speichern unter' benutzen!\r\n" + ex.Message,
                         "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa("Datei kann nicht geöffnet werden. " + ex.Message, GarbeRa.GarbeRaLevel.NIEDRIG, ex);
                                if (temDateiName != null)
                                    newEx.Data.Add("strTempDateiName", temDateiName);
                                GarbeRa.GarbeRaHandler handler = new GarbeRa.GarbeRaHandler();
                                handler.Handle(newEx);
                            }
                        }
                        else if (dr["Groesse"].ToString() == "REF")
                        {
                            string strDir = "";
                            try
                            {
                                strDir = dr["Referenz"].ToString();
                                // The stored reference is handed straight to the shell, which
                                // opens it with its associated program.
                                System.Diagnostics.Process.Start(strDir);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Datei kann nicht geöffnet werden.\r\n" + ex.Message,
                             "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa("Datei kann nicht geöffnet werden. " + ex.Message, GarbeRa.GarbeRaLevel.NIEDRIG, ex);
                                if (strDir != null)
                                    newEx.Data.Add("strTempDateiName", strDir);
                                GarbeRa.GarbeRaHandler handler = new GarbeRa.GarbeRaHandler();
                                handler.Handle(newEx);
                            }
                        }
                    }
                }
                catch(Exception)
                {
                    MessageBox.Show("Fehler beim Öffnen des Dokuments. Bitte speichern Sie das Dokument lokal und versuchen es so.");
                }
            }

        }

        private void tsmispeichernunter_Click(object sender, EventArgs e)
        {
            if (lvDokumente.SelectedItems.Count > 0)
            {
                // The proposed file name is the stored document name, so the saved copy keeps its
                // extension unless the user changes it.
                SaveFileDialog sargs = new SaveFileDialog();

                string id = lvDokumente.SelectedItems[0].Tag.ToString();
                DataTable dt = GlobalData.personalDB.getPersonalDokument(int.Parse(id));
                if (dt.Rows.Count > 0)
                {
                    string temDateiName = "";
                    try
                    {
                        DataRow dr = dt.Rows[0];

                        temDateiName = dr["Name"].ToString();
                        sargs.FileName = temDateiName;

                        if (sargs.ShowDialog() == DialogResult.OK)
                        {
                            // The wait form stays up for the write and is hidden again on success
                            // or in the catch, so a failure does not leave it showing.
                            GlobalData.frmWait.Show();
                            string f = sargs.FileName;

                            byte[] data = new byte[0];
                            data = (byte[])dr["Daten"];
                            int n = 0;
                            n = data.Length;

                            // FileMode.Create truncates an existing file, so overwriting never
                            // leaves old trailing bytes.
                            System.IO.FileStream fs = new System.IO.FileStream(f, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                            fs.Write(data, 0, n);
                            fs.Close();
                            GlobalData.frmWait.Hide();
                        }
                    }
                    catch (Exception ex)
                    {
                        GlobalData.frmWait.Hide();
                        MessageBox.Show("Datei kann nicht gespeichert werden.\r\nVerweis ist ungültig.",
                      "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa("Datei kann nicht gespeichert werden. Verweis ist ungültig. " + ex.Message, GarbeRa.GarbeRaLevel.NIEDRIG, ex);
                        if (temDateiName != null)
                            newEx.Data.Add("strTempDateiName", temDateiName);
                        GarbeRa.GarbeRaHandler handler = new GarbeRa.GarbeRaHandler();
                        handler.Handle(newEx);
                    }
                }
            }
        }

        private void tsmineuesDokumenthinzufuegen_Click(object sender, EventArgs e)
        {
            importNewDokument();
        }

        private void importNewDokument()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string file = ofd.FileName;
                // Passes the chosen file path; the edit handler below uses the overload that takes
                // a document ID instead.
                EvriRo.Forms.P_Details.frmDokumentEigenschaften frmDokEig = new EvriRo.Forms.P_Details.frmDokumentEigenschaften(GlobalData.DAL, oPersonal, file);
                frmDokEig.Completed += new EvriRo.Forms.P_Details.frmDokumentEigenschaften.CompletedDelegate(frmDokEig_Completed);
                // Shown modeless, so this method returns at once; the list is refreshed only when
                // the form raises Completed.
                frmDokEig.Show();
            }
        }

        private void tsmibearbeiten_Click(object sender, EventArgs e)
        {
            if (lvDokumente.SelectedItems.Count > 0)
            {
                string id = lvDokumente.SelectedItems[0].Tag.ToString();
                int iId = int.Parse(id);
                EvriRo.Forms.P_Details.frmDokumentEigenschaften frmDokEig = new EvriRo.Forms.P_Details.frmDokumentEigenschaften(GlobalData.DAL, oPersonal, iId);
                frmDokEig.Completed += new EvriRo.Forms.P_Details.frmDokumentEigenschaften.CompletedDelegate(frmDokEig_Completed);
                frmDokEig.Show();
            }
        }

        /// <summary>
        /// Shared callback for both the add and the edit form: reloads the list, then tells the
        /// host that the count may have changed.
        /// </summary>
        void frmDokEig_Completed(object sender, EventArgs e)
        {
            fillListView();
            if (DokumentAnzahlChanged != null)
                DokumentAnzahlChanged(this, new EventArgs());
        }

        private void tsmiloeschen_Click(object sender, EventArgs e)
        {
            if (lvDokumente.SelectedItems.Count > 0)
            {
                string id = lvDokumente.SelectedItems[0].Tag.ToString();
                int iId = int.Parse(id);

                // Deletion needs an explicit Yes; any other answer leaves the document and the
                // list untouched.
                DialogResult test = MessageBox.Show("Das Dokument wirklich entfernen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (test == DialogResult.Yes)
                {
                    // Passes the record ID and the current user ID along with the document ID; the
                    // list is reloaded afterwards, not edited in place.
                    GlobalData.personalDB.DeletePersonalDokument(iId, oPersonal.ID, GlobalData.CurrentUserID);
                    fillListView();
                    if (DokumentAnzahlChanged != null)
                        DokumentAnzahlChanged(this, new EventArgs());
                }
            }
        }

        private void InventarDokumente_Load(object sender, EventArgs e)
        {
            // Matches the Details view set by the constructor and bindData, so the small images
            // are in use from the first paint.
            lvDokumente.LargeImageList = imglstSmall;
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            // Raised with EventArgs.Empty only when a handler is attached.
            if (PersonalDetailsClosed != null)
                this.PersonalDetailsClosed(this, EventArgs.Empty);
        }
    }
}
