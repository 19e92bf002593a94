/*
 * Shows a fixed-size message after an export, with a close button that returns Cancel and an
 * optional "Datei öffnen" button that returns OK, so the caller can open the file based on
 * ShowDialog's result.
 */
using System.Windows.Forms;

namespace DormeVo.Contract
{
    /// <summary>
    /// Meldet das Ergebnis eines Exports; "Datei öffnen" schließt mit DialogResult.OK.
    /// </summary>
    public class ResultDialog : Form
    {
        private Label lblMessage = new Label();
        private Button btnOpenFile = new Button();
        private Button btnClose = new Button();

        public ResultDialog()
        {
            lblMessage.SetBounds(12, 12, 360, 50);
            btnOpenFile.SetBounds(176, 72, 100, 25);
            btnOpenFile.Text = "Datei öffnen";
            btnOpenFile.DialogResult = DialogResult.OK;
            btnOpenFile.Visible = false;
            btnClose.SetBounds(282, 72, 90, 25);
            btnClose.Text = "Schließen";
            btnClose.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblMessage, btnOpenFile, btnClose });
            // Until the open button is shown, both Enter and Esc close with Cancel.
            AcceptButton = btnClose;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(384, 109);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public void SetMessageText(string text)
        {
            lblMessage.Text = text;
        }

        public void ShowOpenFileButton(bool show)
        {
            btnOpenFile.Visible = show;
            // Showing the button makes Enter choose it and return OK; false only hides it and does
            // not reset AcceptButton.
            if (show) AcceptButton = btnOpenFile;
        }
    }
}
