/*
 * Edits the discount held in the clsBestellung it is given, prefilling the radio pair and the text
 * box from _RabattProzent and _Rabatt. In read-only mode the inputs are disabled and OK is hidden,
 * so only cancel remains. OK validates the text and writes both fields into that same object
 * before saving. It then logs a history entry only when the formatted text before and after
 * differ. Because the object is changed in place, the new values are already in Bestellung when
 * ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalveDor.BLL;

namespace DalveDor.Forms
{
    /// <summary>
    /// Sets the discount of an order, as a percentage (RabattProzent true) or as an amount in
    /// euro. OK writes the discount (UpdateBestellungRabatt) and a history entry; the order form
    /// then takes _RabattProzent and _Rabatt from Bestellung and recomputes its totals.
    /// </summary>
    public class Rabatt : Form
    {
        public clsBestellung Bestellung;

        private RadioButton rbProzent;
        private RadioButton rbBetrag;
        private TextBox txtRabatt;
        private Button btnOK;
        private Button btnAbbrechen;
        // the discount as it was, for the history entry
        private string alt = "";

        public Rabatt(clsBestellung pBestellung, bool bSchreibschutz)
        {
            this.Bestellung = pBestellung;

            this.Size = new Size(340, 170);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Text = "Rabatt";

            rbProzent = new RadioButton();
            rbProzent.Text = "%";
            rbProzent.Location = new Point(12, 12);
            rbProzent.AutoSize = true;
            rbBetrag = new RadioButton();
            rbBetrag.Text = "€";
            rbBetrag.Location = new Point(90, 12);
            rbBetrag.AutoSize = true;

            txtRabatt = new TextBox();
            txtRabatt.Location = new Point(12, 45);
            txtRabatt.Size = new Size(300, 20);

            // A discount never set counts as a percentage, as in the order form's totals.
            bool prozent = Bestellung._RabattProzent == null || Bestellung._RabattProzent == DBNull.Value || Convert.ToBoolean(Bestellung._RabattProzent);
            rbProzent.Checked = prozent;
            rbBetrag.Checked = !prozent;
            if (Bestellung._Rabatt != null && Bestellung._Rabatt != DBNull.Value)
            {
                // F2 follows the current culture, so 12.5 shows as "12,50" under a German culture,
                // the form the validation message asks for.
                txtRabatt.Text = Convert.ToDecimal(Bestellung._Rabatt).ToString("F2");
                // For example "12,50 %". With no discount, alt stays empty, so setting 5 later
                // logs "" to "5,00 %".
                alt = txtRabatt.Text + (prozent ? " %" : " €");
            }

            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(12, 95);
            btnOK.Size = new Size(140, 23);
            btnOK.Click += new EventHandler(btnOK_Click);

            btnAbbrechen = new Button();
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.Location = new Point(172, 95);
            btnAbbrechen.Size = new Size(140, 23);
            btnAbbrechen.DialogResult = DialogResult.Cancel;

            if (bSchreibschutz)
            {
                rbProzent.Enabled = false;
                rbBetrag.Enabled = false;
                txtRabatt.ReadOnly = true;
                // With OK hidden, only Abbrechen or the window close remain, and both return
                // Cancel.
                btnOK.Visible = false;
            }

            this.Controls.Add(rbProzent);
            this.Controls.Add(rbBetrag);
            this.Controls.Add(txtRabatt);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnAbbrechen);
            this.CancelButton = btnAbbrechen;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stays 0 when the field is empty, since TryParse is then never called.
            decimal dRabatt = 0;
            // An empty field removes the discount.
            if (txtRabatt.Text.Trim().Length > 0 && (!Decimal.TryParse(txtRabatt.Text.Trim(), out dRabatt) || dRabatt < 0))
            {
                // Reached for text that does not parse or is negative, such as "abc" or "-5";
                // nothing is saved and the dialog stays open.
                MessageBox.Show("Bitte geben Sie einen gültigen Rabatt in der Form '12,34' ein.", "Hinweis");
                return;
            }

            // The type is stored even when the discount is removed.
            Bestellung._RabattProzent = rbProzent.Checked;
            if (txtRabatt.Text.Trim().Length > 0)
                Bestellung._Rabatt = dRabatt;
            else
                Bestellung._Rabatt = DBNull.Value;
            // Built with the same F2 format and suffix as alt, so an unchanged value gives an
            // equal string. A change of type alone, from "12,50 %" to "12,50 €", counts as a
            // change.
            string neu = Bestellung._Rabatt == DBNull.Value ? "" : dRabatt.ToString("F2") + (rbProzent.Checked ? " %" : " €");

            // The order is saved before the history entry is written.
            Global.DB.UpdateBestellungRabatt(Bestellung);
            if (alt != neu)
                Global.DB.AddBestellungHistorie(Bestellung._ID, "Rabatt", alt, neu, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}
