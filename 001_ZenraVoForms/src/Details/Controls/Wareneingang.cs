/*
 * Dialog that books an incoming quantity of one item at a chosen location. bindData must run
 * first, because it stores the item ID and lists the active locations the user may use. Buchen
 * reads the item fresh for its cost centre and department and calls the stock-change service. Only
 * on success does it raise Wareneingang_event and close with OK; a failed booking shows an error
 * and leaves the dialog open.
 */
using System;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace ZenraVo.Forms.Details.Controls
{
    /// <summary>
    /// Wareneingang eines Inventars: die eingegangene Menge wird an einem Standort gebucht
    /// (Verbrauchsart W_EINGANG) und mit Wareneingang_event gemeldet; Menge ist dort die
    /// hinzugekommene Menge.
    /// </summary>
    public class Wareneingang : Form
    {
        public class WareneingangEventArgs : EventArgs
        {
            public enum Status { Standort, Personal }

            private int inventarID, standortID;
            private decimal menge;
            private Status standortTyp;

            public WareneingangEventArgs(decimal pMenge, int pInventarID, int pStandortID, Status pStandortTyp)
            {
                menge = pMenge;
                inventarID = pInventarID;
                standortID = pStandortID;
                standortTyp = pStandortTyp;
            }

            public int InventarID { get { return inventarID; } }
            public int StandortID { get { return standortID; } }
            public decimal Menge { get { return menge; } }
            public Status StandortTyp { get { return standortTyp; } }
        }

        public delegate void WareneingangDelegate(object sender, WareneingangEventArgs e);
        public event WareneingangDelegate Wareneingang_event;

        private int inventarid;
        private ComboBox cbStandort = new ComboBox();
        private NumericUpDown numMenge = new NumericUpDown();
        private TextBox txtGrund = new TextBox();
        private Button btnBuchen = new Button();

        public Wareneingang()
        {
            Controls.Add(new Label { Text = "Standort", Left = 12, Top = 15, Width = 80 });
            Controls.Add(new Label { Text = "Menge", Left = 12, Top = 45, Width = 80 });
            Controls.Add(new Label { Text = "Grund", Left = 12, Top = 75, Width = 80 });
            cbStandort.SetBounds(100, 12, 300, 20);
            cbStandort.DropDownStyle = ComboBoxStyle.DropDownList;
            numMenge.SetBounds(100, 42, 100, 20);
            numMenge.DecimalPlaces = 2;
            // A decimal with scale 2 gives a minimum of 0.01, matching the two decimal places
            // shown, so zero or negative amounts cannot be entered.
            numMenge.Minimum = new decimal(1, 0, 0, false, 2);
            numMenge.Maximum = new decimal(99999999);
            numMenge.Value = 1;
            txtGrund.SetBounds(100, 72, 300, 20);
            btnBuchen.SetBounds(315, 102, 85, 25);
            btnBuchen.Text = "Buchen";
            btnBuchen.Click += new EventHandler(btnBuchen_Click);
            Controls.AddRange(new Control[] { cbStandort, numMenge, txtGrund, btnBuchen });
            AcceptButton = btnBuchen;
            ClientSize = new System.Drawing.Size(412, 139);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
            GlobalData.Feldformat.Format(this);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        public void bindData(int pInventarID, StandortDictionary pStandorte)
        {
            inventarid = pInventarID;
            cbStandort.Items.Clear();
            // Only locations the current user is permitted to use, in sorted order, and of those
            // only the active ones.
            foreach (Standort s in pStandorte.ValuesBerechtigt(GlobalData.UserRights).ValuesSorted)
                if (s.Aktiv) cbStandort.Items.Add(s);
            cbStandort.DisplayMember = "BezeichnungKomplett";
            // With no location to offer the button stays disabled, so btnBuchen_Click never runs
            // against an empty list.
            btnBuchen.Enabled = cbStandort.Items.Count > 0;
            if (cbStandort.Items.Count > 0) cbStandort.SelectedIndex = 0;
        }

        private void btnBuchen_Click(object sender, EventArgs e)
        {
            Standort standort = (Standort)cbStandort.SelectedItem;
            InventarDB invDB = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
            // The item is read from the database at booking time, so the booking carries its
            // current cost centre and department.
            Inventar inv = invDB.getInventar(inventarid);
            // A missing cost centre or department becomes a null ID.
            int? kst = inv.Kostenstelle == null ? (int?)null : inv.Kostenstelle.ID;
            int? abt = inv.Abteilung == null ? (int?)null : inv.Abteilung.ID;
            // An empty reason is replaced by "Wareneingang"; a reason of only spaces is kept as it
            // is.
            string grund = txtGrund.Text.Length > 0 ? txtGrund.Text : "Wareneingang";

            Bestandsveraenderungsservice service = new Bestandsveraenderungsservice(GlobalData.DB.DAL, GlobalData.UserRights);
            // The amount booked is numMenge.Value, e.g. 2.50 adds 2.50 units, and the same value
            // goes out as Menge in the event.
            if (service.WareneingangBuchen(inventarid, standort.ID, null, kst, abt, numMenge.Value, grund))
            {
                if (Wareneingang_event != null)
                    Wareneingang_event(this, new WareneingangEventArgs(numMenge.Value, inventarid, standort.ID, WareneingangEventArgs.Status.Standort));
                // Setting DialogResult closes the form when it is shown modally.
                DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show("Inventarbestand konnte nicht geändert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
