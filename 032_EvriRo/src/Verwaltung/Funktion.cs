/*
 * Shows a small fixed dialog that creates or renames a function entry, either as a main entry or
 * as a sub entry under one. The constructor builds the controls first. It then shows and requires
 * the parent field only for sub entries, and binds the name field empty for Neu or with the
 * current name for Aktualisieren. Edits in either field recheck the action button. Saving writes
 * through PersonalDB, sets DialogResult to OK and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvriRo.Verwaltung
{
    /// <summary>
    /// Dialog to add or rename a Funktion (pTBL_Funktion). A main entry (isChild false) has no parent;
    /// a sub entry is placed under the main entry chosen in the parent field, preset by vFunktionen.
    /// Missing in the first commit; written like its neighbour Lehrgang.
    /// </summary>
    public class Funktion : Form
    {
        public enum Status { Neu, Aktualisieren };

        private Status myStatus;
        private bool isChild;
        private int myID;

        private ZenraVo.BLL.PersonalDB PersonalDB;
        private ZenraVo.DAL.DataAccessSQLClient Dal;

        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDynBezeichnung;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDynParent;
        private Panel pnlFooter;
        private Button btnAktion;
        private Button btnAbbrechen;

        /// <summary>
        /// pID matters only for Aktualisieren, and the parent arguments only when pIsChild is true.
        /// A pParentID of 0 or less binds an empty parent field, so the user must pick one before
        /// saving.
        /// </summary>
        public Funktion(bool pIsChild, Status pStatus, int pID, string pBezeichnung, int pParentID, string pParentBezeichnung, ZenraVo.DAL.DataAccessSQLClient Dal)
        {
            InitializeComponent();

            myStatus = pStatus;
            isChild = pIsChild;
            myID = pID;
            this.Dal = Dal;

            PersonalDB = new ZenraVo.BLL.PersonalDB(this.Dal);

            // The parent choices come from pTBL_Funktion rows with ParentID null and Aktiv 1, so
            // any chosen parent is itself a main function.
            huDatenfeldDynParent.DAL = this.Dal;
            huDatenfeldDynParent.Visible = isChild;
            huDatenfeldDynParent.Pflichtfeld = isChild;
            // bindControl gets the shown name, and WertID then gets the key, so the preset parent
            // carries both text and ID.
            if (isChild && pParentID > 0)
            {
                huDatenfeldDynParent.bindControl(pParentBezeichnung);
                huDatenfeldDynParent.WertID = pParentID;
            }
            else
            {
                huDatenfeldDynParent.bindControl(null);
            }

            if (myStatus.Equals(Status.Neu))
            {
                this.Text = "Funktion anlegen";
                huDatenfeldDynBezeichnung.bindControl(null);
                btnAktion.Text = "Anlegen";
            }
            else if (myStatus.Equals(Status.Aktualisieren))
            {
                this.Text = "Funktion bearbeiten";
                huDatenfeldDynBezeichnung.bindControl(pBezeichnung);
                btnAktion.Text = "Speichern";
            }
        }

        /// <summary>
        /// Builds the form in code rather than with the designer: the parent field at y 12, the
        /// name at y 42, and the footer docked at the bottom of a 124-pixel client area.
        /// </summary>
        private void InitializeComponent()
        {
            huDatenfeldDynParent = newFeld("Übergeordnete Funktion", "VARCHAR", false, 12);
            huDatenfeldDynParent.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            huDatenfeldDynParent.AuswahlBoxSQL = "SELECT ID, Funktion FROM pTBL_Funktion WHERE ParentID IS NULL AND Aktiv = 1";
            huDatenfeldDynParent.AuswahlBoxSQLSpalteID = "ID";
            huDatenfeldDynParent.AuswahlBoxSQLSpalteVALUE = "Funktion";
            huDatenfeldDynParent.AuswahlBoxSQLSpaltenVisible = new string[] { "Funktion" };
            huDatenfeldDynBezeichnung = newFeld("Bezeichnung", "VARCHAR", true, 42);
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
            Controls.Add(huDatenfeldDynBezeichnung);
            Controls.Add(huDatenfeldDynParent);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Funktion";
        }

        /// <summary>
        /// Shared setup for both fields: one line, editable, at most 450 characters. Every field
        /// reports HasChanged to the same handler.
        /// </summary>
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
            // Needs at least one edited field and a valid name. The parent must also be valid, but
            // only for sub entries; for a main entry the hidden parent is ignored.
            btnAktion.Enabled = (huDatenfeldDynBezeichnung.WurdeGeaendert || huDatenfeldDynParent.WurdeGeaendert)
                && huDatenfeldDynBezeichnung.IstKorrekt && (!isChild || huDatenfeldDynParent.IstKorrekt);
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            // A main function keeps ParentID null.
            object parentID = isChild ? huDatenfeldDynParent.WertID : null;
            // Neu adds an entry; otherwise the entry with myID is updated with the new name and
            // parent.
            if (myStatus == Status.Neu)
                PersonalDB.AddFunktionEintrag(huDatenfeldDynBezeichnung.Wert.ToString(), parentID);
            else
                PersonalDB.UpdateFunktionEintrag(myID, huDatenfeldDynBezeichnung.Wert.ToString(), parentID);

            // DialogResult becomes OK only here, after the write.
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
