/*
 * Shows and edits the daily report of one date. The constructor loads the stored report, or only
 * the roster's watch section when no report exists yet, and fills the template list. Grid edits
 * stay local until Speichern, and deletions of stored entries are collected in a list meanwhile.
 * Saving writes the header first so that a new report has its ID before its entries are added. It
 * then runs the collected deletes, updates rows whose ID is above 0 and adds the rest, and finally
 * reloads everything from the database, which also empties the delete list.
 */
namespace ElvaRia.Forms
{
    using ElvaRia.BLL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The daily report of one day (MOD_WACHE_TAGESBERICHT): the watch section and the entries
    /// with time from/to, measure and remark (MOD_WACHE_TAGESBERICHTEINTRAEGE). An active template
    /// (MOD_WACHE_TAGESBERICHTVORLAGEN) can be put into the measure of the current entry. Saving
    /// creates the report on first use, then adds, changes and deletes its entries.
    /// </summary>
    public class Tagesbericht : Form
    {
        /// <summary>Template type of the texts offered for a measure.</summary>
        private const int VorlagenTypMassnahme = 1;

        private DateTime _datum;
        private WacheDB _wacheDB;
        /// <summary>
        /// 0 means no report is stored for the day yet; LoadTagesbericht sets it from the database
        /// and the first save replaces it with the ID that AddTagesbericht returns.
        /// </summary>
        private int _tagesberichtID = 0;
        /// <summary>
        /// Read from the stored report and written back unchanged on save, since no control edits
        /// it; stays 0 for a new report or when the stored value does not parse as an integer.
        /// </summary>
        private int _hbm = 0;
        /// <summary>IDs of stored entries removed from the grid, deleted on save.</summary>
        private List<int> _geloeschteEintraege = new List<int>();

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnSpeichern;
        private ToolStripButton tsbtnEintragLoeschen;
        private ToolStripLabel tslblVorlage;
        private ToolStripComboBox tscbVorlagen;
        private Label lblDatum;
        private Label lblWachabteilung;
        private TextBox txtWachabteilung;
        private DataGridView dgvEintraege;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn colVonStd;
        private DataGridViewTextBoxColumn colVonMin;
        private DataGridViewTextBoxColumn colBisStd;
        private DataGridViewTextBoxColumn colBisMin;
        private DataGridViewTextBoxColumn colMassnahme;
        private DataGridViewTextBoxColumn colBemerkung;

        public Tagesbericht(DateTime datum, WacheDB wacheDB)
        {
            InitializeComponent();
            // The report belongs to the day; GetTagesberichtIDByDatum compares against midnight.
            _datum = new DateTime(datum.Year, datum.Month, datum.Day);
            _wacheDB = wacheDB;
            this.Text = "Tagesbericht " + _datum.ToShortDateString();
            // The weekday name is always German through the fixed de-DE culture, while the date
            // part follows the current culture.
            lblDatum.Text = _datum.ToString("dddd", new System.Globalization.CultureInfo("de-DE")) + ", " + _datum.ToShortDateString();
            LoadTagesbericht();
            LoadVorlagen();
        }

        private void LoadTagesbericht()
        {
            dgvEintraege.Rows.Clear();
            // Pending deletions belong to the rows shown before, so clearing them keeps a reload
            // after saving from deleting the same IDs again.
            _geloeschteEintraege.Clear();
            _tagesberichtID = _wacheDB.GetTagesberichtIDByDatum(_datum);

            if (_tagesberichtID > 0)
            {
                DataTable dtTagesbericht = _wacheDB.GetTagesberichtByID(_tagesberichtID);
                if (dtTagesbericht != null && dtTagesbericht.Rows.Count > 0)
                {
                    txtWachabteilung.Text = dtTagesbericht.Rows[0]["Wachabteilung"].ToString();
                    int.TryParse(dtTagesbericht.Rows[0]["HBM"].ToString(), out _hbm);
                }

                DataTable dtEintraege = _wacheDB.GetTagesberichtEintraegeByTagesberichtID(_tagesberichtID);
                if (dtEintraege != null)
                {
                    foreach (DataRow row in dtEintraege.Rows)
                    {
                        // The cell order must match the column order set in InitializeComponent;
                        // the stored ID goes into the hidden colID so that saving can tell an
                        // update from an insert.
                        dgvEintraege.Rows.Add(new object[] {
                            row["ID"].ToString(),
                            row["VonStd"].ToString(),
                            row["VonMin"].ToString(),
                            row["BisStd"].ToString(),
                            row["BisMin"].ToString(),
                            row["Massnahme"].ToString(),
                            row["Bemerkung"].ToString() });
                    }
                }
            }
            else
            {
                // A new report takes the watch section of the day's roster.
                DataTable dtHeader = _wacheDB.GetDienstplanHeaderByDate(_datum);
                if (dtHeader != null && dtHeader.Rows.Count > 0)
                {
                    txtWachabteilung.Text = dtHeader.Rows[0]["Wachabteilung"].ToString();
                }
            }
        }

