/*
 * A Windows Forms dialog for creating or editing a location definition. A definition has a
 * designation, a prefix of up to six characters, a code flag of 'S' (fixed) or 'M' (mobile), and
 * an ordered list of levels, each shown as a StandortDef_EbeneVerwalten control in pnlEbenen. The
 * parameterless constructor starts in Neu status with an empty panel. The other constructor loads
 * the given definition and adds one level control per existing field, keeping that field in the
 * control's Tag. Saving checks the prefix against every loaded definition and checks the levels
 * for missing values, then writes through the builder objects. checkFelderOnKorrekt recomputes
 * whether the save button is enabled after a level is added or deleted and on every key release;
 * callers read the outcome from DialogResult and getNewStandortDefinition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZenraVo.BLL;
using GarbeRa;

namespace ZenraVo.Forms.Verwaltung2.Standorte
{
    /// <summary>
    /// Klasse zum Verwalten einer Standortdefinition.
    /// </summary>
    public class StandortDefinitionVerwalten : Form
    {
        /// <summary>
        /// Welche Funktion soll durchgef?hrt werden?
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// Neue Standortdefinition
            /// </summary>
            Neu = 0,
            /// <summary>
            /// Standortdefinition aktualisieren.
            /// </summary>
            Aktualisieren = 1
        }

        /// <summary>
        /// Status des Dialoges
        /// </summary>
        private Status myStatus;
        /// <summary>
        /// Bezeichnung, welche von der Standortdefinition benutzt soll.
        /// </summary>
        private String Bezeichnung;
        /// <summary>
        /// Kennung für die Standortdefinition.
        /// </summary>
        private char CodeFlag;
        /// <summary>
        /// Das Präfix für die Standortdefinition.
        /// </summary>
        private String Praefix;
        /// <summary>
        /// FeldBuilder für das bearbeiten der Felder einer Standortdefinition in der Datenbank.
        /// </summary>
        private StandortDefinitionFeldBuilder FeldBuilder;
        /// <summary>
        /// DefinitionBuilder zum bearbeiten einer Standortdefinition in der Datenbank.
        /// </summary>
        private StandortDefinitionBuilder DefinitionBuilder;
        /// <summary>
        /// Standortdefinition, welche innerhalb des Dialoges bearbeitet wird.
        /// </summary>
        private StandortDefinition StandortDefinition;
        /// <summary>
        /// StandortBuilder zum Zugriff auf Standorte in der Datenbank.
        /// </summary>
        private StandortBuilder StandortBuilder;
        /// <summary>
        /// Nummer der zu bearbeitenden Ebene.
        /// </summary>
        private int EbeneNummer;
        /// <summary>
        /// Alle vorhandenen Standortdefinitionen.
        /// </summary>
        private StandortDefinitionCollection alleStandortDefinitionen;
        /// <summary>
        /// Standortdefinitionsfelder.
        /// </summary>
        private StandortDefinitionFeldCollection StandortDefinitionFelder;
        /// <summary>
        /// Ursprüngliches Präfix.
        /// </summary>
        private string ursprünglichPraefix;

        /// <summary>
        /// Prefix input. Both constructors cut its designer length of 100 down to 6. On save its
        /// text is compared, case-sensitively, with the Erkennungszeichen of every loaded
        /// definition.
        /// </summary>
        private ZenraVo.CTR.HuDatenfeldDyn feldPraefix;
        /// <summary>
        /// Designation input, with a designer maximum of 25 characters. Both constructors give it
        /// the character rule "[^']" and a resource tooltip.
        /// </summary>
        private ZenraVo.CTR.HuDatenfeldDyn feldBezeichnung;
        /// <summary>
        /// Holds both input fields and the two radio buttons, so checkFelderOnKorrekt reaches the
        /// input fields only by recursing into this group box.
        /// </summary>
        private System.Windows.Forms.GroupBox gbPrimaer;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
        /// <summary>
        /// Appends a numbered, empty level control to pnlEbenen.
        /// </summary>
        private System.Windows.Forms.Button btnNeueEbene;
        /// <summary>
        /// Holds the level controls in order. That order alone sets each level's start offset when
        /// saving, and it sets the renumbering after a deletion.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pnlEbenen;
        /// <summary>
        /// Disabled in edit mode as soon as any loaded field passes CheckStandortDefinition, so
        /// levels can no longer be removed.
        /// </summary>
        private System.Windows.Forms.Button btnEbeneLoeschen;
        /// <summary>
        /// The radio buttons update CodeFlag only through their Click handlers, which do not run
        /// when Checked is set in code; the constructors therefore set CodeFlag themselves.
        /// </summary>
        private System.Windows.Forms.RadioButton rbFest;
        private System.Windows.Forms.RadioButton rbMobil;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Container der Komponenten des Dialoges.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Konstruktor für das Anlegen einer neuen Standortdefinition.
        /// </summary>
        public StandortDefinitionVerwalten()
        {
            // Initialisiert den Dialog
            InitializeComponent();
            // Setzt das Format der Felder anhand den Vorgaben des Feldformatmanagers.
            GlobalData.Feldformat.Format(this);

            // ?berpr?ft ob das Zeichen ein ' ist.
            Regex TrennFeldRegel = new Regex("[^']");
            // Zuweisung der zu pr?fenden Regel an das Feld.
            feldBezeichnung.Regel = TrennFeldRegel;
            // Zuweisung des anzuzeigenden Tooltips.
            feldBezeichnung.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen473", GlobalData.CultureInfo);

            // Erzeugt eine neue StandortDefinitionFeldCollection.
            StandortDefinitionFelder = new StandortDefinitionFeldCollection();
            // Setzt den FeldBuilder f?r die neue Standortdefinition.
            FeldBuilder = new StandortDefinitionFeldBuilder(GlobalData.DB.DAL);
            // Setzt den DefinitionBuilder f?r die neue Standortdefinition.
            DefinitionBuilder = new StandortDefinitionBuilder(GlobalData.DB.DAL);
            // Setzt die EbenenNummer auf 0, da noch keine Ebenen vorhanden sind.
            EbeneNummer = 0;
            // Setzt den Status auf "Neu".
            myStatus = Status.Neu;

            // Initialisiert die StandortDefinitionen aus der Datenbank
            alleStandortDefinitionen = DefinitionBuilder.GetStandortDefinitionen();

            // Initialisiert den CodeFlag f?r eine feste Standortdefinition.
            rbFest.Checked = true;
            // Must match rbFest, because setting rbFest.Checked above does not raise rbFest_Click,
            // and saving reads CodeFlag rather than the radio buttons.
            CodeFlag = 'S';

            // Setzt die maximale Zeichenanzahl auf 6.
            feldPraefix.MaxLength = 6;
            // Deaktiviert den Speichern Knopf.
            btnSpeichern.Enabled = false;

            // Setzt den Fokus auf das Feld.
            feldBezeichnung.Focus();

            // Setzt das Format der Felder anhand den Vorgaben des Feldformatmanagers.
            GlobalData.Feldformat.Format(this);
            // The language switch runs last, after the second formatting pass, so it acts on the
            // fully set up controls.
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Konstruktor für das Bearbeiten einer vorhandenen Standortdefinition.
        /// </summary>
        /// <param name="pStandortDefinition">Standortdefinition, welche bearbeitet werden soll.</param>
        public StandortDefinitionVerwalten(StandortDefinition pStandortDefinition)
        {
            // Initialisiert den Dialog
            InitializeComponent();
            // Setzt das Format der Felder anhand den Vorgaben des Feldformatmanagers.
            GlobalData.Feldformat.Format(this);

            // ?berpr?ft ob das Zeichen ein ' ist.
            Regex TrennFeldRegel = new Regex("[^']");
            // Zuweisung der zu pr?fenden Regel an das Feld.
            feldBezeichnung.Regel = TrennFeldRegel;
            // Zuweisung des anzuzeigenden Tooltips.
            feldBezeichnung.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen473", GlobalData.CultureInfo);

            // Übergebene Standortdefinition zuweisen
            StandortDefinition = pStandortDefinition;

            // Setzt den Status auf "Aktualisieren".
            myStatus = Status.Aktualisieren;

            // Setzt den StandortBuilder f?r die Standorte.
            StandortBuilder = new StandortBuilder(GlobalData.DB.DAL);

            // FeldBuilder für die StandortDefinitionsfelder
            FeldBuilder = new StandortDefinitionFeldBuilder(GlobalData.DB.DAL);

            // Definitionbuilder zum Aktualisieren der Standortdefinition in der DB
            DefinitionBuilder = new StandortDefinitionBuilder(GlobalData.DB.DAL);

            // Setzt die EbenenNummer auf 0, da nicht alle Ebenen vorhanden sind.
            EbeneNummer = 0;

            // Initialisiert alle Standortdefinitionen.
            alleStandortDefinitionen = DefinitionBuilder.GetStandortDefinitionen();

            // Setzt den Fokus auf das Feld.
            feldBezeichnung.Focus();

            // Werte einf?gen
            feldBezeichnung.bindControl(StandortDefinition.Bezeichnung);
            // The loaded prefix is also stored in ursprünglichPraefix. alleStandortDefinitionen
            // contains this definition too, so saving must accept its own prefix as a match.
            feldPraefix.bindControl(StandortDefinition.Erkennungszeichen);
            // Pr?fix der Standortdefinition zwischenspeichern
            ursprünglichPraefix = StandortDefinition.Erkennungszeichen;

            // The stored flag is compared case-insensitively, so "s" and "S" both select the fixed
            // option. Any other value leaves both radio buttons unchecked and CodeFlag at the
            // default char value.
            switch (pStandortDefinition.CodeFlag.ToUpper())
            {
                // Fixed definition: the radio button and CodeFlag are set together for the same
                // reason as in the parameterless constructor.
                case "S":
                    rbFest.Checked = true;
                    CodeFlag = 'S';
                    break;
                // Mobile definition: rbMobil is checked and CodeFlag set to 'M'.
                case "M":
                    rbMobil.Checked = true;
                    CodeFlag = 'M';
                    break;
                default:
                    break;
            }

            // Vorgegebene Ebenen anf?gen
            foreach (StandortDefinitionFeld pfl_StandortDefinitionFeld in StandortDefinition.StandortDefinitionenFelder)
            {
                // Levels are numbered from 1 in the order of StandortDefinitionenFelder.
                // EbeneNummer ends at the field count, so btnNeueEbene_Click continues the
                // numbering; for example, three loaded fields make the next new level number 4.
                EbeneNummer++;
                StandortDef_EbeneVerwalten Ebene = new StandortDef_EbeneVerwalten();
                Ebene.setEbenenNummer(EbeneNummer);
                Ebene.setEbenBezeichnung(pfl_StandortDefinitionFeld.Bezeichnung);
                // The loaded designation is stored on the control as its baseline value.
                Ebene.UrspruenglicheBezeichnung = pfl_StandortDefinitionFeld.Bezeichnung;
                Ebene.setIndexLaenge(pfl_StandortDefinitionFeld.IndexLaenge);
                // If CheckStandortDefinition returns true for any one field, that level's index
                // length becomes read-only. The prefix, both radio buttons and the delete button
                // are also disabled for the whole dialog, and no later field enables them again.
                if (StandortBuilder.CheckStandortDefinition(pfl_StandortDefinitionFeld.ID, StandortDefinition.ID))
                {
                    Ebene.IsfeldIndexLangeEditierbar(false);
                    feldPraefix.Editierbar = false;
                    rbFest.Enabled = false;
                    rbMobil.Enabled = false;
                    btnEbeneLoeschen.Enabled = false;
                }
                // The baseline index length is kept as text; for example, a length of 3 becomes
                // "3".
                Ebene.UrspruenglicheIndexLaenge = pfl_StandortDefinitionFeld.IndexLaenge + "";
                // The control is appended, so panel order matches field order and the start
                // offsets computed on save follow the stored sequence.
                pnlEbenen.Controls.Add(Ebene);
                // A non-null Tag marks a level that already exists in the database. Saving and
                // deleting use it to tell loaded levels apart from levels added in the dialog.
                Ebene.Tag = pfl_StandortDefinitionFeld;
            }

            // Setzt die maximale Zeichenanzahl auf 6.
            feldPraefix.MaxLength = 6;

            // Pr?fe ob die Felder korrekt sind
            btnSpeichern.Enabled = checkFelderOnKorrekt(this);

            // Setzt das Format der Felder anhand den Vorgaben des Feldformatmanagers.
            GlobalData.Feldformat.Format(this);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Fügt für die Standortdefinition eine neue Ebene hinzu.
        /// </summary>
        /// <param name="sender">Wird nicht verwendet.</param>
        /// <param name="e">Wird nicht verwendet.</param>
        private void btnNeueEbene_Click(object sender, EventArgs e)
        {
            // The new level gets the next number. Null baselines and a null Tag mark it as not yet
            // saved, so saving creates a field for it.
            EbeneNummer++;
            StandortDef_EbeneVerwalten Ebene = new StandortDef_EbeneVerwalten();
            Ebene.setEbenenNummer(EbeneNummer);
            Ebene.UrspruenglicheBezeichnung = null;
            Ebene.UrspruenglicheIndexLaenge = null;
            // The control is added before checkFelderOnKorrekt runs below, so that check recurses
            // into the new level's child controls as well.
            pnlEbenen.Controls.Add(Ebene);

            // Pr?fe ob die Felder korrekt sind
            btnSpeichern.Enabled = checkFelderOnKorrekt(this);
        }

        /// <summary>
        /// Einfügen einer neuen Standortdefinition in die Datenbank wird nicht durchgeführt.
        /// </summary>
        /// <param name="sender">Wird nicht verwendet.</param>
        /// <param name="e">Wird nicht verwendet.</param>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Setze den Rückgabewert des Dialoges auf "Abbrechen".
            DialogResult = DialogResult.Cancel;
            // Schließe den Dialog.
            Close();
        }

        /// <summary>
        /// Je nach Status werden die Felder persistent gespeichert.
        /// </summary>
        /// <param name="sender">Wird nicht verwendet.</param>
        /// <param name="e">Wird nicht verwendet.</param>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Pr?fen der Felder durch Schalter setzen
            bool richtig = true;
            // Praefix pr?fen
            foreach (StandortDefinition pfl_StandortDefinition in alleStandortDefinitionen.Values)
            {
                // Neu status: any loaded definition with exactly the same prefix rejects the save.
                // The first conflict shows a message naming that definition, sets richtig to false
                // and ends the loop.
                if (myStatus.Equals(Status.Neu))
                {
                    if (feldPraefix.Wert.ToString().Equals(pfl_StandortDefinition.Erkennungszeichen))
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen474", GlobalData.CultureInfo) + pfl_StandortDefinition.Bezeichnung +
                            GlobalData.ResourceManager.GetString("Autogen475", GlobalData.CultureInfo));
                        feldPraefix.Focus();
                        richtig = false;
                        break;
                    }
                }
                else
                {
                    // Edit status: a matching prefix is rejected only if it differs from
                    // ursprünglichPraefix. For example, with original "LAG", typing "LAG" matches
                    // only itself and passes, while typing "REG" used by another definition is
                    // rejected.
                    if (feldPraefix.Wert.ToString().Equals(pfl_StandortDefinition.Erkennungszeichen))
                    {
                        if (!feldPraefix.Wert.ToString().Equals(this.ursprünglichPraefix))
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen474", GlobalData.CultureInfo) + pfl_StandortDefinition.Bezeichnung +
                                GlobalData.ResourceManager.GetString("Autogen475", GlobalData.CultureInfo));
                            feldPraefix.Focus();
                            richtig = false;
                            break;
                        }
                    }
                }
            }
            // When there are no levels, a message is shown but the method continues. Only the
            // anzahlEbenen > 0 condition further down stops the write, so this message can appear
            // together with the prefix conflict message.
            int anzahlEbenen = pnlEbenen.Controls.Count;
            if (anzahlEbenen <= 0)
            {
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen478", GlobalData.CultureInfo));
            }
            // Both input fields must report IstKorrekt. Otherwise the else branch moves focus to
            // them; if both are wrong, the prefix field receives focus last.
            if (feldBezeichnung.IstKorrekt && feldPraefix.IstKorrekt)
            {
                Bezeichnung = feldBezeichnung.Wert.ToString();
                CodeFlag = this.CodeFlag;
                Praefix = feldPraefix.Wert.ToString();
                bool EbenenKorrekt = true;
                // Each panel control is checked for a missing designation or index length. The
                // first incomplete level receives the error focus and stops the check.
                foreach (Control pfl_Control in pnlEbenen.Controls)
                {
                    try
                    {
                        // A panel control of another type makes this cast throw. The handler below
                        // reports it and the loop moves on, leaving EbenenKorrekt unchanged.
                        StandortDef_EbeneVerwalten pfl_StandortDef_Ebene = (StandortDef_EbeneVerwalten)pfl_Control;
                        if (pfl_StandortDef_Ebene.getEbenenBezeichnung() == null || pfl_StandortDef_Ebene.getIndexLaenge() == null)
                        {
                            pfl_StandortDef_Ebene.Focus();
                            pfl_StandortDef_Ebene.setFocusOnError();
                            EbenenKorrekt = false;
                            break;
                        }
                    }
                    catch (Exception theException)
                    {
                        // The exception is wrapped at exclamation level, and the event sender is
                        // attached under the key "sender" when one is present.
                        GarbeRaHandler exceptionHandler = new GarbeRaHandler();
                        GarbeRa.GarbeRa elnoNoIv_Exception = new GarbeRa.GarbeRa(theException.Message, GarbeRaLevel.exclamation, theException);
                        if (sender != null) elnoNoIv_Exception.Data.Add("sender", sender);
                        exceptionHandler.Handle(elnoNoIv_Exception);                        
                    }
                }
                // Writing starts only if the levels are complete, no prefix conflict was found and
                // at least one level exists; otherwise the dialog stays open without writing
                // anything.
                if (EbenenKorrekt && richtig && anzahlEbenen > 0)
                {
                    // Ist der Status neu wird die Standortdefinition in der Datenbank eingef?gt.
                    if (myStatus == Status.Neu)
                    {
                        // Initialisiert den Startwert des Feldes mit 0.
                        int startWert = 0;
                        // Pr?fung die Sprache vorhanden ist.
                        int sprachenID = GlobalData.DB.getSprachID("Deutsch");
                        // A result of -1 means getSprachID found no entry for "Deutsch". All
                        // designation texts are stored under that language, so nothing is written
                        // and an error box is shown instead.
                        if(sprachenID != -1)
                        {
                            // Ermittelt die ID der Bezeichnung
                            int bezeichnungID = GlobalData.DB.addBezeichnung(sprachenID, feldBezeichnung.Wert.ToString(), null);
                            //Einf?gen der Standortdefinition in die Datenbank
                            StandortDefinition = DefinitionBuilder.addStandortDefinition(CodeFlag, Praefix, bezeichnungID);
                            // Levels are written in panel order, each with its start offset. A
                            // failure in one level is reported and stops writing the remaining
                            // levels, and the dialog does not return OK.
                            bool ebenenGespeichert = true;
                            // Levels are written in panel order, each starting where the previous
                            // one ended. For example, lengths 2, 3 and 4 get start offsets 0, 2
                            // and 5, and startWert ends at 9.
                            foreach (Control pfl_Control in pnlEbenen.Controls)
                            {
                                try
                                {
                                    StandortDef_EbeneVerwalten pfl_StandortDef_Ebene = (StandortDef_EbeneVerwalten)pfl_Control;
                                    // A length text that Convert.ToInt32 cannot parse throws here.
                                    // The definition row created above already exists by then, and
                                    // so do the fields written for earlier levels.
                                    int LaengeEbene = Convert.ToInt32(pfl_StandortDef_Ebene.getIndexLaenge());
                                    int ebenendBezeichnungID = GlobalData.DB.addBezeichnung(sprachenID, pfl_StandortDef_Ebene.getEbenenBezeichnung(), null);
                                    // Each level gets its own designation row and field row, and
                                    // the field is then linked to the new definition's ID.
                                    StandortDefinitionFeld EbeneStandortdefinitionFeld = FeldBuilder.addStandortFeld(startWert, LaengeEbene, ebenendBezeichnungID);
                                    StandortDefinitionFelder.Add(EbeneStandortdefinitionFeld);
                                    // The same collection object is assigned again on every pass,
                                    // so after a break it still holds the fields written up to
                                    // that point.
                                    StandortDefinition.StandortDefinitionenFelder = StandortDefinitionFelder;
                                    FeldBuilder.addFeldToStandortDefinition(StandortDefinition.ID, EbeneStandortdefinitionFeld.ID);
                                    startWert += LaengeEbene;
                                }
                                catch (Exception theException)
                                {
                                    GarbeRaHandler exceptionHandler = new GarbeRaHandler();
                                    GarbeRa.GarbeRa elnoNoIv_Exception = new GarbeRa.GarbeRa(theException.Message, GarbeRaLevel.exclamation, theException);
                                    if (sender != null) elnoNoIv_Exception.Data.Add("sender", sender);
                                    exceptionHandler.Handle(elnoNoIv_Exception);
                                    ebenenGespeichert = false;
                                    break;
                                }
                            }
                            // Setzen des R?ckgabewertes des Dialoges auf OK, wenn alle Ebenen gespeichert wurden.
                            DialogResult = ebenenGespeichert ? DialogResult.OK : DialogResult.Cancel;
                            // Schlie?en des Dialoges.
                            Close();
                        }
                        else
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen476", GlobalData.CultureInfo),
                                GlobalData.ResourceManager.GetString("Autogen477", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    // Ist der Status aktualisieren wird die vorhandene Standortdefinition geändert.
                    else if (myStatus == Status.Aktualisieren)
                    {
                        // Edit mode, first pass over the panel. It rewrites the levels marked as
                        // changed, using start offsets computed from their current panel position.
                        // The code flag is written first and unconditionally, even if a later step
                        // stops.
                        int EbeneStartwert = 0;
                        StandortDefinition = DefinitionBuilder.updateCodeFlag(StandortDefinition, CodeFlag.ToString());
                        bool IndexLaengeVorhanden = true;
                        foreach (Control pfl_Control in pnlEbenen.Controls)
                        {
                            // An exact type check is used here, so other controls are skipped
                            // instead of throwing as they do in the validation loop.
                            if (pfl_Control.GetType() == typeof(StandortDef_EbeneVerwalten))
                            {
                                StandortDef_EbeneVerwalten pfl_StandortDef_Ebene = (StandortDef_EbeneVerwalten)pfl_Control;
                                // Gibt es ?nderung an der Ebene.
                                if (pfl_StandortDef_Ebene.Wurdegaendert)
                                {
                                    // Pr?fen ob die beiden Werte eine neue geladene Ebene ersetzt, oder ob es sich um eine bereits vorhandene Ebene
                                    // handelt.
                                    StandortDefinitionFeld StandortDefinitionFeld;
                                    // A loaded level uses its Tag field. A changed level without a
                                    // Tag gets a designation and a field at the current offset,
                                    // added to the in-memory collection.
                                    if (pfl_StandortDef_Ebene.Tag != null)
                                    {
                                        StandortDefinitionFeld = (StandortDefinitionFeld)pfl_StandortDef_Ebene.Tag;
                                    }
                                    else
                                    {
                                        int sprachenID = GlobalData.DB.getSprachID("Deutsch");
                                        if(sprachenID != -1)
                                        {
                                            int bezeichnungID = GlobalData.DB.addBezeichnung(sprachenID, pfl_StandortDef_Ebene.getEbenenBezeichnung(), null);
                                            GlobalData.DB.updateBezeichnung(bezeichnungID, pfl_StandortDef_Ebene.getEbenenBezeichnung());
                                            StandortDefinitionFeld = FeldBuilder.addStandortFeld(EbeneStartwert, Convert.ToInt32(pfl_StandortDef_Ebene.getIndexLaenge()), bezeichnungID);
                                            StandortDefinition.StandortDefinitionenFelder.Add(StandortDefinitionFeld);
                                        }
                                        else
                                        {
                                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen476", GlobalData.CultureInfo),
                                                GlobalData.ResourceManager.GetString("Autogen477", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            // The break leaves only this first pass; the second
                                            // pass, the deletion step and the final update still
                                            // run.
                                            break;
                                        }
                                    }

                                    // Wurde die Indexlänge geändert?
                                    if (pfl_StandortDef_Ebene.IndexLaengeWurdegaendert)
                                    {
                                        // Ja, die IndexLänge wurde geändert.
                                        // Prüfen ob es bereits Standorte zu der Ebene gibt.
                                        if (!StandortBuilder.checkStandortOnFeld(StandortDefinitionFeld.ID))
                                        {
                                            // Nein, es gibt keine Standorte zu der Ebene.
                                            int bezeichnungID = FeldBuilder.getBezeichnungByFeldID(StandortDefinitionFeld.ID);
                                            // The length may change only if no locations exist on
                                            // this field. In that case the designation, start and
                                            // length are rewritten, and the field is also updated
                                            // in the global GlobalData.StandortDefinitionen cache.
                                            GlobalData.DB.updateBezeichnung(bezeichnungID, pfl_StandortDef_Ebene.getEbenenBezeichnung());
                                            FeldBuilder.updateDefinitionFeld(StandortDefinitionFeld, EbeneStartwert, Convert.ToInt32(
                                                pfl_StandortDef_Ebene.getIndexLaenge()), bezeichnungID);
                                            GlobalData.StandortDefinitionen[StandortDefinition.ID].StandortDefinitionenFelder.updateFeld(StandortDefinitionFeld);
                                        }
                                        else
                                        {
                                            // Locations exist for this field, so the length change
                                            // is refused. IndexLaengeVorhanden set to false skips
                                            // the designation and prefix update and the closing of
                                            // the dialog at the end, but the passes before that
                                            // still run.
                                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen479", GlobalData.CultureInfo) + StandortDefinitionFeld.Bezeichnung +
                                                GlobalData.ResourceManager.GetString("Autogen480", GlobalData.CultureInfo));
                                            IndexLaengeVorhanden = false;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // Only the designation changed. The field is still
                                        // rewritten with EbeneStartwert, so its start follows its
                                        // current panel position.
                                        int bezeichnungID = FeldBuilder.getBezeichnungByFeldID(StandortDefinitionFeld.ID);
                                        GlobalData.DB.updateBezeichnung(bezeichnungID, pfl_StandortDef_Ebene.getEbenenBezeichnung());
                                        StandortDefinitionFeld = FeldBuilder.updateDefinitionFeld(StandortDefinitionFeld, EbeneStartwert, Convert.ToInt32(
                                                pfl_StandortDef_Ebene.getIndexLaenge()), bezeichnungID);
                                    }
                                }
                                // Every level adds its length, whether it changed or not; without
                                // this, the levels after it would get wrong start offsets.
                                EbeneStartwert += Convert.ToInt32(pfl_StandortDef_Ebene.getIndexLaenge());
                            }
                        }

                        // Einarbeiten der neuen Ebenen
                        List<StandortDefinitionFeld> neueListe = new List<StandortDefinitionFeld>();
                        // Second pass. It collects every field that should remain: loaded levels
                        // contribute their Tag field, and new, complete levels are created, added
                        // to the definition and linked to it in the database.
                        List<StandortDefinitionFeld> selektierteFelder = new List<StandortDefinitionFeld>();
                        bool felderGeprueft = true;
                        // Offsets are computed again from 0. Here they advance by the IndexLaenge
                        // of the field object rather than by the control's text.
                        EbeneStartwert = 0;
                        foreach(Control pfl_Control in pnlEbenen.Controls)
                        {
                            if(pfl_Control.GetType() == typeof(StandortDef_EbeneVerwalten))
                            {
                                StandortDefinitionFeld index = (StandortDefinitionFeld)pfl_Control.Tag;
                                if (index != null)
                                {
                                    // Ebene ist schon vorhanden
                                    selektierteFelder.Add(index);
                                }
                                else
                                {
                                    StandortDef_EbeneVerwalten pfl_StandortDef_Ebene = (StandortDef_EbeneVerwalten)pfl_Control;
                                    // A new level missing its designation or length stops this
                                    // pass and receives the error focus.
                                    if (pfl_StandortDef_Ebene.getEbenenBezeichnung() != null && pfl_StandortDef_Ebene.getIndexLaenge() != null)
                                    {
                                        int sprachenID = GlobalData.DB.getSprachID("Deutsch");
                                        if (sprachenID != -1)
                                        {
                                            int bezeichnungID = GlobalData.DB.addBezeichnung(sprachenID, pfl_StandortDef_Ebene.getEbenenBezeichnung(), null);
                                            index = FeldBuilder.addStandortFeld(EbeneStartwert, Convert.ToInt32(pfl_StandortDef_Ebene.getIndexLaenge()), bezeichnungID);

                                            StandortDefinition.StandortDefinitionenFelder.Add(index);
                                            FeldBuilder.addFeldToStandortDefinition(StandortDefinition.ID, index.ID);
                                            selektierteFelder.Add(index);
                                        }
                                        else
                                        {
                                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen476", GlobalData.CultureInfo),
                                                GlobalData.ResourceManager.GetString("Autogen477", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            // A missing German language entry stops this pass
                                            // after the error box.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        felderGeprueft = false;
                                        pfl_StandortDef_Ebene.setFocusOnError();
                                        break;
                                    }
                                }
                                // Loaded and newly created levels both advance the offset by their
                                // field's stored length.
                                EbeneStartwert += index.IndexLaenge;
                            }
                        }

                        // Ebenen die gel?scht wurden, aus der Standortdefinition entfernen und aus der DB l?schen
                        List<StandortDefinitionFeld> geloeschteFelder = new List<StandortDefinitionFeld>();
                        // Any field in the definition that is not in selektierteFelder was removed
                        // from the panel. It is removed in memory and deleted from the database.
                        foreach (StandortDefinitionFeld sFeld in StandortDefinition.StandortDefinitionenFelder)
                        {
                            if (!selektierteFelder.Contains(sFeld))
                            {
                                geloeschteFelder.Add(sFeld);
                            }
                        }
                        // The fields to delete are gathered first, so StandortDefinitionenFelder
                        // is not changed while it is being enumerated.
                        foreach (StandortDefinitionFeld sFeld in geloeschteFelder)
                        {
                            // Einf?gen durch endg?ltige L?schung ersetzt
                            StandortDefinition.StandortDefinitionenFelder.Remove(sFeld);
                            FeldBuilder.deleteStandortDefinitionFeld(sFeld.ID);
                        }

                        // Runs only if no length change was refused. Designation and prefix are
                        // written only when their fields report a change, and then the dialog
                        // closes with OK.
                        if (IndexLaengeVorhanden)
                        {
                            // Die Bezeichnung wurde geändert.
                            if (feldBezeichnung.WurdeGeaendert)
                            {
                                StandortDefinition = DefinitionBuilder.updateBezeichnung(StandortDefinition, feldBezeichnung.Wert.ToString());
                            }
                            // Das Präfix wurde geändert.
                            if (feldPraefix.WurdeGeaendert)
                            {
                                StandortDefinition = DefinitionBuilder.updatePraefix(StandortDefinition, feldPraefix.Wert.ToString());
                            }
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                }
            }
            else
            {
                // Focus goes to the invalid input; the prefix check comes second, so its focus
                // wins when both are invalid.
                if (!feldBezeichnung.IstKorrekt)
                {
                    feldBezeichnung.Focus();
                }
                if (!feldPraefix.IstKorrekt)
                {
                    feldPraefix.Focus();
                }
            }
            
        }

        /// <summary>
        /// Gibt den neu erstellten Standortdefinition zur?ck.
        /// </summary>
        /// <returns>StandortDefinition</returns>
        public StandortDefinition getNewStandortDefinition()
        {
            // In edit mode this is the definition passed in, as updated by the builders. In Neu
            // mode it stays null until a save has created the definition.
            return StandortDefinition;
        }

        /// <summary>
        /// Löschen einer Standortdefinitionsebene.
        /// </summary>
        /// <param name="sender">Wird nicht benutzt.</param>
        /// <param name="e">Wird nicht benutzt.</param>
        private void btnEbeneLoeschen_Click(object sender, EventArgs e)
        {
            // This instance is only a starting value; the loop below replaces it with each panel
            // control.
            StandortDef_EbeneVerwalten pfl_StandortDef_Ebene = new StandortDef_EbeneVerwalten();
            // With an empty panel the click does nothing, not even show a message.
            if (pnlEbenen.Controls.Count > 0)
            {
                List<StandortDef_EbeneVerwalten> Ebenen_Loeschen = new List<StandortDef_EbeneVerwalten>();
                List<StandortDef_EbeneVerwalten> Ebenen_Rest = new List<StandortDef_EbeneVerwalten>();

                // Panel controls are split into selected and remaining levels. A control that
                // fails the cast is reported and goes into neither list.
                foreach (Control pfl_Control in pnlEbenen.Controls)
                {
                    try
                    {
                        pfl_StandortDef_Ebene = (StandortDef_EbeneVerwalten)pfl_Control;
                        if (pfl_StandortDef_Ebene.getIstSelektiert())
                        {
                            Ebenen_Loeschen.Add(pfl_StandortDef_Ebene);
                        }           
                        else
                        {
                            Ebenen_Rest.Add(pfl_StandortDef_Ebene);
                        }
                    }
                    catch (Exception theException)
                    {
                        GarbeRaHandler exceptionHandler = new GarbeRaHandler();
                        GarbeRa.GarbeRa elnoNoIv_Exception = new GarbeRa.GarbeRa(theException.Message, GarbeRaLevel.exclamation, theException);
                        if (sender != null) elnoNoIv_Exception.Data.Add("sender", sender);
                        exceptionHandler.Handle(elnoNoIv_Exception);
                    }
                }
                // If nothing is selected, only a message is shown.
                if (Ebenen_Loeschen.Count > 0)
                {
                    bool Ebene_wirdBearbeitet = true;
                    // Beim Bearbeiten muss noch gepr?ft werden ob f?r die Standortdefinition noch keine Standorte vorhanden sind.
                    if (myStatus == Status.Aktualisieren)
                    {
                        // In edit mode a selected loaded level (Tag set) that has locations blocks
                        // the whole deletion. Levels added in the dialog have no Tag and can
                        // always be removed.
                        foreach (StandortDef_EbeneVerwalten pfl_StandortDef_Ebene_Loeschen in Ebenen_Loeschen)
                        {
                            StandortDefinitionFeld pfl_StandortDefinitionFeld = (StandortDefinitionFeld)pfl_StandortDef_Ebene_Loeschen.Tag;
                            if (pfl_StandortDefinitionFeld != null)
                            {
                                if (StandortBuilder.checkStandortOnFeld(pfl_StandortDefinitionFeld.ID))
                                {
                                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen479", GlobalData.CultureInfo) + pfl_StandortDefinitionFeld.Bezeichnung +
                                        GlobalData.ResourceManager.GetString("Autogen481", GlobalData.CultureInfo));
                                    Ebene_wirdBearbeitet = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (Ebene_wirdBearbeitet)
                    {
                        foreach (StandortDef_EbeneVerwalten pfl_StandortDef_Ebene_Lsch in Ebenen_Loeschen)
                        {
                            // Only the controls are removed here. The database fields are deleted
                            // on save, when they are missing from the panel.
                            pnlEbenen.Controls.Remove(pfl_StandortDef_Ebene_Lsch);
                        }
                        // The remaining levels are renumbered from 1 in panel order; for example,
                        // deleting level 2 of four turns levels 1, 3, 4 into 1, 2, 3, and the next
                        // new level gets number 4.
                        EbeneNummer = 0;
                        foreach (StandortDef_EbeneVerwalten pfl_StandortDef_Ebene_Restliche in Ebenen_Rest)
                        {
                            EbeneNummer++;
                            pfl_StandortDef_Ebene_Restliche.setEbenenNummer(EbeneNummer);
                        }

                        // Pr?fe ob die Felder korrekt sind
                        btnSpeichern.Enabled = checkFelderOnKorrekt(this);
                    }
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen482", GlobalData.CultureInfo));
                }
            }
        }

        /// <summary>
        /// Setzt die Standortdefinition auf mobil.
        /// </summary>
        /// <param name="sender">Wird nicht ben?tigt.</param>
        /// <param name="e">Wird nicht ben?tigt.</param>
        private void rbMobil_Click(object sender, EventArgs e)
        {
            // Only a user click lands here; saving writes this flag in both modes.
            CodeFlag = 'M';
        }

        /// <summary>
        /// Setzt die Standortdefinition auf fest.
        /// </summary>
        /// <param name="sender">Wird nicht ben?tigt.</param>
        /// <param name="e">Wird nicht ben?tigt.</param>
        private void rbFest_Click(object sender, EventArgs e)
        {
            // Only a user click lands here, so the constructors set 'S' themselves.
            CodeFlag = 'S';
        }

        /// <summary>
        /// Wird beim Laden des Feldes aufgerufen.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Vorhandene Parameter</param>
        private void feldPraefix_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pr?ft das alle Felder auf IstKorrekt
        /// </summary>
        /// <param name="c">Das betreffende Control</param>
        /// <returns>IstKorrekt</returns>
        private bool checkFelderOnKorrekt(Control c)
        {
            // ?ber Alle Felder oder Panels iterieren
            bool result = true;
            // The first pass checks only the direct children whose type is exactly HuDatenfeldDyn
            // and stops at the first one that is not IstKorrekt.
            foreach (Control th_Control in c.Controls)
            {                
                if (th_Control.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                {
                    ZenraVo.CTR.HuDatenfeldDyn th_Feld = (ZenraVo.CTR.HuDatenfeldDyn)th_Control;
                    // Sobald eins nicht korrekt ist, aufh?ren
                    if (!th_Feld.IstKorrekt)
                    {
                        result = false; 
                        break;
                    }                    
                }
            }

            // The second pass recurses into every other child, such as the group box, the panel
            // and the level controls. A control without children returns true, so the form passes
            // only if every HuDatenfeldDyn in the tree is correct.
            if (result)
            {
                foreach (Control th_Control in c.Controls)
                {
                    // The exact type comparison means that subclasses of HuDatenfeldDyn are
                    // recursed into rather than checked themselves.
                    if (th_Control.GetType() != typeof(ZenraVo.CTR.HuDatenfeldDyn))
                    {
                        result = checkFelderOnKorrekt(th_Control);
                        if (!result)
                        {
                            break;
                        }
                    }
                }
            }
            return result;
        }

        private void StandortDefinitionVerwalten_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form receives key releases from all
            // child controls. Escape closes the form without setting DialogResult; any other key
            // recomputes the save button's enabled state.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            // Pr?fe ob die Felder korrekt sind
            else if (checkFelderOnKorrekt(this)) { btnSpeichern.Enabled = true; }
            else { btnSpeichern.Enabled = false; }
        }

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen freigegeben werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, if it exists, before the base form is
            // disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialisiert die Steuerelemente des Dialoges.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandortDefinitionVerwalten));
            this.feldPraefix = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbPrimaer = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rbMobil = new System.Windows.Forms.RadioButton();
            this.rbFest = new System.Windows.Forms.RadioButton();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnNeueEbene = new System.Windows.Forms.Button();
            this.pnlEbenen = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEbeneLoeschen = new System.Windows.Forms.Button();
            this.gbPrimaer.SuspendLayout();
            this.SuspendLayout();
            // 
            // feldPraefix
            // 
            this.feldPraefix.Anzahl_Zeilen = 1;
            this.feldPraefix.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldPraefix.AuswahlBoxSQL = null;
            this.feldPraefix.AuswahlBoxSQLSpalteID = null;
            this.feldPraefix.AuswahlBoxSQLSpaltenVisible = null;
            this.feldPraefix.AuswahlBoxSQLSpalteVALUE = null;
            this.feldPraefix.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldPraefix.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldPraefix.Berechtigt = true;
            resources.ApplyResources(this.feldPraefix, "feldPraefix");
            this.feldPraefix.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldPraefix.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldPraefix.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldPraefix.DatenTyp = "VARCHAR";
            this.feldPraefix.Default = null;
            this.feldPraefix.Editierbar = true;
            this.feldPraefix.FeldDefinitionID = 0;
            this.feldPraefix.Maskiert = false;
            this.feldPraefix.MaximaleBreite = false;
            this.feldPraefix.MaxLength = 100;
            this.feldPraefix.Name = "feldPraefix";
            this.feldPraefix.Pflichtfeld = true;
            this.feldPraefix.Regel = null;
            this.feldPraefix.RegelToolTip = null;
            this.feldPraefix.Sichtbar = true;
            this.feldPraefix.Spaltenname = "";
            this.feldPraefix.Wert = null;
            this.feldPraefix.WertID = null;
            this.feldPraefix.Load += new System.EventHandler(this.feldPraefix_Load);
            // 
            // feldBezeichnung
            // 
            this.feldBezeichnung.Anzahl_Zeilen = 1;
            this.feldBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBezeichnung.AuswahlBoxSQL = null;
            this.feldBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.feldBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBezeichnung.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.Berechtigt = true;
            resources.ApplyResources(this.feldBezeichnung, "feldBezeichnung");
            this.feldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBezeichnung.DatenTyp = "VARCHAR";
            this.feldBezeichnung.Default = null;
            this.feldBezeichnung.Editierbar = true;
            this.feldBezeichnung.FeldDefinitionID = 0;
            this.feldBezeichnung.Maskiert = false;
            this.feldBezeichnung.MaximaleBreite = false;
            this.feldBezeichnung.MaxLength = 25;
            this.feldBezeichnung.Name = "feldBezeichnung";
            this.feldBezeichnung.Pflichtfeld = true;
            this.feldBezeichnung.Regel = null;
            this.feldBezeichnung.RegelToolTip = null;
            this.feldBezeichnung.Sichtbar = true;
            this.feldBezeichnung.Spaltenname = "";
            this.feldBezeichnung.Wert = null;
            this.feldBezeichnung.WertID = null;
            // 
            // gbPrimaer
            // 
            this.gbPrimaer.Controls.Add(this.label2);
            this.gbPrimaer.Controls.Add(this.label1);
            this.gbPrimaer.Controls.Add(this.rbMobil);
            this.gbPrimaer.Controls.Add(this.rbFest);
            this.gbPrimaer.Controls.Add(this.feldBezeichnung);
            this.gbPrimaer.Controls.Add(this.feldPraefix);
            resources.ApplyResources(this.gbPrimaer, "gbPrimaer");
            this.gbPrimaer.Name = "gbPrimaer";
            this.gbPrimaer.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rbMobil
            // 
            resources.ApplyResources(this.rbMobil, "rbMobil");
            this.rbMobil.Name = "rbMobil";
            this.rbMobil.TabStop = true;
            this.rbMobil.UseVisualStyleBackColor = true;
            this.rbMobil.Click += new System.EventHandler(this.rbMobil_Click);
            // 
            // rbFest
            // 
            resources.ApplyResources(this.rbFest, "rbFest");
            this.rbFest.Name = "rbFest";
            this.rbFest.TabStop = true;
            this.rbFest.UseVisualStyleBackColor = true;
            this.rbFest.Click += new System.EventHandler(this.rbFest_Click);
            // 
            // btnSpeichern
            // 
            resources.ApplyResources(this.btnSpeichern, "btnSpeichern");
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnNeueEbene
            // 
            resources.ApplyResources(this.btnNeueEbene, "btnNeueEbene");
            this.btnNeueEbene.Name = "btnNeueEbene";
            this.btnNeueEbene.UseVisualStyleBackColor = true;
            this.btnNeueEbene.Click += new System.EventHandler(this.btnNeueEbene_Click);
            // 
            // pnlEbenen
            // 
            resources.ApplyResources(this.pnlEbenen, "pnlEbenen");
            this.pnlEbenen.Name = "pnlEbenen";
            // 
            // btnEbeneLoeschen
            // 
            resources.ApplyResources(this.btnEbeneLoeschen, "btnEbeneLoeschen");
            this.btnEbeneLoeschen.Name = "btnEbeneLoeschen";
            this.btnEbeneLoeschen.UseVisualStyleBackColor = true;
            this.btnEbeneLoeschen.Click += new System.EventHandler(this.btnEbeneLoeschen_Click);
            // 
            // StandortDefinitionVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnEbeneLoeschen);
            this.Controls.Add(this.btnNeueEbene);
            this.Controls.Add(this.pnlEbenen);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.gbPrimaer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StandortDefinitionVerwalten";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.StandortDefinitionVerwalten_KeyUp);
            this.gbPrimaer.ResumeLayout(false);
            this.gbPrimaer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
