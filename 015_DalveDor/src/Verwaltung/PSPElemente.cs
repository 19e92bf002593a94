/*
 * Builds a fixed dialog in code with three labelled text boxes and two check boxes. The action
 * button reads Anlegen or Speichern according to the mode. In Neu mode the fields start empty with
 * Aktiv checked; in any other mode a non-null row prefills them. The action button stays disabled
 * while Element is blank. On click it either adds a new element or updates the one with the row's
 * ID, trimming all text, and then closes with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DalveDor.Verwaltung
{
    /// <summary>
    /// Creates or edits one PSP element (MOD_BESTELLWESEN_PSPELEMENTE: Element, Text, Nummer,
    /// Investiv, Aktiv). In Bearbeiten mode the row must provide those columns and "ID".
    /// Returns OK after saving, so the list reloads.
    /// </summary>
    public class PSPElemente : Form
    {
        private Global.Formtyp FormTyp;
        private DataRow _drPSPElement = null;

        private TextBox txtElement;
        private TextBox txtText;
        private TextBox txtNummer;
        private CheckBox cbInvestiv;
        private CheckBox cbAktiv;
        private Button btnAktion;
        private Button btnAbbrechen;

        public PSPElemente(Global.Formtyp pFormTyp, DataRow drPSPElement)
        {
            FormTyp = pFormTyp;
            _drPSPElement = drPSPElement;

            this.Size = new Size(440, 250);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            txtElement = AddTextBox("Element", 12);
            txtText = AddTextBox("Text", 42);
            txtNummer = AddTextBox("Nummer", 72);
            cbInvestiv = new CheckBox();
            cbInvestiv.Text = "Investiv";
            cbInvestiv.Location = new Point(120, 102);
            cbAktiv = new CheckBox();
            cbAktiv.Text = "Aktiv";
            cbAktiv.Location = new Point(120, 128);
            // A new element starts active; a prefilled row overrides this.
            cbAktiv.Checked = true;

            btnAktion = new Button();
            btnAktion.Location = new Point(12, 170);
            btnAktion.Size = new Size(150, 23);
            btnAktion.Click += new EventHandler(btnAktion_Click);
            btnAbbrechen = new Button();
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.Location = new Point(262, 170);
            btnAbbrechen.Size = new Size(150, 23);
            btnAbbrechen.DialogResult = DialogResult.Cancel;

            this.Controls.Add(cbInvestiv);
            this.Controls.Add(cbAktiv);
            this.Controls.Add(btnAktion);
            this.Controls.Add(btnAbbrechen);
            this.CancelButton = btnAbbrechen;

            if (FormTyp == Global.Formtyp.Neu)
            {
                this.Text = "PSP-Element anlegen";
                this.btnAktion.Text = "Anlegen";
            }
            else if (_drPSPElement != null)
            {
                txtElement.Text = _drPSPElement["Element"].ToString();
                txtText.Text = _drPSPElement["Text"].ToString();
                txtNummer.Text = _drPSPElement["Nummer"].ToString();
                // The flags are compared as lower-cased text: a boolean true, whose text is
                // "True", checks the box, while DBNull, whose text is empty, leaves it unchecked.
                cbInvestiv.Checked = _drPSPElement["Investiv"].ToString().ToLower().Equals("true");
                cbAktiv.Checked = _drPSPElement["Aktiv"].ToString().ToLower().Equals("true");
                this.Text = "PSP-Element bearbeiten";
                this.btnAktion.Text = "Speichern";
            }
            // Element is the one field that must be filled.
            txtElement.TextChanged += delegate { btnAktion.Enabled = txtElement.Text.Trim().Length > 0; };
            // Set once by hand, because the prefilling above ran before the TextChanged handler
            // was attached; a row with an empty Element starts with the button disabled.
            btnAktion.Enabled = txtElement.Text.Trim().Length > 0;
        }

        private TextBox AddTextBox(string Bezeichnung, int y)
        {
            Label lbl = new Label();
            lbl.Text = Bezeichnung;
            // The label sits 3 pixels lower than its text box to line up with the text.
            lbl.Location = new Point(12, y + 3);
            lbl.AutoSize = true;
            TextBox txt = new TextBox();
            txt.Location = new Point(120, y);
            txt.Size = new Size(292, 20);
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            // Neu mode adds a row; every other mode updates the row whose ID is cast to int.
            if (FormTyp == Global.Formtyp.Neu)
                Global.DB.AddPSPElement(txtElement.Text.Trim(), txtText.Text.Trim(), txtNummer.Text.Trim(), cbInvestiv.Checked, cbAktiv.Checked);
            else
                Global.DB.UpdatePSPElement((int)_drPSPElement["ID"], txtElement.Text.Trim(), txtText.Text.Trim(), txtNummer.Text.Trim(), cbInvestiv.Checked, cbAktiv.Checked);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