        private void LoadVorlagen()
        {
            tscbVorlagen.Items.Clear();
            // Only active templates of the measure type are requested; each Vorlage keeps a name
            // and its text together so the handler can insert the text.
            DataTable dtVorlagen = _wacheDB.GetTagesberichtVorlagen(true, VorlagenTypMassnahme);
            if (dtVorlagen != null)
            {
                foreach (DataRow row in dtVorlagen.Rows)
                {
                    tscbVorlagen.Items.Add(new Vorlage(row["VorlagenName"].ToString(), row["VorlagenText"].ToString()));
                }
            }
        }

        private void tscbVorlagen_SelectedIndexChanged(object sender, EventArgs e)
        {
            Vorlage vorlage = tscbVorlagen.SelectedItem as Vorlage;
            // Also reached when nothing is selected. Picking the same template again raises no
            // event, because the selected index does not change.
            if (vorlage == null)
            {
                return;
            }
            // The template goes into the measure of the current entry, or of a new one.
            DataGridViewRow row = dgvEintraege.CurrentRow;
            if (row == null || row.IsNewRow)
            {
                // ID "0" marks the row as not stored, so saving adds it as a new entry.
                int index = dgvEintraege.Rows.Add(new object[] { "0", "", "", "", "", "", "" });
                row = dgvEintraege.Rows[index];
            }
            row.Cells["colMassnahme"].Value = vorlage.Text;
        }

        private void tsbtnEintragLoeschen_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dgvEintraege.CurrentRow;
            if (row == null || row.IsNewRow)
            {
                return;
            }
            int id = 0;
            // Rows never saved carry ID 0 or none and are only removed from the grid; stored ones
            // are remembered so that the save can delete them in the database.
            if (int.TryParse(Convert.ToString(row.Cells["colID"].Value), out id) && id > 0)
            {
                _geloeschteEintraege.Add(id);
            }
            dgvEintraege.Rows.Remove(row);
        }

        private void tsbtnSpeichern_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, otherwise its typed value would not yet
            // be in Value and the loop below would miss it.
            dgvEintraege.EndEdit();

            if (_tagesberichtID > 0)
            {
                _wacheDB.UpdateTagesbericht(_tagesberichtID, _datum, txtWachabteilung.Text, _hbm);
            }
            else
            {
                // Must run before the entry loop, because new entries are added under this ID.
                _tagesberichtID = _wacheDB.AddTagesbericht(_datum, txtWachabteilung.Text, _hbm);
            }

            // Deletes run before the updates and inserts; the removed rows are no longer in the
            // grid, so they are not written again.
            foreach (int id in _geloeschteEintraege)
            {
                _wacheDB.DeleteTagesberichtEintrag(id);
            }

            foreach (DataGridViewRow row in dgvEintraege.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                int id = 0;
                // An empty or non-numeric ID leaves id at 0, so the row is added as new: a
                // template row with ID "0" goes to AddTagesbericht, while a loaded row with ID
                // "17" goes to UpdateTagesberichtEintrag.
                int.TryParse(Convert.ToString(row.Cells["colID"].Value), out id);
                string vonStd = Convert.ToString(row.Cells["colVonStd"].Value);
                string vonMin = Convert.ToString(row.Cells["colVonMin"].Value);
                string bisStd = Convert.ToString(row.Cells["colBisStd"].Value);
                string bisMin = Convert.ToString(row.Cells["colBisMin"].Value);
                string massnahme = Convert.ToString(row.Cells["colMassnahme"].Value);
                string bemerkung = Convert.ToString(row.Cells["colBemerkung"].Value);

                if (id > 0)
                {
                    _wacheDB.UpdateTagesberichtEintrag(id, _tagesberichtID, vonStd, vonMin, bisStd, bisMin, massnahme, bemerkung);
                }
                else
                {
                    _wacheDB.AddTagesberichtEintrag(_tagesberichtID, vonStd, vonMin, bisStd, bisMin, massnahme, bemerkung);
                }
            }

