using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Trenner zwischen den Datenfeldern einer Maske: eine Überschrift über die Breite eines
    /// Datenfeldes mit einer Linie darunter.
    /// </summary>
    public class Splitter : Label
    {
        public Splitter(string pBezeichnung)
        {
            Text = pBezeichnung;
            Font = new Font(Font, FontStyle.Bold);
            Size = new Size(392, 24);
            TextAlign = ContentAlignment.BottomLeft;
            TabStop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }
}
