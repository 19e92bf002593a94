/*
 * Wizard page for creating or editing one step of the definition held in the shared PruefObjekt,
 * together with the error texts attached to that step. On activation it binds the step's values
 * into the input fields and selects one of three result-type radio buttons from
 * FeldDefinitionenID. It also reloads the error texts from the database and, in nurFehlertexte
 * mode, locks the step fields. The error-text toolbar edits the in-memory list
 * FehlertexteForPruefschritte through a dialog, except deletion, which writes to the database at
 * once. Next validates the fields, inserts or updates the step, its link row and its changed error
 * texts, then jumps to wizard page 3; Back leaves for the same page without writing anything. Both
 * handlers act only while the step status is Neu or Aendern, and both reset it to KeinStatus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZenraVo.CTR;
using LanvaFen;
using LanvaFen.BLL;
using HuDIvWizard;

namespace LanvaFen.Controls.Verwaltung.Wizard
{
    /// <summary>
    /// User control representing a page in the wizard.
    /// </summary>
    public class PruefdefinitionSchrittNeuBearbeiten : InternalWizardPage
    {
        /// <summary>
        /// Pattern for the min/max fields, built in the SetActive handler: an optional leading $,
        /// any digits, an optional dot or comma, then at most two digits. For example "12", "$12,5"
        /// and "0.75" match, while "1.234" and "abc" do not.
        /// </summary>
        private Regex nurZahlen;
        /// <summary>
        /// Selects how much of the step can be changed on this page; nurFehlertexte locks the step
        /// tab so that only the error texts can be edited.
        /// </summary>
        public enum Aenderungsmoeglichkeit
        {
            aendernPruefschritt,
            nurFehlertexte
        }
        /// <summary>
        /// Set by the error-text toolbar handlers after any add, edit or delete; the save in the
        /// WizardNext handler writes the error texts only when it is true.
        /// </summary>
        private bool fehlertexteWurdenGeaendert;
        private Aenderungsmoeglichkeit myAenderungsmoeglichkeit;
        /// <summary>
        /// Read in the SetActive handler, so it must be set before the page becomes active to take
        /// effect; the constructor defaults it to aendernPruefschritt.
        /// </summary>
        public Aenderungsmoeglichkeit MyAenderungsmoeglichkeit
        {
            get { return myAenderungsmoeglichkeit; }
            set { myAenderungsmoeglichkeit = value; }
        }
        #region Private Fields
        /// <summary>
        /// Shared wizard state: the current definition, the step being edited, its status and the
        /// working list of error texts.
        /// </summary>
        private PruefObjekt oPruefObject = null;
        /// <summary>
        /// Result type the step had on activation (0, 1 or 2); compared in the WizardNext handler
        /// with the radio selection to decide whether the step row must be rewritten.
        /// </summary>
        private int pFeldDef = 0;
        /// <summary>
        /// Procedure name captured on activation, so that after a procedure change the WizardNext
        /// handler can still renumber the steps left behind in the old procedure.
        /// </summary>
        private string strAltesVerfahren = "";
        private TabControl tabControl1;
        private TabPage tpPruefschritte;
        private TabPage tpFehlertexte;
        private HuDatenfeldDyn feldMax;
        private HuDatenfeldDyn feldMin;
        private RadioButton rbMinMax;
        private RadioButton radioButton1;
        private RadioButton rbJaNein;
        private HuDatenfeldDyn feldAnweisung;
        private HuDatenfeldDyn feldName;
        private HuDatenfeldDyn feldOptional;
        private HuDatenfeldDyn feldVerfahren;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnNeuerFehlerText;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnFehlerTextbearbeiten;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnFehlertextLoeschen;
        private Panel panel1;
        private ListView lvFehlertexte;
        private ColumnHeader coltext;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PruefdefinitionSchrittNeuBearbeiten"/> class.
        /// </summary>
        public PruefdefinitionSchrittNeuBearbeiten(PruefObjekt oPruefObject)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
				// Runs after InitializeComponent so that all field controls exist when the format
				// is applied.
				GlobalDataPruefungen.SetFeldFormat(this);
			// Lets Enter insert a line break in the three-line instruction field.
			this.feldAnweisung.txtData.AcceptsReturn = true;

			// The same PruefObjekt instance is used by the other wizard pages, so everything this
			// page sets on it (step, status, error-text list) is visible to them.
			this.oPruefObject = oPruefObject;
            fehlertexteWurdenGeaendert = false;
            myAenderungsmoeglichkeit = Aenderungsmoeglichkeit.aendernPruefschritt;
		}

        #endregion

        #region Control Events

        /// <summary>
        /// Raised after the page becomes the active page. Put any page initialization code here.
        /// </summary>
        private void PruefdefinitionSchrittNeuBearbeiten_SetActive(object sender, CancelEventArgs e)
        {
            // Must be assigned before the radio buttons are set further down, because checking
            // rbMinMax runs rbMinMax_CheckedChanged, which hands this pattern to the min/max
            // fields.
            nurZahlen = new Regex("^[$]?[0-9]*(\\.|\\,)?[0-9]?[0-9]?$");
            feldMin.RegelToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen60", GlobalDataPruefungen.Host.CultureInfo);
            feldMax.RegelToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen60", GlobalDataPruefungen.Host.CultureInfo);
            // Both Back and Next stay enabled; their handlers redirect to page 3 rather than
            // moving one page.
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);

            // The banner subtitle distinguishes creating a step (status Neu) from editing one;
            // every other status gets the editing text.
            if (oPruefObject.aktuellerPruefSchrittStatus == PruefObjekt.Status.Neu)
            {
                // Banner
                Banner.Title = "Prüfschritt";
                Banner.Subtitle = "Prüfschritt erstellen";
            }
            else
            {
                // Banner
                Banner.Title = "Prüfschritt";
                Banner.Subtitle = "Prüfschritt bearbeiten";

            }
            // Gives the procedure field its data access so its selection box can run its query.
            feldVerfahren.DAL = GlobalDataPruefungen.Host.DAL;

            // Taken before binding, so it holds the procedure stored on the step and not any value
            // the user chooses afterwards.
            this.strAltesVerfahren = oPruefObject.PruefDefSchritt.Pruefverfahren;
            feldName.bindControl(oPruefObject.PruefDefSchritt.Bezeichnung);
            feldAnweisung.bindControl(oPruefObject.PruefDefSchritt.Anweisung);
            
            feldVerfahren.bindControl(oPruefObject.PruefDefSchritt.Pruefverfahren);
            feldOptional.bindControl(oPruefObject.PruefDefSchritt.Optional);
            feldMin.bindControl(oPruefObject.PruefDefSchritt.minWert);
            feldMax.bindControl(oPruefObject.PruefDefSchritt.maxWert);

            // A new step starts as not optional; this runs after binding, so it overrides the
            // bound value, and "false" is a string the WizardNext handler can parse with
            // Convert.ToBoolean.
            if (oPruefObject.aktuellerPruefSchrittStatus == PruefObjekt.Status.Neu)
            {
                feldOptional.Wert = "false";
            }

            // Maps FeldDefinitionenID to a radio button and records it in pFeldDef. Only 2 makes
            // min and max mandatory. Any other ID leaves all three buttons unchecked and pFeldDef
            // unchanged.
            if (oPruefObject.PruefDefSchritt.FeldDefinitionenID == 0)
            {
                this.rbJaNein.Checked = true;
                this.feldMax.Pflichtfeld = false;
                this.feldMin.Pflichtfeld = false;
                pFeldDef = 0;
            }
            if (oPruefObject.PruefDefSchritt.FeldDefinitionenID == 1)
            {
                this.radioButton1.Checked = true;
                this.feldMax.Pflichtfeld = false;
                this.feldMin.Pflichtfeld = false;
                pFeldDef = 1;
            }
            if (oPruefObject.PruefDefSchritt.FeldDefinitionenID == 2)
            {
                this.rbMinMax.Checked = true;
                this.feldMax.Pflichtfeld = true;
                this.feldMin.Pflichtfeld = true;
                pFeldDef = 2;
            }

            // Fehlertexte
            oPruefObject.FehlertexteForPruefschritte = new List<PruefObjekt.Fehlertext>();
            DataTable dtFehlertexte = GlobalDataPruefungen._pruefdefinitionDB.getFehlerTexteVerfuegbar(oPruefObject.PruefDefSchritt.ID);
            foreach (DataRow row in dtFehlertexte.Rows)
            {
                // Each row becomes a Fehlertext carrying the database ID and the current step ID,
                // the values later used as list item tag and for the assignment check.
                PruefObjekt.Fehlertext o = new PruefObjekt.Fehlertext(
                                    Convert.ToInt32(row["FehlerTextID"]),
                                    oPruefObject.PruefDefSchritt.ID,
                                    row["Fehlertext"].ToString());
                oPruefObject.FehlertexteForPruefschritte.Add(o);
            }
            fillListview_Fehlertexte();

            // In nurFehlertexte mode each control on the step tab is locked: HuDatenfeldDyn fields
            // become read-only, while every other control (the radio buttons) is disabled. The
            // type check is exact, so a subclass of HuDatenfeldDyn would be disabled instead of
            // made read-only.
            if (myAenderungsmoeglichkeit == Aenderungsmoeglichkeit.nurFehlertexte)
            {
                foreach (Control co in this.tabControl1.TabPages["tpPruefschritte"].Controls)
                {
                    if (co.GetType() == typeof(HuDatenfeldDyn))
                    {
                        HuDatenfeldDyn feldNeu = (HuDatenfeldDyn)co;
                        feldNeu.Editierbar = false;
                    }
                    else
                        co.Enabled = false;
                }
                this.feldOptional.Editierbar = false;
                // Removes the procedure selection box so the procedure cannot be picked from the
                // list while locked.
                this.feldVerfahren.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineBox;
                this.tabControl1.TabPages["tpFehlertexte"].Focus();
                this.tabControl1.TabPages["tpFehlertexte"].Select();
            }
            else
            {
                // Otherwise the same loop unlocks every control, since a previous activation in
                // nurFehlertexte mode may have locked them.
                foreach (Control co in this.tabControl1.TabPages["tpPruefschritte"].Controls)
                {
                    if (co.GetType() == typeof(HuDatenfeldDyn))
                    {
                        HuDatenfeldDyn feldNeu = (HuDatenfeldDyn)co;
                        feldNeu.Editierbar = true;
                    }
                    else
                        co.Enabled = true;
                }
                this.feldOptional.Editierbar = true;
                this.tabControl1.TabPages["tpPruefschritte"].Focus();
                this.tabControl1.TabPages["tpPruefschritte"].Select();
            }
        }

        /// <summary>
        /// Raised before the page is moved back. Used to cancel movement back, if desired.
        /// </summary>
        private void PruefdefinitionSchrittNeuBearbeiten_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Only a step in progress (Neu or Aendern) is dropped: the page returns to page 3,
            // forgets the step, resets the status and cancels the wizard's own back move. Nothing
            // is written to the database here.
            if (oPruefObject.aktuellerPruefSchrittStatus == PruefObjekt.Status.Aendern || oPruefObject.aktuellerPruefSchrittStatus == PruefObjekt.Status.Neu)
            {
                this.GetWizard().SetActivePage(3);
                oPruefObject.PruefDefSchritt = null;
                oPruefObject.aktuellerPruefSchrittStatus = PruefObjekt.Status.KeinStatus;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Raised before the page is moved forward. Used to cancel movement forward, if desired.
        /// </summary>
        private void PruefdefinitionSchrittNeuBearbeiten_WizardNext(object sender, WizardPageEventArgs e)
        {
            // With any other status the handler does nothing and the wizard performs its normal
            // move.
            if (oPruefObject.aktuellerPruefSchrittStatus == PruefObjekt.Status.Aendern || oPruefObject.aktuellerPruefSchrittStatus == PruefObjekt.Status.Neu)
            {
                string bezeichnung = "";
                string anweisung = "";
                bool optional = false;
                string verfahren = "";
                // Null field values become empty strings, so the database calls below receive ""
                // rather than null for name, instruction and procedure.
                if (feldName.Wert != null)
                {
                    bezeichnung = feldName.Wert.ToString();
                }
                if (feldAnweisung.Wert != null)
                {
                    anweisung = feldAnweisung.Wert.ToString();
                }
                if (feldVerfahren.Wert != null)
                {
                    verfahren = feldVerfahren.Wert.ToString();
                }
                // Convert.ToBoolean accepts "True" or "false" in any letter case; any other text
                // throws a FormatException.
                optional = System.Convert.ToBoolean(feldOptional.Wert.ToString());

                // Result type from the radio buttons: rbJaNein gives 0, radioButton1 gives 1,
                // rbMinMax gives 2, and no selection leaves 0.
                int feldDefID = 0;
                if (this.rbJaNein.Checked)
                {
                    feldDefID = 0;
                }
                if (this.radioButton1.Checked)
                {
                    feldDefID = 1;
                }
                if (this.rbMinMax.Checked)
                {
                    feldDefID = 2;
                }



                // Since && binds tighter than ||, min and max must be valid only when rbMinMax is
                // checked, while the name must always be valid.
                if ((feldMin.IstKorrekt == true && feldMax.IstKorrekt == true || rbMinMax.Checked == false) && feldName.IstKorrekt == true)
                {
                    // Limits stay null when their field is empty and are passed to the database
                    // that way.
                    string strMin = null;
                    string strMax = null;
                    bool minKleinerMax = true;
                    if (feldMin.Wert != null)
                    {
                        strMin = feldMin.Wert.ToString();
                    }
                    if (feldMax.Wert != null)
                    {
                        strMax = feldMax.Wert.ToString();
                    }
                    //Überprüfen, ob Min kleiner Max
                    if (strMin != null && strMax != null)
                    {
                        if (parseGrenzwert(strMin) < parseGrenzwert(strMax))
                        {
                            minKleinerMax = true;
                        }
                        else
                        {
                            minKleinerMax = false;
                        }
                    }

                    if (minKleinerMax)
                    {

                        // ID -1 marks a step not yet in the database. It is inserted first, and
                        // its new ID is stored on the step before the error texts below use it.
                        if (oPruefObject.PruefDefSchritt.ID == -1)
                        {
                            int pruefschrittID = GlobalDataPruefungen._pruefdefinitionDB.AddPruefSchritt(bezeichnung, anweisung, feldDefID, strMin, strMax);
                            oPruefObject.PruefDefSchritt.ID = pruefschrittID;
                            int hoechsteReihenfolge = 0;
                            // The new step goes to the end of its procedure. For example, if the
                            // procedure's steps have orders 1, 2 and 5, it gets 6; in an empty
                            // procedure it gets 1.
                            hoechsteReihenfolge = gethoechsteReihenfolge(verfahren) + 1;


                            GlobalDataPruefungen._pruefdefinitionDB.AddPruefSchrittToPruefDefinition_Schritte(oPruefObject.PruefDef.ID, pruefschrittID, hoechsteReihenfolge, verfahren, optional);
                        }
                        else
                        {
                            // The step row is rewritten only if the name, the instruction, the
                            // min/max values or the result type changed.
                            if (!(this.feldName.WurdeGeaendert == false && this.feldAnweisung.WurdeGeaendert == false && this.feldMin.WurdeGeaendert == false && this.feldMax.WurdeGeaendert == false && this.pFeldDef == feldDefID))
                            {
                                GlobalDataPruefungen._pruefdefinitionDB.UpdatePruefSchritt(oPruefObject.PruefDefSchritt.ID, bezeichnung, anweisung, feldDefID, strMin, strMax);
                            }

                            //Optional und Verfahren aktualisieren für die Tabelle PRUEFDEFINITIONEN_SCHRITTE
                            if (this.feldOptional.WurdeGeaendert || this.feldVerfahren.WurdeGeaendert)
                            {
                                if (this.feldVerfahren.WurdeGeaendert)
                                {
                                    //falls das Verfahren geändert wurde bekommt der Prüfpunkt eine neue Reihenfolge im Verfahren
                                    string sqlVerfahren = "";
                                    if (this.feldVerfahren.Wert != null)
                                        sqlVerfahren = this.feldVerfahren.Wert.ToString();
                                    // A step moved to another procedure is placed after the
                                    // highest order found there.
                                    int neueReihenfolge = gethoechsteReihenfolge(sqlVerfahren) + 1;

                                    GlobalDataPruefungen._pruefdefinitionDB.UpdatePruefSchrittToPruefDefinition_Schritte(oPruefObject.PruefDef.ID, oPruefObject.PruefDefSchritt.ID, neueReihenfolge, verfahren, optional);

                                    // die Reihenfolge der anderen Prüfpunkte im Verfahren wird aktualisiert
                                    GlobalDataPruefungen._pruefdefinitionDB.UpdatePruefSchrittReihenfolgeByVerfahrenAndStartID(oPruefObject.PruefDef.ID, oPruefObject.PruefDefSchritt.Reihenfolge - 1, strAltesVerfahren);

                                }
                                else
                                {
                                    // With the procedure unchanged the step keeps its current
                                    // order and only the optional flag and procedure are written.
                                    GlobalDataPruefungen._pruefdefinitionDB.UpdatePruefSchrittToPruefDefinition_Schritte(oPruefObject.PruefDef.ID, oPruefObject.PruefDefSchritt.ID, oPruefObject.PruefDefSchritt.Reihenfolge, verfahren, optional);
                                }



                            }
                        }
                        
                        // Error texts are written after the step, because a new step's texts still
                        // carry PruefschrittID -1 and receive the real ID here.
                        if (this.fehlertexteWurdenGeaendert)
                        {
                            foreach (PruefObjekt.Fehlertext oFT in oPruefObject.FehlertexteForPruefschritte)
                            {
                                if (oFT.PruefschrittID == -1)
                                {
                                    oFT.PruefschrittID = oPruefObject.PruefDefSchritt.ID;
                                }
                                // A negative ID marks a text added in the dialog; the insert
                                // returns its database ID, which replaces it on the object.
                                if (oFT.ID < 0)
                                {
                                    // neuer Fehlertext wird hinzugefügt
                                    oFT.ID = GlobalDataPruefungen._pruefungDB.addFehlertext(oFT.Text);
                                }
                                else
                                {
                                    // vorhandener Fehlertext wird aktualisiert
                                    GlobalDataPruefungen._pruefungDB.updateFehlertext(oFT.ID, oFT.Text);
                                }
                                // The link between step and text is added only once, so saving the
                                // same assignment again does not duplicate it.
                                if (!GlobalDataPruefungen._pruefungDB.existsFehlertextZuweisung(oFT.PruefschrittID, oFT.ID))
                                {
                                    GlobalDataPruefungen._pruefungDB.addFehlertextToPruefschritt(this.oPruefObject.PruefDefSchritt.ID, oFT.ID);
                                }
                                
                            }
                        }

                        // After a successful save the page returns to page 3 and clears the
                        // status, so a further Next or Back on this page falls through to the
                        // wizard's normal move.
                        this.GetWizard().SetActivePage(3);
                        oPruefObject.aktuellerPruefSchrittStatus = PruefObjekt.Status.KeinStatus;
                        e.Cancel = true;
                    }
                    else
                    {
                        // Min not less than max: a message is shown, nothing further is written
                        // and the page stays open.
                        MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen61", GlobalDataPruefungen.Host.CultureInfo));
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Invalid name or limits: the page stays open and nothing is saved.
                    e.Cancel = true;
                }
            }

        }

        /// <summary>
        /// Returns the highest order among steps of the given procedure, read from the in-memory
        /// step collection of the definition rather than from the database; it returns 0 when no
        /// step matches. Matching uses exact, case-sensitive string equality.
        /// </summary>
        public int gethoechsteReihenfolge(string Verfahren)
        {
            int maxReihenfolge = 0;
            foreach (PruefDefinitionSchritt o in oPruefObject.PruefDef.PruefSchritte.ValuesSorted)
            {
                if (o.Pruefverfahren.Equals(Verfahren))
                {
                    if (o.Reihenfolge >= maxReihenfolge)
                    {
                        maxReihenfolge = o.Reihenfolge;
                    }
                }
            }
            return maxReihenfolge;
        }

        private static double parseGrenzwert(string wert)
        {
            // Strips a leading $ and turns a comma into a dot before parsing with invariant
            // culture. For example "$12,5" becomes "12.5" and yields 12.5; text that is not a
            // number throws a FormatException.
            return Convert.ToDouble(wert.TrimStart('$').Replace(',', '.'), CultureInfo.InvariantCulture);
        }
        #endregion

        /// <summary>
        /// Radio buttons in the same container exclude each other, so choosing either of the other
        /// two buttons unchecks rbMinMax and also runs this handler.
        /// </summary>
        private void rbMinMax_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbMinMax.Checked)
            {
                this.feldMax.Visible = true;
                this.feldMax.Pflichtfeld = true;
                this.feldMin.Visible = true;
                this.feldMin.Pflichtfeld = true;
                // The number pattern is attached only while the limits are in use.
                this.feldMin.Regel = nurZahlen;
                this.feldMax.Regel = nurZahlen;
            }
            else
            {
                this.feldMax.Visible = false;
                this.feldMax.Pflichtfeld = false;
                // Leaving the min/max type clears both values and their rule, so hidden limits are
                // neither validated nor saved.
                this.feldMax.Wert = null;
                this.feldMin.Visible = false;
                this.feldMin.Pflichtfeld = false;
                this.feldMin.Wert = null;
                this.feldMin.Regel = null;
                this.feldMax.Regel = null;
            }
        }

        /// <summary>
        /// Rebuilds the list from FehlertexteForPruefschritte and stores each text's ID in the item
        /// tag. The column is widened to the widest measured text and never narrowed again.
        /// </summary>
        private void fillListview_Fehlertexte()
        {
            this.lvFehlertexte.Items.Clear();
            Graphics g = this.CreateGraphics();
            foreach (PruefObjekt.Fehlertext o in this.oPruefObject.FehlertexteForPruefschritte)
            {
                SizeF sf = g.MeasureString(o.Text, this.lvFehlertexte.Font);
                if (sf.Width > this.lvFehlertexte.Columns[0].Width)
                {
                    this.lvFehlertexte.Columns[0].Width = (int)sf.Width;
                }
                ListViewItem lvi = new ListViewItem(o.Text);
                lvi.Tag = o.ID;
                this.lvFehlertexte.Items.Add(lvi);
            }
        }

        private void tsbtnNeuerFehlerText_Click(object sender, System.EventArgs e)
        {
            // The dialog receives the same list object that fillListview_Fehlertexte reads, so the
            // refresh after OK shows whatever the dialog left in that list.
            PruefschrittFehlertextVerwalten form = new PruefschrittFehlertextVerwalten(oPruefObject.PruefDefSchritt.ID, oPruefObject.FehlertexteForPruefschritte);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.fehlertexteWurdenGeaendert = true;
                this.fillListview_Fehlertexte();
            }
        }

        private void tsbtnFehlerTextbearbeiten_Click(object sender, System.EventArgs e)
        {
            // Works on the first selected item; the edit button is enabled only when exactly one
            // item is selected.
            if (this.lvFehlertexte.SelectedItems.Count > 0)
            {
                ListViewItem lvi = this.lvFehlertexte.SelectedItems[0];
                // The tag holds the ID set in fillListview_Fehlertexte, possibly a negative one
                // for a text not yet saved.
                int id = Convert.ToInt32(lvi.Tag.ToString());
                // A text in use cannot be edited; a stop message is shown instead and the dialog
                // is not opened.
                if (GlobalDataPruefungen._pruefungDB.isFehlertextInUse(id))
                {
                    MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen62", GlobalDataPruefungen.Host.CultureInfo),
                        GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen63", GlobalDataPruefungen.Host.CultureInfo),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                }
                else
                {
                    string text = lvi.Text;
                    PruefschrittFehlertextVerwalten form = new PruefschrittFehlertextVerwalten(oPruefObject.PruefDefSchritt.ID, id, text, oPruefObject.FehlertexteForPruefschritte);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        this.fehlertexteWurdenGeaendert = true;
                        this.fillListview_Fehlertexte();
                    }        
                }
            }
        }

        /// <summary>
        /// After confirmation each selected text is handled separately. Texts in use are skipped
        /// and reported once after the loop. The rest are deleted from the database immediately,
        /// before any Next, and removed from the in-memory list.
        /// </summary>
        private void tsbtnFehlertextLoeschen_Click(object sender, System.EventArgs e)
        {
            if (this.lvFehlertexte.SelectedItems.Count > 0)
            {
                if (MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen64", GlobalDataPruefungen.Host.CultureInfo),
                            GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen65", GlobalDataPruefungen.Host.CultureInfo),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bool fehlertextInVerwendung = false;
                    foreach (ListViewItem lvi in this.lvFehlertexte.SelectedItems)
                    {
                        int fehlertextID = Convert.ToInt32(lvi.Tag.ToString());
                        if (GlobalDataPruefungen._pruefungDB.isFehlertextInUse(fehlertextID))
                        {
                            fehlertextInVerwendung = true;
                        }
                        else
                        {
                            GlobalDataPruefungen._pruefungDB.deleteFehlertext(fehlertextID);
                            // Fehlertext auch aus belegter Liste entfernen
                            PruefObjekt.Fehlertext ftToDelete = this.oPruefObject.FehlertexteForPruefschritte.Find(delegate(PruefObjekt.Fehlertext fehlerTextToFind) { return fehlerTextToFind.ID == fehlertextID; });
                            if (ftToDelete != null)
                            {
                                this.oPruefObject.FehlertexteForPruefschritte.Remove(ftToDelete);
                            }
                        }
                    }

                    if (fehlertextInVerwendung)
                    {
                        MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen66", GlobalDataPruefungen.Host.CultureInfo),
                                            GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen63", GlobalDataPruefungen.Host.CultureInfo),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Stop);
                    }
                    // The flag is set and the list rebuilt even when every selected text was in
                    // use and nothing was deleted.
                    this.fehlertexteWurdenGeaendert = true;
                    this.fillListview_Fehlertexte();
                }
            }
        }

        /// <summary>
        /// Delete is enabled for any selection, edit only for exactly one selected item.
        /// </summary>
        private void lvFehlertexte_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.lvFehlertexte.SelectedItems.Count > 0)
            {
                this.tsbtnFehlertextLoeschen.Enabled = true;
                if (this.lvFehlertexte.SelectedItems.Count == 1)
                    this.tsbtnFehlerTextbearbeiten.Enabled = true;
                else
                    this.tsbtnFehlerTextbearbeiten.Enabled = false;
            }
            else
            {
                this.tsbtnFehlerTextbearbeiten.Enabled = false;
                this.tsbtnFehlertextLoeschen.Enabled = false;
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when the control is disposed through
            // managed code.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs (step fields and error-text list with toolbar) and wires the
        /// wizard's SetActive, WizardNext and WizardBack events. Among the radio buttons only
        /// rbMinMax gets a handler. The procedure field's selection box is filled by a GROUP BY
        /// query, so it offers each distinct procedure name already used by some step.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PruefdefinitionSchrittNeuBearbeiten));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpPruefschritte = new System.Windows.Forms.TabPage();
            this.feldMax = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldMin = new ZenraVo.CTR.HuDatenfeldDyn();
            this.rbMinMax = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.rbJaNein = new System.Windows.Forms.RadioButton();
            this.feldAnweisung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldName = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldOptional = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldVerfahren = new ZenraVo.CTR.HuDatenfeldDyn();
            this.tpFehlertexte = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvFehlertexte = new System.Windows.Forms.ListView();
            this.coltext = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuerFehlerText = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFehlerTextbearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFehlertextLoeschen = new System.Windows.Forms.ToolStripButton();
            this.tabControl1.SuspendLayout();
            this.tpPruefschritte.SuspendLayout();
            this.tpFehlertexte.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpPruefschritte);
            this.tabControl1.Controls.Add(this.tpFehlertexte);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tpPruefschritte
            // 
            this.tpPruefschritte.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpPruefschritte.Controls.Add(this.feldMax);
            this.tpPruefschritte.Controls.Add(this.feldMin);
            this.tpPruefschritte.Controls.Add(this.rbMinMax);
            this.tpPruefschritte.Controls.Add(this.radioButton1);
            this.tpPruefschritte.Controls.Add(this.rbJaNein);
            this.tpPruefschritte.Controls.Add(this.feldAnweisung);
            this.tpPruefschritte.Controls.Add(this.feldName);
            this.tpPruefschritte.Controls.Add(this.feldOptional);
            this.tpPruefschritte.Controls.Add(this.feldVerfahren);
            resources.ApplyResources(this.tpPruefschritte, "tpPruefschritte");
            this.tpPruefschritte.Name = "tpPruefschritte";
            // 
            // feldMax
            // 
            this.feldMax.Anzahl_Zeilen = 1;
            this.feldMax.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldMax.AuswahlBoxSQL = null;
            this.feldMax.AuswahlBoxSQLSpalteID = null;
            this.feldMax.AuswahlBoxSQLSpaltenVisible = null;
            this.feldMax.AuswahlBoxSQLSpalteVALUE = null;
            this.feldMax.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineBox;
            this.feldMax.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldMax.Berechtigt = true;
            resources.ApplyResources(this.feldMax, "feldMax");
            this.feldMax.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldMax.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldMax.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldMax.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldMax.DatenTyp = "VARCHAR";
            this.feldMax.Default = null;
            this.feldMax.Editierbar = true;
            this.feldMax.FeldDefinitionID = 0;
            this.feldMax.Maskiert = false;
            this.feldMax.MaximaleBreite = false;
            this.feldMax.MaxLength = 50;
            this.feldMax.Name = "feldMax";
            this.feldMax.Pflichtfeld = false;
            this.feldMax.Regel = null;
            this.feldMax.RegelToolTip = null;
            this.feldMax.Sichtbar = true;
            this.feldMax.Spaltenname = "";
            this.feldMax.Wert = null;
            this.feldMax.WertID = null;
            // 
            // feldMin
            // 
            this.feldMin.Anzahl_Zeilen = 1;
            this.feldMin.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldMin.AuswahlBoxSQL = null;
            this.feldMin.AuswahlBoxSQLSpalteID = null;
            this.feldMin.AuswahlBoxSQLSpaltenVisible = null;
            this.feldMin.AuswahlBoxSQLSpalteVALUE = null;
            this.feldMin.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineBox;
            this.feldMin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldMin.Berechtigt = true;
            resources.ApplyResources(this.feldMin, "feldMin");
            this.feldMin.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldMin.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldMin.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldMin.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldMin.DatenTyp = "VARCHAR";
            this.feldMin.Default = null;
            this.feldMin.Editierbar = true;
            this.feldMin.FeldDefinitionID = 0;
            this.feldMin.Maskiert = false;
            this.feldMin.MaximaleBreite = false;
            this.feldMin.MaxLength = 50;
            this.feldMin.Name = "feldMin";
            this.feldMin.Pflichtfeld = false;
            this.feldMin.Regel = null;
            this.feldMin.RegelToolTip = null;
            this.feldMin.Sichtbar = true;
            this.feldMin.Spaltenname = "";
            this.feldMin.Wert = null;
            this.feldMin.WertID = null;
            // 
            // rbMinMax
            // 
            resources.ApplyResources(this.rbMinMax, "rbMinMax");
            this.rbMinMax.Name = "rbMinMax";
            this.rbMinMax.TabStop = true;
            this.rbMinMax.UseVisualStyleBackColor = true;
            this.rbMinMax.CheckedChanged += new System.EventHandler(this.rbMinMax_CheckedChanged);
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // rbJaNein
            // 
            resources.ApplyResources(this.rbJaNein, "rbJaNein");
            this.rbJaNein.Name = "rbJaNein";
            this.rbJaNein.TabStop = true;
            this.rbJaNein.UseVisualStyleBackColor = true;
            // 
            // feldAnweisung
            // 
            this.feldAnweisung.Anzahl_Zeilen = 3;
            this.feldAnweisung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAnweisung.AuswahlBoxSQL = null;
            this.feldAnweisung.AuswahlBoxSQLSpalteID = null;
            this.feldAnweisung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAnweisung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAnweisung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineBox;
            this.feldAnweisung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAnweisung.Berechtigt = true;
            resources.ApplyResources(this.feldAnweisung, "feldAnweisung");
            this.feldAnweisung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAnweisung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAnweisung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAnweisung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAnweisung.DatenTyp = "VARCHAR";
            this.feldAnweisung.Default = null;
            this.feldAnweisung.Editierbar = true;
            this.feldAnweisung.FeldDefinitionID = 0;
            this.feldAnweisung.Maskiert = false;
            this.feldAnweisung.MaximaleBreite = true;
            this.feldAnweisung.MaxLength = 1000;
            this.feldAnweisung.Name = "feldAnweisung";
            this.feldAnweisung.Pflichtfeld = false;
            this.feldAnweisung.Regel = null;
            this.feldAnweisung.RegelToolTip = null;
            this.feldAnweisung.Sichtbar = true;
            this.feldAnweisung.Spaltenname = "";
            this.feldAnweisung.Wert = "\r\n\r\n";
            this.feldAnweisung.WertID = null;
            // 
            // feldName
            // 
            this.feldName.Anzahl_Zeilen = 1;
            this.feldName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldName.AuswahlBoxSQL = null;
            this.feldName.AuswahlBoxSQLSpalteID = null;
            this.feldName.AuswahlBoxSQLSpaltenVisible = null;
            this.feldName.AuswahlBoxSQLSpalteVALUE = null;
            this.feldName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineBox;
            this.feldName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldName.Berechtigt = true;
            resources.ApplyResources(this.feldName, "feldName");
            this.feldName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldName.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldName.DatenTyp = "VARCHAR";
            this.feldName.Default = null;
            this.feldName.Editierbar = true;
            this.feldName.FeldDefinitionID = 0;
            this.feldName.Maskiert = false;
            this.feldName.MaximaleBreite = true;
            this.feldName.MaxLength = 200;
            this.feldName.Name = "feldName";
            this.feldName.Pflichtfeld = true;
            this.feldName.Regel = null;
            this.feldName.RegelToolTip = null;
            this.feldName.Sichtbar = true;
            this.feldName.Spaltenname = "";
            this.feldName.Wert = null;
            this.feldName.WertID = null;
            // 
            // feldOptional
            // 
            this.feldOptional.Anzahl_Zeilen = 1;
            this.feldOptional.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldOptional.AuswahlBoxSQL = null;
            this.feldOptional.AuswahlBoxSQLSpalteID = null;
            this.feldOptional.AuswahlBoxSQLSpaltenVisible = null;
            this.feldOptional.AuswahlBoxSQLSpalteVALUE = null;
            this.feldOptional.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineBox;
            this.feldOptional.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldOptional.Berechtigt = true;
            resources.ApplyResources(this.feldOptional, "feldOptional");
            this.feldOptional.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldOptional.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldOptional.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldOptional.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldOptional.DatenTyp = "bit";
            this.feldOptional.Default = null;
            this.feldOptional.Editierbar = true;
            this.feldOptional.FeldDefinitionID = 0;
            this.feldOptional.Maskiert = false;
            this.feldOptional.MaximaleBreite = false;
            this.feldOptional.MaxLength = 100;
            this.feldOptional.Name = "feldOptional";
            this.feldOptional.Pflichtfeld = false;
            this.feldOptional.Regel = null;
            this.feldOptional.RegelToolTip = null;
            this.feldOptional.Sichtbar = true;
            this.feldOptional.Spaltenname = "";
            this.feldOptional.Wert = null;
            this.feldOptional.WertID = null;
            // 
            // feldVerfahren
            // 
            this.feldVerfahren.Anzahl_Zeilen = 1;
            this.feldVerfahren.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldVerfahren.AuswahlBoxSQL = "SELECT Pruefverfahren as Prüfverfahren FROM TBL_PRUEFDEFINITIONEN_SCHRITTE GROUP " +
                "BY Pruefverfahren";
            this.feldVerfahren.AuswahlBoxSQLSpalteID = "Prüfverfahren";
            this.feldVerfahren.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Prüfverfahren"};
            this.feldVerfahren.AuswahlBoxSQLSpalteVALUE = "Prüfverfahren";
            this.feldVerfahren.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Group_By_SQL;
            this.feldVerfahren.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldVerfahren.Berechtigt = true;
            resources.ApplyResources(this.feldVerfahren, "feldVerfahren");
            this.feldVerfahren.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldVerfahren.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldVerfahren.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldVerfahren.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldVerfahren.DatenTyp = "VARCHAR";
            this.feldVerfahren.Default = null;
            this.feldVerfahren.Editierbar = true;
            this.feldVerfahren.FeldDefinitionID = 0;
            this.feldVerfahren.Maskiert = false;
            this.feldVerfahren.MaximaleBreite = false;
            this.feldVerfahren.MaxLength = 100;
            this.feldVerfahren.Name = "feldVerfahren";
            this.feldVerfahren.Pflichtfeld = false;
            this.feldVerfahren.Regel = null;
            this.feldVerfahren.RegelToolTip = null;
            this.feldVerfahren.Sichtbar = true;
            this.feldVerfahren.Spaltenname = "";
            this.feldVerfahren.Wert = null;
            this.feldVerfahren.WertID = null;
            // 
            // tpFehlertexte
            // 
            this.tpFehlertexte.Controls.Add(this.panel1);
            this.tpFehlertexte.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.tpFehlertexte, "tpFehlertexte");
            this.tpFehlertexte.Name = "tpFehlertexte";
            this.tpFehlertexte.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lvFehlertexte);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lvFehlertexte
            // 
            this.lvFehlertexte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.coltext});
            resources.ApplyResources(this.lvFehlertexte, "lvFehlertexte");
            this.lvFehlertexte.Name = "lvFehlertexte";
            this.lvFehlertexte.UseCompatibleStateImageBehavior = false;
            this.lvFehlertexte.View = System.Windows.Forms.View.Details;
            this.lvFehlertexte.SelectedIndexChanged += new System.EventHandler(this.lvFehlertexte_SelectedIndexChanged);
            // 
            // coltext
            // 
            resources.ApplyResources(this.coltext, "coltext");
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuerFehlerText,
            this.toolStripSeparator1,
            this.tsbtnFehlerTextbearbeiten,
            this.toolStripSeparator2,
            this.tsbtnFehlertextLoeschen});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnNeuerFehlerText
            // 
            this.tsbtnNeuerFehlerText.Image = global::LanvaFen.Properties.Resources.GlobalAdd;
            resources.ApplyResources(this.tsbtnNeuerFehlerText, "tsbtnNeuerFehlerText");
            this.tsbtnNeuerFehlerText.Name = "tsbtnNeuerFehlerText";
            this.tsbtnNeuerFehlerText.Click += new System.EventHandler(this.tsbtnNeuerFehlerText_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnFehlerTextbearbeiten
            // 
            resources.ApplyResources(this.tsbtnFehlerTextbearbeiten, "tsbtnFehlerTextbearbeiten");
            this.tsbtnFehlerTextbearbeiten.Image = global::LanvaFen.Properties.Resources.GlobalEdit;
            this.tsbtnFehlerTextbearbeiten.Name = "tsbtnFehlerTextbearbeiten";
            this.tsbtnFehlerTextbearbeiten.Click += new System.EventHandler(this.tsbtnFehlerTextbearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnFehlertextLoeschen
            // 
            resources.ApplyResources(this.tsbtnFehlertextLoeschen, "tsbtnFehlertextLoeschen");
            this.tsbtnFehlertextLoeschen.Image = global::LanvaFen.Properties.Resources.GlobalDelete;
            this.tsbtnFehlertextLoeschen.Name = "tsbtnFehlertextLoeschen";
            this.tsbtnFehlertextLoeschen.Click += new System.EventHandler(this.tsbtnFehlertextLoeschen_Click);
            // 
            // PruefdefinitionSchrittNeuBearbeiten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "PruefdefinitionSchrittNeuBearbeiten";
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.PruefdefinitionSchrittNeuBearbeiten_SetActive);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.PruefdefinitionSchrittNeuBearbeiten_WizardNext);
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.PruefdefinitionSchrittNeuBearbeiten_WizardBack);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tpPruefschritte.ResumeLayout(false);
            this.tpPruefschritte.PerformLayout();
            this.tpFehlertexte.ResumeLayout(false);
            this.tpFehlertexte.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
