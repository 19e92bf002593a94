using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VellaRen.UserControls
{
    /// <summary>
    /// Left panel of OverviewMain: the barcode field (Enter reports the scan) and the list of
    /// messages, newest first, each in the colour it was sent with.
    /// </summary>
    public class ProgressArea : UserControl
    {
        public delegate void BarcodeScannedDelegate(object sender, BarCodeEventArgs be);

        [Description("Wird geworfen, wenn ein Barcode eingegeben wurde.")]
        public event BarcodeScannedDelegate OnBarcodeScanned;

        private Label lblBarcode;
        private TextBox txtBarcode;
        private ListView listViewMeldungen;
        private ColumnHeader columnMeldung;

        public ProgressArea()
        {
            lblBarcode = new Label();
            txtBarcode = new TextBox();
            listViewMeldungen = new ListView();
            columnMeldung = new ColumnHeader();
            SuspendLayout();

            lblBarcode.Dock = DockStyle.Top;
            lblBarcode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            lblBarcode.Height = 20;
            lblBarcode.Name = "lblBarcode";
            lblBarcode.Text = "Barcode";

            txtBarcode.Dock = DockStyle.Top;
            txtBarcode.Font = new Font("Microsoft Sans Serif", 12F);
            txtBarcode.Name = "txtBarcode";
            txtBarcode.TabIndex = 0;
            txtBarcode.KeyPress += new KeyPressEventHandler(txtBarcode_KeyPress);

            columnMeldung.Width = 1000;
            listViewMeldungen.Columns.Add(columnMeldung);
            listViewMeldungen.Dock = DockStyle.Fill;
            listViewMeldungen.HeaderStyle = ColumnHeaderStyle.None;
            listViewMeldungen.Name = "listViewMeldungen";
            listViewMeldungen.TabIndex = 1;
            listViewMeldungen.View = View.Details;

            Controls.Add(listViewMeldungen);
            Controls.Add(txtBarcode);
            Controls.Add(lblBarcode);
            Name = "ProgressArea";
            Size = new Size(354, 276);
            ResumeLayout(false);
            PerformLayout();
        }

        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                string barcode = txtBarcode.Text.Trim();
                txtBarcode.Clear();
                if (barcode.Length > 0 && OnBarcodeScanned != null)
                    OnBarcodeScanned(this, new BarCodeEventArgs(barcode));
            }
        }

        /// <summary>
        /// Adds a message on top of the list; a null colour keeps the list's own text colour.
        /// </summary>
        public void SetText(string message, Color? color)
        {
            // The DAL reports SQL errors on the thread that ran the query (the history is read in a
            // BackgroundWorker).
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string, Color?>(SetText), message, color);
                return;
            }
            ListViewItem item = new ListViewItem(DateTime.Now.ToLongTimeString() + "  " + message);
            if (color.HasValue)
                item.ForeColor = color.Value;
            listViewMeldungen.Items.Insert(0, item);
        }

        public void SetBarcodeFocus()
        {
            txtBarcode.Focus();
            txtBarcode.SelectAll();
        }
    }
}
