/*
 * Lets the user choose which stock item a consumption is booked on, together with the quantity and
 * the kind of consumption. The caller fills the list with SetInventarStandortList, shows the
 * dialog modally and, after OK, reads InventarId, StandortId, Menge and Verbrauchsart. Each list
 * row keeps its InventarStandortEx in Tag, and the ID properties read the selected row through
 * that tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace MiroVex.CTR.UserControls
{
    /// <summary>
    /// Modal dialog: picks the inventory item and location a consumption is booked on (from the
    /// stock on a vehicle's locations), with quantity and kind of consumption.
    /// </summary>
    public class VerbrauchZuweisen : Form
    {
        private Label lblCaption = new Label();
        private ListView lvInventar = new ListView();
        private NumericUpDown numMenge = new NumericUpDown();
        private TextBox txtVerbrauchsart = new TextBox();
        private Button btnOK = new Button();
        private Button btnAbbrechen = new Button();

        public VerbrauchZuweisen()
        {
            InitializeComponent();
        }

        public VerbrauchZuweisen(string pTitle) : this()
        {
            Text = pTitle;
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public int Menge
        {
            get { return (int)numMenge.Value; }
            // Clamped to the spin box range 1 to 100000, so 0 becomes 1 and 250000 becomes 100000
            // instead of throwing.
            set { numMenge.Value = Math.Max(numMenge.Minimum, Math.Min(numMenge.Maximum, value)); }
        }

        public string Verbrauchsart
        {
            get { return txtVerbrauchsart.Text; }
            set { txtVerbrauchsart.Text = value; }
        }

        private InventarStandortEx Selected
        {
            // Tag holds the InventarStandortEx placed there by SetInventarStandortList.
            get { return lvInventar.SelectedItems.Count > 0 ? (InventarStandortEx)lvInventar.SelectedItems[0].Tag : null; }
        }

        /// <summary>The selected inventory item, 0 without a selection.</summary>
        public int InventarId { get { return Selected != null ? Selected.InventarID : 0; } }

        /// <summary>The location of the selected stock, 0 without a selection.</summary>
        public int StandortId { get { return Selected != null ? Selected.StandortID : 0; } }

        /// <summary>Lists the stock the consumption can be booked on; pStandort is the vehicle's location.</summary>
        public void SetInventarStandortList(List<InventarStandortEx> pListe, Standort pStandort)
        {
            // The list is cleared before the null check, so a null list leaves it empty.
            lvInventar.Items.Clear();
            if (pListe == null) return;
            foreach (InventarStandortEx invStandort in pListe)
            {
                ListViewItem item = new ListViewItem(new string[] {
                    invStandort.InventarBezeichnung, invStandort.StandortBezeichnungKomplett, invStandort.Menge.ToString() });
                item.Tag = invStandort;
                lvInventar.Items.Add(item);
            }
        }

        /// <summary>
        /// OK stays disabled until a row is selected, and a double-click closes with OK only when a
        /// row is selected. The list is added first so that the bottom panel and the caption dock
        /// first and the list fills the space left between them.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            lblCaption.Dock = DockStyle.Top;
            lblCaption.Height = 28;
            lblCaption.Font = new Font(Font, FontStyle.Bold);
            lblCaption.TextAlign = ContentAlignment.MiddleLeft;

            lvInventar.Dock = DockStyle.Fill;
            lvInventar.View = System.Windows.Forms.View.Details;
            lvInventar.FullRowSelect = true;
            lvInventar.MultiSelect = false;
            lvInventar.HideSelection = false;
            lvInventar.Columns.Add("Inventar", 220);
            lvInventar.Columns.Add("Standort", 260);
            lvInventar.Columns.Add("Menge", 70);
            lvInventar.SelectedIndexChanged += delegate { btnOK.Enabled = Selected != null; };
            lvInventar.DoubleClick += delegate { if (Selected != null) { DialogResult = DialogResult.OK; Close(); } };

            Panel panelBottom = new Panel();
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 70;
            Label lblMenge = new Label { Text = "Menge", Location = new Point(8, 10), AutoSize = true };
            numMenge.Location = new Point(110, 8);
            numMenge.Maximum = 100000;
            numMenge.Minimum = 1;
            Label lblArt = new Label { Text = "Verbrauchsart", Location = new Point(8, 40), AutoSize = true };
            txtVerbrauchsart.Location = new Point(110, 38);
            txtVerbrauchsart.Width = 200;
            btnOK.Text = "OK";
            btnOK.Enabled = false;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(380, 36);
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            btnAbbrechen.Location = new Point(465, 36);
            panelBottom.Controls.AddRange(new Control[] { lblMenge, numMenge, lblArt, txtVerbrauchsart, btnOK, btnAbbrechen });

            Controls.Add(lvInventar);
            Controls.Add(panelBottom);
            Controls.Add(lblCaption);
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(570, 360);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }
    }
}
