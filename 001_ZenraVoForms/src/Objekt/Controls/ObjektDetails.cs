/*
 * Shows and edits one BLL.Objekt in a WinForms user control with three areas. The first holds the
 * master fields (Bezeichnung, Objektnummer, Nutzungsart, Brandschaupflichtig and the inspection
 * interval). The second holds additional fields, reached through Felder and Panel. The third is an
 * ordered list of Einsatzrelevante Felder that is built by drag and drop. Edits in any field
 * control raise HasChanged, which reaches DetailsChanged; the save button is enabled only when
 * CheckInput and HasChanged both pass. SaveAktualisierung writes changed master fields through
 * ObjektDB and inserts, updates or deletes additional field values through GlobalData.DB. It then
 * syncs the relevance list from the shared draggedFeldIds and removedFeldIDs lists. Intervals are
 * stored in minutes and shown as a count of Monate, Wochen or Tage by SetIntervall.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using DataTable = System.Data.DataTable;
using System.Windows.Forms;
using System.Collections;
using ZenraVo.DAL;
using ElnoNoIvCTRInventar.Contract;
using System.Drawing.Printing;

namespace ZenraVo.Forms.Objekt.Controls
{
    /// <summary>
    /// Only the constructors that take an Objekt build the master fields and the relevance list.
    /// The parameterless constructor only lays out, formats and translates the empty control.
    /// </summary>
    public class ObjektDetails : UserControl
    {
        #region Variablen und Props
        /// <summary>
        /// ObjektDetailsSaved is raised at the end of every SaveAktualisierung run, even when
        /// writes for single additional fields failed and were skipped.
        /// </summary>
        public delegate void ObjektDetailsSavedEventHandler(object sender, EventArgs e);
        public event ObjektDetailsSavedEventHandler ObjektDetailsSaved;
        /// <summary>
        /// ObjektDetailsChanged is raised on every DetailsChanged call, after the save button state
        /// has been updated, so listeners see the new state.
        /// </summary>
        public delegate void ObjektDetailsChangedEventHandler(object sender, EventArgs e);
        public event ObjektDetailsChangedEventHandler ObjektDetailsChanged;
        /// <summary>
        /// ObjektDetailsClosed is raised by tsbtnClose_Click with EventArgs.Empty; the control does
        /// not hide or dispose itself.
        /// </summary>
        public delegate void ObjektDetailsClosedEventHandler(object sender, EventArgs e);
        public event ObjektDetailsClosedEventHandler ObjektDetailsClosed;
        /// <summary>
        /// NutzungsartChanged is raised from SaveAktualisierung with the Nutzungsart field's value,
        /// whether or not the user confirmed writing it to the database.
        /// </summary>
        public delegate void ObjektDetailsNutzungsartChanged(object sender, NutzungartChangedEventArgs e);
        public event ObjektDetailsNutzungsartChanged NutzungsartChanged;
        public delegate void Brandschaupflichtig_Changed(object sender, EventArgs e);
        public event Brandschaupflichtig_Changed OnBrandschaupflichtig_Changed;
        public delegate void NutzungsartIntervallVerwenden_Changed(object sender, EventArgs e);
        public event NutzungsartIntervallVerwenden_Changed OnNutzungsartIntervallVerwenden_Changed;

        /// <summary>
        /// Additional field controls that SaveAktualisierung walks and that Load counts. The getter
        /// returns the live list, so items a caller adds are saved. HasChanged and CheckInput read
        /// Panel.Controls instead of this list.
        /// </summary>
        public List<Control> Felder
        {
            get { return this.felder; }
        }

        /// <summary>
        /// Nutzungsart Changed Event Args
        /// </summary>
        public class NutzungartChangedEventArgs : EventArgs
        {
            private ZenraVo.BLL.Nutzungsart neueNutzungsart;

            /// <summary>
            /// Holds the Nutzungsart selected in the field at save time.
            /// </summary>
            public NutzungartChangedEventArgs(ZenraVo.BLL.Nutzungsart pNeueNutzungsart)
            {
                this.neueNutzungsart = pNeueNutzungsart;
            }

            public ZenraVo.BLL.Nutzungsart NeueNutzungsart
            {
                get { return neueNutzungsart; }
            }
        }

        /// <summary>
        /// Applied to toolStrip1 only in Load, so setToolbarVisible must be called before the
        /// control loads.
        /// </summary>
        private bool isToolbarVisible = true;
        /// <summary>
        /// Applied to pnlStammdaten in Load. HasChanged and CheckInput also read it on every call
        /// and skip the master fields while it is false.
        /// </summary>
        private bool isStammdatenVisible = true;
        private BLL.Objekt objekt;
        

        /// <summary>
        /// Optional grid row kept in step on save. A column named after a field's Spaltenname
        /// receives the saved text, or DBNull after a delete. It stays null when the DataRow
        /// constructor was not used.
        /// </summary>
        private System.Data.DataRow rowData;
        /// <summary>
        /// Field control picked up by feld_Click in the Zusatzfelder panel. The relevance panel's
        /// DragDrop reads it instead of the drag data, and the drop does not clear it.
        /// </summary>
        private object felddragged;
        /// <summary>
        /// Relevance entry picked up by einsatzrelevantesfeld_MouseDown; pnlPapierkorb_DragDrop
        /// removes it and then resets it to null.
        /// </summary>
        private object einsatzrelevantesfeld_dragged;
        /// <summary>
        /// Ordered FeldDefinitionIDs currently shown in the relevance panel. The 1-based index of
        /// an ID gives both the 'n) ' label prefix and the position that
        /// addFeld_EinsatzrelevanteFelder stores.
        /// </summary>
        private List<int> draggedFeldIds;
        /// <summary>
        /// FeldDefinitionIDs taken out of the relevance panel since the last load; the next save
        /// deletes each of them from the database.
        /// </summary>
        private List<int> removedFeldIDs;
        /// <summary>
        /// Holds the entry being removed for the duration of a removal; it is reset to null right
        /// after.
        /// </summary>
        private CTR.HuDatenfeldDyn selectedFeld;
        private List<Control> felder = new List<Control>();
        
        /// <summary>
        /// Datenfelder Stammdaten
        /// </summary>
        private CTR.HuDatenfeldDyn feldBezeichnung = new CTR.HuDatenfeldDyn(ZenraVo.GlobalData.DB.DAL);
        private CTR.HuDatenfeldDyn feldObjektnummer = new CTR.HuDatenfeldDyn(ZenraVo.GlobalData.DB.DAL);

        /// <summary>
        /// Created in InitStammfelder, so it stays null when the parameterless constructor is used.
        /// </summary>
        private CTR.HuDatenfeld<ZenraVo.BLL.Nutzungsart> feldNutzungsart;
        /// <summary>
        /// Holds the Brandschaupflichtig flag; SaveAktualisierung shows or hides the interval
        /// controls after this value is saved.
        /// </summary>
        private CTR.HuDatenfeldDyn feldBrandschaupflichtig = new CTR.HuDatenfeldDyn(ZenraVo.GlobalData.DB.DAL);

        /// <summary>
        /// Shows the interval as a count plus an IntervalKey. SetIntervall turns stored minutes
        /// into that pair, and SaveAktualisierung turns the pair back into minutes.
        /// </summary>
        private CTR.HuDatenfeldIntervall huDatenfeldZeitIntervall = new CTR.HuDatenfeldIntervall();
        /// <summary>
        /// BIT field. When true, the Objekt takes its interval from the Nutzungsart, and
        /// SaveAktualisierung stores 0 minutes for the Objekt.
        /// </summary>
        private CTR.HuDatenfeldDyn huDatenfeldNutzungsartIntervallVerwenden = new CTR.HuDatenfeldDyn();

        /// <summary>
        /// Gates the relevance-list part of the save. fill_EinsatzRelevanteFelder sets it whenever
        /// at least one row is loaded, and every drop or removal in the relevance panel sets it
        /// too.
        /// </summary>
        private bool einsatzrelevanteFelder_hasChanged = false;
        
        #endregion

        #region Steuerelemente
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelZusatzfelder;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelStammdaten;
        private System.Windows.Forms.Panel pnlStammdaten;
        private System.Windows.Forms.Label lblHeaderStammdaten;
        private System.Windows.Forms.Panel pnlZusatzfelder;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlEinsatzrelevanteFelder;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelEinsatzrelevanteFelder;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.WebBrowser webBrowserEinsatzFelder;
        private System.Windows.Forms.Panel pnlPapierkorb;
        private System.Windows.Forms.Panel pnl_header;
        private System.Windows.Forms.Label lblHeaderEinsatzrelevantefelder;
        private System.Windows.Forms.Button btnCloseBeziehungen;
        public System.Windows.Forms.Label lblHeaderZusatzfelder;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ObjektDetails()
        {
            // The designer controls must exist before the panels below are touched.
            InitializeComponent();

            // The Zusatzfelder panel takes the space left over by the other docked panels.
            this.pnlZusatzfelder.Dock = DockStyle.Fill;

            // These lists stay empty here because no relevance entries are loaded without an
            // Objekt.
            draggedFeldIds = new List<int>();
            removedFeldIDs = new List<int>();

            // Applies the global field formatting to every child control.
            GlobalData.Feldformat.Format(this);

            // Translates the control texts for the current language; it runs last so the
            // translation also covers texts set earlier.
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this as System.Windows.Forms.Control);
        }

        /// <summary>
        /// "Konstruktoer"
        /// </summary>
        /// <param name="pObjekt">Objekt</param>
        /// <param name="pRowData">DataRow</param>
        public ObjektDetails(BLL.Objekt pObjekt, DataRow pRowData)
        {
            // objekt is set and subscribed before InitializeComponent. InitStammfelder and
            // fill_EinsatzRelevanteFelder read it afterwards.
            this.objekt = pObjekt;
            // objekt_Changed rebinds the matching master field whenever the Objekt reports a
            // changed column.
            this.objekt.Changed += new BLL.Objekt.ChangedDelegate(objekt_Changed);
            // Kept for SaveAktualisierung, which writes saved values into this row.
            this.rowData = pRowData;
            InitializeComponent();

            // InitStammfelder fills flowLayoutPanelStammdaten, so it must follow
            // InitializeComponent.
            InitStammfelder();

            this.pnlZusatzfelder.Dock = DockStyle.Fill;

            // Both lists must exist before fill_EinsatzRelevanteFelder, which clears them and
            // refills draggedFeldIds.
            draggedFeldIds = new List<int>();
            removedFeldIDs = new List<int>();
            // Loads the stored relevance entries of this Objekt into the relevance panel.
            fill_EinsatzRelevanteFelder();

            GlobalData.Feldformat.Format(this);

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this as System.Windows.Forms.Control);
        }

        /// <summary>
        /// "Konstruktoer"
        /// </summary>
        /// <param name="pObjekt">Objekt</param>
        public ObjektDetails(BLL.Objekt pObjekt)
        {
            // Same steps as the DataRow overload, with two differences: rowData stays null, so no
            // grid row is written on save, and Feldformat.Format is not called.
            this.objekt = pObjekt;
            this.objekt.Changed += new BLL.Objekt.ChangedDelegate(objekt_Changed);
            InitializeComponent();

            InitStammfelder();

            this.pnlZusatzfelder.Dock = DockStyle.Fill;

            draggedFeldIds = new List<int>();
            removedFeldIDs = new List<int>();
            fill_EinsatzRelevanteFelder();

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this as System.Windows.Forms.Control);
        }
        
        /// <summary>
        /// Rebuilds the relevance panel from the database. It resets draggedFeldIds and
        /// removedFeldIDs, so any unsaved drops or removals are discarded. It then adds one
        /// read-only entry per stored row, in row order, and records its ID.
        /// </summary>
        public void fill_EinsatzRelevanteFelder()
        {
            draggedFeldIds.Clear();
            removedFeldIDs.Clear();
            this.flowLayoutPanelEinsatzrelevanteFelder.Controls.Clear();
            // One row per stored relevance entry of this Objekt; the row order sets the numbering
            // shown in the labels.
            DataTable dtEinsatzrelevanteFelder = GlobalData.DB.getEinsatzrelevanteFelder_ByObjektID(objekt.ID);
            foreach (DataRow rowFeld in dtEinsatzrelevanteFelder.Rows)
            {
                #region Dynamisches Datenfeld
                // Only DatenTypCode 'Kontakt' builds a HuDatenfeldKontakt; every other type
                // becomes a HuDatenfeldDyn. No value is bound here. toolStripButton1_Click later
                // copies values into the HuDatenfeldDyn entries.
                if (rowFeld["DatenTypCode"].ToString() != "Kontakt")
                {

                    int feldID = Convert.ToInt32(rowFeld["FeldDefinitionsID"].ToString());
                    // The ID is appended before the label is built, so the IndexOf call below
                    // finds it. If an ID appears twice, IndexOf returns its first position for
                    // both entries.
                    draggedFeldIds.Add(feldID);

                    CTR.HuDatenfeldDyn huDatenfeld = new CTR.HuDatenfeldDyn();
                    huDatenfeld.ColorControl = Color.FromArgb(0, 89, 155);
                    huDatenfeld.FeldDefinitionID = Convert.ToInt32(rowFeld["FeldDefinitionsID"].ToString());
                    huDatenfeld.Bezeichnung = rowFeld["Name"].ToString();
                    // The entry is a read-only copy; values are edited only in the additional
                    // fields.
                    huDatenfeld.Editierbar = false;

                    // The menu item's Tag points to its menu, and the menu's Tag points to the
                    // entry. entfernenToolStripMenuItem_Click follows that chain back to the entry
                    // it must remove.
                    ContextMenuStrip cms = new ContextMenuStrip();
                    cms.Items.Add("entfernen");
                    cms.Items[0].Click += new EventHandler(entfernenToolStripMenuItem_Click);
                    cms.Items[0].Tag = cms;
                    huDatenfeld.ContextMenuStrip = cms;
                    cms.Tag = huDatenfeld;
                    // Set on the label as well, so a right click on the label opens the same menu.
                    huDatenfeld.lblBezeichnung.ContextMenuStrip = cms;
                    // A left-button drag from the entry or its label hands it to pnlPapierkorb for
                    // removal.
                    huDatenfeld.MouseDown += new MouseEventHandler(einsatzrelevantesfeld_MouseDown);
                    huDatenfeld.lblBezeichnung.MouseDown += new MouseEventHandler(einsatzrelevantesfeld_MouseDown);
                    this.flowLayoutPanelEinsatzrelevanteFelder.Controls.Add(huDatenfeld);

                    // Example: the third row with Name 'Ausgang' gets index 2, so its label
                    // becomes '3) Ausgang'.
                    string bezeichnung = (draggedFeldIds.IndexOf(huDatenfeld.FeldDefinitionID) + 1).ToString() + ") " + huDatenfeld.Bezeichnung;

                    huDatenfeld.Bezeichnung = bezeichnung;

                    // Marks the list as changed, so the next save checks every loaded ID again.
                    einsatzrelevanteFelder_hasChanged = true;
                #endregion
                }
                #region Kontaktdatenfeld
                else
                {
                    int feldID = Convert.ToInt32(rowFeld["FeldDefinitionsID"].ToString());
                    draggedFeldIds.Add(feldID);

                    // Built without the DAL argument, unlike the contact copy made in the DragDrop
                    // handler.
                    CTR.HuDatenfeldKontakt huDatenfeld = new CTR.HuDatenfeldKontakt();
                    huDatenfeld.ColorControl = Color.FromArgb(0, 89, 155);
                    huDatenfeld.FeldDefinitionID = Convert.ToInt32(rowFeld["FeldDefinitionsID"].ToString());
                    // ModulName 'Objekt' is also set on contact copies made by drag and drop.
                    huDatenfeld.ModulName = "Objekt";
                    huDatenfeld.Bezeichnung = rowFeld["Name"].ToString();
                    huDatenfeld.Editierbar = false;

                    ContextMenuStrip cms = new ContextMenuStrip();
                    cms.Items.Add("entfernen");
                    cms.Items[0].Click += new EventHandler(entfernenToolStripMenuItem_Click);
                    cms.Items[0].Tag = cms;
                    huDatenfeld.ContextMenuStrip = cms;
                    cms.Tag = huDatenfeld;
                    huDatenfeld.lblBezeichnung.ContextMenuStrip = cms;
                    huDatenfeld.MouseDown += new MouseEventHandler(einsatzrelevantesfeld_MouseDown);
                    huDatenfeld.lblBezeichnung.MouseDown += new MouseEventHandler(einsatzrelevantesfeld_MouseDown);
                    this.flowLayoutPanelEinsatzrelevanteFelder.Controls.Add(huDatenfeld);

                    string bezeichnung = (draggedFeldIds.IndexOf(huDatenfeld.FeldDefinitionID) + 1).ToString() + ") " + huDatenfeld.Bezeichnung;

                    huDatenfeld.Bezeichnung = bezeichnung;

                    einsatzrelevanteFelder_hasChanged = true;
                #endregion
                }
            }
        }

        /// <summary>
        /// Rebinds only the field whose column changed, using that field's own current Wert.
        /// Columns not listed here are ignored.
        /// </summary>
        private void objekt_Changed(object sender, BLL.Objekt.ChangedEventArgs e)
        {
            switch (e.Spalte)
            {
                case BLL.Objekt.ChangedEventArgs.SpalteEnum.Bezeichnung:
                    feldBezeichnung.bindControl((object)feldBezeichnung.Wert);
                    break;
                case BLL.Objekt.ChangedEventArgs.SpalteEnum.Objektnummer:
                    feldObjektnummer.bindControl((object)feldObjektnummer.Wert);
                    break;
                case BLL.Objekt.ChangedEventArgs.SpalteEnum.Brandschaupflichtig:
                   feldBrandschaupflichtig.bindControl((object)feldBrandschaupflichtig.Wert);
                    break;
                case BLL.Objekt.ChangedEventArgs.SpalteEnum.Nutzungsart:
                    // The Nutzungsart field binds the BLL.Nutzungsart value directly, with no
                    // object cast.
                    this.feldNutzungsart.bindControl(this.feldNutzungsart.Wert);
                    break;
                case BLL.Objekt.ChangedEventArgs.SpalteEnum.Intervall:
                    // The interval rebinds with its current IntervalKey and with its Wert
                    // converted to int.
                    this.huDatenfeldZeitIntervall.bindControl(huDatenfeldZeitIntervall.IntervalKey, Convert.ToInt32(huDatenfeldZeitIntervall.Wert));
                    break;
            }
        }

        #endregion

        #region Felder initialisieren
        

        /// <summary>
        /// Die Stammdaten-Felder werden initalisiert;
        /// es wird bestimmt, wie das jeweilige Feld anzuzeigen bzw. nicht anzuzeigen ist
        /// </summary>
        private void InitStammfelder()
        {

            // Clearing first keeps a repeated call from leaving duplicate controls in the panel.
            this.flowLayoutPanelStammdaten.Controls.Clear();

            #region Bezeichnung
            // The label text comes from the resource manager for the current culture.
            this.feldBezeichnung.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen248", GlobalData.CultureInfo);
            this.feldBezeichnung.Sichtbar = true;
            this.feldBezeichnung.Editierbar = true;
            this.feldBezeichnung.Berechtigt = true;
            this.feldBezeichnung.DatenTyp = "VARCHAR";
            this.feldBezeichnung.Spaltenname = "Bezeichnung";
            this.feldBezeichnung.ColorControl = Color.FromArgb(0, 89, 155);
            this.feldBezeichnung.ColorPflichtfeld1 = Color.IndianRed;
            this.feldBezeichnung.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            // Because this field is mandatory and VARCHAR, CheckInput rejects a Bezeichnung that
            // is empty or only whitespace.
            this.feldBezeichnung.Pflichtfeld = true;
            // Binds the Objekt's current Bezeichnung as the starting value of the field.
            this.feldBezeichnung.bindControl(this.objekt.Bezeichnung);

            // Every edit goes to DetailsChanged, which re-evaluates the save button.
            this.feldBezeichnung.HasChanged += new CTR.HuDatenfeldDyn.HasChangedEventHandler(DetailsChanged);

            #region Objektnummer
            feldObjektnummer.Bezeichnung = "Objektnummer";
            this.feldObjektnummer.Sichtbar = true;
            this.feldObjektnummer.Editierbar = true;
            this.feldObjektnummer.Berechtigt = true;
            this.feldObjektnummer.DatenTyp = "VARCHAR";
            this.feldObjektnummer.Spaltenname = "Objektnummer";
            this.feldObjektnummer.ColorControl = Color.FromArgb(0, 89, 155);
            this.feldObjektnummer.ColorPflichtfeld1 = Color.IndianRed;
            this.feldObjektnummer.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            // Objektnummer is optional, so an empty value passes CheckInput.
            this.feldObjektnummer.Pflichtfeld = false;
            this.feldObjektnummer.bindControl(this.objekt.Objektnummer);

            feldObjektnummer.HasChanged += new CTR.HuDatenfeldDyn.HasChangedEventHandler(DetailsChanged);
            #endregion

            #endregion

            #region Nutzungsart


            // Generic field over BLL.Nutzungsart; its choices come from GlobalData.Nutzungsarten.
            // CheckInput compares exact types against HuDatenfeldDyn and HuDatenfeldKontakt, so
            // this field is not checked there.
            this.feldNutzungsart = new CTR.HuDatenfeld<BLL.Nutzungsart>();
            this.feldNutzungsart.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen249", GlobalData.CultureInfo);
            this.feldNutzungsart.Pflichtfeld = true;
            this.feldNutzungsart.bindControl(this.objekt.NutzungsArt);
            this.feldNutzungsart.Stammdaten = GlobalData.Nutzungsarten;
            this.feldNutzungsart.UserRights = GlobalData.UserRights;
            this.feldNutzungsart.HasChanged += new CTR.HuDatenfeld<BLL.Nutzungsart>.HasChangedEventHandler(DetailsChanged);

            #endregion

            #region Pflichtbegehung
            #region Brandschaupflichtig
            this.feldBrandschaupflichtig.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen250", GlobalData.CultureInfo);
            this.feldBrandschaupflichtig.Sichtbar = true;
            this.feldBrandschaupflichtig.Editierbar = true;
            this.feldBrandschaupflichtig.Berechtigt = true;
            // BIT data type. CheckInput's empty-value test applies to VARCHAR only, so it does not
            // test this value.
            this.feldBrandschaupflichtig.DatenTyp = "BIT";
            this.feldBrandschaupflichtig.Spaltenname = "Brandschaupflichtig";
            this.feldBrandschaupflichtig.ColorControl = Color.FromArgb(0, 89, 155);
            this.feldBrandschaupflichtig.ColorPflichtfeld1 = Color.IndianRed;
            this.feldBrandschaupflichtig.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            this.feldBrandschaupflichtig.Pflichtfeld = true;
            // Binds the stored flag; InitStammfelder later reads the same flag to set the interval
            // controls' visibility.
            this.feldBrandschaupflichtig.bindControl(this.objekt.BrandschauPflichtig);
            this.feldBrandschaupflichtig.HasChanged += new CTR.HuDatenfeldDyn.HasChangedEventHandler(DetailsChanged);
            #endregion
            #endregion

            #region Prüfkzyklus
            #region Intervall
            // This field's HasChanged is wired further down, after its initial value is set.
            this.huDatenfeldZeitIntervall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitIntervall.Bezeichnung = "Intervall";
            this.huDatenfeldZeitIntervall.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
            this.huDatenfeldZeitIntervall.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldZeitIntervall.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.huDatenfeldZeitIntervall.Name = "huDatenfeldZeitIntervall";
            this.huDatenfeldZeitIntervall.Pflichtfeld = false;
            this.huDatenfeldZeitIntervall.Regel = null;
            this.huDatenfeldZeitIntervall.RegelToolTip = null;
            // Wert starts as null; SetIntervall sets the real value below.
            this.huDatenfeldZeitIntervall.Wert = null;
            #endregion
            #region Intervall aus Nutzungsart verwenden
            this.huDatenfeldNutzungsartIntervallVerwenden.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldNutzungsartIntervallVerwenden.Bezeichnung = "Intervall aus Nutzungsart";
            this.huDatenfeldNutzungsartIntervallVerwenden.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
            this.huDatenfeldNutzungsartIntervallVerwenden.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldNutzungsartIntervallVerwenden.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.huDatenfeldNutzungsartIntervallVerwenden.Name = "huDatenfeldNutzungsartIntervallVerwenden";
            this.huDatenfeldNutzungsartIntervallVerwenden.Pflichtfeld = false;
            this.huDatenfeldNutzungsartIntervallVerwenden.Regel = null;
            this.huDatenfeldNutzungsartIntervallVerwenden.RegelToolTip = null;
            this.huDatenfeldNutzungsartIntervallVerwenden.Wert = null;
            this.huDatenfeldNutzungsartIntervallVerwenden.DatenTyp = "BIT";
            // HuDatenfeldNutzungsartIntervallVerwenden_HasChanged switches the shown interval
            // between the Objekt's own value and the Nutzungsart's value. It does not call
            // DetailsChanged itself.
            this.huDatenfeldNutzungsartIntervallVerwenden.HasChanged += new CTR.HuDatenfeldDyn.HasChangedEventHandler(HuDatenfeldNutzungsartIntervallVerwenden_HasChanged);
            #endregion
            #endregion

            #region Layout Stammdaten
            // Werte setzen
            int? intervallMinutes = objekt.Intervall;
            // Read even when the Objekt has its own interval, so NutzungsArt must not be null at
            // this point.
            int? intervallMinutesNutzungsart = objekt.NutzungsArt.Intervall;

            // An own interval counts only when it is positive; null, 0 or a negative value falls
            // back to the Nutzungsart. Saving with the checkbox set stores 0, so this branch
            // restores the checkbox on the next load.
            if ((intervallMinutes != null) && (intervallMinutes > 0))
            {
                SetIntervall(intervallMinutes, true);
                // The checkbox starts unchecked because the Objekt has its own interval.
                huDatenfeldNutzungsartIntervallVerwenden.bindControl(false);
            }
            else
            {
                // If the Nutzungsart interval is null as well, SetIntervall shows 2 Monate.
                SetIntervall(intervallMinutesNutzungsart, true);
                huDatenfeldNutzungsartIntervallVerwenden.bindControl(true);
                // The interval stays disabled while it follows the Nutzungsart.
                this.huDatenfeldZeitIntervall.Enabled = false;
            }
            // Set HasChanged
            huDatenfeldZeitIntervall.HasChanged += huDatenfeldZeitIntervall_HasChanged;

            // Controls are added in this order, so Objektnummer appears before Bezeichnung. The
            // interval's HasChanged subscription just above runs after the initial binding, so any
            // change event raised by that binding does not reach DetailsChanged.
            this.flowLayoutPanelStammdaten.Controls.Add(feldObjektnummer);
            this.flowLayoutPanelStammdaten.Controls.Add(feldBezeichnung);
            this.flowLayoutPanelStammdaten.Controls.Add(feldNutzungsart);
            this.flowLayoutPanelStammdaten.Controls.Add(feldBrandschaupflichtig);
            this.flowLayoutPanelStammdaten.Controls.Add(this.huDatenfeldZeitIntervall);
            this.flowLayoutPanelStammdaten.Controls.Add(this.huDatenfeldNutzungsartIntervallVerwenden);
            // The interval controls are shown only for a Brandschaupflichtig Objekt;
            // SaveAktualisierung toggles them again after the flag is saved.
            if (!this.objekt.BrandschauPflichtig)
            {
                this.huDatenfeldZeitIntervall.Visible = false;
                this.huDatenfeldNutzungsartIntervallVerwenden.Visible = false;
            }
            #endregion
        }
        #region Event Handler Intervall
        /// <summary>
        /// Runs when the checkbox changes. When it is checked, the interval is disabled and the
        /// Nutzungsart interval is shown through setWertNeu. When it is unchecked, the interval is
        /// enabled and the Objekt's own non-zero interval is restored; otherwise the value shown
        /// stays as it is so the user can edit it.
        /// </summary>
        private void HuDatenfeldNutzungsartIntervallVerwenden_HasChanged(object sender, EventArgs e)
        {
                // Wert is compared as lower-case text, so both a bool true and the string 'True'
                // count as checked.
                if (huDatenfeldNutzungsartIntervallVerwenden.Wert.ToString().ToLower().Equals("true"))
                {
                    this.huDatenfeldZeitIntervall.Enabled = false;
                    // If this interval is null, SetIntervall binds 2 Monate through bindControl,
                    // even though isInitial is false.
                    int? intervallMinutes = objekt.NutzungsArt.Intervall;
                    SetIntervall(intervallMinutes, false);
                }
                else
                {
                    this.huDatenfeldZeitIntervall.Enabled = true;
                    int? intervallMinutes = objekt.Intervall;
                    if ((intervallMinutes != null) && (intervallMinutes != 0))//Prüfintervall ist in MINUTEN gespeichert
                    {
                        SetIntervall(intervallMinutes, false);
                    }
                }
        }
        /// <summary>
        /// Interval edits go through the same save-button check as the master fields.
        /// </summary>
        private void huDatenfeldZeitIntervall_HasChanged(object sender, EventArgs e)
        {
            DetailsChanged(this, null);
        }
        /// <summary>
        /// Converts minutes to the largest unit that divides evenly. 518400 (360 days) maps to
        /// Monate, otherwise 43200 (30 days) maps to Wochen, otherwise the value becomes whole days
        /// of 1440 with any remainder dropped. isInitial picks bindControl, which InitStammfelder
        /// uses, or setWertNeu, which the checkbox handler uses.
        /// </summary>
        private void SetIntervall(int? intervallMinutes, bool isInitial)
        {
            // immer anzeigen in Tagen, Wochen oder Monaten
            int tagsValue = 0;
            int monthsValue = 0;
            int wochenValue = 0;

            if (intervallMinutes != null)
            {
                int intervall = (int)intervallMinutes;
                // Example: 1036800 is at least 518400 and divides by it evenly, giving Monate with
                // a count of 2.
                if ((intervall >= 518400) && (intervall % 518400 == 0)) //monatlich
                {
                    // 518400 ...12 Monate  (12X Monat)
                    monthsValue = intervall / 518400;
                    if (isInitial)
                    {
                        huDatenfeldZeitIntervall.bindControl(ZenraVo.BLL.IntervalKey.Monate, monthsValue);
                    }
                    else
                    {
                        huDatenfeldZeitIntervall.setWertNeu(ZenraVo.BLL.IntervalKey.Monate, monthsValue);
                    }
                }
                else if ((intervall >= 43200) && (intervall % 43200 == 0)) //wöchentlich
                {
                    // 43200 min ...30 Tage  (30X Tag)
                    wochenValue = intervall / 43200;

                    // Example: 86400 fails the 518400 test but divides by 43200 evenly, giving
                    // Wochen with a count of 2.
                    if (isInitial)
                    {
                        huDatenfeldZeitIntervall.bindControl(ZenraVo.BLL.IntervalKey.Wochen, wochenValue);
                    }
                    else
                    {
                        huDatenfeldZeitIntervall.setWertNeu(ZenraVo.BLL.IntervalKey.Wochen, wochenValue);
                    }
                }
                else
                {
                    // 1440 ...24h  (1x TAG)
                    tagsValue = intervall / 1440;
                    // Example: 10080 gives 7 Tage. 1000 gives 0 Tage, because integer division
                    // drops the remainder.
                    if (isInitial)
                    {
                        huDatenfeldZeitIntervall.bindControl(ZenraVo.BLL.IntervalKey.Tage, tagsValue);
                    }
                    else
                    {
                        huDatenfeldZeitIntervall.setWertNeu(ZenraVo.BLL.IntervalKey.Tage, tagsValue);
                    }
                }
            }
            else //if intervall == null, f.ex. Nutzungsart Intervall == null (nicht gesetzt)
            {
                // Null means no interval is set at all. The field is bound to 2 Monate, whatever
                // isInitial says.
                huDatenfeldZeitIntervall.bindControl(ZenraVo.BLL.IntervalKey.Monate, 2);
            }

        }//void SetIntervall
        #endregion

        /// <summary>
        /// Speichern der Aktualisierung
        /// </summary>
        public void SaveAktualisierung()
        {
            // Writes the changed parts in a fixed order: master fields, interval, additional
            // fields, relevance list. It then raises ObjektDetailsSaved and runs DetailsChanged
            // again. If a single additional field fails, a message is shown and that field is
            // skipped; the rest of the save continues.
            ZenraVo.BLL.ObjektDB objektDB = new ZenraVo.BLL.ObjektDB(ZenraVo.GlobalData.DB.DAL);

            // Disabled at the start; the closing DetailsChanged call enables it again if valid
            // changes remain.
            tsbtnSave.Enabled = false;

            if (this.feldBezeichnung.WurdeGeaendert)
            {
                // This comparison runs before assignBezeichnung, so it sees the old Bezeichnung.
                // The Standort is offered the new name only if it had the same name as the Objekt.
                if (objekt.Standort.Bezeichnung.Equals(objekt.Bezeichnung))
                {
                    // The new name is read from the field and shown in the question.
                    if (MessageBox.Show(string.Format("Soll die Standortbezeichnung ebenfalls in '{0}' geändert werden?", ((object)this.feldBezeichnung.Wert).ToString()), "Standortbezeichnung ändern?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        objektDB.assignStandortBezeichnung(this.objekt, ((object)this.feldBezeichnung.Wert).ToString());
                    }
                }
                objektDB.assignBezeichnung(this.objekt, ((object)this.feldBezeichnung.Wert).ToString(), GlobalData.CurrentUser);
            }

            if (feldObjektnummer.WurdeGeaendert)
            {
                // Objektnummer is passed as the field's Wert without conversion.
                objektDB.assignObjektnummer(this.objekt, this.feldObjektnummer.Wert, GlobalData.CurrentUser);
            }

            if (this.feldBrandschaupflichtig.WurdeGeaendert)
            {
                // The flag is saved first; the interval controls' visibility then follows the
                // saved value.
                objektDB.assignBrandschaupflichtig(this.objekt, Convert.ToBoolean(this.feldBrandschaupflichtig.Wert), GlobalData.CurrentUser);

                // Ist mit Pflichtbegehung verknüpft!
                if (Convert.ToBoolean(this.feldBrandschaupflichtig.Wert))
                {
                    huDatenfeldZeitIntervall.Visible = true;
                    huDatenfeldNutzungsartIntervallVerwenden.Visible = true;
                }
                else
                {
                    huDatenfeldZeitIntervall.Visible = false;
                    huDatenfeldNutzungsartIntervallVerwenden.Visible = false;
                }
            }

            if (this.feldNutzungsart.WurdeGeaendert)
            {
                // If the user answers No, the database keeps the old Nutzungsart. The event below
                // still carries the field's new value.
                if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen251", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen252", GlobalData.CultureInfo), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    objektDB.assignNutzungsart(this.objekt, (ZenraVo.BLL.Nutzungsart)this.feldNutzungsart.Wert, GlobalData.CurrentUser);

                if (NutzungsartChanged != null)
                    NutzungsartChanged(this, new NutzungartChangedEventArgs((ZenraVo.BLL.Nutzungsart)this.feldNutzungsart.Wert));
                else
                {
                    // With no listeners, the field is reset to the Objekt's Nutzungsart. After a
                    // No answer, that is the old value.
                    this.feldNutzungsart.Wert = this.objekt.NutzungsArt;
                    this.feldNutzungsart.bindControl(this.objekt.NutzungsArt);
                }

            }
/*Intervall*/
            if ((this.huDatenfeldZeitIntervall.WurdeGeaendert) || (this.huDatenfeldNutzungsartIntervallVerwenden.WurdeGeaendert))
            {
                // Following the Nutzungsart is stored as 0 minutes, which InitStammfelder reads
                // back as checkbox checked.
                if (huDatenfeldNutzungsartIntervallVerwenden.Wert.ToString().ToLower().Equals("true"))
                {
                    objektDB.assignIntervall(this.objekt, 0, GlobalData.CurrentUser);
                }
                else
                {
                    // A count that is not positive also stores 0, which the next load treats the
                    // same as following the Nutzungsart.
                    int intervall = 0;
                    if ((Convert.ToInt32(this.huDatenfeldZeitIntervall.Wert) > 0))
                    {
                        int intervalValue = Convert.ToInt32(this.huDatenfeldZeitIntervall.Wert);
                        // Inverse of SetIntervall: 2 Monate give 1036800, 2 Wochen give 86400 and
                        // 7 Tage give 10080 minutes.
                        if (this.huDatenfeldZeitIntervall.IntervalKey ==ZenraVo.BLL.IntervalKey.Monate)
                        {
                            intervall = intervalValue * 518400;
                        }
                        else if (this.huDatenfeldZeitIntervall.IntervalKey == ZenraVo.BLL.IntervalKey.Wochen)
                        {
                            intervall = intervalValue * 43200;
                        }
                        else
                        {
                            // TAGE
                            intervall = intervalValue * 1440;
                        }
                    }
                    
                    objektDB.assignIntervall(this.objekt, intervall, GlobalData.CurrentUser);
                }
            }

            #region Zusatzfelder
            // Saves only the exact types HuDatenfeldDyn, HuDatenfeldKontakt and HuDatenfeldScript;
            // other controls in Felder are skipped. Fields whose WurdeGeaendert is false cause no
            // database call.
            foreach (Control control in this.Felder)
            {
                #region Dynamisches Datenfeld

                if (control.GetType() == typeof(CTR.HuDatenfeldDyn))
                {
                    //Typ Datenfeld
                    CTR.HuDatenfeldDyn detailfeld = (CTR.HuDatenfeldDyn)control;

                    // geändert
                    if (detailfeld.WurdeGeaendert)
                    {
                        // update

                        // wenn eine Objektfeld mit der Id existiert
                        if (GlobalData.DB.existsObjektFeld(this.objekt.ID, detailfeld.FeldDefinitionID))
                        {
                            // For a value that already exists, null or whitespace-only text means
                            // delete instead of update.
                            bool remove = false;

                            if (detailfeld.Wert == null) remove = true;
                            else if (detailfeld.Wert.ToString().Trim().Length == 0) remove = true;

                            if (!remove)
                            {
                                bool updateObjekt_Daten;
                                // DATETIME values are turned into text with the DAL's
                                // DatetimeToString; other types are stored with ToString.
                                if (detailfeld.DatenTyp != "DATETIME")
                                    updateObjekt_Daten = GlobalData.DB.updateObjekt_Daten(this.objekt.ID, detailfeld.FeldDefinitionID, detailfeld.Wert.ToString(), GlobalData.CurrentUser.ID);
                                else
                                {
                                    DateTime dt = Convert.ToDateTime(detailfeld.Wert);
                                    string strDT = GlobalData.DB.DAL.DatetimeToString(dt);
                                    updateObjekt_Daten = GlobalData.DB.updateObjekt_Daten(this.objekt.ID, detailfeld.FeldDefinitionID, strDT, GlobalData.CurrentUser.ID);
                                }

                                // On failure the field is not rebound, rowData is left alone, and
                                // the loop moves on to the next field.
                                if (!updateObjekt_Daten)
                                {
                                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen253", GlobalData.CultureInfo));
                                    continue;
                                }
                                else
                                {
                                    // After success the field is rebound to the saved value. The
                                    // grid row is written only when it has a column named after
                                    // Spaltenname.
                                    detailfeld.bindControl(detailfeld.Wert);
                                    if (this.rowData != null && this.rowData.Table.Columns.Contains(detailfeld.Spaltenname))
                                    {
                                        this.rowData[detailfeld.Spaltenname] = detailfeld.Wert.ToString();
                                    }
                                }
                            }
                            else
                            {
                                // Löschen
                                bool deleteObjekt_Daten = GlobalData.DB.deleteObjekt_Daten(this.objekt.ID, detailfeld.FeldDefinitionID, GlobalData.CurrentUser.ID);

                                if (!deleteObjekt_Daten)
                                {
                                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen253", GlobalData.CultureInfo));
                                    continue;
                                }
                                else
                                {
                                    detailfeld.bindControl(detailfeld.Wert);
                                    if (this.rowData != null && this.rowData.Table.Columns.Contains(detailfeld.Spaltenname))
                                    {
                                        // A deleted value appears as DBNull in the grid row.
                                        this.rowData[detailfeld.Spaltenname] = DBNull.Value;
                                    }
                                }
                            }

                        }
                        else
                        {
                            // insert
                            bool addObjekt_Daten;
                            // No stored value exists yet, so this is an insert. Only the DATETIME
                            // branch handles a null Wert, by passing null.
                            if (detailfeld.DatenTyp != "DATETIME")
                                addObjekt_Daten = GlobalData.DB.addObjekt_Daten(this.objekt.ID, detailfeld.FeldDefinitionID, detailfeld.Wert.ToString(), GlobalData.CurrentUser.ID);
                            else
                            {
                                if (detailfeld.Wert != null)
                                {
                                    DateTime dt = Convert.ToDateTime(detailfeld.Wert);
                                    string strDT = GlobalData.DB.DAL.DatetimeToString(dt);
                                    addObjekt_Daten = GlobalData.DB.addObjekt_Daten(this.objekt.ID, detailfeld.FeldDefinitionID, strDT, GlobalData.CurrentUser.ID);
                                }
                                else
                                    addObjekt_Daten = GlobalData.DB.addObjekt_Daten(this.objekt.ID, detailfeld.FeldDefinitionID, null, GlobalData.CurrentUser.ID);
                            }
                            if (!addObjekt_Daten)
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen253", GlobalData.CultureInfo));
                                continue;
                            }
                            else
                            {
                                detailfeld.bindControl(detailfeld.Wert);
                                if (this.rowData != null && this.rowData.Table.Columns.Contains(detailfeld.Spaltenname))
                                {
                                    if (detailfeld.Wert != null)
                                        this.rowData[detailfeld.Spaltenname] = detailfeld.Wert.ToString();
                                    else
                                    {
                                        // An insert of a null value succeeded; instead of writing
                                        // the grid row, a warning is passed to GarbeRa.
                                        GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen255", GlobalData.CultureInfo), GarbeRa.GarbeRaLevel.Warning);
                                        new GarbeRa.GarbeRaHandler().Handle(exc);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Kontaktdatenfeld
                else if (control.GetType() == typeof(CTR.HuDatenfeldKontakt))
                {
                    //Typ Datenfeld
                    CTR.HuDatenfeldKontakt detailfeld = (CTR.HuDatenfeldKontakt)control;

                    // geändert
                    if (detailfeld.WurdeGeaendert)
                    {
                        // update

                        // wenn eine Objektfeld mit der Id existiert
                        if (GlobalData.DB.existsObjektFeld(this.objekt.ID, detailfeld.FeldDefinitionID))
                        {
                            // Contact fields store the contact's ID as text. A null Kontakt
                            // deletes the stored value.
                            if (detailfeld.Kontakt != null)
                            {
                                bool updateObjekt_Daten = GlobalData.DB.updateObjekt_Daten(this.objekt.ID, detailfeld.FeldDefinitionID, detailfeld.Kontakt.ID.ToString(), GlobalData.CurrentUser.ID);

                                if (!updateObjekt_Daten)
                                {
                                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen253", GlobalData.CultureInfo));
                                    continue;
                                }
                                else
                                {
                                    detailfeld.bindControl(detailfeld.Kontakt);
                                }
                            }
                            else
                            {
                                // Löschen
                                bool deleteObjekt_Daten = GlobalData.DB.deleteObjekt_Daten(this.objekt.ID, detailfeld.FeldDefinitionID, GlobalData.CurrentUser.ID);

                                if (!deleteObjekt_Daten)
                                {
                                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen253", GlobalData.CultureInfo));
                                    continue;
                                }
                                else
                                {
                                    detailfeld.bindControl(detailfeld.Kontakt);
                                }
                            }
                        }
                        else
                        {
                            // insert
                            bool addObjekt_Daten = GlobalData.DB.addObjekt_Daten(this.objekt.ID, detailfeld.FeldDefinitionID, detailfeld.Kontakt != null ? detailfeld.Kontakt.ID.ToString() : null, GlobalData.CurrentUser.ID);

                            if (!addObjekt_Daten)
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen253", GlobalData.CultureInfo));
                                continue;
                            }
                            else
                            {
                                detailfeld.bindControl(detailfeld.Kontakt);
                            }
                        }
                    }
                }
                #endregion

                #region Scriptfeld
                else if (control.GetType() == typeof(CTR.HuDatenfeldScript))
                {
                    //Typ Datenfeld
                    CTR.HuDatenfeldScript detailfeld = (CTR.HuDatenfeldScript)control;

                    // geändert
                    if (detailfeld.WurdeGeaendert)
                    {
                        // update

                        // wenn eine Objektfeld mit der Id existiert
                        if (GlobalData.DB.existsObjektFeld(this.objekt.ID, detailfeld.FeldDefinitionID))
                        {
                            // Script fields follow the same update, delete and insert rules as
                            // HuDatenfeldDyn, without DATETIME handling and without writing
                            // rowData.
                            bool remove = false;

                            if (detailfeld.Wert == null) remove = true;
                            else if (detailfeld.Wert.ToString().Trim().Length == 0) remove = true;

                            if (!remove)
                            {
                                bool updateObjekt_Daten = GlobalData.DB.updateObjekt_Daten(this.objekt.ID, detailfeld.FeldDefinitionID, detailfeld.Wert.ToString(), GlobalData.CurrentUser.ID);

                                if (!updateObjekt_Daten)
                                {
                                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen253", GlobalData.CultureInfo));
                                    continue;
                                }
                                else
                                {
                                    detailfeld.bindControl(detailfeld.Wert);
                                }
                            }
                            else
                            {
                                // Löschen
                                bool deleteObjekt_Daten = GlobalData.DB.deleteObjekt_Daten(this.objekt.ID, detailfeld.FeldDefinitionID, GlobalData.CurrentUser.ID);

                                if (!deleteObjekt_Daten)
                                {
                                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen253", GlobalData.CultureInfo));
                                    continue;
                                }
                                else
                                {
                                    detailfeld.bindControl(detailfeld.Wert);
                                }
                            }

                        }
                        else
                        {
                            // insert
                            bool addObjekt_Daten = GlobalData.DB.addObjekt_Daten(this.objekt.ID, detailfeld.FeldDefinitionID, detailfeld.Wert != null ? detailfeld.Wert.ToString() : null, GlobalData.CurrentUser.ID);

                            if (!addObjekt_Daten)
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen253", GlobalData.CultureInfo));
                                continue;
                            }
                            else
                            {
                                detailfeld.bindControl(detailfeld.Wert);
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion

            #region ein einsatzrelevanten felder speichern
            // Deletes run before inserts, and IDs already marked relevant are skipped. So stored
            // entries keep their stored position, and only new IDs get IndexOf + 1.
            if (einsatzrelevanteFelder_hasChanged)
            {
                if (this.removedFeldIDs.Count > 0)
                {
                    foreach (int feldid in this.removedFeldIDs)
                    {
                        GlobalData.DB.delete_EinsatzrelevanteFelder_byObjektID(this.objekt.ID, feldid);
                    }
                }

                if (this.draggedFeldIds.Count > 0)
                {
                    // Felder anlegen

                    foreach (int feldid in this.draggedFeldIds)
                    {
                        // Example: with the list [7, 3, 9] where only 3 is new, 3 is inserted at
                        // position 2.
                        if(!GlobalData.DB.is_Feld_Einsatzrelevant_forObjektID(this.objekt.ID, feldid))
                            GlobalData.DB.addFeld_EinsatzrelevanteFelder(this.objekt.ID, feldid, this.draggedFeldIds.IndexOf(feldid) + 1);
                    }
                }
            }
            #endregion

            if (ObjektDetailsSaved != null)
                ObjektDetailsSaved(this, new EventArgs());

            // Re-evaluates the save button after saving and raises ObjektDetailsChanged.
            DetailsChanged(this, new EventArgs());
        }

        /// <summary>
        /// changed-Event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        public void DetailsChanged(object sender, EventArgs e)
        {
            // The save button is enabled only when CheckInput passes and HasChanged finds a
            // change. The drop and remove handlers enable it directly, without this check.
            if (CheckInput())
            {
                if (HasChanged())
                {
                    this.tsbtnSave.Enabled = true;
                }
                else
                {
                    this.tsbtnSave.Enabled = false;
                }
            }
            else
            {
                this.tsbtnSave.Enabled = false;
            }

            if (ObjektDetailsChanged != null)
                ObjektDetailsChanged(this, new EventArgs());
        }

        /// <summary>
        /// Prüfung ob Daten geändert wurden
        /// </summary>
        /// <returns>Geändert (True/False)</returns>
        public bool HasChanged()
        {
            // Returns true as soon as any master field reports WurdeGeaendert (only while
            // isStammdatenVisible) or any additional field in Panel.Controls does. Changes to the
            // relevance list are not counted here.
            bool retval = false;

            #region Standardfelder
            if (isStammdatenVisible)
            {
                if (this.feldBezeichnung.WurdeGeaendert) retval = true;
                if (this.feldObjektnummer.WurdeGeaendert) retval = true;
                if (this.feldBrandschaupflichtig.WurdeGeaendert) retval = true;
                if (this.feldNutzungsart.WurdeGeaendert) retval = true;
                if (huDatenfeldZeitIntervall.WurdeGeaendert) retval = true;
                if (huDatenfeldNutzungsartIntervallVerwenden.WurdeGeaendert) retval = true;
            }
            #endregion

            if (!retval)
            {
                #region Zusatzfelder
                // Scans Panel.Controls, not the Felder list that SaveAktualisierung writes; types
                // are compared exactly.
                foreach (Control control in Panel.Controls)
                {
                    if (control.GetType() == typeof(CTR.HuDatenfeldDyn))
                    {
                        //Typ Datenfeld
                        CTR.HuDatenfeldDyn detailfeld = (CTR.HuDatenfeldDyn)control;

                        if (detailfeld.WurdeGeaendert)
                        {
                            retval = true;
                            break;
                        }
                    }
                    else if (control.GetType() == typeof(CTR.HuDatenfeldKontakt))
                    {
                        //Typ Datenfeld
                        CTR.HuDatenfeldKontakt detailfeld = (CTR.HuDatenfeldKontakt)control;

                        if (detailfeld.WurdeGeaendert)
                        {
                            retval = true;
                            break;
                        }
                    }
                    else if (control.GetType() == typeof(CTR.HuDatenfeldScript))
                    {
                        //Typ Datenfeld
                        CTR.HuDatenfeldScript detailfeld = (CTR.HuDatenfeldScript)control;

                        if (detailfeld.WurdeGeaendert)
                        {
                            retval = true;
                            break;
                        }
                    }
                }
                #endregion
            }

            return retval;
        }

        /// <summary>
        /// Prüfung ob Eingaben in Ordnung sind
        /// </summary>
        /// <returns>Eingaben korrekt (True/False)</returns>
        public bool CheckInput()
        {
            // Checks the master fields first and, only if they pass, the additional fields in
            // Panel.Controls. A field fails when IstKorrekt is false, or when it is a mandatory
            // VARCHAR whose text is empty after Trim.
            bool retval = true;

            #region Standardfelder
            if (isStammdatenVisible)
            {
                // Matches only HuDatenfeldDyn and HuDatenfeldKontakt, so the Nutzungsart and
                // interval controls in this panel are not checked.
                foreach (Control control in this.flowLayoutPanelStammdaten.Controls)
                {
                    if (control.GetType() == typeof(CTR.HuDatenfeldDyn))
                    {
                        //Typ Datenfeld
                        CTR.HuDatenfeldDyn detailfeld = (CTR.HuDatenfeldDyn)control;

                        if (!detailfeld.IstKorrekt)
                        {
                            retval = false;
                            break;
                        }

                        if (detailfeld.DatenTyp == "VARCHAR")
                        {
                            if (detailfeld.Pflichtfeld)
                            {
                                // Example: a Bezeichnung of '   ' trims to length 0 and blocks
                                // saving.
                                if (detailfeld.Wert.ToString().Trim().Length == 0)
                                {
                                    retval = false;
                                    break;
                                }
                            }
                        }
                    }
                    else if (control.GetType() == typeof(CTR.HuDatenfeldKontakt))
                    {
                        //Typ Datenfeld
                        CTR.HuDatenfeldKontakt detailfeld = (CTR.HuDatenfeldKontakt)control;

                        if (!detailfeld.IstKorrekt)
                        {
                            retval = false;
                            break;
                        }
                    }
                }
            }
            #endregion

            if (retval)
            {
                #region Zusatzfelder
                foreach (Control control in Panel.Controls)
                {
                    if (control.GetType() == typeof(CTR.HuDatenfeldDyn))
                    {
                        //Typ Datenfeld
                        CTR.HuDatenfeldDyn detailfeld = (CTR.HuDatenfeldDyn)control;

                        if (!detailfeld.IstKorrekt)
                        {
                            retval = false;
                            break;
                        }

                        if (detailfeld.DatenTyp == "VARCHAR")
                        {
                            if (detailfeld.Pflichtfeld)
                            {
                                if (detailfeld.Wert.ToString().Trim().Length == 0)
                                {
                                    retval = false;
                                    break;
                                }
                            }
                        }
                    }
                    else if (control.GetType() == typeof(CTR.HuDatenfeldKontakt))
                    {
                        //Typ Datenfeld
                        CTR.HuDatenfeldKontakt detailfeld = (CTR.HuDatenfeldKontakt)control;

                        if (!detailfeld.IstKorrekt)
                        {
                            retval = false;
                            break;
                        }
                    }
                }
                #endregion
            }

            return retval;
        }

        #endregion

        #region Methoden

        #region Eigenschaften
        /// <summary>
        /// Gibt die ObjektID zurück
        /// </summary>
        /// <returns>Objekt-Id</returns>
        public int? getObjektID()
        {
            // Null when the parameterless constructor was used.
            if (this.objekt != null)
                return objekt.ID;
            else
                return null;
        }

        /// <summary>
        /// Setzt die Sichtbarkeit der Toolbar
        /// </summary>
        /// <param name="visible">Sichtbar (True/False)</param>
        public void setToolbarVisible(bool visible)
        {
            // Read only in Load, so a call after loading changes nothing on screen.
            this.isToolbarVisible = visible;
        }

        /// <summary>
        /// Setzt die Sichtbarkeit der Stammdaten
        /// </summary>
        /// <param name="visible">Sichtbar (True/False)</param>
        public void setStammdatenVisible(bool visible)
        {
            // Also read on every HasChanged and CheckInput call.
            this.isStammdatenVisible = visible;
        }

        /// <summary>
        /// Panel der Zusatzfelder
        /// </summary>
        public Control Panel
        {
            // Returns the additional-fields panel that HasChanged, CheckInput and Load walk.
            get { return this.flowLayoutPanelZusatzfelder; }
        }
        #endregion

        #endregion

        /// <summary>
        /// Speichert die Änderungen, wenn die Eingaben in Ordnung sind
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            // Runs the same validation as DetailsChanged before saving.
            if (CheckInput())
            {
                SaveAktualisierung();
            }
        }

        /// <summary>
        /// Adds the action buttons and applies the visibility flags. It then wires drag sources in
        /// the Zusatzfelder panel, sizes the relevance panel, loads its help text and builds the
        /// report menu.
        /// </summary>
        private void InventarDetails_Load(object sender, EventArgs e)
        {
            fillActions();

            this.toolStrip1.Visible = isToolbarVisible;
            pnlStammdaten.Visible = isStammdatenVisible;

            // Without additional fields their panel is hidden and the Stammdaten panel fills the
            // space.
            if (this.Felder.Count > 0)
            {
                this.pnlZusatzfelder.Visible = true;
            }
            else
            {
                this.pnlZusatzfelder.Visible = false;
                pnlStammdaten.Dock = DockStyle.Fill;
            }


            // Wires feld_Click only to the field controls already in the Zusatzfelder panel at
            // load; controls added later are not wired by this loop.
            foreach (Control control in this.flowLayoutPanelZusatzfelder.Controls)
            {
                if (control.GetType() == typeof(CTR.HuDatenfeldDyn))
                {
                    CTR.HuDatenfeldDyn huDatenfeld = (CTR.HuDatenfeldDyn)control;
                    huDatenfeld.MouseDown += new MouseEventHandler(feld_Click);
                    huDatenfeld.lblBezeichnung.MouseDown += new MouseEventHandler(feld_Click);
                }
                else if (control.GetType() == typeof(CTR.HuDatenfeldKontakt))
                {
                    CTR.HuDatenfeldKontakt huDatenfeld = (CTR.HuDatenfeldKontakt)control;
                    huDatenfeld.MouseDown += new MouseEventHandler(feld_Click);
                    huDatenfeld.lblBezeichnung.MouseDown += new MouseEventHandler(feld_Click);
                }
            }

            // The relevance panel takes a third of the control's height; ObjektDetails_SizeChanged
            // keeps that ratio.
            pnlEinsatzrelevanteFelder.Height = this.Height / 3;
            this.webBrowserEinsatzFelder.DocumentText = ZenraVo.Properties.Resources.help_EinsatzrelevanteFelder;
            this.loadLLBerichte();
        }

        /// <summary>
        /// Adds an 'LL Berichte' submenu to the print dropdown. It lists report datasets of type
        /// 'Objektdetails', ordered by name, with one button per report the user has the right to
        /// open. A null table adds nothing.
        /// </summary>
        private void loadLLBerichte()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "SELECT ID, Name FROM MOD_BERICHTE_DATASETS WHERE Typ = 'Objektdetails' ORDER By Name";
            System.Data.DataTable llBerichte = GlobalData.DB.DAL.getDataTable(sql, parameters);
            if (llBerichte != null)
            {
                ToolStripMenuItem tsmiLLBerichte = new ToolStripMenuItem();
                // The submenu is attached only when rows exist, and is taken away again below if
                // the rights check leaves it empty.
                if (llBerichte.Rows.Count > 0)
                {
                    tsmiLLBerichte.Text = "LL Berichte";
                    tsmiLLBerichte.Size = new Size(158, 22);
                    this.toolStripDropDownButton1.DropDownItems.Add(tsmiLLBerichte);
                }

                List<ListViewItem> listItemsLLBericht = new List<ListViewItem>();
                foreach (DataRow row in llBerichte.Rows)
                {
                    string id = row["ID"].ToString();
                    string berichtName = row["NAME"].ToString();
                    ToolStripButton btnLL = new ToolStripButton();
                    // The dataset ID is kept in Tag so LLReportBtn_Click can find the report.
                    btnLL.Tag = id;
                    btnLL.Text = berichtName;
                    btnLL.Click += new EventHandler(LLReportBtn_Click);
                    btnLL.Size = new Size(158, 22);
                    // The right key is 'LLBericht.' plus the report name, for example
                    // 'LLBericht.Liste'.
                    if (GlobalData.UserRights.hasObjectRight("Report", "open", "LLBericht." + berichtName))
                    {
                        tsmiLLBerichte.DropDownItems.Add(btnLL);
                    }
                }
                if(tsmiLLBerichte.DropDownItems.Count == 0)
                    this.toolStripDropDownButton1.DropDownItems.Remove(tsmiLLBerichte);
            }
        }

        private void LLReportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripButton llBtn = (ToolStripButton)sender;
                string berichtId = llBtn.Tag.ToString();
                GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("Autogen133", GlobalData.CultureInfo));
                GlobalData.frmWait.Show();
                // DoEvents lets the wait form paint before work continues on the UI thread.
                Application.DoEvents();

                Hashtable h = new Hashtable();
                h.Add("@int:OBJEKTID", objekt.ID);

                // The wait form is hidden before LoadReport is called.
                GlobalData.frmWait.Hide();
                NorveLix.BLL.Zugriff.LLVorschau lLVorschau = new NorveLix.BLL.Zugriff.LLVorschau();
                lLVorschau.LoadReport(berichtId, h, true);
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa exchudi = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Error, exc);
                new GarbeRa.GarbeRaHandler().Handle(exchudi);
            }
        }
        /// <summary>
        /// Schließt das Fenster
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            // Only raises the event; closing is left to the listener.
            if (this.ObjektDetailsClosed != null) ObjektDetailsClosed(this, EventArgs.Empty);
        }

        /// <summary>
        /// A MouseDown on an additional field or its label finds the field control and starts a
        /// Copy drag with it; any mouse button starts the drag. The drop target reads felddragged,
        /// not the drag data.
        /// </summary>
        private void feld_Click(object sender, MouseEventArgs e)
        {
            object draggedObj = null;
            if (sender.GetType() == typeof(CTR.HuDatenfeldDyn))
            {
                draggedObj = (CTR.HuDatenfeldDyn)sender;
            }
            else if (sender.GetType() == typeof(System.Windows.Forms.Label))
            {
                System.Windows.Forms.Label lbl = (System.Windows.Forms.Label)sender;
                // A label counts only when its parent is exactly one of the two field types.
                if (lbl.Parent.GetType() == typeof(CTR.HuDatenfeldDyn))
                {
                    draggedObj = (CTR.HuDatenfeldDyn)lbl.Parent;
                }
                else if (lbl.Parent.GetType() == typeof(CTR.HuDatenfeldKontakt))
                {
                    draggedObj = (CTR.HuDatenfeldKontakt)lbl.Parent;
                }
            }
            else if (sender.GetType() == typeof(CTR.HuDatenfeldKontakt))
            {
                draggedObj = (CTR.HuDatenfeldKontakt)sender;
            }
            if (draggedObj != null)
            {
                this.felddragged = draggedObj;
                DoDragDrop(this.felddragged, DragDropEffects.Copy);
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Before toggling, copies the current values of matching additional fields (matched by
            // FeldDefinitionID) into the HuDatenfeldDyn entries of the relevance panel.
            // HuDatenfeldKontakt entries are not refreshed here. btnCloseBeziehungen is wired to
            // this handler as well.
            foreach(Control ctr in this.flowLayoutPanelEinsatzrelevanteFelder.Controls)
            {
                if (ctr.GetType() == typeof(CTR.HuDatenfeldDyn))
                {
                    CTR.HuDatenfeldDyn einstzFeld = (CTR.HuDatenfeldDyn)ctr;

                    foreach (Control ctr2 in this.flowLayoutPanelZusatzfelder.Controls)
                    {
                        if (ctr2.GetType() == typeof(CTR.HuDatenfeldDyn))
                        {
                            CTR.HuDatenfeldDyn zusatzFeld = (CTR.HuDatenfeldDyn)ctr2;
                            if(zusatzFeld.FeldDefinitionID == einstzFeld.FeldDefinitionID)
                            {
                                einstzFeld.bindControl(zusatzFeld.Wert);
                            }
                        }
                    }
                }
            }

            // Shows or hides the relevance panel on each call.
            pnlEinsatzrelevanteFelder.Visible = !pnlEinsatzrelevanteFelder.Visible;
            // panel1 gets half the relevance panel width minus the Papierkorb width. Example: 800
            // wide with a Papierkorb of 60 gives 340.
            panel1.Width = (pnlEinsatzrelevanteFelder.Width / 2) - pnlPapierkorb.Width;
        }

        private void flowLayoutPanelEinsatzrelevanteFelder_DragOver(object sender, DragEventArgs e)
        {
            // Any drag over the panel is shown as a copy; DragDrop decides what is accepted.
            e.Effect = DragDropEffects.Copy;
        }

        private void flowLayoutPanelEinsatzrelevanteFelder_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void flowLayoutPanelEinsatzrelevanteFelder_DragDrop(object sender, DragEventArgs e)
        {
            bool allow = true;

            // Nothing happens for drags that feld_Click did not start.
            if (this.felddragged == null) return;

            CTR.HuDatenfeldDyn field = null;
            CTR.HuDatenfeldKontakt huDatenfeldKontakt = null;

            if (this.felddragged.GetType() == typeof(CTR.HuDatenfeldDyn))
            {
                field = (CTR.HuDatenfeldDyn)this.felddragged;
                // Each FeldDefinitionID may appear only once; a duplicate shows a message and adds
                // nothing.
                if (this.draggedFeldIds.Contains(field.FeldDefinitionID))
                {
                    allow = false;
                }

                if (allow)
                {
                    // A new read-only copy is built, so the original stays in the Zusatzfelder
                    // panel; the copy carries the source's current value.
                    CTR.HuDatenfeldDyn huDatenfeld = new CTR.HuDatenfeldDyn();
                    huDatenfeld.ColorControl = Color.FromArgb(0, 89, 155);
                    huDatenfeld.bindControl(field.Wert);
                    huDatenfeld.FeldDefinitionID = field.FeldDefinitionID;
                    huDatenfeld.Bezeichnung = field.Bezeichnung;
                    huDatenfeld.Editierbar = false;
                    ContextMenuStrip cms = new ContextMenuStrip();
                    cms.Items.Add("entfernen");
                    cms.Items[0].Click += new EventHandler(entfernenToolStripMenuItem_Click);
                    cms.Items[0].Tag = cms;
                    huDatenfeld.ContextMenuStrip = cms;
                    cms.Tag = huDatenfeld;
                    huDatenfeld.lblBezeichnung.ContextMenuStrip = cms;

                    this.flowLayoutPanelEinsatzrelevanteFelder.Controls.Add(huDatenfeld);

                    this.draggedFeldIds.Add(huDatenfeld.FeldDefinitionID);
                    // Dropping back a field removed since the last save takes it off the delete
                    // list. On save it is then still marked relevant, so it is neither deleted nor
                    // added again.
                    if (removedFeldIDs.Contains(huDatenfeld.FeldDefinitionID)) 
                        removedFeldIDs.Remove(huDatenfeld.FeldDefinitionID);

                    string bezeichnung = (draggedFeldIds.IndexOf(huDatenfeld.FeldDefinitionID) + 1).ToString() + ") " + huDatenfeld.Bezeichnung;

                    huDatenfeld.Bezeichnung = bezeichnung;
                    huDatenfeld.MouseDown += new MouseEventHandler(einsatzrelevantesfeld_MouseDown);
                    huDatenfeld.lblBezeichnung.MouseDown += new MouseEventHandler(einsatzrelevantesfeld_MouseDown);

                    // Marks the list as changed and enables saving without running CheckInput.
                    this.einsatzrelevanteFelder_hasChanged = true;
                    this.tsbtnSave.Enabled = true;
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen254", GlobalData.CultureInfo));
                }
            }
            // A separate if rather than else; felddragged can match only one of the two types.
            if (this.felddragged.GetType() == typeof(CTR.HuDatenfeldKontakt))
            {
                huDatenfeldKontakt = (CTR.HuDatenfeldKontakt)this.felddragged;
                if (this.draggedFeldIds.Contains(huDatenfeldKontakt.FeldDefinitionID))
                {
                    allow = false;
                }

                if (allow)
                {
                    // Built with the DAL, unlike the contact entries made in
                    // fill_EinsatzRelevanteFelder.
                    CTR.HuDatenfeldKontakt huDatenfeld = new CTR.HuDatenfeldKontakt(ZenraVo.GlobalData.DB.DAL);
                    huDatenfeld.ColorControl = Color.FromArgb(0, 89, 155);
                    huDatenfeld.bindControl(huDatenfeldKontakt.Kontakt);
                    huDatenfeld.FeldDefinitionID = huDatenfeldKontakt.FeldDefinitionID;
                    huDatenfeld.Bezeichnung = huDatenfeldKontakt.Bezeichnung;
                    huDatenfeld.Editierbar = false;
                    ContextMenuStrip cms = new ContextMenuStrip();
                    cms.Items.Add("entfernen");
                    cms.Items[0].Click += new EventHandler(entfernenToolStripMenuItem_Click);
                    cms.Items[0].Tag = cms;
                    huDatenfeld.ContextMenuStrip = cms;
                    cms.Tag = huDatenfeld;
                    huDatenfeld.lblBezeichnung.ContextMenuStrip = cms;
                    this.flowLayoutPanelEinsatzrelevanteFelder.Controls.Add(huDatenfeld);

                    this.draggedFeldIds.Add(huDatenfeld.FeldDefinitionID);
                    if (removedFeldIDs.Contains(huDatenfeld.FeldDefinitionID))
                        removedFeldIDs.Remove(huDatenfeld.FeldDefinitionID);

                    string bezeichnung = (draggedFeldIds.IndexOf(huDatenfeld.FeldDefinitionID) + 1).ToString() + ") " + huDatenfeld.Bezeichnung;

                    huDatenfeld.Bezeichnung = bezeichnung;

                    // Matches the ModulName set for loaded contact entries.
                    huDatenfeld.ModulName = "Objekt";
                    huDatenfeld.MouseDown += new MouseEventHandler(einsatzrelevantesfeld_MouseDown);
                    huDatenfeld.lblBezeichnung.MouseDown += new MouseEventHandler(einsatzrelevantesfeld_MouseDown);

                    this.einsatzrelevanteFelder_hasChanged = true;

                    this.tsbtnSave.Enabled = true;
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen254", GlobalData.CultureInfo));
                }
            }
        }

        /// <summary>
        /// A left-button drag of a relevance entry toward pnlPapierkorb; the drop handler reads
        /// einsatzrelevantesfeld_dragged.
        /// </summary>
        private void einsatzrelevantesfeld_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                object draggedObj = null;
                if (sender.GetType() == typeof(CTR.HuDatenfeldDyn))
                {
                    draggedObj = (CTR.HuDatenfeldDyn)sender;
                }
                else if (sender.GetType() == typeof(System.Windows.Forms.Label))
                {
                    System.Windows.Forms.Label lbl = (System.Windows.Forms.Label)sender;
                    if (lbl.Parent.GetType() == typeof(CTR.HuDatenfeldDyn))
                    {
                        draggedObj = (CTR.HuDatenfeldDyn)lbl.Parent;
                    }
                    else if (lbl.Parent.GetType() == typeof(CTR.HuDatenfeldKontakt))
                    {
                        draggedObj = (CTR.HuDatenfeldKontakt)lbl.Parent;
                    }
                }
                else if (sender.GetType() == typeof(CTR.HuDatenfeldKontakt))
                {
                    draggedObj = (CTR.HuDatenfeldKontakt)sender;
                }
                if (draggedObj != null)
                {
                    this.einsatzrelevantesfeld_dragged = draggedObj;
                    DoDragDrop(this.einsatzrelevantesfeld_dragged, DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// Follows the Tag chain set when the entry was built (menu item to menu, menu to entry).
        /// It removes the entry from the panel and from draggedFeldIds, records its ID for deletion
        /// once, and renumbers the remaining entries by their new index.
        /// </summary>
        private void entfernenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripItem tsi = (ToolStripItem)sender;
            ContextMenuStrip cms = (ContextMenuStrip)tsi.Tag;

            if (cms.Tag.GetType() == typeof(CTR.HuDatenfeldDyn))
            {
                this.selectedFeld = (CTR.HuDatenfeldDyn)cms.Tag;
                if (this.selectedFeld != null)
                {
                    this.draggedFeldIds.Remove(this.selectedFeld.FeldDefinitionID);
                    if (!this.removedFeldIDs.Contains(this.selectedFeld.FeldDefinitionID))
                        this.removedFeldIDs.Add(this.selectedFeld.FeldDefinitionID);
                    this.flowLayoutPanelEinsatzrelevanteFelder.Controls.Remove(this.selectedFeld);
                    this.selectedFeld = null;

                    foreach (object o in this.flowLayoutPanelEinsatzrelevanteFelder.Controls)
                    {
                        if (o.GetType() == typeof(CTR.HuDatenfeldDyn))
                        {
                            CTR.HuDatenfeldDyn huDatenfeld = (CTR.HuDatenfeldDyn)o;

                            // Keeps everything after the first ')', including the space that
                            // followed it, and adds the new index as a prefix. Example: '3)
                            // Ausgang' at new index 1 becomes '2) ' plus ' Ausgang'.
                            int field = huDatenfeld.Bezeichnung.IndexOf(')') + 1;
                            string bezeichnung = huDatenfeld.Bezeichnung.Substring(huDatenfeld.Bezeichnung.IndexOf(')') + 1);

                            huDatenfeld.Bezeichnung = (draggedFeldIds.IndexOf(huDatenfeld.FeldDefinitionID) + 1).ToString() + ") " + bezeichnung;
                        }
                        else if (o.GetType() == typeof(CTR.HuDatenfeldKontakt))
                        {
                            CTR.HuDatenfeldKontakt huDatenfeld = (CTR.HuDatenfeldKontakt)o;

                            int field = huDatenfeld.Bezeichnung.IndexOf(')') + 1;
                            string bezeichnung = huDatenfeld.Bezeichnung.Substring(huDatenfeld.Bezeichnung.IndexOf(')') + 1);

                            huDatenfeld.Bezeichnung = (draggedFeldIds.IndexOf(huDatenfeld.FeldDefinitionID) + 1).ToString() + ") " + bezeichnung;
                        }

                    }

                    // Saving is enabled directly, and the next save deletes the recorded ID.
                    this.einsatzrelevanteFelder_hasChanged = true;
                    this.tsbtnSave.Enabled = true;
                }
            }
            else if (cms.Tag.GetType() == typeof(CTR.HuDatenfeldKontakt))
            {
                // Same steps for a contact entry, with the entry taken from the menu's Tag.
                CTR.HuDatenfeldKontakt selectedKontaktFeld = (CTR.HuDatenfeldKontakt)cms.Tag;
                if (selectedKontaktFeld != null)
                {
                    this.draggedFeldIds.Remove(selectedKontaktFeld.FeldDefinitionID);
                    if (!this.removedFeldIDs.Contains(selectedKontaktFeld.FeldDefinitionID))
                        this.removedFeldIDs.Add(selectedKontaktFeld.FeldDefinitionID);
                    this.flowLayoutPanelEinsatzrelevanteFelder.Controls.Remove(selectedKontaktFeld);
                    this.selectedFeld = null;

                    foreach (object o in this.flowLayoutPanelEinsatzrelevanteFelder.Controls)
                    {
                        if (o.GetType() == typeof(CTR.HuDatenfeldDyn))
                        {
                            CTR.HuDatenfeldDyn huDatenfeld = (CTR.HuDatenfeldDyn)o;

                            int field = huDatenfeld.Bezeichnung.IndexOf(')') + 1;
                            string bezeichnung = huDatenfeld.Bezeichnung.Substring(huDatenfeld.Bezeichnung.IndexOf(')') + 1);

                            huDatenfeld.Bezeichnung = (draggedFeldIds.IndexOf(huDatenfeld.FeldDefinitionID) + 1).ToString() + ") " + bezeichnung;
                        }
                        else if (o.GetType() == typeof(CTR.HuDatenfeldKontakt))
                        {
                            CTR.HuDatenfeldKontakt huDatenfeld = (CTR.HuDatenfeldKontakt)o;

                            int field = huDatenfeld.Bezeichnung.IndexOf(')') + 1;
                            string bezeichnung = huDatenfeld.Bezeichnung.Substring(huDatenfeld.Bezeichnung.IndexOf(')') + 1);

                            huDatenfeld.Bezeichnung = (draggedFeldIds.IndexOf(huDatenfeld.FeldDefinitionID) + 1).ToString() + ") " + bezeichnung;
                        }

                    }

                    this.einsatzrelevanteFelder_hasChanged = true;
                    this.tsbtnSave.Enabled = true;
                }
            }
        }

        private void ObjektDetails_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the relevance panel at a third of the height and panel1 at half its width
            // minus the Papierkorb.
            pnlEinsatzrelevanteFelder.Height = this.Height / 3;
            panel1.Width = (pnlEinsatzrelevanteFelder.Width / 2) - pnlPapierkorb.Width;
        }

        private void pnlPapierkorb_DragEnter(object sender, DragEventArgs e)
        {
            // Dropping on the Papierkorb is shown as a copy; the drop handler removes the entry.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Removes the entry dragged out of the relevance panel, marks its ID for deletion, clears
        /// the drag source and renumbers the remaining entries. An entry whose ID is no longer in
        /// draggedFeldIds is ignored.
        /// </summary>
        private void pnlPapierkorb_DragDrop(object sender, DragEventArgs e)
        {
            if (this.einsatzrelevantesfeld_dragged != null)
            {
                if (this.einsatzrelevantesfeld_dragged.GetType() == typeof(CTR.HuDatenfeldDyn))
                {
                    CTR.HuDatenfeldDyn field = (CTR.HuDatenfeldDyn)this.einsatzrelevantesfeld_dragged;

                    // wenn Feld in der Liste drinnen ist
                    if (this.draggedFeldIds.Contains(field.FeldDefinitionID))
                    {
                        this.selectedFeld = field;
                        if (this.selectedFeld != null)
                        {
                            this.draggedFeldIds.Remove(this.selectedFeld.FeldDefinitionID);
                            this.removedFeldIDs.Add(this.selectedFeld.FeldDefinitionID);
                            this.flowLayoutPanelEinsatzrelevanteFelder.Controls.Remove(this.selectedFeld);
                            this.selectedFeld = null;
                            this.einsatzrelevantesfeld_dragged = null;

                            foreach (object o in this.flowLayoutPanelEinsatzrelevanteFelder.Controls)
                            {
                                if (o.GetType() == typeof(CTR.HuDatenfeldDyn))
                                {
                                    CTR.HuDatenfeldDyn huDatenfeld = (CTR.HuDatenfeldDyn)o;

                                    int feld = huDatenfeld.Bezeichnung.IndexOf(')') + 1;
                                    string bezeichnung = huDatenfeld.Bezeichnung.Substring(huDatenfeld.Bezeichnung.IndexOf(')') + 1);

                                    huDatenfeld.Bezeichnung = (draggedFeldIds.IndexOf(huDatenfeld.FeldDefinitionID) + 1).ToString() + ") " + bezeichnung;
                                }
                                else if (o.GetType() == typeof(CTR.HuDatenfeldKontakt))
                                {
                                    CTR.HuDatenfeldKontakt huDatenfeld = (CTR.HuDatenfeldKontakt)o;

                                    int feld = huDatenfeld.Bezeichnung.IndexOf(')') + 1;
                                    string bezeichnung = huDatenfeld.Bezeichnung.Substring(huDatenfeld.Bezeichnung.IndexOf(')') + 1);

                                    huDatenfeld.Bezeichnung = (draggedFeldIds.IndexOf(huDatenfeld.FeldDefinitionID) + 1).ToString() + ") " + bezeichnung;
                                }
                            }

                            this.einsatzrelevanteFelder_hasChanged = true;
                            this.tsbtnSave.Enabled = true;
                        }
                    }

                }
                else if (this.einsatzrelevantesfeld_dragged.GetType() == typeof(CTR.HuDatenfeldKontakt))
                {
                    // Same removal and renumbering for a contact entry.
                    CTR.HuDatenfeldKontakt kontakt = (CTR.HuDatenfeldKontakt)this.einsatzrelevantesfeld_dragged;

                    // wenn Feld in der Liste drinnen ist
                    if (this.draggedFeldIds.Contains(kontakt.FeldDefinitionID))
                    {
                        if (kontakt != null)
                        {
                            this.draggedFeldIds.Remove(kontakt.FeldDefinitionID);
                            this.removedFeldIDs.Add(kontakt.FeldDefinitionID);
                            this.flowLayoutPanelEinsatzrelevanteFelder.Controls.Remove(kontakt);
                            this.selectedFeld = null;
                            this.einsatzrelevantesfeld_dragged = null;

                            foreach (object o in this.flowLayoutPanelEinsatzrelevanteFelder.Controls)
                            {
                                if (o.GetType() == typeof(CTR.HuDatenfeldDyn))
                                {
                                    CTR.HuDatenfeldDyn huDatenfeld = (CTR.HuDatenfeldDyn)o;

                                    int feld = huDatenfeld.Bezeichnung.IndexOf(')') + 1;
                                    string bezeichnung = huDatenfeld.Bezeichnung.Substring(huDatenfeld.Bezeichnung.IndexOf(')') + 1);

                                    huDatenfeld.Bezeichnung = (draggedFeldIds.IndexOf(huDatenfeld.FeldDefinitionID) + 1).ToString() + ") " + bezeichnung;
                                }
                                else if (o.GetType() == typeof(CTR.HuDatenfeldKontakt))
                                {
                                    CTR.HuDatenfeldKontakt huDatenfeld = (CTR.HuDatenfeldKontakt)o;

                                    int feld = huDatenfeld.Bezeichnung.IndexOf(')') + 1;
                                    string bezeichnung = huDatenfeld.Bezeichnung.Substring(huDatenfeld.Bezeichnung.IndexOf(')') + 1);

                                    huDatenfeld.Bezeichnung = (draggedFeldIds.IndexOf(huDatenfeld.FeldDefinitionID) + 1).ToString() + ") " + bezeichnung;
                                }
                            }

                            this.einsatzrelevanteFelder_hasChanged = true;
                            this.tsbtnSave.Enabled = true;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Adds toolbar buttons for registered IObjektAction actions. It returns without adding
        /// anything when no IActionManager service exists or no Nutzungsart is set. Only the action
        /// whose Bezeichnung is 'Massenerfassung' gets a button, and only when the user has its
        /// right and the Nutzungsart has rows in TBL_NUTZUNGSARTEN_DYNLISTEN.
        /// </summary>
        private void fillActions()
        {
            // Unterstützte Aktionen des Programms holen
            ElnoNoIvActionManager.IActionManager actionmanager = (ElnoNoIvActionManager.IActionManager)GlobalData.ServiceContainer.GetService(typeof(ElnoNoIvActionManager.IActionManager));
            if (actionmanager == null)
                return;

            List<object> actions = actionmanager.GetActions(typeof(IObjektAction));
            // Ensures only one separator, placed before the first added button.
            bool create_trennzeichen = true;

            if (feldNutzungsart.Wert == null)
                return;
            // Unterstützte Aktionen durchlaufen
            foreach (object action in actions)
            {
                
                if (GlobalData.UserRights.hasObjectRight("Function", "open", ((IObjektAction)action).RechteCodeKey))
                {
                    // The query runs once for each permitted action, with the Nutzungsart ID as a
                    // parameter.
                    DataAccessParameterCollection parameters = new DataAccessParameterCollection();
                    // Check if Button MassenErfassung is needed
                    string sql_Nutzungsart = "SELECT * FROM TBL_NUTZUNGSARTEN_DYNLISTEN WHERE NutzungsartID = @NUTZUNGSARTID";
                    parameters.Add("@NUTZUNGSARTID", feldNutzungsart.Wert.ID, System.Data.SqlDbType.Int);
                    System.Data.DataTable Nutzungsarten = GlobalData.DB.DAL.getDataTable(sql_Nutzungsart, parameters);

                    if (Nutzungsarten != null && Nutzungsarten.Rows.Count > 0 && ((IObjektAction)action).Bezeichnung.ToString().Equals("Massenerfassung"))
                    {
                        //Nur MassenErfassung einfügen
                        //Trennzeichen einfügen
                        if (create_trennzeichen)
                        {
                            this.toolStrip1.Items.Add(new System.Windows.Forms.ToolStripSeparator());
                            create_trennzeichen = false;
                        }

                        // Neuen Button erstellen
                        ToolStripButton toolbutton = new ToolStripButton(((IObjektAction)action).Bezeichnung.ToString());
                        toolbutton.Click += new EventHandler(actionbutton_Click);
                        // Aktion im Button speichern, für späteren Zugriff
                        toolbutton.Tag = action;
                        // Automatische Einstellungen der Größen siehe Hilfe .NET
                        toolbutton.AutoSize = true;
                        // Falls ein Icon gesetzt wurde, dann dieses laden
                        if (((IObjektAction)action).ActionIcon != null)
                            toolbutton.Image = ((IObjektAction)action).ActionIcon;
                        // Anfügen an Toolstrip
                        this.toolStrip1.Items.Add(toolbutton);
                    }
                }
            } // Aktionen wurden zugewiesen     
        }

        /// <summary>
        /// fillActions stored the action in Tag. The right is checked again at click time, before
        /// Do runs with the Objekt ID.
        /// </summary>
        private void actionbutton_Click(object sender, EventArgs e)
        {
            // Die Butten im ToolStrip eine benutzerdefinierte Objektbezeichnung besitzen!!!
            IObjektAction action = (IObjektAction)((ToolStripButton)sender).Tag;

            // Aktion bereitstellen und ausführen
            if (action != null)
            {
                if (GlobalData.UserRights.hasObjectRight("Function", "open", action.RechteCodeKey))
                {
                    action.Do(this.objekt.ID);
                }
            }
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called with disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Wires the save click, the shared toggle handler for toolStripButton1
        /// and btnCloseBeziehungen, the drag events of the relevance panel and the Papierkorb, and
        /// the control's Load and SizeChanged. Docking follows the order of the Controls.Add calls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjektDetails));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.flowLayoutPanelZusatzfelder = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelStammdaten = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlStammdaten = new System.Windows.Forms.Panel();
            this.lblHeaderStammdaten = new System.Windows.Forms.Label();
            this.pnlZusatzfelder = new System.Windows.Forms.Panel();
            this.lblHeaderZusatzfelder = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlEinsatzrelevanteFelder = new System.Windows.Forms.Panel();
            this.flowLayoutPanelEinsatzrelevanteFelder = new System.Windows.Forms.FlowLayoutPanel();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowserEinsatzFelder = new System.Windows.Forms.WebBrowser();
            this.pnlPapierkorb = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnl_header = new System.Windows.Forms.Panel();
            this.btnCloseBeziehungen = new System.Windows.Forms.Button();
            this.lblHeaderEinsatzrelevantefelder = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.pnlStammdaten.SuspendLayout();
            this.pnlZusatzfelder.SuspendLayout();
            this.pnlEinsatzrelevanteFelder.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnl_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave,
            this.toolStripSeparator1,
            this.toolStripButton1,
            this.toolStripDropDownButton1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnSave
            // 
            resources.ApplyResources(this.tsbtnSave, "tsbtnSave");
            this.tsbtnSave.Image = ZenraVo.Properties.Resources.GlobalSave;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.Image = ZenraVo.Properties.Resources.f_bell;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButton1.Image = ZenraVo.Properties.Resources.GlobalPrint;
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // flowLayoutPanelZusatzfelder
            // 
            this.flowLayoutPanelZusatzfelder.AllowDrop = true;
            resources.ApplyResources(this.flowLayoutPanelZusatzfelder, "flowLayoutPanelZusatzfelder");
            this.flowLayoutPanelZusatzfelder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flowLayoutPanelZusatzfelder.Name = "flowLayoutPanelZusatzfelder";
            // 
            // flowLayoutPanelStammdaten
            // 
            resources.ApplyResources(this.flowLayoutPanelStammdaten, "flowLayoutPanelStammdaten");
            this.flowLayoutPanelStammdaten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flowLayoutPanelStammdaten.Name = "flowLayoutPanelStammdaten";
            // 
            // pnlStammdaten
            // 
            resources.ApplyResources(this.pnlStammdaten, "pnlStammdaten");
            this.pnlStammdaten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlStammdaten.Controls.Add(this.flowLayoutPanelStammdaten);
            this.pnlStammdaten.Controls.Add(this.lblHeaderStammdaten);
            this.pnlStammdaten.Name = "pnlStammdaten";
            // 
            // lblHeaderStammdaten
            // 
            resources.ApplyResources(this.lblHeaderStammdaten, "lblHeaderStammdaten");
            this.lblHeaderStammdaten.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblHeaderStammdaten.Name = "lblHeaderStammdaten";
            // 
            // pnlZusatzfelder
            // 
            resources.ApplyResources(this.pnlZusatzfelder, "pnlZusatzfelder");
            this.pnlZusatzfelder.BackColor = System.Drawing.Color.White;
            this.pnlZusatzfelder.Controls.Add(this.flowLayoutPanelZusatzfelder);
            this.pnlZusatzfelder.Controls.Add(this.lblHeaderZusatzfelder);
            this.pnlZusatzfelder.Controls.Add(this.splitter1);
            this.pnlZusatzfelder.Name = "pnlZusatzfelder";
            // 
            // lblHeaderZusatzfelder
            // 
            this.lblHeaderZusatzfelder.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.lblHeaderZusatzfelder, "lblHeaderZusatzfelder");
            this.lblHeaderZusatzfelder.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblHeaderZusatzfelder.Name = "lblHeaderZusatzfelder";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // pnlEinsatzrelevanteFelder
            // 
            resources.ApplyResources(this.pnlEinsatzrelevanteFelder, "pnlEinsatzrelevanteFelder");
            this.pnlEinsatzrelevanteFelder.BackColor = System.Drawing.Color.White;
            this.pnlEinsatzrelevanteFelder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEinsatzrelevanteFelder.Controls.Add(this.flowLayoutPanelEinsatzrelevanteFelder);
            this.pnlEinsatzrelevanteFelder.Controls.Add(this.splitter3);
            this.pnlEinsatzrelevanteFelder.Controls.Add(this.panel1);
            this.pnlEinsatzrelevanteFelder.Controls.Add(this.splitter2);
            this.pnlEinsatzrelevanteFelder.Controls.Add(this.pnl_header);
            this.pnlEinsatzrelevanteFelder.Name = "pnlEinsatzrelevanteFelder";
            // 
            // flowLayoutPanelEinsatzrelevanteFelder
            // 
            this.flowLayoutPanelEinsatzrelevanteFelder.AllowDrop = true;
            resources.ApplyResources(this.flowLayoutPanelEinsatzrelevanteFelder, "flowLayoutPanelEinsatzrelevanteFelder");
            this.flowLayoutPanelEinsatzrelevanteFelder.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelEinsatzrelevanteFelder.Name = "flowLayoutPanelEinsatzrelevanteFelder";
            this.flowLayoutPanelEinsatzrelevanteFelder.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanelEinsatzrelevanteFelder_DragDrop);
            this.flowLayoutPanelEinsatzrelevanteFelder.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanelEinsatzrelevanteFelder_DragEnter);
            this.flowLayoutPanelEinsatzrelevanteFelder.DragOver += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanelEinsatzrelevanteFelder_DragOver);
            // 
            // splitter3
            // 
            resources.ApplyResources(this.splitter3, "splitter3");
            this.splitter3.Name = "splitter3";
            this.splitter3.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.webBrowserEinsatzFelder);
            this.panel1.Controls.Add(this.pnlPapierkorb);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // webBrowserEinsatzFelder
            // 
            resources.ApplyResources(this.webBrowserEinsatzFelder, "webBrowserEinsatzFelder");
            this.webBrowserEinsatzFelder.Name = "webBrowserEinsatzFelder";
            // 
            // pnlPapierkorb
            // 
            this.pnlPapierkorb.AllowDrop = true;
            this.pnlPapierkorb.BackColor = System.Drawing.Color.LightGray;
            this.pnlPapierkorb.BackgroundImage = ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pnlPapierkorb, "pnlPapierkorb");
            this.pnlPapierkorb.Name = "pnlPapierkorb";
            this.pnlPapierkorb.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlPapierkorb_DragDrop);
            this.pnlPapierkorb.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlPapierkorb_DragEnter);
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // pnl_header
            // 
            this.pnl_header.Controls.Add(this.btnCloseBeziehungen);
            this.pnl_header.Controls.Add(this.lblHeaderEinsatzrelevantefelder);
            resources.ApplyResources(this.pnl_header, "pnl_header");
            this.pnl_header.Name = "pnl_header";
            // 
            // btnCloseBeziehungen
            // 
            resources.ApplyResources(this.btnCloseBeziehungen, "btnCloseBeziehungen");
            this.btnCloseBeziehungen.FlatAppearance.BorderSize = 0;
            this.btnCloseBeziehungen.Name = "btnCloseBeziehungen";
            this.btnCloseBeziehungen.UseVisualStyleBackColor = true;
            this.btnCloseBeziehungen.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // lblHeaderEinsatzrelevantefelder
            // 
            this.lblHeaderEinsatzrelevantefelder.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblHeaderEinsatzrelevantefelder, "lblHeaderEinsatzrelevantefelder");
            this.lblHeaderEinsatzrelevantefelder.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblHeaderEinsatzrelevantefelder.Name = "lblHeaderEinsatzrelevantefelder";
            // 
            // ObjektDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlZusatzfelder);
            this.Controls.Add(this.pnlEinsatzrelevanteFelder);
            this.Controls.Add(this.pnlStammdaten);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ObjektDetails";
            this.Load += new System.EventHandler(this.InventarDetails_Load);
            this.SizeChanged += new System.EventHandler(this.ObjektDetails_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlStammdaten.ResumeLayout(false);
            this.pnlStammdaten.PerformLayout();
            this.pnlZusatzfelder.ResumeLayout(false);
            this.pnlZusatzfelder.PerformLayout();
            this.pnlEinsatzrelevanteFelder.ResumeLayout(false);
            this.pnlEinsatzrelevanteFelder.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnl_header.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
