/*
 * Edits the global configuration: address and contact data, two VAT rates, a bit flag and several
 * label texts. The constructor gives every field the shared Global.DAL, attaches a number rule to
 * the two VAT fields and loads each field from Global.Konfiguration. All nineteen fields raise
 * HasChanged into huDatenfeldDyn_HasChanged, which enables btnSave only while every field in
 * panel1 reports IstKorrekt and always enables btnAbbrechen. btnSave_Click writes the field values
 * back into Global.Konfiguration, persists them with Global.SaveKonfiguration, then rebinds the
 * fields and disables both buttons. btnAbbrechen_Click rebinds the fields from the stored values
 * without writing anything.
 */
using System;
using System.Windows.Forms;

namespace DalveDor.Verwaltung
{
    public partial class Konfiguration : UserControl
    {
        public Konfiguration()
        {
            // InitializeComponent must run first because it creates the fields; before it, every
            // feld reference below is null and the DAL assignments would throw.
            this.InitializeComponent();
            // DAL is set on all nineteen fields before any bindControl call further down.
            this.feldName.DAL = Global.DAL;
            this.feldAbteilung.DAL = Global.DAL;
            this.feldStrasse.DAL = Global.DAL;
            this.feldPLZ.DAL = Global.DAL;
            this.feldOrt.DAL = Global.DAL;
            this.feldTelefon.DAL = Global.DAL;
            this.feldFax.DAL = Global.DAL;
            this.feldEmail.DAL = Global.DAL;
            this.feldWWW.DAL = Global.DAL;
            this.feldMwStNormal.DAL = Global.DAL;
            this.feldMwStReduziert.DAL = Global.DAL;
            this.feldSAPaktiv.DAL = Global.DAL;
            this.feldTextGesamtSumme.DAL = Global.DAL;
            this.feldTextGesamtSummeMitRabatt.DAL = Global.DAL;
            this.feldTextMwStNormal.DAL = Global.DAL;
            this.feldTextMwStRedu.DAL = Global.DAL;
            this.feldTextRabattEuro.DAL = Global.DAL;
            this.feldTextRabattProzent.DAL = Global.DAL;
            this.feldTextSumme.DAL = Global.DAL;

            // Accepts one or two digits, optionally followed by a comma and one or two decimals:
            // "19", "7,5" and "19,00" match, while "100", "19.00" and "7," do not. One Regex
            // instance and one tooltip are shared by both VAT fields, replacing the null Regel set
            // in InitializeComponent.
            System.Text.RegularExpressions.Regex mwstRegex = new System.Text.RegularExpressions.Regex(@"^\d{1,2}(\,\d{1,2})?$");
            string mwstTooltip = "Bitte geben Sie eine gültige Zahl kleiner 100 in der Form '12,34' ein.";
            this.feldMwStNormal.Regel = mwstRegex;
            this.feldMwStNormal.RegelToolTip = mwstTooltip;
            this.feldMwStReduziert.Regel = mwstRegex;
            this.feldMwStReduziert.RegelToolTip = mwstTooltip;
            

            feldName.bindControl(Global.Konfiguration.Firma);
            feldAbteilung.bindControl(Global.Konfiguration.Abteilung);
            feldStrasse.bindControl(Global.Konfiguration.Strasse);
            feldPLZ.bindControl(Global.Konfiguration.PLZ);
            feldOrt.bindControl(Global.Konfiguration.Ort);
            feldTelefon.bindControl(Global.Konfiguration.Telefon);
            feldFax.bindControl(Global.Konfiguration.Telefax);
            feldEmail.bindControl(Global.Konfiguration.Email);
            feldWWW.bindControl(Global.Konfiguration.Website);
            // The VAT decimals are bound as strings formatted with two decimals in the current
            // culture, so 19 becomes "19,00" where the decimal separator is a comma.
            feldMwStNormal.bindControl(string.Format("{0:0.00}", Global.Konfiguration.MwStNormal));
            feldMwStReduziert.bindControl(string.Format("{0:0.00}", Global.Konfiguration.MwStReduziert));
            feldSAPaktiv.bindControl(Global.Konfiguration.SAPaktiv);
            feldTextGesamtSumme.bindControl(Global.Konfiguration.TextGesamtSumme);
            feldTextGesamtSummeMitRabatt.bindControl(Global.Konfiguration.TextGesamtSummeMitRabatt);
            feldTextMwStNormal.bindControl(Global.Konfiguration.TextMwStNormal);
            feldTextMwStRedu.bindControl(Global.Konfiguration.TextMwStRedu);
            feldTextRabattEuro.bindControl(Global.Konfiguration.TextRabattEuro);
            feldTextRabattProzent.bindControl(Global.Konfiguration.TextRabattProzent);
            feldTextSumme.bindControl(Global.Konfiguration.TextSumme);
        }

