/*
 * Dialog for entering one new contact option. The caller opens it modally and, after
 * DialogResult.OK, reads the chosen type and the two texts through the three properties. The type
 * list is loaded once from the database passed to the constructor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Dialog für eine neue Kontaktmöglichkeit: Art (aus TBL_TELEFON_TYPEN), Daten und Bemerkungen.
    /// OK ist erst mit gewählter Art und Daten möglich.
    /// </summary>
    public class frmAddKontaktart : Form
    {
        private ComboBox cbArt;
        private TextBox txtDaten;
        private TextBox txtBemerkungen;
        private Button btnOK;

        public frmAddKontaktart(CTRDB pDB)
        {
            Text = "Kontaktmöglichkeit";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 110);
            // DropDownList allows only entries from the list; each entry is displayed through its
            // Bezeichnung member.
            cbArt = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 6), Width = 190, DisplayMember = "Bezeichnung" };
            txtDaten = new TextBox { Location = new Point(100, 32), Width = 190 };
            txtBemerkungen = new TextBox { Location = new Point(100, 58), Width = 190 };
            // Starts disabled; the check below enables it.
            btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(134, 84), Enabled = false };
            Button btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(215, 84) };
            Controls.AddRange(new Control[] {
                new Label { Text = "Art", Location = new Point(6, 9), AutoSize = true }, cbArt,
                new Label { Text = "Daten", Location = new Point(6, 35), AutoSize = true }, txtDaten,
                new Label { Text = "Bemerkungen", Location = new Point(6, 61), AutoSize = true }, txtBemerkungen,
                btnOK, btnAbbrechen });
            // Enter presses OK only while the button is enabled.
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;

            // Each row becomes a KontaktArt from its ID, converted with Convert.ToInt32, and its
            // TypBezeichnung text; the list is sorted by that text in the query.
            foreach (DataRow row in pDB.getTableBySQL("SELECT ID, TypBezeichnung FROM TBL_TELEFON_TYPEN ORDER BY TypBezeichnung").Rows)
                cbArt.Items.Add(new KontaktArt(Convert.ToInt32(row["ID"]), row["TypBezeichnung"].ToString()));
            // Text that is only spaces does not count as data; for example, "  " keeps OK
            // disabled. Remarks are optional.
            EventHandler pruefen = delegate { btnOK.Enabled = cbArt.SelectedItem != null && txtDaten.Text.Trim().Length > 0; };
            cbArt.SelectedIndexChanged += pruefen;
            txtDaten.TextChanged += pruefen;
        }

        /// <summary>
        /// Null while no type is selected.
        /// </summary>
        public KontaktArt KontaktArt { get { return (KontaktArt)cbArt.SelectedItem; } }
        /// <summary>
        /// Returned as typed, without trimming.
        /// </summary>
        public string KontaktDaten { get { return txtDaten.Text; } }
        public string KontaktBemerkungen { get { return txtBemerkungen.Text; } }
    }
}
