/*
 * Lists all duty log entries in a read-only grid and lets the user create, open, delete and
 * refresh them. Every path that changes data ends in loadData, which rebinds the whole grid. That
 * happens after a delete here, after a Saved event from an editor opened through oeffnen, and on
 * Aktualisieren. Opening and deleting act on the grid's current row, whose ID is read from the
 * bound DataRowView.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace WelsaLia.Forms
{
    /// <summary>
    /// The plugin's window: all duty log entries (clsDienstbuch.GetDienstbuecher). New entries and
    /// deleting need the rights CreateDienstbuch and DeleteDienstbuch; a double click or Öffnen opens
    /// the entry in DienstbuchNeuBearbeiten. The list reloads when an editor opened here saves.
    /// </summary>
    public class DienstbuchUebersicht : DockContent
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnNeu;
        private ToolStripButton tsbtnOeffnen;
        private ToolStripButton tsbtnLoeschen;
        private ToolStripButton tsbtnAktualisieren;
        private DataGridView dgvDienstbuecher;

        public DienstbuchUebersicht()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.Einsatz;
            // The rights are read once, when the window is built.
            this.tsbtnNeu.Enabled = Global.bRight_CreateDienstbuch;
            this.tsbtnLoeschen.Enabled = Global.bRight_DeleteDienstbuch;
            // Loaded in the constructor, so the grid is filled before the window is shown.
            loadData();
        }

        /// <summary>
        /// Lädt alle Dienstbücher in die Liste; die ID-Spalten bleiben verborgen.
        /// </summary>
        public void loadData()
        {
            DataTable dt = BLL.Zugriff.clsDienstbuch.GetDienstbuecher();
            dgvDienstbuecher.DataSource = dt;
            // Each column is hidden by name and only when present, so a result lacking one of
            // these columns does not throw.
            foreach (string spalte in new string[] { "ID", "AbteilungID", "DienstartID", "EinsatzleiterID", "StandortID", "ErstelltVon", "AbgeschlossenVon", "Memo" })
            {
                if (dgvDienstbuecher.Columns.Contains(spalte)) dgvDienstbuecher.Columns[spalte].Visible = false;
            }
        }

        /// <summary>
        /// The ID of the selected entry as text, or null when nothing is selected.
        /// </summary>
        private string selectedID()
        {
            // CurrentRow is null on an empty grid. The cast yields null when the row is not bound
            // to a DataRowView.
            if (dgvDienstbuecher.CurrentRow == null) return null;
            DataRowView row = dgvDienstbuecher.CurrentRow.DataBoundItem as DataRowView;
            if (row == null) return null;
            return row["ID"].ToString();
        }

        /// <summary>
        /// Each editor gets its own Saved handler, so this list reloads whichever entry was saved.
        /// The editor is shown through Global.createContent.
        /// </summary>
        private void oeffnen(string id, Global.Status status)
        {
            DienstbuchNeuBearbeiten frm = new DienstbuchNeuBearbeiten(id, status);
            frm.Saved += new DienstbuchNeuBearbeiten.SavedDelegate(frm_Saved);
            Global.createContent(frm, true);
        }

        private void frm_Saved(object sender, EventArgs e)
        {
            loadData();
        }

        private void tsbtnNeu_Click(object sender, EventArgs e)
        {
            // An empty ID with status NEW stands for an entry not yet stored.
            oeffnen("", Global.Status.NEW);
        }

        private void tsbtnOeffnen_Click(object sender, EventArgs e)
        {
            string id = selectedID();
            if (id != null) oeffnen(id, Global.Status.EDIT);
        }

        private void tsbtnLoeschen_Click(object sender, EventArgs e)
        {
            string id = selectedID();
            if (id == null) return;
            // Nothing is deleted unless the user answers Yes.
            if (MessageBox.Show("Möchten Sie dieses Dienstbuch wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Closed and imported entries are kept by the statement itself.
                BLL.Zugriff.clsDienstbuch.DeleteDienstbuch(id);
                loadData();
            }
        }

        private void tsbtnAktualisieren_Click(object sender, EventArgs e)
        {
            loadData();
        }

        private void dgvDienstbuecher_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double clicking a header opens nothing.
            if (e.RowIndex >= 0) tsbtnOeffnen_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbtnNeu = new ToolStripButton();
            this.tsbtnOeffnen = new ToolStripButton();
            this.tsbtnLoeschen = new ToolStripButton();
            this.tsbtnAktualisieren = new ToolStripButton();
            this.dgvDienstbuecher = new DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDienstbuecher)).BeginInit();
            this.SuspendLayout();
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbtnNeu, this.tsbtnOeffnen, this.tsbtnLoeschen, this.tsbtnAktualisieren });
            this.toolStrip1.Name = "toolStrip1";
            this.tsbtnNeu.Image = Properties.Resources.add;
            this.tsbtnNeu.Name = "tsbtnNeu";
            this.tsbtnNeu.Text = "Neu";
            this.tsbtnNeu.Click += new EventHandler(this.tsbtnNeu_Click);
            this.tsbtnOeffnen.Image = Properties.Resources.edit;
            this.tsbtnOeffnen.Name = "tsbtnOeffnen";
            this.tsbtnOeffnen.Text = "Öffnen";
            this.tsbtnOeffnen.Click += new EventHandler(this.tsbtnOeffnen_Click);
            this.tsbtnLoeschen.Image = Properties.Resources.delete;
            this.tsbtnLoeschen.Name = "tsbtnLoeschen";
            this.tsbtnLoeschen.Text = "Löschen";
            this.tsbtnLoeschen.Click += new EventHandler(this.tsbtnLoeschen_Click);
            this.tsbtnAktualisieren.Name = "tsbtnAktualisieren";
            this.tsbtnAktualisieren.Text = "Aktualisieren";
            this.tsbtnAktualisieren.Click += new EventHandler(this.tsbtnAktualisieren_Click);
            this.dgvDienstbuecher.AllowUserToAddRows = false;
            this.dgvDienstbuecher.AllowUserToDeleteRows = false;
            this.dgvDienstbuecher.ReadOnly = true;
            this.dgvDienstbuecher.MultiSelect = false;
            this.dgvDienstbuecher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDienstbuecher.RowHeadersVisible = false;
            this.dgvDienstbuecher.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDienstbuecher.BackgroundColor = System.Drawing.Color.White;
            this.dgvDienstbuecher.Dock = DockStyle.Fill;
            this.dgvDienstbuecher.Name = "dgvDienstbuecher";
            this.dgvDienstbuecher.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvDienstbuecher_CellDoubleClick);
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dgvDienstbuecher);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DienstbuchUebersicht";
            this.TabText = "Dienstbücher";
            this.Text = "Dienstbücher";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDienstbuecher)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
