/*
 * Shows a modal dialog for one course document, either to register a new file or to edit an
 * existing one. The constructor chosen decides the mode: iDateiID stays 0 for a new file and holds
 * the file's ID when editing. Both constructors bind the document-type list first, and the edit
 * constructor then preselects values from the stored record. butSpeichern_Click either inserts the
 * file, as a stored copy or as a reference depending on the radio button, or writes back only the
 * fields that changed. After a successful save it sets DialogResult to OK, raises Completed and
 * closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenraVo.DAL;
using ZenraVo.ICO;
using RalnoNix.BLL.Zugriff;

namespace RalnoNix.Forms
{
    /// <summary>
    /// Eigenschaften eines Lehrgangs-Dokuments: Dokumentenart, Beschreibung und beim neuen Dokument
    /// die Speicherart (in der Datenbank oder als Verweis). Completed meldet das gespeicherte Dokument
    /// an LehrgangDokumente, das daraufhin die Listen neu lädt.
    /// </summary>
    public class DokumentEigenschaften : Form
    {
        /// <summary>
        /// Raised only after a successful save, before Close, so subscribers run while the dialog
        /// still exists; cancelling never raises it.
        /// </summary>
        public event CompletedDelegate Completed;
        public delegate void CompletedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Kept as object so the value read from the data row, which may be DBNull, is passed on
        /// unchanged to the insert and update calls.
        /// </summary>
        private object _LehrgangID = null;
        private object _LehrgangTypID = null;
        private string strDateiName = "";
        /// <summary>
        /// 0 selects the insert path in butSpeichern_Click; any other value is the ID of the file
        /// being edited.
        /// </summary>
        private int iDateiID = 0;
        /// <summary>
        /// Holds the values loaded in edit mode so that saving can detect changes; both stay "" for
        /// a new document.
        /// </summary>
        private string strBeschreibung = "";
        private string strDokumentenartID = "";

        private ComboBox cbDokumentenart;
        private TextBox txtBeschreibung;
        private RadioButton rbDatenbank;
        private RadioButton rbDateisystem;
        private Label lblDokumentenart;
        private Label lblBeschreibung;
        private Label lblSpeichern;
        private Button butSpeichern;
        private Button butAbbrechen;

        /// <summary>
        /// Neues Dokument: die Datei strDateiName wird dem Lehrgang LehrgangID (und seinem
        /// Lehrgangstyp LehrgangTypID) zugeordnet.
        /// </summary>
        public DokumentEigenschaften(object LehrgangID, object LehrgangTypID, string strDateiName)
        {
            InitializeComponent();
            this._LehrgangID = LehrgangID;
            this._LehrgangTypID = LehrgangTypID;
            this.strDateiName = strDateiName;
            loadDokumentenarten();
        }

        /// <summary>
        /// Vorhandenes Dokument iDateiID: Beschreibung und Dokumentenart bearbeiten.
        /// </summary>
        public DokumentEigenschaften(int iDateiID)
        {
            InitializeComponent();
            this.iDateiID = iDateiID;
            loadDokumentenarten();

            // If no row is found, the fields keep their defaults and the radio buttons are still
            // disabled below.
            DataTable dt = clsLehrgangsDokumente.getLehrgangDokumentInfo(iDateiID);
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                this.strBeschreibung = row["Beschreibung"].ToString();
                this.strDokumentenartID = row["DokumentenartID"].ToString();
                this._LehrgangID = row["LehrgangID"];
                this._LehrgangTypID = row["LehrgangTypID"];
                this.txtBeschreibung.Text = this.strBeschreibung;
                // Works only because loadDokumentenarten has already bound the list; an ID that is
                // not among the course document types leaves the combo box without a selection.
                this.cbDokumentenart.SelectedValue = row["DokumentenartID"];
            }

            // Die Speicherart steht nach dem Import fest.
            this.rbDatenbank.Enabled = false;
            this.rbDateisystem.Enabled = false;
        }

        /// <summary>
        /// Binds every document type flagged for courses; ID is the value that butSpeichern_Click
        /// converts to int.
        /// </summary>
        private void loadDokumentenarten()
        {
            // Nur Dokumentenarten für Lehrgänge.
            DataTable dt = Global.DAL.getDataTable("SELECT ID, Dokumentenart FROM TBL_DOKUMENTE_ARTEN WHERE Lehrgangart = 1", new DataAccessParameterCollection());
            this.cbDokumentenart.DataSource = dt;
            this.cbDokumentenart.DisplayMember = "Dokumentenart";
            this.cbDokumentenart.ValueMember = "ID";
        }

        private void butSpeichern_Click(object sender, EventArgs e)
        {
            // Null when the list is empty or nothing is selected, which would otherwise make the
            // conversion below throw.
            if (cbDokumentenart.SelectedValue == null)
            {
                MessageBox.Show("Keine Dokumentenart ausgewählt.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int iDokumentenartID = Convert.ToInt32(cbDokumentenart.SelectedValue.ToString());

            // New document: the file is read from strDateiName and given a thumbnail of size 300.
            if (iDateiID == 0)
            {
                FileInfo oFileInfo = new FileInfo(strDateiName);
                Bitmap bmpThumb = new clsHuDGraphic().getFileThumbnailByFileName(strDateiName, 300);
                bool bOk;
                // "Verweis auf die Datei" stores a reference through the _Ref call; otherwise the
                // default database import is used. Both receive the same arguments, including the
                // file name and full path.
                if (rbDateisystem.Checked)
                {
                    bOk = clsLehrgangsDokumente.insertLehrgangDokument_Ref(_LehrgangID, _LehrgangTypID, txtBeschreibung.Text, iDokumentenartID, oFileInfo.Name, oFileInfo.FullName, bmpThumb, Global.BenutzerID);
                }
                else
                {
                    bOk = clsLehrgangsDokumente.insertLehrgangDokument(_LehrgangID, _LehrgangTypID, txtBeschreibung.Text, iDokumentenartID, oFileInfo.Name, oFileInfo.FullName, bmpThumb, Global.BenutzerID);
                }
                // On failure the dialog stays open and Completed is not raised, so the user can
                // retry or cancel.
                if (!bOk)
                {
                    MessageBox.Show("Das Dokument konnte nicht gespeichert werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // Nur geänderte Werte zurückschreiben.
                if (!strBeschreibung.Equals(txtBeschreibung.Text))
                {
                    clsLehrgangsDokumente.updateDokumentenBeschreibung(iDateiID, txtBeschreibung.Text);
                }
                // Compares the loaded ID text with the new value as text; for example, a loaded
                // "3" with 5 selected gives "5", so the type is updated, while selecting 3 again
                // writes nothing.
                if (!strDokumentenartID.Equals(iDokumentenartID.ToString()))
                {
                    clsLehrgangsDokumente.updateDokumentenart(iDateiID, iDokumentenartID, _LehrgangID, _LehrgangTypID);
                }
            }

            // Sets the result that the caller's ShowDialog returns before notifying subscribers
            // and closing.
            this.DialogResult = DialogResult.OK;
            if (Completed != null) Completed(this, new EventArgs());
            this.Close();
        }

        /// <summary>
        /// Closes without saving and without raising Completed.
        /// </summary>
        private void butAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the fixed-size dialog; rbDatenbank starts checked, so a new file is imported into
        /// the database unless the reference option is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDokumentenart = new Label();
            this.cbDokumentenart = new ComboBox();
            this.lblBeschreibung = new Label();
            this.txtBeschreibung = new TextBox();
            this.lblSpeichern = new Label();
            this.rbDatenbank = new RadioButton();
            this.rbDateisystem = new RadioButton();
            this.butSpeichern = new Button();
            this.butAbbrechen = new Button();
            this.SuspendLayout();
            this.lblDokumentenart.AutoSize = true;
            this.lblDokumentenart.Location = new Point(12, 15);
            this.lblDokumentenart.Text = "Dokumentenart:";
            this.cbDokumentenart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDokumentenart.Location = new Point(110, 12);
            this.cbDokumentenart.Name = "cbDokumentenart";
            this.cbDokumentenart.Size = new Size(210, 21);
            this.lblBeschreibung.AutoSize = true;
            this.lblBeschreibung.Location = new Point(12, 42);
            this.lblBeschreibung.Text = "Beschreibung:";
            this.txtBeschreibung.Location = new Point(110, 39);
            this.txtBeschreibung.Multiline = true;
            this.txtBeschreibung.Name = "txtBeschreibung";
            this.txtBeschreibung.Size = new Size(210, 60);
            this.lblSpeichern.AutoSize = true;
            this.lblSpeichern.Location = new Point(12, 110);
            this.lblSpeichern.Text = "Speichern als:";
            this.rbDatenbank.AutoSize = true;
            this.rbDatenbank.Checked = true;
            this.rbDatenbank.Location = new Point(110, 108);
            this.rbDatenbank.Name = "rbDatenbank";
            this.rbDatenbank.Text = "Datenbankimport";
            this.rbDateisystem.AutoSize = true;
            this.rbDateisystem.Location = new Point(110, 131);
            this.rbDateisystem.Name = "rbDateisystem";
            this.rbDateisystem.Text = "Verweis auf die Datei";
            this.butSpeichern.Location = new Point(12, 165);
            this.butSpeichern.Name = "butSpeichern";
            this.butSpeichern.Size = new Size(75, 23);
            this.butSpeichern.Text = "Speichern";
            this.butSpeichern.Click += new EventHandler(this.butSpeichern_Click);
            this.butAbbrechen.Location = new Point(245, 165);
            this.butAbbrechen.Name = "butAbbrechen";
            this.butAbbrechen.Size = new Size(75, 23);
            this.butAbbrechen.Text = "Abbrechen";
            this.butAbbrechen.Click += new EventHandler(this.butAbbrechen_Click);
            this.ClientSize = new Size(334, 200);
            this.Controls.AddRange(new Control[] { this.lblDokumentenart, this.cbDokumentenart, this.lblBeschreibung, this.txtBeschreibung, this.lblSpeichern, this.rbDatenbank, this.rbDateisystem, this.butSpeichern, this.butAbbrechen });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DokumentEigenschaften";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Eigenschaften";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
