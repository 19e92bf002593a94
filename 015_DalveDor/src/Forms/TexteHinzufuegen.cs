using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalveDor.Forms
{
    /// <summary>
    /// Edits one of the three free texts of an order (header text, footer text, note). The
    /// text comes in and, after OK, goes back through Wert; the order form stores it on save.
    /// Read-only orders show the text without an OK button.
    /// </summary>
    public class TexteHinzufuegen : Form
    {
        public enum FormTyp
        {
            Kopftext = 0,
            Fusstext = 1,
            Notiz = 2
        }

        private TextBox txtText;
        private Button btnOK;
        private Button btnAbbrechen;

        public string Wert
        {
            get { return txtText.Text; }
        }

        public TexteHinzufuegen(FormTyp Typ, string Text, bool bSchreibschutz)
        {
            this.Size = new Size(520, 360);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Text = Typ == FormTyp.Fusstext ? "Fußtext" : Typ.ToString();

            txtText = new TextBox();
            txtText.Multiline = true;
            txtText.ScrollBars = ScrollBars.Vertical;
            txtText.AcceptsReturn = true;
            txtText.Location = new Point(12, 12);
            txtText.Size = new Size(480, 260);
            txtText.Text = Text;
            txtText.ReadOnly = bSchreibschutz;

            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(12, 285);
            btnOK.Size = new Size(150, 23);
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Visible = !bSchreibschutz;

            btnAbbrechen = new Button();
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.Location = new Point(342, 285);
            btnAbbrechen.Size = new Size(150, 23);
            btnAbbrechen.DialogResult = DialogResult.Cancel;

            this.Controls.Add(txtText);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnAbbrechen);
            this.CancelButton = btnAbbrechen;
        }
    }
}
