/*
 * Drives a mask wizard page that creates a field, links an existing cross-mask field to the
 * current mask, or edits a field, all keyed by the shared MaskenObjekt (MaskenID, MaskenFeldID,
 * aktuellerMaskenFeldStatus). Each activation reloads cross-mask fields, rules and selection
 * statements from GlobalData.DB, then fills the inputs with defaults or from the stored field row.
 * Input handlers keep private mirrors such as Regel, strStatement, StatementRow, anzahlZeilen and
 * maskenuebergreifend in step and call FeldVorschau, which copies them onto the preview.
 * WizardNext validates the name, writes the field and its mask link, jumps to page 3, cancels
 * normal navigation and resets the status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using ZenraVo;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.BLL;

using HuDIvWizard;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Masken
{ 
    /// <summary>
    /// Wizard-Seite: Anlegen und Bearbeiten von Maskenfeldern.
    /// </summary>
    public partial class MaskenFelderNeuBearbeiten : InternalWizardPage
    {
        #region Eigenschaften
        /**************************************************************************************************************/
        /* private Variablen */
        private int vorhandenFeldID;

        /// <summary>
        /// Rule ID as text, "" when no rule; filled when loading or picking a rule, while
        /// WizardNext takes the ID from cbRegelBeschreibungen.SelectedValue instead.
        /// </summary>
        private string RegexID;
        /// <summary>
        /// Hint text of the selected rule, shown in txtRegelToolTip.
        /// </summary>
        private string RegelTooltip;
        /// <summary>
        /// Compiled rule pattern handed to feldPreview.Regel; null whenever no rule is active.
        /// </summary>
        private Regex Regel;
        /// <summary>
        /// Rule row last loaded from the database or picked from alleRegeln.
        /// </summary>
        private DataRow RegexRow = null;

        /// <summary>
        /// Pattern text of the active rule; reset to "" when the rule checkbox is cleared.
        /// </summary>
        private string RegelAusdruck = "";

        /// <summary>
        /// Cross-mask flag written to the database. cbUebergreifend_Click toggles it on user
        /// clicks, and each place that sets cbUebergreifend.Checked in code sets it too, since that
        /// does not raise Click. WizardNext can switch it to true when the user chooses to reuse a
        /// same-named cross-mask field.
        /// </summary>
        private bool maskenuebergreifend;

        /// <summary>
        /// Visible line count, kept equal to num_AnzahlZeilen (range 1 to 6) and passed to the
        /// preview and to addFeld/updateFeldById.
        /// </summary>
        private int anzahlZeilen;

        /// <summary>
        /// ID of the chosen selection statement as text, "" when none.
        /// </summary>
        private string SelectionID;
        /// <summary>
        /// SQL text of the chosen selection; FeldVorschau switches the preview to an SQL list only
        /// when this is non-empty.
        /// </summary>
        private string strStatement;
        /// <summary>
        /// Statement row whose ColumnNameID, ColumnNameValue and VisibleColumnNames FeldVorschau
        /// reads whenever strStatement is non-empty, so the two are assigned together.
        /// </summary>
        private DataRow StatementRow = null;
        /// <summary>
        /// Cross-mask fields for this mask, bound to cbVorhandeneFelder and searched by name in
        /// checkOnSameName.
        /// </summary>
        private DataTable alleUebergreifendenFelder;
        private DataTable alleFelder;

        /// <summary>
        /// Stays false until SetActive has bound cbVorhandeneFelder, so selection events raised by
        /// the binding itself do not load a field.
        /// </summary>
        private bool vorhandeneFelderGeladen;

        /// <summary>
        /// Rule rows with ID, Beschreibung, Regex and Hint, bound to cbRegelBeschreibungen and
        /// searched by description in its handler.
        /// </summary>
        private DataTable alleRegeln = null;
        /// <summary>
        /// Selection rows with ID, Name, SQLStatement and column names, bound to
        /// cbStmtBezeichnungen, plus the Selbstlernend row appended in SetActive.
        /// </summary>
        private DataTable alleStatements = null;

        private object preSelectedDatenTyp;

        private bool bSelbstlernend = false;

        /// <summary>
        /// Names a field may not take; rebuilt on each activation and compared with the upper-cased
        /// input.
        /// </summary>
        private List<string> blacklist = null;

        /// <summary>
        /// Shared wizard state: this page reads MaskenID, MaskenFeldID and the status to choose new
        /// or edit mode, and writes back the new field ID and the status reset.
        /// </summary>
        private MaskenObjekt oMaskenObject = null;
        
        /// <summary>
        /// Erstellt eine neue Instanz der Wizard-Seite
        /// </summary>
        /// <param name="oMaskenObject">Maskenobjekt des Wizards</param>
        public MaskenFelderNeuBearbeiten(MaskenObjekt oMaskenObject)
        {
            // The controls must exist before the preview's data access is set and before
            // Feldformat runs over them.
            InitializeComponent();
            this.vorhandeneFelderGeladen = false;
            this.oMaskenObject = oMaskenObject;
            this.feldPreview.DAL = GlobalData.DB.DAL;
            GlobalData.Feldformat.Format(this);
        }

        /// <summary>
        /// Lädt beim Aktivieren der Seite alle Regeln und Selektionsanweisungen und setzt die Formularbuttons
        /// </summary>
        private void MaskenFelderNeuBearbeiten_SetActive(object sender, CancelEventArgs e)
        {
            // Compared in WizardNext against txtName.Text.ToUpper(), so "Status" or "id" are
            // rejected as well.
            blacklist = new List<string>();
            blacklist.Add("ID");
            blacklist.Add("PARENTID");
            blacklist.Add("INVENTARNUMMER");
            blacklist.Add("BEZEICHNUNG");
            blacklist.Add("ABTEILUNGSID");
            blacklist.Add("WARENGRUPPENID");
            blacklist.Add("KOSTENSTELLENID");
            blacklist.Add("STATUS");
			blacklist.Add("ROWGUID");

            // Back and Next both stay enabled; WizardNext and WizardBack cancel the move
            // themselves and jump to page 3.
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);

            // The designer starts rbNeuesFeld checked, so this raises rbNeuesFeld_CheckedChanged
            // only when an earlier visit left the existing-field option selected.
            rbNeuesFeld.Checked = true;
            rbExistierendesFeld.Checked = false;
            cbVorhandeneFelder.Visible = false;
            this.maskenuebergreifend = false;
            cbUebergreifend.Checked = false;
            cb_vollebreite.Enabled = true;

            // Alle übergreifenden Felder AUCH die mit Referenz-Feldern laden
            this.alleUebergreifendenFelder = GlobalData.DB.getExtraUebergreifendeFelderByMaskenID(oMaskenObject.MaskenID);
            this.alleFelder = GlobalData.DB.getFelder();
            // Bound before vorhandeneFelderGeladen turns true, so the SelectedIndexChanged raised
            // by the binding is ignored by cbVorandeneFelder_SelectedIndexChanged.
            cbVorhandeneFelder.DataSource = alleUebergreifendenFelder;
            cbVorhandeneFelder.DisplayMember = "Name";
            cbVorhandeneFelder.ValueMember = "ID";
            this.vorhandeneFelderGeladen = true;

            // Alle Regeln laden
            this.alleRegeln = GlobalData.DB.getRegeln();
            // The rule and statement SelectedIndexChanged handlers are attached only further down,
            // so this binding loads no rule into the mirrors.
            cbRegelBeschreibungen.DataSource = this.alleRegeln;
            cbRegelBeschreibungen.DisplayMember = "Beschreibung";
            cbRegelBeschreibungen.ValueMember = "ID";

            // Alle Selektionsanweisungen laden
            this.alleStatements = GlobalData.DB.getSelektionen();
            // Appends a Selbstlernend entry with ID -1 and only Name and ID set; WizardNext turns
            // ID -1 into a null statement while still saving the selection box as enabled.
            DataRow drEmptyRow = alleStatements.NewRow();
            drEmptyRow["Name"] = "Selbstlernend";
            drEmptyRow["ID"] = "-1";
            alleStatements.Rows.Add(drEmptyRow);
            cbStmtBezeichnungen.DataSource = this.alleStatements;
            cbStmtBezeichnungen.DisplayMember = "Name";
            cbStmtBezeichnungen.ValueMember = "ID";

            // NEUES Feld
            if (oMaskenObject.aktuellerMaskenFeldStatus == MaskenObjekt.Status.Neu)
            {
                Banner.Title = "Felder";
                Banner.Subtitle = "Feld erstellen";

                rbExistierendesFeld.Visible = true;
                rbNeuesFeld.Visible = true;
                cbVorhandeneFelder.Visible = false;

                neuesFeldErstellen();
            } // Feld bearbeiten
            else
            {
                Banner.Title = "Felder";
                Banner.Subtitle = "Feld bearbeiten";
                rbExistierendesFeld.Visible = false;
                rbNeuesFeld.Visible = false;
                cbVorhandeneFelder.Visible = false;
                vorhandenesFeldLaden();
                
            }
            // Eventhandler setzen
            this.cbRegelBeschreibungen.SelectedIndexChanged += new System.EventHandler(this.cbRegelBeschreibungen_SelectedIndexChanged);
            this.cbStmtBezeichnungen.SelectedIndexChanged += new System.EventHandler(this.cbStmtBezeichnungen_SelectedIndexChanged);

            // The rule and selection checkboxes stay disabled while the loaded tables are empty.
            if (alleRegeln.Rows.Count == 0)
            {
                cbRegel.Enabled = false;
            }
            if (alleStatements.Rows.Count == 0)
            {
                cbSelectBox.Enabled = false;
            }
            txtName.Focus();
        }

        /// <summary>
        /// Set allin options from 'new' modus
        /// </summary>
        private void neuesFeldErstellen()
        {
            // Re-enables the inputs that choosing an existing field disables.
            txtName.Enabled = true;
            cbDatenTyp.Enabled = true;
            cbEditierbar.Enabled = true;
            cbPflichtfeld.Enabled = true;
            cbUebergreifend.Enabled = true;
            txtCodeFlag.Enabled = true;

            // Setting Value raises num_AnzahlZeilen_ValueChanged only when the value changes, so
            // anzahlZeilen is also set directly.
            num_AnzahlZeilen.Value = 1;
            this.anzahlZeilen = 1;
            cb_vollebreite.Checked = false;

            if (alleRegeln.Rows.Count > 0)
            {
                cbRegel.Enabled = true;
            }
            if (alleStatements.Rows.Count > 0)
            {
                cbSelectBox.Enabled = true;
            }
            // The combos stay disabled until their checkbox is ticked; the checkbox handlers
            // enable them.
            cbStmtBezeichnungen.Enabled = false;
            cbRegelBeschreibungen.Enabled = false;

            txtName.Text = "";
            cbEditierbar.Checked = true;
            cbPflichtfeld.Checked = false;
            // Unchecking a checked box runs its CheckStateChanged handler, which also resets the
            // rule or statement state.
            cbRegel.Checked = false;
            cbSelectBox.Checked = false;
            cbUebergreifend.Checked = false;
            txtCodeFlag.Text = "";
            this.maskenuebergreifend = false;
            // Index 0 raises cbDatenTyp_SelectedIndexChanged when the index changes, which enables
            // or disables the dependent controls for the first type.
            cbDatenTyp.SelectedIndex = 0;
            this.SelectionID = "";
            this.strStatement = "";
            txtStatement.Text = "";
            this.RegexID = "";
            this.Regel = null;
            txtRegeln.Text = "";
            txtRegelToolTip.Text  = "";
            // Index -1 runs the selection handlers, but they act only on indexes above -1.
            cbRegelBeschreibungen.SelectedIndex = -1;
            cbStmtBezeichnungen.SelectedIndex = -1;

            // Clears the preview's label, value, rule and selection list back to a plain field.
            feldPreview.Bezeichnung = "";
            feldPreview.Wert = "";
            feldPreview.DatenTyp = "";
            feldPreview.Editierbar = true;
            feldPreview.Regel = null;
            feldPreview.RegelToolTip = "";
            feldPreview.Pflichtfeld = false;
            feldPreview.AuswahlBoxTyp = CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NONE;
            feldPreview.AuswahlBoxSQL = null;
            feldPreview.AuswahlBoxSQLSpalteID = null;
            feldPreview.AuswahlBoxSQLSpalteVALUE = null;
            feldPreview.resetControlToDefaults(true);
            feldPreview.Bezeichnung = "";
        }

        /// <summary>
        /// Lädt die Attibute für ein existierendes Feld
        /// </summary>
        private void vorhandenesFeldLaden()
        {
            // Enables the inputs first; the inventory and mask-count checks below may disable some
            // again.
            txtName.Enabled = true;
            cbDatenTyp.Enabled = true;
            cbEditierbar.Enabled = true;
            cbPflichtfeld.Enabled = true;
            cbUebergreifend.Enabled = true;
            txtCodeFlag.Enabled = true;
            if (alleRegeln.Rows.Count > 0)
            {
                cbRegel.Enabled = true;
            }
            if (alleStatements.Rows.Count > 0)
            {
                cbSelectBox.Enabled = true;
            }
            cbStmtBezeichnungen.Enabled = true;
            cbRegelBeschreibungen.Enabled = true;
                            
            DataRow dr = GlobalData.DB.getFeldByFeldID(oMaskenObject.MaskenFeldID);
            // Stored codes are turned into combo labels, e.g. "BIT" becomes "Ja/Nein"; the
            // resulting type change runs cbDatenTyp_SelectedIndexChanged before the rule and
            // selection values below are applied on top of it.
            cbDatenTyp.SelectedItem = getDatentypCode(dr["DatenTypCode"].ToString());
            preSelectedDatenTyp = cbDatenTyp.SelectedItem;
            // The checkbox and the field are both set because a Checked change made in code does
            // not raise cbUebergreifend_Click.
            cbUebergreifend.Checked = Convert.ToBoolean(dr["Maskenuebergreifend"]);
            this.maskenuebergreifend = Convert.ToBoolean(dr["Maskenuebergreifend"]);
            txtName.Text = dr["Name"].ToString();
            txtCodeFlag.Text = dr["CodeFlag"].ToString();
            bool editierbar = Convert.ToBoolean(dr["Editierbar"]);
            // The required flag is read from the mask-field link rather than the field row,
            // because it is stored per mask, as alterPflichtfeldOnMasken_FelderByID in WizardNext
            // shows.
            bool pflichtfeld = GlobalData.DB.getPflichtfeldByMaskenID(oMaskenObject.MaskenID, oMaskenObject.MaskenFeldID);
            cbPflichtfeld.Checked = pflichtfeld;
            cbEditierbar.Checked = editierbar;
            cbVorhandeneFelder.Visible = false;

            // Regular Expression laden
            if (dr["RegexID"].ToString() != "")
            {
                        
                this.RegexID = dr["RegexID"].ToString();
                this.RegexRow = GlobalData.DB.getRegelByID(Convert.ToInt32(RegexID));
                this.RegelAusdruck  = this.RegexRow["Regex"].ToString();
                // Constructing the Regex throws ArgumentException if the stored pattern is not
                // valid .NET syntax.
                this.Regel = new Regex(this.RegelAusdruck);
                this.RegelTooltip = this.RegexRow["Hint"].ToString();
                this.txtRegelToolTip.Text = this.RegelTooltip;
                this.txtRegeln.Text = this.RegelAusdruck;
                // Checking cbRegel runs its handler, which selects index 0 of the rule list; the
                // SelectedValue write below then points the list back at the stored rule.
                this.cbRegel.Checked = true;
                this.cbRegelBeschreibungen.Enabled = true;
                this.cbRegelBeschreibungen.SelectedValue = dr["RegexID"].ToString();    
                        
            }
            else // Keine Regel
            {
                this.RegexID = "";
                this.Regel = null;
                this.cbRegel.Checked = false;
                this.cbRegelBeschreibungen.Enabled = false;
                this.cbRegelBeschreibungen.SelectedIndex= -1;
                this.txtRegelToolTip.Text = "";
                this.txtRegeln.Text = "";
            }

            // Selection Box Statement laden
            Boolean showSelectionBox = Convert.ToBoolean(dr["SelectionBox"]);

            if (showSelectionBox)
            {
                if (dr["SelectionID"] != System.DBNull.Value)
                {
                    this.SelectionID = dr["SelectionID"].ToString();
                    this.StatementRow = GlobalData.DB.getSelektionByID(Convert.ToInt32(SelectionID));
                    this.strStatement = this.StatementRow["SQLStatement"].ToString();
                    this.txtStatement.Text =  this.strStatement;
                    // As with rules, the checkbox handler first selects index 0 and the
                    // SelectedValue write below restores the stored statement.
                    this.cbSelectBox.Checked = true;
                    this.cbStmtBezeichnungen.Enabled = true;
                    this.cbStmtBezeichnungen.SelectedValue = dr["SelectionID"].ToString();
                }
                else
                {
                    // Box on without a statement: selects by -1, the ID given to the Selbstlernend
                    // row in SetActive.
                    this.cbSelectBox.Checked = true;
                    this.cbStmtBezeichnungen.SelectedValue = -1;
                }
            }
            else // keine SelektionBox
            {
                this.SelectionID = "";
                this.strStatement = "";
                this.cbSelectBox.Checked = false;
                this.cbStmtBezeichnungen.Enabled = false;
                this.cbStmtBezeichnungen.SelectedIndex = -1;
            }

            // Wenn das Feld von der Inventarisierung verwendet wird darf nicht der Datentyp geändert werden
            if (GlobalData.DB.checkFeldOnUseByInventar(oMaskenObject.MaskenFeldID) || GlobalData.DB.checkFeldOnUseByInventar(oMaskenObject.MaskenFeldID))
            {
                cbDatenTyp.Enabled = false;
            }
            
            // Wenn das Feld Maskenübergreifend ist und dazu nur eines verlinkt ist, darf die Eigenschaft Maskenübergreifend nicht geändert werden
            if (GlobalData.DB.getMaskenByFeldID(oMaskenObject.MaskenFeldID).Rows.Count > 1)
            {
                cbUebergreifend.Enabled = false;
            }

            //Anzahl lesbarer Zeilen
            //HINWEIS: != DBNULL ist nicht möglich, da Beim anlegen einer Tabelle. Hier wird der Anzahl Standard auf 0 gesetzt. Dies ist mit der ersten überprüfung
            // unmöglich ihn anders zu zeigen als 0
            anzahlZeilen = Convert.ToInt32(dr["AnzahlZeilen"].ToString());
            // When the value changes this also runs num_AnzahlZeilen_ValueChanged.
            num_AnzahlZeilen.Value = anzahlZeilen;

            //Anzahl Maximale Breite
            cb_vollebreite.Checked = Convert.ToBoolean(dr["maximalebreite"].ToString());
            // Applies all loaded values to the preview in one pass.
            FeldVorschau();
        }

        /// <summary>
        /// Lädt die Attibute für ein existierendes Feld
        /// </summary>
        /// <param name="FeldID">ID des Feldes</param>
        private void vorhandenesFeldLaden(int FeldID)
        {
            

            // Feldtyp auslesen
            DataRow dr = GlobalData.DB.getFeldByFeldID(FeldID);
            // Used for the cross-mask field picked in cbVorhandeneFelder; unlike the parameterless
            // overload it leaves enabling to its caller, which locks all inputs afterwards.
            cbDatenTyp.SelectedItem = getDatentypCode(dr["DatenTypCode"].ToString());
            txtName.Text = dr["Name"].ToString();
            cbUebergreifend.Checked = Convert.ToBoolean(dr["Maskenuebergreifend"]);
            this.maskenuebergreifend = Convert.ToBoolean(dr["Maskenuebergreifend"]);
            bool editierbar = Convert.ToBoolean(dr["Editierbar"]);
            bool pflichtfeld = GlobalData.DB.getPflichtfeldByMaskenID(oMaskenObject.MaskenID, oMaskenObject.MaskenFeldID);
            txtCodeFlag.Text = dr["CodeFlag"].ToString();
            cbPflichtfeld.Checked = pflichtfeld;
            cbEditierbar.Checked = editierbar;

            // Regular Expression
            if (dr["RegexID"].ToString() != "")
            {
                this.RegexID = dr["RegexID"].ToString();
                this.RegexRow = GlobalData.DB.getRegelByID(Convert.ToInt32(RegexID));
                this.RegelAusdruck  = this.RegexRow["Regex"].ToString();
                this.Regel = new Regex(this.RegelAusdruck);
                this.RegelTooltip = this.RegexRow["Hint"].ToString();
                this.txtRegelToolTip.Text = this.RegelTooltip;
                this.txtRegeln.Text = this.RegelAusdruck;
                this.cbRegel.Checked = true;
                this.cbRegelBeschreibungen.Enabled = true;
                this.cbRegelBeschreibungen.SelectedValue = dr["RegexID"].ToString();
            }
            else // Keine Regel
            {
                this.RegexID = "";
                this.Regel = null;
                // Unlike the edit-mode loader, the rule text boxes are not cleared in this branch.
                this.cbRegel.Checked = false;
                this.cbRegelBeschreibungen.Enabled = false;
                this.cbRegelBeschreibungen.SelectedIndex = -1;
            }

            // Selection Box Statement laden
            Boolean showSelectionBox = Convert.ToBoolean(dr["SelectionBox"]);


            // Here a selection box without a SelectionID counts as no selection, whereas the
            // edit-mode loader keeps the box checked for that case.
            if ((dr["SelectionID"].ToString() != "") && showSelectionBox)
            {
                this.SelectionID = dr["SelectionID"].ToString();
                this.StatementRow = GlobalData.DB.getSelektionByID(Convert.ToInt32(SelectionID));
                this.strStatement = this.StatementRow["SQLStatement"].ToString();
                this.txtStatement.Text =  this.strStatement;                        
                this.cbSelectBox.Checked = true;
                this.cbStmtBezeichnungen.Enabled = true; 
                this.cbStmtBezeichnungen.SelectedValue = dr["SelectionID"].ToString();

            }
            else // keine SelektionBox
            {
                this.SelectionID = "";
                this.strStatement = "";
                this.cbSelectBox.Checked = false;
                this.cbStmtBezeichnungen.Enabled = false;
                this.cbStmtBezeichnungen.SelectedIndex = -1;
            }

            // Anzahl der sichtbaren ZEILEN laden
            anzahlZeilen = Convert.ToInt32(dr["AnzahlZeilen"].ToString());
            num_AnzahlZeilen.Value = anzahlZeilen;

            //Anzahl Maximale Breite
            cb_vollebreite.Checked = Convert.ToBoolean(dr["maximalebreite"].ToString());

            FeldVorschau();
        }

        /// <summary>
        /// Vorschau des MaskenFeldes erzeugen
        /// </summary>
        private void FeldVorschau()
        {
            feldPreview.GotFocus += new EventHandler(feldPreview_GotFocus);

            // feldKontakt is visible only for the Kontakt type, set in
            // cbDatenTyp_SelectedIndexChanged; then only name, editable and required are mirrored
            // onto it, otherwise everything goes to feldPreview.
            if (!feldKontakt.Visible)
            {
                if (cbDatenTyp.SelectedItem != null)
                {
                    // The preview takes the database code, e.g. "Datum" becomes "DATETIME"; with
                    // nothing selected the first item is used.
                    feldPreview.DatenTyp = getDatentypCode(cbDatenTyp.SelectedItem.ToString());
                }
                else
                {
                    feldPreview.DatenTyp = getDatentypCode(cbDatenTyp.Items[0].ToString());
                }
                feldPreview.Bezeichnung = txtName.Text;
                feldPreview.Editierbar = cbEditierbar.Checked;
                feldPreview.Regel = this.Regel;
                feldPreview.RegelToolTip = txtRegelToolTip.Text;
                feldPreview.Pflichtfeld = cbPflichtfeld.Checked;

                feldPreview.Anzahl_Zeilen = this.anzahlZeilen;
                feldPreview.MaximaleBreite = cb_vollebreite.Checked;

                // Auswahlboxen anzeigen wenn diese existieren und die Checkbox auf sichtbar gezogen wurde
                if (this.cbSelectBox.Checked)
                {
                    // A checked box with an empty statement leaves the preview's previous
                    // selection settings unchanged.
                    if ((this.strStatement != null) && (!this.strStatement.Equals("")))
                    {
                        feldPreview.AuswahlBoxTyp = CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
                        feldPreview.AuswahlBoxSQL = this.strStatement;
                        feldPreview.AuswahlBoxSQLSpalteID = this.StatementRow["ColumnNameID"].ToString();
                        feldPreview.AuswahlBoxSQLSpalteVALUE = this.StatementRow["ColumnNameValue"].ToString();

                        // Welche Spalten der Abfrage in der Dropdown Liste angezeigt werden sollen
                        String sVisibleColumnNames = this.StatementRow["VisibleColumnNames"].ToString();
                        // Split on commas without trimming: "Name,Ort" gives Name and Ort, while
                        // "Name, Ort" keeps the leading space in " Ort".
                        String[] visibleColumnNames = sVisibleColumnNames.Split(',');
                        feldPreview.AuswahlBoxSQLSpaltenVisible = visibleColumnNames;
                    }
                }
                else
                {
                    feldPreview.AuswahlBoxTyp = CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NONE;
                    feldPreview.AuswahlBoxSQL = null;
                    feldPreview.AuswahlBoxSQLSpalteID = null;
                    feldPreview.AuswahlBoxSQLSpalteVALUE = null;
                }
            }
            else if (feldKontakt.Visible)
            {
                feldKontakt.Bezeichnung = txtName.Text;
                feldKontakt.Editierbar = cbEditierbar.Checked;
                feldKontakt.Pflichtfeld = cbPflichtfeld.Checked ;
            }
            // Removing with a new delegate works because delegates with the same target and method
            // compare equal.
            feldPreview.GotFocus -= new EventHandler(feldPreview_GotFocus);
        }

        private void feldPreview_GotFocus(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// Beim Wizard Zurück prüfen ob die Maskenfelder ok sind. Wenn nicht wieder auf die Seite mit den Maskenfeldern zurückwechseln
        /// </summary>
        private void MaskenFelderNeuBearbeiten_WizardBack(object sender, WizardPageEventArgs e)
        {
            // In KeinStatus the event is not cancelled and the wizard steps back as usual;
            // otherwise it returns to page 3 and drops the field from the shared object.
            if (oMaskenObject.aktuellerMaskenFeldStatus == MaskenObjekt.Status.Aendern || oMaskenObject.aktuellerMaskenFeldStatus == MaskenObjekt.Status.Neu)
            {
                // Workaround (e.Cancel = true) SetActive funktioniert im vorigen Wizard Fenster nicht
                GetWizard().SetActivePage(3);
                oMaskenObject.MaskenFeld = null;
                oMaskenObject.MaskenFeldID = 0;
                oMaskenObject.aktuellerMaskenFeldStatus = MaskenObjekt.Status.KeinStatus;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Beim Wizard Weiter alle Attribute in einem neuen Feld speichern oder bestehendes Feld updaten
        /// </summary>
        private void MaskenFelderNeuBearbeiten_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Existierendes Feld ausgewählt wurde aber kein Feld ausgewählt wurde
            if (rbExistierendesFeld.Checked && this.cbVorhandeneFelder.SelectedIndex < 0)
            {
                // Shows a localized message from GlobalData.ResourceManager and keeps the user on
                // this page.
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen538", GlobalData.CultureInfo));
                e.Cancel = true;
            }
            else
            {

            
            // doIt means save and return to page 3; refresh means return without saving. Each
            // failed check clears both and sets e.Cancel, which keeps the user on this page with
            // the entered values.
            bool doIt = true;
            bool refresh = true;
            // Rejects empty or whitespace-only names and blacklisted ones compared in upper case:
            // "parentid" matches "PARENTID".
            if (blacklist.Contains(txtName.Text.ToUpper()) || txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen539", GlobalData.CultureInfo));
                e.Cancel = true;
                doIt = false;
                refresh = false;
            }
            else
            {
                // Übergreifendes Feld
                if (!maskenuebergreifend)
                {
                    // Übergreifendes Feld umbauen
                    // Prüfen, ob ein übergreifendes Feld gleich benamt ist. Wenn ja, dann soll man ja auswählen, ob man es umbauen will
                    DataRow dr = checkOnSameName();
                    // checkOnSameName compares case-sensitively against the cross-mask fields
                    // loaded at activation.
                    if (dr != null)
                    {
                        // Yes turns the save into linking the found field: the radio switches to
                        // existing mode and vorhandenFeldID takes the row's ID, which the save
                        // branch links at the next position. No keeps creating a separate field
                        // with the same name.
                        DialogResult result = MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen540", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen541", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.Yes)
                        {
                            this.maskenuebergreifend = true;
                            // Checking this radio runs rbExistierendesFeld_CheckedChanged, which
                            // disables the inputs and clears cbVorhandeneFelder's selection;
                            // vorhandenFeldID is assigned afterwards.
                            this.rbExistierendesFeld.Checked = true;
                            vorhandenFeldID = Convert.ToInt32(dr["ID"]);
                            doIt = true;
                        }
                        else
                        {
                            this.maskenuebergreifend = false;
                            doIt = true;
                        }
                    }
                    else
                    {
                        /*
                         * Prüfen ob schon vorhanden in Maske,.. nur bei neuen Feldern nötig
                         */
                        if (oMaskenObject.aktuellerMaskenFeldStatus.Equals(MaskenObjekt.Status.Neu))
                        {
                            // Only new fields are checked for a same-named field already on this
                            // mask; the lookup queries the database on each call.
                            dr = checkOnSameNameWithinMaske();
                            if (dr != null)
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen542", GlobalData.CultureInfo));
                                refresh = false;
                                doIt = false;
                                e.Cancel = true;
                            }
                        }
                        
                    }
                }
                // Feld als übergreifend anlegen
                else
                {
                    if (oMaskenObject.aktuellerMaskenFeldStatus == MaskenObjekt.Status.Aendern)
                    {
                        // Editing a cross-mask field linked to more than one mask asks for
                        // confirmation, since the update goes to the one field row they share; the
                        // message puts the link count between two resource strings.
                        if (GlobalData.DB.getMaskenByFeldID(oMaskenObject.MaskenFeldID).Rows.Count > 1)
                        {
                            DialogResult result = MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen543", GlobalData.CultureInfo) + GlobalData.DB.getMaskenByFeldID(oMaskenObject.MaskenFeldID).Rows.Count + GlobalData.ResourceManager.GetString("Autogen544", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen545", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (result == DialogResult.Yes)
                            {
                                doIt = true;
                            }
                            else
                            {
                                refresh = false;
                                doIt = false;
                                e.Cancel = true;
                            }
                        }
                    }
                }                   
            }

            if (doIt)
            {

                // These locals shadow the fields of the same name and come from the combo
                // selections; index -1 gives null.
                Nullable<int> RegexID = null;
                //Regexbox
                if (cbRegelBeschreibungen.SelectedIndex > -1)
                {
                    RegexID = Convert.ToInt32(cbRegelBeschreibungen.SelectedValue);
                }
                
                //Statementbox
                Nullable<int> StatementID = null;
                if (cbStmtBezeichnungen.SelectedIndex > -1)
                {
                    StatementID = Convert.ToInt32(cbStmtBezeichnungen.SelectedValue);

                    //NULL wenn Selbstlern.
                    if (StatementID == -1)
                    {
                        StatementID = null;
                    }
                }

                // Neues Feld hinzufügen
                if (oMaskenObject.aktuellerMaskenFeldStatus == MaskenObjekt.Status.Neu)
                {
                    //übergreifende Felder verwendet werden, dann nur die Felder hinzufügen.
                    //Der Rest wird komplett auf den Ursprung übernommen
                        int relationID;

                        //Vorhandenes Feld wird verwendet
                        if (rbExistierendesFeld.Checked)
                        {
                            //Nur die Relation hinzufügen
                            string _pos_new = GlobalData.DB.getHoechsteReihenfolgeOn_MaskenFelder(oMaskenObject.MaskenID);
                            int pos;
                            // The new position is the mask's highest order value plus one, e.g.
                            // "7" gives 8; an empty result gives 1.
                            if (string.IsNullOrEmpty(_pos_new))
                                pos = 1;
                            else
                                pos = Convert.ToInt32(_pos_new) + 1;

                            // Links the existing field to this mask with the required flag from
                            // the checkbox; the field row itself is not written here.
                            GlobalData.DB.addFeldertoMaske(vorhandenFeldID, this.oMaskenObject.MaskenID, cbPflichtfeld.Checked, pos);
                            
                            //Auf ändern stellen und verlinkung herstellen
                            oMaskenObject.aktuellerMaskenFeldStatus = MaskenObjekt.Status.Aendern;

                            // The rights dialog below works on this mask-field relation ID.
                            relationID = GlobalData.DB.getMasken_Feld_RelationID(oMaskenObject.MaskenID, vorhandenFeldID);
                            oMaskenObject.MaskenFeldID = 0;
                        }
                        //Neues Feld wird verwendet
                        else
                        {
                            // maske und feld verlinken
                            int fID = GlobalData.DB.addFeld(getDatentypCode(cbDatenTyp.SelectedItem.ToString()), txtName.Text, cbEditierbar.Checked, RegexID, cbSelectBox.Checked, StatementID, maskenuebergreifend, txtCodeFlag.Text, anzahlZeilen, cb_vollebreite.Checked);
                            // Same next-position rule as for linked fields.
                            string _pos_new = GlobalData.DB.getHoechsteReihenfolgeOn_MaskenFelder(oMaskenObject.MaskenID);
                            int pos;
                            if (string.IsNullOrEmpty(_pos_new))
                                pos = 1;
                            else
                                pos = Convert.ToInt32(_pos_new) + 1;
                            // The new field is linked at that position and its ID is stored in the
                            // shared object.
                            GlobalData.DB.addFeldertoMaske(fID, oMaskenObject.MaskenID, cbPflichtfeld.Checked, pos);
                            oMaskenObject.MaskenFeldID = fID;
                            relationID = GlobalData.DB.getMasken_Feld_RelationID(oMaskenObject.MaskenID, fID);
                        }
                        

                    // Allprofile bekommen Lesen und Schreibrechte
                    if (getDatentypCode(cbDatenTyp.SelectedItem.ToString()).ToUpper() != "SPLITTER")
                    {
                        // Each non-splitter field, new or linked, opens the rights dialog modally
                        // for its mask relation.
                        DlgRechteVergabe DLG = new DlgRechteVergabe(relationID.ToString(), "Feld", GlobalData.UserRights, GlobalData.DB.DAL);
                        DLG.ShowDialog();
                    }
                }

                // Feld updaten 
                if (oMaskenObject.aktuellerMaskenFeldStatus == MaskenObjekt.Status.Aendern)
                {
                    // Field-wide values go to the field row, while the required flag is stored on
                    // this mask's link only.
                    GlobalData.DB.updateFeldById(oMaskenObject.MaskenFeldID, getDatentypCode(cbDatenTyp.SelectedItem.ToString()), txtName.Text, cbEditierbar.Checked, RegexID, cbSelectBox.Checked, StatementID, maskenuebergreifend, txtCodeFlag.Text, anzahlZeilen, cb_vollebreite.Checked);
                    GlobalData.DB.alterPflichtfeldOnMasken_FelderByID(oMaskenObject.MaskenID, oMaskenObject.MaskenFeldID, cbPflichtfeld.Checked);
                }
                // Wizard bleibt stehen daher: Workaround (e.Cancel = true) SetActive funktioniert im vorigen Wizard Fenster nicht
                GetWizard().SetActivePage(3);
                oMaskenObject.aktuellerMaskenFeldStatus = MaskenObjekt.Status.KeinStatus;
                e.Cancel = true;
            }
            else if (refresh)
            {
                // Wizard bleibt stehen daher: Workaround (e.Cancel = true) SetActive funktioniert im vorigen Wizard Fenster nicht
                GetWizard().SetActivePage(3);
                oMaskenObject.aktuellerMaskenFeldStatus = MaskenObjekt.Status.KeinStatus;
                e.Cancel = true;
            }
            }
        }

        #region Statement
        /// <summary>
        /// Statement Table anzeigen oder nicht.
        /// </summary>
        private void cbSelectBox_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (this.cbSelectBox.Checked)
            {
                // With statements present, index 0 is selected, which loads the first statement
                // once the handler is attached; with none, the box is unchecked again and this
                // handler reruns through the else branch.
                if (this.cbStmtBezeichnungen.Items.Count > 0)
                {
                    this.cbStmtBezeichnungen.Enabled = true;
                    this.cbStmtBezeichnungen.SelectedIndex = 0;
                }
                else
                {
                    this.cbSelectBox.Checked = false;
                }
            }
            else
            {
                this.cbStmtBezeichnungen.Enabled = false;
                // Only the text box is cleared; SelectionID and strStatement keep their last
                // values, while FeldVorschau drops the list because the box is unchecked and
                // WizardNext reads index -1 as no statement.
                this.txtStatement.Text = "";
                this.cbStmtBezeichnungen.SelectedIndex = -1;
            }
            FeldVorschau();
        }

        /// <summary>
        /// Regellisten angezeigen oder nicht ?
        /// </summary>
        private void cbRegel_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (this.cbRegel.Checked)
            {
                this.cbRegelBeschreibungen.Enabled = true;

                // Update der globalen Variablen
                RegelAusdruck = this.txtRegeln.Text;
                RegelTooltip = this.txtRegelToolTip.Text;
                Regel = new Regex(this.RegelAusdruck);

                // Selecting index 0 replaces that expression with the first stored rule through
                // the SelectedIndexChanged handler, if alleRegeln holds at least one rule.
                if (this.cbRegelBeschreibungen.Items.Count > 0)
                {
                    this.cbRegelBeschreibungen.SelectedIndex = 0;
                }
            }
            else
            {
                // Clearing resets every rule mirror so FeldVorschau passes a null rule to the
                // preview.
                this.cbRegelBeschreibungen.Enabled = false;
                this.Regel = null;
                this.RegelAusdruck = "";
                this.RegelTooltip = null;
                this.cbRegelBeschreibungen.SelectedIndex = -1;
                this.txtRegeln.Text = "";
                this.txtRegelToolTip.Text = "";
            }
            FeldVorschau();
        }

        /// <summary>
        /// Pflichtfeld anzeigen oder nicht.
        /// </summary>
        private void cbPflichtfeld_CheckedChanged(object sender, System.EventArgs e)
        {
            FeldVorschau();
        }

        /// <summary>
        /// Editierbarkeit geändert
        /// </summary>
        private void cbEditierbar_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.cbEditierbar.Checked)
            {
                // A non-editable preview drops any value typed into it.
                this.feldPreview.Wert = null;
            }
            FeldVorschau();
        }

        /// <summary>
        /// Regel aus alleRegeln holen und die Bezeichnung in die locale Variable speichern
        /// </summary>
        private void cbRegelBeschreibungen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbRegelBeschreibungen.SelectedIndex > -1)
            {
                // The rule is found again by its description text, so with two rules of the same
                // Beschreibung the first row wins; Equals against a DBNull cell is false.
                string selectedRegelBeschreibung = ((DataRowView)cbRegelBeschreibungen.SelectedItem).Row["Beschreibung"].ToString();
                foreach (DataRow dr in this.alleRegeln.Rows)
                {
                    if (selectedRegelBeschreibung.Equals(dr["Beschreibung"]))
                    {
                        this.RegexID = dr["ID"].ToString();
                        this.RegelAusdruck = dr["Regex"].ToString();
                        this.Regel = new Regex(this.RegelAusdruck);
                        this.RegelTooltip = dr["Hint"].ToString();
                        this.txtRegelToolTip.Text = this.RegelTooltip;
                        this.txtRegeln.Text = dr["Regex"].ToString();
                        this.RegexRow = dr;
                        break;
                    }
                }
                FeldVorschau();
            }
        }

        /// <summary>
        ///Statement aus alleStatements holen und die Bezeichnung in die locale Variable speichern
        /// </summary>
        private void cbStmtBezeichnungen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbStmtBezeichnungen.SelectedIndex > -1)
            {
                // The statement is found again by Name; with duplicate names the first row wins.
                string selectedStmtBezeichnung = ((DataRowView)cbStmtBezeichnungen.SelectedItem).Row["Name"].ToString();
                foreach (DataRow dr in this.alleStatements.Rows)
                {
                    if (selectedStmtBezeichnung.Equals(dr["Name"]))
                    {
                        // Rausfinden welches der Selektionsanweisungen ausgewählt wurden
                        this.SelectionID = dr["ID"].ToString();
                        this.txtStatement.Text = dr["SQLStatement"].ToString();
                        this.strStatement = this.txtStatement.Text;
                        this.StatementRow = dr;
                        break;
                    }
                }
                FeldVorschau();
            }
        }
        #endregion

        #region Feldtyp
        /// <summary>
        /// Feldtyp wurde geändert. Je nach Auswahl die Werte anpassen
        /// </summary>
        private void cbDatenTyp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbDatenTyp.SelectedIndex > -1)
            {
                // Kontakt swaps the preview for feldKontakt and turns off lines, selection list
                // and rule; making feldKontakt visible loads the contacts through
                // feldKontakt_VisibleChanged.
                if (getDatentypCode(cbDatenTyp.SelectedItem.ToString()).Equals("Kontakt"))
                {
                    num_AnzahlZeilen.Enabled = false;

                    this.cbSelectBox.Checked = false;
                    this.cbSelectBox.Enabled = false;
                    this.cbStmtBezeichnungen.SelectedIndex = -1;
                    this.cbStmtBezeichnungen.Enabled = false;
                    this.cbRegel.Checked = false;
                    this.cbRegel.Enabled = false;
                    this.cbRegelBeschreibungen.SelectedIndex = -1;
                    this.cbRegelBeschreibungen.Enabled = false;
                    feldPreview.Visible = false;
                    feldKontakt.Visible = true;
                }
                else
                {
                    // The type blocks below run in order and later ones override earlier ones;
                    // Splitter passes the DATETIME/Splitter block and then its own block.
                    this.cbRegel.Enabled = true;
                    feldPreview.Visible = true;
                    feldKontakt.Visible = false;
                    this.cb_vollebreite.Enabled = true;

                    if (getDatentypCode(cbDatenTyp.SelectedItem.ToString()).ToUpper() != "SPLITTER")
                    {
                        this.cbEditierbar.Enabled = true;
                        this.cbPflichtfeld.Enabled = true;
                        this.cbUebergreifend.Enabled = true;
                    }

                    // The Splitter test here upper-cases the combo label, while DATETIME is
                    // compared as the translated code.
                    if (getDatentypCode(cbDatenTyp.SelectedItem.ToString()).Equals("DATETIME") || (cbDatenTyp.SelectedItem.ToString().ToUpper().Equals("SPLITTER")))
                    {
                        this.feldPreview.Wert = null;

                        num_AnzahlZeilen.Enabled = false;

                        this.cbSelectBox.Checked = false;
                        this.cbSelectBox.Enabled = false;
                        this.cbStmtBezeichnungen.SelectedIndex = -1;
                        this.cbStmtBezeichnungen.Enabled = false;
                        this.cbRegel.Checked = false;
                        this.cbRegel.Enabled = false;
                        this.cbRegelBeschreibungen.SelectedIndex = -1;
                        this.cbRegelBeschreibungen.Enabled = false;
                        this.cb_vollebreite.Checked = false;
                        this.cb_vollebreite.Enabled = false;
                    }

                    if (getDatentypCode(cbDatenTyp.SelectedItem.ToString()).Equals("BIT"))
                    {
                        this.cbSelectBox.Checked = false;
                        this.cbSelectBox.Enabled = false;
                        this.cbStmtBezeichnungen.SelectedIndex = -1;
                        this.cbStmtBezeichnungen.Enabled = false;

                        num_AnzahlZeilen.Enabled = false;

                        this.cbRegel.Checked = false;
                        this.cbRegel.Enabled = false;
                        this.cbRegelBeschreibungen.SelectedIndex = -1;
                        this.cbRegelBeschreibungen.Enabled = false;
                        this.cb_vollebreite.Checked = false;
                        this.cb_vollebreite.Enabled = false;

                        // BIT fields always have one line; the change also updates anzahlZeilen
                        // through the ValueChanged handler.
                        num_AnzahlZeilen.Value = 1;
                        num_AnzahlZeilen.Enabled = false;

                    }

                    // Text, Integer and Double re-enable the selection list, rule, line count and
                    // full width.
                    if (getDatentypCode(cbDatenTyp.SelectedItem.ToString()).Equals("VARCHAR") || getDatentypCode(cbDatenTyp.SelectedItem.ToString()).Equals("Integer") || (getDatentypCode(cbDatenTyp.SelectedItem.ToString()).Equals("Double")))
                    {
                        this.cbSelectBox.Enabled = true;
                        this.cbRegel.Enabled = true;

                        num_AnzahlZeilen.Enabled = true;
                        this.cb_vollebreite.Enabled = true;

                    }

                    if (getDatentypCode(cbDatenTyp.SelectedItem.ToString()).ToUpper() == "SPLITTER")
                    {
                        this.cbSelectBox.Checked = false;
                        this.cbSelectBox.Enabled = false;
                        this.cbStmtBezeichnungen.SelectedIndex = -1;
                        this.cbStmtBezeichnungen.Enabled = false;
                        num_AnzahlZeilen.Enabled = false;
                        this.cbRegel.Checked = false;
                        this.cbRegel.Enabled = false;
                        this.cbRegelBeschreibungen.SelectedIndex = -1;
                        this.cbRegelBeschreibungen.Enabled = false;
                        this.cb_vollebreite.Checked = false;
                        this.cb_vollebreite.Enabled = false;
                        num_AnzahlZeilen.Value = 1;
                        num_AnzahlZeilen.Enabled = false;
                        this.cbEditierbar.Enabled = false;
                        this.cbPflichtfeld.Enabled = false;
                        this.cbUebergreifend.Enabled = false;
                        // Splitters are not editable, required or cross-mask; maskenuebergreifend
                        // is reset here because setting Checked does not raise Click.
                        this.cbEditierbar.Checked = false;
                        this.cbPflichtfeld.Checked = false;
                        this.cbUebergreifend.Checked = false;
                        this.maskenuebergreifend = false;
                        // feldPreview is hidden, but FeldVorschau still writes to it because
                        // feldKontakt is not visible.
                        this.feldPreview.Visible = false;
                    }
                }
                FeldVorschau();
            }
        }
        #endregion

        /// <summary>
        /// Vorschau anpassen wenn der Name sich ändert.
        /// </summary>
        private void txtName_TextChanged(object sender, System.EventArgs e)
        {
            FeldVorschau();
        }

        /// <summary>
        /// Vorhandene Felder Combobox anpassen
        /// </summary>
        private void cbVorandeneFelder_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Ignores events raised by the binding in SetActive and by clearing the selection to
            // -1.
            if (this.cbVorhandeneFelder.SelectedIndex > -1 && this.vorhandeneFelderGeladen)
            {
                // Loads the picked field's values for display; the inputs are locked afterwards
                // because the loader itself enables the rule and statement combos.
                vorhandenFeldID = Convert.ToInt32(((DataRowView)cbVorhandeneFelder.SelectedItem).Row["ID"]);
                vorhandenesFeldLaden(vorhandenFeldID);

                // Disablen, da vorhandene Felder wirklich nicht verändert werden dürfen.
                txtName.Enabled = false;
                txtCodeFlag.Enabled = false;
                cbDatenTyp.Enabled = false;
                cbEditierbar.Enabled = false;
                cbPflichtfeld.Enabled = false;
                cbUebergreifend.Enabled = false;
                cbRegel.Enabled = false;
                cbSelectBox.Enabled = false;
                cbStmtBezeichnungen.Enabled = false;
                cbRegelBeschreibungen.Enabled = false;
            }
        }

        private void rbNeuesFeld_Click(object sender, EventArgs e)
        {

        }

        [System.Obsolete]
        private void rbExistierendesFeld_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Prüft ob zuvor ein übergreifendes Feld mit demselben Namen angelegt wurde
        /// </summary>
        /// <returns>Wenn vorhanden</returns>
        private DataRow checkOnSameName()
        {
            // Exact, case-sensitive match: "Farbe" and "farbe" differ. Returns the first matching
            // row, or null.
            foreach (DataRow dr in alleUebergreifendenFelder.Rows)
            {
                if (txtName.Text.Equals(dr["Name"].ToString()))
                {
                    return dr;
                }
            }
            return null;
        }

        /// <summary>
        /// Prüft ob in der Maske bereits ein Feld mit demselben Namen angelegt wurde
        /// </summary>
        /// <returns>Wenn vorhanden</returns>
        private DataRow checkOnSameNameWithinMaske()
        {
            // Reads this mask's fields from the database on each call and compares names as
            // checkOnSameName does.
            DataTable tbl_Felder_by_MaskenID = GlobalData.DB.getFelderByMaskenID(oMaskenObject.MaskenID);
            if (tbl_Felder_by_MaskenID.Rows.Count > 0)
            {
                foreach (DataRow dr in tbl_Felder_by_MaskenID.Rows)
                {
                    if (txtName.Text.Equals(dr["Name"].ToString()))
                    {
                        return dr;
                    }
                }
            }
            return null;
        }
        #region helper functions
        private void cbUebergreifend_Click(object sender, EventArgs e)
        {
            // Click fires for user clicks after CheckBox has already toggled Checked, so the flag
            // flips along with the box.
            if (!this.maskenuebergreifend)
            {
                this.maskenuebergreifend = true;
            }
            else
            {
                this.maskenuebergreifend = false;
            }
        }

        /// <summary>
        /// Datentypen für Datenbank in menschen verständliche Variante umwandeln
        /// </summary>
        /// <param name="Typ">Datentyp aus der Datenbank oder aus der ComboBox</param>
        /// <returns>Datentyp für Datenbank oder für ComboBox</returns>
        private string getDatentypCode(string Typ)
        {
            // Translates both ways between combo labels and database codes: "Text" and "VARCHAR",
            // "Ja/Nein" and "BIT", "Datum" and "DATETIME", "Splitter" and "SPLITTER"; Kontakt,
            // Integer and Double map to themselves, and any other input returns "".
            string ret = "";

            // übersetzen
            switch (Typ)
            {
                case "Text":
                    ret = "VARCHAR";
                    break;
                case "Kontakt":
                    ret = "Kontakt";
                    break;
                case "Ja/Nein":
                    ret = "BIT";
                    break;
                case "Datum":
                    ret = "DATETIME";
                    break;
                case "VARCHAR":
                    ret = "Text";
                    break;
                case "BIT":
                    ret = "Ja/Nein";
                    break;
                case "DATETIME":
                    ret = "Datum";
                    break;
                case "SPLITTER":
                    ret = "Splitter";
                    break;
                case "Splitter":
                    ret = "SPLITTER";
                    break;
                case "Integer":
                    ret = "Integer";
                    break;
                case "Double":
                    ret = "Double";
                    break;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Kontakte laden wenn das Kontaktfeld sichtbar wird
        /// </summary>
        private void feldKontakt_VisibleChanged(object sender, EventArgs e)
        {
            if (feldKontakt.Visible)
            {
                // Contacts are loaded each time the control becomes visible, through
                // KontaktDB.GetKontakte with a null argument, and the preview is updated
                // afterwards.
                KontaktDB kontaktDB = new KontaktDB(GlobalData.DB.DAL);
                feldKontakt.Stammdaten = kontaktDB.GetKontakte(null);
                FeldVorschau();
            }
        }

        /// <summary>
        /// Lesbare Zeilen geändert
        /// </summary>
        private void num_AnzahlZeilen_ValueChanged(object sender, EventArgs e)
        {
            // The NumericUpDown range keeps this between 1 and 6.
            anzahlZeilen = Convert.ToInt32(num_AnzahlZeilen.Value);
            FeldVorschau();
        }

        /// <summary>
        /// Breite auf maximal setzen
        /// </summary>
        private void cb_vollebreite_CheckedChanged(object sender, EventArgs e)
        {
            FeldVorschau();
        }

        /// <summary>
        /// Bestehendes Feld auswählen
        /// </summary>
        private void rbExistierendesFeld_CheckedChanged(object sender, EventArgs e)
        {
            // Existing fields are shown read-only; their values come from the entry picked in
            // cbVorhandeneFelder.
            if (rbExistierendesFeld.Checked)
            {
                // Disablen, da vorhandene Felder wirklich nicht verändert werden dürfen.
                txtName.Enabled = false;
                txtCodeFlag.Enabled = false;
                cbDatenTyp.Enabled = false;
                cbEditierbar.Enabled = false;
                cbPflichtfeld.Enabled = false;
                cbUebergreifend.Enabled = false;
                cbRegel.Enabled = false;
                cbSelectBox.Enabled = false;
                cbStmtBezeichnungen.Enabled = false;
                cbRegelBeschreibungen.Enabled = false;
            }
            cbVorhandeneFelder.Visible = rbExistierendesFeld.Checked;
            // Clearing the selection makes WizardNext reject the page until a field is picked
            // again; the selection handler skips index -1.
            cbVorhandeneFelder.SelectedIndex = -1;
        }

        /// <summary>
        /// Neues Feld anlegen
        /// </summary>
        private void rbNeuesFeld_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when this radio is unchecked by the other one; only the checked case
            // resets the inputs.
            cbVorhandeneFelder.Visible = !rbNeuesFeld.Checked;

            if (rbNeuesFeld.Checked)
            {
                neuesFeldErstellen();
                this.maskenuebergreifend = false;
                this.cbUebergreifend.Checked = false;
            }
        }

        /// <summary>
        /// Beim Klick auf die SQL-Hilfe die Abfragen in die Zwischenablage kopieren.
        /// </summary>
        private void pbSQLHilfe_Click(object sender, EventArgs e)
        {
            // Builds a helper text with the mask and field IDs and, for each mask type found, a
            // query over that type's value table filtered by this field.
            string strmsg = "MaskenID: " + oMaskenObject.MaskenID.ToString() + "\nFeldID: " + oMaskenObject.MaskenFeldID.ToString();
            DataAccessParameterCollection param = new DataAccessParameterCollection();

            // Tables zum MaskenID holen
            string sql = "SELECT Distinct LTRIM(RTRIM(Typ)) as Typ FROM TBL_MASKENTYPEN WHERE MaskenID = " + oMaskenObject.MaskenID.ToString();
            // The mask ID is an int inserted into the SQL text; the parameter collection stays
            // empty.
            DataTable dtable = GlobalData.DB.DAL.getDataTable(sql, param);

            if (dtable != null)
            {
                // Statement für WG
                foreach (DataRow dr in dtable.Rows)
                {
                    // Types are trimmed in SQL, so "WG " matches; each of WG, PG and NA adds its
                    // own query line.
                    if (dr["Typ"].ToString().Equals("WG"))
                    {
                        strmsg += "\nInventar-SQL: SELECT DISTINCT LTRIM(RTRIM(Wert)) AS Wert FROM TBL_INVENTAR_DATEN WHERE FeldDefinitionenID = " + oMaskenObject.MaskenFeldID.ToString() + " ORDER BY Wert ASC";
                    }
                    if (dr["Typ"].ToString().Equals("PG"))
                    {
                        strmsg += "\nPersonal-SQL: SELECT DISTINCT LTRIM(RTRIM(Wert)) AS Wert FROM pTBL_PERSONAL_DATEN WHERE FeldDefinitionenID = " + oMaskenObject.MaskenFeldID.ToString() + " ORDER BY Wert ASC";
                    }
                    if (dr["Typ"].ToString().Equals("NA"))
                    {
                        strmsg += "\nObjekte-SQL: SELECT DISTINCT LTRIM(RTRIM(Wert)) AS Wert FROM TBL_OBJEKTE_DATEN WHERE FeldDefinitionenID = " + oMaskenObject.MaskenFeldID.ToString() + " ORDER BY Wert ASC";
                    }
                }
            }

            // The text is copied to the clipboard and then shown in a message box.
            Clipboard.SetText(strmsg);
            MessageBox.Show("Der folgende Inhalt wurde in die Zwischenablage kopiert:\n" + strmsg);
        }
        #endregion
    }
}
