/*
 * Edits a table that maps columns of the source file to code flags, with master data names offered
 * as completion in the CodeFlag cells. The grid works on a copy of the given table; Data points at
 * the original until OK succeeds. OK commits the grid, writes the copy to the mapping file named
 * in the configuration and only then swaps Data and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace WelreTo
{
    /// <summary>
    /// Dialog for the column mapping (Spalte of the source file to CodeFlag in ZenraVo). The rows are
    /// edited on a copy; OK hands the copy back through Data and writes it to the mapping file,
    /// Abbrechen hands back the table the dialog was given.
    /// </summary>
    class frmMapping : Form
    {
        DataTable dtOriginal;
        DataTable dtEdit;
        AutoCompleteStringCollection acStammdaten = new AutoCompleteStringCollection();
        DataGridView dgvMapping = new DataGridView();

        public DataTable Data { get; private set; }

        public frmMapping(DataTable Mapping, List<string> Stammdaten)
        {
            dtOriginal = Mapping;
            // Data starts as the table passed in, so Cancel or closing the window hands back the
            // caller's table unchanged.
            Data = Mapping;
            // Edits go to a copy, so the caller's table is untouched unless OK succeeds.
            if (Mapping != null) dtEdit = Mapping.Copy();
            else
            {
                dtEdit = new DataTable("Zuordnung");
                // Both columns are unique, so repeating a source column or a code flag raises the
                // grid error handled below.
                dtEdit.Columns.Add("Spalte").Unique = true;
                dtEdit.Columns.Add("CodeFlag").Unique = true;
            }
            // A null list leaves the completion source empty.
            if (Stammdaten != null) acStammdaten.AddRange(Stammdaten.ToArray());

            Text = "Mapping";
            Width = 500;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;

            dgvMapping.Dock = DockStyle.Fill;
            dgvMapping.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvMapping.DataSource = dtEdit;
            // The CodeFlag cell offers the master data columns as completion.
            dgvMapping.EditingControlShowing += delegate(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                TextBox tb = e.Control as TextBox;
                if (tb == null) return;
                // The grid reuses its TextBox editor between cells, so the completion mode is set
                // on every edit and switched off for columns other than CodeFlag.
                bool bCodeFlag = dgvMapping.CurrentCell.OwningColumn.DataPropertyName == "CodeFlag";
                tb.AutoCompleteMode = bCodeFlag ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
                tb.AutoCompleteSource = bCodeFlag ? AutoCompleteSource.CustomSource : AutoCompleteSource.None;
                tb.AutoCompleteCustomSource = acStammdaten;
            };
            // A value that breaks the UNIQUE restriction is refused here.
            dgvMapping.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e)
            {
                MessageBox.Show(e.Exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Cancelling keeps the user in the cell to correct the value.
                e.Cancel = true;
            };

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            // Right to left flow puts the first added button, Abbrechen, at the right edge, with
            // OK to its left.
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 35;
            Button btnAbbrechen = new Button();
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            pnlButtons.Controls.Add(btnAbbrechen);
            pnlButtons.Controls.Add(btnOK);
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;

            Controls.Add(dgvMapping);
            Controls.Add(pnlButtons);
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell still being edited, so the last typed value is included in the
                // file.
                dgvMapping.EndEdit();
                dtEdit.AcceptChanges();
                // The file path comes from the configuration key and falls back to Mapping.xml;
                // IgnoreSchema writes only the rows.
                dtEdit.WriteXml(configReader.getConfig("Database.MappingFile", "Mapping.xml"), XmlWriteMode.IgnoreSchema);
                Data = dtEdit;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure DialogResult stays unset, so the dialog stays open and Data still
                // points at the original table.
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
