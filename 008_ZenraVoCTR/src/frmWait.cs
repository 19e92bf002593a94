using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Ein kleines Fenster ohne Rahmen, das während langer Vorgänge eine Meldung zeigt.
    /// </summary>
    public class frmWait : Form
    {
        private Label lblMessage;

        public frmWait()
        {
            lblMessage = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(lblMessage);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(300, 80);
        }

        /// <summary>
        /// Setzt die angezeigte Meldung und zeichnet sie sofort.
        /// </summary>
        public void setMessage(string message)
        {
            lblMessage.Text = message;
            lblMessage.Refresh();
        }
    }
}
