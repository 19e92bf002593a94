/*
 * Shows and edits one inventory item: a toolbar, a panel of fixed master-data fields built by
 * InitStammfelder, and a flow panel of additional field controls. Each master-field edit goes to
 * DetailsChanged, which runs CheckInput and HasChanged to enable or disable Save and then raises
 * InventarDetailsChanged. The Save button only validates and raises InventarDetailsSaved;
 * saveAktualisierung does the writing, sending master fields through InventarDB and additional
 * fields through GlobalData.DB. Rights in GlobalData.UserRights decide which buttons, fields,
 * actions and reports appear. The global Abteilungen, Warengruppen and Kostenstellen caches push
 * updates into the matching fields until Dispose detaches every subscription.
 */
namespace ZenraVo.Forms.Details.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;
    using ZenraVo.BLL;
    using ElnoNoIvActionManager;
    using ElnoNoIvCTRInventar.Contract;
    using ZenraVo.CTR;
    using ZenraVo.DAL;
    using Microsoft.Reporting.WinForms;
    using System.Collections;
    using ZenraVo.Forms.Report;
    using ZenraVo.BLL.Reports;
    using ZenraVo.Properties;
    using HuDREPORTS.DataSets;
    using NorveLix.BLL.Zugriff;
    using NorveLix.BLL;
    using System.Drawing.Drawing2D;


    public partial class InventarDetails : UserControl
    {
        /// <summary>
        /// The item being shown. Every constructor except the parameterless one sets it, and
        /// InitStammfelder, saving, reports, copy and delete all dereference it.
        /// </summary>
        private ZenraVo.BLL.Inventar inventar;
        /// <summary>
        /// Set only by DetailsChanged. It is true when the input is valid and at least one field
        /// differs from its bound baseline. It is read through Wurdegeaedert.
        /// </summary>
        private bool wurdegeaendert;
        /// <summary>
        /// A row of some caller's table that mirrors this item, or null when no row was given.
        /// After an additional field is saved, the column of the same name, if the table has one,
        /// gets the new text or DBNull, so the caller's list matches without a reload.
        /// </summary>
        private DataRow rowData;
        private HuDatenfeld<Abteilung> feldAbteilung;
        private HuDatenfeld<Warengruppe> feldWarengruppe;
        private HuDatenfeld<Kostenstelle> feldKostenstelle;
        private HuDatenfeldDyn feldInventarnummer;
        private HuDatenfeldDyn feldBezeichnung;
        private HuDatenfeldDyn feldAnlagennummer;
        private HuDatenfeldDyn feldMengeneinheit;
        /// <summary>
        /// Stored by setToolbarVisible and applied to the toolbar only in the Load handler, so
        /// changes after Load have no visible effect.
        /// </summary>
        private bool isToolbarVisible = true;
        /// <summary>
        /// Applied to the master-data panel at Load. It also decides at any time whether HasChanged
        /// and CheckInput look at the seven master fields at all.
        /// </summary>
        private bool isStammdatenVisible = true;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnSave;
        private Panel pnlStammdaten;
        private Label lblHeaderStammdaten;
        private Panel pnlZusatzfelder;
        private b2FlowLayoutPanel flowLayoutPanelZusatzfelder;
        private b2FlowLayoutPanel flowLayoutPanelStammdaten;
        private Panel pnlMain;
        private ToolStripButton tsbtn_Kopie;
        private ToolStripButton tsbtn_Druck;
        public Label lblHeaderZusatzfelder;
        /// <summary>
        /// Copied from the disposing argument in Dispose. saveAktualisierung checks it before
        /// raising the Warengruppe event.
        /// </summary>
        private bool isdisposing = false;
        /// <summary>
        /// Starts empty and is exposed through Felder. saveAktualisierung writes the controls in
        /// this list and Dispose disposes them, while HasChanged and CheckInput scan Panel.Controls
        /// instead. The two sets must hold the same controls for validation and saving to agree.
        /// </summary>
        private List<Control> felder = new List<Control>();

        /// <summary>
        /// Raised by the Save button only after CheckInput passes. The click itself writes nothing;
        /// writing happens in saveAktualisierung.
        /// </summary>
        public event InventarDetailsSavedEventHandler InventarDetailsSaved;
        public delegate void InventarDetailsSavedEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Raised at the end of every DetailsChanged, whether or not the input turned out valid.
        /// </summary>
        public event InventarDetailsChangedEventHandler InventarDetailsChanged;
        public delegate void InventarDetailsChangedEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Raised by tsbtnClose_Click with empty event arguments.
        /// </summary>
        public event InventarDetailClosedEventHandler InventarDetailsClosed;
        public delegate void InventarDetailClosedEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Raised from saveAktualisierung after a confirmed change of the Warengruppe has been
        /// written, and only while the control is not being disposed. Its arguments carry the new
        /// group.
        /// </summary>
        public event InventarDetailWarengruppeChanged InventarDetailsWarenGruppeChanged;
        public delegate void InventarDetailWarengruppeChanged(object sender, WarengruppeChangedEventArgs e);

        /// <summary>
        /// Raised with the deleted item right after DB.deleteInventar succeeds in
        /// tsbtnDelete_Click. It is not raised when a loaded container blocks the delete.
        /// </summary>
        public event Inventardeleted OnInventarDeleted;
        public delegate void Inventardeleted(ZenraVo.BLL.Inventar Inventar);
        /// <summary>
        /// Set only by the three-argument constructor. When false, InitStammfelder reads no write
        /// or read rights, sets IgnoreRights on the reference fields and subscribes to nothing, so
        /// the fields show data but never report edits.
        /// </summary>
        private bool ShowStammdatenfelder = true;

        /// <summary>
        /// Wird ausgelöst, wenn eine Warengruppenänderung aufgetreten ist. Damit wird die ganze Detailseite neu geladen.
        /// </summary>
        public class WarengruppeChangedEventArgs : EventArgs
        {


            /// <summary>
            /// Stored once by the constructor and exposed read-only through neueWG; a handler gets
            /// the group the item was just assigned.
            /// </summary>
            private ZenraVo.BLL.Warengruppe neueWarengruppe;

            public WarengruppeChangedEventArgs(ZenraVo.BLL.Warengruppe pNeueWG)
            {
                neueWarengruppe = pNeueWG;
            }

            public ZenraVo.BLL.Warengruppe neueWG
            {
                get { return neueWarengruppe; }
            }

        }

        /// <summary>
        /// Sets the header label's visibility directly to the argument: true shows it, false hides
        /// it. The additional fields themselves are not touched.
        /// </summary>
        public void setZusatzdatenInVisible(bool sichtbar)
        {
            lblHeaderZusatzfelder.Visible = sichtbar;
        }

        /// <summary>
        /// The list behind this property is created with the control and never replaced, so callers
        /// can add to it directly.
        /// </summary>
        public List<Control> Felder
        {
            get
            {
                return felder;
            }
        }


        /// <summary>
        /// Returns null instead of throwing when no item was given, as with the parameterless
        /// constructor.
        /// </summary>
        public int? getInventarID()
        {
            if (inventar != null) return inventar.ID;
            return null;
        }


        /// <summary>
        /// Only stores the flag. The toolbar changes at the next Load, so this must be called
        /// before the control is first shown.
        /// </summary>
        public void setToolbarVisible(bool visible)
        {
            isToolbarVisible = visible;
        }

        /// <summary>
        /// Only stores the flag. The panel is hidden at Load, but HasChanged and CheckInput start
        /// skipping the master fields immediately.
        /// </summary>
        public void setStammdatenVisible(bool visible)
        {
            isStammdatenVisible = visible;
        }

        /// <summary>
        /// Builds an empty control with no item. InitStammfelder is not called, so every master
        /// field stays null. This is the only constructor that tolerates GlobalData.UserRights
        /// being null, the only one that disables the barcode button up front, and delete is always
        /// hidden here.
        /// </summary>
        public InventarDetails()
        {
            rowData = null;

            InitializeComponent();
            wurdegeaendert = false;
            // Without a rights object, both the copy button's rights check and field formatting
            // are skipped; the copy button keeps its designer visibility.
            if (GlobalData.UserRights != null)
            {
                // Override-Werte setzen
                if (GlobalData.UserRights.hasObjectRight("Function", "open", "AddInventar"))
                {
                    tsbtn_Kopie.Visible = true;
                }
                else { tsbtn_Kopie.Visible = false; }

                GlobalData.Feldformat.Format(this);

            }
            // Fill docking lets the additional-fields panel take whatever space in pnlMain the
            // other docked content leaves.
            pnlZusatzfelder.Dock = DockStyle.Fill;
            tsbtnDelete.Visible = false;
            tsbtn_Druck.Enabled = false;

            // Language switching runs last so it reaches every control created above.
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }


        /// <summary>
        /// Builds the full editor for an item together with a caller's row to keep in sync on save.
        /// It expects GlobalData.UserRights to be set, because the rights are queried without a
        /// null check.
        /// </summary>
        public InventarDetails(ZenraVo.BLL.Inventar pInventar, DataRow pRowData)
        {
            inventar = pInventar;
            wurdegeaendert = false;
            rowData = pRowData;

            InitializeComponent();

            // Copy needs the AddInventar function right and delete needs DeleteInventar; both are
            // decided once here and never rechecked.
            if (GlobalData.UserRights.hasObjectRight("Function", "open", "AddInventar"))
            {
                tsbtn_Kopie.Visible = true;
            }
            else { tsbtn_Kopie.Visible = false; }
            if (GlobalData.UserRights.hasObjectRight("Function", "open", "DeleteInventar"))
            {
                tsbtnDelete.Visible = true;
            }
            else { tsbtnDelete.Visible = false; }

            // The fields are created before Feldformat.Format runs, so formatting reaches the
            // controls InitStammfelder added to the panel.
            InitStammfelder();
            pnlZusatzfelder.Dock = DockStyle.Fill;
            GlobalData.Feldformat.Format(this);

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);

        }

        /// <summary>
        /// Same as the two-argument constructor, but the flag decides whether master fields behave
        /// as an editable form or as a plain display, for example in a report preview.
        /// </summary>
        public InventarDetails(ZenraVo.BLL.Inventar pInventar, DataRow pRowData, bool bShowStammdatenfelder)
        {
            inventar = pInventar;
            wurdegeaendert = false;
            rowData = pRowData;
            
            // Timestamps to the console mark the start, after InitializeComponent and after the
            // fields are built, for timing the construction.
            Console.WriteLine("InventarDetails - Start1 - " + DateTime.Now.ToString("HH:mm:ss:fff"));

            InitializeComponent();

            // This must be set before InitStammfelder, which reads it for every field.
            ShowStammdatenfelder = bShowStammdatenfelder;

            Console.WriteLine("InventarDetails - Start2 - " + DateTime.Now.ToString("HH:mm:ss:fff"));
            //Wenn keine Stammdaten angezeigt werden sollen, diese ausblenden
            if (!bShowStammdatenfelder)
            {
                // Hiding the master data also takes the seven master fields out of HasChanged and
                // CheckInput, so only the additional fields decide whether Save is enabled.
                isStammdatenVisible = false;
            }

            if (GlobalData.UserRights.hasObjectRight("Function", "open", "AddInventar"))
            {
                tsbtn_Kopie.Visible = true;
            }
            else { tsbtn_Kopie.Visible = false; }
            if (GlobalData.UserRights.hasObjectRight("Function", "open", "DeleteInventar"))
            {
                tsbtnDelete.Visible = true;
            }
            else { tsbtnDelete.Visible = false; }

            InitStammfelder();
            Console.WriteLine("InventarDetails - Start3 - " + DateTime.Now.ToString("HH:mm:ss:fff"));
            pnlZusatzfelder.Dock = DockStyle.Fill;
            GlobalData.Feldformat.Format(this);

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);

        }

        /// <summary>
        /// Builds the editor without a caller's row, so saved values are not mirrored anywhere.
        /// Formatting runs before and after the master fields exist; only the second pass reaches
        /// them.
        /// </summary>
        public InventarDetails(ZenraVo.BLL.Inventar pInventar)
        {
            inventar = pInventar;
            wurdegeaendert = false;

            InitializeComponent();

            if (GlobalData.UserRights.hasObjectRight("Function", "open", "AddInventar"))
            {
                tsbtn_Kopie.Visible = true;
            }
            else { tsbtn_Kopie.Visible = false; }

            GlobalData.Feldformat.Format(this);

            InitStammfelder();

            pnlZusatzfelder.Dock = DockStyle.Fill;
            GlobalData.Feldformat.Format(this);
            if (GlobalData.UserRights.hasObjectRight("Function", "open", "DeleteInventar"))
            {
                tsbtnDelete.Visible = true;
            }
            else { tsbtnDelete.Visible = false; }

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Eine Änderung von Daten im Inventar hat die Felder aktualisiert.
        /// Stammfelder:
        /// Abteilung
        /// Warengruppe
        /// Kostenstelle
        /// Inventarnummer
        /// Bezeichnung
        /// 
        /// Andere Felder werden nicht benötigt, da sie aktuell keine abweichungen erzeugen können.
        /// </summary>
        private void inventar_Changed(object sender, ZenraVo.BLL.Inventar.ChangedEventArgs e)
        {
            // Rebinds only the field for the column that changed, reading the current value from
            // the item. Mengeneinheit needs both its ID and its text. Columns not listed are
            // ignored.
            switch (e.Spalte)
            {
                case ZenraVo.BLL.Inventar.ChangedEventArgs.SpalteEnum.Abteilung:
                    feldAbteilung.bindControl(inventar.Abteilung);
                    break;
                case ZenraVo.BLL.Inventar.ChangedEventArgs.SpalteEnum.Bezeichnung:
                    feldBezeichnung.bindControl(inventar.Bezeichnung);
                    break;
                case ZenraVo.BLL.Inventar.ChangedEventArgs.SpalteEnum.Inventarnummer:
                    feldInventarnummer.bindControl(inventar.Nummer);
                    break;
                case ZenraVo.BLL.Inventar.ChangedEventArgs.SpalteEnum.Kostenstelle:
                    feldKostenstelle.bindControl(inventar.Kostenstelle);
                    break;
                case ZenraVo.BLL.Inventar.ChangedEventArgs.SpalteEnum.Warengruppe:
                    feldWarengruppe.bindControl(inventar.Warengruppe);
                    break;
                case ZenraVo.BLL.Inventar.ChangedEventArgs.SpalteEnum.Anlagennummer:
                    feldAnlagennummer.bindControl(inventar.Anlagennummer);
                    break;
                case ZenraVo.BLL.Inventar.ChangedEventArgs.SpalteEnum.Mengeneinheit:
                    feldMengeneinheit.bindControl(inventar.MengeneinheitID, inventar.Mengeneinheit);
                    break;
            }
        }

        /// <summary>
        /// Killt die zugewiesenen EventHandler.
        /// </summary>
        private void killEventHandler()
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method, and removing one that was never added does nothing. Any exception is
            // swallowed so Dispose always goes on.
            try
            {
                // The global collections outlive this control; while it stays subscribed, they
                // keep it reachable and would call handlers that touch disposed fields.
                if (inventar != null) inventar.Changed -= new ZenraVo.BLL.Inventar.ChangedDelegate(this.inventar_Changed);
                GlobalData.Abteilungen.Changed -= new ZenraVo.BLL.AbteilungCollection.ChangedDelegate(Abteilungen_Changed);
                GlobalData.Abteilungen.Added -= new ZenraVo.BLL.AbteilungCollection.AddedDelegate(Abteilungen_Changed);
                GlobalData.Abteilungen.Removed -= new ZenraVo.BLL.AbteilungCollection.RemovedDelegate(Abteilungen_Changed);

                GlobalData.Warengruppen.Added -= new ZenraVo.BLL.WarengruppeDictionary.AddedDelegate(Warengruppen_Changed);
                GlobalData.Warengruppen.Changed -= new ZenraVo.BLL.WarengruppeDictionary.ChangedDelegate(Warengruppen_Changed);
                GlobalData.Warengruppen.Removed -= new ZenraVo.BLL.WarengruppeDictionary.RemovedDelegate(Warengruppen_Changed);

                GlobalData.Kostenstellen.Changed -= new ZenraVo.BLL.KostenstelleDictionary.ChangedDelegate(Kostenstellen_Changed);

                // The null checks cover the parameterless constructor, which never creates these
                // fields.
                if (feldAbteilung != null) feldAbteilung.HasChanged -= new HuDatenfeld<Abteilung>.HasChangedEventHandler(this.DetailsChanged);
                if (feldWarengruppe != null) feldWarengruppe.HasChanged -= new HuDatenfeld<Warengruppe>.HasChangedEventHandler(this.DetailsChanged);
                if (feldKostenstelle != null) feldKostenstelle.HasChanged -= new HuDatenfeld<Kostenstelle>.HasChangedEventHandler(this.DetailsChanged);

                if (feldInventarnummer != null) feldInventarnummer.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.DetailsChanged);
                if (feldBezeichnung != null) feldBezeichnung.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.DetailsChanged);
                if (feldAnlagennummer != null) feldAnlagennummer.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.DetailsChanged);
                if (feldMengeneinheit != null) feldMengeneinheit.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.DetailsChanged);
            }
            catch { }

        }


        /// <summary>
        /// Erzeugung der Stammfelder mit Referenz auf die DYN-Felder aus der Datenbank. 
        /// Einmalige Erzeugung der Controls, da ein dynamisches ersetzen des Stammfelder aktuell nicht nötig ist.
        /// </summary>
        private void InitStammfelder()
        {
            // Stammfelder initialisieren
            feldAbteilung = new HuDatenfeld<Abteilung>();
            // Each reference field follows the same steps: a label, a mandatory flag, either the
            // write right or IgnoreRights when master data is display-only, the bound item value
            // and the selectable list. Only in editing mode does it then get the rights object and
            // subscribe to its own edits and to changes of the global cache.
            feldAbteilung.Bezeichnung = "Abteilung";
            feldAbteilung.Pflichtfeld = true;
            if (ShowStammdatenfelder)
                feldAbteilung.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write", "fldAbteilung");
            else
                feldAbteilung.IgnoreRights = true;
            feldAbteilung.bindControl(inventar.Abteilung);
            // Only active departments can be chosen. An item still bound to an inactive one keeps
            // it, and CheckInput then flags it through the Aktiv test.
            feldAbteilung.Stammdaten = GlobalData.Abteilungen.Aktive;
            if (ShowStammdatenfelder)
            {
                //Alles was nicht die Berichtsvorschau ist/ein reines Anzeigen ist --> Berechtigungen auslesen
                feldAbteilung.UserRights = GlobalData.UserRights;
                feldAbteilung.HasChanged += new HuDatenfeld<Abteilung>.HasChangedEventHandler(DetailsChanged);
                GlobalData.Abteilungen.Changed += new AbteilungCollection.ChangedDelegate(Abteilungen_Changed);
                GlobalData.Abteilungen.Added += new AbteilungCollection.AddedDelegate(Abteilungen_Changed);
                GlobalData.Abteilungen.Removed += new AbteilungCollection.RemovedDelegate(Abteilungen_Changed);
            }

            feldWarengruppe = new HuDatenfeld<Warengruppe>();
            feldWarengruppe.Bezeichnung = "Warengruppe";
            feldWarengruppe.Pflichtfeld = true;
            // The whole Warengruppen dictionary is offered, not only the active groups; inactive
            // ones are rejected later by CheckInput.
            feldWarengruppe.Stammdaten = GlobalData.Warengruppen;
            if (ShowStammdatenfelder)
                feldWarengruppe.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write", "fldWarengruppe");
            else
                feldWarengruppe.IgnoreRights = true;
            feldWarengruppe.bindControl(inventar.Warengruppe);
            if (ShowStammdatenfelder)
            {
                //Alles was nicht die Berichtsvorschau ist/ein reines Anzeigen ist --> Berechtigungen auslesen
                feldWarengruppe.UserRights = GlobalData.UserRights;
                feldWarengruppe.HasChanged += new HuDatenfeld<Warengruppe>.HasChangedEventHandler(DetailsChanged);
                GlobalData.Warengruppen.Added += new WarengruppeDictionary.AddedDelegate(Warengruppen_Changed);
                GlobalData.Warengruppen.Changed += new WarengruppeDictionary.ChangedDelegate(Warengruppen_Changed);
                GlobalData.Warengruppen.Removed += new WarengruppeDictionary.RemovedDelegate(Warengruppen_Changed);
            }

            // The only optional reference field. Kostenstellen_Changed and CheckInput therefore
            // handle a null value for it.
            feldKostenstelle = new HuDatenfeld<Kostenstelle>();
            feldKostenstelle.Bezeichnung = "Kostenstelle";
            feldKostenstelle.Pflichtfeld = false;
            if (ShowStammdatenfelder)
                feldKostenstelle.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write", "fldKostenstelle");
            else
                feldKostenstelle.IgnoreRights = true;
            feldKostenstelle.bindControl(inventar.Kostenstelle);
            feldKostenstelle.Stammdaten = GlobalData.Kostenstellen.Aktive;
            if (ShowStammdatenfelder)
            {
                //Alles was nicht die Berichtsvorschau ist/ein reines Anzeigen ist --> Berechtigungen auslesen
                feldKostenstelle.UserRights = GlobalData.UserRights;
                // These two calls set whether a reason is required when the cost centre changes
                // and load the list of reasons from the database. saveAktualisierung later reads
                // the chosen reason through getGrund.
                feldKostenstelle.SetKostenstellenGrundistPflicht(GlobalData.KostenstellenWechsel_GrundErzwingen);
                ZenraVo.BLL.InventarDB DB = new ZenraVo.BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
                feldKostenstelle.SetKostenstellenGruende(DB.GetKostenstellenGruende());
                feldKostenstelle.HasChanged += new HuDatenfeld<Kostenstelle>.HasChangedEventHandler(DetailsChanged);
                GlobalData.Kostenstellen.Changed += new KostenstelleDictionary.ChangedDelegate(Kostenstellen_Changed);
            }

            // The Dyn fields get the data access layer and a column key. Unlike the reference
            // fields, they have no IgnoreRights branch, so in display-only mode they keep whatever
            // default Berechtigt has.
            feldInventarnummer = new HuDatenfeldDyn(GlobalData.DB.DAL);
            feldInventarnummer.Bezeichnung = "Inventarnummer";
            feldInventarnummer.SetControl(GlobalData.DB.DAL, "HUD2_INVENTARNUMMER");
            feldInventarnummer.Sichtbar = true;
            feldInventarnummer.Editierbar = true;
            if (ShowStammdatenfelder)
                feldInventarnummer.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write", "fldInventarnummer");
            feldInventarnummer.DatenTyp = "VARCHAR";
            feldInventarnummer.Spaltenname = "Inventarnummer";
            // All four Dyn master fields use the same three colours for the normal, mandatory and
            // second mandatory state.
            feldInventarnummer.ColorControl = Color.FromArgb(0, 89, 155);
            feldInventarnummer.ColorPflichtfeld1 = Color.IndianRed;
            feldInventarnummer.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            feldInventarnummer.Pflichtfeld = true;
            feldInventarnummer.bindControl(inventar.Nummer);
            if (ShowStammdatenfelder)
            {
                feldInventarnummer.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(DetailsChanged);
            }

            feldBezeichnung = new HuDatenfeldDyn(GlobalData.DB.DAL);
            feldBezeichnung.Bezeichnung = "Bezeichnung";
            feldBezeichnung.Sichtbar = true;
            feldBezeichnung.Editierbar = true;
            // The selection query offers every distinct existing name. The ID and value column are
            // both Bezeichnung, so picking an entry stores the same text that was shown.
            feldBezeichnung.AuswahlBoxSQL = "Select Distinct Bezeichnung from tbl_Inventar WHERE Bezeichnung IS NOT NULL ORDER BY Bezeichnung ASC";
            feldBezeichnung.AuswahlBoxSQLSpalteID = "Bezeichnung";
            feldBezeichnung.AuswahlBoxSQLSpaltenVisible = new string[] { "Bezeichnung" };
            feldBezeichnung.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            feldBezeichnung.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.TEXT_AUSWAHL;
            if (ShowStammdatenfelder)
                feldBezeichnung.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write", "fldBezeichnung");
            feldBezeichnung.DatenTyp = "VARCHAR";
            feldBezeichnung.Spaltenname = "Bezeichnung";
            feldBezeichnung.ColorControl = Color.FromArgb(0, 89, 155);
            feldBezeichnung.ColorPflichtfeld1 = Color.IndianRed;
            feldBezeichnung.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            feldBezeichnung.Pflichtfeld = true;
            feldBezeichnung.bindControl(inventar.Bezeichnung);
            if (ShowStammdatenfelder)
            {
                feldBezeichnung.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(DetailsChanged);
            }

            feldAnlagennummer = new HuDatenfeldDyn(GlobalData.DB.DAL);
            feldAnlagennummer.Bezeichnung = "Anlagennummer";
            feldAnlagennummer.Sichtbar = true;
            feldAnlagennummer.Editierbar = true;
            if (ShowStammdatenfelder)
                feldAnlagennummer.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write", "fldAnlagennummer");
            feldAnlagennummer.DatenTyp = "VARCHAR";
            feldAnlagennummer.Spaltenname = "Anlagennummer";
            feldAnlagennummer.ColorControl = Color.FromArgb(0, 89, 155);
            feldAnlagennummer.ColorPflichtfeld1 = Color.IndianRed;
            feldAnlagennummer.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            feldAnlagennummer.Pflichtfeld = false;
            feldAnlagennummer.bindControl(inventar.Anlagennummer);
            if (ShowStammdatenfelder)
            {
                feldAnlagennummer.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(DetailsChanged);
            }

            // The unit can only be picked from the list, not typed. Its ID column is the stored
            // value, and the bound pair of ID and text is what saveAktualisierung converts back
            // into an integer.
            feldMengeneinheit = new HuDatenfeldDyn(GlobalData.DB.DAL);
            feldMengeneinheit.Bezeichnung = "Mengeneinheit";
            feldMengeneinheit.Sichtbar = true;
            feldMengeneinheit.Editierbar = false;
            feldMengeneinheit.AuswahlBoxSQL = "Select ID, Bezeichnung from tbl_Inventar_mengeneinheiten WHERE Bezeichnung IS NOT NULL ORDER BY Bezeichnung ASC";
            feldMengeneinheit.AuswahlBoxSQLSpalteID = "ID";
            feldMengeneinheit.AuswahlBoxSQLSpaltenVisible = new string[] { "Bezeichnung" };
            feldMengeneinheit.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            feldMengeneinheit.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.TEXT_AUSWAHL;
            if (ShowStammdatenfelder)
                feldMengeneinheit.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write", "fldMengeneinheit");
            feldMengeneinheit.DatenTyp = "INTEGER";
            feldMengeneinheit.Spaltenname = "Mengeneinheit";
            feldMengeneinheit.ColorControl = Color.FromArgb(0, 89, 155);
            feldMengeneinheit.ColorPflichtfeld1 = Color.IndianRed;
            feldMengeneinheit.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            feldMengeneinheit.Pflichtfeld = false;
            feldMengeneinheit.bindControl(inventar.MengeneinheitID, inventar.Mengeneinheit);
            if (ShowStammdatenfelder)
            {
                feldMengeneinheit.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(DetailsChanged);
            }
            // Hinzufügen der Felder in das FlowLayoutpanel für die Stammdaten
            flowLayoutPanelStammdaten.SuspendLayout();
            // Clearing first keeps repeated calls from adding duplicates. The Add order fixes the
            // display order: Inventarnummer, Anlagennummer, Bezeichnung, Abteilung, Warengruppe,
            // Kostenstelle, Mengeneinheit.
            flowLayoutPanelStammdaten.Controls.Clear();
            flowLayoutPanelStammdaten.Controls.Add(feldInventarnummer);
            flowLayoutPanelStammdaten.Controls.Add(feldAnlagennummer);
            flowLayoutPanelStammdaten.Controls.Add(feldBezeichnung);
            flowLayoutPanelStammdaten.Controls.Add(feldAbteilung);
            flowLayoutPanelStammdaten.Controls.Add(feldWarengruppe);
            flowLayoutPanelStammdaten.Controls.Add(feldKostenstelle);
            flowLayoutPanelStammdaten.Controls.Add(feldMengeneinheit);
            flowLayoutPanelStammdaten.ResumeLayout();

            // Read rights hide fields one by one, independently of the write rights set earlier,
            // so a field can be visible but not writable. In display-only mode every field stays
            // visible.
            if (ShowStammdatenfelder)
            {
                //Interne Berechtigungsprüfung - Sind die Inventarfelder sichtbar? Im Anschluss feldweise ausblenden die nicht angezeigt werden (sollen).
                feldInventarnummer.Visible = GlobalData.UserRights.hasObjectRight("Feld", "read", "fldInventarnummer");
                feldKostenstelle.Visible = GlobalData.UserRights.hasObjectRight("Feld", "read", "fldKostenstelle");
                feldWarengruppe.Visible = GlobalData.UserRights.hasObjectRight("Feld", "read", "fldWarengruppe");
                feldAbteilung.Visible = GlobalData.UserRights.hasObjectRight("Feld", "read", "fldAbteilung");
                feldBezeichnung.Visible = GlobalData.UserRights.hasObjectRight("Feld", "read", "fldBezeichnung");
                feldAnlagennummer.Visible = GlobalData.UserRights.hasObjectRight("Feld", "read", "fldAnlagennummer");
                feldMengeneinheit.Visible = GlobalData.UserRights.hasObjectRight("Feld", "read", "fldMengeneinheit");

            }

            // Runs again because the field controls were created after the constructor's first
            // language pass.
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Abteilung wurde in den Stammdaten geändert. hier Aktualisierung.
        /// </summary>
        private void Abteilungen_Changed(object sender, System.EventArgs e)
        {
            // Handles Changed, Added and Removed alike. Rebinding through the cache by the current
            // ID picks up the updated object; for example, if department 7 was renamed, the field
            // then shows the new name. The field must already hold a value, since Wert.ID is read
            // without a check.
            feldAbteilung.Stammdaten = GlobalData.Abteilungen.Aktive;
            feldAbteilung.bindControl(GlobalData.Abteilungen[this.feldAbteilung.Wert.ID]);
        }

        /// <summary>
        /// Warengruppen wurden in den Stammdaten geändert. hier Aktualisierung.
        /// </summary>
        private void Warengruppen_Changed(object sender, System.EventArgs e)
        {
            // Same refresh for Warengruppen, using the unfiltered dictionary as the list, as
            // InitStammfelder does.
            feldWarengruppe.Stammdaten = GlobalData.Warengruppen;
            feldWarengruppe.bindControl(GlobalData.Warengruppen[this.feldWarengruppe.Wert.ID]);
        }

        /// <summary>
        /// Kostenstellen wurde in den Stammdaten geändert. hier Aktualisierung.
        /// </summary>
        private void Kostenstellen_Changed(object sender, System.EventArgs e)
        {
            // Only the Changed event is subscribed for cost centres. The rebind is skipped when no
            // cost centre is chosen, because the field is optional.
            feldKostenstelle.Stammdaten = GlobalData.Kostenstellen.Aktive;
            if (feldKostenstelle.Wert != null)
                feldKostenstelle.bindControl(GlobalData.Kostenstellen[feldKostenstelle.Wert.ID]);
        }

        /// <summary>
        /// Methode wird zum Speichern aufgerufen
        /// </summary>
        public void saveAktualisierung()
        {
            #region "Stammdaten"
            // Save is disabled first and comes back only through a later DetailsChanged. The
            // master fields are written in a fixed order (Inventarnummer, Bezeichnung,
            // Anlagennummer, Mengeneinheit, Kostenstelle, Warengruppe, Abteilung) and then the
            // additional fields. A refused field does not stop the fields after it.
            tsbtnSave.Enabled = false;
            ZenraVo.BLL.InventarDB DB = new ZenraVo.BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
            if (feldInventarnummer.WurdeGeaendert)
            {
                // A duplicate number only shows the message. The field is not rebound, so it still
                // counts as changed and the user can enter another number.
                if (DB.existsInventarnummer(feldInventarnummer.Wert.ToString()))
                {
                    MessageBox.Show("Diese Inventarnummer ist bereits im System vorhanden.\r\nBitte wählen Sie eine andere Inventarnummer.", "Speichern der Inventarnummer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // InventarDB gibt es noch nicht, daher kann es auch keinen Event auslösen, welcher das Inventarobjekt aktualisiert
                    // daher hier manuell
                    DB.assignInventarnummer(inventar, feldInventarnummer.Wert.ToString(), GlobalData.CurrentUser);
                    // Rebinding with the saved text makes it the new baseline, so WurdeGeaendert
                    // turns false for this field.
                    feldInventarnummer.bindControl(feldInventarnummer.Wert.ToString());
                }
            }
            if (feldBezeichnung.WurdeGeaendert)
            {
                // InventarDB gibt es noch nicht, daher kann es auch keinen Event auslösen, welcher das Inventarobjekt aktualisiert
                // daher hier manuell
                DB.assignBezeichnung(inventar, feldBezeichnung.Wert.ToString(), GlobalData.CurrentUser);
            }
            if (feldAnlagennummer.WurdeGeaendert)
            {
                // A cleared field is written as an empty string rather than null.
                string anlagennummer = "";
                if (feldAnlagennummer.Wert != null)
                {
                    anlagennummer = feldAnlagennummer.Wert.ToString();
                }
                // InventarDB gibt es noch nicht, daher kann es auch keinen Event auslösen, welcher das Inventarobjekt aktualisiert
                // daher hier manuell
                DB.assignAnlagennummer(inventar, anlagennummer, GlobalData.CurrentUser);
            }
            if (feldMengeneinheit.WurdeGeaendert)
            {
                // A cleared unit is sent as ID -1 with empty text. Picking the entry with ID 3
                // sends newid 3 together with its Bezeichnung as text.
                int newid = -1;
                string mengeneinheit = "";
                if (feldMengeneinheit.Wert != null)
                {
                    mengeneinheit = feldMengeneinheit.Wert.ToString();
                    newid = Convert.ToInt32(feldMengeneinheit.WertID.ToString());
                }
                DB.assignMengeneinheit(inventar, newid, mengeneinheit, GlobalData.CurrentUser);
            }
            if (feldKostenstelle.WurdeGeaendert)
            {
                // The chosen cost centre may be null here because the field is optional. The
                // reason from the field is passed along with the user ID rather than the user
                // object.
                DB.assignKostenstelle(inventar, feldKostenstelle.Wert, feldKostenstelle.getGrund(), GlobalData.CurrentUser.ID);
            }
            if (feldWarengruppe.WurdeGeaendert)
            {
                // Hier muss der Anwender erst einmal gewarnt werden, dass alle evtl. nicht leeren Felder (welche nur für andere Warengruppen) gelten gelöscht werden.
                if (MessageBox.Show("Durch das Ändern der Warengruppe werden, die Warengruppenabhängigen Felder angepasst. Eventuell vorher eingetragende Daten werden verworfen.\n Warengruppe trotzdem ändern ?", "Warengruppe ändern", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // InventarDB gibt es noch nicht, daher kann es auch keinen Event auslösen, welcher das Inventarobjekt aktualisiert
                    // daher hier manuell
                    DB.assignWarengruppe(inventar, feldWarengruppe.Wert, GlobalData.CurrentUser);
                    // The event is raised only after the new group has been written, so a handler
                    // that reloads the page reads the stored state.
                    if (InventarDetailsWarenGruppeChanged != null && !isdisposing)
                        this.InventarDetailsWarenGruppeChanged(this, new WarengruppeChangedEventArgs(feldWarengruppe.Wert));
                }
                else
                {
                    // On No, both the field value and its binding go back to the item's stored
                    // group, which discards the edit and clears the changed state.
                    feldWarengruppe.Wert = inventar.Warengruppe;
                    feldWarengruppe.bindControl(inventar.Warengruppe);
                }
            }
            // Das Feld kann immer geändert werden, Abteilung und Kostenstelle stehen in keiner relation zur Warengruppe
            if (feldAbteilung.WurdeGeaendert)
            {
                // InventarDB gibt es noch nicht, daher kann es auch keinen Event auslösen, welcher das Inventarobjekt aktualisiert
                // daher hier manuell
                DB.assignAbteilung(inventar, feldAbteilung.Wert, GlobalData.CurrentUser);
            }
            #endregion
            #region "Datenfelder"
            // Only exact runtime types match, because GetType is compared, so subclasses of the
            // three field types are skipped. For each changed field: if a row exists, a non-blank
            // value updates it and a blank one deletes it; if no row exists, a new row is added.
            foreach (Control feld in Felder)
            {
                if (feld.GetType() == typeof(HuDatenfeldDyn))
                {
                    HuDatenfeldDyn f = (HuDatenfeldDyn)feld;
                    if (f.WurdeGeaendert)
                    {
                        if (GlobalData.DB.existsInventarFeld(inventar.ID, f.FeldDefinitionID))
                        {
                            bool bContinue = false;
                            // Null or whitespace counts as blank; for example "  " trims to length
                            // 0, so the stored row is deleted instead of updated.
                            if (f.Wert == null)
                                bContinue = true;
                            else if (f.Wert.ToString().Trim().Length == 0)
                                bContinue = true;
                            if (!bContinue)
                            {
                                //aktualisiere Zusatzfeld für den Inventargegenstand
                                bool resultBool = false;
                                // Dates go through DAL.DatetimeToString so they are stored in the
                                // database layer's text format; every other type is stored as
                                // ToString.
                                if (f.DatenTyp != "DATETIME")
                                    resultBool = GlobalData.DB.updateInventar_Daten(inventar.ID, f.FeldDefinitionID, f.Wert.ToString(), GlobalData.CurrentUser.ID);
                                else
                                {
                                    DateTime dtValue = Convert.ToDateTime(f.Wert);
                                    string value = GlobalData.DB.DAL.DatetimeToString(dtValue);
                                    resultBool = GlobalData.DB.updateInventar_Daten(inventar.ID, f.FeldDefinitionID, value, GlobalData.CurrentUser.ID);
                                }
                                // On failure the field is not rebound, so it stays marked as
                                // changed and is tried again on the next save.
                                if (!resultBool)
                                {
                                    MessageBox.Show("Inventar konnte nicht gespeichert werden.");
                                }
                                else
                                {
                                    // Rebinding makes the saved value the new baseline. The
                                    // caller's row is updated only when its table has a column
                                    // named like the field.
                                    f.bindControl(f.Wert);
                                    if (rowData != null && rowData.Table.Columns.Contains(f.Spaltenname))
                                    {
                                        rowData[f.Spaltenname] = f.Wert.ToString();
                                    }
                                }
                            }
                            else
                            {
                                //lösche auch dann das Zusatzfeld wenn kein Wert eingetragen wird.
                                bool resultBool = GlobalData.DB.deleteInventar_Daten(inventar.ID, f.FeldDefinitionID, GlobalData.CurrentUser.ID);
                                if (!resultBool)
                                {
                                    MessageBox.Show("Inventar konnte nicht gespeichert werden.");
                                }
                                else
                                {
                                    f.bindControl(f.Wert);
                                    if (rowData != null && rowData.Table.Columns.Contains(f.Spaltenname))
                                    {
                                        // After a delete, the mirrored column becomes DBNull
                                        // rather than an empty string.
                                        rowData[f.Spaltenname] = DBNull.Value;
                                    }
                                }
                            }
                        }
                        else
                        {
                            //füge neuen Datensatz für neues Zusatzfeld bei dem Inventargegenstand hinzu.
                            bool resultBool = false;
                            {
                                // The add path has no blank check. For a DATETIME field with a
                                // null value nothing is sent and resultBool stays false, so the
                                // failure message appears.
                                if (f.DatenTyp != "DATETIME")
                                    resultBool = GlobalData.DB.addInventar_Daten(inventar.ID, f.FeldDefinitionID, f.Wert.ToString(), GlobalData.CurrentUser.ID);
                                else
                                {
                                    if (f.Wert != null)
                                    {
                                        DateTime dtValue = Convert.ToDateTime(f.Wert);
                                        string value = GlobalData.DB.DAL.DatetimeToString(dtValue);
                                        resultBool = GlobalData.DB.addInventar_Daten(inventar.ID, f.FeldDefinitionID, value, GlobalData.CurrentUser.ID);
                                    }
                                }
                                if (!resultBool)
                                {
                                    MessageBox.Show("Inventar konnte nicht gespeichert werden.");
                                }
                                else
                                {
                                    // Only a successful add of a Dyn field enables the barcode
                                    // button; updates and deletes leave it as it was.
                                    f.bindControl(f.Wert);
                                    if (rowData != null && rowData.Table.Columns.Contains(f.Spaltenname))
                                    {
                                        rowData[f.Spaltenname] = f.Wert.ToString();
                                    }

                                    // Barcode druckbar machen falls Bezeichnung und Inventarnummer vergeben
                                    this.tsbtn_Druck.Enabled = true;
                                }
                            }
                        }
                    }
                }
                else if (feld.GetType() == typeof(HuDatenfeldKontakt))
                {
                    // Contacts are stored as the contact ID in text form. An existing row is
                    // deleted when the contact is cleared, and a new row is added with null when
                    // none is chosen.
                    HuDatenfeldKontakt f = (HuDatenfeldKontakt)feld;
                    if (f.WurdeGeaendert)
                    {
                        if (GlobalData.DB.existsInventarFeld(inventar.ID, f.FeldDefinitionID))
                        {
                            if (f.Kontakt != null)
                            {
                                //aktualisiere Zusatzfeld für den Inventargegenstand
                                bool resultBool = GlobalData.DB.updateInventar_Daten(inventar.ID, f.FeldDefinitionID, f.Kontakt.ID.ToString(), GlobalData.CurrentUser.ID);
                                if (!resultBool)
                                {
                                    MessageBox.Show("Inventar konnte nicht gespeichert werden.");
                                }
                                else
                                    f.bindControl(f.Kontakt);
                            }
                            else
                            {
                                //lösche auch dann das Zusatzfeld wenn kein Wert eingetragen wird.
                                bool resultBool = GlobalData.DB.deleteInventar_Daten(inventar.ID, f.FeldDefinitionID, GlobalData.CurrentUser.ID);
                                if (!resultBool)
                                {
                                    MessageBox.Show("Inventar konnte nicht gespeichert werden.");
                                }
                                else
                                    f.bindControl(f.Kontakt);
                            }
                        }
                        else
                        {
                            //füge neuen Datensatz für neues Zusatzfeld bei dem Inventargegenstand hinzu.
                            bool resultBool = GlobalData.DB.addInventar_Daten(inventar.ID, f.FeldDefinitionID, f.Kontakt != null ? f.Kontakt.ID.ToString() : null, GlobalData.CurrentUser.ID);
                            if (!resultBool)
                            {
                                MessageBox.Show("Inventar konnte nicht gespeichert werden.");
                            }
                            else
                                f.bindControl(f.Kontakt);
                        }
                    }
                }
                // Script fields follow the Dyn rules, but dates get no special conversion and
                // nothing is mirrored into the caller's row.
                if (feld.GetType() == typeof(HuDatenfeldScript))
                {
                    HuDatenfeldScript f = (HuDatenfeldScript)feld;
                    if (f.WurdeGeaendert)
                    {
                        if (GlobalData.DB.existsInventarFeld(inventar.ID, f.FeldDefinitionID))
                        {
                            bool bContinue = false;
                            if (f.Wert == null)
                                bContinue = true;
                            else if (f.Wert.ToString().Trim().Length == 0)
                                bContinue = true;
                            if (!bContinue)
                            {
                                //aktualisiere Zusatzfeld für den Inventargegenstand
                                bool resultBool = GlobalData.DB.updateInventar_Daten(inventar.ID, f.FeldDefinitionID, f.Wert.ToString(), GlobalData.CurrentUser.ID);
                                if (!resultBool)
                                {
                                    MessageBox.Show("Inventar konnte nicht gespeichert werden.");
                                }
                                else
                                    f.bindControl(f.Wert);
                            }
                            else
                            {
                                bool resultBool = GlobalData.DB.deleteInventar_Daten(inventar.ID, f.FeldDefinitionID, GlobalData.CurrentUser.ID);
                                if (!resultBool)
                                {
                                    MessageBox.Show("Inventar konnte nicht gespeichert werden.");
                                }
                                else
                                    f.bindControl(f.Wert);
                            }
                        }
                        else
                        {
                            //füge neuen Datensatz für neues Zusatzfeld bei dem Inventargegenstand hinzu.
                            bool resultBool = GlobalData.DB.addInventar_Daten(inventar.ID, f.FeldDefinitionID, f.Wert != null ? f.Wert.ToString() : null, GlobalData.CurrentUser.ID);
                            if (!resultBool)
                            {
                                MessageBox.Show("Inventar konnte nicht gespeichert werden.");
                            }
                            else
                                f.bindControl(f.Wert);
                        }
                    }
                }

            }
            #endregion
            // Farbude wieder setzen.
            GlobalData.Feldformat.Format(this);
        }

        /// <summary>
        /// Input is validated again at click time, because the button may have been enabled before
        /// a later invalid edit.
        /// </summary>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            if (CheckInput())
            {
                if (InventarDetailsSaved != null) this.InventarDetailsSaved(this, new System.EventArgs());
            }
        }

        #region "Standard-Oberfläche und Verarbeitungsmeldungen"

        /// <summary>
        /// Hier wird auf unterschiedliche Wertveränderungen in Stammfeldern reagiert.
        /// </summary>
        public void DetailsChanged(object sender, System.EventArgs e)
        {
            // Save ends up enabled only when the input is valid and something changed; invalid
            // input disables it even if fields changed. Listeners are told in every case.
            if (CheckInput())
            {
                if (HasChanged())
                {
                    wurdegeaendert = true;
                    tsbtnSave.Enabled = true;
                }
                else
                {
                    wurdegeaendert = false;
                    tsbtnSave.Enabled = false;
                }
            }
            else
            {
                wurdegeaendert = false;
                tsbtnSave.Enabled = false;
            }
            if (InventarDetailsChanged != null)
                this.InventarDetailsChanged(this, new EventArgs());
        }

        /// <summary>
        /// The master fields are looked at only while isStammdatenVisible is set. The additional
        /// fields come from Panel.Controls, and the scan stops at the first changed one. Script
        /// fields count here even though CheckInput does not validate them.
        /// </summary>
        public bool HasChanged()
        {
            bool returnvalue = false;
            if (isStammdatenVisible)
            {
                if (feldAbteilung.WurdeGeaendert)
                    returnvalue = true;
                if (feldWarengruppe.WurdeGeaendert)
                    returnvalue = true;
                if (feldKostenstelle.WurdeGeaendert)
                    returnvalue = true;
                if (feldInventarnummer.WurdeGeaendert)
                    returnvalue = true;
                if (feldAnlagennummer.WurdeGeaendert)
                    returnvalue = true;
                if (feldBezeichnung.WurdeGeaendert)
                    returnvalue = true;
                if (feldMengeneinheit.WurdeGeaendert)
                    returnvalue = true;

            }
            if (!returnvalue)
            {
                // Skipped when a master field already changed, since the result cannot become more
                // true.
                foreach (Control feld in Panel.Controls)
                {
                    if (feld.GetType() == typeof(HuDatenfeldDyn))
                    {
                        HuDatenfeldDyn f = (HuDatenfeldDyn)feld;
                        if (f.WurdeGeaendert)
                        {
                            returnvalue = true;
                            break;
                        }
                    }
                    else if (feld.GetType() == typeof(HuDatenfeldKontakt))
                    {
                        HuDatenfeldKontakt f = (HuDatenfeldKontakt)feld;
                        if (f.WurdeGeaendert)
                        {
                            returnvalue = true;
                            break;
                        }
                    }
                    else if (feld.GetType() == typeof(HuDatenfeldScript))
                    {
                        HuDatenfeldScript f = (HuDatenfeldScript)feld;
                        if (f.WurdeGeaendert)
                        {
                            returnvalue = true;
                            break;
                        }

                    }
                }
            }
            return returnvalue;
        }

        public void RefreshBerechtigungen(RaltaNo.ctrlUserRightsManagement.Rights_ChangedEventArgs e)
        {


        }

        /// <summary>
        /// Returns false as soon as any checked field is invalid, and sets or clears error signs
        /// along the way. For example, a correct but inactive department gives false and shows the
        /// sign; an incorrect department gives false without setting the sign.
        /// </summary>
        public bool CheckInput()
        {
            bool returnvalue = true;
            if (isStammdatenVisible)
            {
                // The || stops before reading Wert.Aktiv when the field is not correct, so Aktiv
                // is only read on a value that passed IstKorrekt.
                if (!feldAbteilung.IstKorrekt || !feldAbteilung.Wert.Aktiv)
                {
                    returnvalue = false;
                    if (feldAbteilung.IstKorrekt)
                    {
                        if (!feldAbteilung.Wert.Aktiv)
                        {
                            feldAbteilung.setErrorSign(true, "Die gewählte Abteilung ist nicht aktiv");
                        }
                    }
                }
                else
                {
                    // Valid input clears any earlier inactive sign.
                    feldAbteilung.setErrorSign(false, "Die gewählte Abteilung ist nicht aktiv");
                }

                if (!feldWarengruppe.IstKorrekt || !feldWarengruppe.Wert.Aktiv)
                {
                    returnvalue = false;
                    if (feldWarengruppe.IstKorrekt)
                    {
                        if (!feldWarengruppe.Wert.Aktiv)
                        {
                            feldWarengruppe.setErrorSign(true, "Die gewählte Warengruppe ist nicht aktiv");
                        }
                    }
                }
                else
                {
                    feldWarengruppe.setErrorSign(false, "Die gewählte Warengruppe ist nicht aktiv");
                }

                // Cost centres are judged by IstKorrekt alone. The inactive sign is added only
                // when a value is present, because the field is optional.
                if (!feldKostenstelle.IstKorrekt)
                {
                    returnvalue = false;
                    if (feldKostenstelle.Wert != null)
                    {
                        if (!feldKostenstelle.Wert.Aktiv)
                        {
                            feldKostenstelle.setErrorSign(true, "Die gewählte Kostenstelle ist nicht aktiv");
                        }
                    }
                }
                else
                {
                    feldKostenstelle.setErrorSign(false, "Die gewählte Kostenstelle ist nicht aktiv");
                }

                // The Dyn master fields rely on their own IstKorrekt; Anlagennummer is not checked
                // here.
                if (!feldInventarnummer.IstKorrekt)
                {
                    returnvalue = false;
                }

                if (!feldBezeichnung.IstKorrekt)
                {
                    returnvalue = false;
                }
                if (!feldMengeneinheit.IstKorrekt)
                {
                    returnvalue = false;
                }
            }
            // Additional fields are checked only when the master data passed, and only Dyn and
            // Kontakt fields are looked at; Script fields always pass.
            if (returnvalue)
            {
                foreach (Control feld in Panel.Controls)
                {
                    if (feld.GetType() == typeof(HuDatenfeldDyn))
                    {
                        HuDatenfeldDyn f = (HuDatenfeldDyn)feld;
                        if (!f.IstKorrekt)
                        {
                            returnvalue = false;
                            break;
                        }
                    }
                    else if (feld.GetType() == typeof(HuDatenfeldKontakt))
                    {
                        HuDatenfeldKontakt f = (HuDatenfeldKontakt)feld;
                        if (!f.IstKorrekt)
                        {
                            returnvalue = false;
                            break;
                        }
                    }
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// Reflects the last DetailsChanged result, not a fresh comparison.
        /// </summary>
        public bool Wurdegeaedert
        {
            get { return wurdegeaendert; }
        }

        /// <summary>
        /// Hides immediately, unlike the set methods. Load later reapplies the stored flags, so a
        /// call made before Load is undone unless the flags are cleared as well.
        /// </summary>
        public void hideStammdaten()
        {
            toolStrip1.Visible = false;
            pnlStammdaten.Visible = false;
        }

        #endregion

        public void showZusatzdaten()
        {
            lblHeaderZusatzfelder.Visible = true;
        }

        /// <summary>
        /// The additional fields live in this flow panel; callers add their controls here, and
        /// HasChanged and CheckInput scan it.
        /// </summary>
        public Control Panel
        {
            get { return flowLayoutPanelZusatzfelder; }
        }

        /// <summary>
        /// Actions are added before the reports are loaded. Errors while loading reports are
        /// swallowed so the stored visibility flags are still applied.
        /// </summary>
        private void InventarDetails_Load(object sender, EventArgs e)
        {
            fillActions();

            try
            {
                loadLLBerichte();
            }
            catch { }

            toolStrip1.Visible = isToolbarVisible;
            pnlStammdaten.Visible = isStammdatenVisible;
        }

        /// <summary>
        /// Adds an "LL Berichte" submenu with one button for each report of type Inventardetails
        /// that the user may open. For example, three rows with rights for one give a submenu with
        /// one button, and rights for none remove the submenu again.
        /// </summary>
        private void loadLLBerichte()
        {
            DataAccessParameterCollection DAPC = new DataAccessParameterCollection();
            string commandtext = "SELECT ID, Name FROM MOD_BERICHTE_DATASETS WHERE Typ = 'Inventardetails' ORDER By Name";
            DataTable dt = GlobalData.DB.DAL.getDataTable(commandtext, DAPC);
            if (dt != null)
            {
                // SubMenü LL Berichte
                ToolStripMenuItem reportsSub = new ToolStripMenuItem();
                if (dt.Rows.Count > 0)
                {
                    reportsSub.Text = "LL Berichte";
                    reportsSub.Size = new Size(158, 22);
                    toolStripDropDownButton1.DropDownItems.Add(reportsSub);
                }
                List<ListViewItem> result = new List<ListViewItem>();
                foreach (DataRow row in dt.Rows)
                {
                    string id = row["ID"].ToString();
                    // DataRow lookup by name ignores case when the match is unique, so "NAME"
                    // finds the selected Name column.
                    string name = row["NAME"].ToString();
                    ToolStripButton btn = new ToolStripButton();
                    // The tag keeps the report ID as text for LLReportBtn_Click.
                    btn.Tag = id;
                    btn.Text = name;
                    btn.Click += new EventHandler(LLReportBtn_Click);
                    btn.Size = new Size(158, 22);
                    // Each report is checked against its own right, named "LLBericht." followed by
                    // the report name.
                    if (GlobalData.UserRights.hasObjectRight("Report", "open", "LLBericht." + name))
                    {
                        reportsSub.DropDownItems.Add(btn);
                    }
                }
                // Removing a submenu that was never added does nothing, so this also covers a
                // query with no rows.
                if (reportsSub.DropDownItems.Count == 0)
                {
                    toolStripDropDownButton1.DropDownItems.Remove(reportsSub);

                }

            }

        }

        /// <summary>
        /// Opens the report whose ID is in the button's tag, with the item ID as its only
        /// parameter. The wait form is hidden before the preview opens. Errors go to the GarbeRa
        /// handler at ERROR_1.
        /// </summary>
        private void LLReportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripButton sender1 = (ToolStripButton)sender;
                string id_ = sender1.Tag.ToString();
                GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("Autogen133", GlobalData.CultureInfo));
                GlobalData.frmWait.Show();
                Application.DoEvents();
                Hashtable parameter = new Hashtable();
                parameter.Add("@int:INVENTARID", inventar.ID);
                GlobalData.frmWait.Hide();
                LLVorschau preview = new LLVorschau();
                preview.LoadReport(id_, parameter, true);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR_1, ex);
                new GarbeRa.GarbeRaHandler().Handle(exc);
            }
        }

        /// <summary>
        /// Keeps the master panel just tall enough for its header and flow panel after each resize.
        /// </summary>
        private void InventarDetails_Resize(object sender, EventArgs e)
        {
            pnlStammdaten.Height = lblHeaderStammdaten.Height + flowLayoutPanelStammdaten.Height;
            pnlStammdaten.Refresh();
        }

        /// <summary>
        /// Attached to DropDownOpened, so the server report menu is rebuilt every time the
        /// drop-down opens and reflects current rights and reports.
        /// </summary>
        private void toolStripDropDownButton1_DropDownOpening(object sender, EventArgs e)
        {
            loadServerBerichte();
            loadUebergabeprotokollBerichte();
        }

        private void loadUebergabeprotokollBerichte()
        {
        }

        private void loadServerBerichte()
        {
            // This flag holds true when the server reports item should be hidden. It is negated
            // where Visible is set at the end. It starts as true when the MivaLia plugin is
            // not loaded or not permitted, so no report server is queried in that case.
            bool bReportsMenuVisible = !GlobalData.isPluginLoaded_and_gotRights("MivaLia");
            if (!bReportsMenuVisible)
            {
                // Clearing first keeps repeated openings from stacking duplicate entries.
                serverberichteToolStripMenuItem.DropDownItems.Clear();

                #region "TreeStruct"
                ServerReportProvider reportRoot = new ServerReportProvider(GlobalData.DB.DAL, GlobalData.UserRights);
                TreeStruct<string> rootNode = reportRoot.GetServerReports("Inventar", "Inventardetail");
                // Only top-level nodes count. The menu stays hidden when the tree comes back
                // empty, even though the plugin is allowed.
                bReportsMenuVisible = rootNode.Nodes.Count == 0;
                // und hinzufügen in die [Berichte]-Kategorie
                ToolStripMenuItem ReportMenuItem = serverberichteToolStripMenuItem;
                foreach (Node<string> child in rootNode.Nodes)
                {
                    // A node with a tag is a report whose tag holds its path and becomes a
                    // clickable button. A node without a tag is a folder that becomes a submenu
                    // and is filled recursively.
                    if (child.Tag != null)
                    {
                        ToolStripButton tsDynReport = new ToolStripButton();
                        tsDynReport.Tag = child.Tag;
                        tsDynReport.Name = "#tsReport" + child.Value;
                        tsDynReport.Click += new System.EventHandler(this.ServerReportBtn_Click);
                        tsDynReport.Text = child.Value;
                        tsDynReport.Size = new System.Drawing.Size(158, 22);
                        ReportMenuItem.DropDownItems.Add(tsDynReport);
                    }
                    else
                    {
                        ToolStripMenuItem tsmReportMenu = new ToolStripMenuItem("#tsReport" + child.Value);
                        tsmReportMenu.Text = child.Value;
                        ReportMenuItem.DropDownItems.Add(tsmReportMenu);
                        if (child.Childnodes.Count > 0)
                            buildChildren(child, tsmReportMenu);
                    }
                }
                #endregion
            }

            this.serverberichteToolStripMenuItem.Visible = !bReportsMenuVisible;
        }


        /// <summary>
        /// Baumstruktur für die ServerReports aufbauen und SubMenüs anhand des Arrays bauen.
        /// </summary>
        /// <param name="parentnode">Baumelement dessen Kinder verarbeitet werden sollen</param>
        /// <param name="menuitemTarget">Zielbereich im Dropdownmenu</param>
        private void buildChildren(Node<string> parentnode, ToolStripMenuItem menuitemTarget)
        {
            // Applies the same leaf-or-folder rule one level down and recurses into each folder,
            // so the menu depth follows the depth of the report tree.
            foreach (Node<string> child in parentnode.Childnodes)
            {
                if (child.Tag != null)
                {
                    ToolStripButton tsDynReport = new ToolStripButton();
                    tsDynReport.Tag = child.Tag;
                    tsDynReport.Name = "#tsReport" + child.Value;
                    tsDynReport.Click += new System.EventHandler(this.ServerReportBtn_Click);
                    tsDynReport.Text = child.Value;
                    tsDynReport.Size = new System.Drawing.Size(158, 22);
                    menuitemTarget.DropDownItems.Add(tsDynReport);
                }
                else
                {
                    ToolStripMenuItem tsmReportMenu = new ToolStripMenuItem("#tsReport" + child.Value);
                    tsmReportMenu.Text = child.Value;
                    menuitemTarget.DropDownItems.Add(tsmReportMenu);
                    if (parentnode.Childnodes.Count > 0)
                    {
                        buildChildren(child, tsmReportMenu);
                    }
                }
            }
        }


        /// <summary>
        /// Eventverarbeitung für ServerReport-Knöpfe
        /// </summary>
        private void ServerReportBtn_Click(object sender, System.EventArgs e)
        {
            // Reads the report's parameters first. The dotted path is turned into a slash path for
            // that query, for example "Inventar.Detail" becomes "/Inventar/Detail", while
            // createContent_WebReport still gets the original dotted path.
            try
            {
                ToolStripButton reportButton = (ToolStripButton)sender;
                string reportDefinitionPath = reportButton.Tag.ToString();
                GlobalData.frmWait.setMessage("Öffne Report...");
                GlobalData.frmWait.Show();
                Application.DoEvents();
                WebReportViewer reportViewer = new WebReportViewer(GlobalData.ReportServername);
                string path = reportDefinitionPath.Replace(".", "/");
                if (!(path.StartsWith("/"))) path = "/" + path;
                GlobalData.frmWait.setMessage("Lade Berichtsparameter...");
                Application.DoEvents();
                Microsoft.Reporting.WinForms.ReportParameterInfoCollection pic = reportViewer.getParameter(path);
                bool shouldStart = true;
                Hashtable lparameter = new Hashtable();
                if (pic.Count > 0)
                {
                    foreach (Microsoft.Reporting.WinForms.ReportParameterInfo rpi in pic)
                    {
                        // Only INV_DET is filled, with the item ID. Without an item the report is
                        // not started and a message is shown. Other parameters are left to the
                        // report.
                        if (rpi.Name == "INV_DET")
                        {
                            shouldStart = false;
                            if (inventar != null)
                            {
                                int inv_det = inventar.ID;
                                lparameter.Add("INV_DET", inv_det);
                                shouldStart = true;
                            }
                            else
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("SELECTINV4RPT", GlobalData.CultureInfo));
                            }
                        }

                    }
                }
                if (shouldStart)
                    GlobalData.createContent_WebReport(reportDefinitionPath, lparameter);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR_1, ex);
                new GarbeRa.GarbeRaHandler().Handle(exc);
            }
            // Placed after the try and catch so the wait form closes on success and on error
            // alike.
            GlobalData.frmWait.Hide();
        }



        /// <summary>
        /// Einen Inventarreport erstellen. Zuerst soll immer die Version 2 erstmal ohne Einstellmöglichkeit aufgerufen werden.
        /// </summary>
        private void tsbtn_Bericht_Click(object sender, EventArgs e)
        {
            // Rereads the item from the database by ID. The report tables below come from the
            // database and the global caches, not from the values shown in the fields.
            DataRow invRow = GlobalData.DB.getInventar(inventar.ID).Rows[0];
            if (invRow.ItemArray.Length != 0)
            {
                int ID = Convert.ToInt32(invRow["ID"]);
                //Einen neuen Content mit einem Report als Inhalt erstellen
                GlobalData.frmWait.Show();
                Application.DoEvents();

                // Berichtstabelle laden mit allen Stammdatenfeldern. Section7 fragt dies ab.
                StandortBuilder standortBuilder = new StandortBuilder(GlobalData.DB.DAL);
                // The data set name and the table names below are what the report definition binds
                // to, so renaming them breaks the report.
                DataSet ds_Bericht = new DataSet("DSInventarDetail");
                DataTable table = GlobalData.DB.getInventarDetail(ID).Copy();
                ds_Bericht.Tables.Add(table);
                DataTable table_StandortBezeichnung = GlobalData.DB.getStandortBezeichnungANDMengeByInventar(ID).Copy();
                table_StandortBezeichnung.TableName = "TBL_Standorte";
                ds_Bericht.Tables.Add(table_StandortBezeichnung);

                // Turns check records into text columns. Status 0 is in progress, 1 finished
                // without defects and 2 finished with defects; for example, status 1 yields
                // "Prüfung erfolgreich abgeschlossen".
                DataTable pruefungen = GlobalData.DB.getPruefdefinitionsDataForReportByInventarID(ID).Copy();
                DataTable tbl_pruefungen = new DataTable();
                tbl_pruefungen.Columns.Add("Pruefungen");
                tbl_pruefungen.Columns.Add("Status");
                tbl_pruefungen.Columns.Add("Pruefer");
                tbl_pruefungen.Columns.Add("Datum");
                // One array is reused for every row; Rows.Add copies its values into a new row, so
                // later changes do not touch rows already added.
                String[] newrow = new string[4];
                foreach (DataRow row in pruefungen.Rows)
                {
                    newrow[0] = row["BESCHREIBUNG"].ToString();
                    switch (Convert.ToInt32(row["Status"]))
                    {
                        case 0:
                            newrow[1] = "Prüfung in Arbeit";
                            break;
                        case 1:
                            newrow[1] = "Prüfung erfolgreich abgeschlossen";
                            break;
                        case 2:
                            newrow[1] = "Prüfung mit Mängeln abgeschlossen";
                            break;
                    }
                    newrow[2] = row["Pruefer"].ToString();
                    // The date is formatted with the current culture's short date pattern.
                    newrow[3] = Convert.ToDateTime(row["Datum"].ToString()).ToShortDateString();

                    tbl_pruefungen.Rows.Add(newrow);
                }
                tbl_pruefungen.TableName = "TBL_PRUEFUNGEN";
                ds_Bericht.Tables.Add(tbl_pruefungen);

                DataTable tbl_FreiefelderDefinitionen = GlobalData.DB.getFeldDefinitionen_DatenByInventar(ID);
                tbl_FreiefelderDefinitionen.TableName = "TBL_FELDDEFINITIONEN";
                ds_Bericht.Tables.Add(tbl_FreiefelderDefinitionen);

                // Renaming by index depends on the add order above: inventory, locations, checks,
                // field definitions.
                ds_Bericht.Tables[0].TableName = "TBL_INVENTAR";
                ds_Bericht.Tables[1].TableName = "TBL_Standorte";
                ds_Bericht.Tables[2].TableName = "TBL_PRUEFUNGEN";
                ds_Bericht.Tables[3].TableName = "TBL_FELDDEFINITIONEN";

                // Text columns filled from the caches below. A missing ID or a cache miss leaves
                // the column empty.
                ds_Bericht.Tables["TBL_INVENTAR"].Columns.Add("Warengruppe");
                ds_Bericht.Tables["TBL_INVENTAR"].Columns.Add("Abteilung");
                ds_Bericht.Tables["TBL_INVENTAR"].Columns.Add("Kostenstelle");
                ds_Bericht.Tables["TBL_Standorte"].Columns.Add("Standorte");
                ds_Bericht.Tables["TBL_FELDDEFINITIONEN"].Columns.Add("Bezeichnung");

                // The filter limits the lookup to the row with this item's ID.
                foreach (DataRow row in ds_Bericht.Tables["TBL_INVENTAR"].Select("ID=" + ID))
                {
                    if (row["WarengruppenID"] != DBNull.Value)
                    {
                        Warengruppe tempwarengruppe = GlobalData.Warengruppen[Convert.ToInt32(row["WarengruppenID"])];
                        if (tempwarengruppe != null)
                            row["Warengruppe"] = tempwarengruppe.Bezeichnung;
                    }
                    if (row["AbteilungsID"] != DBNull.Value)
                    {
                        Abteilung tempabteilung = GlobalData.Abteilungen[Convert.ToInt32(row["AbteilungsID"])];
                        if (tempabteilung != null)
                            row["Abteilung"] = tempabteilung.Bezeichnung;
                    }
                    if (row["KostenstellenID"] != DBNull.Value)
                    {
                        Kostenstelle tempKostenstelle = GlobalData.Kostenstellen[Convert.ToInt32(row["KostenstellenID"])];
                        if (tempKostenstelle != null)
                            row["Kostenstelle"] = tempKostenstelle.Bezeichnung;
                    }
                }
                foreach (DataRow row in ds_Bericht.Tables["TBL_Standorte"].Rows)
                {
                    row["Standorte"] = row["Name"];
                    row["Menge"] = row["Menge"];
                }

                foreach (DataRow row in ds_Bericht.Tables["TBL_FELDDEFINITIONEN"].Rows)
                {
                    row["Bezeichnung"] = row["Name"];
                    row["Wert"] = row["Wert"];
                }
                GlobalData.createContent_Report("Inventar.Inventar.Inventardetails2@" + inventar.ID, (Hashtable)null, ds_Bericht, true);
            }
        }

        /// <summary>
        /// Opens a copy of the item by its ID; the button is visible only with the AddInventar
        /// right.
        /// </summary>
        private void tsbtn_Kopie_Click(object sender, EventArgs e)
        {
            GlobalData.createContent_InventarKopie(inventar.ID);
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (this.InventarDetailsClosed != null) this.InventarDetailsClosed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the barcode preview modally for the default printer. Without an item nothing
        /// happens.
        /// </summary>
        private void tsbtn_Druck_Click(object sender, EventArgs e)
        {
            if (inventar != null)
            {
                frmBarcodePreview frm = new frmBarcodePreview(GlobalData.PrinterName, inventar);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Asks first, then deletes. A container is deleted only when none of its locations or
        /// their child locations holds items; its empty locations are removed from the builder and
        /// the cache before the item. For example, with two locations where the second holds items,
        /// nothing is removed and the loaded-container message appears.
        /// </summary>
        private void tsbtnDelete_Click(object sender, EventArgs e)
        {

            BLL.InventarDB DB = new BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
            bool beladen = false;
            bool found = false;
            if (MessageBox.Show("Möchten sie dieses Inventar wirklich löschen?", "Inventar löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (inventar.IstContainer)
                {
                    // Prüfen, ob der Container leer ist, d.h. ob an ihm eine Inventarverknüpfung hängt.
                    StandortBuilder standortbuilder = new StandortBuilder(GlobalData.DB.DAL);
                    List<Standort> leereStandorte = new List<Standort>();

                    foreach (ZenraVo.BLL.Container con in inventar.Container)
                    {
                        // A location with items directly on it stops the loop at once.
                        if (GlobalData.DB.getInventarCount(con.Standort) > 0)
                        {
                            found = true;
                            beladen = true;
                            break;
                        }
                        else // Prüfen, ob der Standort Childstandort hat, an denen Gegenstände verfügbar sind.
                        {
                            // Empty locations are collected as they are checked and removed from the
                            // builder and the global cache only when none is loaded, before the item itself is deleted.
                            Standort st = GlobalData.Standorte[con.Standort];
                            // Otherwise the child locations are searched recursively, and any hit
                            // also stops the loop.
                            if (checkStandortChildren_OnIventar(st, false))
                            {
                                found = true;
                                beladen = true;
                                break;
                            }
                            leereStandorte.Add(st);
                        }
                    }
                    // found and beladen are always set together, so exactly one of the two blocks
                    // below runs.
                    if (!found)
                    {
                        foreach (Standort st in leereStandorte)
                        {
                            standortbuilder.removeStandort(st);
                            GlobalData.Standorte.Remove(st);
                        }
                        DB.deleteInventar(inventar.ID, GlobalData.CurrentUser);

                        if (OnInventarDeleted != null) OnInventarDeleted(inventar);
                    }
                    if (beladen)
                    {
                        MessageBox.Show("Das Inventar ist ein beladener Container. Bitte weisen sie das untergeordnete Inventar vorher einem anderen Standort zu.", "Beladener Container", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else
                {
                    // Items that are not containers are deleted without any location check.
                    DB.deleteInventar(inventar.ID, GlobalData.CurrentUser);
                    if (OnInventarDeleted != null) OnInventarDeleted(inventar);
                }

            }
        }

        /// <summary>
        /// Rekursive Funktion checkt, ob ein bestimmter Standort im Baum des Containers liegt. 
        /// Besonderheit: falls sich kein Inventar im Container befindet, der Standort aber auch als standort eines 
        /// anderen Containers definiert ist, wird dieser auch nicht gefunden.
        /// </summary>
        /// <param name="Standort"></param>
        /// <returns></returns>
        public bool checkStandortChildren_OnIventar(Standort Standort, bool found)
        {
            // Depth-first search: returns true at the first location, itself or a descendant, that
            // holds items, and false for null or a tree without items. The found argument is only
            // passed on.
            if (Standort != null)
            {
                if (GlobalData.DB.getInventarCount(Standort.ID) > 0)
                {
                    return true;
                }
                foreach (Standort sub in Standort.Childs.Values)
                {
                    if (checkStandortChildren_OnIventar(sub, found))
                        return true;
                }
            }
            return false;
        }

        private void fillActions()
        {
            // Actions come from the service container; without an action manager no buttons are
            // added.
            ElnoNoIvActionManager.IActionManager temp = (ElnoNoIvActionManager.IActionManager)GlobalData.ServiceContainer.GetService(typeof(ElnoNoIvActionManager.IActionManager));
            if (temp != null)
            {
                List<object> o = temp.GetActions(typeof(IInventarDetailsAction));
                // One separator is placed before the first permitted action only. For example,
                // three actions with rights for two give one separator and two buttons.
                bool separated = true;
                foreach (IInventarDetailsAction IAction in o)
                {
                    if (GlobalData.UserRights.hasObjectRight("Function", "open", IAction.RechteCodeKey))
                    {
                        if (separated)
                        {
                            toolStrip1.Items.Add(new ToolStripSeparator());
                            separated = false;
                        }

                        ToolStripButton newAction = new ToolStripButton(IAction.Bezeichnung.ToString());
                        newAction.Click += new EventHandler(actionbutton_Click);
                        // The tag holds the action object so the click handler can call it.
                        newAction.Tag = IAction;
                        newAction.AutoSize = true;

                        if (IAction.ActionIcon != null)
                            newAction.Image = IAction.ActionIcon;

                        toolStrip1.Items.Add(newAction);
                    }
                }
            }
        }

        /// <summary>
        /// The right is checked again at click time, and nothing happens without an item.
        /// </summary>
        private void actionbutton_Click(object sender, EventArgs e)
        {
            ToolStripButton tssender = (ToolStripButton)sender;
            IInventarDetailsAction IInventarListAct = (IInventarDetailsAction)tssender.Tag;
            if (IInventarListAct != null)
            {
                if (GlobalData.UserRights.hasObjectRight("Function", "open", IInventarListAct.RechteCodeKey))
                {
                    if (this.inventar != null)
                        IInventarListAct.Do(inventar.ID);
                }
            }
        }

        #region "Testaction - überarbeitet"
        /// <summary>
        /// Builds a handover report from the item's detail row and one row of field values. The
        /// report gets its own data set name and table names, which must match what the report
        /// expects.
        /// </summary>
        private void übergabeprotokolberichteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow invRow = GlobalData.DB.getInventar(inventar.ID).Rows[0];
            if (invRow.ItemArray.Length != 0)
            {
                int ID = Convert.ToInt32(invRow["ID"]);
                //Einen neuen Content mit einem Report als Inhalt erstellen
                GlobalData.frmWait.Show();
                Application.DoEvents();

                // Berichtstabelle laden mit allen Stammdatenfeldern. Section7 fragt dies ab.
                DataSet ds_Bericht = new DataSet("DSInventarUebergabeprotokoll");

                DataTable table = GlobalData.DB.getInventarDetail(ID).Copy();
                table.TableName = "TBL_INVENTAR";
                ds_Bericht.Tables.Add(table);
                ds_Bericht.Tables["TBL_INVENTAR"].Columns.Add("Kostenstelle");

                // Each column name of the typed table is used as a field definition name to look
                // up this item's value, so the table's columns decide which fields are fetched.
                DSInventarUebergabeprotokoll.TBL_INVENTAR_DATENDataTable invData = new HuDREPORTS.DataSets.DSInventarUebergabeprotokoll.TBL_INVENTAR_DATENDataTable();
                invData.TableName = "TBL_INVENTAR_DATEN";
                ds_Bericht.Tables.Add(invData);
                DataRow newRow = invData.NewRow();
                foreach (DataColumn invDataColumn in invData.Columns)
                {
                    newRow[invDataColumn.ColumnName] = Convert.ToString(GlobalData.DB.getInventarDatenByIDAndFelddefinition(ID, invDataColumn.ColumnName));
                }
                invData.Rows.Add(newRow);

                // Only the cost centre name is resolved from the cache here; a missing ID or a
                // cache miss leaves it empty.
                if (ds_Bericht.Tables["TBL_INVENTAR"].Rows[0]["KostenstellenID"] != DBNull.Value)
                {
                    Kostenstelle tempKostenstelle = GlobalData.Kostenstellen[Convert.ToInt32(ds_Bericht.Tables[0].Rows[0]["KostenstellenID"])];
                    if (tempKostenstelle != null)
                        ds_Bericht.Tables[0].Rows[0]["Kostenstelle"] = tempKostenstelle.Bezeichnung;
                }

                GlobalData.createContent_Report("Inventar.Inventar.Inventardetails3@" + inventar.ID, (Hashtable)null, ds_Bericht, true);
            }
        }
        #endregion

        /// <summary>
        /// Event subscriptions are removed first so cache events cannot reach fields being
        /// disposed. The controls in Felder are then disposed by exact type, with errors swallowed,
        /// before the usual component and base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            killEventHandler();

            if (Felder != null)
            {
                try
                {
                    foreach (Control feld in Felder)
                    {
                        if (feld.GetType() == typeof(HuDatenfeldDyn))
                        {
                            HuDatenfeldDyn f = (HuDatenfeldDyn)feld;
                            f.Dispose();
                            f = null;
                        }
                        else if (feld.GetType() == typeof(HuDatenfeldKontakt))
                        {
                            HuDatenfeldKontakt f = (HuDatenfeldKontakt)feld;
                            f.Dispose();
                            f = null;
                        }
                        if (feld.GetType() == typeof(HuDatenfeldScript))
                        {
                            HuDatenfeldScript f = (HuDatenfeldScript)feld;
                            f.Dispose();
                            f = null;
                        }
                    }
                }
                catch { }
            }

            // Set after the subscriptions are gone; saveAktualisierung reads it to stop raising
            // the Warengruppe event.
            this.isdisposing = disposing;
            if (disposing && (components != null))
            {
                components.Dispose();
            }


            base.Dispose(disposing);
        }

        /// <summary>
        /// Disposed in Dispose only when it has been set.
        /// </summary>
        private IContainer components = null;

    }
}
