/*
 * Displays one comment entry: a header with timestamp and author, the comment body, and a thin
 * footer bar. The header setters prefix their value and write it to a label. Kommentar_RTF instead
 * fills the read-only rich text box, hides the plain label and resizes the control from the text
 * length.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TalviTec.Controls
{
    public partial class ctrlKommentar : UserControl
    {
        public string _Zeitpunkt;
        public string _Ersteller;
        public string _Kommentar;
        public string _Kommentar_RTF;

        public string Zeitpunkt { set {
            _Zeitpunkt = "Eingetragen am: " + value;
            this.lblZeitpunkt.Text = _Zeitpunkt; } }

        public string Ersteller { set {
            _Ersteller = "Eingetragen von: " + value;
            this.lblErstelltVon.Text = _Ersteller; } }

        public string Kommentar { set {
            _Kommentar = value;
            this.lblKommentar.Text = _Kommentar; } }

        public string Kommentar_RTF
        {
            set
            {
                _Kommentar_RTF = value;
                // Comments written by KommentarEingeben are plain text; only RTF markup is parsed.
                if (_Kommentar_RTF.StartsWith(@"{\rtf")) this.rtbKommentar.Rtf = _Kommentar_RTF;
                else this.rtbKommentar.Text = _Kommentar_RTF;
                this.lblKommentar.Hide();
                this.Rescale(_Kommentar_RTF);
            }
        }
     
        public ctrlKommentar()
        {
            this.InitializeComponent();
        }


        private void ctrlKommentar_Load(object sender, EventArgs e)
        {
            // Needs Parent to be set when Load fires and leaves a 20-pixel margin.
            this.Width = this.Parent.Width - 20;
        }

        private void lblKommentar_Resize(object sender, EventArgs e)
        {
            this.Height = this.lblKommentar.Height + 50;
            // The extra 2 pixels cover the content panel's 1-pixel padding on each side.
            pnlContent.Height = this.lblKommentar.Height+2;
        }

        public void Rescale(string kommentar)
        {
            int rows = kommentar.Split('\n').Length;
            // Each line break counts as 100 characters, so 50 characters over 3 lines give 250.
            int zeichenzahl = kommentar.Length + (100 * (rows - 1));

            int height = 62;
            // A count of 250 falls in the last branch, giving 250 / 4 = 62. Anything above 500 is
            // capped at 125.
            if (zeichenzahl < 100)
            { height = 62; }
            else if (zeichenzahl >= 100 & zeichenzahl <248)
            { height = 86;}
            else if (zeichenzahl > 500)
            { height = 125;}
            else
            {height = zeichenzahl / 4; }

            this.Size = new Size(626, height);
            
        }

    }
}
