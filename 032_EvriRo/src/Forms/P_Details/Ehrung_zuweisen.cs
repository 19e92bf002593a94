/*
 * Dialog that creates or edits one honor assignment for a person. The constructor picks the mode
 * from the list item: null gives a new entry with empty fields, otherwise the fields are filled
 * from that item's subitems, whose order is set by PersonalEhrungen.FillListview. Each field's
 * HasChanged event runs hasChanged, which decides whether the save button may be used. The save
 * click calls AddPersonalEhrung or UpdatePersonalEhrung and closes with DialogResult.OK, which
 * tells the caller to reload its list.
 */
using ZenraVo.BLL;
using System;
using System.Windows.Forms;
namespace EvriRo.Forms.P_Details
{
    public partial class Ehrung_zuweisen : Form
    {
        /// <summary>
        /// Item being edited, or null in add mode; its Tag carries the ID used for the update.
        /// </summary>
        private ListViewItem lvi;
        private int personalID;

        public Ehrung_zuweisen(ListViewItem listitem, int PersonalID)
        {
            InitializeComponent();
            lvi = listitem;
            personalID = PersonalID;
            feld_Ehrung.DAL = GlobalData.DAL;
            feld_Ehrung.Bezeichnung = "Ehrung";
            if (lvi == null)
            {
                this.Text = "Ehrung zuweisen";
                feld_Ehrung.bindControl(null);
                Feld_Verleihdatum.bindControl(null);
                feld_Bemerkung.bindControl(null);
            }
            else
            {
                // Subitem 3 holds the honor ID and subitem 1 the date written by
                // ToShortDateString; both are parsed under the current culture, so a non-numeric
                // ID or an unparsable date throws here.
                int ehrungID = Convert.ToInt32(lvi.SubItems[3].Text);
                DateTime verleihDatum = Convert.ToDateTime(lvi.SubItems[1].Text);
                this.Text = "Ehrung ändern";
                feld_Ehrung.bindControl(lvi.SubItems[0].Text);
                // The ID is set apart from the displayed name, and the save call sends WertID, not
                // the name.
                feld_Ehrung.WertID = ehrungID;
                Feld_Verleihdatum.bindControl(verleihDatum);
                feld_Bemerkung.bindControl(lvi.SubItems[2].Text);
            }
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            if (lvi == null)
            {
                GlobalData.personalDB.AddPersonalEhrung(personalID, feld_Ehrung.WertID, Feld_Verleihdatum.Wert, feld_Bemerkung.Wert);
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                int personalEhrungID = Convert.ToInt32(lvi.Tag);
                GlobalData.personalDB.UpdatePersonalEhrung(personalEhrungID, feld_Ehrung.WertID, Feld_Verleihdatum.Wert, feld_Bemerkung.Wert);
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return Cancel, so the caller
            // does not reload.
            this.Close();
        }


        private void feld_Ehrung_HasChanged(object sender, EventArgs e)
        {
            hasChanged();
        }

        private void Feld_Verleihdatum_HasChanged(object sender, EventArgs e)
        {
            hasChanged();
        }

        private void hasChanged()
        {
            // Save stays disabled until at least one field reports WurdeGeaendert and both the
            // honor and date fields report IstKorrekt; the remark is not checked for correctness.
            if (feld_Ehrung.WurdeGeaendert == false && Feld_Verleihdatum.WurdeGeaendert == false && feld_Bemerkung.WurdeGeaendert == false)
            {
                btnAktion.Enabled = false;
            }
            else
            {
                if (feld_Ehrung.IstKorrekt && Feld_Verleihdatum.IstKorrekt)
                    btnAktion.Enabled = true;
                else
                    btnAktion.Enabled = false;
            }
        }

        private void feld_Bemerkung_HasChanged(object sender, EventArgs e)
        {
            hasChanged();
        }
    }
}
