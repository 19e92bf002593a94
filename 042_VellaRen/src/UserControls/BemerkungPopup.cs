/*
 * A fixed-size modal text prompt with a multiline box limited to 450 characters and OK and Cancel
 * buttons. Both buttons close the form with their DialogResult, and AcceptButton and CancelButton
 * tie them to Enter and Escape. Bemerkung can be read once the dialog has closed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VellaRen.UserControls
{
    /// <summary>
    /// Asks for the remark stored with a cancellation (VerbrauchsbuchungController.VerbrauchStornieren).
    /// </summary>
    public class BemerkungPopup : Form
    {
        private TextBox txtBemerkung;
        private Button btnOK;
        private Button btnAbbrechen;

        public string Bemerkung
        {
            // Trimmed on every read, so input made only of spaces gives an empty string.
            get { return txtBemerkung.Text.Trim(); }
        }

        public BemerkungPopup()
        {
            txtBemerkung = new TextBox();
            btnOK = new Button();
            btnAbbrechen = new Button();
            SuspendLayout();

            txtBemerkung.Location = new Point(12, 12);
            txtBemerkung.MaxLength = 450;
            txtBemerkung.Multiline = true;
            txtBemerkung.Name = "txtBemerkung";
            txtBemerkung.Size = new Size(360, 90);
            txtBemerkung.TabIndex = 0;

            // A button's DialogResult closes a modal form on click, so neither button needs a
            // handler.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(216, 112);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";

            btnAbbrechen.DialogResult = DialogResult.Cancel;
            btnAbbrechen.Location = new Point(297, 112);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(75, 23);
            btnAbbrechen.TabIndex = 2;
            btnAbbrechen.Text = "Abbrechen";

            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(384, 147);
            Controls.Add(txtBemerkung);
            Controls.Add(btnOK);
            Controls.Add(btnAbbrechen);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BemerkungPopup";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Bemerkung";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
