/*
 * Shows a dialog where the user picks one Prüfdefinition from a searchable list and attaches it,
 * with a date-interval trigger, a field-value trigger or both, to one Warengruppe or to several.
 * The constructor used sets the mode: the single-group one hides definitions the caller already
 * has, while the multiple-group one offers every definition. Typing in the search box refills the
 * list through fillListViewDefinitionen, and selecting a row copies its description into the date
 * trigger name. The add button runs WarnIntervallKürzer first and then Hinzufuegen. Hinzufuegen
 * validates the enabled trigger groups, writes a link for each target group, writes the triggers
 * keyed by that link and closes with OK.
 */
namespace LanvaFen.Controls.Verwaltung {
    #region using

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using System.Xml;

    using ZenraVo.BLL;
    using ZenraVo.CTR;
    using LanvaFen.BLL;

    #endregion

    /// <summary>
    /// Formular zum Hinzufügen von Prüfdefinitionen
    /// </summary>
    public partial class PruefDefinitionHinzufuegen : Form    {
        /// <summary>
        /// Loads every definition in both constructors and, in Hinzufuegen, writes the group link
        /// and its trigger values.
        /// </summary>
        private PruefDefinitionDB _pruefdefinitionDB = null;
        /// <summary>
        /// Used only in the Load handler, to fetch the code flags offered by huDatenfeldFeldwert.
        /// </summary>
        private PruefungDB _pruefungDB = null;
#pragma warning disable 169
        /// <summary>
        /// Definitions the caller already has. Only the single-group constructor reads it, skipping
        /// every definition whose ID it contains.
        /// </summary>
        private PruefDefinitionDictionary vorhandeneDefinitionen;
        private PruefDefinitionDictionary alleDefinitionen;
        /// <summary>
        /// Source of fillListViewDefinitionen. The search text filters what is shown from it but
        /// never changes its contents.
        /// </summary>
        private PruefDefinitionDictionary zufuegbareDefinitionen;
        /// <summary>
        /// Target group in single mode. Not read when myZuordnungsStatus is Zuordnung_multible.
        /// </summary>
        private int wgID;
        /// <summary>
        /// Decides in Hinzufuegen whether the definition goes to wgID or to each of
        /// SelectedWarengruppen. Each constructor sets it again explicitly.
        /// </summary>
        private ZuordnungsStatus myZuordnungsStatus = PruefDefinitionHinzufuegen.ZuordnungsStatus.Zuordnung_Single;
       /// <summary>
       /// Target groups in multiple mode. Stays null after the single-group constructor, and
       /// Hinzufuegen reads it only in multiple mode.
       /// </summary>
       private List<Warengruppe> SelectedWarengruppen;
        private Status myStatus;
#pragma warning restore 169
        /// <summary>
        /// Single-group mode. Example: with definitions 1, 2 and 3 in the database and
        /// pVorhandeneDefinitionen holding 2, the list shows 1 and 3.
        /// </summary>
        public PruefDefinitionHinzufuegen(PruefDefinitionDictionary pVorhandeneDefinitionen, int pWGID, Status pStatus) {
            myZuordnungsStatus = ZuordnungsStatus.Zuordnung_Single;
            vorhandeneDefinitionen = pVorhandeneDefinitionen;
            wgID = pWGID;
            myStatus = pStatus;

            // The controls must exist before formatting, the key handler and filling the list can
            // touch them.
            this.InitializeComponent();
            GlobalDataPruefungen.SetFeldFormat( this );
            
            // The designer sets KeyPreview, so Escape reaches this handler even while a child
            // control has focus.
            this.KeyPress += new KeyPressEventHandler(PruefDefinitionHinzufuegen_KeyPress);

            _pruefdefinitionDB = new PruefDefinitionDB(GlobalDataPruefungen.Host.DAL);
            _pruefungDB = new PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
            alleDefinitionen = _pruefdefinitionDB.GetAlleDefinitionen();

            zufuegbareDefinitionen = new PruefDefinitionDictionary();

            // Builds the addable set by ID. Because Add is keyed by definition ID, each definition
            // appears once.
            foreach (PruefDefinition definition in alleDefinitionen.Values) {
                //fill List of free Testdefinitions 
                if (!vorhandeneDefinitionen.Contains(definition.ID)) {
                    zufuegbareDefinitionen.Add(definition.ID, definition);
                }
            }

            // Fills the list first with an empty search box, which matches every description
            // because every string starts with the empty string.
            this.fillListViewDefinitionen();
            GlobalDataPruefungen.SetFeldFormat( this );
        }//constructor