        /// <summary>
        /// Discards pending edits by rebinding every field from Global.Konfiguration. In this class
        /// only btnSave_Click writes to Global.Konfiguration, so the fields return to the values
        /// loaded or last saved.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            feldName.bindControl(Global.Konfiguration.Firma);
            feldAbteilung.bindControl(Global.Konfiguration.Abteilung);
            feldStrasse.bindControl(Global.Konfiguration.Strasse);
            feldPLZ.bindControl(Global.Konfiguration.PLZ);
            feldOrt.bindControl(Global.Konfiguration.Ort);
            feldTelefon.bindControl(Global.Konfiguration.Telefon);
            feldFax.bindControl(Global.Konfiguration.Telefax);
            feldEmail.bindControl(Global.Konfiguration.Email);
            feldWWW.bindControl(Global.Konfiguration.Website);
            feldMwStNormal.bindControl(Global.Konfiguration.MwStNormal);
            feldMwStReduziert.bindControl(Global.Konfiguration.MwStReduziert);
            feldSAPaktiv.bindControl(Global.Konfiguration.SAPaktiv);
            feldTextGesamtSumme.bindControl(Global.Konfiguration.TextGesamtSumme);
            feldTextGesamtSummeMitRabatt.bindControl(Global.Konfiguration.TextGesamtSummeMitRabatt);
            feldTextMwStNormal.bindControl(Global.Konfiguration.TextMwStNormal);
            feldTextMwStRedu.bindControl(Global.Konfiguration.TextMwStRedu);
            feldTextRabattEuro.bindControl(Global.Konfiguration.TextRabattEuro);
            feldTextRabattProzent.bindControl(Global.Konfiguration.TextRabattProzent);
            feldTextSumme.bindControl(Global.Konfiguration.TextSumme);


            // Both buttons stay disabled until the next HasChanged event re-evaluates them.
            this.btnSave.Enabled = false;
            this.btnAbbrechen.Enabled = false;
        }

        /// <summary>
        /// Shared handler for every field's HasChanged event; it re-checks all fields on each
        /// change, not only the sender.
        /// </summary>
        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            // Starts true and is cleared by any field whose IstKorrekt is false, so it ends true
            // only when every checked field is valid.
            bool dataChanged = true;

