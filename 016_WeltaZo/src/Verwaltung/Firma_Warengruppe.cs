/*
 * A dialog that links a goods group, a booking type and a price to one company. The first
 * constructor opens it in new mode with empty selectors. The second opens it in update mode with
 * goods group, booking type and company locked, so only the price can change. The save button
 * checks all three input fields. In new mode it inserts the link unless that combination already
 * exists; in update mode it only rewrites the price.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WeltaZo.BLL;
using GarbeRa;

using ZenraVo.CTR;
using ZenraVo.BLL;


namespace WeltaZo.Verwaltung
{
    public partial class Firma_Warengruppe : Form
    {
        /// <summary>
        /// neu leads to an insert with a duplicate check on save; aktualisieren leads to a price
        /// update only.
        /// </summary>
        public enum Status { neu, aktualisieren };

        ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Warengruppe> huDatenfeldWarengruppe;
        /// <summary>
        /// Set by the constructor and read only in btn_speichern_Click to pick the save path.
        /// </summary>
        public Status myStatus;
        BuchungsDB BuchungsDB;
        Firma Firma;
        /// <summary>
        /// Only the update constructor sets Buchungstyp and Warengruppe. In new mode both stay
        /// null, and saving reads the chosen values from the input fields instead.
        /// </summary>
        Buchungstyp Buchungstyp;
        Warengruppe Warengruppe;


        public Firma_Warengruppe(
            Firma pFirma
            , BuchungsDB pBuchungsDB
            , WarengruppeDictionary pWarengruppen
            , ZenraVo.BLL.Rights pRights)
        {

            InitializeComponent();

            //Einschränkungen für die Eingabe im Preisfeld (vgl.DB type Money) 0,00 - 922.337.203.685.477,58
            System.Text.RegularExpressions.Regex myRegEx = new System.Text.RegularExpressions.Regex(@"^[0-9]*(\,)?[0-9]?[0-9]?$");
            this.feld_Preis.Regel = myRegEx;
            this.feld_Preis.RegelToolTip = "Bitte geben Sie einen gültigen Preis ein";

            //Firma und DB-Klasse holen
            this.Firma = pFirma;
            this.BuchungsDB = pBuchungsDB;

            //Buchungstyp
            this.feld_Buchungstyp.DAL = BuchungsDB.Dal;

            this.myStatus = Status.neu;

            //Warengruppe hinzufuegen
            this.huDatenfeldWarengruppe = new HuDatenfeld<Warengruppe>();

            this.huDatenfeldWarengruppe.ColorControl = Color.FromArgb(0, 89, 155);
            this.huDatenfeldWarengruppe.Pflichtfeld = true;
            this.huDatenfeldWarengruppe.ColorPflichtfeld1 = Color.White;
            this.huDatenfeldWarengruppe.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            this.huDatenfeldWarengruppe.Bezeichnung = "Warengruppe";
            this.huDatenfeldWarengruppe.UserRights = pRights;
            this.huDatenfeldWarengruppe.Stammdaten = pWarengruppen;
            // Binding null leaves the goods group selector empty for the user to choose.
            this.huDatenfeldWarengruppe.bindControl(null);
            this.huDatenfeldWarengruppe.Location = new System.Drawing.Point(12, 42);
            this.Controls.Add(this.huDatenfeldWarengruppe);

            // Firma wird nicht geaendert
            this.feldName.bindControl(Firma.Name);
            

        }
       

        public Firma_Warengruppe(
            Firma pFirma
            , Buchungstyp pBuchungstyp
            , ZenraVo.BLL.Warengruppe pwarengruppe
            , BuchungsDB pBuchungsDB
            , ZenraVo.BLL.WarengruppeDictionary pWarengruppen
            , ZenraVo.BLL.Rights pRights)
        {

            InitializeComponent();

            //Firma und DB-Klasse holen
            this.Firma = pFirma;
            this.Buchungstyp = pBuchungstyp;
            this.Warengruppe = pwarengruppe;
            this.BuchungsDB = pBuchungsDB;

            //Buchungstyp
            this.feld_Buchungstyp.DAL = BuchungsDB.Dal;

            //Status
            this.myStatus = Status.aktualisieren;
            
            
            //Warengruppe hinzufuegen
            this.huDatenfeldWarengruppe = new HuDatenfeld<Warengruppe>();

            this.huDatenfeldWarengruppe.ColorControl = Color.FromArgb(0, 89, 155);
            this.huDatenfeldWarengruppe.Pflichtfeld = true;
            this.huDatenfeldWarengruppe.ColorPflichtfeld1 = Color.IndianRed;
            this.huDatenfeldWarengruppe.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            this.huDatenfeldWarengruppe.Bezeichnung = "Warengruppe";
            this.huDatenfeldWarengruppe.UserRights = pRights;
            this.huDatenfeldWarengruppe.Stammdaten = pWarengruppen;
            // Shows the existing goods group; it is disabled on the next lines, so this key of the
            // link stays fixed.
            this.huDatenfeldWarengruppe.bindControl(Warengruppe);
            this.huDatenfeldWarengruppe.Location = new System.Drawing.Point(12, 42);
            this.huDatenfeldWarengruppe.Enabled = false;
            this.Controls.Add(this.huDatenfeldWarengruppe);


            // Firma wird nicht geaendert
            this.feldName.bindControl(Firma.Name);
            this.feldName.Enabled=false;


            //Der Buchungstyp wird nicht geaendert
            this.feld_Buchungstyp.bindControl(Buchungstyp.ID, Buchungstyp.Name);
            this.feld_Buchungstyp.Enabled = false;
            

            //Preis
            string preis = BuchungsDB.getPreis(Firma.ID, Warengruppe.ID, Buchungstyp.ID);
            this.feld_Preis.bindControl(preis);


            // aendern nicht mehr moeglich
            // bei Inventur, da der Preis beim neu Erzeugen von Inventur, 
            // durch die holzmasse beeinflusst wird
            this.feld_Buchungstyp.Editierbar = false;
            this.huDatenfeldWarengruppe.Editierbar = false;

        }


        private void btn_speichern_Click(object sender, EventArgs e)
        {
            try
            {
                //Wenn die Warengruppe korrekt gewaehlt wurde.
                //und der Preis korrekt gewaehlt wurde.
                if (this.huDatenfeldWarengruppe.IstKorrekt
                    && this.feld_Preis.IstKorrekt
                    && this.feld_Buchungstyp.IstKorrekt)
                {
                    //ausgewaehlte Warengruppe
                    Warengruppe pWarengruppe = (Warengruppe)this.huDatenfeldWarengruppe.Wert;
                    // Convert.ToInt32 throws FormatException when the text is not an integer; the
                    // catch below reports this.
                    int pBuchungstyp_ID = Convert.ToInt32(this.feld_Buchungstyp.WertID.ToString());

                    if (this.myStatus == Status.neu)
                    {
                        //Test, ob unter der Firma die Warengruppe mit denselben Parametern schon existiert
                        if (!this.BuchungsDB.checkFirmaOnWarengruppe_Buchungstyp(this.Firma.ID, pWarengruppe.ID, pBuchungstyp_ID))
                        {
                            // Firma kommt in DB
                            // ID des buchungstyps kommt in DB
                            this.BuchungsDB.add_Warengruppe_ToFirma(this.Firma.ID, pWarengruppe.ID, pBuchungstyp_ID, this.feld_Preis.Wert.ToString());

                            // Gives the caller OK so it can reload. A close without this, as in
                            // btn_Cancel_Click, yields Cancel under ShowDialog.
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Diese Zuordnung besteht bereits");
                        }
                    }
                    else
                    {
                        // in diesem Fall wird nur der Preis aktualisiert
                        this.BuchungsDB.updatePreis(this.Firma.ID, pWarengruppe.ID, pBuchungstyp_ID, this.feld_Preis.Wert.ToString());

                        DialogResult = DialogResult.OK;
                        Close();


                    }
                }
            }
            catch (Exception ex)
            {
                // {0} is used twice, so a blank line separates the heading from the exception
                // text.
                string errorMessage = string.Format("Beim Hinzufügen einer Warengruppe zu einer Firma ist folgender Fehler aufgetreten:{0}{0}{1}",
                    Environment.NewLine,
                    ex.Message);

                GarbeRa.GarbeRa huDIvEx =
                    new GarbeRa.GarbeRa(errorMessage, GarbeRaLevel.Exception, ex);
                // Database or conversion errors are passed to this handler instead of being
                // rethrown, and the dialog stays open.
                new GarbeRa.GarbeRaHandler().Handle(huDIvEx);
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Überwacht dass, alle Eingabeparameter 'ok' sind, b.z.w die Eingabe sinnvoll ist
        /// </summary>
        private void something_hasChanged(object sender, EventArgs e)
        {

            // InitializeComponent subscribes this handler to HasChanged of feld_Preis and
            // feld_Buchungstyp only, so it runs when either of those fields changes.
            if (this.huDatenfeldWarengruppe.IstKorrekt
                && this.feld_Preis.IstKorrekt
                && this.feld_Buchungstyp.IstKorrekt)
            {
                this.btn_speichern.Enabled = true;
            }
            else
            {
                this.btn_speichern.Enabled = false;
            }
        }
    }
}
