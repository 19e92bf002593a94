using System;
using System.Drawing;
using System.Windows.Forms;
using DalveDor.BLL;

namespace DalveDor.Forms
{
    /// <summary>
    /// Shows the SAP hand-over state of an order already marked for transfer: waiting, done or
    /// failed with SAP's message. The hand-over itself runs outside this program and only reads
    /// and writes the flags on MOD_BESTELLWESEN_BESTELLUNGEN. A failed order can be sent again
    /// (UpdateBestellungReSendToSAP); that returns OK so the overview reloads.
    /// </summary>
    public class SAPStatus : Form
    {
        private clsBestellung Bestellung;

        private Label lblStatus;
        private TextBox txtMeldung;
        private Button btnErneutSenden;
        private Button btnSchliessen;

        public SAPStatus(clsBestellung pBestellung)
        {
            this.Bestellung = pBestellung;

            this.Size = new Size(480, 260);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Text = "SAP";

            bool bFehler = Bestellung._SAPError.ToString().ToLower().Equals("true");
            bool bOk = Bestellung._SendToSAPOk.ToString().ToLower().Equals("true");

            lblStatus = new Label();
            lblStatus.Location = new Point(12, 12);
            lblStatus.AutoSize = true;
            // Error wins over success, as on the overview's SAP button.
            if (bFehler)
            {
                lblStatus.Text = Global.SAPFehler;
                lblStatus.ForeColor = Color.Red;
            }
            else if (bOk)
            {
                lblStatus.Text = Global.SAPOk;
                lblStatus.ForeColor = Color.Green;
            }
            else
                lblStatus.Text = Global.SAPWartend;

            txtMeldung = new TextBox();
            txtMeldung.Multiline = true;
            txtMeldung.ReadOnly = true;
            txtMeldung.ScrollBars = ScrollBars.Vertical;
            txtMeldung.Location = new Point(12, 40);
            txtMeldung.Size = new Size(440, 130);
            txtMeldung.Text = Bestellung._SAPErrorMessage == null ? "" : Bestellung._SAPErrorMessage.ToString();

            btnErneutSenden = new Button();
            btnErneutSenden.Text = Global.SAPSenden;
            btnErneutSenden.Location = new Point(12, 185);
            btnErneutSenden.Size = new Size(200, 23);
            btnErneutSenden.Visible = bFehler;
            btnErneutSenden.Click += new EventHandler(btnErneutSenden_Click);

            btnSchliessen = new Button();
            btnSchliessen.Text = "Schließen";
            btnSchliessen.Location = new Point(302, 185);
            btnSchliessen.Size = new Size(150, 23);
            btnSchliessen.DialogResult = DialogResult.Cancel;

            this.Controls.Add(lblStatus);
            this.Controls.Add(txtMeldung);
            this.Controls.Add(btnErneutSenden);
            this.Controls.Add(btnSchliessen);
            this.CancelButton = btnSchliessen;
        }

        /// <summary>
        /// Marks the failed order for transfer again: status 2, error cleared.
        /// </summary>
        public void ErneutSenden()
        {
            Global.DB.UpdateBestellungReSendToSAP(Bestellung);
            Bestellung._StatusID = 2;
            Global.DB.AddBestellungHistorie(Bestellung._ID, "SAP", Convert.ToString(Bestellung._SAPErrorMessage), "Bestellung erneut an SAP übertragen.", Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
        }

        private void btnErneutSenden_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Soll diese Bestellung an SAP übertragen werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ErneutSenden();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
