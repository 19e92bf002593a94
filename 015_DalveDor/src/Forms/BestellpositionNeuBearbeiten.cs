/*
 * A dialog that creates or edits one order position (clsBestellposition). The constructor loads
 * the selection lists, adds the two typed fields for cost center and product group, binds the
 * position's values into every field, and can lock the form for display only. Each field change
 * runs CheckFieldChanged, which enables Speichern only when every field reports IstKorrekt. Saving
 * copies the field values back into actPosition, inserts or updates it through Global.DB, writes
 * history entries and closes with DialogResult.OK. The three "abweichend" checkboxes show or hide
 * their dependent field and make it mandatory or optional.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.CTR;
using DalveDor.BLL;
using System.Text.RegularExpressions;
using ZenraVo.BLL;

namespace DalveDor.Forms
{
    public partial class BestellpositionNeuBearbeiten : Form
    {
        /// <summary>
        /// Created in code by addKostenstellenfeld rather than the designer, so it stays null until
        /// that call and must not be touched before it.
        /// </summary>
        private HuDatenfeld<Kostenstelle> feldKostenstelle;
        /// <summary>
        /// Created in code by addWarengruppenfeld; like feldKostenstelle it is checked separately
        /// because it is not a HuDatenfeldDyn.
        /// </summary>
        private HuDatenfeld<Warengruppe> feldWarengruppe;
        /// <summary>
        /// User ID used to load the goods receipt locations offered in feldWareneingangsstandort.
        /// </summary>
        private string _ErstellerID;
        /// <summary>
        /// Rights handed to the two typed fields; when null, Global.UserRights is used instead.
        /// </summary>
        private ZenraVo.BLL.Rights ActRechte;

        /// <summary>
        /// The position being edited; the caller's object is replaced in the constructor and, after
        /// OK, holds the saved values.
        /// </summary>
        public clsBestellposition actPosition = new clsBestellposition();
        private Global.Formtyp _Formtyp = Global.Formtyp.Neu;
        /// <summary>
        /// Count passed by the caller, used only for history texts: the position number shown is
        /// this value plus one, and a negative value in edit mode selects the general history text.
        /// </summary>
        private int iAnzahlPositionen = 0;

        /// <summary>
        /// Bschreibschutz opens the form read-only; AnzahlPositionen feeds the history numbering in
        /// SaveHistorie.
        /// </summary>
        public BestellpositionNeuBearbeiten(Global.Formtyp Formtyp, clsBestellposition Position, bool bSchreibschutz, ZenraVo.BLL.Rights Rechte, string ErstellerID, int AnzahlPositionen)
        {
            // Creates the designer controls first; everything below configures those instances.
            InitializeComponent();

            _Formtyp = Formtyp;
            ActRechte = Rechte;
            _ErstellerID = ErstellerID;
            iAnzahlPositionen = AnzahlPositionen;

            this.actPosition = Position;

            // New positions get defaults written into actPosition before InitFelder binds them, so
            // the fields show these values on first display.
            if (this._Formtyp == Global.Formtyp.Neu)
            {
                this.Text = "Bestellposition hinzufügen";
                this.actPosition._Aktiv = true;
                this.actPosition._Vereinzeln = false;
                // The Aktiv checkbox is hidden for new positions, which are always created active.
                this.feldAktiv.Visible = false;
                this.actPosition._Anzahl = 1;
                actPosition._MwStSatz = 2;
                // New positions get the PSP list with a null argument; an existing position passes
                // its current PSP element ID instead.
                feldPSPElement.AuswahlboxDatatable = Global.DB.GetPSPElementeAktiv(null);
                // The default receiving location comes from the global setting, and the location
                // list is filtered by the creator's user ID.
                this.actPosition._WareneingansstandortID = Global.WareneingansstandortID;
            }
            else
                feldPSPElement.AuswahlboxDatatable = Global.DB.GetPSPElementeAktiv(actPosition._PSPElementID);

            feldCOAuftrag.AuswahlboxDatatable = Global.DB.GetCOAuftraege();
            feldMengeneinheit.AuswahlboxDatatable = Global.DB.GetMengeneinheiten();

            feldWareneingangsstandort.AuswahlboxDatatable = Global.DB.GetWareneingangsstandorteByBenutzerID(this._ErstellerID);
            feldMaterialtyp.AuswahlboxDatatable = Global.DB.GetMaterialtypen();
            this.feldKontierungstyp.AuswahlboxDatatable = Global.DB.GetKontierungstypen();
            this.feldMwSt.AuswahlboxDatatable = Global.dtMwStSaetze;
            

            // Order matters: DAL and both typed fields must exist before InitFelder binds values
            // into them, and SetSchreibschutz also disables feldKostenstelle and feldWarengruppe.
            setDAL();
            addKostenstellenfeld();
            addWarengruppenfeld();
            InitFelder();
            //Wenn Anzeigen dann schreibschutz
            if (bSchreibschutz)
                SetSchreibschutz();
           
            //Regel für das Preisfeld
            Regex MyRegel = new Regex(@"^\d+(\,\d{1,2})?$");
            // The price rule accepts digits with an optional comma and one or two decimals: "12",
            // "12,3" and "12,34" match, while "12.34" and "12,345" do not.
            this.feldPreis.Regel = MyRegel;
            this.feldPreis.RegelToolTip = "Bitte geben Sie einen gültigen Preis in der Form '12,34' ein.";
            // With the anchors, the lazy quantifier still requires the whole text to be digits:
            // "12" matches, while "-3" and "1,5" do not.
            Regex MyRegelInt = new Regex(@"^\d+?$");
            this.feldAnzahl.Regel = MyRegelInt;
            this.feldAnzahlProEinheit.Regel = MyRegelInt;
            this.feldAnzahl.RegelToolTip = "Bitte geben Sie eine ganze Zahl ein.";
            this.feldAnzahlProEinheit.RegelToolTip = "Bitte geben Sie eine ganze Zahl ein.";
        }

        /// <summary>
        /// setzt das Formular in den Schreibschutz
        /// </summary>
        private void SetSchreibschutz()
        {
            // Every input field is disabled and Speichern is hidden, so only Abbrechen remains to
            // close the dialog.
            this.feldAktiv.Enabled = false;
            this.feldAnlage.Enabled = false;
            this.feldAnzahl.Enabled = false;
            this.feldAnzahlProEinheit.Enabled = false;
            this.feldBezeichnung.Enabled = false;
            this.feldCOAuftrag.Enabled = false;
            this.feldCOAuftragAbweichend.Enabled = false;
            this.feldKatalognummer.Enabled = false;
            this.feldKontierungstyp.Enabled = false;
            this.feldKostenstelle.Enabled = false;
            this.feldKostenstelleAbweichend.Enabled = false;
            this.feldWarengruppe.Enabled = false;
            this.feldKuztext.Enabled = false;
            this.feldLiefertermin.Enabled = false;
            this.feldMaterialtyp.Enabled = false;
            this.feldMengeneinheit.Enabled = false;
            this.feldMwSt.Enabled = false;
            this.feldOhneRechnung.Enabled = false;
            this.feldPreis.Enabled = false;
            this.feldPSPElement.Enabled = false;
            this.feldPSPElementAbweichend.Enabled = false;
            this.feldVereinzeln.Enabled = false;
            this.feldWareneingangsstandort.Enabled = false;
            this.btnSave.Visible = false;
            this.Text = "Bestellposition anzeigen";
        }

        #region Formular initialisieren
        /// <summary>
        /// Builds the cost center field in code, with mandatory colors, rights and the active cost
        /// centers as its master data, and registers the shared change handler.
        /// </summary>
        private void addKostenstellenfeld()
        {
            feldKostenstelle = new HuDatenfeld<Kostenstelle>();
            feldKostenstelle.ColorControl = SystemColors.Control;
            feldKostenstelle.Pflichtfeld = true;
            feldKostenstelle.ColorPflichtfeld1 = Color.IndianRed;
            feldKostenstelle.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            feldKostenstelle.Bezeichnung = "Kostenstelle";

            // Falls back to the global rights when the caller passed null.
            if (ActRechte == null)
                feldKostenstelle.UserRights = Global.UserRights;
            else
                feldKostenstelle.UserRights = ActRechte;

            feldKostenstelle.SetKostenstellenGrundistPflicht(false);
            feldKostenstelle.IgnoreRights = true;

            // Starts from the active, filtered cost centers.
            KostenstelleDictionary colKST = Global.KostenstellenGefiltert.Aktive;

            // prüfen ob in der Colleciton schon die ID drinnsteht, falls nicht hinzufügen
            int iKostenstelle = -1;
            // If the position already refers to a cost center missing from that list, it is added
            // from Global.Kostenstellen so the stored value can still be bound. For example, a
            // position holding ID 4711 that is not active gets entry 4711 added; a non-numeric ID
            // is skipped by TryParse.
            if (this.actPosition._KostenstellenID != null &&
                    int.TryParse(this.actPosition._KostenstellenID.ToString(), out iKostenstelle)
                    && !colKST.Contains(iKostenstelle))
            {
                colKST.Add(iKostenstelle, Global.Kostenstellen[iKostenstelle]);
            }

            // Placed beside the "Kostenstelle abweichend" checkbox; visibility is decided later in
            // InitFelder.
            feldKostenstelle.Stammdaten = colKST;
            feldKostenstelle.Location = new System.Drawing.Point(453, 141);
            feldKostenstelle.HasChanged += new ZenraVo.CTR.HuDatenfeld<Kostenstelle>.HasChangedEventHandler(feld_HasChanged);
            this.Controls.Add(this.feldKostenstelle);
        }

        /// <summary>
        /// Same pattern as addKostenstellenfeld, for product groups, with all Global.Warengruppen
        /// as master data and no extra filtering.
        /// </summary>
        private void addWarengruppenfeld()
        {
            feldWarengruppe = new ZenraVo.CTR.HuDatenfeld<Warengruppe>();
            feldWarengruppe.ColorControl = SystemColors.Control;
            feldWarengruppe.Pflichtfeld = true;
            feldWarengruppe.ColorPflichtfeld1 = Color.IndianRed;
            feldWarengruppe.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            feldWarengruppe.Bezeichnung = "Warengruppe";

            if (ActRechte == null)
                feldWarengruppe.UserRights = Global.UserRights;
            else
                feldWarengruppe.UserRights = ActRechte;

            feldWarengruppe.IgnoreRights = true;

            // All product groups are offered; unlike cost centers there is no list of active ones
            // to extend.
            feldWarengruppe.Stammdaten = Global.Warengruppen;

            feldWarengruppe.Location = new System.Drawing.Point(12, 231);
            feldWarengruppe.HasChanged += new ZenraVo.CTR.HuDatenfeld<Warengruppe>.HasChangedEventHandler(feld_HasChanged);
            this.Controls.Add(this.feldWarengruppe);
        }
       

        /// <summary>
        /// Gives each designer field the global data access layer; feldKostenstelle and
        /// feldWarengruppe are not in this list.
        /// </summary>
        private void setDAL()
        {
            this.feldAnzahl.DAL = Global.DAL;
            this.feldAnzahlProEinheit.DAL = Global.DAL;
            this.feldBezeichnung.DAL = Global.DAL;
            this.feldCOAuftrag.DAL = Global.DAL;
            this.feldCOAuftragAbweichend.DAL = Global.DAL;
            this.feldKostenstelleAbweichend.DAL = Global.DAL;
            this.feldKuztext.DAL = Global.DAL;
            this.feldMengeneinheit.DAL = Global.DAL;
            this.feldPreis.DAL = Global.DAL;
            this.feldPSPElement.DAL = Global.DAL;
            this.feldPSPElementAbweichend.DAL = Global.DAL;
            this.feldLiefertermin.DAL = Global.DAL;
            this.feldOhneRechnung.DAL = Global.DAL;
            this.feldAnlage.DAL = Global.DAL;
            this.feldWareneingangsstandort.DAL = Global.DAL;
            this.feldKatalognummer.DAL = Global.DAL;
            this.feldMaterialtyp.DAL = Global.DAL;
            this.feldVereinzeln.DAL = Global.DAL;
            this.feldAktiv.DAL = Global.DAL;
            this.feldKontierungstyp.DAL = Global.DAL;
            this.feldMwSt.DAL = Global.DAL;
        }

        /// <summary>
        /// Copies each value of actPosition into its field. A value whose text is empty after
        /// trimming counts as unset, and for the three optional accountings the dependent field is
        /// then hidden and made optional.
        /// </summary>
        private void InitFelder()
        {
            this.feldAnzahl.bindControl(actPosition._Anzahl);
            // This field carries _PreisProEinheit; btnSave_Click writes its value back to the same
            // property.
            this.feldAnzahlProEinheit.bindControl(actPosition._PreisProEinheit);
            this.feldBezeichnung.bindControl(actPosition._Bezeichnung);
            this.feldKatalognummer.bindControl(actPosition._Katalognummer);
            this.feldCOAuftrag.bindControlByID(actPosition._COAuftragID);

            // With a CO order set, the field stays visible; otherwise it is hidden and its
            // mandatory flag cleared, so it does not block IstKorrekt.
            if (!actPosition._COAuftragID.ToString().Trim().Equals(""))
            {
                this.feldCOAuftrag.bindControlByID(actPosition._COAuftragID);
            }
            else
            {
                this.feldCOAuftrag.Visible = false;
                this.feldCOAuftrag.Pflichtfeld = false;
            }

            // Kostenstelle abweichend -> Kostenstelle pflicht
            if (!actPosition._KostenstellenID.ToString().Trim().Equals(""))
            {
                Kostenstelle kst = Global.Kostenstellen[Convert.ToInt32(actPosition._KostenstellenID)];
                this.feldKostenstelle.bindControl(kst);
                this.feldKostenstelleAbweichend.bindControl(true);
            }
            else
            {
                this.feldKostenstelle.Visible = false;
                this.feldKostenstelle.Pflichtfeld = false;
                this.feldKostenstelleAbweichend.bindControl(false);
            }

            // The product group is looked up by its numeric ID; when none is set, null is bound.
            if (!actPosition._WarengruppenID.ToString().Trim().Equals(""))
            {
                Warengruppe warengruppe = Global.Warengruppen.Get(Convert.ToInt32(actPosition._WarengruppenID));
                this.feldWarengruppe.bindControl(warengruppe);
                this.feldWarengruppe.bindControl(warengruppe);
            }
            else
            {
                // The cast picks the typed bindControl overload, since a bare null would not name
                // one.
                this.feldWarengruppe.bindControl((ZenraVo.BLL.Warengruppe)null);
            }

            this.feldKuztext.bindControl(actPosition._Kurztext);
            this.feldMengeneinheit.bindControlByID(actPosition._MengeneinheitID);
            this.feldPreis.bindControl(actPosition._Preis);

            // PSP abweichend-> PSP pflicht
            if (!actPosition._PSPElementID.ToString().Trim().Equals(""))
            {
                this.feldPSPElement.bindControlByID(actPosition._PSPElementID);
                this.feldPSPElementAbweichend.bindControl(true);
            }
            else
            {
                this.feldPSPElement.Visible = false;
                this.feldPSPElement.Pflichtfeld = false;
                this.feldPSPElement.bindControlByID(null);
                this.feldPSPElementAbweichend.bindControl(false);
            }

            // COAuftrag abweichend -> COAuftrag Pflicht
            if (!actPosition._COAuftragID.ToString().Trim().Equals(""))
            {
                this.feldCOAuftrag.bindControlByID(actPosition._COAuftragID);
                this.feldCOAuftragAbweichend.bindControl(true);
            }
            else
            {
                this.feldCOAuftrag.Visible = false;
                this.feldCOAuftrag.Pflichtfeld = false;
                this.feldCOAuftrag.bindControlByID(null);
                this.feldCOAuftragAbweichend.bindControl(false);
            }

            this.feldAnlage.bindControl(actPosition._IstAnlage);
            this.feldOhneRechnung.bindControl(actPosition._OhneRechnung);

            // An empty delivery date binds null so the date field starts blank.
            if (!actPosition._Liefertermin.ToString().Trim().Equals(""))
            {
                this.feldLiefertermin.bindControl(actPosition._Liefertermin);
            }
            else
            {
                // The object cast selects the overload for a null value.
                this.feldLiefertermin.bindControl((object)null);
            }

            this.feldWareneingangsstandort.bindControlByID(actPosition._WareneingansstandortID);
            this.feldVereinzeln.bindControl(actPosition._Vereinzeln);
            this.feldAktiv.bindControl(actPosition._Aktiv);
            this.feldMaterialtyp.bindControlByID(actPosition._MaterialtypID);
            this.feldKontierungstyp.bindControl(actPosition._Kontierungstyp);
            // The VAT field is bound by ID from the rate list Global.dtMwStSaetze.
            this.feldMwSt.bindControlByID(actPosition._MwStSatz);
        }
        #endregion

        #region Checks
        /// <summary>
        /// Shared HasChanged handler for all fields except the three "abweichend" checkboxes, which
        /// have their own handlers.
        /// </summary>
        private void feld_HasChanged(object sender, EventArgs e)
        {
            CheckFieldChanged();
        }

        /// <summary>
        /// Prüft welche richtungen grade richtig ausgefüllt sind
        /// </summary>
        private void CheckFieldChanged()
        {
            bool isInCorrectState = true;

            // Only direct children of the form whose exact type is HuDatenfeldDyn are checked; the
            // buttons inside pnlFooter are not reached.
            foreach (Control MyControl in this.Controls)
            {
                if (MyControl.GetType() == typeof(HuDatenfeldDyn))
                {
                    HuDatenfeldDyn MyFeld = (HuDatenfeldDyn)MyControl;
                    if (!MyFeld.IstKorrekt)
                    {
                        isInCorrectState = false;
                    }
                }
            }

            // The two typed fields are HuDatenfeld<T>, not HuDatenfeldDyn, so the loop above skips
            // them and they are checked here.
            if (!feldKostenstelle.IstKorrekt)
            {
                isInCorrectState = false;
            }

            if (!feldWarengruppe.IstKorrekt)
            {
                isInCorrectState = false;
            }

            if (isInCorrectState) //Wenn nix an der Pflichtbedingung geändert wurde
            {
                this.btnSave.Enabled = true;
            }
            else
            {
                this.btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Ticking the box shows the PSP field and makes it mandatory; clearing it hides the field
        /// and makes it optional. The validity check then runs again, so Speichern reflects the new
        /// rule. Wert must hold a bool here, or the cast throws.
        /// </summary>
        private void feldPSPElementAbweichend_HasChanged(object sender, EventArgs e)
        {
            if ((bool)this.feldPSPElementAbweichend.Wert)
            {
                this.feldPSPElement.Visible = true;
                this.feldPSPElement.Pflichtfeld = true;
            }
            else
            {
                this.feldPSPElement.Visible = false;
                this.feldPSPElement.Pflichtfeld = false;
            }
            CheckFieldChanged();
        }

        /// <summary>
        /// Same toggle for the typed cost center field.
        /// </summary>
        private void feldKostenstelleAbweichend_HasChanged(object sender, EventArgs e)
        {
            if ((bool)this.feldKostenstelleAbweichend.Wert)
            {
                this.feldKostenstelle.Visible = true;
                this.feldKostenstelle.Pflichtfeld = true;
            }
            else
            {
                this.feldKostenstelle.Visible = false;
                this.feldKostenstelle.Pflichtfeld = false;
            }
            CheckFieldChanged();
        }

        /// <summary>
        /// Same toggle for the CO order field.
        /// </summary>
        private void feldCOAuftragAbweichend_HasChanged(object sender, EventArgs e)
        {
            if ((bool)this.feldCOAuftragAbweichend.Wert)
            {
                this.feldCOAuftrag.Visible = true;
                this.feldCOAuftrag.Pflichtfeld = true;
            }
            else
            {
                this.feldCOAuftrag.Visible = false;
                this.feldCOAuftrag.Pflichtfeld = false;
            }
            CheckFieldChanged();
        }
        #endregion

        /// <summary>
        /// Closes without saving; actPosition may already hold the defaults set in the constructor,
        /// but nothing is written to the database.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Writes the form into actPosition, then saves it and its history. Mandatory fields are
        /// not rechecked here; the method relies on Speichern being enabled only when
        /// CheckFieldChanged passed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            object bVereinzeln = this.feldVereinzeln.Wert;

            // For a new position with Vereinzeln not ticked, the user is asked once more. "Ja"
            // sets it to true; "Nein" keeps the field's value.
            if (_Formtyp == Global.Formtyp.Neu)
            {
                if (!this.feldVereinzeln.Wert.ToString().ToLower().Equals("true"))
                {
                    string frage = "Ist dieser Artikel zu vereinzeln, muss also " +
                    "\r\n\r\n- gereinigt werden " +
                    "\r\n- imprägniert werden " +
                    "\r\n- oder ist prüfrelevant? " +
                    "\r\n\r\nDann bestätigen Sie bitte mit 'Ja'. Andernfalls drücken Sie bitte 'Nein'.";
                    if (MessageBox.Show(frage, "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        bVereinzeln = true;
                    }
                }
            }

            //Formulardaten in die Position übertragen
            actPosition._Vereinzeln = bVereinzeln;
            actPosition._Aktiv = this.feldAktiv.Wert;
            actPosition._MaterialtypID = this.feldMaterialtyp.WertID;
            actPosition._Anzahl = this.feldAnzahl.Wert;
            actPosition._Bezeichnung = this.feldBezeichnung.Wert;

            // Boolean values are compared as text, so true becomes "True" and then "true". An
            // unticked box stores DBNull.Value, which clears any deviating CO order.
            if (this.feldCOAuftragAbweichend.Wert.ToString().ToLower().Equals("true"))
                actPosition._COAuftragID = this.feldCOAuftrag.WertID;
            else
                actPosition._COAuftragID = System.DBNull.Value;

            actPosition._IstAnlage = this.feldAnlage.Wert;
            actPosition._Kurztext = this.feldKuztext.Wert;

            // The deviation flag is stored together with the cost center ID, so both always match.
            if (this.feldKostenstelleAbweichend.Wert.ToString().ToLower().Equals("true"))
            {
                actPosition._KostenstellenID = this.feldKostenstelle.Wert.ID;
                actPosition._KostenstelleAbweichend = true;
            }
            else
            {
                actPosition._KostenstellenID = System.DBNull.Value;
                actPosition._KostenstelleAbweichend = false;
            }

            actPosition._Liefertermin = this.feldLiefertermin.Wert;
            actPosition._MengeneinheitID = this.feldMengeneinheit.WertID;
            actPosition._OhneRechnung = this.feldOhneRechnung.Wert;
            actPosition._Preis = this.feldPreis.Wert;
            actPosition._PreisProEinheit = this.feldAnzahlProEinheit.Wert;
            actPosition._Katalognummer = this.feldKatalognummer.Wert;
            actPosition._Kontierungstyp = this.feldKontierungstyp.Wert;
            actPosition._MwStSatz = this.feldMwSt.WertID;
            actPosition._WareneingansstandortID = this.feldWareneingangsstandort.WertID;
            // The product group is read from the typed field's object, so a selection is required
            // here.
            actPosition._WarengruppenID = feldWarengruppe.Wert.ID;

            // Same rule as for the CO order: without the checkbox the PSP element is cleared with
            // DBNull.Value.
            if (this.feldPSPElementAbweichend.Wert.ToString().ToLower().Equals("true"))
                actPosition._PSPElementID = this.feldPSPElement.WertID;
            else
                actPosition._PSPElementID = System.DBNull.Value;


            // Formtyp Neu inserts the position; any other form type updates the existing one.
            if (_Formtyp == Global.Formtyp.Neu)
            {
                Global.DB.AddBestellposition(actPosition);
            }
            else
            {
                Global.DB.UpdateBestellposition(actPosition);
            }

            // History is written after the database call, so it reflects the values just saved.
            this.SaveHistorie();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Same save path as btnSave_Click, with two guards: nothing happens when Speichern is
        /// hidden (read-only mode) or when no product group is selected.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (!this.btnSave.Visible)
                return;
            if (feldWarengruppe.Wert == null)
                return;

            object bVereinzeln = this.feldVereinzeln.Wert;

            if (_Formtyp == Global.Formtyp.Neu)
            {
                if (!this.feldVereinzeln.Wert.ToString().ToLower().Equals("true"))
                {
                    string frage = "Ist dieser Artikel zu vereinzeln, muss also " +
                    "\r\n\r\n- gereinigt werden " +
                    "\r\n- imprägniert werden " +
                    "\r\n- oder ist prüfrelevant? " +
                    "\r\n\r\nDann bestätigen Sie bitte mit 'Ja'. Andernfalls drücken Sie bitte 'Nein'.";
                    if (MessageBox.Show(frage, "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        bVereinzeln = true;
                    }
                }
            }

            //Formulardaten in die Position übertragen
            actPosition._Vereinzeln = bVereinzeln;
            actPosition._Aktiv = this.feldAktiv.Wert;
            actPosition._MaterialtypID = this.feldMaterialtyp.WertID;
            actPosition._Anzahl = this.feldAnzahl.Wert;
            actPosition._Bezeichnung = this.feldBezeichnung.Wert;

            if (this.feldCOAuftragAbweichend.Wert.ToString().ToLower().Equals("true"))
                actPosition._COAuftragID = this.feldCOAuftrag.WertID;
            else
                actPosition._COAuftragID = System.DBNull.Value;

            actPosition._IstAnlage = this.feldAnlage.Wert;
            actPosition._Kurztext = this.feldKuztext.Wert;

            if (this.feldKostenstelleAbweichend.Wert.ToString().ToLower().Equals("true"))
            {
                actPosition._KostenstellenID = this.feldKostenstelle.Wert.ID;
                actPosition._KostenstelleAbweichend = true;
            }
            else
            {
                actPosition._KostenstellenID = System.DBNull.Value;
                actPosition._KostenstelleAbweichend = false;
            }

            actPosition._Liefertermin = this.feldLiefertermin.Wert;
            actPosition._MengeneinheitID = this.feldMengeneinheit.WertID;
            actPosition._OhneRechnung = this.feldOhneRechnung.Wert;
            actPosition._Preis = this.feldPreis.Wert;
            actPosition._PreisProEinheit = this.feldAnzahlProEinheit.Wert;
            actPosition._Katalognummer = this.feldKatalognummer.Wert;
            actPosition._Kontierungstyp = this.feldKontierungstyp.Wert;
            actPosition._MwStSatz = this.feldMwSt.WertID;
            actPosition._WareneingansstandortID = this.feldWareneingangsstandort.WertID;
            actPosition._WarengruppenID = feldWarengruppe.Wert.ID;

            if (this.feldPSPElementAbweichend.Wert.ToString().ToLower().Equals("true"))
                actPosition._PSPElementID = this.feldPSPElement.WertID;
            else
                actPosition._PSPElementID = System.DBNull.Value;


            if (_Formtyp == Global.Formtyp.Neu)
            {
                Global.DB.AddBestellposition(actPosition);
            }
            else
            {
                Global.DB.UpdateBestellposition(actPosition);
            }

            this.SaveHistorie();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Same as Abbrechen: closes with Cancel.
        /// </summary>
        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// Records the save in the order history, under the user's ID and full name.
        /// </summary>
        private void SaveHistorie()
        {
            // For a new position, one entry is written. With 4 existing positions, 3 pieces and a
            // catalog number, the title is "Position 5 hinzugefügt" and the text reads "3 x
            // Bezeichnung (Katalognummer: ...) hinzugefügt."; the catalog part is left out when it
            // is null or empty.
            if (_Formtyp == Global.Formtyp.Neu)
            {
                if (actPosition._Katalognummer != null && actPosition._Katalognummer.ToString().Length > 0)
                    Global.DB.AddBestellungHistorie(actPosition._BestellungID, "Position " + (iAnzahlPositionen + 1).ToString() + " hinzugefügt",  "", actPosition._Anzahl + " x " + actPosition._Bezeichnung + " (Katalognummer: " + actPosition._Katalognummer + ") hinzugefügt.", Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
                else
                    Global.DB.AddBestellungHistorie(actPosition._BestellungID, "Position " + (iAnzahlPositionen + 1).ToString() + " hinzugefügt", "", actPosition._Anzahl + " x " + actPosition._Bezeichnung + " hinzugefügt.", Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
            }
            else
            {
                // In edit mode, one entry is written for each HuDatenfeldDyn with WurdeGeaendert
                // set, holding its old and new value. A value of 2 gives titles like "Position 3
                // Feld: Preis (Netto)".
                if (this.iAnzahlPositionen >= 0)
                {
                    foreach (Control MyControl in this.Controls)
                    {
                        if (MyControl.GetType() == typeof(HuDatenfeldDyn))
                        {
                            HuDatenfeldDyn MyFeld = (HuDatenfeldDyn)MyControl;
                            if (MyFeld.WurdeGeaendert)
                            {
                                Global.DB.AddBestellungHistorie(actPosition._BestellungID, "Position " + (this.iAnzahlPositionen + 1).ToString() + " Feld: " + MyFeld.Bezeichnung, MyFeld.WertAlt, MyFeld.Wert, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
                            }
                        }
                    }
                }
                else //Allgemeine Änderung
                {
                    // A negative count leaves out the position number and uses "Position Feld:"
                    // with the field label. The typed cost center and product group fields are not
                    // HuDatenfeldDyn and are not logged in either branch.
                    foreach (Control MyControl in this.Controls)
                    {
                        if (MyControl.GetType() == typeof(HuDatenfeldDyn))
                        {
                            HuDatenfeldDyn MyFeld = (HuDatenfeldDyn)MyControl;
                            if (MyFeld.WurdeGeaendert)
                            {
                                Global.DB.AddBestellungHistorie(actPosition._BestellungID, "Position Feld: " + MyFeld.Bezeichnung, MyFeld.WertAlt, MyFeld.Wert, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
                            }
                        }
                    }
                }
            }
        }
    }
}
