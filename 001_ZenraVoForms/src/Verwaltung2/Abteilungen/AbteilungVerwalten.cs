/*
 * Inserts a new row into TBL_ABTEILUNGEN, or updates the name, Kürzel and Aktiv flag of an
 * existing row, depending on the Status given to the constructor. The constructor builds the
 * controls and prefills them only in Aktualisieren mode. btnAktion_Click builds one parameter set
 * used by both statements and adds only the parameter its mode needs. After an insert, the new ID
 * gets an object right, and a modal rights dialog opens for that ID. In both modes the cached
 * departments are reloaded before the form closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.DAL;

namespace ZenraVo.Forms.Verwaltung2.Abteilungen
{
    /// <summary>
    /// Legt eine Abteilung an (Neu: die übergebene Abteilung wird die übergeordnete, null für die
    /// oberste Ebene) oder ändert Name, Kürzel und Status der übergebenen Abteilung
    /// (Aktualisieren). Danach wird GlobalData.Abteilungen neu geladen.
    /// </summary>
    public class AbteilungVerwalten : Form
    {
        /// <summary>
        /// In Neu mode the passed Abteilung is the parent, and null means top level. In
        /// Aktualisieren mode it must be non-null, because its fields are read without a check.
        /// </summary>
        public enum Status { Neu, Aktualisieren };

        private Status myStatus;
        /// <summary>
        /// Holds the parent in Neu mode and the edited record in Aktualisieren mode.
        /// </summary>
        private BLL.Abteilung abteilung;
        private TextBox txtName = new TextBox();
        private TextBox txtKuerzel = new TextBox();
        private CheckBox chkAktiv = new CheckBox();
        private Button btnAktion = new Button();
        private Button btnAbbrechen = new Button();

        public AbteilungVerwalten(Status pStatus, BLL.Abteilung pAbteilung)
        {
            myStatus = pStatus;
            abteilung = pAbteilung;

            Label lblName = new Label { Text = "Name", Left = 12, Top = 15, Width = 80 };
            Label lblKuerzel = new Label { Text = "Kürzel", Left = 12, Top = 45, Width = 80 };
            txtName.SetBounds(100, 12, 250, 20);
            txtKuerzel.SetBounds(100, 42, 100, 20);
            chkAktiv.SetBounds(100, 70, 150, 20);
            chkAktiv.Text = "Aktiv";
            btnAktion.SetBounds(174, 100, 85, 25);
            btnAktion.Text = "OK";
            btnAbbrechen.SetBounds(265, 100, 85, 25);
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            btnAktion.Click += new EventHandler(btnAktion_Click);
            // Enables OK only when the name contains non-blank text. For example, "  " trims to
            // length 0 and disables it.
            txtName.TextChanged += delegate { btnAktion.Enabled = txtName.Text.Trim().Length > 0; };
            Controls.AddRange(new Control[] { lblName, txtName, lblKuerzel, txtKuerzel, chkAktiv, btnAktion, btnAbbrechen });
            AcceptButton = btnAktion;
            CancelButton = btnAbbrechen;
            ClientSize = new System.Drawing.Size(362, 137);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);

            if (myStatus == Status.Aktualisieren)
            {
                Text = abteilung.BezeichnungKomplett;
                txtName.Text = abteilung.Bezeichnung;
                txtKuerzel.Text = abteilung.Kuerzel;
                chkAktiv.Checked = abteilung.Aktiv;
            }
            else
            {
                // The title shows the parent's full name, or stays empty for a top-level
                // department.
                Text = abteilung == null ? "" : abteilung.BezeichnungKomplett;
                chkAktiv.Checked = true;
            }
            // In Neu mode txtName stays empty and TextChanged never fires, so this line sets the
            // starting state: OK disabled.
            btnAktion.Enabled = txtName.Text.Trim().Length > 0;

            GlobalData.Feldformat.Format(this);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@Name", txtName.Text.Trim(), SqlDbType.NVarChar);
            // A blank Kürzel is stored as NULL rather than an empty string. For example, "   "
            // becomes null.
            param.Add("@Kuerzel", txtKuerzel.Text.Trim().Length == 0 ? null : txtKuerzel.Text.Trim(), SqlDbType.NVarChar);
            param.Add("@Aktiv", chkAktiv.Checked, SqlDbType.Bit);
            if (myStatus == Status.Neu)
            {
                // The cast to object lets the ternary mix null and int. A null parent writes
                // ParentID NULL.
                param.Add("@ParentID", abteilung == null ? null : (object)abteilung.ID, SqlDbType.Int);
                // OUTPUT INSERTED.ID returns the generated key. That key, as a string, is the ID
                // used for the rights calls.
                string id = GlobalData.DB.DAL.getScalarAllowNullParams("INSERT INTO TBL_ABTEILUNGEN (ParentID, Name, Kuerzel, Aktiv) OUTPUT INSERTED.ID VALUES (@ParentID, @Name, @Kuerzel, @Aktiv)", param);
                // Rechte für die neue Abteilung: wie bei Kostenstellen erst zuweisen, dann vergeben lassen
                GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Abteilung", id);
                // The right is set first, then the rights dialog opens for the same ID and type
                // name. ShowDialog blocks, so the reload below waits until that dialog closes.
                new DlgRechteVergabe(id, "ZenraVo.BLL.Abteilung", GlobalData.UserRights, GlobalData.DB.DAL).ShowDialog();
            }
            else
            {
                param.Add("@ID", abteilung.ID, SqlDbType.Int);
                // The scalar call only executes the UPDATE, and its result is ignored.
                GlobalData.DB.DAL.getScalarAllowNullParams("UPDATE TBL_ABTEILUNGEN SET Name = @Name, Kuerzel = @Kuerzel, Aktiv = @Aktiv WHERE ID = @ID", param);
            }
            // The reload runs in both modes before DialogResult is set, so callers see the change
            // once ShowDialog returns.
            GlobalData.refreshAbteilungen(true);
            DialogResult = DialogResult.OK;
        }
    }
}
