/*
 * Shows one of two date-and-time panels, chosen by the count of unmet conditions passed in,
 * prefills them and combines the visible date with an HH:MM time into the public Termin. The OK
 * and print buttons are enabled only while Termin is not earlier than today. Every change handler
 * first disables both buttons, rechecks its own date/time pair, rebuilds Termin and re-enables the
 * buttons on success. Cancel, OK and print close the dialog with Cancel, OK or Yes, and the caller
 * then reads Termin.
 */
using System;
using System.Windows.Forms;
using ZenraVo.BLL;
using System.Text.RegularExpressions;

namespace ZenraVo.Forms.Brandschau.Controls
{
    public partial class frmBrandschauAbschliessen : Form
    {
        /// <summary>
        /// Count from the constructor; greater than zero means the first date/time pair is the one
        /// that builds the initial Termin.
        /// </summary>
        private Int32 auflagen;
        /// <summary>
        /// Overwritten only when a handler's pair passes its checks, so after a failed edit it
        /// keeps the last valid value, possibly one earlier than today.
        /// </summary>
        public DateTime Termin;

        public frmBrandschauAbschliessen(BLL.Objekt Objekt, Int32 pCounterAuflagen)
        {
            auflagen = pCounterAuflagen;
            InitializeComponent();
            GlobalData.Feldformat.Format(this);

            // A positive count shows and fills the panel with feld_Datum1/feld_zeit1; zero or
            // negative shows the panel with feld_Datum2/feld_zeit2.
            if (pCounterAuflagen > 0)
            {
                lblUnterfuellteAuflagen.Text = pCounterAuflagen + "Auflagen wurden nicht erfüllt.";
                pnlKeineAuflagen.Visible = false;
                pnlAuflagen.Dock = DockStyle.Fill;
                pnlAuflagen.Visible = true;
            }
            else
            {
                pnlAuflagen.Visible = false;
                pnlKeineAuflagen.Dock = DockStyle.Fill;
                pnlKeineAuflagen.Visible = true;
            }

            BrandschauDefinitionDB brandschauDefinitionDB = new BrandschauDefinitionDB(GlobalData.DB.DAL);
            BLL.BrandschauDefinition brandschauDefinition = brandschauDefinitionDB.GetDefinition(Objekt);

            // Intervall is nullable, so the cast is only reached after the null check.
            if (brandschauDefinition != null && brandschauDefinition.Intervall != null)
            {
                Int32 intervall = (Int32)brandschauDefinition.Intervall;
                // The interval is added as minutes to the current time, e.g. 1440 gives the same
                // clock time tomorrow.
                DateTime wiederholungsDatum = DateTime.Now.AddMinutes(Convert.ToDouble(intervall));

                this.feld_Datum2.bindControl(wiederholungsDatum);
            }
            else
            {
                // Without a definition or interval, the second date falls back to the current
                // time, assigned directly to Wert.
                this.feld_Datum2.Wert = DateTime.Now;
            }

            this.feld_Datum1.bindControl(DateTime.Now);
            this.feld_zeit1.bindControl("13:00");

            // Hours must be two digits from 00 to 23; minutes may be one or two digits, so "13:5"
            // is accepted as 13:05.
            Regex reg = new Regex(@"^((0|1)[0-9]|2[0-3]):([0-5]?[0-9])$");
            this.feld_zeit1.Regel = reg;
            this.feld_zeit1.RegelToolTip = "Keine gültige Uhrzeit. Bitte in diesem Format eingeben HH:MM";

            this.feld_zeit2.bindControl("13:00");
            this.feld_zeit2.Regel = reg;
            this.feld_zeit2.RegelToolTip = "Keine gültige Uhrzeit. Bitte in diesem Format eingeben HH:MM";

            this.btnOK.Enabled = true;
            this.btn_druck.Enabled = true;

            // The initial Termin is built from the date and time pair of the panel that is shown.
            String terminDatum = auflagen > 0 ? this.feld_Datum1.Wert.ToString() : this.feld_Datum2.Wert.ToString();
            // Only the pair on the shown panel feeds the initial Termin.
            String terminZeit = auflagen > 0 ? this.feld_zeit1.Wert.ToString() : this.feld_zeit2.Wert.ToString();
            this.Termin = Convert.ToDateTime(terminDatum);
            // Hour is taken from the first two characters and minute from everything after the
            // colon: "13:00" gives 13 and 0, "09:5" gives 9 and 5.
            Int32 terminStunde = Convert.ToInt32(terminZeit.Substring(0, 2));
            Int32 terminMinute = Convert.ToInt32(terminZeit.Substring(3));
            // Keeps only the calendar date of the parsed value and replaces its time with the
            // parsed hour and minute, seconds zero.
            DateTime zeit = new DateTime(this.Termin.Year, this.Termin.Month, this.Termin.Day, terminStunde, terminMinute, 0);
            this.Termin = zeit;
            
            // Compared with today at midnight, so any time today passes, e.g. 08:00 today at noon
            // still enables the buttons; only earlier days disable them.
            if (this.Termin >= DateTime.Today)
            {
                this.btn_druck.Enabled = true;
                this.btnOK.Enabled=true;
            }
            else
            {
                this.btn_druck.Enabled = false;
                this.btnOK.Enabled = false;
            }
            // Fixed height set after the panel choice, overriding the designer size.
            this.Height = 196;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown modally and reports the choice to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_druck_Click(object sender, EventArgs e)
        {
            // Yes tells the caller that the print button was used rather than OK.
            this.DialogResult = DialogResult.Yes;

        }

        /// <summary>
        /// Buttons stay disabled unless both fields of the first pair validate, both values are
        /// non-null and the rebuilt Termin is today or later.
        /// </summary>
        private void feld_Datum1_HasChanged(object sender, EventArgs e)
        {
            this.feld_Datum1.Refresh();
            this.btn_druck.Enabled = false;
            this.btnOK.Enabled = false;
            if (this.feld_Datum1.IstKorrekt)
            {
                // The time field is refreshed before IstKorrekt is read so that its check reflects
                // current input.
                this.feld_zeit1.Refresh();
                if (this.feld_zeit1.IstKorrekt && this.feld_zeit1.Wert != null && this.feld_Datum1.Wert != null)
                {
                    this.Termin = Convert.ToDateTime(this.feld_Datum1.Wert.ToString());
                    Int32 terminStunde = Convert.ToInt32(this.feld_zeit1.Wert.ToString().Substring(0, 2));
                    Int32 terminMinute = Convert.ToInt32(this.feld_zeit1.Wert.ToString().Substring(3));
                    DateTime zeit = new DateTime(this.Termin.Year, this.Termin.Month, this.Termin.Day, terminStunde, terminMinute, 0);
                    this.Termin = zeit;
                    if (this.Termin >= DateTime.Today)
                    {
                        this.btn_druck.Enabled = true;
                        this.btnOK.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same rebuild as the date handler, triggered from the time side; the date is refreshed
        /// first because the combined Termin needs both values.
        /// </summary>
        private void feld_zeit1_HasChanged(object sender, EventArgs e)
        {
            this.btn_druck.Enabled = false;
            this.btnOK.Enabled = false;
            this.feld_Datum1.Refresh();
            if (this.feld_Datum1.IstKorrekt)
            {
                this.feld_zeit1.Refresh();
                if (this.feld_zeit1.IstKorrekt && this.feld_zeit1.Wert != null)
                {
                    this.Termin = Convert.ToDateTime(this.feld_Datum1.Wert.ToString());
                    Int32 terminStunde = Convert.ToInt32(this.feld_zeit1.Wert.ToString().Substring(0, 2));
                    Int32 terminMinute = Convert.ToInt32(this.feld_zeit1.Wert.ToString().Substring(3));
                    DateTime zeit = new DateTime(this.Termin.Year, this.Termin.Month, this.Termin.Day, terminStunde, terminMinute, 0);
                    this.Termin = zeit;
                    if (this.Termin >= DateTime.Today)
                    {
                        this.btn_druck.Enabled = true;
                        this.btnOK.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the first date handler for the second pair, whose date may come from the
        /// interval.
        /// </summary>
        private void feld_Datum2_HasChanged(object sender, EventArgs e)
        {
            this.btn_druck.Enabled = false;
            this.btnOK.Enabled = false;

            this.feld_Datum2.Refresh();
            if (this.feld_Datum2.IstKorrekt)
            {
                this.feld_zeit2.Refresh();
                if (this.feld_zeit2.IstKorrekt && this.feld_zeit2.Wert != null && this.feld_Datum2.Wert != null)
                {
                    this.Termin = Convert.ToDateTime(this.feld_Datum2.Wert.ToString());
                    Int32 terminStunde = Convert.ToInt32(this.feld_zeit2.Wert.ToString().Substring(0, 2));
                    Int32 terminMinute = Convert.ToInt32(this.feld_zeit2.Wert.ToString().Substring(3));
                    DateTime zeit = new DateTime(this.Termin.Year, this.Termin.Month, this.Termin.Day, terminStunde, terminMinute, 0);
                    this.Termin = zeit;
                    if (this.Termin >= DateTime.Today)
                    {
                        this.btn_druck.Enabled = true;
                        this.btnOK.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the first time handler for the second pair; both buttons are cleared before
        /// any check.
        /// </summary>
        private void feld_zeit2_HasChanged(object sender, EventArgs e)
        {
            this.btn_druck.Enabled = false;
            this.feld_Datum2.Refresh();

            this.btnOK.Enabled = false;
            
            if (this.feld_Datum2.IstKorrekt)
            {
                this.feld_zeit2.Refresh();
                if (this.feld_zeit2.IstKorrekt && this.feld_zeit2.Wert != null)
                {
                    this.Termin = Convert.ToDateTime(this.feld_Datum2.Wert.ToString());
                    Int32 terminStunde = Convert.ToInt32(this.feld_zeit2.Wert.ToString().Substring(0, 2));
                    Int32 terminMinute = Convert.ToInt32(this.feld_zeit2.Wert.ToString().Substring(3));
                    DateTime zeit = new DateTime(this.Termin.Year, this.Termin.Month, this.Termin.Day, terminStunde, terminMinute, 0);
                    this.Termin = zeit;
                    if (this.Termin >= DateTime.Today)
                    {
                        this.btn_druck.Enabled = true;
                        this.btnOK.Enabled = true;
                    }
                }
            }
        }

    }
}
