/*
 * Lists the file references of the given user ID and edits them through one shared text box.
 * Selecting an entry copies its name into the box and enables Ändern and Löschen. Hinzufügen saves
 * the trimmed box text as a new entry, and Ändern renames the selected entry by its ID. Every
 * change rebuilds the whole list through LoadAktenzeichen. That also clears the selection and the
 * box and disables the two buttons again. Schließen and the window close both return Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DalveDor.Verwaltung
{
    /// <summary>
    /// Keeps the file references ("Aktenzeichen") of one user (MOD_BESTELLWESEN_AKTENZEICHEN):
    /// add, rename and delete. The order form offers these references for the user's orders.
    /// </summary>
    public class Aktenzeichen : Form
    {
        private string _BenutzerID;

        private ListBox lbAktenzeichen;
        private TextBox txtBezeichnung;
        private Button btnHinzufuegen;
        private Button btnAendern;
        private Button btnLoeschen;
        private Button btnSchliessen;

        public Aktenzeichen(string BenutzerID)
        {
            _BenutzerID = BenutzerID;

            this.Size = new Size(440, 360);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Text = "Aktenzeichen";

            lbAktenzeichen = new ListBox();
            lbAktenzeichen.Location = new Point(12, 12);
            lbAktenzeichen.Size = new Size(250, 260);
            lbAktenzeichen.DisplayMember = "Bezeichnung";
            lbAktenzeichen.ValueMember = "ID";
            lbAktenzeichen.SelectedIndexChanged += new EventHandler(lbAktenzeichen_SelectedIndexChanged);

            txtBezeichnung = new TextBox();
            txtBezeichnung.Location = new Point(272, 12);
            txtBezeichnung.Size = new Size(140, 20);

            // AddButton already adds each button to Controls, which is why only the list and the
            // text box are added below.
            btnHinzufuegen = AddButton("Hinzufügen", 42);
            btnHinzufuegen.Click += new EventHandler(btnHinzufuegen_Click);
            btnAendern = AddButton("Ändern", 72);
            btnAendern.Click += new EventHandler(btnAendern_Click);
            btnLoeschen = AddButton("Löschen", 102);
            btnLoeschen.Click += new EventHandler(btnLoeschen_Click);
            btnSchliessen = AddButton("Schließen", 285);
            btnSchliessen.DialogResult = DialogResult.Cancel;

            this.Controls.Add(lbAktenzeichen);
            this.Controls.Add(txtBezeichnung);
            this.CancelButton = btnSchliessen;

            // Called last because LoadAktenzeichen touches btnAendern and btnLoeschen, which must
            // already exist.
            LoadAktenzeichen();
        }

        /// <summary>
        /// Stacks buttons in the column at x 272 beside the list, at the given height.
        /// </summary>
        private Button AddButton(string Text, int y)
        {
            Button btn = new Button();
            btn.Text = Text;
            btn.Location = new Point(272, y);
            btn.Size = new Size(140, 23);
            this.Controls.Add(btn);
            return btn;
        }

        private void LoadAktenzeichen()
        {
            // Binding the list selects its first row. Resetting the index to -1 fires the
            // selection handler with no selection, which disables the buttons, while the box is
            // cleared explicitly because that handler leaves it alone.
            lbAktenzeichen.DataSource = Global.DB.GetAktenzeichenByBenutzerID(_BenutzerID);
            lbAktenzeichen.SelectedIndex = -1;
            txtBezeichnung.Text = "";
            btnAendern.Enabled = false;
            btnLoeschen.Enabled = false;
        }

        private void lbAktenzeichen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1, with no selection, disables both buttons and keeps the box text as it is.
            bool bAuswahl = lbAktenzeichen.SelectedIndex >= 0;
            btnAendern.Enabled = bAuswahl;
            btnLoeschen.Enabled = bAuswahl;
            if (bAuswahl)
                txtBezeichnung.Text = ((DataRowView)lbAktenzeichen.SelectedItem)["Bezeichnung"].ToString();
        }

        private void btnHinzufuegen_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only text is ignored and the rest is trimmed, so "  A-12 " is
            // saved as "A-12". Duplicates are not checked here.
            if (txtBezeichnung.Text.Trim().Length > 0)
            {
                Global.DB.AddAktenzeichen(txtBezeichnung.Text.Trim(), _BenutzerID);
                LoadAktenzeichen();
            }
        }

        private void btnAendern_Click(object sender, EventArgs e)
        {
            if (lbAktenzeichen.SelectedIndex >= 0 && txtBezeichnung.Text.Trim().Length > 0)
            {
                // SelectedValue is the row's ID through ValueMember.
                Global.DB.UpdateAktenzeichen(txtBezeichnung.Text.Trim(), lbAktenzeichen.SelectedValue);
                LoadAktenzeichen();
            }
        }

        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            if (lbAktenzeichen.SelectedIndex >= 0)
            {
                // The row is read before the prompt so that its name is shown and its ID is
                // deleted.
                DataRowView drv = (DataRowView)lbAktenzeichen.SelectedItem;
                if (MessageBox.Show("Soll das Aktenzeichen '" + drv["Bezeichnung"] + "' wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Global.DB.DeleteAktenzeichen(drv["ID"]);
                    LoadAktenzeichen();
                }
            }
        }
    }
}