            // Reloaded so new entries carry their IDs and the order follows the times.
            LoadTagesbericht();
        }

        /// <summary>One template in the combo box: shows its name, inserts its text.</summary>
        private class Vorlage
        {
            public string Name;
            public string Text;
            public Vorlage(string name, string text) { Name = name; Text = text; }
            /// <summary>
            /// The combo box displays an item through ToString, so the list shows names only.
            /// </summary>
            public override string ToString() { return Name; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The handlers look up cells by the column Name values set here, such as "colMassnahme";
        /// colID is hidden and only carries the stored ID.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbtnSpeichern = new ToolStripButton();
            this.tsbtnEintragLoeschen = new ToolStripButton();
            this.tslblVorlage = new ToolStripLabel();
            this.tscbVorlagen = new ToolStripComboBox();
            this.lblDatum = new Label();
            this.lblWachabteilung = new Label();
            this.txtWachabteilung = new TextBox();
            this.dgvEintraege = new DataGridView();
            this.colID = new DataGridViewTextBoxColumn();
            this.colVonStd = new DataGridViewTextBoxColumn();
            this.colVonMin = new DataGridViewTextBoxColumn();
            this.colBisStd = new DataGridViewTextBoxColumn();
            this.colBisMin = new DataGridViewTextBoxColumn();
            this.colMassnahme = new DataGridViewTextBoxColumn();
            this.colBemerkung = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvEintraege)).BeginInit();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbtnSpeichern, this.tsbtnEintragLoeschen, this.tslblVorlage, this.tscbVorlagen });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.tsbtnSpeichern.Name = "tsbtnSpeichern";
            this.tsbtnSpeichern.Text = "Speichern";
            this.tsbtnSpeichern.Click += new EventHandler(this.tsbtnSpeichern_Click);
            this.tsbtnEintragLoeschen.Name = "tsbtnEintragLoeschen";
            this.tsbtnEintragLoeschen.Image = global::ElvaRia.Properties.Resources.delete;
            this.tsbtnEintragLoeschen.Text = "Eintrag löschen";
            this.tsbtnEintragLoeschen.Click += new EventHandler(this.tsbtnEintragLoeschen_Click);
            this.tslblVorlage.Name = "tslblVorlage";
            this.tslblVorlage.Text = "Vorlage";
            this.tscbVorlagen.Name = "tscbVorlagen";
            this.tscbVorlagen.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tscbVorlagen.Size = new Size(200, 23);
            this.tscbVorlagen.SelectedIndexChanged += new EventHandler(this.tscbVorlagen_SelectedIndexChanged);
            this.lblDatum.AutoSize = true;
            this.lblDatum.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblDatum.Location = new Point(12, 35);
            this.lblDatum.Name = "lblDatum";
            this.lblWachabteilung.AutoSize = true;
            this.lblWachabteilung.Location = new Point(300, 38);
            this.lblWachabteilung.Name = "lblWachabteilung";
            this.lblWachabteilung.Text = "Wachabteilung";
            this.txtWachabteilung.Location = new Point(400, 35);
            this.txtWachabteilung.Name = "txtWachabteilung";
            this.txtWachabteilung.Size = new Size(200, 20);
            this.colID.Name = "colID";
            this.colID.Visible = false;
            this.colVonStd.Name = "colVonStd";
            this.colVonStd.HeaderText = "Von Std";
            this.colVonStd.Width = 60;
            this.colVonMin.Name = "colVonMin";
            this.colVonMin.HeaderText = "Von Min";
            this.colVonMin.Width = 60;
            this.colBisStd.Name = "colBisStd";
            this.colBisStd.HeaderText = "Bis Std";
            this.colBisStd.Width = 60;
            this.colBisMin.Name = "colBisMin";
            this.colBisMin.HeaderText = "Bis Min";
            this.colBisMin.Width = 60;
            this.colMassnahme.Name = "colMassnahme";
            this.colMassnahme.HeaderText = "Maßnahmen";
            this.colMassnahme.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colBemerkung.Name = "colBemerkung";
            this.colBemerkung.HeaderText = "Bemerkungen";
            this.colBemerkung.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvEintraege.Columns.AddRange(new DataGridViewColumn[] { this.colID, this.colVonStd, this.colVonMin, this.colBisStd, this.colBisMin, this.colMassnahme, this.colBemerkung });
            this.dgvEintraege.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvEintraege.Location = new Point(12, 65);
            this.dgvEintraege.Name = "dgvEintraege";
            this.dgvEintraege.RowHeadersVisible = false;
            this.dgvEintraege.Size = new Size(760, 385);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 462);
            this.Controls.Add(this.dgvEintraege);
            this.Controls.Add(this.txtWachabteilung);
            this.Controls.Add(this.lblWachabteilung);
            this.Controls.Add(this.lblDatum);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Tagesbericht";
            this.Icon = global::ElvaRia.Properties.Resources.wache;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvEintraege)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
