/*
 * Shows a dialog that creates a course under a given parent, or renames an existing course and
 * changes its validity. The Bezeichnung is required and the integer Gültigkeit is optional; edits
 * to either rerun the button check. On save, gueltigkeit turns the optional field into a nullable
 * number before PersonalDB is called. The form then closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvriRo.Verwaltung
{
    /// <summary>
    /// Dialog to add a Lehrgang under a parent or to rename one and change its validity
    /// (pTBL_LEHRGAENGE). Missing in the first commit; written like its neighbour Dienstart, with a
    /// second field for the Gueltigkeit the PersonalDB methods take.
    /// </summary>
    public class Lehrgang : Form
    {
        public enum Status { Neu, Aktualisieren };

        private Status myStatus;
        /// <summary>
        /// myParent is read only when creating and myLehrgang only when updating. When updating,
        /// myLehrgang's ID and Bezeichnung are needed, so it must not be null then.
        /// </summary>
        private ZenraVo.BLL.Lehrgang myParent = null;
        private ZenraVo.BLL.Lehrgang myLehrgang = null;

        private ZenraVo.BLL.PersonalDB PersonalDB;
        private ZenraVo.DAL.DataAccessSQLClient Dal;

        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDynBezeichnung;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDynGueltigkeit;
        private Panel pnlFooter;
        private Button btnAktion;
        private Button btnAbbrechen;

        public Lehrgang(Status pStatus, ZenraVo.BLL.Lehrgang pParent, ZenraVo.BLL.Lehrgang pLehrgang, ZenraVo.DAL.DataAccessSQLClient Dal)
        {
            InitializeComponent();

            myStatus = pStatus;
            myParent = pParent;
            myLehrgang = pLehrgang;
            this.Dal = Dal;

            PersonalDB = new ZenraVo.BLL.PersonalDB(this.Dal);

            if (myStatus.Equals(Status.Neu))
            {
                this.Text = "Lehrgang anlegen";
                huDatenfeldDynBezeichnung.bindControl(null);
                huDatenfeldDynGueltigkeit.bindControl(null);
                btnAktion.Text = "Anlegen";
            }
            else if (myStatus.Equals(Status.Aktualisieren))
            {
                this.Text = "Lehrgang bearbeiten";
                huDatenfeldDynBezeichnung.bindControl(myLehrgang.Bezeichnung);
                // The validity is read from the database by ID, not taken from the passed course
                // object.
                huDatenfeldDynGueltigkeit.bindControl(PersonalDB.getLehrgang_Gueltigkeit(myLehrgang.ID));
                btnAktion.Text = "Speichern";
            }
        }

        private void InitializeComponent()
        {
            huDatenfeldDynBezeichnung = newFeld("Bezeichnung", "VARCHAR", true, 12);
            huDatenfeldDynGueltigkeit = newFeld("Gültigkeit", "INTEGER", false, 42);
            pnlFooter = new Panel();
            btnAktion = new Button();
            btnAbbrechen = new Button();

            btnAktion.Enabled = false;
            btnAktion.Location = new Point(12, 14);
            btnAktion.Size = new Size(150, 23);
            btnAktion.Text = "Speichern";
            btnAktion.Click += new EventHandler(btnAktion_Click);
            btnAbbrechen.Location = new Point(222, 14);
            btnAbbrechen.Size = new Size(150, 23);
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.Click += new EventHandler(btnAbbrechen_Click);
            pnlFooter.Controls.Add(btnAktion);
            pnlFooter.Controls.Add(btnAbbrechen);
            pnlFooter.Dock = DockStyle.Bottom;
            pnlFooter.Size = new Size(384, 49);

            ClientSize = new Size(384, 124);
            Controls.Add(pnlFooter);
            Controls.Add(huDatenfeldDynGueltigkeit);
            Controls.Add(huDatenfeldDynBezeichnung);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Lehrgang";
        }

        private ZenraVo.CTR.HuDatenfeldDyn newFeld(string pBezeichnung, string pDatenTyp, bool pPflichtfeld, int pTop)
        {
            ZenraVo.CTR.HuDatenfeldDyn feld = new ZenraVo.CTR.HuDatenfeldDyn();
            feld.Anzahl_Zeilen = 1;
            feld.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            feld.Berechtigt = true;
            feld.Bezeichnung = pBezeichnung;
            feld.DatenTyp = pDatenTyp;
            feld.Editierbar = true;
            feld.Location = new Point(12, pTop);
            feld.MaxLength = 450;
            feld.Pflichtfeld = pPflichtfeld;
            feld.Sichtbar = true;
            feld.Size = new Size(360, 24);
            feld.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(huDatenfeldDyn_HasChanged);
            return feld;
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            // Both fields must report IstKorrekt, the optional validity included, and at least one
            // must have been edited.
            btnAktion.Enabled = (huDatenfeldDynBezeichnung.WurdeGeaendert || huDatenfeldDynGueltigkeit.WurdeGeaendert)
                && huDatenfeldDynBezeichnung.IstKorrekt && huDatenfeldDynGueltigkeit.IstKorrekt;
        }

        /// <summary>
        /// Turns the field into a nullable number: null or empty text gives null, otherwise
        /// Convert.ToInt32, so a Wert of "24" becomes 24.
        /// </summary>
        private int? gueltigkeit()
        {
            if (huDatenfeldDynGueltigkeit.Wert == null || huDatenfeldDynGueltigkeit.Wert.ToString().Length == 0) return null;
            return Convert.ToInt32(huDatenfeldDynGueltigkeit.Wert);
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            // Creating passes the parent object, while updating passes only the course ID and no
            // parent at all.
            if (myStatus == Status.Neu)
                PersonalDB.addLehrgang(huDatenfeldDynBezeichnung.Wert.ToString(), myParent, gueltigkeit());
            else
                PersonalDB.updateLehrgang(myLehrgang.ID, huDatenfeldDynBezeichnung.Wert.ToString(), gueltigkeit());

            // Only a save sets OK; Abbrechen closes without it.
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
