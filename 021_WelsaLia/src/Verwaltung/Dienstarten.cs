/*
 * Maintains the duty types through a list box bound to all types and a single text box. Selecting
 * a type copies its name into the text box. Hinzufügen adds the trimmed text as a new type, and
 * Umbenennen writes it to the selected type. Löschen first asks for a usage count and refuses
 * while it is above zero. Every change rebinds the whole list.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WelsaLia.Verwaltung
{
    /// <summary>
    /// Admin area for the types of duty (MOD_DB_Dienstarten): add, rename and delete. A type still
    /// used by log entries is not deleted.
    /// </summary>
    public class Dienstarten : UserControl
    {
        private ToolStrip toolStripHeader;
        private ToolStripButton tsbtnNeu;
        private ToolStripButton tsbtnSpeichern;
        private ToolStripButton tsbtnLoeschen;
        private Label lblBezeichnung;
        private TextBox txtBezeichnung;
        private ListBox lbDienstarten;

        public Dienstarten()
        {
            InitializeComponent();
            loadData();
        }

        private void loadData()
        {
            lbDienstarten.DataSource = BLL.Zugriff.clsDienstarten.GetAllDienstarten();
            lbDienstarten.DisplayMember = "Bezeichnung";
            lbDienstarten.ValueMember = "ID";
        }

        private string selectedID()
        {
            // SelectedValue holds the ID column and is null when nothing is selected.
            return lbDienstarten.SelectedValue == null ? null : lbDienstarten.SelectedValue.ToString();
        }

        private void lbDienstarten_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView row = lbDienstarten.SelectedItem as DataRowView;
            // Without a selection the text box is emptied.
            txtBezeichnung.Text = row == null ? "" : row["Bezeichnung"].ToString();
        }

        private void tsbtnNeu_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only names are ignored. Names are stored trimmed, so "  Übung "
            // becomes "Übung".
            if (String.IsNullOrEmpty(txtBezeichnung.Text.Trim())) return;
            BLL.Zugriff.clsDienstarten.AddDienstart(txtBezeichnung.Text.Trim());
            loadData();
        }

        private void tsbtnSpeichern_Click(object sender, EventArgs e)
        {
            string id = selectedID();
            // Renaming needs both a selected type and a non-empty name.
            if (id == null || String.IsNullOrEmpty(txtBezeichnung.Text.Trim())) return;
            BLL.Zugriff.clsDienstarten.UpdateDienstart(id, txtBezeichnung.Text.Trim());
            loadData();
        }

        private void tsbtnLoeschen_Click(object sender, EventArgs e)
        {
            string id = selectedID();
            if (id == null) return;
            DataTable dt = BLL.Zugriff.clsDienstarten.GetDienstartUsageCountByID(id);
            // The count is the first column of the first row. An empty result counts as unused.
            if (dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0][0]) > 0)
            {
                MessageBox.Show("Diese Dienstart wird in Dienstbüchern verwendet und kann nicht gelöscht werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Deletion needs the count check above and then the user's Yes.
            if (MessageBox.Show("Möchten Sie diese Dienstart wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                BLL.Zugriff.clsDienstarten.DeleteDienstart(id);
                loadData();
            }
        }

        private void InitializeComponent()
        {
            this.toolStripHeader = new ToolStrip();
            this.tsbtnNeu = new ToolStripButton();
            this.tsbtnSpeichern = new ToolStripButton();
            this.tsbtnLoeschen = new ToolStripButton();
            this.lblBezeichnung = new Label();
            this.txtBezeichnung = new TextBox();
            this.lbDienstarten = new ListBox();
            this.toolStripHeader.SuspendLayout();
            this.SuspendLayout();
            this.toolStripHeader.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripHeader.Items.AddRange(new ToolStripItem[] { this.tsbtnNeu, this.tsbtnSpeichern, this.tsbtnLoeschen });
            this.toolStripHeader.Name = "toolStripHeader";
            this.tsbtnNeu.Image = Properties.Resources.add;
            this.tsbtnNeu.Name = "tsbtnNeu";
            this.tsbtnNeu.Text = "Hinzufügen";
            this.tsbtnNeu.Click += new EventHandler(this.tsbtnNeu_Click);
            this.tsbtnSpeichern.Image = Properties.Resources.GlobalSave;
            this.tsbtnSpeichern.Name = "tsbtnSpeichern";
            this.tsbtnSpeichern.Text = "Umbenennen";
            this.tsbtnSpeichern.Click += new EventHandler(this.tsbtnSpeichern_Click);
            this.tsbtnLoeschen.Image = Properties.Resources.GlobalDelete;
            this.tsbtnLoeschen.Name = "tsbtnLoeschen";
            this.tsbtnLoeschen.Text = "Löschen";
            this.tsbtnLoeschen.Click += new EventHandler(this.tsbtnLoeschen_Click);
            this.lblBezeichnung.AutoSize = true;
            this.lblBezeichnung.Location = new System.Drawing.Point(8, 34);
            this.lblBezeichnung.Text = "Bezeichnung:";
            this.txtBezeichnung.Location = new System.Drawing.Point(90, 31);
            this.txtBezeichnung.Name = "txtBezeichnung";
            this.txtBezeichnung.Size = new System.Drawing.Size(250, 20);
            this.lbDienstarten.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbDienstarten.Location = new System.Drawing.Point(8, 60);
            this.lbDienstarten.Name = "lbDienstarten";
            this.lbDienstarten.Size = new System.Drawing.Size(500, 300);
            this.lbDienstarten.SelectedIndexChanged += new EventHandler(this.lbDienstarten_SelectedIndexChanged);
            this.Controls.Add(this.lbDienstarten);
            this.Controls.Add(this.txtBezeichnung);
            this.Controls.Add(this.lblBezeichnung);
            this.Controls.Add(this.toolStripHeader);
            this.Name = "Dienstarten";
            this.Size = new System.Drawing.Size(520, 370);
            this.toolStripHeader.ResumeLayout(false);
            this.toolStripHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
