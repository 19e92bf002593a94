/*
 * Dialog for the properties of a document attached to an inventory item: its document type,
 * description, an optional product-group link with an inheritance flag, and the storage mode (in
 * the database or as a file-system reference). The first constructor is add mode, taking a file
 * path and leaving iDateiID at 0. The second is edit mode, loading the stored row for iDateiID and
 * locking the link and storage controls. On save, add mode packs the values into
 * DokumentEigenschaften and inserts them on a BackgroundWorker while the form is hidden; edit mode
 * writes only changed fields directly. Both paths set DialogResult OK, raise Completed and close
 * the form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing;
using System.ComponentModel;

using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.ICO;
using ZenraVo.CTR.Sprache;

using ZenraVo.Database;

namespace ZenraVo.CTR
{
    public partial class frmDokumentEigenschaften : System.Windows.Forms.Form
    {
        /// <summary>
        /// Product groups handed to the tree in fillWarengruppen; also used to look up the display
        /// text when the link box is ticked.
        /// </summary>
        private ZenraVo.BLL.WarengruppeDictionary Warengruppen;
        /// <summary>
        /// Set only by the edit constructor: true when the loaded document belongs to the product
        /// group rather than the inventory item, which decides the update methods called on save.
        /// </summary>
        private Boolean warengruppenzuordnung;
        /// <summary>
        /// Inheritance flag as loaded in edit mode; saving compares the checkbox against it so the
        /// update runs only on a change.
        /// </summary>
        private Boolean warengruppenvererbung;

        private Benutzer currentUser;
        private frmWait frmWait;
        private Rights UserRights;
        private DB DB = null;

        /// <summary>
        /// Path of the file to import; stays empty in edit mode, so the length check in
        /// checkOnCorrect passes there.
        /// </summary>
        private string strDateiName = "";
        private Inventar oInventar = null;
        /// <summary>
        /// Zero means add mode, a positive value is the stored document being edited;
        /// butSpeichern_Click branches on this.
        /// </summary>
        private int iDateiID = 0;

        /// <summary>
        /// Description and type ID as loaded in edit mode, kept as the baseline for change
        /// detection on save.
        /// </summary>
        private string strBeschreibung= "";
        private string strDokumentenartID= "";

        /// <summary>
        /// Raised after a successful save or import, just before the form closes.
        /// </summary>
        public event CompletedDelegate Completed;
        public delegate void CompletedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Add-mode constructor: all controls stay editable except the document type, which depends
        /// on the user right below.
        /// </summary>
        public frmDokumentEigenschaften(DB pDB, Inventar oInventar, WarengruppeDictionary pWarengruppen, string strDateiName, Rights pUserRights, Benutzer pCurrentUser)
        {
            DataAccessParameterCollection paraColl = new DataAccessParameterCollection();

            InitializeComponent();
            this.Icon = Global.AppIcon;
            this.UserRights = pUserRights;

            this.Warengruppen = pWarengruppen;
            // The document type is only changeable for users holding the "open" function right on
            // "WarengruppenDokumente".
            this.cbDokumentenart.Enabled = this.UserRights.hasObjectRight("Function", "open", "WarengruppenDokumente");
            this.currentUser = pCurrentUser;
            this.UserRights = pUserRights;

            this.frmWait = new frmWait();

            this.DB = pDB;

            this.strDateiName = strDateiName;

            this.oInventar = oInventar;

            // The tree must be installed before anything selects a node in it.
            this.fillWarengruppen();

            // Only document types with Inventarart 1 are offered; the ID column becomes the
            // selected value that is later converted to int.
            string strSQL = "SELECT * FROM TBL_DOKUMENTE_ARTEN WHERE Inventarart = 1";
            
            DataTable pDataTable = DB.DAL.getDataTable(strSQL, paraColl);

            this.cbDokumentenart.DataSource = pDataTable;
            this.cbDokumentenart.DisplayMember = "Dokumentenart";
            this.cbDokumentenart.ValueMember = "ID";

            // The link box starts unchecked here, so the inheritance option starts disabled.
            cbWarengruppenVererbung.Enabled = cbWarengruppenBezug.Checked;
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Edit-mode constructor: loads document iDateiID from the product-group or the inventory
        /// document table, chosen by pWarengruppenzuordnung.
        /// </summary>
        public frmDokumentEigenschaften(DB pDB, Inventar oInventar, WarengruppeDictionary pWarengruppen, bool pWarengruppenzuordnung, bool pWarengruppenVererbung, int iDateiID, Rights pUserRights, Benutzer pCurrentUser)
        {
            DataAccessParameterCollection paraColl = new DataAccessParameterCollection();
       
            this.frmWait = new frmWait();

            InitializeComponent();
            this.Icon = Global.AppIcon;
            this.UserRights = pUserRights;

            this.Warengruppen = pWarengruppen;
            this.warengruppenvererbung = pWarengruppenVererbung;
            // Field and checkbox get the same loaded flag, so the compare on save sees only user
            // changes.
            this.cbWarengruppenVererbung.Checked = pWarengruppenVererbung;
            this.warengruppenzuordnung = pWarengruppenzuordnung;
            this.cbDokumentenart.Enabled = this.UserRights.hasObjectRight("Function", "open", "WarengruppenDokumente");

            this.currentUser = pCurrentUser;

            this.DB = pDB;

            this.oInventar = oInventar;
            this.iDateiID = iDateiID;

            fillWarengruppen();

            // Ticking the box runs cbWarengruppenBezug_CheckedChanged; then the item's own group
            // node is found by its ID as node name anywhere in the tree and selected.
            if (pWarengruppenzuordnung)
            {
                this.cbWarengruppenBezug.Checked = true;

                TreeNode[] pNode = this.dropDownTreeView1.TreeView.Nodes.Find(oInventar.Warengruppe.ID.ToString(), true);

                if (pNode != null)
                {
                    if (pNode.Length > 0)
                    {
                        this.dropDownTreeView1.TreeView.SelectedNode = pNode[0];
                    }
                }
                this.dropDownTreeView1.SelectedValue = this.dropDownTreeView1.TreeView;
            }

            string strSQL = "SELECT * FROM TBL_DOKUMENTE_ARTEN WHERE Inventarart = 1";
            DataTable pDataTable = DB.DAL.getDataTable(strSQL, paraColl);

            this.cbDokumentenart.DataSource = pDataTable;
            this.cbDokumentenart.DisplayMember = "Dokumentenart";
            this.cbDokumentenart.ValueMember = "ID";

            // The combo is bound first so the loaded DokumentenartID can select an entry below.
            if (pWarengruppenzuordnung)
            {
                pDataTable = DB.getWarengruppenDokument(iDateiID);
            }
            else
            {
                pDataTable = DB.getInventarDokument(iDateiID);
            }

            // With no row, the baselines and controls keep their initial values.
            if (pDataTable.Rows.Count > 0)
            {
                DataRow pDataRow = pDataTable.Rows[0];

                this.strBeschreibung = pDataRow["Beschreibung"].ToString();
                this.strDokumentenartID = pDataRow["DokumentenartID"].ToString();

                this.cbDokumentenart.SelectedValue = pDataRow["DokumentenartID"];
                this.txtBeschreibung.Text = this.strBeschreibung;

                // A Groesse of "REF" in any case marks a file-system reference; any other value
                // means the content is stored in the database.
                string tmpSpeichermodus = pDataRow["Groesse"].ToString();
                if (tmpSpeichermodus.ToUpper().Equals("REF"))
                {
                    rbDateisystem.Checked = true;
                }
                else
                {
                    rbDatenbank.Checked = true;
                }
            }

            // In edit mode link, group and storage mode are fixed; only description, type and
            // inheritance remain changeable.
            this.cbWarengruppenBezug.Enabled = false;
            this.dropDownTreeView1.Enabled = false;
            btnclearWGSelection.Enabled = false;

            rbDateisystem.Enabled = false;
            rbDatenbank.Enabled = false;

            cbWarengruppenVererbung.Enabled = cbWarengruppenBezug.Checked;
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Builds a new WGTree from UserRights and Warengruppen and installs it as the drop-down's
        /// tree, so both fields must be set before the call.
        /// </summary>
        private void fillWarengruppen()
        {
            ZenraVo.CTR.WGTree wgTree = new WGTree();
            wgTree.UserRights = UserRights;
            wgTree.Warengruppen = Warengruppen;
            wgTree.Size = new System.Drawing.Size(300, 200);

            dropDownTreeView1.TreeView = wgTree;
        }

        private void butAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Collects the entered values for a new document and starts the background import; the
        /// parent ID is the selected group when the link is ticked, otherwise the inventory item.
        /// </summary>
        private void NeuZuordnungDokument()
        {
            DokumentEigenschaften DocProp;
            DocProp = new DokumentEigenschaften();
            DocProp.strBeschreibung = txtBeschreibung.Text;
            DocProp.strDateiName = strDateiName;
            // SelectedValue comes from the ID column of the bound table.
            DocProp.iDokumentenArtID = Convert.ToInt32(cbDokumentenart.SelectedValue.ToString());

            if (cbWarengruppenBezug.Checked)
            {
                Warengruppe oWarengruppe;

                // checkOnCorrect has ensured a selected node when the link is ticked; its Tag is
                // cast to Warengruppe.
                oWarengruppe = (Warengruppe)dropDownTreeView1.TreeView.SelectedNode.Tag;

                DocProp.iParentID = oWarengruppe.ID;
            }
            else
            {
                DocProp.iParentID = oInventar.ID;
            }

            DocProp.frmImportForm = this;
            doInventarImport(DocProp);
        }

        /// <summary>
        /// Validates first; on failure the form stays open with an error message. In add mode the
        /// form is closed later by the worker's completion handler, so this path returns early.
        /// </summary>
        private void butSpeichern_Click(object sender, EventArgs e)
        {
            int CheckStatus = checkOnCorrect();

            if (CheckStatus == 0)
            {
                frmWait.Show();

                // The import runs asynchronously, so the wait form is hidden right after it
                // starts, not after it finishes.
                if (oInventar != null && iDateiID == 0)
                {
                    NeuZuordnungDokument();
                    frmWait.Hide();
                    return;
                }

                if (oInventar != null && iDateiID > 0)
                {
                    // Edit mode: each field is written only when it differs from the value loaded
                    // in the constructor.
                    if (!strBeschreibung.Equals(txtBeschreibung.Text))
                    {
                        DB.updateDokumentenBeschreibung(iDateiID, txtBeschreibung.Text);
                    }

                    if (warengruppenzuordnung)
                    {
                        if (warengruppenvererbung != cbWarengruppenVererbung.Checked)
                        {
                            DB.updateWarengruppendokumenteVererbung(oInventar.Warengruppe.ID, iDateiID, cbWarengruppenVererbung.Checked);
                        }
                    }

                    // Example: loaded type "3", user picks 5; "3" differs from "5", so the type
                    // update runs against the table matching the loaded document.
                    if (!strDokumentenartID.Equals(cbDokumentenart.SelectedValue.ToString()))
                    {
                        if (warengruppenzuordnung)
                        {
                            DB.updateWarengruppenDokumentenart(oInventar.Warengruppe.ID, iDateiID, Int32.Parse(cbDokumentenart.SelectedValue.ToString()));
                        }
                        else
                        {
                            DB.updateInventarDokumentenart(oInventar.ID, iDateiID, Int32.Parse(cbDokumentenart.SelectedValue.ToString()));
                        }
                    }
                }

                frmWait.Hide();

                DialogResult = DialogResult.OK;

                if (Completed != null) Completed(this, new EventArgs());
                this.Close();
            }
            else
            {
                // Codes come from checkOnCorrect: 1 for a missing product group, 2 for a too-long
                // file name.
                switch (CheckStatus)
                {
                    case 1:
                        MessageBox.Show("Sie haben einen Warengruppenbezug festgelegt. Bitte wählen Sie eine Warengruppe aus.", "Fehlende Warengruppe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show("Der Name der Datei ist zu lang. Er darf inklusive Suffix nicht länger als 150 Zeichen sein.", "Fehler beim Dateinamen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        break;
                };
            }
        }

        /// <summary>
        /// Returns 0 for valid input, 1 when the link is ticked without a selected node, 2 when the
        /// file name has 140 or more characters, e.g. 145 gives 2. The group check runs first, so
        /// only one code comes back.
        /// </summary>
        private int checkOnCorrect()
        {
            int iFehler = 0;

            if (cbWarengruppenBezug.Checked)
            {
                if (dropDownTreeView1.TreeView.SelectedNode == null)
                {
                    iFehler = 1;
                }
            }

            if (iFehler == 0)
            {
                if (strDateiName.Length >= 140)
                {
                    iFehler = 2;
                }
            }

            return iFehler;
        }

        /// <summary>
        /// Snapshot of the entered values passed as the worker argument and read back from
        /// e.Argument.
        /// </summary>
        struct DokumentEigenschaften
        {
            public string strDateiName;
            public int iParentID;
            public int iDokumentenArtID;
            public string strBeschreibung;
            public Form frmImportForm;

        }

        #region Import

        /// <summary>
        /// A call while an import is running does nothing. The form is hidden, not closed, because
        /// the completion handler still uses it.
        /// </summary>
        private void doInventarImport(DokumentEigenschaften DocProp)
        {
            if (!backgroundWorkerImportInventar.IsBusy)
            {
                this.Hide();

                backgroundWorkerImportInventar.RunWorkerAsync(DocProp);
            }
        }

        /// <summary>
        /// Runs on the worker thread: shows a tray icon during the import, builds a thumbnail
        /// (passing 300) and inserts the document. Exceptions here reach RunWorkerCompleted through
        /// e.Error.
        /// </summary>
        private void backgroundWorkerImportInventar_DoWork(object sender, DoWorkEventArgs e)
        {
            object parameter = e.Argument;
            if (parameter != null)
            {
                IntPtr Hicon = global::ZenraVo.CTR.Properties.Resources.Upload.GetHicon();
                
                System.Drawing.Icon appIcon2 = System.Drawing.Icon.FromHandle(Hicon);

                DokumentEigenschaften DocProp = (DokumentEigenschaften)parameter;

                // Replaces the designer's tray icon; the completion handler hides whichever one
                // the field holds.
                notifyIcon = new NotifyIcon();
                notifyIcon.Icon = appIcon2;
                notifyIcon.Text = "Datei wird importiert";

                notifyIcon.Visible = true;

                // Supplies both the bare file name and the full path stored with the document.
                System.IO.FileInfo oFileInfo = new System.IO.FileInfo(DocProp.strDateiName);
                
                ICO.clsHuDGraphic oGraphic = new ICO.clsHuDGraphic();

                Bitmap bmpDatei = oGraphic.getFileThumbnailByFileName(strDateiName, 300);

                // Four insert variants: product group or inventory item, each either with content
                // in the database or as a reference (_Ref). With neither radio button checked
                // nothing is inserted.
                if (this.cbWarengruppenBezug.Checked)
                {
                    if (rbDatenbank.Checked)
                    {
                        DB.insertWarengruppeDokument(DocProp.iParentID, DocProp.strBeschreibung, DocProp.iDokumentenArtID, cbWarengruppenVererbung.Checked, oFileInfo.Name, oFileInfo.FullName, bmpDatei, currentUser.ID);
                    }
                    else if (rbDateisystem.Checked)
                    {
                        DB.insertWarengruppeDokument_Ref(DocProp.iParentID, DocProp.strBeschreibung, DocProp.iDokumentenArtID, cbWarengruppenVererbung.Checked, oFileInfo.Name, oFileInfo.FullName, bmpDatei, currentUser.ID);
                    }
                }
                else
                {
                    if (rbDatenbank.Checked)
                    {
                        DB.insertInventarDokument(DocProp.iParentID, DocProp.strBeschreibung, DocProp.iDokumentenArtID, oFileInfo.Name, oFileInfo.FullName, bmpDatei, currentUser.ID);
                    }
                    else if (rbDateisystem.Checked)
                    {
                        DB.insertInventarDokument_Ref(DocProp.iParentID, DocProp.strBeschreibung, DocProp.iDokumentenArtID, oFileInfo.Name, oFileInfo.FullName, bmpDatei, currentUser.ID);
                    }
                }
               
                e.Result = DocProp.frmImportForm;
            }
        }

        /// <summary>
        /// Runs after DoWork: on error it shows the message and closes without raising Completed;
        /// otherwise it sets OK and raises Completed before closing.
        /// </summary>
        private void backgroundWorkerImportInventar_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (notifyIcon != null) notifyIcon.Visible = false;

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Fehler beim Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                DialogResult = DialogResult.OK;
                if (Completed != null) Completed(this, new EventArgs());
            }
            this.Close();
        }
        #endregion

        /// <summary>
        /// Enables tree and inheritance box only while the link is ticked. Unticking clears the
        /// selection; ticking preselects a group and selects the first drop-down item.
        /// </summary>
        private void cbWarengruppenBezug_CheckedChanged(object sender, EventArgs e)
        {
            this.dropDownTreeView1.Enabled = cbWarengruppenBezug.Checked;
            this.cbWarengruppenVererbung.Enabled = cbWarengruppenBezug.Checked;

            if (!cbWarengruppenBezug.Checked)
            {
                this.dropDownTreeView1.TreeView.SelectedNode = null;
                this.dropDownTreeView1.SelectedIndex = -1;
                this.dropDownTreeView1.SelectedItem = null;
                dropDownTreeView1_OnSelektionChanged(null, null);
            }
            else
            {
                TreeNode tnWGNode = null;

                // First tick: the item's group node is looked up by name among top-level nodes,
                // then recursively, and the group's complete designation is added as the display
                // item.
                if (dropDownTreeView1.Items.Count == 0)
                {
                    tnWGNode = dropDownTreeView1.TreeView.Nodes[oInventar.Warengruppe.ID.ToString()];
                    if (tnWGNode == null) tnWGNode = SucheKnoten(tnWGNode, dropDownTreeView1.TreeView.Nodes, oInventar.Warengruppe.ID);
                    dropDownTreeView1.TreeView.SelectedNode = tnWGNode;

                    string boo = Warengruppen[oInventar.Warengruppe.ID].BezeichnungKomplett;
                    dropDownTreeView1.Items.Add(boo);
                }
                else
                {
                    // When the first item is not a Warengruppe, the search falls back to the
                    // inventory item's group.
                    Warengruppe tmpWarengruppe = dropDownTreeView1.Items[0] as Warengruppe;

                    if (tmpWarengruppe == null) tnWGNode = SucheKnoten(tnWGNode, dropDownTreeView1.TreeView.Nodes, oInventar.Warengruppe.ID);
                    else tnWGNode = SucheKnoten(tnWGNode, dropDownTreeView1.TreeView.Nodes, tmpWarengruppe.ID);

                    dropDownTreeView1.TreeView.SelectedNode = tnWGNode;
                }

                this.dropDownTreeView1.SelectedItem = this.dropDownTreeView1.Items[0];
            }
        }

        /// <summary>
        /// Searches like the overload below, but matches on node Text instead of Name.
        /// </summary>
        private TreeNode SucheKnoten(TreeNode gesuchterKnoten, TreeNodeCollection nodes, string knotenName)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text == knotenName)
                {
                    gesuchterKnoten = node;
                    break;
                }
                foreach (TreeNode node1 in node.Nodes)
                {
                    if (node1.Text == knotenName)
                    {
                        gesuchterKnoten = node1;
                        break;
                    }
                    if (node1.FirstNode != null) gesuchterKnoten = SucheKnoten(gesuchterKnoten, node1.Nodes, knotenName);
                }
                if (gesuchterKnoten != null)
                {
                    break;
                }
            }

            return gesuchterKnoten;
        }

        /// <summary>
        /// Depth-first search for a node whose Name equals the ID as a string: each top-level node,
        /// then its children, recursing into deeper levels. Returns null when called with null and
        /// nothing matches.
        /// </summary>
        private TreeNode SucheKnoten(TreeNode gesuchterKnoten, TreeNodeCollection nodes, int knotenid)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Name == knotenid.ToString())
                {
                    gesuchterKnoten = node;
                    break;
                }
                foreach (TreeNode node1 in node.Nodes)
                {
                    if (node1.Name == knotenid.ToString())
                    {
                        gesuchterKnoten = node1;
                        break;
                    }
                    if (node1.FirstNode != null) gesuchterKnoten = SucheKnoten(gesuchterKnoten, node1.Nodes, knotenid);
                }
                if (gesuchterKnoten != null)
                {
                    break;
                }
            }

            return gesuchterKnoten;
        }

        /// <summary>
        /// The clear button is enabled only while the drop-down reports a selected value.
        /// </summary>
        private void dropDownTreeView1_OnSelektionChanged(TreeNode SelectedNode, object SelectedValue)
        {
            btnclearWGSelection.Enabled = SelectedValue != null;
        }

        /// <summary>
        /// Clears tree and drop-down selection and disables the clear button via the selection
        /// handler; the link box stays ticked, so saving then fails with code 1.
        /// </summary>
        private void btnclearWGSelection_Click(object sender, EventArgs e)
        {
            this.dropDownTreeView1.TreeView.SelectedNode = null;
            this.dropDownTreeView1.SelectedIndex = -1;
            this.dropDownTreeView1.SelectedItem = null;
            dropDownTreeView1_OnSelektionChanged(null, null);
        }
    }
}
