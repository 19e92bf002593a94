/*
 * Keeps the shared settings in Global in step with this panel. redraw copies the location, printer
 * names, print flags and copy counts from Global into the controls. The event handlers write each
 * user change back into Global, and most of them call redraw so that dependent labels update.
 * CheckSettings checks the same values before they are used, and StandortChanged tells the host
 * after the user picks a location.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaTor.Controls
{
    public partial class ctrlEinstellungen : UserControl
    {
        /// <summary>
        /// Raised only after the location dialog closes with OK, even when no location was
        /// selected.
        /// </summary>
        public event EventHandler StandortChanged;

        public ctrlEinstellungen()
        {
            // Must run before the subscription below, because the handler's redraw touches the
            // controls created here.
            InitializeComponent();

            // Register operation method to event //
            Global.onStandortIDKleiderkammerChanged += new Global.standortIDKleiderkammerChangedDelegate(Global_onStandortIDKleiderkammerChanged);
        }

        /// <summary>
        /// Operation method for the occured event (onStandortIDKleiderkammerChanged)
        /// </summary>
        /// <param name="newStandortIDKleiderkammer"></param>
        private void Global_onStandortIDKleiderkammerChanged(int newStandortIDKleiderkammer)
        {
            // Looks up Global.StandortIDKleiderkammer, not the passed id, and redraws only when
            // that id resolves to a known location; an unknown id leaves the display unchanged.
            if (Global.Standorte.Get(Global.StandortIDKleiderkammer) != null)
            {
                this.redraw();
            }
        }

        /// <summary>
        /// Initialize control
        /// </summary>
        public void Init()
        {
            redraw();
        }

        /// <summary>
        /// Redraw
        /// </summary>
        public void Redraw()
        {
            redraw();
        }

        /// <summary>
        /// Check settings
        /// </summary>
        /// <returns>Fehlermeldung</returns>
        public string CheckSettings()
        {
            // Checks run in order and only the first failure is returned; null means every check
            // passed. A printer is required only when its barcode flag is set, so BarcodeDrucken
            // true with PrinterNameAusgabeKK "" returns the second message.
            if (Global.Standorte.Get(Global.StandortIDKleiderkammer) == null)
                return "Bitte geben Sie den Kleiderkammer-Standort an!";
            else if (Global.BarcodeDrucken && (Global.Host.PrinterNameAusgabeKK == null || Global.Host.PrinterNameAusgabeKK.Length == 0))
                return "Bitte geben Sie den Drucker für Ausgabebarcodes an!";
            else if (Global.BarcodeDruckenRuecknahme && (Global.Host.PrinterNameRuecknahmeKK == null || Global.Host.PrinterNameRuecknahmeKK.Length == 0))
                return "Bitte geben Sie den Drucker für Rücknahmebarcodes an!";
            else
                return null;
        }


        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value actually changes. That handler
        /// writes the same value back and calls redraw again, and the nested pass changes nothing,
        /// so the recursion stops after one level.
        /// </summary>
        public void redraw()
        {
            if (Global.Standorte.Get(Global.StandortIDKleiderkammer) != null)
            {
                llblKleiderkammerStandort.LinkColor = Color.Black;
                llblKleiderkammerStandort.Text = Global.Standorte.Get(Global.StandortIDKleiderkammer).BezeichnungKomplett;
            }
            else
            {
                llblKleiderkammerStandort.LinkColor = Color.Red;
                llblKleiderkammerStandort.Text = "Bitte wählen Sie einen Kleiderkammer-Standort aus!";
            }

            cbAusgabebarcodes.Checked = Global.BarcodeDrucken;
            cbRuecknahmebarcodes.Checked = Global.BarcodeDruckenRuecknahme;
            cbBerichtDrucken.Checked = Global.PrintBericht;

            // A set printer name is shown in black. With no name, the label shows a red prompt
            // only while that barcode type is enabled; otherwise it is blank and black.
            if (Global.Host.PrinterNameAusgabeKK != null && Global.Host.PrinterNameAusgabeKK.Length > 0)
            {
                llblDruckerAusgabe.LinkColor = Color.Black;
                llblDruckerAusgabe.Text = Global.Host.PrinterNameAusgabeKK;
            }
            else
            {
                if (Global.BarcodeDrucken)
                {
                    llblDruckerAusgabe.LinkColor = Color.Red;
                    llblDruckerAusgabe.Text = "Bitte auswählen!";
                }
                else
                {
                    llblDruckerAusgabe.LinkColor = Color.Black;
                    llblDruckerAusgabe.Text = "";
                }
            }
            if (Global.Host.PrinterNameRuecknahmeKK != null && Global.Host.PrinterNameRuecknahmeKK.Length > 0)
            {
                llblDruckerRuecknahme.LinkColor = Color.Black;
                llblDruckerRuecknahme.Text = Global.Host.PrinterNameRuecknahmeKK;
            }
            else
            {
                if (Global.BarcodeDruckenRuecknahme)
                {
                    llblDruckerRuecknahme.LinkColor = Color.Red;
                    llblDruckerRuecknahme.Text = "Bitte auswählen!";
                }
                else
                {
                    llblDruckerRuecknahme.LinkColor = Color.Black;
                    llblDruckerRuecknahme.Text = "";
                }
            }

            // The comparison avoids raising ValueChanged, which would write the same count back
            // into Global. The stored count must lie within the spinner's range of 1 to 10, or the
            // Value setter throws.
            if (numAnzahlAusgabe.Value != (decimal)Global.BarcodeDruckMengeAusgabe)
                numAnzahlAusgabe.Value = (decimal)Global.BarcodeDruckMengeAusgabe;
            if (numAnzahlRuecknahme.Value != (decimal)Global.BarcodeDruckMengeRuecknahme)
                numAnzahlRuecknahme.Value = (decimal)Global.BarcodeDruckMengeRuecknahme;
            if (numAnzahlBericht.Value != (decimal)Global.DruckMengeBericht)
                numAnzahlBericht.Value = (decimal)Global.DruckMengeBericht;
        }


        private void cbAusgabebarcodes_CheckedChanged(object sender, EventArgs e)
        {
            // Panel enablement follows the checkbox only through this handler; redraw never sets
            // it directly.
            pnlAusgabebarcodes.Enabled = cbAusgabebarcodes.Checked;
            Global.BarcodeDrucken = cbAusgabebarcodes.Checked;

            this.redraw();
        }

        private void cbRuecknahmebarcodes_CheckedChanged(object sender, EventArgs e)
        {
            pnlRuecknahme.Enabled = cbRuecknahmebarcodes.Checked;
            Global.BarcodeDruckenRuecknahme = cbRuecknahmebarcodes.Checked;

            this.redraw();
        }


        private void numAnzahlAusgabe_ValueChanged(object sender, EventArgs e)
        {
            // Writes the count straight to Global without a redraw, because no other control
            // depends on it.
            Global.BarcodeDruckMengeAusgabe = Convert.ToInt32(numAnzahlAusgabe.Value);
        }

        private void numAnzahlRuecknahme_ValueChanged(object sender, EventArgs e)
        {
            Global.BarcodeDruckMengeRuecknahme = Convert.ToInt32(numAnzahlRuecknahme.Value);
        }

        private void llblKleiderkammerStandort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The selection dialog lists Global.Standorte filtered by the user's rights, and it
            // needs the data access layer assigned before ShowDialog.
            ZenraVo.CTR.frmDatenSelektionStandort2 frm = new ZenraVo.CTR.frmDatenSelektionStandort2(Global.Standorte,Global.UserRights);
            frm.DAL = Global.DAL;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // A null selection keeps the previous location, but the panel still redraws and
                // StandortChanged is still raised.
                if(frm.SelectedValue != null)
                {
                    Global.SetKleiderkammerStandort(frm.SelectedValue.ID);
                }
                this.redraw();
               
                if (StandortChanged != null)
                    StandortChanged(this, EventArgs.Empty);
            }
        }

        private void llblDruckerRuecknahme_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Cancelling the dialog leaves the stored printer name untouched; only OK replaces it
            // and refreshes the label.
            PrintDialog prnDialog = new PrintDialog();
            prnDialog.UseEXDialog = true;
            if (prnDialog.ShowDialog() == DialogResult.OK)
            {
                Global.Host.PrinterNameRuecknahmeKK = prnDialog.PrinterSettings.PrinterName;
                redraw();
            }
        }

        private void llblDruckerAusgabe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog prnDialog = new PrintDialog();
            prnDialog.UseEXDialog = true;
            if (prnDialog.ShowDialog() == DialogResult.OK)
            {
                Global.Host.PrinterNameAusgabeKK = prnDialog.PrinterSettings.PrinterName;
                this.redraw();
            }
        }

        private void cbBerichtDrucken_CheckedChanged(object sender, EventArgs e)
        {
            // Only the flag is stored; the report count spinner stays enabled whatever the
            // checkbox state, and no redraw is needed.
            Global.PrintBericht = cbBerichtDrucken.Checked;
        }

        private void numAnzahlBericht_ValueChanged(object sender, EventArgs e)
        {
            Global.DruckMengeBericht = Convert.ToInt32(numAnzahlBericht.Value);
        }



    }
}
