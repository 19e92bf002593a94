/*
 * Shows one Planstelle in a docking window, in one of two modes: Standard, for an existing entry
 * with tabs for properties, functions and staffing, or Neuanlage_Planstelle, for a new entry with
 * only the properties tab and a toolbar for creating it. The constructor stores the entry, its
 * data row and the mode, then calls refreshStammdatenDisplay and then setControls, which builds
 * the tabs and wires their events. Creating goes through save, which checks the number against
 * every stored entry, inserts the entry in the database and registers it in
 * GlobalData.Planstellen; the click handlers then switch to Standard and rebuild the tabs. Later
 * edits arrive through the properties control's On_WishToSave event, which writes the database and
 * updates the in-memory entry. Assignment changes from either child tab refresh both tabs and are
 * passed on through On_Personal_Zuweisung_Changed.
 */
namespace EvriRo.Forms.Planstellen
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenraVo.BLL;
    using EvriRo.Properties;
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// Clase para el manejo de detalles de las Planstellen
    /// </summary>
    public class PlanstellenDetails : DockContent
    {
        /// <summary>
        /// El estatus de la planstelle, standard o de nueva insercion
        /// </summary>
        private Status myStatus;

        // Attributes
        private Planstelle Planstelle;
        /// <summary>
        /// Row given to the properties control in Standard mode; it is replaced with a fresh row
        /// from getPlanstellenDataRow after each create and each update.
        /// </summary>
        private DataRow Row_Eigenschaften;

        //
        private Planstelle_Eigenschaften Planstelle_Eigenschaften;
        /// <summary>
        /// This control and the staffing overview below are only created in the Standard branch of
        /// setControls, so in new mode they stay null until a successful save rebuilds the tabs.
        /// </summary>
        private Planstelle_Funktionen Planstelle_Funktionen;
        private Planstelle_Besetzungsuebersicht Planstelle_Besetzungsuebersicht;

        // Controls
        private PlanstellenDetailsHeader planstellenDetailsHeader1;
        /// <summary>
        /// Holds the two create buttons; it is shown only while the mode is Neuanlage_Planstelle.
        /// </summary>
        private ToolStrip tsNeuAnlage;
        private ToolStripButton tsbtnSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnSaveAndClose;
        private TabControl tabControl1;
        private TabPage tpDetails;
        private TabPage tpFunktionen;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem schließenToolStripMenuItem;
        private ToolStrip toolBarFunktionen;
        private ToolStripButton tsbtnClose;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Estatus posible de la planstelle
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// Estatus Standard
            /// </summary>
            Standard,

            /// <summary>
            /// Estado de una nueva planstelle
            /// </summary>
            Neuanlage_Planstelle
        }

        public delegate void PersonalDetailsChanged(object sender, EventArgs e);

        public delegate void Personal_Zuweisung_Changed(object sender, EventArgs e);

        /// <summary>
        /// Raised from On_Zuweisung_Personal_toFunktion_Changed, passing on the sender and
        /// arguments of the child tab that reported the change.
        /// </summary>
        public event Personal_Zuweisung_Changed On_Personal_Zuweisung_Changed;

        /// <summary>
        /// Raised after a successful update, with this form as sender and fresh EventArgs.
        /// </summary>
        public event PersonalDetailsChanged On_PersonalDetailsChanged;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="pPlanStelle"></param>
        /// <param name="prow_Eigenschaften"></param>
        /// <param name="pStatus">estatus de la planstelle</param>
        public PlanstellenDetails(Planstelle pPlanStelle, DataRow prow_Eigenschaften, Status pStatus)
        {
            // Must run first, since every following step reads or changes the controls it creates.
            this.InitializeComponent();

            #region Set Iconos

            this.Icon = Resources.planstelle;

            #endregion Set Iconos

            this.Planstelle = pPlanStelle;
            this.Row_Eigenschaften = prow_Eigenschaften;
            // The mode is stored before setControls runs, because setControls chooses the tabs
            // from it.
            this.myStatus = pStatus;

            //Entsprechend des Status Sekundäre Toolbars anzeigen/verstecken
            if (pStatus.Equals(Status.Neuanlage_Planstelle))
            {
                // The enum has only these two values, so exactly one of the branches applies.
                this.tsNeuAnlage.Visible = true;
            }
            else if (pStatus.Equals(Status.Standard))
            {
                this.tsNeuAnlage.Visible = false;
            }

            // The order matters: the refresh swaps Planstelle for the instance held in
            // GlobalData.Planstellen before setControls hands it to the child controls.
            this.refreshStammdatenDisplay();
            this.setControls();
        }

        /// <summary>
        /// Aktualisiere des Display
        /// </summary>
        private void refreshStammdatenDisplay()
        {
            //funktionen aktualisieren - nicht per Referenz, da die geplante Planstelle zunächst gespeichert werden muss
            if (this.Planstelle != null)
            {
                // Looks up the entry again by ID in the global dictionary, so the form works on
                // the instance stored there rather than on the object passed in.
                this.Planstelle = GlobalData.Planstellen[this.Planstelle.ID];
            }
            //Update planstelle detail header
            this.planstellenDetailsHeader1.SetPlanstelle(this.Planstelle, GlobalData.DAL, true);

            // For example, Bezeichnung "Leitung" with number "A-12" gives the tab text "Leitung
            // (A-12)"; without an entry, as in new mode, the text is "Neue Planstelle".
            if (this.Planstelle != null)
                this.TabText = this.Planstelle.Bezeichnung + " (" + this.Planstelle.Planstellennummer + ")";
            else
                this.TabText = "Neue Planstelle";
        }

        /// <summary>
        /// Configurar controles
        /// </summary>
        private void setControls()
        {
            // All pages are removed first, so a second call after saving rebuilds from scratch;
            // tpDetails is reused, while the functions and staffing pages are new TabPage objects
            // on each call.
            this.tabControl1.TabPages.Clear();
            if (this.myStatus == Status.Standard)
            {
                #region Planstelle Eigenschaften

                // TAB - TabEigenschaften - PlanstellenEigenschaften
                this.tpDetails.Controls.Clear();
                // In Standard mode the properties control gets both the entry and its row.
                this.Planstelle_Eigenschaften = new Planstelle_Eigenschaften(this.Planstelle, this.Row_Eigenschaften);
                this.Planstelle_Eigenschaften.Dock = DockStyle.Fill;
                this.tpDetails.Controls.Add(this.Planstelle_Eigenschaften);

                // Adicionar as tabpages ao control do tab
                this.tabControl1.TabPages.Add(this.tpDetails);

                #endregion Planstelle Eigenschaften

                #region Funktionen Overview

                // TAB - TabFunktionen - PlanstellenFunktionen
                this.Planstelle_Funktionen = new Planstelle_Funktionen(this.Planstelle);

                // Both child tabs report assignment changes to the same handler, so a change in
                // either one refreshes both.
                this.Planstelle_Funktionen.OnPersonal_Funktion_ZuweisungChanged += this.On_Zuweisung_Personal_toFunktion_Changed;
                // Each child control can ask to close the whole window through WishtoClose.
                this.Planstelle_Funktionen.On_WishtoClose += this.WishtoClose;

                this.Planstelle_Funktionen.Dock = DockStyle.Fill;

                TabPage tp_funktionen = new TabPage("Funktionen");
                tp_funktionen.Controls.Add(this.Planstelle_Funktionen);

                this.tabControl1.TabPages.Add(tp_funktionen);

                #endregion Funktionen Overview

                #region Besetzung Overview

                // TAB - TabBesetzung - PlanstellenBesetzung
                this.Planstelle_Besetzungsuebersicht = new Planstelle_Besetzungsuebersicht(this.Planstelle);
                this.Planstelle_Besetzungsuebersicht.On_WishtoClose += this.WishtoClose;
                this.Planstelle_Besetzungsuebersicht.OnPersonal_Funktion_ZuweisungChanged += this.On_Zuweisung_Personal_toFunktion_Changed;

                this.Planstelle_Besetzungsuebersicht.Dock = DockStyle.Fill;

                TabPage tp_besetzung = new TabPage("Personalbesetzung");
                tp_besetzung.Controls.Add(this.Planstelle_Besetzungsuebersicht);

                this.tabControl1.TabPages.Add(tp_besetzung);

                #endregion Besetzung Overview
            }
            else if (this.myStatus == Status.Neuanlage_Planstelle)
            {
                // TAB - TabEigenschaften - PlanstellenEigenschaften
                this.tpDetails.Controls.Clear();
                // The parameterless constructor gives an empty form for entering a new entry.
                this.Planstelle_Eigenschaften = new Planstelle_Eigenschaften();
                this.Planstelle_Eigenschaften.Dock = DockStyle.Fill;
                this.tpDetails.Controls.Add(this.Planstelle_Eigenschaften);

                // Add tabpages the control of the tabs
                this.tabControl1.TabPages.Add(this.tpDetails);
            }

            // events for PlanstellenEigenschaften
            this.Planstelle_Eigenschaften.On_WishToSave += this.On_WishToSave_anUpdate;
            this.Planstelle_Eigenschaften.On_SomethingHasChanged += this.On_SomethingHasChanged;
            this.Planstelle_Eigenschaften.On_WishtoClose += this.WishtoClose;
        }

        /// <summary>
        /// Aktiviert bzw. deaktiviert die Anlegen-Buttons.
        /// </summary>
        /// <param name="ist_alles_OK"> true:anlegen activ</param>
        private void something_intheDetails_hadChanged(bool ist_alles_OK)
        {
            // Enables or disables both create buttons together with one flag.
            this.tsbtnSave.Enabled = ist_alles_OK;
            this.tsbtnSaveAndClose.Enabled = ist_alles_OK;
        }

        /// <summary>
        /// Schließen Funktion
        /// </summary>
        /// <param name="sender">noch nicht in verwendung</param>
        /// <param name="e">noch nicht in verwendung</param>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Speichern Funktion
        /// </summary>
        /// <param name="sender">noch nicht in verwendung</param>
        /// <param name="e">noch nicht in verwendung</param>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            // save only returns true in new mode with a number that is not used yet; only then
            // does the form switch to Standard.
            if (this.save())
            {
                // Window name built from the new ID, e.g. ID 42 gives "Planstelle#42".
                this.Name = "Planstelle#" + this.Planstelle.ID;

                //Statuswechsel - nun steht eine Planstelle im Raum
                this.myStatus = PlanstellenDetails.Status.Standard;

                // The create toolbar is no longer needed once the entry exists.
                this.tsNeuAnlage.Visible = false;

                // Refreshing before setControls makes the child tabs receive the registered
                // instance and the row that save fetched.
                this.refreshStammdatenDisplay();

                this.setControls();
            }
            else
            {
                // Shown both when the number is already taken and when the form is not in new
                // mode.
                MessageBox.Show("Fehler beim Speichern der Planstelle. Bitte überprüfen Sie Ihre Angaben", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Schließen und Speichern Funktion
        /// </summary>
        /// <param name="sender">noch nicht in verwendung</param>
        /// <param name="e">noch nicht in verwendung</param>
        private void tsbtnSaveAndClose_Click(object sender, EventArgs e)
        {
            if (this.save())
            {
                this.Name = "Planstelle#" + this.Planstelle.ID;

                //Statuswechsel - nun steht eine Planstelle im Raum
                this.myStatus = PlanstellenDetails.Status.Standard;

                this.tsNeuAnlage.Visible = false;

                this.refreshStammdatenDisplay();

                this.setControls();

                // Closes only after the switch to Standard and the rebuild have finished.
                this.Close();
            }
            else
            {
                MessageBox.Show("Fehler beim Speichern der Planstelle. Bitte überprüfen Sie Ihre Angaben", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Sicherung Funktion
        /// </summary>
        /// <returns>Bool, Dies zeigt der Erfolg der Operation</returns>
        private bool save()
        {
            bool planstellennummer_isOK = true;

            //Überprüfen, ob PlsNr bereits vergeben ist
            PlanstellenDictionary alle_planstellen = GlobalData.personalDB.GetPlanstellen();
            // The warning is cleared before the scan, so an old warning disappears once the number
            // is unique.
            this.Planstelle_Eigenschaften.feld_Planstellennummer.setWarningSign(false, "Die Planstellennummer ist bereits vergeben");
            // Compares every stored number with the entered one as exact strings; the loop does
            // not stop at the first match, and any match clears the flag and shows the warning.
            foreach (Planstelle planstelle in alle_planstellen.Values)
            {
                if (planstelle.Planstellennummer == this.Planstelle_Eigenschaften.feld_Planstellennummer.Wert.ToString())
                {
                    planstellennummer_isOK = false;
                    this.Planstelle_Eigenschaften.feld_Planstellennummer.setWarningSign(true, "Die Planstellennummer ist bereits vergeben");
                }
            }

            // In Standard mode this method always returns false; existing entries are saved
            // through On_WishToSave_anUpdate.
            if (this.myStatus == Status.Neuanlage_Planstelle && planstellennummer_isOK)
            {
                //neue Planstelle erzeugen
                int AbteilungID = this.Planstelle_Eigenschaften.feldAbteilung.Wert.ID;
                // Needs a selected item in cb_Typ that is a ComboBoxItem, whose ID is stored.
                int cb_Typ_ID = ((ComboBoxItem)(this.Planstelle_Eigenschaften.cb_Typ.SelectedItem)).ID;

                // These three optional texts stay null when their fields hold no value; the update
                // path uses Convert.ToString, which gives an empty string for null instead.
                string Anforderungsprofil = null;
                string Vermerke = null;
                string Stellenbeschreibung = null;
                if (this.Planstelle_Eigenschaften.feld_Stellenbeschreibung.Wert != null)
                    Stellenbeschreibung = this.Planstelle_Eigenschaften.feld_Stellenbeschreibung.Wert.ToString();
                if (this.Planstelle_Eigenschaften.feld_Anforderungsprofil.Wert != null)
                    Anforderungsprofil = this.Planstelle_Eigenschaften.feld_Anforderungsprofil.Wert.ToString();
                if (this.Planstelle_Eigenschaften.feld_Vermerke.Wert != null)
                    Vermerke = this.Planstelle_Eigenschaften.feld_Vermerke.Wert.ToString();

                // The database call returns the new entry, which replaces the field and, with it,
                // gives the ID used below.
                this.Planstelle = GlobalData.personalDB.Add_Planstelle(this.Planstelle_Eigenschaften.feld_Planstellennummer.Wert.ToString(),
                                                                       this.Planstelle_Eigenschaften.feld_Bezeichnung.Wert.ToString(),
                                                                       this.Planstelle_Eigenschaften.cb_Bewertung.Text,
                                                                       AbteilungID,
                                                                       cb_Typ_ID,
                                                                       Stellenbeschreibung,
                                                                       Anforderungsprofil,
                                                                       Vermerke,
                                                                       Convert.ToDateTime(this.Planstelle_Eigenschaften.feld_zubesetzenAb.Wert));

                // Registering the entry under its ID lets refreshStammdatenDisplay find it right
                // after saving.
                GlobalData.Planstellen.Add(this.Planstelle.ID, this.Planstelle);

                // The stored row is fetched so the properties tab can be built from it in Standard
                // mode.
                this.Row_Eigenschaften = GlobalData.personalDB.getPlanstellenDataRow(this.Planstelle.ID);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Event, der aufgerufen wird, wenn sich etwas an den PlanstellenEigenschaften ändert
        /// </summary>
        /// <param name="sender">objeto que llamo el evento</param>
        /// <param name="e">Detalles del evento</param>
        private void On_SomethingHasChanged(object sender, EventArgs e)
        {
            // The properties control's own check decides whether both create buttons are usable.
            if (this.Planstelle_Eigenschaften.CheckOnKorrekt() == true)
            {
                this.tsbtnSave.Enabled = true;
                this.tsbtnSaveAndClose.Enabled = true;
            }
            else
            {
                this.tsbtnSave.Enabled = false;
                this.tsbtnSaveAndClose.Enabled = false;
            }
        }

        /// <summary>
        /// Shared close handler for all three child controls.
        /// </summary>
        private void WishtoClose(object sender, EventArgs e)
        {
            this.Close();
        }

        private void On_Zuweisung_Personal_toFunktion_Changed(object sender, EventArgs e)
        {
            // Both tabs show assignments, so both reload before the change is passed on; this
            // needs the Standard-mode controls.
            this.Planstelle_Besetzungsuebersicht.aktualisiere();
            this.Planstelle_Funktionen.aktualisiere();

            if (this.On_Personal_Zuweisung_Changed != null)
                this.On_Personal_Zuweisung_Changed(sender, e);
        }

        /// <summary>
        /// Event der eine Aktualizierung von den Eigenschaften sucht und sichert
        /// </summary>
        /// <param name="sender">noch nicht in verwendung</param>
        /// <param name="e">noch nicht in verwendung</param>
        private void On_WishToSave_anUpdate(object sender, EventArgs e)
        {
            // Reads department and type IDs the same way save does.
            int AbteilungID = this.Planstelle_Eigenschaften.feldAbteilung.Wert.ID;
            int cb_Typ_ID = ((ComboBoxItem)(this.Planstelle_Eigenschaften.cb_Typ.SelectedItem)).ID;

            //Planstelle anpassen + Auswirkungen in der DB
            GlobalData.personalDB.update_Planstelle(
                                                    this.Planstelle,
                                                    Convert.ToString(this.Planstelle_Eigenschaften.feld_Planstellennummer.Wert),
                                                    Convert.ToString(this.Planstelle_Eigenschaften.feld_Bezeichnung.Wert),
                                                    this.Planstelle_Eigenschaften.cb_Bewertung.Text,
                                                    AbteilungID,
                                                    cb_Typ_ID,
                                                    Convert.ToString(this.Planstelle_Eigenschaften.feld_Stellenbeschreibung.Wert),
                                                    Convert.ToString(this.Planstelle_Eigenschaften.feld_Anforderungsprofil.Wert),
                                                    Convert.ToString(this.Planstelle_Eigenschaften.feld_Vermerke.Wert),
                                                    Convert.ToDateTime(this.Planstelle_Eigenschaften.feld_zubesetzenAb.Wert),
                                                    this.Planstelle_Funktionen.Funktionen_zugewiesen);
            // Fetches the row again after the update, so it is handed to the properties control
            // below.
            this.Row_Eigenschaften = GlobalData.personalDB.getPlanstellenDataRow(this.Planstelle.ID);

            //geänderte Daten übernehmen
            if (this.Planstelle_Eigenschaften.feld_Bezeichnung.WurdeGeaendert)
            {
                // The in-memory entry is only changed for fields marked as edited, and the tab
                // text is rebuilt from its current name and number.
                this.Planstelle.Bezeichnung = this.Planstelle_Eigenschaften.feld_Bezeichnung.Wert.ToString();
                this.TabText = this.Planstelle.Bezeichnung + " (" + this.Planstelle.Planstellennummer + ")";
            }

            if (this.Planstelle_Eigenschaften.feld_Planstellennummer.WurdeGeaendert)
            {
                // When both fields changed, the second rebuild of the tab text already has the new
                // name and number.
                this.Planstelle.Planstellennummer = this.Planstelle_Eigenschaften.feld_Planstellennummer.Wert.ToString();
                this.TabText = this.Planstelle.Bezeichnung + " (" + this.Planstelle.Planstellennummer + ")";
            }

            // Listeners are told after the database update and the name and number sync, but
            // before the function list below is brought in line.
            if (this.On_PersonalDetailsChanged != null)
                this.On_PersonalDetailsChanged(this, new EventArgs());

            //Funktionenzuweisung überprüfen
            // Hinzugefügt Funktionen
            foreach (Funktion funktion in this.Planstelle_Funktionen.Funktionen_zugewiesen.Values)
            {
                // Adds each function that is assigned in the tab but not yet recorded on the
                // entry, e.g. assigned {1,3} and recorded {1,2} adds 3.
                if (!this.Planstelle.ausgefuehrte_Funktionen.Contains(funktion.ID))
                {
                    this.Planstelle.ausgefuehrte_Funktionen.Add(funktion.ID, funktion);
                }
            }

            // Entfernt Funktionen
            List<Funktion> zu_entfernen = new List<Funktion>();
            // Removals are collected first and made afterwards, so the collection is not changed
            // while it is being enumerated; in the example, 2 is removed and {1,3} remains.
            foreach (Funktion funktion in this.Planstelle.ausgefuehrte_Funktionen.Values)
            {
                if (!this.Planstelle_Funktionen.Funktionen_zugewiesen.Contains(funktion.ID))
                {
                    zu_entfernen.Add(funktion);
                }
            }
            foreach (Funktion funktion in zu_entfernen)
            {
                this.Planstelle.ausgefuehrte_Funktionen.Remove(funktion.ID);
            }

            // Rebinds the properties control to the new row and redraws the header with the
            // updated entry.
            this.Planstelle_Eigenschaften.Planstelle_Row = this.Row_Eigenschaften;
            this.Planstelle_Eigenschaften.bind_Views();
            this.planstellenDetailsHeader1.SetPlanstelle(this.Planstelle, GlobalData.DAL, true);
        }

        #region Events Overview

        /// <summary>
        /// Identisch zu tsbtnClose_Click
        /// </summary>
        /// <param name="sender">noch nicht in verwendung</param>
        /// <param name="e">noch nicht in verwendung</param>
        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same action as the close button, offered in the tab's context menu.
            this.Close();
        }

        /// <summary>
        /// Wird beim Öffnen des Kontextmenüs aufgerufen
        /// </summary>
        /// <param name="sender">der Auslöser</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Bereinigen von Ressourcen (Speicher).
        /// </summary>
        /// <param name="disposing">wird beim löschen erzeugt</param>
        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer container when called from Dispose, not from a finalizer;
            // the base class disposes the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Events Overview

        /// <summary>
        /// Formatierung der Ausgabe
        /// </summary>
        /// <param name="sender">noch nicht in verwendung</param>
        /// <param name="e">noch nicht in verwendung</param>
        private void PlanstellenDetails_Load(object sender, EventArgs e)
        {
            // Formatierung
            GlobalData.Host.Feldformat.Format(this);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsNeuAnlage = new ToolStrip();
            this.tsbtnSave = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbtnSaveAndClose = new ToolStripButton();
            this.tabControl1 = new TabControl();
            this.tpDetails = new TabPage();
            this.tpFunktionen = new TabPage();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new ToolStripMenuItem();
            this.planstellenDetailsHeader1 = new PlanstellenDetailsHeader();
            this.toolBarFunktionen = new ToolStrip();
            this.tsbtnClose = new ToolStripButton();
            this.tsNeuAnlage.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.toolBarFunktionen.SuspendLayout();
            this.SuspendLayout();
            //
            // tsNeuAnlage
            //
            this.tsNeuAnlage.GripStyle = ToolStripGripStyle.Hidden;
            this.tsNeuAnlage.Items.AddRange(new ToolStripItem[] { this.tsbtnSave, this.toolStripSeparator1, this.tsbtnSaveAndClose });
            this.tsNeuAnlage.Location = new Point(0, 133);
            this.tsNeuAnlage.Name = "tsNeuAnlage";
            this.tsNeuAnlage.Size = new Size(729, 25);
            this.tsNeuAnlage.TabIndex = 6;
            this.tsNeuAnlage.Text = "toolStrip1";
            //
            // tsbtnSave
            //
            this.tsbtnSave.Enabled = false;
            this.tsbtnSave.Image = Resources.GlobalSave;
            this.tsbtnSave.ImageTransparentColor = Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new Size(71, 22);
            this.tsbtnSave.Text = "Anlegen";
            this.tsbtnSave.Click += new EventHandler(this.tsbtnSave_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            //
            // tsbtnSaveAndClose
            //
            this.tsbtnSaveAndClose.Enabled = false;
            this.tsbtnSaveAndClose.Image = Resources.GlobalSave;
            this.tsbtnSaveAndClose.ImageTransparentColor = Color.Magenta;
            this.tsbtnSaveAndClose.Name = "tsbtnSaveAndClose";
            this.tsbtnSaveAndClose.Size = new Size(149, 22);
            this.tsbtnSaveAndClose.Text = "Anlegen und Schließen";
            this.tsbtnSaveAndClose.Click += new EventHandler(this.tsbtnSaveAndClose_Click);
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tpDetails);
            this.tabControl1.Controls.Add(this.tpFunktionen);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.ItemSize = new Size(44, 25);
            this.tabControl1.Location = new Point(0, 158);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(729, 291);
            this.tabControl1.TabIndex = 7;
            //
            // tpDetails
            //
            this.tpDetails.BackColor = Color.WhiteSmoke;
            this.tpDetails.Location = new Point(4, 29);
            this.tpDetails.Name = "tpDetails";
            this.tpDetails.Size = new Size(721, 258);
            this.tpDetails.TabIndex = 0;
            this.tpDetails.Text = "Details";
            //
            // tpFunktionen
            //
            this.tpFunktionen.BackColor = Color.WhiteSmoke;
            this.tpFunktionen.Location = new Point(4, 29);
            this.tpFunktionen.Name = "tpFunktionen";
            this.tpFunktionen.Size = new Size(721, 258);
            this.tpFunktionen.TabIndex = 2;
            this.tpFunktionen.Text = "Funktionen";
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.schließenToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(126, 26);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            //
            // schließenToolStripMenuItem
            //
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new Size(125, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new EventHandler(this.schließenToolStripMenuItem_Click);
            //
            // planstellenDetailsHeader1
            //
            this.planstellenDetailsHeader1.BackColor = Color.WhiteSmoke;
            this.planstellenDetailsHeader1.Dock = DockStyle.Top;
            this.planstellenDetailsHeader1.Location = new Point(0, 25);
            this.planstellenDetailsHeader1.Name = "planstellenDetailsHeader1";
            this.planstellenDetailsHeader1.Size = new Size(729, 108);
            this.planstellenDetailsHeader1.TabIndex = 0;
            //
            // toolBarFunktionen
            //
            this.toolBarFunktionen.GripStyle = ToolStripGripStyle.Hidden;
            this.toolBarFunktionen.Items.AddRange(new ToolStripItem[] { this.tsbtnClose });
            this.toolBarFunktionen.Location = new Point(0, 0);
            this.toolBarFunktionen.Name = "toolBarFunktionen";
            this.toolBarFunktionen.Size = new Size(729, 25);
            this.toolBarFunktionen.TabIndex = 11;
            //
            // tsbtnClose
            //
            this.tsbtnClose.Image = Resources.GlobalDelete;
            this.tsbtnClose.ImageTransparentColor = Color.Magenta;
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Size = new Size(78, 22);
            this.tsbtnClose.Text = "Schließen";
            this.tsbtnClose.Click += new EventHandler(this.tsbtnClose_Click);
            //
            // PlanstellenDetails
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(729, 449);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tsNeuAnlage);
            this.Controls.Add(this.planstellenDetailsHeader1);
            this.Controls.Add(this.toolBarFunktionen);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PlanstellenDetails";
            this.TabPageContextMenuStrip = this.contextMenuStrip1;
            this.TabText = "PlanstellenDetails";
            this.Text = "PlanstellenDetails";
            this.Load += new EventHandler(this.PlanstellenDetails_Load);
            this.tsNeuAnlage.ResumeLayout(false);
            this.tsNeuAnlage.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolBarFunktionen.ResumeLayout(false);
            this.toolBarFunktionen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
