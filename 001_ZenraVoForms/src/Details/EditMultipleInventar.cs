/*
 * Dialog that sets department, product group and status on a list of items at once. Each combo
 * starts with the "(unverändert)" string, followed by the permitted departments and product groups
 * in sorted order, and by all statuses. On OK every item is loaded, and each field whose selection
 * is a real object is assigned; the other fields keep their values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace ZenraVo.Forms.Details
{
    /// <summary>
    /// Ändert Abteilung, Warengruppe und Status mehrerer Inventare auf einmal. Ein Feld, das auf
    /// "(unverändert)" bleibt, wird nicht geschrieben.
    /// </summary>
    public class EditMultipleInventar : Form
    {
        private const string Unveraendert = "(unverändert)";
        private List<int> inventarIDs;
        private ComboBox cbAbteilung = new ComboBox(), cbWarengruppe = new ComboBox(), cbStatus = new ComboBox();
        private Button btnOK = new Button(), btnAbbrechen = new Button();

        public EditMultipleInventar(List<int> pInventarIDs)
        {
            inventarIDs = pInventarIDs;
            Text = inventarIDs.Count + " Inventare";
            int top = 12;
            foreach (ComboBox cb in new ComboBox[] { cbAbteilung, cbWarengruppe, cbStatus })
            {
                // The label text depends on which combo is being laid out, and each row sits 30
                // pixels below the one before.
                Controls.Add(new Label { Text = cb == cbAbteilung ? "Abteilung" : cb == cbWarengruppe ? "Warengruppe" : "Status", Left = 12, Top = top + 3, Width = 90 });
                cb.SetBounds(110, top, 300, 20);
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Items.Add(Unveraendert);
                Controls.Add(cb);
                top += 30;
            }
            foreach (Abteilung a in GlobalData.Abteilungen.ValuesBerechtigt(GlobalData.UserRights).ValuesSorted) cbAbteilung.Items.Add(a);
            foreach (Warengruppe w in GlobalData.Warengruppen.ValuesBerechtigt(GlobalData.UserRights).ValuesSorted) cbWarengruppe.Items.Add(w);
            // Statuses are not filtered by user rights, unlike departments and product groups.
            foreach (InventarStatus s in GlobalData.InventarStatus.Values) cbStatus.Items.Add(s);
            cbAbteilung.DisplayMember = cbWarengruppe.DisplayMember = "BezeichnungKomplett";
            cbStatus.DisplayMember = "Bezeichnung";
            // Index 0 is the "(unverändert)" entry, so by default OK changes nothing.
            cbAbteilung.SelectedIndex = cbWarengruppe.SelectedIndex = cbStatus.SelectedIndex = 0;

            btnOK.SetBounds(234, top, 85, 25);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnAbbrechen.SetBounds(325, top, 85, 25);
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { btnOK, btnAbbrechen });
            CancelButton = btnAbbrechen;
            // After three rows top is 12 + 3 × 30 = 102; the buttons sit there, and the client
            // height becomes 102 + 37 = 139.
            ClientSize = new System.Drawing.Size(422, top + 37);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            GlobalData.Feldformat.Format(this);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            InventarDB invDB = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
            foreach (int id in inventarIDs)
            {
                // Each item is loaded and changed in turn, and every assignment is passed the
                // current user.
                Inventar inv = invDB.getInventar(id);
                // The placeholder is a string, so this type test fails for it and the field is
                // skipped; only a chosen department object is assigned.
                if (cbAbteilung.SelectedItem is Abteilung) invDB.assignAbteilung(inv, (Abteilung)cbAbteilung.SelectedItem, GlobalData.CurrentUser);
                if (cbWarengruppe.SelectedItem is Warengruppe) invDB.assignWarengruppe(inv, (Warengruppe)cbWarengruppe.SelectedItem, GlobalData.CurrentUser);
                if (cbStatus.SelectedItem is InventarStatus) invDB.assignStatus(inv, (InventarStatus)cbStatus.SelectedItem, GlobalData.CurrentUser);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
