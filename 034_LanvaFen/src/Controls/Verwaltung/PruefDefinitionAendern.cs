/*
 * Shows a modal dialog for editing one inspection definition within a product group: its
 * time-interval trigger, its field-value trigger, its status effect and its active flag. The
 * constructor receives the existing triggers, takes the definition and the link id from the first
 * one that is non-null, and binds the general fields. On Load the code-flag list is fetched first
 * and the trigger fields are filled afterwards, so a stored code flag can be selected from that
 * list. Saving first deletes any trigger whose checkbox was cleared, then creates or updates the
 * enabled triggers, writes the status and active flags to the database, and closes with OK. Every
 * validation failure shows a message and returns, leaving the dialog open.
 */
using System;
using System.Windows.Forms;
using LanvaFen.BLL;
using LanvaFen.CTR;
using ZenraVo.BLL;
using ZenraVo.CTR;
using System.Data;

namespace LanvaFen.Controls.Verwaltung
{
    /// <summary>
    /// Dialog form. Its private fields hold the caller's triggers and flags from construction until
    /// Speichern writes them back.
    /// </summary>
    public class PruefDefinitionAendern : Form
    {
        /// <summary>
        /// Product group id, passed to the status and activation updates.
        /// </summary>
        private int _warengruppenId;
        /// <summary>
        /// Definition taken from whichever trigger was supplied. Its ID is used when saving the
        /// status and active flags.
        /// </summary>
        private PruefDefinition _pruefDefinition;

        /// <summary>
        /// Time trigger being edited. It stays null when none was passed in, until Speichern
        /// creates a new object for it.
        /// </summary>
        private PruefdefinitionTrigger _triggerZeit;
        private PruefdefinitionTrigger _triggerFeldwert;
        /// <summary>
        /// Link id between definition and product group. It is read from the supplied trigger and
        /// is the key for every AddOrUpdateTriggerwert call.
        /// </summary>
        private int _warengruppenPruefDefId;
        private bool _statusAuswirkung;
        private bool _aktiv;
        /// <summary>
        /// These two flags record only whether a trigger existed at construction. They stay false
        /// even after Speichern creates a new trigger object, so only triggers that existed from
        /// the start are ever deleted.
        /// </summary>
        private bool trZeitintervallGesetzt = false;
        private bool trFeldwertGesetzt = false;

        private HuDatenfeldDyn feldGueltigBis;
        private HuDatenfeldDyn feldAktiv;
        private HuDatenfeldDyn feldGueltigVon;
        private HuDatenfeldDyn feldNorm;
        private HuDatenfeldDyn feldBeschreibung;
        private HuDatenfeldDyn feldStatusauswirkung;
        private Button btnSpeichern;
        private Button btnAbbrechen;
        private GroupBox groupBoxTrigger;
        private CheckBox checkBoxTriggerFeldwertEnabled;
        private CheckBox checkBoxTriggerDatumEnabled;
        private GroupBox groupBoxTriggerFeldwert;
        private RadioButton radioButtonBasisFeldwert;
        private HuDatenfeldFeldwert huDatenfeldFeldwert;
        private RadioButton radioButtonBasisIntervall;
        public Label lblFeldwertBasis;
        private HuDatenfeldDyn huDatenfeldDynWertIntervall;
        private HuDatenfeldDyn huDatenfeldDynFeldwertWarnIntervall;
        private GroupBox groupBoxTriggerDatum;
        private HuDatenfeldIntervall huDatenfeldZeitIntervallWarnung;
        private HuDatenfeldIntervall huDatenfeldZeitIntervall;
        private GroupBox groupBoxAllgemein;
        private GroupBox groupBoxStatus;
        private HuDatenfeldDyn hudTriggerZeitintervallName;
        private HuDatenfeldDyn hudTriggerFeldwertName;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When both triggers are supplied, the time trigger wins as the source of the definition
        /// and the link id. The warnintervall parameter is not read here.
        /// </summary>
        public PruefDefinitionAendern(int WgID, PruefdefinitionTrigger triggerZeitintervall, PruefdefinitionTrigger triggerFeldwert, int warnintervall, bool statusAuswirkung, bool aktiv)
        {
            InitializeComponent();

            // The existence flags are set before anything else and are never changed afterwards.
            if (triggerZeitintervall != null) trZeitintervallGesetzt = true;
            if (triggerFeldwert != null) trFeldwertGesetzt = true;

            // Shared field formatting is applied before the ESC handler is attached and before any
            // values are bound.
            GlobalDataPruefungen.SetFeldFormat(this);
            //Aktionen bei Druck der ESC Taste
            this.KeyPress += new KeyPressEventHandler(PruefDefinitionAendern_KeyPress);


            PruefDefinition pruefDefinition = null;
            if (triggerZeitintervall != null)
            {
                pruefDefinition = triggerZeitintervall.PruefDefinition;
                _warengruppenPruefDefId = triggerZeitintervall.PruefDefWarengruppenId;
            }
            
            else if (triggerFeldwert != null)
            {
                pruefDefinition = triggerFeldwert.PruefDefinition;
                _warengruppenPruefDefId = triggerFeldwert.PruefDefWarengruppenId;
            }
            
            // Binds the definition's own fields for display. Speichern does not write
            // Beschreibung, Norm or the validity dates back.
            feldBeschreibung.bindControl(pruefDefinition.Beschreibung);
            feldGueltigBis.bindControl(pruefDefinition.GueltigBis);
            feldGueltigVon.bindControl(pruefDefinition.GueltigVon);
            feldNorm.bindControl(pruefDefinition.Norm);
            feldAktiv.bindControl(aktiv);
            feldStatusauswirkung.bindControl(statusAuswirkung); 

            _warengruppenId = WgID;
            _pruefDefinition = pruefDefinition;
            _statusAuswirkung = statusAuswirkung;
            _aktiv = aktiv;
            _triggerZeit = triggerZeitintervall;
            _triggerFeldwert = triggerFeldwert;


        }

