/*
 * Builds a form with key, description and SQL fields and, when given an ID, fills them from
 * Berichte.GetStatementByID. Saving requires a key, then updates the known statement or adds a new
 * one through Berichte. Only a successful call closes the dialog with OK, and reloading is left to
 * the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using NorveLix.BLL.Zugriff;

namespace NorveLix.Verwaltung
{
    /// <summary>
    /// Creates (sID null) or edits one saved statement: its key ("Gruppe.Name" groups it in the
    /// plugin's list), its description and its SQL, which may hold typed parameters such as
    /// @date:VON that the plugin asks for before running it.
    /// </summary>
    public class StatementNeuBearbeiten : Form
    {
        /// <summary>
        /// Stays -1 for a new statement; save_Click tests _iID &gt; 0 to choose update over add.
        /// </summary>
        private readonly int _iID = -1;
        private readonly TextBox txtSchluessel = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox txtBeschreibung = new TextBox { Dock = DockStyle.Fill };
        private readonly TextEditorControl txtSQL = new TextEditorControl { Dock = DockStyle.Fill };

        public StatementNeuBearbeiten(string sID)
        {
            // A null ID means a new statement; any other value must be numeric, because it is
            // parsed with int.Parse.
            Text = sID == null ? "Abfrage anlegen" : "Abfrage bearbeiten";
            StartPosition = FormStartPosition.CenterParent;
            Width = 800;
            Height = 500;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // The SQL row takes all extra height on resize, while the other rows keep their
            // natural size.
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(new Label { Text = "Schlüssel", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(txtSchluessel, 1, 0);
            table.Controls.Add(new Label { Text = "Beschreibung", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(txtBeschreibung, 1, 1);
            table.Controls.Add(new Label { Text = "SQL", AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top }, 0, 2);
            table.Controls.Add(txtSQL, 1, 2);
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill, AutoSize = true };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            Button save = new Button { Text = "Speichern" };
            save.Click += save_Click;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(save);
            table.Controls.Add(buttons, 1, 3);
            // Only Cancel is bound to a key (Escape); with no AcceptButton, pressing Enter does
            // not save.
            CancelButton = cancel;
            Controls.Add(table);
            // Highlighting only affects display; the text is stored as typed.
            txtSQL.SetHighlighting("SQL");

            if (sID != null)
            {
                _iID = int.Parse(sID);
                DataTable dt = Berichte.GetStatementByID(_iID);
                // If no row is found, the fields stay empty but _iID is kept, so saving would
                // update that ID.
                if (dt != null && dt.Rows.Count > 0)
                {
                    txtSchluessel.Text = dt.Rows[0]["SCHLUESSEL"].ToString();
                    txtBeschreibung.Text = dt.Rows[0]["BESCHREIBUNG"].ToString();
                    txtSQL.Text = dt.Rows[0]["WERT"].ToString();
                }
            }
        }

        private void save_Click(object sender, EventArgs e)
        {
            // Only the key is required; description and SQL may be empty.
            if (txtSchluessel.Text.Length < 1)
            {
                MessageBox.Show("Bitte einen Schlüssel eingeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Update and add both take key, SQL and description in that order. For example,
            // editing ID 3 calls UpdateStatement(3, key, sql, description).
            bool bOk = _iID > 0
                ? Berichte.UpdateStatement(_iID, txtSchluessel.Text, txtSQL.Text, txtBeschreibung.Text)
                : Berichte.AddStatement(txtSchluessel.Text, txtSQL.Text, txtBeschreibung.Text);
            if (!bOk)
            {
                // A failed save keeps the dialog open with its text.
                MessageBox.Show("Die Abfrage konnte nicht gespeichert werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Closes with OK, and the caller decides what to reload.
            DialogResult = DialogResult.OK;
        }
    }
}