            foreach (Control control in panel1.Controls)
            {
                // Exact type comparison: lblTexte is skipped, and only direct children of panel1
                // are inspected.
                if (control.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                {
                    ZenraVo.CTR.HuDatenfeldDyn feld = (ZenraVo.CTR.HuDatenfeldDyn)control;
                    if (!feld.IstKorrekt) { dataChanged = false; }
                }
            }

            if (dataChanged)
            {
                this.btnSave.Enabled = true;
            }
            else
            {
                this.btnSave.Enabled = false;
            }
            // btnAbbrechen is enabled even when validation fails, so edits can still be reverted
            // while btnSave is blocked.
            this.btnAbbrechen.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every value is read through Wert and converted with ToString; only the VAT fields
            // and the bit flag are converted to other types.
            Global.Konfiguration.Firma = feldName.Wert.ToString();
            Global.Konfiguration.Abteilung = feldAbteilung.Wert.ToString();
            Global.Konfiguration.Strasse = feldStrasse.Wert.ToString();
            Global.Konfiguration.PLZ = feldPLZ.Wert.ToString();
            Global.Konfiguration.Ort = feldOrt.Wert.ToString();
            Global.Konfiguration.Telefon = feldTelefon.Wert.ToString();
            Global.Konfiguration.Telefax = feldFax.Wert.ToString();
            Global.Konfiguration.Email = feldEmail.Wert.ToString();
            Global.Konfiguration.Website = feldWWW.Wert.ToString();
            // Convert.ToDecimal parses with the current culture, so "19,00" yields 19.00 where a
            // comma is the decimal separator, matching the comma form the VAT rule accepts.
            Global.Konfiguration.MwStNormal = Convert.ToDecimal(feldMwStNormal.Wert.ToString());
            Global.Konfiguration.MwStReduziert = Convert.ToDecimal(feldMwStReduziert.Wert.ToString());
            // The bit field's Wert is cast straight to bool.
            Global.Konfiguration.SAPaktiv = (bool)feldSAPaktiv.Wert;
            Global.Konfiguration.TextGesamtSumme = feldTextGesamtSumme.Wert.ToString();
            Global.Konfiguration.TextGesamtSummeMitRabatt = feldTextGesamtSummeMitRabatt.Wert.ToString();
            Global.Konfiguration.TextMwStNormal = feldTextMwStNormal.Wert.ToString();
            Global.Konfiguration.TextMwStRedu = feldTextMwStRedu.Wert.ToString();
            Global.Konfiguration.TextRabattEuro = feldTextRabattEuro.Wert.ToString();
            Global.Konfiguration.TextRabattProzent = feldTextRabattProzent.Wert.ToString();
            Global.Konfiguration.TextSumme = feldTextSumme.Wert.ToString();

            // Persists only after all nineteen properties have been assigned, so the saved
            // configuration reflects the whole form at once.
            Global.SaveKonfiguration();
            this.btnSave.Enabled = false;
            this.btnAbbrechen.Enabled = false;

            // Rebinding after saving refreshes the fields from the values just stored in
            // Global.Konfiguration.
            feldName.bindControl(Global.Konfiguration.Firma);
            feldAbteilung.bindControl(Global.Konfiguration.Abteilung);
            feldStrasse.bindControl(Global.Konfiguration.Strasse);
            feldPLZ.bindControl(Global.Konfiguration.PLZ);
            feldOrt.bindControl(Global.Konfiguration.Ort);
            feldTelefon.bindControl(Global.Konfiguration.Telefon);
            feldFax.bindControl(Global.Konfiguration.Telefax);
            feldEmail.bindControl(Global.Konfiguration.Email);
            feldWWW.bindControl(Global.Konfiguration.Website);
            feldMwStNormal.bindControl(Global.Konfiguration.MwStNormal);
            feldMwStReduziert.bindControl(Global.Konfiguration.MwStReduziert);
            feldSAPaktiv.bindControl(Global.Konfiguration.SAPaktiv);
            feldTextGesamtSumme.bindControl(Global.Konfiguration.TextGesamtSumme);
            feldTextGesamtSummeMitRabatt.bindControl(Global.Konfiguration.TextGesamtSummeMitRabatt);
            feldTextMwStNormal.bindControl(Global.Konfiguration.TextMwStNormal);
            feldTextMwStRedu.bindControl(Global.Konfiguration.TextMwStRedu);
            feldTextRabattEuro.bindControl(Global.Konfiguration.TextRabattEuro);
            feldTextRabattProzent.bindControl(Global.Konfiguration.TextRabattProzent);
            feldTextSumme.bindControl(Global.Konfiguration.TextSumme);

        }
    }
}
