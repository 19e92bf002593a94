using System;
using System.Windows.Forms;

namespace TalviTec.Controls
{
    /// <summary>
    /// Fragt einen Kommentar zum Arbeitsbericht ab und speichert ihn mit OK in MOD_AB_KOMMENTARE,
    /// mit dem Präfix vor dem Text und dem angemeldeten Benutzer als Ersteller. Ist der Kommentar
    /// Pflicht, gibt es OK nur mit einem Text.
    /// </summary>
    public class KommentarEingeben : Form
    {
        private RichTextBox rtbText = new RichTextBox();
        private Button btnOK = new Button();
        private Button btnAbbrechen = new Button();
        private int arbeitsberichtID;
        private bool pflicht;
        private string praefix;

        public KommentarEingeben(int pArbeitsberichtID, bool pPflicht, string pPraefix)
        {
            arbeitsberichtID = pArbeitsberichtID;
            pflicht = pPflicht;
            praefix = pPraefix ?? "";
            EingabeForm.Aufbauen(this, rtbText, btnOK, btnAbbrechen);
            rtbText.TextChanged += delegate { btnOK.Enabled = !pflicht || Text_.Length > 0; };
            btnOK.Enabled = !pflicht;
            btnOK.Click += btnOK_Click;
        }

        private string Text_
        {
            get { return rtbText.Text.Trim(); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Text_.Length > 0)
                GlobalData.DBArbeitsberichte.AddKommentar(arbeitsberichtID, praefix + Text_, EingabeForm.Ersteller());
        }
    }

    /// <summary>
    /// Fragt eine interne Notiz zum Arbeitsbericht ab und speichert sie mit OK in MOD_AB_NOTIZEN;
    /// OK gibt es nur mit einem Text.
    /// </summary>
    public class NotizEingeben : Form
    {
        private RichTextBox rtbText = new RichTextBox();
        private Button btnOK = new Button();
        private Button btnAbbrechen = new Button();
        private int arbeitsberichtID;

        public NotizEingeben(int pArbeitsberichtID)
        {
            arbeitsberichtID = pArbeitsberichtID;
            EingabeForm.Aufbauen(this, rtbText, btnOK, btnAbbrechen);
            rtbText.TextChanged += delegate { btnOK.Enabled = rtbText.Text.Trim().Length > 0; };
            btnOK.Enabled = false;
            btnOK.Click += delegate { GlobalData.DBArbeitsberichte.AddNotiz(arbeitsberichtID, rtbText.Text.Trim(), EingabeForm.Ersteller()); };
        }
    }

    internal static class EingabeForm
    {
        /// <summary>Textfeld über OK/Abbrechen, als fester Dialog.</summary>
        internal static void Aufbauen(Form pForm, RichTextBox pText, Button pOK, Button pAbbrechen)
        {
            pText.SetBounds(12, 12, 460, 150);
            pOK.SetBounds(306, 172, 80, 25);
            pOK.Text = "OK";
            pOK.DialogResult = DialogResult.OK;
            pAbbrechen.SetBounds(392, 172, 80, 25);
            pAbbrechen.Text = "Abbrechen";
            pAbbrechen.DialogResult = DialogResult.Cancel;
            pForm.Controls.AddRange(new Control[] { pText, pOK, pAbbrechen });
            pForm.CancelButton = pAbbrechen;
            pForm.ClientSize = new System.Drawing.Size(484, 209);
            pForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            pForm.MaximizeBox = pForm.MinimizeBox = false;
            pForm.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Der angemeldete Benutzer als "Nachname, Vorname".</summary>
        internal static string Ersteller()
        {
            ZenraVo.BLL.Benutzer b = GlobalData.Host.Benutzer;
            return b == null ? "" : b.Nachname + ", " + b.Vorname;
        }
    }
}
