/*
 * Two modal dialogs that ask for the amount to move from a source to a target. EntnahmeMenge gets
 * a known source, target and stock through setControl; the caller then shows it and reads Menge.
 * EntnahmeMengeVon gets an inventory ID and a target. It lists the possible sources from
 * InventarDB and PersonalDB and enables the amount and OK once one row is selected. The selected
 * row's Tag tells the kind of source: a Standort object for locations, a boxed int person ID for
 * persons. Standort, PersonalID and Personal read it out.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraVo.CTR.Entnahme
{
    /// <summary>
    /// Fragt die Menge ab, die von einer bekannten Quelle (Standort oder Person) zum Ziel
    /// umgelagert wird: 1 bis zum Bestand der Quelle, vorbelegt mit dem ganzen Bestand.
    /// </summary>
    public class EntnahmeMenge : Form
    {
        private Label lblText;
        private NumericUpDown numMenge;

        public EntnahmeMenge()
        {
            Text = "Entnahme";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 86);
            lblText = new Label { Location = new Point(6, 6), Size = new Size(288, 30) };
            numMenge = new NumericUpDown { Location = new Point(6, 40), Width = 120, Minimum = 1 };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(134, 56) };
            Button btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(215, 56) };
            Controls.AddRange(new Control[] { lblText, numMenge, btnOK, btnAbbrechen });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
        }

        /// <summary>
        /// The typed overloads limit the source to a location or a person. Both forward to the
        /// object version, which only uses the source's ToString.
        /// </summary>
        public void setControl(Standort pQuelle, Standort pZiel, decimal pBestand) { setControl((object)pQuelle, pZiel, pBestand); }

        public void setControl(Personal pQuelle, Standort pZiel, decimal pBestand) { setControl((object)pQuelle, pZiel, pBestand); }

        private void setControl(object pQuelle, Standort pZiel, decimal pBestand)
        {
            lblText.Text = "Von " + pQuelle + " nach " + pZiel + " (Bestand " + pBestand + ")";
            // Math.Max keeps Maximum at or above the Minimum of 1. With stock 12, the range is
            // 1..12; with stock 0, the range is 1..1 and the dialog still offers 1.
            numMenge.Maximum = Math.Max(1, pBestand);
            // Value is set after Maximum because NumericUpDown rejects a Value outside
            // Minimum..Maximum. Presetting it to the maximum proposes the whole stock.
            numMenge.Value = numMenge.Maximum;
        }

        public decimal Menge { get { return numMenge.Value; } }
    }

    /// <summary>
    /// Für ein Inventar ohne bekannte Quelle: listet die Standorte (nur die in der übergebenen
    /// Standortliste) und Personen, an denen es liegt, mit ihrem Bestand. Der Benutzer wählt die
    /// Quelle und die Menge; MengeGesamt ist der Bestand der gewählten Quelle.
    /// </summary>
    public class EntnahmeMengeVon : Form
    {
        private DataAccessSQLClient dal;
        private Rights rights;
        private StandortDictionary standorte;
        private ListView lvQuellen;
        private NumericUpDown numMenge;
        private Label lblZiel;
        private Button btnOK;

        public EntnahmeMengeVon(DataAccessSQLClient pDAL, Rights pRights, StandortDictionary pStandorte)
        {
            // The data access object and rights are kept for the InventarDB and PersonalDB lookups
            // in setControl and Personal.
            dal = pDAL;
            rights = pRights;
            standorte = pStandorte;
            Text = "Entnahme von";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(340, 240);
            lblZiel = new Label { Location = new Point(6, 6), Size = new Size(328, 18) };
            lvQuellen = new ListView { Location = new Point(6, 26), Size = new Size(328, 150), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            lvQuellen.Columns.Add("Quelle", 240);
            lvQuellen.Columns.Add("Bestand", 80);
            numMenge = new NumericUpDown { Location = new Point(6, 184), Width = 120, Minimum = 1, Enabled = false };
            btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(174, 210), Enabled = false };
            Button btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(255, 210) };
            Controls.AddRange(new Control[] { lblZiel, lvQuellen, numMenge, btnOK, btnAbbrechen });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            // Changing the selection raises this event once with no item selected and again for
            // the new item, so the controls are briefly disabled and then enabled again.
            lvQuellen.SelectedIndexChanged += delegate
            {
                bool gewaehlt = lvQuellen.SelectedItems.Count == 1;
                btnOK.Enabled = numMenge.Enabled = gewaehlt;
                if (gewaehlt)
                {
                    // The amount is reset for each chosen source. For a row showing stock 7, the
                    // range becomes 1..7 and the value 7.
                    numMenge.Maximum = Math.Max(1, MengeGesamt);
                    numMenge.Value = numMenge.Maximum;
                }
            };
        }

        /// <summary>Lädt die Quellen des Inventars; das Ziel (Standort oder Firma) wird nur angezeigt
        /// und, wenn es ein Standort ist, nicht als Quelle angeboten.</summary>
        public void setControl(int pInventarID, object pZiel)
        {
            lblZiel.Text = "Nach: " + pZiel;
            // Clearing first lets setControl be called again without rows piling up.
            lvQuellen.Items.Clear();
            // The cast gives null when the target is not a location; then no location is skipped
            // as a source.
            Standort ziel = pZiel as Standort;
            foreach (InventarStandort ist in new InventarDB(dal, rights).getStandorteByInventar(pInventarID))
            {
                Standort s = standorte[ist.StandortID];
                // Locations missing from the passed dictionary are dropped, and so is the target
                // location itself, so the user cannot move stock onto its own place.
                if (s == null || (ziel != null && s.ID == ziel.ID)) continue;
                // The stock is stored only as text in the second column; MengeGesamt parses it
                // back with the same current culture.
                lvQuellen.Items.Add(new ListViewItem(new string[] { s.ToString(), ist.Menge.ToString() }) { Tag = s });
            }
            PersonalDB personalDB = new PersonalDB(dal);
            foreach (DataRow row in personalDB.getPersonalByInventar(pInventarID).Rows)
            {
                string name = row["Vorname"] + " " + row["Nachname"];
                // A person row carries the bare PersonalID as its Tag, which is what tells it
                // apart from location rows.
                lvQuellen.Items.Add(new ListViewItem(new string[] { name, Convert.ToDecimal(row["Menge"]).ToString() }) { Tag = Convert.ToInt32(row["PersonalID"]) });
            }
        }

        private object Quelle { get { return lvQuellen.SelectedItems.Count == 1 ? lvQuellen.SelectedItems[0].Tag : null; } }

        public decimal MengeEntnahme { get { return numMenge.Value; } }

        /// <summary>
        /// Returns 0 without a selection; otherwise the parsed stock of the selected row.
        /// </summary>
        public decimal MengeGesamt { get { return Quelle == null ? 0 : Convert.ToDecimal(lvQuellen.SelectedItems[0].SubItems[1].Text); } }

        public Standort Standort { get { return Quelle as Standort; } }

        /// <summary>
        /// The as-cast to int? unboxes a person's Tag and gives null for a Standort Tag.
        /// </summary>
        public int? PersonalID { get { return Quelle as int?; } }

        /// <summary>
        /// Loads the person from the database on every read.
        /// </summary>
        public Personal Personal { get { return PersonalID == null ? null : new PersonalDB(dal).GetPersonal(PersonalID.Value); } }
    }
}
