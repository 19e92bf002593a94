/*
 * Builds its layout in code and, when editing, loads one table row by ID into the three fields.
 * Saving requires a name, then calls UpdateTabelle when an ID is known and AddTabelle under the
 * dataset otherwise. The dialog closes with OK only when that call reports success.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ICSharpCode.TextEditor;

namespace NorveLix.Controls
{
    /// <summary>
    /// Creates or edits one table of a report dataset: its name (the data source name in the
    /// layout), its description and its SQL (MOD_BERICHTE_TABELLEN.WERT), which may hold typed
    /// parameters such as @int:INVENTARID.
    /// </summary>
    public class TabelleNeuBearbeiten : Form
    {
        /// <summary>
        /// Used only when a new table is added.
        /// </summary>
        private readonly int _iDatasetID;
        /// <summary>
        /// Stays -1 for a new table; save_Click chooses between add and update by testing _iID &gt;
        /// 0.
        /// </summary>
        private readonly int _iID = -1;
        private readonly TextBox txtName = new TextBox { Dock = DockStyle.Fill, MaxLength = 150 };
        private readonly TextBox txtBeschreibung = new TextBox { Dock = DockStyle.Fill, MaxLength = 500 };
        private readonly TextEditorControl txtSQL = new TextEditorControl { Dock = DockStyle.Fill };

        public TabelleNeuBearbeiten(string sDatasetID, string sTabellenID, Global.Formtyp Typ)
        {
            // Both IDs arrive as text and must be numeric, since int.Parse throws otherwise. The
            // dataset ID is parsed even when editing.
            _iDatasetID = int.Parse(sDatasetID);
            Text = Typ == Global.Formtyp.Neu ? "Tabelle anlegen" : "Tabelle bearbeiten";
            StartPosition = FormStartPosition.CenterParent;
            Width = 800;
            Height = 500;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Only the SQL row has a percentage height, so the editor takes all extra height when
            // the dialog grows. The name, description and button rows keep their natural size.
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(new Label { Text = "Name", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(txtName, 1, 0);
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
            // No AcceptButton is set, so pressing Enter does not save.
            CancelButton = cancel;
            Controls.Add(table);
            // Highlighting only affects display; the text is saved as typed.
            txtSQL.SetHighlighting("SQL");

            if (Typ == Global.Formtyp.Bearbeiten)
            {
                _iID = int.Parse(sTabellenID);
                DataTable dt = NorveLix.BLL.Zugriff.Berichte.GetTabelle(_iID);
                // If no row comes back, the fields stay empty but _iID keeps the requested ID, so
                // saving would update that ID.
                if (dt != null && dt.Rows.Count > 0)
                {
                    txtName.Text = dt.Rows[0]["NAME"].ToString();
                    txtBeschreibung.Text = dt.Rows[0]["BESCHREIBUNG"].ToString();
                    txtSQL.Text = dt.Rows[0]["WERT"].ToString();
                }
            }
        }

        private void save_Click(object sender, EventArgs e)
        {
            // Only the name is required; description and SQL may be empty.
            if (txtName.Text.Length < 1)
            {
                MessageBox.Show("Bitte einen Namen eingeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // For example, editing table 7 calls UpdateTabelle(7, ...), while a new table calls
            // AddTabelle with _iDatasetID.
            bool bOk = _iID > 0
                ? NorveLix.BLL.Zugriff.Berichte.UpdateTabelle(_iID, txtName.Text, txtSQL.Text, txtBeschreibung.Text)
                : NorveLix.BLL.Zugriff.Berichte.AddTabelle(txtName.Text, _iDatasetID, txtSQL.Text, txtBeschreibung.Text);
            // A failed save keeps the dialog open with the entered text.
            if (!bOk)
            {
                MessageBox.Show("Die Tabelle konnte nicht gespeichert werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Closes the modal dialog with OK, so the caller can reload.
            DialogResult = DialogResult.OK;
        }
    }
}
