/*
 * The drop-down is bound to the rows GetAllStaus returns, showing Bezeichnung and holding ID as
 * the value. The SETSTATUS right on Global.Rechte both enables the list and shows OK. The current
 * status is picked in Load, not in the constructor. OK passes the selected ID to SetStatus.
 * SetStatus compares old and new IDs as text and only on a difference writes the ID into the
 * shared clsBestellung, saves it and logs a history entry. That entry uses names looked up from
 * the bound table. The dialog returns OK even when nothing changed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DalveDor.BLL;

namespace DalveDor.Forms
{
    /// <summary>
    /// Sets the status of an order from MOD_BESTELLWESEN_STATUS. Changing it needs the right
    /// SETSTATUS; without it the status is only shown. OK writes the status and a history entry;
    /// the order form then takes _StatusID from Bestellung.
    /// </summary>
    public class StatusAendern : Form
    {
        public clsBestellung Bestellung;

        private ComboBox cbStatus;
        private Button btnOK;
        private Button btnAbbrechen;

        public StatusAendern(clsBestellung pBestellung)
        {
            this.Bestellung = pBestellung;

            this.Size = new Size(340, 130);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Text = "Status";

            cbStatus = new ComboBox();
            cbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cbStatus.Location = new Point(12, 12);
            cbStatus.Size = new Size(300, 21);
            cbStatus.DisplayMember = "Bezeichnung";
            cbStatus.ValueMember = "ID";
            cbStatus.DataSource = Global.DB.GetAllStaus();
            cbStatus.Enabled = Global.Rechte.SETSTATUS;

            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(12, 55);
            btnOK.Size = new Size(140, 23);
            btnOK.Visible = Global.Rechte.SETSTATUS;
            btnOK.Click += new EventHandler(btnOK_Click);

            btnAbbrechen = new Button();
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.Location = new Point(172, 55);
            btnAbbrechen.Size = new Size(140, 23);
            btnAbbrechen.DialogResult = DialogResult.Cancel;

            this.Controls.Add(cbStatus);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnAbbrechen);
            this.CancelButton = btnAbbrechen;
            this.Load += new EventHandler(StatusAendern_Load);
        }

        private void StatusAendern_Load(object sender, EventArgs e)
        {
            // The current status is selected once the list is bound.
            if (Bestellung._StatusID != null && Bestellung._StatusID != DBNull.Value)
                cbStatus.SelectedValue = Convert.ToInt32(Bestellung._StatusID);
        }

        /// <summary>
        /// Writes the chosen status; choosing the status the order already has changes nothing.
        /// </summary>
        public void SetStatus(object StatusID)
        {
            // The old name is taken before _StatusID is overwritten below.
            string alt = StatusBezeichnung(Bestellung._StatusID);
            // Compared as text, so boxed IDs of different numeric types with the same value, such
            // as 3 and 3L, count as equal. Null and DBNull both give "" and so match each other.
            if (Convert.ToString(StatusID) != Convert.ToString(Bestellung._StatusID))
            {
                Bestellung._StatusID = StatusID;
                Global.DB.UpdateBestellungStatus(Bestellung);
                Global.DB.AddBestellungHistorie(Bestellung._ID, "Status", alt, StatusBezeichnung(StatusID), Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
            }
        }

        private string StatusBezeichnung(object StatusID)
        {
            // The lookup goes through the combo's bound table, so the history shows names rather
            // than IDs.
            DataTable dt = cbStatus.DataSource as DataTable;
            if (dt != null)
                foreach (DataRow dr in dt.Rows)
                    if (dr["ID"].ToString() == Convert.ToString(StatusID))
                        return dr["Bezeichnung"].ToString();
            // An ID with no matching row, or a source that is not a DataTable, is logged as its
            // own text; for example 7 gives "7", and null gives "".
            return Convert.ToString(StatusID);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A null SelectedValue, as with an empty list, skips the write but still closes with
            // OK.
            if (cbStatus.SelectedValue != null)
                SetStatus(cbStatus.SelectedValue);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