        private void PruefDefinitionHinzufuegen_KeyPress(object sender, KeyPressEventArgs e) {
            // sender is this form because the handler is attached to its own KeyPress. Closing
            // here sets no DialogResult explicitly.
            if (e.KeyChar == (char)Keys.Escape) {
                Form f = (Form)sender;
                 f.Close();
            }
        }
        /// <summary>
        /// Für mehrfach en selektierter warengruppen
        /// </summary>
        /// <param name="pVorhandeneDefinitionen"></param>
        /// <param name="pSelectedwarengruppen"></param>
        /// <param name="pStatus"></param>
        public PruefDefinitionHinzufuegen(PruefDefinitionDictionary pVorhandeneDefinitionen, List<Warengruppe> pSelectedwarengruppen , Status pStatus) {

            // Multiple-group mode: wgID stays 0 and is not read, since Hinzufuegen takes the
            // targets from SelectedWarengruppen.
            myZuordnungsStatus = ZuordnungsStatus.Zuordnung_multible;
           vorhandeneDefinitionen = pVorhandeneDefinitionen;
           SelectedWarengruppen = pSelectedwarengruppen;
           myStatus = pStatus;


            this.InitializeComponent();
            GlobalDataPruefungen.SetFeldFormat( this );

            this.KeyPress += new KeyPressEventHandler(PruefDefinitionHinzufuegen_KeyPress);


            _pruefdefinitionDB = new PruefDefinitionDB(GlobalDataPruefungen.Host.DAL);
            _pruefungDB = new PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
            alleDefinitionen = _pruefdefinitionDB.GetAlleDefinitionen();
            // No ID filter is applied here, so every definition is offered, including those in
            // pVorhandeneDefinitionen, and both fields refer to the same dictionary.
            zufuegbareDefinitionen = alleDefinitionen;

            this.fillListViewDefinitionen();
            GlobalDataPruefungen.SetFeldFormat( this );
        }//constructor

