/*
 * A small fixed dialog that asks for a count of test dates, from 1 up to the number passed in. The
 * caller reads AnzahlDatum after ShowDialog returns OK; Cancel and Esc leave the choice unused.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LanvaFen.Controls.Details
{
    /// <summary>
    /// Fragt vor der Prüfungsauswertung, wie viele der Prüfungsdaten (1 bis zur Anzahl der
    /// vorhandenen) ausgewertet werden sollen; vorgeschlagen sind alle.
    /// </summary>
    public class PruefungsDatum : Form
    {
        private NumericUpDown nudAnzahl = new NumericUpDown();
        private Button btnOK = new Button();
        private Button btnAbbrechen = new Button();

        public PruefungsDatum(int pAnzahlDatum)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(240, 80);
            nudAnzahl.SetBounds(12, 12, 216, 20);
            nudAnzahl.Minimum = 1;
            // The upper bound is clamped to at least 1, so with 0 or fewer dates the only choice
            // is 1; with 5 dates the range is 1 to 5.
            nudAnzahl.Maximum = pAnzahlDatum < 1 ? 1 : pAnzahlDatum;
            // Value is set after Maximum because NumericUpDown rejects a Value above its current
            // Maximum, which defaults to 100; a count of 150 would otherwise fail.
            nudAnzahl.Value = nudAnzahl.Maximum;
            btnOK.SetBounds(72, 46, 75, 23);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnAbbrechen.SetBounds(153, 46, 75, 23);
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            // Enter and Esc trigger these two buttons, and each button's DialogResult closes the
            // modal dialog with OK or Cancel.
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            Controls.AddRange(new Control[] { nudAnzahl, btnOK, btnAbbrechen });
        }

        /// <summary>
        /// Die Anzahl der auszuwertenden Prüfungsdaten.
        /// </summary>
        public int AnzahlDatum
        {
            // Value is a decimal, and this cast drops any fraction.
            get { return (int)nudAnzahl.Value; }
        }
    }
}
