/*
 * Shows a one-field dialog that either renames the given Personalgruppe or creates a new one. A
 * new group is placed under the given group, or at top level when none is given. The action button
 * is enabled only after a valid edit. Saving writes through PersonalDB, sets OK and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace EvriRo.Verwaltung.Personalgruppen
{
    /// <summary>
    /// Dialog to add or rename a Personalgruppe (PTBL_PERSONALGRUPPEN). Neu: the given group (may be
    /// null) becomes the parent of the new group; Aktualisieren: the given group is renamed.
    /// Missing in the first commit; written like its neighbour Ehrung.
    /// </summary>
    public class PersonalGruppe : Form
    {
        public enum Status { Neu, Aktualisieren };

        private Status myStatus;
        /// <summary>
        /// Parent for Neu and the group to rename for Aktualisieren. It must not be null when
        /// updating, since its Bezeichnung and ID are read.
        /// </summary>
        private Personalgruppe gruppe;
        private PersonalDB personalDB;

        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDynBezeichnung;
        private Panel pnlFooter;
        private Button btnAktion;
        private Button btnAbbrechen;

        public PersonalGruppe(Status pStatus, Personalgruppe pGruppe, ZenraVo.DAL.DataAccessSQLClient Dal)
        {
            InitializeComponent();
            myStatus = pStatus;
            gruppe = pGruppe;
            personalDB = new PersonalDB(Dal);

            // Only Neu changes the button text; the title stays Personalgruppe in both modes.
            if (myStatus.Equals(Status.Neu))
            {
                huDatenfeldDynBezeichnung.bindControl(null);
                btnAktion.Text = "Anlegen";
            }
            else
            {
                huDatenfeldDynBezeichnung.bindControl(gruppe.Bezeichnung);
            }
        }

        private void InitializeComponent()
        {
            huDatenfeldDynBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            huDatenfeldDynBezeichnung.Anzahl_Zeilen = 1;
            huDatenfeldDynBezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            huDatenfeldDynBezeichnung.Berechtigt = true;
            huDatenfeldDynBezeichnung.Bezeichnung = "Bezeichnung";
            huDatenfeldDynBezeichnung.DatenTyp = "VARCHAR";
            huDatenfeldDynBezeichnung.Editierbar = true;
            huDatenfeldDynBezeichnung.Location = new Point(12, 12);
            huDatenfeldDynBezeichnung.MaxLength = 450;
            huDatenfeldDynBezeichnung.Pflichtfeld = true;
            huDatenfeldDynBezeichnung.Sichtbar = true;
            huDatenfeldDynBezeichnung.Size = new Size(360, 24);
            huDatenfeldDynBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(huDatenfeldDyn_HasChanged);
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

            ClientSize = new Size(384, 94);
            Controls.Add(pnlFooter);
            Controls.Add(huDatenfeldDynBezeichnung);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Personalgruppe";
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            // Needs an edit and a valid, required name.
            btnAktion.Enabled = huDatenfeldDynBezeichnung.WurdeGeaendert && huDatenfeldDynBezeichnung.IstKorrekt;
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            if (myStatus == Status.Neu)
                personalDB.addPersonalgruppe(gruppe == null ? (int?)null : gruppe.ID, huDatenfeldDynBezeichnung.Wert.ToString());
            else
                personalDB.updatePersonalgruppe(gruppe.ID, huDatenfeldDynBezeichnung.Wert.ToString());

            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
