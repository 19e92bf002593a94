/*
 * Hosts one work report in a dockable window, with tabs for consumables, work times, photos,
 * comments and internal notes. The two SQL constants load a report's material and time rows, both
 * keyed by the report ID that is stored through ArbeitsberichtID. Setting DAL builds the inventory
 * access object and walks the whole control tree to hand the data access object to every data
 * field. Setting Host records the user ID and, only if DAL was set first, looks up that user's
 * display name. The constructor shows or hides the price and hourly-rate info icons according to
 * the user's rights.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using System.Drawing.Drawing2D;
using ZenraVo.DAL;

namespace TalviTec.Controls {
    public partial class ctrlDetails : WeifenLuo.WinFormsUI.Docking.DockContent, ZenraVo.ITF.IContentNotifier {
        #region Felder
        const string sqlMaterial = "SELECT AB_VERBRAUCHSMATERIAL.ID, InventarID, StandortID, (SELECT Inventarnummer FROM TBL_INVENTAR WHERE ID = InventarID) AS Inventarnummer, \r\n" +
                                            "                                            Artikel, (SELECT Name FROM TBL_STANDORTE WHERE ID = StandortID) AS Standort, Menge, \r\n" +
                                            "\t\t\t\t\t\t\t\t\t\t\tISNULL(TBL_INVENTAR_MENGENEINHEITEN.Bezeichnung, (ISNULL(AB_VERBRAUCHSMATERIAL.Mengeneinheit,'Stück'))) AS Mengeneinheit, Preis, Notiz \r\n" +
                                            "                                            FROM AB_VERBRAUCHSMATERIAL LEFT OUTER JOIN TBL_INVENTAR ON AB_VERBRAUCHSMATERIAL.InventarID = TBL_INVENTAR.ID\r\n" +
                                            "                                            LEFT OUTER JOIN TBL_INVENTAR_MENGENEINHEITEN ON TBL_INVENTAR_MENGENEINHEITEN.ID = TBL_INVENTAR.MengeneinheitID WHERE BuchungsID = @ArbeitsberichtID ORDER BY ID;";
        /// <summary>
        /// Loads a report's work time rows; AusgefuehrtVon stays as the raw staff ID, and a second
        /// column, [Ausgefuehrt Von], holds the name as "Nachname, Vorname", or NULL if no staff
        /// row matches.
        /// </summary>
        const string sqlZeit = "SELECT ID, Beschreibung, Start, Ende, Zeit, Preis, AusgefuehrtVon, (SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = AusgefuehrtVon) AS [Ausgefuehrt Von],  Notiz FROM AB_ARBEITSZEITEN WHERE BuchungsID = @ArbeitsberichtID ORDER BY ID";
        /// <summary>
        /// Stays null until the DAL setter runs, because it needs the data access object to be
        /// built.
        /// </summary>
        ZenraVo.BLL.InventarDB invDB;
        ZenraVo.CTR.ElnoNoListViewItem newMaterialItem;
        ZenraVo.CTR.ElnoNoListViewItem newZeitItem;

        private ZenraVo.CTR.HuDatenfeldKontakt HKFirma;
        private TextBox txtMaengelBericht;
        private ToolStrip toolStrip2;
        private ToolStripButton tsbClose;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbtnAbschluss;
        private ToolStripButton tsbtn_Bericht;
        private ToolStripButton tsbtnOpenInventar;
        private ToolStrip toolStrip3;
        private ToolStrip toolStrip4;
        private ToolStripButton tsbtnMaterialHinzufuegen;
        private ToolStrip toolStrip5;
        private ToolStripButton tsbtnArbeitszeitHinzufuegen;
        private ToolStripLabel tslblTextvorlage;
        private ToolStripComboBox tscbTextvorlagen;
        private ToolStripButton tsbtnHistorie;
        private ZenraVo.CTR.HuDatenfeldDyn HFldZeitAusgefuehrtVon;
        private PictureBox pbInfoPreis;
        private PictureBox pbInfoStundensatz;
        private ZenraVo.CTR.HuDatenfeldDyn HFldMaterialMengeneinheit;
        private TabPage tpBilder;
        private ToolStrip toolStrip6;
        private ToolStripButton tsbtnAddFoto;
        private ToolStripButton tsbtnDeleteFoto;
        private FlowLayoutPanel flpnlFotos;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem tsmiFotoHinzufuegen;
        private ToolStripMenuItem tsmiFotoEntfernen;
        private PictureBox m_pb;
        private BackgroundWorker backgroundWorker1;
        private ToolStripButton tsbtnKostenpflicht;
        private GroupBox gbKostenpflicht;
        private ZenraVo.CTR.HuDatenfeldDyn HFldAnfahrt;
        private ZenraVo.CTR.HuDatenfeldDyn HFldAbrechenbar;
        private ZenraVo.CTR.HuDatenfeldDyn HFldDringlichkeit;
        private Panel panel1;
        private ZenraVo.CTR.DatetimePicker_Formated dtEndeDate;
        private Label label1;
        private ZenraVo.CTR.DatetimePicker_Formated dtEndeTime;
        private Panel panel2;
        private ZenraVo.CTR.DatetimePicker_Formated dtStartDate;
        private Label label2;
        private ZenraVo.CTR.DatetimePicker_Formated dtStartTime;
        private CheckBox cbStart;
        private CheckBox cbEnde;
        private ZenraVo.CTR.HuDatenfeldDyn HFldKommentar;
        private ToolStripButton tsbtnKostenpflichtVerweigern;
        private GroupBox gbAnlage;
        private GroupBox gbDurchfuehrung;
        private GroupBox Abschluss;
        private GroupBox gbAllgemein;
        private TabPage tpKommentare;
        private ToolStrip tsKommentare;
        private ToolStripButton tsbtnKommentarHinzufuegen;
        private FlowLayoutPanel flpKommentare;
        private ToolStripButton tsbtnAnnehmen;
        private GroupBox gbStoerungsfelder;
        private ZenraVo.CTR.HuDatenfeldDyn hdfExterneReferenz;
        private ZenraVo.CTR.HuDatenfeldDyn HFldBerichtsstatus;
        private TabPage tpInterneNotizen;
        private ToolStrip tsNotizen;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripButton tsbtnNotizHinzufuegen;
        private FlowLayoutPanel flpNotizen;
        private ContextMenuStrip contextMenuStrip4;
        private ToolStripButton tsbtnAblehnen;
        private GroupBox gbBearbeiter;
        private Label lblAngenommenAmValue;
        private Label label6;
        private Label lblAngenommenVonValue;
        private Label label5;
        private GroupBox gbErstannahme;
        private Label lblErstannahmeAmValue;
        private Label label4;
        private Label lblErstannahmeVonValue;
        private Label label8;
        private ToolStripMenuItem fotoÖffnenToolStripMenuItem;
        private ToolStripButton tsbtnShowPhoto;
        private PictureBox selectedBox;
        private ToolStripDropDownButton tsddbtnBerichte;
        private ToolStripMenuItem tsbtn_ArbeitsberichtDetail_Bericht;
        private ContextMenuStrip contextMenuStrip1;
        private GroupBox gbInformationen;
        private ZenraVo.CTR.HuDatenfeldDyn HFldDurchgefuehrtAm;
        private ZenraVo.CTR.HuDatenfeldDyn HFldDurchzufuehrenVon;
        private ZenraVo.CTR.HuDatenfeldDyn HFldGemeldetAm;
        private ZenraVo.CTR.HuDatenfeldDyn HFldDurchzufuehrenAm;
        private ZenraVo.CTR.HuDatenfeldDyn HFldGemeldetVon;
        private ZenraVo.CTR.HuDatenfeldDyn HFldDurchgefuehrtVon;
        private ZenraVo.CTR.HuDatenfeldDyn HFldBuchungsart;
        private Label lblAbgeschlossen;
        private Label lblAbgeschlossenDatum;
        private Label lblAbgeschlossenVon;
        private LinkLabel lblCaption;
        private Label lblErstellt;
        private Label lblErstelltDatum;
        private Label lblErstelltVon;
        private Label lblMaterialkosten;
        private Label lblMaterialkostenValue;
        private Label lblPersonalkosten;
        private Label lblPersonalkostenValue;
        private Panel pnlTop;
        private SplitContainer splitContainer1;
        private StatusStrip statusStrip1;
        private ToolStrip toolStrip1;
        private ToolStripMenuItem schließenToolStripMenuItem;
        private FlowLayoutPanel flpDaten;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ZenraVo.CTR.ElnoNoListView HuDlvVerbrauchsmaterial;
        private GroupBox gbMaterialEdit;
        private ZenraVo.CTR.HuDatenfeldDyn HFldMaterialInventarnummer;
        private FlowLayoutPanel flpMaterialEdit;
        private CheckBox chkMaterialLagermaterial;
        private Button btnMaterialSave;
        private Button btnMaterialCancel;
        private FlowLayoutPanel flpMaterialButtons;
        private Button btnMaterialDelete;
        private ZenraVo.CTR.HuDatenfeldDyn HFldAbgenommenVon;
        private ZenraVo.CTR.HuDatenfeldDyn HFldBuchungsnummer;
        private ZenraVo.CTR.HuDatenfeldDyn HFldArt;
        private ZenraVo.CTR.HuDatenfeldDyn HFldStatus;
        private ZenraVo.CTR.HuDatenfeldDyn HFldAbgenommenAm;
        private ZenraVo.CTR.HuDatenfeldDyn HFldMaterialArtikel;
        private ZenraVo.CTR.HuDatenfeldDyn HFldMaterialStandort;
        private ZenraVo.CTR.ctrlZahlfeld HZFMaterialMenge;
        private ZenraVo.CTR.HuDatenfeldDyn HFldMaterialPreis;
        private ZenraVo.CTR.HuDatenfeldDyn HFldMaterialNotiz;
        private ZenraVo.CTR.HuDatenfeldDyn HFldInventarnummer4New;
        private TabPage tabPage3;
        private ZenraVo.CTR.ElnoNoListView HuDlvArbeitszeiten;
        private GroupBox gbZeitEdit;
        private FlowLayoutPanel flpZeitEdit;
        private ZenraVo.CTR.HuDatenfeldDyn HFldZeitBeschreibung;
        private ZenraVo.CTR.HuDatenfeldZeitdauer huDatenfeldZeitDauer;
        private ZenraVo.CTR.HuDatenfeldDyn HFldZeitKosten;
        private ZenraVo.CTR.HuDatenfeldDyn HFldZeitNotiz;
        private FlowLayoutPanel flpZeitButtons;
        private Button btnZeitSave;
        private Button btnZeitCancel;
        private Button btnZeitDelete;

        public event AktualisiereHandler AktualisiereEvent;

        /// <summary>
        /// Both start null and are filled only through the DAL and Host setters below.
        /// </summary>
        private ZenraVo.DAL.DataAccessSQLClient dal = null;
        private ZenraVo.ITF.IPluginHost host = null;

        bool bReadOnly = false;
        /// <summary>
        /// Stays -1 until ArbeitsberichtID is assigned.
        /// </summary>
        int iArbeitsberichtID = -1;

        int iBenutzerID = -1;
        /// <summary>
        /// Despite the name this holds the user's display name ("Nachname, Vorname"), filled by the
        /// Host setter; it stays empty if the lookup never runs or finds no row.
        /// </summary>
        string sBenutzerID = "";
        /// <summary>
        /// Starts at 0 and is not assigned anywhere in the shown code.
        /// </summary>
        decimal dStundensatz = 0;
        bool isAbgeschlossen = false;
        bool isKostenpflichtBestaetigen = false;
        bool isKostenpflichtBestaetigt = false;
        string exclude = "";

        public string Maengelbericht = "";
        private PictureBox currentBox = null;
        private DataTable dtVorlagen = null;
        private DataTable dtTblAnwendung = null;
        private bool isDispatcher = false;
        private ZenraVo.BLL.Inventar inv = null;

        /// <summary>
        /// Both start at -1 and are not assigned in the shown code.
        /// </summary>
        private int bearbeiterID = -1;
        private int erstannahmeUserID = -1;
        private bool isZwangskommentarFelder = false;
        #endregion

        #region initialize
        public ctrlDetails() {
            InitializeComponent();

            // Uses the work-report icon from the project resources as the window and tab icon.
            this.Icon = Properties.Resources.arbeitsberichte;

            // Sets both branches explicitly, so the info icons are visible only with the
            // "showAdministration" right, whatever the designer had set.
            if (GlobalData.UserRights.hasObjectRight("Function", "open", "showAdministration")) {
                pbInfoPreis.Visible = true;
                pbInfoStundensatz.Visible = true;
            }
            else {
                pbInfoPreis.Visible = false;
                pbInfoStundensatz.Visible = false;
            }
        }

        /// <summary>
        /// Only stores the ID; nothing in the shown code reloads data when it changes.
        /// </summary>
        public int ArbeitsberichtID {
            set { iArbeitsberichtID = value; }
            get { return iArbeitsberichtID; }
        }

        /// <summary>
        /// Passes straight through to the new-item inventory field. The getter converts WertID with
        /// Convert.ToInt32, so a null WertID reads back as 0, and a value that cannot be converted
        /// throws.
        /// </summary>
        public int InventarID {
            set { HFldInventarnummer4New.WertID = value; }
            get { return Convert.ToInt32(HFldInventarnummer4New.WertID); }
        }

        #endregion

        #region Eigenschaften
        /// <summary>
        /// The host and user ID are stored on every set, but the name lookup needs dal. If DAL has
        /// not been assigned yet, sBenutzerID keeps its previous value, so DAL must be set before
        /// Host for the name to appear.
        /// </summary>
        public ZenraVo.ITF.IPluginHost Host {
            set {
                DataAccessParameterCollection daPara = new DataAccessParameterCollection();
                host = value;
                iBenutzerID = value.BenutzerID;
                if (dal != null) {
                    daPara.Add("@BenutzerID", iBenutzerID, SqlDbType.Int);
                    // Passes the user ID as a typed parameter rather than splicing it into the SQL
                    // text.
                    DataTable dtBenutzer = dal.getDataTable("SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE ID = @BenutzerID", daPara);
                    if (dtBenutzer.Rows.Count > 0) {
                        // Takes column 0 of the first row; if no user row matches, the name is
                        // left unchanged.
                        sBenutzerID = dtBenutzer.Rows[0][0].ToString();
                    }
                }
            }
            get { return host; }
        }

        /// <summary>
        /// Write-only. The inventory object gets its rights from GlobalData.Host, not from the host
        /// field, so it does not depend on whether Host was set first.
        /// </summary>
        public ZenraVo.DAL.DataAccessSQLClient DAL {
            set {
                dal = value;
                this.invDB = new ZenraVo.BLL.InventarDB(this.dal,GlobalData.Host.UserRights);
                // Starts the recursive walk at this control (matched by the "ctrlDetails" case),
                // so every nested data field receives the same dal.
                setDAL(this);
            }
        }

        /// <summary>
        /// Dispatches on the runtime type's short name, not on the type itself. A control whose
        /// type name is not listed, such as a ComboBox or a subclass with a new name, gets no dal,
        /// and its children are not visited either. Adding a new container type means adding its
        /// name here, or its fields stay without data access.
        /// </summary>
        private void setDAL(Control ctrl) {
            switch (ctrl.GetType().Name) {
                // A contact field gets the dal and also its contact list, loaded through KontaktDB
                // for its own ModulName, so each such field triggers one query.
                case "HuDatenfeldKontakt":
                    ((ZenraVo.CTR.HuDatenfeldKontakt)ctrl).DAL = this.dal;
                    ((ZenraVo.CTR.HuDatenfeldKontakt)ctrl).Stammdaten = new ZenraVo.BLL.KontaktDB(this.dal).GetKontakte(((ZenraVo.CTR.HuDatenfeldKontakt)ctrl).ModulName);
                    break;
                // Plain and container controls get nothing themselves and only pass the walk on to
                // their children.
                case "TextBox":
                case "ctrlDetails":
                case "ctrlZahlfeld":
                case "GroupBox":
                case "TabPage":
                case "Label":
                case "LinkLabel":
                case "UpDownEdit":
                case "UpDownButtons":
                case "PictureBox":
                case "HuDatenfeldZeitdauer":
                case "ElnoNoListView":
                case "NumericUpDown":
                case "CheckBox":
                case "ToolStrip":
                case "StatusStrip":
                case "SplitContainer":
                case "SplitterPanel":
                case "Panel":
                case "Button":
                case "TabControl":
                case "FlowLayoutPanel":
                    // Depth-first recursion; the nesting depth is that of the designer tree, e.g.
                    // ctrlDetails → SplitContainer → SplitterPanel → TabControl → TabPage →
                    // GroupBox → field.
                    foreach (Control ctrlChild in ctrl.Controls) {
                        setDAL(ctrlChild);
                    }
                    break;
                // A dynamic field gets the dal but its children are not walked, so any data fields
                // nested inside it are not reached from here.
                case "HuDatenfeldDyn":
                    ((ZenraVo.CTR.HuDatenfeldDyn)ctrl).DAL = this.dal;
                    break;
            }
        }

    #endregion
    }

}