        /// <summary>
        /// Rebuilds the list from scratch on each call, so it can run after every keystroke.
        /// Without a leading "%", the trimmed, upper-cased description must start with the search
        /// text. With it, the rest of the text may occur anywhere. Example: "ka" lists "Kabel" but
        /// not "Spitzkabel", while "%ka" lists both.
        /// </summary>
        private void fillListViewDefinitionen() {
            this.lvPruefDefinitionen.Items.Clear();

            foreach (PruefDefinition definition in zufuegbareDefinitionen.Values) {
                ElnoNoListViewItem item;
                // The Tag holds the definition, so the selection handler and Hinzufuegen get it
                // back without a lookup.
                item = new ElnoNoListViewItem(definition.Beschreibung.ToString());
                item.Tag = definition;
                if (!this.txt_Suche.Text.StartsWith("%")) {
                    if( definition.Beschreibung.ToUpper().Trim().StartsWith(this.txt_Suche.Text.ToUpper().Trim()))
                        this.lvPruefDefinitionen.Items.Add(item);
                } else {
                    // Remove(0,1) drops only the leading "%". A lone "%" leaves an empty string,
                    // which every description contains, so all definitions are listed.
                    if (definition.Beschreibung.ToUpper().Trim().Contains(this.txt_Suche.Text.Remove(0,1).ToUpper().Trim()))
                        this.lvPruefDefinitionen.Items.Add(item);
                }
            }
        }//fiilListViewDefinitionen
        private void lvPruefDefinitionen_SelectedIndexChanged(object sender, EventArgs e) {
            // Also fires when the selection is cleared. In that case nothing changes and the name
            // field keeps its last value.
            if (this.lvPruefDefinitionen.SelectedItems.Count > 0) {
                PruefDefinition pruefdefinition;
                pruefdefinition = (PruefDefinition)this.lvPruefDefinitionen.SelectedItems[0].Tag;
                // Clearing first means a definition with a null description leaves the name empty
                // instead of keeping the previous definition's text.
                this.elnonoTriggerZeitintervallName.bindControl(null);
                if (pruefdefinition.Beschreibung != null)
                    this.elnonoTriggerZeitintervallName.bindControl(pruefdefinition.Beschreibung);
            }
        }//lvPruefDefinitionen_SelectedIndexChanged
        /// <summary>
        /// Both steps show their own message boxes on failure, so this handler only chains them.
        /// Hinzufuegen runs only when the interval check passes.
        /// </summary>
        private void btnHinzufuegen_Click(object sender, EventArgs e) {


            // Überprüfung ob Warnung Intervalle größer als Benachrichtigung ist

            if (WarnIntervallKürzer(huDatenfeldZeitIntervall, this.huDatenfeldZeitIntervallWarnung, this.huDatenfeldDynWertIntervall, this.huDatenfeldDynFeldwertWarnIntervall, checkBoxTriggerDatumEnabled.Checked, checkBoxTriggerFeldwertEnabled.Checked)) {
                Hinzufuegen();
            }
        }
        /// <summary>
        /// Shows a warning and returns false when an enabled trigger fails, and returns true
        /// otherwise. For each enabled trigger the two values must first parse as integers, and
        /// then the notification value must not be below the warning value. Example: a field-value
        /// notification of 10 with warning 5 passes, 5 with 10 fails, and 10 with 10 passes.
        /// </summary>
        public static bool WarnIntervallKürzer(HuDatenfeldIntervall huDatenfeldZeitIntervall, HuDatenfeldIntervall huDatenfeldZeitIntervallWarnung, HuDatenfeldDyn huDatenfeldDynWertIntervall, HuDatenfeldDyn huDatenfeldDynFeldwertWarnIntervall, bool TriggerDatumEnabled, bool TriggerFeldwertEnabled) {

            string Datetime_BenachrichtigungIntervall = huDatenfeldZeitIntervall.DateTime_ISO8601;
            string Datetime_WarnungIntervall = huDatenfeldZeitIntervallWarnung.DateTime_ISO8601;

            string BenachrichtigungWert = Convert.ToString(huDatenfeldDynWertIntervall.Wert);
            string WarnungWert = Convert.ToString(huDatenfeldDynFeldwertWarnIntervall.Wert);

            // result only serves as the out target of the parse tests. Its value is never read.
            int result = 0;

            // If either value cannot be read as an integer, the method stops here, before
            // XmlConvert is asked to parse the interval strings.
            if (TriggerDatumEnabled && (!int.TryParse(Convert.ToString(huDatenfeldZeitIntervall.Wert),out result) || !int.TryParse(Convert.ToString(huDatenfeldZeitIntervallWarnung.Wert), out result))) {
                 
                     MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen126", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen3", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // These parses guarantee that the Convert.ToInt32 calls further down receive integer
            // strings.
            if (TriggerFeldwertEnabled && (!int.TryParse(Convert.ToString(huDatenfeldDynWertIntervall.Wert), out result)|| !int.TryParse(Convert.ToString(huDatenfeldDynFeldwertWarnIntervall.Wert), out result))) {

                     MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen126", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen3", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }


            if (TriggerDatumEnabled) {
                // The date intervals are compared as the durations their ISO 8601 strings
                // describe. Only a notification duration shorter than the warning duration is
                // rejected, so equal durations pass.
                if (TimeSpan.Compare(XmlConvert.ToTimeSpan(Datetime_BenachrichtigungIntervall), XmlConvert.ToTimeSpan(Datetime_WarnungIntervall)) < 0) {
                    MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen125", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen3", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            if (TriggerFeldwertEnabled) {
                // A plain integer comparison, so equal values pass, as in the date case.
                if (Convert.ToInt32(BenachrichtigungWert) < Convert.ToInt32(WarnungWert)) {
                    MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen125", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen3", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates each enabled trigger group fully before any database write, so rejected input
        /// leaves nothing stored. After every message box here the dialog stays open; it closes
        /// only on success.
        /// </summary>
        private void Hinzufuegen()
        {
            // At least one trigger is required. With both boxes cleared, only a notice is shown.
            if (!checkBoxTriggerDatumEnabled.Checked && !checkBoxTriggerFeldwertEnabled.Checked)
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen67", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen3", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                #region VALIDATION
                TriggerTyp t_Type_Datum = null;
                String ZeitIntervall_RepeateTriggerStart = null;
                String ZeitIntervall_Repeat = null;
                #region DATUM VALIDATION
                if (checkBoxTriggerDatumEnabled.Checked)
                {
                    if (elnonoTriggerZeitintervallName.IstKorrekt && huDatenfeldZeitIntervall.IstKorrekt && huDatenfeldZeitIntervallWarnung.IstKorrekt)
                    {
                        // The trigger type is looked up by key in a global table. A null entry
                        // stops adding with an error.
                        t_Type_Datum = GlobalDataPruefungen.TriggerTypen["ZEITINTERVALL"];
                        if (t_Type_Datum == null)
                        {
                            MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen71", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen72", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // The main interval's ISO 8601 string goes to
                        // ZeitIntervall_RepeateTriggerStart and the warning interval's to
                        // ZeitIntervall_Repeat. They are passed as the sixth and seventh arguments
                        // of AddOrUpdateTriggerwert, the same positions the field-value thresholds
                        // use.
                        if (huDatenfeldZeitIntervall.DateTime_ISO8601 != null)
                            ZeitIntervall_RepeateTriggerStart = huDatenfeldZeitIntervall.DateTime_ISO8601;
                        if (huDatenfeldZeitIntervallWarnung.DateTime_ISO8601 != null)
                            ZeitIntervall_Repeat = huDatenfeldZeitIntervallWarnung.DateTime_ISO8601;

                    }
                    else
                    {
                        MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen69", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen3", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return; // no valid Trigger for Datum
                    }
                }
                #endregion

                #region FELDWERT VALIDATION
                TriggerTyp t_Type_Feldwert = null;
                String FeldWert_Feld_Name = null;
                Object FeldWert_Feld_Wert = null;
                Object FeldWert_WertSchwelle = null;
                // Starts as an empty string rather than null. It is overwritten by the control's
                // Wert and reset to empty before writing if that Wert was null.
                object FeldWert_WertSchwelleWarnung = string.Empty;

                string BasisWert = null; // V oder I - Intervall

                if (checkBoxTriggerFeldwertEnabled.Checked)
                {
                    // Besides every control being correct, one of the two basis radio buttons must
                    // be chosen, or no basis letter could be set.
                    if (elnonoTriggerFeldwertName.IstKorrekt
                               && huDatenfeldFeldwert.IstKorrekt
                               && huDatenfeldDynWertIntervall.IstKorrekt
                               && huDatenfeldDynFeldwertWarnIntervall.IstKorrekt && (radioButtonBasisFeldwert.Checked || radioButtonBasisIntervall.Checked))
                    {
                        t_Type_Feldwert = GlobalDataPruefungen.TriggerTypen["FELDWERT"];
                        if (t_Type_Feldwert == null)
                        {
                            //TriggerTypen nicht initialisiert
                            MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen71", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen72", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // The selected code flag is stored as the field name and ValueFeld as the
                        // compared value. Both thresholds are taken as the raw Wert objects.
                        FeldWert_Feld_Name = huDatenfeldFeldwert.SelectedCodeFlag;
                        FeldWert_Feld_Wert = huDatenfeldFeldwert.ValueFeld;
                        FeldWert_WertSchwelle = huDatenfeldDynWertIntervall.Wert;
                        FeldWert_WertSchwelleWarnung = huDatenfeldDynFeldwertWarnIntervall.Wert;
                        // The letter is passed as the eighth argument of AddOrUpdateTriggerwert,
                        // where the date trigger passes null.
                        if (radioButtonBasisIntervall.Checked)
                        {
                            BasisWert = "I";
                        }
                        else if (radioButtonBasisFeldwert.Checked)
                        { BasisWert = "V"; }
                    }
                    else
                    {
                        MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen70", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen3", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return; // no valid Trigger for Feldwert
                    }
                }
                #endregion
                #endregion

                // The designer turns MultiSelect off. If more than one item is selected anyway,
                // the guard below returns without adding anything. With no item selected, the loop
                // body does not run and the dialog still closes with OK.
                foreach (ListViewItem definitionen in this.lvPruefDefinitionen.SelectedItems)
                {
                    if (this.lvPruefDefinitionen.SelectedItems.Count > 1) return;

                    PruefDefinition pdefinition = (PruefDefinition)definitionen.Tag;
                    if (pdefinition != null)
                    {
                        int PruefDef_ID = pdefinition.ID;
                        // In the multiple-group case the definition goes to each selected group, otherwise
                        // to the one group given.
                        foreach (int wgZielID in myZuordnungsStatus == ZuordnungsStatus.Zuordnung_multible ? SelectedWarengruppen.ConvertAll(w => w.ID) : new List<int> { wgID })
                        {
                            // Creates the link first, because its returned ID keys the trigger
                            // rows, so triggers are written only after a link was created. The
                            // feldStatusAuswirkung value goes along as a bool.
                            int? PruefDef_ID_WGR_ID
                                = _pruefdefinitionDB.AddPruefDefinitionToWarenGruppe(PruefDef_ID, wgZielID,
                                                                                                                        Convert.ToBoolean(feldStatusAuswirkung.Wert),
                                                                                                                        GlobalDataPruefungen.Host.BenutzerID);
                            // A null ID stops the loop with an error. Groups handled in earlier
                            // iterations have already had their link and triggers written by then.
                            if (PruefDef_ID_WGR_ID != null)
                            {

                                // Zeitintervall
                                if (checkBoxTriggerDatumEnabled.Checked && t_Type_Datum != null)
                                {
                                    // The date trigger takes its name from the trigger name field,
                                    // prefilled from the selected definition's description, and
                                    // passes null for the field name, compared value and basis.
                                    _pruefdefinitionDB.AddOrUpdateTriggerwert(PruefDef_ID_WGR_ID, t_Type_Datum.Id, null
                                    , elnonoTriggerZeitintervallName.Wert.ToString(), null
                                    , ZeitIntervall_RepeateTriggerStart.ToString(), ZeitIntervall_Repeat.ToString(), null,
                                    false, GlobalDataPruefungen.CurrentUser.ID);
                                }
                                // Feldwert
                                if (checkBoxTriggerFeldwertEnabled.Checked && t_Type_Feldwert != null)
                                {
                                    // ToString is called on this value below, so a cleared warning
                                    // threshold must become an empty string; a null there would
                                    // throw a NullReferenceException.
                                    if (FeldWert_WertSchwelleWarnung == null)
                                        FeldWert_WertSchwelleWarnung = string.Empty;

                                    // Uses the same argument order as the date trigger: field
                                    // name, trigger name, compared value, threshold, warning
                                    // threshold, then the basis letter.
                                    _pruefdefinitionDB.AddOrUpdateTriggerwert(PruefDef_ID_WGR_ID, t_Type_Feldwert.Id, FeldWert_Feld_Name
                                    , elnonoTriggerFeldwertName.Wert.ToString(), FeldWert_Feld_Wert.ToString()
                                    , FeldWert_WertSchwelle.ToString(), FeldWert_WertSchwelleWarnung.ToString(), BasisWert, false,
                                    GlobalDataPruefungen.CurrentUser.ID);

                                }
                            }
                            else
                            {
                                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen73", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen74", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                // Reached only after every target group has been written, so the caller can read
                // DialogResult.OK as success.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }//Hinzufuegen
        /// <summary>
        /// Closes without writing anything, and the caller sees Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void PruefDefinitionHinzufuegen_Load(object sender, EventArgs e) {
            // The status effect field starts as false on every load, so Convert.ToBoolean in
            // Hinzufuegen reads false unless the user changes it.
            feldStatusAuswirkung.bindControl(false);

            // When no code flags come back, SetData is skipped and huDatenfeldFeldwert keeps
            // whatever data it had.
            DataTable dtCodeflags = _pruefungDB.GetTriggerFeldwertCodeFlags();
            if (dtCodeflags != null) {
                huDatenfeldFeldwert.SetData(dtCodeflags);
            }
        }

        /// <summary>
        /// Refilters the list on every change of the search text.
        /// </summary>
        private void txtSuche_TextChanged(object sender, EventArgs e) {
            this.fillListViewDefinitionen();
        }

        private void huDatenfeldDynEinmalig_HasChanged(object sender, EventArgs e) {
            bool Wert_Einmalig = false;
            if (Wert_Einmalig) {
                huDatenfeldDynWertIntervall.Pflichtfeld = false;
                huDatenfeldDynWertIntervall.Editierbar = false;
            } else {
                huDatenfeldDynWertIntervall.Pflichtfeld = true;
                huDatenfeldDynWertIntervall.Editierbar = true;
            }
        }

        /// <summary>
        /// Disabling a GroupBox also disables its child controls. The checkbox sits in
        /// groupBoxTrigger, outside this box, so it stays usable.
        /// </summary>
        private void checkBoxTriggerDatumEnabled_CheckedChanged(object sender, EventArgs e) {
            groupBoxTriggerDatum.Enabled = checkBoxTriggerDatumEnabled.Checked;
        }

        /// <summary>
        /// Same as for the date group: the checkbox lies outside groupBoxTriggerFeldwert, so it can
        /// always enable the box again.
        /// </summary>
        private void checkBoxTriggerFeldwertEnabled_CheckedChanged(object sender, EventArgs e) {
            groupBoxTriggerFeldwert.Enabled = checkBoxTriggerFeldwertEnabled.Checked;
        }

        public enum Status {
            neu = 0,
            aktualisieren = 1,
        }

        /// <summary>
        /// Set by the constructor used. Hinzufuegen uses it to choose between the single wgID and
        /// each of SelectedWarengruppen.
        /// </summary>
        private enum ZuordnungsStatus {
            Zuordnung_Single = 0,
            Zuordnung_multible = 1,
        }
    }
}
