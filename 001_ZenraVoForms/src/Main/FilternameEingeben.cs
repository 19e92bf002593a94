/*
 * Modal dialog asking for a name, which the caller reads through Filtername after OK. The OK
 * button is enabled only while the trimmed name is not empty; this is checked once for the preset
 * value and again on every change.
 */
using System;
using System.Windows.Forms;

namespace ZenraVo.Forms.Main
{
    /// <summary>
    /// Fragt den Namen ab, unter dem ein Inventarfilter gespeichert wird; vorbelegt mit dem Namen
    /// des zuletzt gespeicherten Filters. OK gibt es nur mit einem Namen.
    /// </summary>
    public class FilternameEingeben : Form
    {
        private TextBox txtName = new TextBox();
        private Button btnOK = new Button();
        private Button btnAbbrechen = new Button();

        public FilternameEingeben(string pFiltername)
        {
            Controls.Add(new Label { Text = "Name", Left = 12, Top = 15, Width = 60 });
            txtName.SetBounds(80, 12, 250, 20);
            txtName.Text = pFiltername;
            btnOK.SetBounds(154, 42, 85, 25);
            btnOK.Text = "OK";
            // Both buttons close the modal dialog with their own result, so they need no click
            // handlers.
            btnOK.DialogResult = DialogResult.OK;
            btnAbbrechen.SetBounds(245, 42, 85, 25);
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            // A name made only of spaces trims to nothing and keeps OK disabled.
            txtName.TextChanged += delegate { btnOK.Enabled = Filtername.Length > 0; };
            btnOK.Enabled = Filtername.Length > 0;
            Controls.AddRange(new Control[] { txtName, btnOK, btnAbbrechen });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new System.Drawing.Size(342, 79);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public string Filtername
        {
            // Leading and trailing spaces are never part of the returned name.
            get { return txtName.Text.Trim(); }
        }
    }
}
