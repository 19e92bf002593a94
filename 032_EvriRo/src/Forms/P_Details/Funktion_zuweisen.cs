/*
 * Modal dialog that creates or edits one function assignment of a person. A null list item means a
 * new record for the given person; otherwise the item's columns preload the fields and its Tag
 * identifies the record to update. Saving sets DialogResult.OK, which callers use as the signal to
 * reload.
 */
using System;
using System.Windows.Forms;

namespace EvriRo.Forms.P_Details
{
    public partial class Funktion_zuweisen : Form
    {
        /// <summary>
        /// Null selects add mode; otherwise subitems 0, 1, 2 and 4 and the Tag are read as filled
        /// by PersonalFunktionen.
        /// </summary>
        ListViewItem lvi = null;
        int personalID = 0;

        public Funktion_zuweisen(ListViewItem listitem, int PersonalID)
        {
            InitializeComponent();

            this.lvi = listitem;
            this.personalID = PersonalID;

            feld_Funktion.DAL = GlobalData.DAL;
            feld_Funktion.Bezeichnung = "Funktion";

            if (lvi == null)
            {
                this.Text = "Funktion zuweisen";

                this.feld_Funktion.bindControl(null);
                this.Feld_Von.bindControl(null);
                this.Feld_Bis.bindControl(null);
            }
            else
            {
                DateTime von = Convert.ToDateTime(lvi.SubItems[1].Text);
                object bis = null;
                // An empty end date keeps bis null, so the end field opens blank for an open-ended
                // assignment.
                if (!string.IsNullOrEmpty(lvi.SubItems[2].Text))
                {
                    bis = Convert.ToDateTime(lvi.SubItems[2].Text);
                }
                this.Text = "Funktion ändern";

                this.feld_Funktion.bindControl(lvi.SubItems[0].Text);
                // The display text alone does not identify the function, so its ID comes from the
                // hidden fifth subitem.
                this.feld_Funktion.WertID = Convert.ToInt32(lvi.SubItems[4].Text);

                this.Feld_Von.bindControl(von);
                this.Feld_Bis.bindControl(bis);
            }
        }
        private void btnAktion_Click(object sender, EventArgs e)
        {
            if (lvi == null)
            {
                GlobalData.personalDB.AddPersonalFunktion(this.personalID, feld_Funktion.WertID, Feld_Von.Wert, Feld_Bis.Wert);

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                int personalFunktionID = Convert.ToInt32(lvi.Tag);

                GlobalData.personalDB.UpdatePersonalFunktion(personalFunktionID, feld_Funktion.WertID, Feld_Von.Wert, Feld_Bis.Wert);

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult leaves a modal dialog with Cancel, so the
            // caller skips its reload.
            this.Close();
        }

        private void feld_Funktion_HasChanged(object sender, EventArgs e)
        {
            hasChanged();
        }

        private void Feld_Von_HasChanged(object sender, EventArgs e)
        {
            hasChanged();
        }

        private void Feld_Bis_HasChanged(object sender, EventArgs e)
        {
            hasChanged();
        }

        private void hasChanged()
        {
            // The end date is not required, so only function and start must be valid once any
            // field has changed.
            if (feld_Funktion.WurdeGeaendert || Feld_Von.WurdeGeaendert || Feld_Bis.WurdeGeaendert)
            {
                if (feld_Funktion.IstKorrekt && Feld_Von.IstKorrekt)
                    btnAktion.Enabled = true;
                else
                    btnAktion.Enabled = false;
            }
            else
            {
                btnAktion.Enabled = false;
            }
        }
    }
}
