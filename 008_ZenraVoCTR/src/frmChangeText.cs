using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Kleiner Dialog, der einen Text ändert: Titel und Feldbezeichnung aus pBezeichnung,
    /// vorbelegt mit pWert. Nach OK liefert Wert den eingegebenen Text.
    /// </summary>
    public class frmChangeText : Form
    {
        private TextBox txtWert;

        public frmChangeText(string pBezeichnung, string pWert)
        {
            Text = pBezeichnung;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 60);
            txtWert = new TextBox { Location = new Point(100, 6), Width = 190, Text = pWert };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(134, 32) };
            Button btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(215, 32) };
            Controls.AddRange(new Control[] { new Label { Text = pBezeichnung, Location = new Point(6, 9), AutoSize = true }, txtWert, btnOK, btnAbbrechen });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
        }

        public string Wert { get { return txtWert.Text; } }
    }
}