        /// <summary>
        /// Closes the form when Escape is pressed. The form gets this key even while a child
        /// control has focus, because KeyPreview is set in InitializeComponent.
        /// </summary>
        private void PruefDefinitionAendern_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                Form frm = (Form)sender;

                frm.Close();
            }

        }

        /// <summary>
        /// Speichern runs only when the shared warn-interval check returns true. That check
        /// receives both checkbox states, so it can ignore a trigger that is switched off.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Fehlermeldung, falls Warnintervalle keinen Sinn ergeben
            if (PruefDefinitionHinzufuegen.WarnIntervallKürzer(huDatenfeldZeitIntervall, huDatenfeldZeitIntervallWarnung, huDatenfeldDynWertIntervall, huDatenfeldDynFeldwertWarnIntervall, checkBoxTriggerDatumEnabled.Checked, checkBoxTriggerFeldwertEnabled.Checked))
            {
                Speichern();
            };
        }
        
        /// <summary>
        /// Saves in a fixed order: check that at least one trigger is enabled, delete disabled
        /// triggers, write the time trigger, write the field-value trigger, then update status and
        /// activation. A return at any step skips all later steps, but earlier database writes are
        /// kept.
        /// </summary>
        private void Speichern()
        {
            // At least one trigger type must stay enabled; otherwise nothing is saved.
            if (checkBoxTriggerDatumEnabled.Checked == false && checkBoxTriggerFeldwertEnabled.Checked == false)
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen67", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen3", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }

            // falls Checkbox "Datum" unchecked, Trigger löschen
            bool triggergeloescht = false;

            // A trigger is deleted only if it existed at construction and its checkbox is now
            // cleared. A false result from the delete call marks the save as failed.
            if (trZeitintervallGesetzt == true && checkBoxTriggerDatumEnabled.Checked == false && _triggerZeit != null)
            {
                if (!GlobalDataPruefungen._pruefdefinitionDB.DeletePruefDefinitionsTrigger(_triggerZeit.Id, GlobalDataPruefungen.CurrentUser.ID))
                    triggergeloescht = true;
            }
            if (trFeldwertGesetzt == true && checkBoxTriggerFeldwertEnabled.Checked == false && _triggerFeldwert != null)
            {
                if (!GlobalDataPruefungen._pruefdefinitionDB.DeletePruefDefinitionsTrigger(_triggerFeldwert.Id, GlobalDataPruefungen.CurrentUser.ID))
                    triggergeloescht = true;
            }

            // Example: the date box is cleared on an existing time trigger and the delete returns
            // false. The message is shown, the method returns, and no trigger, status or
            // activation write follows.
            if (triggergeloescht == true)
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen68", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            // ansonsten normal weitermachen

            if (checkBoxTriggerDatumEnabled.Checked == true)
            {

                // A newly enabled trigger gets a fresh object, which the fields below fill in.
                if (trZeitintervallGesetzt == false)
                {
                    _triggerZeit = new PruefdefinitionTrigger();
                }

                // All three time fields must pass their own validation before any values are
                // copied into the trigger.
                if (hudTriggerZeitintervallName.IstKorrekt && huDatenfeldZeitIntervall.IstKorrekt && huDatenfeldZeitIntervallWarnung.IstKorrekt)
                {
                    // Looks up the trigger type by its fixed key. A missing key would throw from
                    // the dictionary lookup.
                    TriggerTyp triggerTyp = GlobalDataPruefungen.TriggerTypen["ZEITINTERVALL"];
                    _triggerZeit.TriggerTypId = triggerTyp.Id;
                    _triggerZeit.TriggerTypCodeFlag = triggerTyp.Codeflag;

                    // Triggerwert Zeitintervall 
                    if (huDatenfeldZeitIntervall.DateTime_ISO8601 != null)
                        _triggerZeit.WertIntervall = huDatenfeldZeitIntervall.DateTime_ISO8601;

                    // Warnung bei Zeitintervall Überschreibung
                    if (huDatenfeldZeitIntervallWarnung.DateTime_ISO8601 != null)
                        _triggerZeit.WarnIntervall = huDatenfeldZeitIntervallWarnung.DateTime_ISO8601;
                }
                else
                {
                    MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen69", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen3", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }


                // nur aktuelle Triggerdaten speichern, wenn sie sich geändert hat
                // Trigger anlegen / aktualisieren
                if ((hudTriggerZeitintervallName.WurdeGeaendert || huDatenfeldZeitIntervall.WurdeGeaendert || huDatenfeldZeitIntervallWarnung.WurdeGeaendert) == true)
                {
                    // The time trigger is written only when its name or one of its intervals was
                    // changed, while the field-value trigger below is always written. An interval
                    // whose ISO 8601 value came back null keeps its earlier value.
                    GlobalDataPruefungen._pruefdefinitionDB.AddOrUpdateTriggerwert(_warengruppenPruefDefId, _triggerZeit.TriggerTypId,
                       null, hudTriggerZeitintervallName.Wert.ToString(), null, _triggerZeit.WertIntervall,
                            _triggerZeit.WarnIntervall, null, false, GlobalDataPruefungen.CurrentUser.ID);
                }
            }


            // Field-value trigger path. Its validation also requires one of the two basis radio
            // buttons to be selected.
            if (checkBoxTriggerFeldwertEnabled.Checked == true)
            {
                if (trFeldwertGesetzt == false)
                {
                    _triggerFeldwert = new PruefdefinitionTrigger();
                }


                if (checkBoxTriggerFeldwertEnabled.Checked == true)
                {
                    if (hudTriggerFeldwertName.IstKorrekt && huDatenfeldFeldwert.IstKorrekt && huDatenfeldDynWertIntervall.IstKorrekt && huDatenfeldDynFeldwertWarnIntervall.IstKorrekt && (radioButtonBasisFeldwert.Checked || radioButtonBasisIntervall.Checked))
                    {
                        TriggerTyp triggerTyp = GlobalDataPruefungen.TriggerTypen["FELDWERT"];
                        _triggerFeldwert.TriggerTypId = triggerTyp.Id;
                        _triggerFeldwert.TriggerTypCodeFlag = triggerTyp.Codeflag;

                        // Triggerwert ist Feldwert 

                        _triggerFeldwert.CodeFlag = huDatenfeldFeldwert.SelectedCodeFlag;
                        // WertAnfang and CodeFlag come from the field-value control, where
                        // PopulateDialog restored them earlier.
                        _triggerFeldwert.WertAnfang = huDatenfeldFeldwert.ValueFeld;

                        // Zeitintervall
                        _triggerFeldwert.WertIntervall = huDatenfeldDynWertIntervall.Wert.ToString();

                        // Warnung bei Zeitintervall Überschreibung
                        if ((huDatenfeldDynFeldwertWarnIntervall.Wert != null) && (huDatenfeldDynFeldwertWarnIntervall.Wert.ToString().Length > 0))
                            _triggerFeldwert.WarnIntervall = huDatenfeldDynFeldwertWarnIntervall.Wert.ToString();
                        else
                            _triggerFeldwert.WarnIntervall = null;
                        // Vorgabe im Zeitintervall oder Referenzwert
                        if (radioButtonBasisIntervall.Checked)
                        {
                            // The basis is stored as one letter: the interval button gives "I",
                            // the value button gives "V". PopulateDialog maps the same letters
                            // back to the buttons.
                            _triggerFeldwert.WertBasis = "I";
                        }
                        else if (radioButtonBasisFeldwert.Checked)
                        {
                            _triggerFeldwert.WertBasis = "V";
                        }

                    }
                    else
                    {
                        MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen70", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen3", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Trigger anlegen / aktualisieren
                    GlobalDataPruefungen._pruefdefinitionDB.AddOrUpdateTriggerwert(_warengruppenPruefDefId, _triggerFeldwert.TriggerTypId,
                       _triggerFeldwert.CodeFlag, hudTriggerFeldwertName.Wert.ToString(), _triggerFeldwert.WertAnfang, _triggerFeldwert.WertIntervall,
                            _triggerFeldwert.WarnIntervall, _triggerFeldwert.WertBasis, false, GlobalDataPruefungen.CurrentUser.ID);

                }
            }
            // Convert.ToBoolean parses only the text "True" or "False" (in any case), so the bit
            // field's value must render that way. The status effect is written before activation.
            _statusAuswirkung = Convert.ToBoolean(feldStatusauswirkung.Wert.ToString());
            GlobalDataPruefungen._pruefdefinitionDB.UpdateStatusAuswirkung(_warengruppenId, _pruefDefinition.ID, _statusAuswirkung);
            _aktiv = Convert.ToBoolean(feldAktiv.Wert.ToString());
            // The active flag is set for this definition within the product group, after all
            // trigger writes have finished.
            GlobalDataPruefungen._pruefdefinitionDB.ActivatePruefDefinition(_pruefDefinition.ID, _warengruppenId, _aktiv);

            // OK is set only at the end of a full save, so the caller can tell a completed save
            // from Cancel or Escape.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes with Cancel and writes nothing.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Lädt die FeldwertCodeFlag-Liste aus der Datenbank und füllt den Dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PruefDefinitionAendern_Load(object sender, EventArgs e)
        {
            // The code flags must be loaded into the field-value control before PopulateDialog
            // sets SelectedCodeFlag. When the query returns null, the list is left unset.
            DataTable dtFeldwertDaten = GlobalDataPruefungen._pruefungDB.GetTriggerFeldwertCodeFlags();

            if (dtFeldwertDaten != null)
            {
                huDatenfeldFeldwert.SetData(dtFeldwertDaten);
            }

            PopulateDialog();

        }

        /// <summary>
        /// Copies the stored trigger values into the controls. Each value is bound only when
        /// present, so absent values keep the designer defaults.
        /// </summary>
        private void PopulateDialog()
        {
            // With neither trigger present, both checkboxes keep their designer state.
            if (_triggerZeit == null && _triggerFeldwert == null)
                return;


            if (_triggerZeit != null)
            {
                if (!string.IsNullOrEmpty(_triggerZeit.Name))
                {
                    hudTriggerZeitintervallName.bindControl(_triggerZeit.Name);
                }

                IntervalKey ik;
                // Splits the stored interval into a unit key and a count so the interval control
                // can show them separately. The warning interval below is split the same way.
                int intervallWert = DateBuilderISO8601.GetIntervallUndWert(_triggerZeit.WertIntervall, out ik);
                huDatenfeldZeitIntervall.bindControl(ik, intervallWert);

                IntervalKey ikWarn;
                int warnIntervallWert = DateBuilderISO8601.GetIntervallUndWert(_triggerZeit.WarnIntervall, out ikWarn);
                huDatenfeldZeitIntervallWarnung.bindControl(ikWarn, warnIntervallWert);

                // Checking the box fires its CheckedChanged handler, which enables the matching
                // group box.
                checkBoxTriggerDatumEnabled.Checked = true;
            }

            if (_triggerFeldwert != null)
            {
                if (!string.IsNullOrEmpty(_triggerFeldwert.Name))
                {
                    hudTriggerFeldwertName.bindControl(_triggerFeldwert.Name);
                }
                if (!string.IsNullOrEmpty(_triggerFeldwert.CodeFlag))
                {
                    huDatenfeldFeldwert.SelectedCodeFlag = _triggerFeldwert.CodeFlag;
                }
                if (_triggerFeldwert.WertAnfang != null)
                {
                    huDatenfeldFeldwert.ValueFeld = _triggerFeldwert.WertAnfang;
                }

                if (_triggerFeldwert.WertIntervall != null)
                {
                    huDatenfeldDynWertIntervall.bindControl(_triggerFeldwert.WertIntervall);
                }
                if (_triggerFeldwert.WarnIntervall  != null)
                {
                    huDatenfeldDynFeldwertWarnIntervall.bindControl(_triggerFeldwert.WarnIntervall);
                }
                // A basis other than "I" or "V" leaves both radio buttons as they were, which then
                // fails the save-time validation.
                if (_triggerFeldwert.WertBasis != null)
                {
                    if (_triggerFeldwert.WertBasis == "I")
                        radioButtonBasisIntervall.Checked = true;
                    else if (_triggerFeldwert.WertBasis == "V")
                        radioButtonBasisFeldwert.Checked = true;
                }

                // Enables the field-value group through its CheckedChanged handler.
                checkBoxTriggerFeldwertEnabled.Checked = true;
            }
        }

        private void feldBeschreibung_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ties the date group's Enabled state to its checkbox, so disabled fields cannot be
        /// edited.
        /// </summary>
        private void checkBoxTriggerDatumEnabled_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxTriggerDatum.Enabled = checkBoxTriggerDatumEnabled.Checked;
        }

        private void checkBoxTriggerFeldwertEnabled_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxTriggerFeldwert.Enabled = checkBoxTriggerFeldwertEnabled.Checked;
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies their sizes and texts from the form's resources, and wires
        /// the handlers. KeyPreview is turned on here so the Escape handler receives keys first.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PruefDefinitionAendern));
            this.btnSpeichern = new Button();
            this.btnAbbrechen = new Button();
            this.groupBoxTrigger = new GroupBox();
            this.checkBoxTriggerFeldwertEnabled = new CheckBox();
            this.checkBoxTriggerDatumEnabled = new CheckBox();
            this.groupBoxTriggerFeldwert = new GroupBox();
            this.hudTriggerFeldwertName = new HuDatenfeldDyn();
            this.radioButtonBasisFeldwert = new RadioButton();
            this.huDatenfeldFeldwert = new HuDatenfeldFeldwert();
            this.radioButtonBasisIntervall = new RadioButton();
            this.lblFeldwertBasis = new Label();
            this.huDatenfeldDynWertIntervall = new HuDatenfeldDyn();
            this.huDatenfeldDynFeldwertWarnIntervall = new HuDatenfeldDyn();
            this.groupBoxTriggerDatum = new GroupBox();
            this.hudTriggerZeitintervallName = new HuDatenfeldDyn();
            this.huDatenfeldZeitIntervallWarnung = new HuDatenfeldIntervall();
            this.huDatenfeldZeitIntervall = new HuDatenfeldIntervall();
            this.groupBoxAllgemein = new GroupBox();
            this.feldBeschreibung = new HuDatenfeldDyn();
            this.feldNorm = new HuDatenfeldDyn();
            this.feldGueltigVon = new HuDatenfeldDyn();
            this.feldGueltigBis = new HuDatenfeldDyn();
            this.groupBoxStatus = new GroupBox();
            this.feldStatusauswirkung = new HuDatenfeldDyn();
            this.feldAktiv = new HuDatenfeldDyn();
            this.groupBoxTrigger.SuspendLayout();
            this.groupBoxTriggerFeldwert.SuspendLayout();
            this.groupBoxTriggerDatum.SuspendLayout();
            this.groupBoxAllgemein.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSpeichern
            // 
            resources.ApplyResources(this.btnSpeichern, "btnSpeichern");
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
            // 
            // groupBoxTrigger
            // 
            this.groupBoxTrigger.Controls.Add(this.checkBoxTriggerFeldwertEnabled);
            this.groupBoxTrigger.Controls.Add(this.checkBoxTriggerDatumEnabled);
            this.groupBoxTrigger.Controls.Add(this.groupBoxTriggerFeldwert);
            this.groupBoxTrigger.Controls.Add(this.groupBoxTriggerDatum);
            resources.ApplyResources(this.groupBoxTrigger, "groupBoxTrigger");
            this.groupBoxTrigger.Name = "groupBoxTrigger";
            this.groupBoxTrigger.TabStop = false;
            // 
            // checkBoxTriggerFeldwertEnabled
            // 
            resources.ApplyResources(this.checkBoxTriggerFeldwertEnabled, "checkBoxTriggerFeldwertEnabled");
            this.checkBoxTriggerFeldwertEnabled.Name = "checkBoxTriggerFeldwertEnabled";
            this.checkBoxTriggerFeldwertEnabled.UseVisualStyleBackColor = true;
            this.checkBoxTriggerFeldwertEnabled.CheckedChanged += new EventHandler(this.checkBoxTriggerFeldwertEnabled_CheckedChanged);
            // 
            // checkBoxTriggerDatumEnabled
            // 
            resources.ApplyResources(this.checkBoxTriggerDatumEnabled, "checkBoxTriggerDatumEnabled");
            this.checkBoxTriggerDatumEnabled.Name = "checkBoxTriggerDatumEnabled";
            this.checkBoxTriggerDatumEnabled.UseVisualStyleBackColor = true;
            this.checkBoxTriggerDatumEnabled.CheckedChanged += new EventHandler(this.checkBoxTriggerDatumEnabled_CheckedChanged);
            // 
            // groupBoxTriggerFeldwert
            // 
            this.groupBoxTriggerFeldwert.Controls.Add(this.hudTriggerFeldwertName);
            this.groupBoxTriggerFeldwert.Controls.Add(this.radioButtonBasisFeldwert);
            this.groupBoxTriggerFeldwert.Controls.Add(this.huDatenfeldFeldwert);
            this.groupBoxTriggerFeldwert.Controls.Add(this.radioButtonBasisIntervall);
            this.groupBoxTriggerFeldwert.Controls.Add(this.lblFeldwertBasis);
            this.groupBoxTriggerFeldwert.Controls.Add(this.huDatenfeldDynWertIntervall);
            this.groupBoxTriggerFeldwert.Controls.Add(this.huDatenfeldDynFeldwertWarnIntervall);
            resources.ApplyResources(this.groupBoxTriggerFeldwert, "groupBoxTriggerFeldwert");
            this.groupBoxTriggerFeldwert.Name = "groupBoxTriggerFeldwert";
            this.groupBoxTriggerFeldwert.TabStop = false;
            // 
            // hudTriggerFeldwertName
            // 
            this.hudTriggerFeldwertName.Anzahl_Zeilen = 1;
            this.hudTriggerFeldwertName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hudTriggerFeldwertName.AuswahlBoxSQL = null;
            this.hudTriggerFeldwertName.AuswahlBoxSQLSpalteID = null;
            this.hudTriggerFeldwertName.AuswahlBoxSQLSpaltenVisible = null;
            this.hudTriggerFeldwertName.AuswahlBoxSQLSpalteVALUE = null;
            this.hudTriggerFeldwertName.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hudTriggerFeldwertName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hudTriggerFeldwertName.Berechtigt = true;
            resources.ApplyResources(this.hudTriggerFeldwertName, "hudTriggerFeldwertName");
            this.hudTriggerFeldwertName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hudTriggerFeldwertName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hudTriggerFeldwertName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hudTriggerFeldwertName.DatenTyp = "VARCHAR";
            this.hudTriggerFeldwertName.Default = null;
            this.hudTriggerFeldwertName.Editierbar = true;
            this.hudTriggerFeldwertName.FeldDefinitionID = 0;
            this.hudTriggerFeldwertName.Maskiert = false;
            this.hudTriggerFeldwertName.MaximaleBreite = false;
            this.hudTriggerFeldwertName.MaxLength = 450;
            this.hudTriggerFeldwertName.Name = "hudTriggerFeldwertName";
            this.hudTriggerFeldwertName.Pflichtfeld = true;
            this.hudTriggerFeldwertName.Regel = null;
            this.hudTriggerFeldwertName.RegelToolTip = null;
            this.hudTriggerFeldwertName.Sichtbar = true;
            this.hudTriggerFeldwertName.Spaltenname = "";
            this.hudTriggerFeldwertName.Wert = null;
            this.hudTriggerFeldwertName.WertID = null;
            // 
            // radioButtonBasisFeldwert
            // 
            resources.ApplyResources(this.radioButtonBasisFeldwert, "radioButtonBasisFeldwert");
            this.radioButtonBasisFeldwert.Name = "radioButtonBasisFeldwert";
            this.radioButtonBasisFeldwert.UseVisualStyleBackColor = true;
            // 
            // huDatenfeldFeldwert
            // 
            this.huDatenfeldFeldwert.Bezeichnung = "Feld";
            this.huDatenfeldFeldwert.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
            this.huDatenfeldFeldwert.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldFeldwert.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            resources.ApplyResources(this.huDatenfeldFeldwert, "huDatenfeldFeldwert");
            this.huDatenfeldFeldwert.Name = "huDatenfeldFeldwert";
            this.huDatenfeldFeldwert.Pflichtfeld = true;
            this.huDatenfeldFeldwert.SelectedCodeFlag = null;
            this.huDatenfeldFeldwert.ValueFeld = "";
            // 
            // radioButtonBasisIntervall
            // 
            resources.ApplyResources(this.radioButtonBasisIntervall, "radioButtonBasisIntervall");
            this.radioButtonBasisIntervall.Name = "radioButtonBasisIntervall";
            this.radioButtonBasisIntervall.UseVisualStyleBackColor = true;
            // 
            // lblFeldwertBasis
            // 
            this.lblFeldwertBasis.AutoEllipsis = true;
            resources.ApplyResources(this.lblFeldwertBasis, "lblFeldwertBasis");
            this.lblFeldwertBasis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFeldwertBasis.ForeColor = System.Drawing.Color.Black;
            this.lblFeldwertBasis.MaximumSize = new System.Drawing.Size(168, 400);
            this.lblFeldwertBasis.MinimumSize = new System.Drawing.Size(168, 20);
            this.lblFeldwertBasis.Name = "lblFeldwertBasis";
            // 
            // huDatenfeldDynWertIntervall
            // 
            this.huDatenfeldDynWertIntervall.Anzahl_Zeilen = 1;
            this.huDatenfeldDynWertIntervall.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDynWertIntervall.AuswahlBoxSQL = null;
            this.huDatenfeldDynWertIntervall.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDynWertIntervall.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDynWertIntervall.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDynWertIntervall.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.huDatenfeldDynWertIntervall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynWertIntervall.Berechtigt = true;
            resources.ApplyResources(this.huDatenfeldDynWertIntervall, "huDatenfeldDynWertIntervall");
            this.huDatenfeldDynWertIntervall.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynWertIntervall.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldDynWertIntervall.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldDynWertIntervall.DatenTyp = "VARCHAR";
            this.huDatenfeldDynWertIntervall.Default = null;
            this.huDatenfeldDynWertIntervall.Editierbar = true;
            this.huDatenfeldDynWertIntervall.FeldDefinitionID = 0;
            this.huDatenfeldDynWertIntervall.Maskiert = false;
            this.huDatenfeldDynWertIntervall.MaximaleBreite = false;
            this.huDatenfeldDynWertIntervall.MaxLength = 450;
            this.huDatenfeldDynWertIntervall.Name = "huDatenfeldDynWertIntervall";
            this.huDatenfeldDynWertIntervall.Pflichtfeld = true;
            this.huDatenfeldDynWertIntervall.Regel = null;
            this.huDatenfeldDynWertIntervall.RegelToolTip = null;
            this.huDatenfeldDynWertIntervall.Sichtbar = true;
            this.huDatenfeldDynWertIntervall.Spaltenname = "";
            this.huDatenfeldDynWertIntervall.Wert = null;
            this.huDatenfeldDynWertIntervall.WertID = null;
            // 
            // huDatenfeldDynFeldwertWarnIntervall
            // 
            this.huDatenfeldDynFeldwertWarnIntervall.Anzahl_Zeilen = 1;
            this.huDatenfeldDynFeldwertWarnIntervall.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDynFeldwertWarnIntervall.AuswahlBoxSQL = null;
            this.huDatenfeldDynFeldwertWarnIntervall.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDynFeldwertWarnIntervall.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDynFeldwertWarnIntervall.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDynFeldwertWarnIntervall.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.huDatenfeldDynFeldwertWarnIntervall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynFeldwertWarnIntervall.Berechtigt = true;
            resources.ApplyResources(this.huDatenfeldDynFeldwertWarnIntervall, "huDatenfeldDynFeldwertWarnIntervall");
            this.huDatenfeldDynFeldwertWarnIntervall.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynFeldwertWarnIntervall.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldDynFeldwertWarnIntervall.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldDynFeldwertWarnIntervall.DatenTyp = "VARCHAR";
            this.huDatenfeldDynFeldwertWarnIntervall.Default = null;
            this.huDatenfeldDynFeldwertWarnIntervall.Editierbar = true;
            this.huDatenfeldDynFeldwertWarnIntervall.FeldDefinitionID = 0;
            this.huDatenfeldDynFeldwertWarnIntervall.Maskiert = false;
            this.huDatenfeldDynFeldwertWarnIntervall.MaximaleBreite = false;
            this.huDatenfeldDynFeldwertWarnIntervall.MaxLength = 450;
            this.huDatenfeldDynFeldwertWarnIntervall.Name = "huDatenfeldDynFeldwertWarnIntervall";
            this.huDatenfeldDynFeldwertWarnIntervall.Pflichtfeld = false;
            this.huDatenfeldDynFeldwertWarnIntervall.Regel = null;
            this.huDatenfeldDynFeldwertWarnIntervall.RegelToolTip = null;
            this.huDatenfeldDynFeldwertWarnIntervall.Sichtbar = true;
            this.huDatenfeldDynFeldwertWarnIntervall.Spaltenname = "";
            this.huDatenfeldDynFeldwertWarnIntervall.Wert = null;
            this.huDatenfeldDynFeldwertWarnIntervall.WertID = null;
            // 
            // groupBoxTriggerDatum
            // 
            this.groupBoxTriggerDatum.Controls.Add(this.hudTriggerZeitintervallName);
            this.groupBoxTriggerDatum.Controls.Add(this.huDatenfeldZeitIntervallWarnung);
            this.groupBoxTriggerDatum.Controls.Add(this.huDatenfeldZeitIntervall);
            resources.ApplyResources(this.groupBoxTriggerDatum, "groupBoxTriggerDatum");
            this.groupBoxTriggerDatum.Name = "groupBoxTriggerDatum";
            this.groupBoxTriggerDatum.TabStop = false;
            // 
            // hudTriggerZeitintervallName
            // 
            this.hudTriggerZeitintervallName.Anzahl_Zeilen = 1;
            this.hudTriggerZeitintervallName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hudTriggerZeitintervallName.AuswahlBoxSQL = null;
            this.hudTriggerZeitintervallName.AuswahlBoxSQLSpalteID = null;
            this.hudTriggerZeitintervallName.AuswahlBoxSQLSpaltenVisible = null;
            this.hudTriggerZeitintervallName.AuswahlBoxSQLSpalteVALUE = null;
            this.hudTriggerZeitintervallName.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hudTriggerZeitintervallName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hudTriggerZeitintervallName.Berechtigt = true;
            resources.ApplyResources(this.hudTriggerZeitintervallName, "hudTriggerZeitintervallName");
            this.hudTriggerZeitintervallName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hudTriggerZeitintervallName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hudTriggerZeitintervallName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hudTriggerZeitintervallName.DatenTyp = "VARCHAR";
            this.hudTriggerZeitintervallName.Default = null;
            this.hudTriggerZeitintervallName.Editierbar = true;
            this.hudTriggerZeitintervallName.FeldDefinitionID = 0;
            this.hudTriggerZeitintervallName.Maskiert = false;
            this.hudTriggerZeitintervallName.MaximaleBreite = false;
            this.hudTriggerZeitintervallName.MaxLength = 450;
            this.hudTriggerZeitintervallName.Name = "hudTriggerZeitintervallName";
            this.hudTriggerZeitintervallName.Pflichtfeld = true;
            this.hudTriggerZeitintervallName.Regel = null;
            this.hudTriggerZeitintervallName.RegelToolTip = null;
            this.hudTriggerZeitintervallName.Sichtbar = true;
            this.hudTriggerZeitintervallName.Spaltenname = "";
            this.hudTriggerZeitintervallName.Wert = null;
            this.hudTriggerZeitintervallName.WertID = null;
            // 
            // huDatenfeldZeitIntervallWarnung
            // 
            this.huDatenfeldZeitIntervallWarnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitIntervallWarnung.Bezeichnung = "Warnintervall";
            this.huDatenfeldZeitIntervallWarnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitIntervallWarnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldZeitIntervallWarnung.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            resources.ApplyResources(this.huDatenfeldZeitIntervallWarnung, "huDatenfeldZeitIntervallWarnung");
            this.huDatenfeldZeitIntervallWarnung.Name = "huDatenfeldZeitIntervallWarnung";
            this.huDatenfeldZeitIntervallWarnung.Pflichtfeld = true;
            this.huDatenfeldZeitIntervallWarnung.Regel = null;
            this.huDatenfeldZeitIntervallWarnung.RegelToolTip = null;
            this.huDatenfeldZeitIntervallWarnung.Wert = null;
            // 
            // huDatenfeldZeitIntervall
            // 
            this.huDatenfeldZeitIntervall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitIntervall.Bezeichnung = "Intervall";
            this.huDatenfeldZeitIntervall.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitIntervall.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldZeitIntervall.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            resources.ApplyResources(this.huDatenfeldZeitIntervall, "huDatenfeldZeitIntervall");
            this.huDatenfeldZeitIntervall.Name = "huDatenfeldZeitIntervall";
            this.huDatenfeldZeitIntervall.Pflichtfeld = true;
            this.huDatenfeldZeitIntervall.Regel = null;
            this.huDatenfeldZeitIntervall.RegelToolTip = null;
            this.huDatenfeldZeitIntervall.Wert = null;
            // 
            // groupBoxAllgemein
            // 
            this.groupBoxAllgemein.Controls.Add(this.feldBeschreibung);
            this.groupBoxAllgemein.Controls.Add(this.feldNorm);
            this.groupBoxAllgemein.Controls.Add(this.feldGueltigVon);
            this.groupBoxAllgemein.Controls.Add(this.feldGueltigBis);
            resources.ApplyResources(this.groupBoxAllgemein, "groupBoxAllgemein");
            this.groupBoxAllgemein.Name = "groupBoxAllgemein";
            this.groupBoxAllgemein.TabStop = false;
            // 
            // feldBeschreibung
            // 
            this.feldBeschreibung.Anzahl_Zeilen = 1;
            this.feldBeschreibung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBeschreibung.AuswahlBoxSQL = null;
            this.feldBeschreibung.AuswahlBoxSQLSpalteID = null;
            this.feldBeschreibung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBeschreibung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBeschreibung.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldBeschreibung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBeschreibung.Berechtigt = true;
            resources.ApplyResources(this.feldBeschreibung, "feldBeschreibung");
            this.feldBeschreibung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBeschreibung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBeschreibung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBeschreibung.DatenTyp = "VARCHAR";
            this.feldBeschreibung.Default = null;
            this.feldBeschreibung.Editierbar = true;
            this.feldBeschreibung.FeldDefinitionID = 0;
            this.feldBeschreibung.Maskiert = false;
            this.feldBeschreibung.MaximaleBreite = false;
            this.feldBeschreibung.MaxLength = 100;
            this.feldBeschreibung.Name = "feldBeschreibung";
            this.feldBeschreibung.Pflichtfeld = true;
            this.feldBeschreibung.Regel = null;
            this.feldBeschreibung.RegelToolTip = null;
            this.feldBeschreibung.Sichtbar = true;
            this.feldBeschreibung.Spaltenname = "";
            this.feldBeschreibung.Wert = null;
            this.feldBeschreibung.WertID = null;
            this.feldBeschreibung.Load += new EventHandler(this.feldBeschreibung_Load);
            // 
            // feldNorm
            // 
            this.feldNorm.Anzahl_Zeilen = 1;
            this.feldNorm.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldNorm.AuswahlBoxSQL = null;
            this.feldNorm.AuswahlBoxSQLSpalteID = null;
            this.feldNorm.AuswahlBoxSQLSpaltenVisible = null;
            this.feldNorm.AuswahlBoxSQLSpalteVALUE = null;
            this.feldNorm.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldNorm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldNorm.Berechtigt = true;
            resources.ApplyResources(this.feldNorm, "feldNorm");
            this.feldNorm.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldNorm.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldNorm.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldNorm.DatenTyp = "VARCHAR";
            this.feldNorm.Default = null;
            this.feldNorm.Editierbar = true;
            this.feldNorm.FeldDefinitionID = 0;
            this.feldNorm.Maskiert = false;
            this.feldNorm.MaximaleBreite = false;
            this.feldNorm.MaxLength = 100;
            this.feldNorm.Name = "feldNorm";
            this.feldNorm.Pflichtfeld = false;
            this.feldNorm.Regel = null;
            this.feldNorm.RegelToolTip = null;
            this.feldNorm.Sichtbar = true;
            this.feldNorm.Spaltenname = "";
            this.feldNorm.Wert = null;
            this.feldNorm.WertID = null;
            // 
            // feldGueltigVon
            // 
            this.feldGueltigVon.Anzahl_Zeilen = 1;
            this.feldGueltigVon.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldGueltigVon.AuswahlBoxSQL = null;
            this.feldGueltigVon.AuswahlBoxSQLSpalteID = null;
            this.feldGueltigVon.AuswahlBoxSQLSpaltenVisible = null;
            this.feldGueltigVon.AuswahlBoxSQLSpalteVALUE = null;
            this.feldGueltigVon.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldGueltigVon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldGueltigVon.Berechtigt = true;
            resources.ApplyResources(this.feldGueltigVon, "feldGueltigVon");
            this.feldGueltigVon.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldGueltigVon.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldGueltigVon.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldGueltigVon.DatenTyp = "Datetime";
            this.feldGueltigVon.Default = null;
            this.feldGueltigVon.Editierbar = true;
            this.feldGueltigVon.FeldDefinitionID = 0;
            this.feldGueltigVon.Maskiert = false;
            this.feldGueltigVon.MaximaleBreite = false;
            this.feldGueltigVon.MaxLength = 100;
            this.feldGueltigVon.Name = "feldGueltigVon";
            this.feldGueltigVon.Pflichtfeld = true;
            this.feldGueltigVon.Regel = null;
            this.feldGueltigVon.RegelToolTip = null;
            this.feldGueltigVon.Sichtbar = true;
            this.feldGueltigVon.Spaltenname = "";
            this.feldGueltigVon.Wert = null;
            this.feldGueltigVon.WertID = null;
            // 
            // feldGueltigBis
            // 
            this.feldGueltigBis.Anzahl_Zeilen = 1;
            this.feldGueltigBis.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldGueltigBis.AuswahlBoxSQL = null;
            this.feldGueltigBis.AuswahlBoxSQLSpalteID = null;
            this.feldGueltigBis.AuswahlBoxSQLSpaltenVisible = null;
            this.feldGueltigBis.AuswahlBoxSQLSpalteVALUE = null;
            this.feldGueltigBis.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldGueltigBis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldGueltigBis.Berechtigt = true;
            resources.ApplyResources(this.feldGueltigBis, "feldGueltigBis");
            this.feldGueltigBis.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldGueltigBis.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldGueltigBis.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldGueltigBis.DatenTyp = "Datetime";
            this.feldGueltigBis.Default = null;
            this.feldGueltigBis.Editierbar = true;
            this.feldGueltigBis.FeldDefinitionID = 0;
            this.feldGueltigBis.Maskiert = false;
            this.feldGueltigBis.MaximaleBreite = false;
            this.feldGueltigBis.MaxLength = 100;
            this.feldGueltigBis.Name = "feldGueltigBis";
            this.feldGueltigBis.Pflichtfeld = true;
            this.feldGueltigBis.Regel = null;
            this.feldGueltigBis.RegelToolTip = null;
            this.feldGueltigBis.Sichtbar = true;
            this.feldGueltigBis.Spaltenname = "";
            this.feldGueltigBis.Wert = null;
            this.feldGueltigBis.WertID = null;
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.feldStatusauswirkung);
            this.groupBoxStatus.Controls.Add(this.feldAktiv);
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.TabStop = false;
            // 
            // feldStatusauswirkung
            // 
            this.feldStatusauswirkung.Anzahl_Zeilen = 1;
            this.feldStatusauswirkung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldStatusauswirkung.AuswahlBoxSQL = null;
            this.feldStatusauswirkung.AuswahlBoxSQLSpalteID = null;
            this.feldStatusauswirkung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldStatusauswirkung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldStatusauswirkung.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldStatusauswirkung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldStatusauswirkung.Berechtigt = true;
            resources.ApplyResources(this.feldStatusauswirkung, "feldStatusauswirkung");
            this.feldStatusauswirkung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldStatusauswirkung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldStatusauswirkung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldStatusauswirkung.DatenTyp = "bit";
            this.feldStatusauswirkung.Default = null;
            this.feldStatusauswirkung.Editierbar = true;
            this.feldStatusauswirkung.FeldDefinitionID = 0;
            this.feldStatusauswirkung.Maskiert = false;
            this.feldStatusauswirkung.MaximaleBreite = false;
            this.feldStatusauswirkung.MaxLength = 100;
            this.feldStatusauswirkung.Name = "feldStatusauswirkung";
            this.feldStatusauswirkung.Pflichtfeld = true;
            this.feldStatusauswirkung.Regel = null;
            this.feldStatusauswirkung.RegelToolTip = null;
            this.feldStatusauswirkung.Sichtbar = true;
            this.feldStatusauswirkung.Spaltenname = "";
            this.feldStatusauswirkung.Wert = null;
            this.feldStatusauswirkung.WertID = null;
            // 
            // feldAktiv
            // 
            this.feldAktiv.Anzahl_Zeilen = 1;
            this.feldAktiv.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAktiv.AuswahlBoxSQL = null;
            this.feldAktiv.AuswahlBoxSQLSpalteID = null;
            this.feldAktiv.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAktiv.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAktiv.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldAktiv.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.Berechtigt = true;
            resources.ApplyResources(this.feldAktiv, "feldAktiv");
            this.feldAktiv.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAktiv.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAktiv.DatenTyp = "bit";
            this.feldAktiv.Default = null;
            this.feldAktiv.Editierbar = true;
            this.feldAktiv.FeldDefinitionID = 0;
            this.feldAktiv.Maskiert = false;
            this.feldAktiv.MaximaleBreite = false;
            this.feldAktiv.MaxLength = 100;
            this.feldAktiv.Name = "feldAktiv";
            this.feldAktiv.Pflichtfeld = true;
            this.feldAktiv.Regel = null;
            this.feldAktiv.RegelToolTip = null;
            this.feldAktiv.Sichtbar = true;
            this.feldAktiv.Spaltenname = "";
            this.feldAktiv.Wert = null;
            this.feldAktiv.WertID = null;
            // 
            // PruefDefinitionAendern
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.groupBoxStatus);
            this.Controls.Add(this.groupBoxAllgemein);
            this.Controls.Add(this.groupBoxTrigger);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PruefDefinitionAendern";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.PruefDefinitionAendern_Load);
            this.groupBoxTrigger.ResumeLayout(false);
            this.groupBoxTrigger.PerformLayout();
            this.groupBoxTriggerFeldwert.ResumeLayout(false);
            this.groupBoxTriggerFeldwert.PerformLayout();
            this.groupBoxTriggerDatum.ResumeLayout(false);
            this.groupBoxAllgemein.ResumeLayout(false);
            this.groupBoxStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
