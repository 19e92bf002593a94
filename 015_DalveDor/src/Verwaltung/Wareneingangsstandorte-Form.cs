/*
 * Shows the locations linked to one user ID and lets the caller add, remove or mark one as default
 * through Global.DB. The constructor picks a mode. Verwaltung fills the picker with a query of
 * locations that carry the WARENEINGANG/STANDORT attribute and are not yet linked to the user.
 * Benutzer hides adding and deleting and only allows choosing a default. Every change ends in
 * FillListView, which reloads the rows and disables the buttons. They are enabled again only by a
 * new selection or a valid picker value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DalveDor.Verwaltung
{
    public partial class Wareneingangsstandorte : Form
    {
        private string BenutzerID;

        public enum Formtyp {Verwaltung = 0,Benutzer = 1}
        /// <summary>
        /// Kept so tsbSetDefault_Click knows to close the dialog with OK in Benutzer mode.
        /// </summary>
        private Formtyp ft = Formtyp.Verwaltung;  
 
        public Wareneingangsstandorte(string pBenutzerID, Formtyp FormTyp)
        {
            InitializeComponent();

            BenutzerID = pBenutzerID;
        
        ft = FormTyp;

            if (FormTyp == Formtyp.Verwaltung)
            {
                // The user ID is placed into the SQL text with each single quote doubled, so a'b
                // becomes a''b, and a null ID becomes an empty string.
                feldStandort.AuswahlBoxSQL =
                    @"SELECT SO.Name, SO.ID, TBL_ATTRIBUTE.Code, SO.Aktiv
                    FROM TBL_STANDORTE SO RIGHT OUTER JOIN
                    TBL_STANDORTE_ATTRIBUTE ON SO.ID = TBL_STANDORTE_ATTRIBUTE.StandortID RIGHT OUTER JOIN
                    TBL_ATTRIBUTE ON TBL_STANDORTE_ATTRIBUTE.AttributID = TBL_ATTRIBUTE.ID
                    WHERE (TBL_ATTRIBUTE.Code = 'WARENEINGANG') AND (TBL_ATTRIBUTE.Type = 'STANDORT')
                    AND (NOT EXISTS (SELECT * FROM MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER
                    WHERE SO.ID = MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER.StandortID 
                    AND  MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER.BenutzerID  = '" + (BenutzerID ?? "").Replace("'", "''") + "'))";

                feldStandort.DAL = Global.DAL;
            }
            else
            {
                this.Text = "Meine Wareneingangsstandorte";
                // The list moves up and grows by the 24 pixels freed by the hidden picker row: 78
                // - 54 = 24 and 208 + 24 = 232.
                lvStandorte.Location = new Point(13, 54);
                lvStandorte.Size = new Size(473, 232);
                tsbDelete.Visible = false;
                btnAdd.Visible = false;
                feldStandort.Visible = false;
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Wareneingangsstandorte_Load(object sender, EventArgs e)
        {
            FillListView();
        }

        private void FillListView()
        {
            // Clearing the list drops the selection, so delete and default stay disabled until
            // SelectedIndexChanged fires again.
            btnAdd.Enabled = false;
            tsbDelete.Enabled = false;
            tsbSetDefault.Enabled = false;
            btnAdd.Text = "hinzufügen";
            feldStandort.bindControl(null);

            lvStandorte.Items.Clear();            

            System.Data.DataTable _WEL = Global.DB.GetWareneingangsstandorteByBenutzerID(BenutzerID);

            if (_WEL != null)
            {
                foreach (System.Data.DataRow row in _WEL.Rows)
                {                    
                    // Each item holds two keys. Tag holds the row ID passed to
                    // DeleteWareneingangsstandort. Name holds the StandortID used when setting the
                    // default.
                    ListViewItem li = new ListViewItem(row["Name"].ToString());
                    li.Tag = row["ID"];
                    li.Name = row["StandortID"].ToString();

                    // The value is compared as lower-cased text, so a boolean True and the string
                    // "True" both turn the item green. DBNull gives an empty string and leaves the
                    // item uncoloured.
                    if (row["DefaultWert"].ToString().ToLower().Equals("true")) li.ForeColor = Color.Green;
                    
                    lvStandorte.Items.Add(li);
                }
            }            
        }

        private void lvStandorte_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvStandorte.SelectedItems.Count > 0)
            {
                tsbDelete.Enabled = true;
                tsbSetDefault.Enabled = true;
            }
            else
            {
                tsbDelete.Enabled = false;
                tsbSetDefault.Enabled = false;
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (lvStandorte.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("Soll der Wareneingangsstandort '" + lvStandorte.SelectedItems[0].SubItems[0].Text + "' wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        // If the delete throws, only the hint is shown and the list is not
                        // reloaded.
                        Global.DB.DeleteWareneingangsstandort(lvStandorte.SelectedItems[0].Tag);  
                        FillListView();
                    }
                    catch
                    {
                        MessageBox.Show("Fehler beim löschen des Wareneingangsstandortes. Möglicherweise wird dieser bereits verwendet.", "Hinweis");
                    }
                }
            }
        }

        private void tsbSetDefault_Click(object sender, EventArgs e)
        {
            if (lvStandorte.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("Soll der Wareneingangsstandort '" + lvStandorte.SelectedItems[0].SubItems[0].Text + "' als Standard festgelegt werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The user's defaults are reset first, and only then is the selected
                    // StandortID marked as default.
                    Global.DB.UpdateWareneingangsstandortResetDefaults(BenutzerID);
                    Global.DB.UpdateWareneingangsstandortSetDefault(lvStandorte.SelectedItems[0].Name, BenutzerID, true);                    
                    // The global default changes only when the edited user is the logged-in one.
                    // Both IDs are compared as strings.
                    if (BenutzerID == Global.BenutzerID.ToString()) Global.WareneingansstandortID = lvStandorte.SelectedItems[0].Name;

                    if (ft == Formtyp.Benutzer)
                    {
                        // Close does not end this method, so FillListView below still runs
                        // afterwards.
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }

                    FillListView();
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            bool isDefault = false;

            // The first location added to an empty list becomes the default. The WertID comes from
            // the picker, and btnAdd is enabled only while that value is valid.
            if (lvStandorte.Items.Count == 0)
                isDefault = true;

            Global.DB.AddWareneingangsstandort(feldStandort.WertID, BenutzerID, isDefault);
            FillListView();
        }

        private void feldStandort_HasChanged(object sender, EventArgs e)
        {
            // btnAdd simply follows the picker's IstKorrekt after every change.
            if (feldStandort.IstKorrekt)
            {
                btnAdd.Enabled = true;
            }
            else
            {
                btnAdd.Enabled = false;
            }
        }
    }
}
