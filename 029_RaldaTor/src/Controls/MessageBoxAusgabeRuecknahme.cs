using System.Drawing;
using System.Windows.Forms;

namespace RaldaTor.Controls
{
    /// <summary>
    /// Modal choice between issue and take-back for an article that allows both, laid out as
    /// 016's WeltaZo.Controls.MessageBoxAusgabeRuecknahme (a plug-in this one cannot reference).
    /// Yes means Ausgabe, No means Rücknahme.
    /// </summary>
    public class MessageBoxAusgabeRuecknahme : Form
    {
        public MessageBoxAusgabeRuecknahme()
        {
            Label label1 = new Label();
            label1.Font = new Font("Microsoft Sans Serif", 10F);
            label1.SetBounds(12, 9, 418, 45);
            label1.Text = "Für dieses Inventar kann sowohl eine Ausgabe als auch eine Rücknahme durchgeführt werden. Bitte wählen Sie eine Option.";
            Button btnAusgabe = new Button();
            btnAusgabe.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            btnAusgabe.SetBounds(15, 57, 201, 74);
            btnAusgabe.Text = "Ausgabe";
            btnAusgabe.DialogResult = DialogResult.Yes;
            Button btnRuecknahme = new Button();
            btnRuecknahme.Font = btnAusgabe.Font;
            btnRuecknahme.SetBounds(229, 57, 201, 74);
            btnRuecknahme.Text = "Rücknahme";
            btnRuecknahme.DialogResult = DialogResult.No;
            this.ClientSize = new Size(442, 146);
            this.Controls.AddRange(new Control[] { btnRuecknahme, btnAusgabe, label1 });
            this.ControlBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ZenraVo " + Global.Name;
            this.TopMost = true;
        }
    }
}
