/*
 * Generic list picker over a DataTable. The caller sets TBLData, SpalteID, SpalteVALUE and
 * optionally SpaltenVISIBLE, then calls redrawControl to build the columns. Every change to the
 * search box rebuilds the rows from TBLData. Closing with OK copies the chosen row's ID and value
 * columns into SelectedID and SelectedVALUE; without a chosen row the dialog stays open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Auswahldialog: zeigt die Zeilen von TBLData mit den Spalten SpaltenVISIBLE in einer Liste.
    /// Nach OK (Doppelklick oder Enter) liefern SelectedID und SelectedVALUE die Werte der Spalten
    /// SpalteID und SpalteVALUE der gewählten Zeile.
    /// </summary>
    public class frmSelektion : Form
    {
        private ListView lvDaten;
        private TextBox txtFilter;
        private Button btnOK;
        private Button btnAbbrechen;
        /// <summary>
        /// With None the columns keep their default width after each refill.
        /// </summary>
        private ColumnHeaderAutoResizeStyle resizeStyle;

        public string Bezeichnung { get { return Text; } set { Text = value; } }
        /// <summary>Das SQL-Statement, aus dem TBLData geladen wurde.</summary>
        public string SQL { get; set; }
        public DataTable TBLData { get; set; }
        public string SpalteID { get; set; }
        public string SpalteVALUE { get; set; }
        public string[] SpaltenVISIBLE { get; set; }
        public string DatentypID { get; set; }
        public string DatentypVALUE { get; set; }
        public object SelectedID { get; private set; }
        public object SelectedVALUE { get; private set; }

        public frmSelektion(ColumnHeaderAutoResizeStyle pResizeStyle)
        {
            resizeStyle = pResizeStyle;
            txtFilter = new TextBox { Dock = DockStyle.Top };
            lvDaten = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            pnlButtons.Controls.AddRange(new Control[] { btnOK, btnAbbrechen });
            Controls.AddRange(new Control[] { lvDaten, txtFilter, pnlButtons });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            Size = new Size(400, 300);
            txtFilter.TextChanged += delegate { fillList(); };
            // A double click sets OK only while a row is selected.
            lvDaten.DoubleClick += delegate { if (lvDaten.SelectedItems.Count > 0) { DialogResult = DialogResult.OK; } };
            FormClosing += frmSelektion_FormClosing;
        }

        /// <summary>
        /// Baut Spalten und Zeilen der Liste aus TBLData neu auf.
        /// </summary>
        public void redrawControl()
        {
            lvDaten.Columns.Clear();
            if (TBLData == null)
                return;
            // Without SpaltenVISIBLE only the SpalteVALUE column is shown. Column names are
            // trimmed, and fillList looks up the row values by these trimmed names, so they must
            // match TBLData columns.
            string[] spalten = SpaltenVISIBLE ?? new string[] { SpalteVALUE };
            foreach (string spalte in spalten)
                lvDaten.Columns.Add(spalte.Trim(), spalte.Trim());
            fillList();
        }

        /// <summary>
        /// Zeigt die Zeilen, deren sichtbare Spalten den Filtertext enthalten.
        /// </summary>
        private void fillList()
        {
            lvDaten.BeginUpdate();
            lvDaten.Items.Clear();
            if (TBLData != null)
            {
                // Both sides are upper-cased, so matching ignores case.
                string filter = txtFilter.Text.ToUpper();
                foreach (DataRow row in TBLData.Rows)
                {
                    // Before redrawControl there are no columns, so each row has no values and
                    // only an empty filter lets it through.
                    string[] werte = new string[lvDaten.Columns.Count];
                    bool passt = filter.Length == 0;
                    for (int i = 0; i < werte.Length; i++)
                    {
                        werte[i] = row[lvDaten.Columns[i].Name].ToString();
                        // A row passes if any visible column contains the filter; for example,
                        // "ab" matches "xAByz".
                        passt |= werte[i].ToUpper().Contains(filter);
                    }
                    if (passt)
                        lvDaten.Items.Add(new ListViewItem(werte) { Tag = row });
                }
            }
            // Sizing after the rows are added lets the row contents count toward the column
            // widths.
            if (lvDaten.Columns.Count > 0 && resizeStyle != ColumnHeaderAutoResizeStyle.None)
                lvDaten.AutoResizeColumns(resizeStyle);
            lvDaten.EndUpdate();
        }

        /// <summary>
        /// Übernimmt bei OK die gewählte Zeile; ohne Auswahl bleibt der Dialog offen.
        /// </summary>
        private void frmSelektion_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            if (lvDaten.SelectedItems.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            DataRow row = (DataRow)lvDaten.SelectedItems[0].Tag;
            // SpalteID and SpalteVALUE are read from the row itself, so they need not be among the
            // visible columns.
            SelectedID = row[SpalteID];
            SelectedVALUE = row[SpalteVALUE];
        }
    }
}
