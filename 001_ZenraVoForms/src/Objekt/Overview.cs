/*
 * Shows object records as a paged, sortable list in a virtual tree, narrowed by usage types and
 * locations picked in two left-docked filter panes, by a search text and by selective per-cell
 * search parameters. Form1_Load builds the filters, subscribes to global refresh and rights events
 * (removed again in Dispose) and sets up docking and columns. Most actions end in
 * fillListViewObjekte, which queries for the current view, page, page size and sort, rebinds the
 * one DataView and updates the paging controls and counts. setObjektColumns switches views and
 * saves each view's column layout per user, and dsObjekte keeps the last page fetched for reports,
 * export and change events.
 */
using ZenraVo.BLL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.CTR.Filter;
using ZenraVo.CTR.Sprache;
using ZenraVo.DAL;
using ZenraVo.Forms.Brandschau;
using ZenraVo.Forms.Details;
using ZenraVo.Forms.Objekt.Controls;
using ZenraVo.Forms.Objekt.Controls.Gefahrstoffe;
using ZenraVo.Forms.Verwaltung2.Wizards.Objekte;
using ZenraVo.ICO;
using ZenraVo.ITF;
using ZenraVo.Properties;
using ZenraVo.Settings;
using ElnoNoIvActionManager;
using NorveLix.BLL.Zugriff;
using ElnoNoIvCTRInventar.Contract;
using GarbeRa;
using Infralution.Controls.VirtualTree;
using WeifenLuo.WinFormsUI.Docking;


namespace ZenraVo.Forms.Objekt {
  /// <summary>
  /// Objektübersicht.
  /// </summary>
  public class Overview : DockContent, IContentNotifier {
    /// <summary>
    /// Both filter controls stay null until Form1_Load creates them. createDockingFilters, every
    /// fill and most handlers dereference them, so none of these may run before Load.
    /// </summary>
    private ZenraVo.CTR.Filter.FilterStandorte filterStandorte1=null;
    private ZenraVo.CTR.Filter.FilterNutzungsarten filterNutzungsarten1=null;
    /// <summary>
    /// Set on every CellMouseDown. The double-click and "open object" handlers read it: a
    /// right-button press opens details with false as the second argument, and any other button
    /// passes true.
    /// </summary>
    private System.Windows.Forms.MouseButtons lastPressedMouseButton;

    /// <summary>
    /// Aktuelle Anzahl Objekte in der Anzeige
    /// </summary>
    private Int32 objekteCount;
    /// <summary>
    /// Aktuelle Anzahl Seiten
    /// </summary>
    private Int32 objektePages;

    /// <summary>
    /// Both bindings are handed to the tree builder each time the columns are rebuilt.
    /// virtualTree1_GetCellData later asks the tree which binding belongs to a row and reads its
    /// cells through it.
    /// </summary>
    private DataViewRowBinding viewBinding = new DataViewRowBinding();
    private DataRowRowBinding rowBinding = new DataRowRowBinding();
    /// <summary>
    /// Holds the result of the last fillListViewObjekte call and is null before the first fill.
    /// ObjektChanged_Daten, the current-view report and the export all read it, so each of them
    /// needs at least one completed fill.
    /// </summary>
    private DataSet dsObjekte = null;
    /// <summary>
    /// The one DataView bound as the tree's DataSource. Each fill only swaps its Table, and
    /// setObjektColumns sets the Table to null so no stale rows are shown against new columns.
    /// </summary>
    private DataView viewObjekte = new DataView();

    /// <summary>
    /// Aktueller Seiten Index
    /// </summary>
    private Int32 currentObjektPageIndex = 1;

    /// <summary>
    /// Dokumentformat Normal
    /// </summary>
    private System.Drawing.Font fontRegular = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Regular);

    /// <summary>
    /// Dokumentformat fettgedruckt
    /// </summary>
    private System.Drawing.Font fontBold = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold);

    /// <summary>
    /// Overlay für die Schaltflächen, welcher den Status anzeigt
    /// </summary>
    Image imgOverlay;

    /// <summary>
    /// Dockingwindow für die Nutzungsarten
    /// </summary>
    DockContent dcNutzungsarten = null;

    /// <summary>
    /// Dockingwindow für den Standorte
    /// </summary>
    DockContent dcStandorte = null;

    /// <summary>
    /// VirtualTreeBuilder zum Erstellen der Spalten
    /// </summary>
    private VirtualTreeBuilderObjekt mVirtualTreeBuilder = null;
    /// <summary>
    /// Sicht, die aktuell im virtualTree angezeigt wird.
    /// </summary>
    private VirtualTreeBuilderObjekt.Sicht aktuelleSicht;

    /// <summary>
    /// Default column list for the current view. It is recomputed on every view switch and again
    /// before the column dialog opens, so the dialog always gets the defaults of the view shown.
    /// </summary>
    private List<ColumnDefinition> mDefaultColumns = null;

    /// <summary>
    /// Per-user settings created in Form1_Load. Column layouts are stored under the key "Overview."
    /// plus the view name, so each view keeps its own layout; while this is null, nothing is loaded
    /// or saved.
    /// </summary>
    private UserSettings oUS = null;

    /// <summary>
    /// Column options dialog. The closed handler reads its ListColumnDefinition to rebuild the
    /// columns.
    /// </summary>
    private FrmSpaltenOptionenObjekte frmSpaltenOptionenObjekte = null;

    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
    private ZenraVo.CTR.MiroVex virtualTree1;
    private System.Windows.Forms.Panel panelTop;
    private System.Windows.Forms.ContextMenuStrip cmStripCloseTab;
    private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
    private System.Windows.Forms.ImageList ilsOverlays;
    private System.Windows.Forms.ContextMenuStrip cmStripOverview;
    private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem TSMI_ObjektOeffnen;
    private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
    private System.Windows.Forms.ToolStripMenuItem inZwischenablageToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem selektivenToolStripMenuItem;
    private System.Windows.Forms.Panel pnlFilterArea;
    private System.Windows.Forms.Label lblFilternNach;
    private System.Windows.Forms.Label lblSuchenNach;
    private System.Windows.Forms.TextBox txtSearch;
    private System.Windows.Forms.Button btnClearTextfilter;
    private System.Windows.Forms.ToolStrip toolbarSuchen;
    /// <summary>
    /// The items in this dropdown must carry plain integers as their text, because
    /// tsbtnPagingSize_Click parses the clicked text with Convert.ToInt32 and SetPagingSizeText
    /// compares it with the page size as a string.
    /// </summary>
    private System.Windows.Forms.ToolStripDropDownButton tsbtnPagingSize;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton tsbtnFilterNutzungsart;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
    private System.Windows.Forms.ToolStripButton tsbtnFilterStandort;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripButton tsbtn_alleFilterEntfernen;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripDropDownButton tsbtnSelectedParamZuruecksetzen;
    private System.Windows.Forms.ToolStripButton tsbtnPagingRight;
    private System.Windows.Forms.ToolStripLabel tslblPaging;
    private System.Windows.Forms.ToolStripButton tsbtnPagingLeft;
    private System.Windows.Forms.ToolStripLabel tslblNavigation;
    private System.Windows.Forms.ToolStrip toolStrip2;
    private System.Windows.Forms.ToolStripButton tsbtnClose;
    private System.Windows.Forms.ToolStripButton tsbtnNeuesObjekt;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripButton tsbtnDatenAktualisieren;
    private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonBerichte;
    private System.Windows.Forms.ToolStripMenuItem aktuelleAnsichtToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem objektDetailToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem schlüsselverwaltungToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem übersichtAlleObjekteToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem anbringungEinesFeuerwehrschlüsselkastensToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem freigabeSchließzylinderToolStripMenuItem;
    private System.Windows.Forms.ToolStripDropDownButton tsbtn_Ansicht;
    private System.Windows.Forms.ToolStripMenuItem objekteToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem brandschauToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem brandschauübersichtToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
    private System.Windows.Forms.ToolStripDropDownButton tddListen;
    private System.Windows.Forms.ToolStripMenuItem tsmiAktuelleAnsicht;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="Overview"/> class.
    /// </summary>
    public Overview() {
      //
      // Required for Windows Form Designer support.
      //
      InitializeComponent();

      //
      // Final initialization here.
      //
        //Format
        GlobalData.Feldformat.Format(this);
      // Runs in the constructor, before any fill, so the dropdown check mark and button text
      // already match the global page size when the form first appears.
      SetPagingSizeText();
      //Logo
      this.Icon = global::ZenraVo.Properties.Resources.objekte;
      //Sprache ändern auf aktuelle Einstellung
      clsSprache.changeLanguage(this);

    }
    #endregion Constructors

    /// <summary>
    /// Behandelt das ObjectChanges_Daten-Event
    /// </summary>
    /// <param name="sender">BLL.Organisation</param>
    /// <param name="e"></param>
    public void ObjektChanged_Daten(object sender, ZenraVo.BLL.Objekt.ChangedEventArgs e) {
        // Rows are looked up only outside the all-inspections view. Rows.Find needs a primary key
        // on TBL_OBJEKTE and dsObjekte from an earlier fill. The column written is the enum member
        // name of e.Spalte, so those names must match column names exactly.
        if(aktuelleSicht != VirtualTreeBuilderObjekt.Sicht.AlleBrandschauen) {
            DataRow changedRow = this.dsObjekte.Tables["TBL_OBJEKTE"].Rows.Find(e.ID);
            if(changedRow != null) {
                changedRow[e.Spalte.ToString()] = e.Wert;
                if(e.Spalte == ZenraVo.BLL.Objekt.ChangedEventArgs.SpalteEnum.Bezeichnung) {
                    // A changed designation is also copied to the stationary location that the
                    // row's STANDORTID points to, so location-based displays show the new name
                    // without a reload.
                    GlobalData.Standorte.Stationaere[Convert.ToInt32(changedRow["STANDORTID"].ToString())].ObjektBezeichnung = e.Wert.ToString();
                }
            }
        }
    }
    /// <summary>
    /// docking für Filterfenster
    /// </summary>
    private void createDockingFilters() {
      #region NUTZUNGSARTEN

      // Each filter control gets its own DockContent on the left. User docking and the close
      // button are off, so the panes can only be switched through the toolbar buttons or the dock
      // tabs.
      dcNutzungsarten = new DockContent();
      this.dcNutzungsarten.Controls.Add(this.filterNutzungsarten1);

      dcNutzungsarten.DockAreas = DockAreas.DockLeft;
      dcNutzungsarten.AllowEndUserDocking = false;
      dcNutzungsarten.TabText = GlobalData.ResourceManager.GetString("Autogen309",GlobalData.CultureInfo);
      dcNutzungsarten.Icon = System.Drawing.Icon.FromHandle(global::ZenraVo.Properties.Resources.f_folder.GetHicon());
      dcNutzungsarten.Show(this.dockPanel1, DockState.DockLeft);
      dcNutzungsarten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      // When the pane becomes visible, the toolbar handler runs, which refreshes the locations,
      // moves the check mark to the usage-type button and activates the pane.
      dcNutzungsarten.VisibleChanged += new EventHandler(dcNutzungsarten_VisibleChanged);
      dcNutzungsarten.CloseButton = false;

      #endregion NUTZUNGSARTEN

      #region STANDORTE

      dcStandorte = new DockContent();
      this.dcStandorte.Controls.Add(this.filterStandorte1);

      dcStandorte.DockAreas = DockAreas.DockLeft;
      dcStandorte.AllowEndUserDocking = false;
      dcStandorte.TabText = GlobalData.ResourceManager.GetString("Standorte",GlobalData.CultureInfo);
      dcStandorte.Icon = System.Drawing.Icon.FromHandle(global::ZenraVo.Properties.Resources.f_house.GetHicon());
      // The location pane is shown last, so without the Activate call below it would end up as the
      // front tab. The usage-type button is the one checked in InitializeComponent.
      dcStandorte.Show(this.dockPanel1, DockState.DockLeft);
      dcStandorte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      dcStandorte.VisibleChanged += new EventHandler(dcStandorte_VisibleChanged);
      dcStandorte.CloseButton = false;

      #endregion STANDORTE

      // Brings the usage-type pane to the front so the visible pane matches the checked toolbar
      // button.
      this.dcNutzungsarten.Activate();

      #region Liste
      DockContent contentList = new DockContent();
      // Adding the tree to this DockContent's Controls takes it out of the form's own Controls,
      // where InitializeComponent placed it, and makes it the fill-docked document of the panel.
      contentList.Controls.Add(this.virtualTree1);
      contentList.DockAreas = DockAreas.Document;

      this.virtualTree1.Dock = System.Windows.Forms.DockStyle.Fill;
      contentList.AllowEndUserDocking = false;
      contentList.Show(this.dockPanel1, DockState.Document);
      #endregion Liste
    }

    private void dcNutzungsarten_VisibleChanged(object sender, EventArgs e) {
      DockContent dc = (DockContent)sender;

      if (dc.Visible) this.tsbtnFilterNutzungsart_Click(sender, e);
    }

    private void dcStandorte_VisibleChanged(object sender, EventArgs e) {
      DockContent dc = (DockContent)sender;

      if (dc.Visible) this.tsbtnFilterStandort_Click(sender, e);
    }

    #region eventHandler
    /// <summary>
    /// Form Laden
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Form1_Load(object sender, System.EventArgs e) {
      // The order of steps in Load matters. The tree builder and view must exist before
      // setObjektColumns, the user settings must be read before it so a stored layout is found,
      // and both filter controls must exist before createDockingFilters places them.
      fillActions();
      virtualTree1.SelektionsSuche = true;

      this.mVirtualTreeBuilder = new VirtualTreeBuilderObjekt(GlobalData.DB.DAL);
      // Load always starts in the plain object view. The branch below that sets the view menu and
      // button text reads this value.
      aktuelleSicht = VirtualTreeBuilderObjekt.Sicht.Objekte;

      int iUserID = GlobalData.CurrentUser.ID;
      // The settings key "ZENRAVO-Objekte" groups this form's settings per user; a different key
      // would lose saved layouts.
      this.oUS = new UserSettings(iUserID, "ZENRAVO-Objekte");
      // Loads the stored layouts now, because setObjektColumns further down asks oUS for the
      // layout of the starting view.
      this.oUS.ReadUserSettings(GlobalData.DB.DAL);

      // Trims the tree's header menu before the column options entry is switched on. The removal
      // rule is documented on removeHeaderContextMenuItem.
      removeHeaderContextMenuItem();
      virtualTree1.ShowColumnOptions = true;
      virtualTree1.SpaltenOptionenClicked += new ZenraVo.CTR.VirtualTree.SpaltenOptionenEventHandler(virtualTree_SpaltenOptionenClicked);

      this.filterNutzungsarten1 = new ZenraVo.CTR.Filter.FilterNutzungsarten();
      // The usage-type list is bound with the user's rights, the current user and the locations.
      // The same call runs again on every NutzungsartenRefreshed event.
      this.filterNutzungsarten1.bindNutzungsarten(GlobalData.DB.DAL, GlobalData.Nutzungsarten, GlobalData.UserRights, GlobalData.CurrentUser, GlobalData.Standorte);
      this.filterNutzungsarten1.MinimumSize = new System.Drawing.Size(25, 234);
      this.filterNutzungsarten1.Visible = true;
      this.filterNutzungsarten1.Dock = DockStyle.Fill;
      // A selection change resets the search text and page before refilling. A change of an object
      // through this filter only refills the current page through sortiere_neu.
      this.filterNutzungsarten1.NutzungsartSelected += new ZenraVo.CTR.Filter.FilterNutzungsarten.NutzungsartSelectedEventHandler(filterNutzungsarten1_NutzungsartSelected);
      this.filterNutzungsarten1.Nutzungsart_ObjektChanged += new ZenraVo.CTR.Filter.FilterNutzungsarten.Nutzungsart_ObjektEventHandler(sortiere_neu);


      this.filterStandorte1 = new ZenraVo.CTR.Filter.FilterStandorte();
      this.filterStandorte1.BindData(GlobalData.DB.DAL, GlobalData.Standorte, GlobalData.UserRights, GlobalData.CurrentUser);
      this.filterStandorte1.Visible = true;
      this.filterStandorte1.StandortSelected += new ZenraVo.CTR.Filter.FilterStandorte.StandortSelectedEventHandler(filterStandorte1_StandortSelected);
      this.filterStandorte1.EnableStandortBarcodePrinter = true;
      // Enables barcode printing from the location pane with the globally configured printer name.
      this.filterStandorte1.setStandortBarcodePrinter(GlobalData.PrinterName);

      //EventHandler für Refreshen der Standorte und Nutzungsarten
      GlobalData.StandorteRefreshed += new GlobalData.StandorteRefreshedDelegate(GlobalData_StandorteRefreshed);
      GlobalData.NutzungsartenRefreshed += new GlobalData.NutzungsartenRefreshedDelegate(GlobalData_NutzungsartenRefreshed);
      GlobalData.OnStandorteRightsChanged += new GlobalData.StandorteRightsChanged(Standorte_RightsChanged);
      GlobalData.OnNutzungsartenRightsChanged += new GlobalData.NutzungsartenRightsChanged(Nutzungsarten_RightsChanged);

      this.filterNutzungsarten1.Dock = DockStyle.Fill;
      this.filterStandorte1.Dock = DockStyle.Fill;

      createDockingFilters();

      // The first status panel shows the long date. The second panel is rewritten by each fill and
      // each selection change.
      statusStrip1.Items[0].Text = DateTime.Now.ToLongDateString();

      // Sets the check mark and button text for the view chosen above. The resource keys used here
      // are the same ones the view-switch handlers set.
      if(this.aktuelleSicht == VirtualTreeBuilderObjekt.Sicht.AlleBrandschauen) {
          objekteToolStripMenuItem.Checked = true;
          tsbtn_Ansicht.Text = GlobalData.ResourceManager.GetString("Autogen313",GlobalData.CultureInfo);
      } else if(this.aktuelleSicht == VirtualTreeBuilderObjekt.Sicht.Brandschau) {
        brandschauToolStripMenuItem.Checked = true;
        tsbtn_Ansicht.Text = GlobalData.ResourceManager.GetString("Autogen314",GlobalData.CultureInfo);
      } else {
        objekteToolStripMenuItem.Checked = true;
        tsbtn_Ansicht.Text = GlobalData.ResourceManager.GetString("Autogen315",GlobalData.CultureInfo);
      }

      // There is no old view yet, so no layout is stored, and the stored layout of the object view
      // is applied.
      setObjektColumns(VirtualTreeBuilderObjekt.Sicht.Objekte, null);
      // fillListViewObjekte writes SortColumn.SortDirection without a null check, so a sort column
      // must be set before any fill. Index 1 needs at least two columns after setObjektColumns.
      virtualTree1.SortColumn = virtualTree1.Columns[1];

      // Overlay drawn over the filter buttons while a filter is active. It must be set before any
      // filter selection handler composes an icon.
      imgOverlay = global::ZenraVo.Properties.Resources.WarningHS;

      // The two inspection views are offered only with the open right on the ElnoNoIvBrandschau
      // plug-in.
      if(!GlobalData.UserRights.hasObjectRight("Plugin", "open", "ElnoNoIvBrandschau")) {
        brandschauübersichtToolStripMenuItem.Visible = false;
        brandschauToolStripMenuItem.Visible = false;
      } else {
        brandschauübersichtToolStripMenuItem.Visible = true;
        brandschauToolStripMenuItem.Visible = true;
      }

      //Checken ob Modul Schlüsselverwaltung aktiv ist.
      if(GlobalData.DB.check_OnSchluesselverwaltung()) {
        schlüsselverwaltungToolStripMenuItem.Visible = true;
      } else {
        schlüsselverwaltungToolStripMenuItem.Visible = false;
      }

        //LLBerichte ermitteln und Menü erstellen
        this.loadLLBerichte();
    }

        /// <summary>
        /// Builds a "LL Berichte" submenu from the stored report datasets of type Objektübersicht.
        /// The submenu is added only when rows exist, and each report button only when the user has
        /// the Report open right for "LLBericht." plus the report name. For example, three rows
        /// with one permitted report give a submenu with one entry. If nothing is permitted, the
        /// empty submenu is removed again.
        /// </summary>
        private void loadLLBerichte() {
            ZenraVo.DAL.DataAccessParameterCollection param = new ZenraVo.DAL.DataAccessParameterCollection();
            // Fixed query without user input, so the parameter collection stays empty.
            string strSQL = "SELECT ID, Name FROM MOD_BERICHTE_DATASETS WHERE Typ = 'Objektübersicht' ORDER By Name";
            DataTable dt = GlobalData.DB.DAL.getDataTable(strSQL, param);

            if (dt != null) {
                ToolStripMenuItem tsmi = new ToolStripMenuItem();
                if (dt.Rows.Count > 0) {
                    tsmi.Text = "LL Berichte";
                    tsmi.Size = new Size(158, 22);
                    this.toolStripDropDownButtonBerichte.DropDownItems.Add(tsmi);
                }
                foreach (DataRow dr in dt.Rows) {
                    string strKey = dr["ID"].ToString();
                    // DataRow lookups by column name ignore case when the name is unambiguous, so
                    // "NAME" finds the selected Name column.
                    string strName = dr["NAME"].ToString();

                    ToolStripButton tsb = new ToolStripButton();
                    // The report ID travels in Tag and is read back in LLReportBtn_Click.
                    tsb.Tag = strKey;
                    tsb.Text = strName;
                    tsb.Click += new EventHandler(LLReportBtn_Click);
                    tsb.Size = new Size(158, 22);

                    if (GlobalData.UserRights.hasObjectRight("Report", "open", "LLBericht." + strName)) {
                        tsmi.DropDownItems.Add(tsb);
                    }
                }
                if (tsmi.DropDownItems.Count == 0) {
                    this.toolStripDropDownButtonBerichte.DropDownItems.Remove(tsmi);
                }
            }
        }

        /// <summary>
        /// Opens a stored report. The wait form is shown and DoEvents lets it paint before the work
        /// starts, and any exception is passed to GarbeRaHandler at Error level instead of escaping
        /// the click.
        /// </summary>
        private void LLReportBtn_Click(object sender, EventArgs e) {
            try {
                ToolStripButton tsb = (ToolStripButton)sender;
                String strKey = tsb.Tag.ToString();

                GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("Autogen133",GlobalData.CultureInfo));
                GlobalData.frmWait.Show();
                Application.DoEvents();                

                Hashtable htItems = new Hashtable();
                // With a selected row, its ID is passed as the "@int:OBJEKTID" parameter. Without
                // a selection, the report gets an empty parameter table.
                if (this.virtualTree1.SelectedItem != null) {
                    DataRow dataRow = (DataRow)this.virtualTree1.SelectedItem;
                    int iInventarId = System.Convert.ToInt32(dataRow["ID"].ToString());
                    htItems.Add("@int:OBJEKTID", iInventarId);
                }

                GlobalData.frmWait.Hide();

                LLVorschau llv = new LLVorschau();
                llv.LoadReport(strKey,htItems,true);


            } catch (Exception ex) {
                GarbeRaHandler ceh = new GarbeRaHandler();
                GarbeRa.GarbeRa newex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                ceh.Handle(newex);
            }
        }
    

    /// <summary>
    /// Nutzungsarten neu anzeigen bei Änderung
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GlobalData_NutzungsartenRefreshed(object sender, EventArgs e) {
      // Rebinds the usage-type filter from the refreshed global data with the same arguments used
      // in Form1_Load.
      this.filterNutzungsarten1.bindNutzungsarten(GlobalData.DB.DAL, GlobalData.Nutzungsarten, GlobalData.UserRights, GlobalData.CurrentUser, GlobalData.Standorte);
    }

    /// <summary>
    /// Standorte neu anzeigen bei Änderung
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GlobalData_StandorteRefreshed(object sender, EventArgs e) {
      // Rebinds the location filter from the refreshed global locations with the same arguments
      // used in Form1_Load.
      this.filterStandorte1.BindData(GlobalData.DB.DAL, GlobalData.Standorte, GlobalData.UserRights, GlobalData.CurrentUser);
    }

    #region Spalten
    /// <summary>
    /// Spaltenauswahl neu setzen
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void virtualTree_SpaltenOptionenClicked(object sender, EventArgs e) {

      // Defaults are taken for the view shown now, so resetting inside the dialog goes back to
      // that view's columns.
      mDefaultColumns = mVirtualTreeBuilder.GetDefaultColumns(this.aktuelleSicht);

      // Clearing the field means every click builds a new dialog with the current tree and
      // defaults.
      this.frmSpaltenOptionenObjekte = null;

      if (this.frmSpaltenOptionenObjekte == null) {
        this.frmSpaltenOptionenObjekte = new ZenraVo.CTR.FrmSpaltenOptionenObjekte(GlobalData.Nutzungsarten, GlobalData.DB, virtualTree1, mDefaultColumns);
        this.frmSpaltenOptionenObjekte.Text = this.virtualTree1.SpalteOptionenName;
        this.frmSpaltenOptionenObjekte.ObjekteFrmSpaltenOptionenClosed += new FrmSpaltenOptionenObjekte.ObjekteFrmSpaltenOptionenClosedEventHandler(frmSpaltenOptionenObjekte_ObjekteFrmSpaltenOptionenClosed);
      }
      // The dialog gets the view button's text so it can show which view it is editing. ShowDialog
      // blocks until it closes, and the closed event then applies the chosen columns.
      this.frmSpaltenOptionenObjekte.AnsichtStatus = this.tsbtn_Ansicht.Text;        
      this.frmSpaltenOptionenObjekte.ShowDialog();
    }
    /// <summary>
    /// Applies the columns chosen in the dialog. Field definitions are loaded only when usage types
    /// are selected, otherwise null is passed. The list is refilled on the same page and with the
    /// same sort. If the builder rejects the columns, the exception is reported at Info level and
    /// the refill is skipped.
    /// </summary>
    private void frmSpaltenOptionenObjekte_ObjekteFrmSpaltenOptionenClosed(object sender, EventArgs e) {
        try { 
        //Felder aus nutzungsarten ermitteln
        DataTable filterNutzungsarten = null;
        if (this.filterNutzungsarten1.SelectedNutzungsarten.Count > 0) {
          filterNutzungsarten = GlobalData.DB.getFelderByNutzungsarten(this.filterNutzungsarten1.SelectedNutzungsarten);
        }
        mVirtualTreeBuilder.SetColumns(this.virtualTree1, this.frmSpaltenOptionenObjekte.ListColumnDefinition, aktuelleSicht, this.viewBinding, this.rowBinding, filterNutzungsarten);
        this.fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
        }catch (VirtualTreeBuilderException vtbex)  {
          GarbeRa.GarbeRa ex = new  GarbeRa.GarbeRa(vtbex.Message, GarbeRaLevel.Info, vtbex);
        new GarbeRaHandler().Handle(ex);
        }

    }
    /// <summary>
    /// Two header context menu entries are removed from index 7 onward, so entries 7 and 8 go. This
    /// runs only when more than 7 entries exist; the second Remove runs only when an entry is still
    /// left at index 7.
    /// </summary>
    private void removeHeaderContextMenuItem() {
      if (this.virtualTree1.HeaderContextMenu.Items.Count > 7) {
        this.virtualTree1.HeaderContextMenu.Items.Remove(this.virtualTree1.HeaderContextMenu.Items[7]);
        if (this.virtualTree1.HeaderContextMenu.Items.Count > 7)
          this.virtualTree1.HeaderContextMenu.Items.Remove(this.virtualTree1.HeaderContextMenu.Items[7]);
      }
    }
    #endregion Spalten

    /// <summary>
    /// Lösche die EventHandler
    /// </summary>
    private void DisposeEventHandler(){
      //EventHandler für Refresh Nutzungsarten und Standorte löschen
      GlobalData.StandorteRefreshed -= new GlobalData.StandorteRefreshedDelegate(GlobalData_StandorteRefreshed);
      GlobalData.NutzungsartenRefreshed -= new GlobalData.NutzungsartenRefreshedDelegate(GlobalData_NutzungsartenRefreshed);
      GlobalData.OnStandorteRightsChanged -= new GlobalData.StandorteRightsChanged(Standorte_RightsChanged);
      GlobalData.OnNutzungsartenRightsChanged -= new GlobalData.NutzungsartenRightsChanged(Nutzungsarten_RightsChanged);
    }
    /// <summary>
    /// Standort selektiert -> Objektliste anpassen.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void filterStandorte1_StandortSelected(object sender, EventArgs e) {

      // With a location selected, the remove-all button and the location button get their active
      // images, the latter with the overlay. Without one, the tooltip and plain icon are restored.
      if (filterStandorte1.SelectedStandort != null) {
        tsbtn_alleFilterEntfernen.Image = global::ZenraVo.Properties.Resources.FilterEntfernen;
        tsbtnFilterStandort.Image = ZenraVo.ICO.Overlay.getOverlayedImage(global::ZenraVo.Properties.Resources.f_house, imgOverlay);
      } else {
        this.tsbtnFilterStandort.ToolTipText = GlobalData.ResourceManager.GetString("Standorte",GlobalData.CultureInfo);
        tsbtnFilterStandort.Image = global::ZenraVo.Properties.Resources.f_house;
      }
      // Clearing the text fires txtSearch_TextChanged, which resets the box colour. The page goes
      // back to 1 before the refill, so a smaller result is not asked for a page past its end.
      txtSearch.Text = "";
      currentObjektPageIndex = 1;
      fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
    }

    /// <summary>
    /// Nutzungsart selektiert -> ObjektListe anpassen
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void filterNutzungsarten1_NutzungsartSelected(object sender, EventArgs e) {
      // Same flow as the location handler, keyed on whether any usage type is selected: the icon
      // is set, the search text is cleared, the page goes back to 1 and the list is refilled
      // without a search text.
      NutzungsartDictionary SelectedNutzungsarten = filterNutzungsarten1.SelectedNutzungsarten;
      if (SelectedNutzungsarten.Count > 0) {
        tsbtn_alleFilterEntfernen.Image = global::ZenraVo.Properties.Resources.FilterEntfernen;
        tsbtnFilterNutzungsart.Image = ZenraVo.ICO.Overlay.getOverlayedImage(global::ZenraVo.Properties.Resources.f_folder, imgOverlay);
      } else {
        tsbtnFilterNutzungsart.Image = global::ZenraVo.Properties.Resources.f_folder;
      }
      this.txtSearch.Text = "";
      currentObjektPageIndex = 1;
      this.fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
    }
    /// <summary>
    /// Rebuilds the reset dropdown from the tree's selective search parameters. Each entry reads
    /// "Caption: Wert" and carries its parameter in Tag. With no parameters, the button shows the
    /// plain icon and is disabled. Every fill calls this at its end, so the dropdown matches the
    /// last query.
    /// </summary>
    private void aktualisiereSelektiveFilter() {
      this.tsbtnSelectedParamZuruecksetzen.DropDownItems.Clear();

      if (this.virtualTree1.SelectedSuchparameter.Count > 0) {
        this.tsbtnSelectedParamZuruecksetzen.Image = ZenraVo.ICO.Overlay.getOverlayedImage(global::ZenraVo.Properties.Resources.Filter2HS, imgOverlay);
        this.tsbtnSelectedParamZuruecksetzen.Enabled = true;
        foreach (SelectedSearchParameter ssp in this.virtualTree1.SelectedSuchparameter) {
          ToolStripMenuItem tsb = new ToolStripMenuItem(ssp.Caption + ": " + ssp.Wert);
          tsb.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
          tsb.Tag = ssp;
          tsb.Click += new EventHandler(singleSelektiveFilter_Click);
          this.tsbtnSelectedParamZuruecksetzen.DropDownItems.Add(tsb);
        }
      } else {
        this.tsbtnSelectedParamZuruecksetzen.Image = global::ZenraVo.Properties.Resources.Filter2HS;
        this.tsbtnSelectedParamZuruecksetzen.Enabled = false;
      }
    }
    /// <summary>
    /// Removes only the clicked parameter and refills, keeping the search text and the current
    /// page.
    /// </summary>
    private void singleSelektiveFilter_Click(object sender, EventArgs e) {
      ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
      if (tsmi != null && tsmi.Tag != null) {
        SelectedSearchParameter ssp = (SelectedSearchParameter)tsmi.Tag;
        this.virtualTree1.SelectedSuchparameter.Remove(ssp);
        fillListViewObjekte(txtSearch.Text, this.currentObjektPageIndex, getOrderBy(), getOrderByDirection());
      }
    }

    /// <summary>
    /// Die Spalten müssen neu angelegt werden, wenn die Sicht getauscht wird.
    /// </summary>
    /// <param name="pSichtNeu"></param>
    private void setObjektColumns(VirtualTreeBuilderObjekt.Sicht pSichtNeu, VirtualTreeBuilderObjekt.Sicht? pSichtAlt) {
      // Rebuilds the columns for a view switch. The old view's layout is stored first, under
      // "Overview.Objekte" when leaving the object view for example, then the stored layout of the
      // new view is read, and null is passed when oUS is missing. aktuelleSicht is updated before
      // SetColumns, and the current-view report item is hidden in the all-inspections view.
      DataTable filterNutzungsarten = null;

      // Detaches the data and rebinds the empty view before the columns change, so the tree does
      // not draw old rows against the new columns until the next fill.
      this.viewObjekte.Table = null;
      this.virtualTree1.DataSource = this.viewObjekte;


      if (this.filterNutzungsarten1.SelectedNutzungsarten.Count > 0) {
        filterNutzungsarten = GlobalData.DB.getFelderByNutzungsarten(this.filterNutzungsarten1.SelectedNutzungsarten);
      }
      if (this.oUS != null && pSichtAlt != null) {
        string sKeyAlt = "Overview." + pSichtAlt;
        this.oUS.StoreOptionVirtualTree(sKeyAlt, this.virtualTree1);
      }
      List<ColumnDefinition> lCD = null;
      if (this.oUS != null) {
        string sKeyNeu = "Overview." + pSichtNeu;
        lCD = this.oUS.GetVirtualTreeColumns(sKeyNeu);
      }


      aktuelleSicht = pSichtNeu;
        aktuelleAnsichtToolStripMenuItem.Visible = !(aktuelleSicht == VirtualTreeBuilderObjekt.Sicht.AlleBrandschauen);
        

        mVirtualTreeBuilder.SetColumns(this.virtualTree1, lCD, pSichtNeu, this.viewBinding, this.rowBinding, filterNutzungsarten);
      mDefaultColumns = mVirtualTreeBuilder.GetDefaultColumns(pSichtNeu);

    }

    /// <summary>
    /// Füllt den VirtualTree entsprechend den Parametern
    /// </summary>
    /// <param name="pOrderBy">Spalte, nach der die Liste sortiert werden soll</param>
    /// <param name="pOrderDirection">Art der Sortierung aufsteigend oder absteigend</param>
    private void fillListViewObjekte(string pBezeichnung, int pPageIndex, String pOrderBy, String pOrderDirection) {

      // Keeps the requested sort, because pOrderBy and pOrderDirection may be replaced below for
      // the inspection-date columns, while the local re-sort further down needs the original
      // values.
      string strOrderBy = pOrderBy;
      string strOrderDirection = pOrderDirection;
      // A non-blank search text containing an apostrophe is dropped and the query runs as if no
      // text was given. txtSearch_TextChanged colours the box red for such text.
      if (pBezeichnung != null) {
        if (pBezeichnung.Trim().Length > 0) {
          if (pBezeichnung.Contains("\'")) {
            pBezeichnung = String.Empty;
          }
        }
      }

      // The finally block hides the wait form even when a query throws. The tree resume calls and
      // the re-attached sort handler are inside the try block, so they run only when the fill
      // completes.
      GlobalData.frmWait.Show();
      try {

        // The sort handler is detached while the sort direction is set, so writing SortDirection
        // cannot re-enter this method. It is added again at the end, which keeps exactly one
        // subscription.
        virtualTree1.SortColumnChanged -= new EventHandler(virtualTree1_SortColumnChanged);
        this.virtualTree1.SuspendLayout();
        this.virtualTree1.SuspendDataUpdate();

        // "ASC" gives ascending order; any other value, such as "DESC", gives descending.
        if (pOrderDirection.Equals("ASC"))
          virtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Ascending;
        else
          virtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Descending;

        //Bei Sortierung auf "Letzte Brandschau" bzw. "Nächste Brandschau" die Sortierung auf das Objekt zurücksetzen,
        //da das Brandschau-Objekt immer nach Ergebnis sortiert werden kann, jedoch nie nach Datum.
        if (pOrderBy.Equals("LetzteBrandschau") || pOrderBy.Equals("NaechsteBrandschau")) {
          // The query is then paged by Objektnummer ascending, and the requested date sort is
          // applied only to the fetched rows further down. For example, sorting by
          // NaechsteBrandschau DESC with page size 50 loads rows 1 to 50 by Objektnummer and
          // reorders just those 50 by date.
          pOrderBy = "Objektnummer";
          pOrderDirection = "ASC";
        }

        NutzungsartDictionary nutzungsarten = new NutzungsartDictionary();

        // With no usage type selected, every usage type the user is entitled to is queried;
        // otherwise only the selection is used.
        if (this.filterNutzungsarten1.SelectedNutzungsarten.Count == 0) {
            // Testen auf offene Rechte werden im DB-Objekt durchgeführt
            nutzungsarten = GlobalData.Nutzungsarten.get_Values_Berechtigt(GlobalData.UserRights);
        } else {
            nutzungsarten = this.filterNutzungsarten1.SelectedNutzungsarten;
        }

        StandortDictionary standorte = new StandortDictionary();

        // With no location selected, every location with the open right on "ZenraVo.BLL.Standort"
        // is included. Otherwise the selected location and all of its descendants are included,
        // down to any depth, through fillChildren.
        if (filterStandorte1.SelectedStandort == null) {
            foreach (Standort s in GlobalData.Standorte.Values) {
                if (GlobalData.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", s.ID.ToString())) {
                    standorte.Add(s.ID, s);
                }
            }
        } else {
            standorte.Add(this.filterStandorte1.SelectedStandort.ID, this.filterStandorte1.SelectedStandort);
            if (this.filterStandorte1.SelectedStandort.Childs.Count > 0) {
                foreach (Standort s in this.filterStandorte1.SelectedStandort.Childs.Values) {
                    standorte.Add(s.ID, s);
                    if (s.Childs.Count > 0) {
                        standorte = fillChildren(s, standorte);
                    }
                }
            }
        }
    

        // The names and widths of the shown columns go to the query, which gets them along with
        // the filters and paging values.
        List<ColumnDefinition> columns = new List<ColumnDefinition>();

        foreach (Column c in this.virtualTree1.Columns) {
          columns.Add(new ColumnDefinition(c.Name, c.Width));
        }
        // Each view has its own query. In the object view, any selective parameter switches to
        // getObjekteSelectedCell. If no branch matches, dsObjekte keeps the previous result.
        if (aktuelleSicht == VirtualTreeBuilderObjekt.Sicht.Objekte) {

          if(this.virtualTree1.SelectedSuchparameter.Count > 0) {
            dsObjekte = GlobalData.DB.getObjekteSelectedCell(nutzungsarten, standorte, pBezeichnung, GlobalData.PagingSizeObjekte, pPageIndex, pOrderBy, pOrderDirection, columns, this.virtualTree1.SelectedSuchparameter);

          } else {
            dsObjekte = GlobalData.DB.getObjekte(nutzungsarten, standorte, pBezeichnung, GlobalData.PagingSizeObjekte, pPageIndex, pOrderBy, pOrderDirection, columns, this.virtualTree1.SelectedSuchparameter);
          }

        } else if(aktuelleSicht == VirtualTreeBuilderObjekt.Sicht.Brandschau) {

          dsObjekte = GlobalData.DB.getObjekte_Brandschau(nutzungsarten, standorte, pBezeichnung, GlobalData.PagingSizeObjekte, pPageIndex, pOrderBy, pOrderDirection, columns);

        } else if(aktuelleSicht == VirtualTreeBuilderObjekt.Sicht.AlleBrandschauen) {

          dsObjekte = GlobalData.DB.getObjekte_AlleBrandschauen(nutzungsarten, standorte, pBezeichnung, GlobalData.PagingSizeObjekte, pPageIndex, pOrderBy, pOrderDirection, columns);
        }
        DataTable dtSorted = dsObjekte.Tables[0];

        // DefaultView.Sort takes "column direction", for example "LetzteBrandschau DESC". ToTable
        // returns a new table, so in this case the view is bound to a sorted copy rather than to
        // dsObjekte's own table.
        if (strOrderBy.Equals("LetzteBrandschau") || strOrderBy.Equals("NaechsteBrandschau")) {
          dtSorted.DefaultView.Sort = strOrderBy + " " + strOrderDirection;
          this.viewObjekte.Table = dtSorted.DefaultView.ToTable();
        } else {
          this.viewObjekte.Table = dtSorted;
        }
        // The total count is queried separately per view with the same usage-type, location and
        // text filters, and drives the pages below.
        if (aktuelleSicht == VirtualTreeBuilderObjekt.Sicht.Objekte) this.objekteCount = GlobalData.DB.getObjekteCount(nutzungsarten, standorte, pBezeichnung, pOrderBy);
        else if(aktuelleSicht == VirtualTreeBuilderObjekt.Sicht.Brandschau) this.objekteCount = GlobalData.DB.getObjekteCount_Brandschau(nutzungsarten, standorte, pBezeichnung);
        else if(aktuelleSicht == VirtualTreeBuilderObjekt.Sicht.AlleBrandschauen) this.objekteCount = GlobalData.DB.getObjekteCount_AlleBrandschauen(nutzungsarten, standorte, pBezeichnung);

        statusStrip1.Items[1].Text = GlobalData.ResourceManager.GetString("Autogen316",GlobalData.CultureInfo) + this.objekteCount;

        // Number of pages, rounded up and at least 1. For example, 120 objects at 50 per page give
        // 120 / 50 = 2 with remainder 20, so 3 pages. 100 objects give 2 pages, and 0 objects give
        // 1 page.
        objektePages = objekteCount / GlobalData.PagingSizeObjekte;
        if (objektePages == 0 || objekteCount % GlobalData.PagingSizeObjekte > 0) objektePages++;

        // The page index is shown as passed. Callers that narrow the result reset
        // currentObjektPageIndex to 1 first.
        tslblPaging.Text = pPageIndex + " / " + this.objektePages;

        // On page 3 of 3 the next button is disabled and the previous button enabled; on page 1 of
        // 1 both are disabled.
        if (pPageIndex < this.objektePages) {
          this.tsbtnPagingRight.Enabled = true;
        } else {
          this.tsbtnPagingRight.Enabled = false;
        }

        if (pPageIndex > 1) {
          this.tsbtnPagingLeft.Enabled = true;
        } else {
          this.tsbtnPagingLeft.Enabled = false;
        }

        this.virtualTree1.ResumeDataUpdate();
        this.virtualTree1.ResumeLayout();
        virtualTree1.SortColumnChanged += new EventHandler(virtualTree1_SortColumnChanged);
      } finally {
        GlobalData.frmWait.Hide();
      }
      // Runs after the finally block, so the selective-filter dropdown is rebuilt only when the
      // fill did not throw.
      aktualisiereSelektiveFilter();
    }

    /// <summary>
    /// Depth-first walk that adds every descendant to the given dictionary and returns that same
    /// instance. For a tree A→B→C called on A, B is added, then C through the recursive call.
    /// </summary>
    private StandortDictionary fillChildren(Standort Standort, StandortDictionary Standorte) {
      foreach (Standort s in Standort.Childs.Values) {
        Standorte.Add(s.ID, s);
        if (s.Childs.Count > 0) {
          Standorte = fillChildren(s, Standorte);
        }
      }
      return Standorte;
    }

    /// <summary>
    /// Holt das aktuelle Inventar aus der ListView
    /// </summary>
    /// <returns></returns>
    private ZenraVo.BLL.Inventar getSelectedInventar() {
      // Loads the inventory entry whose ID matches the selected row's ID. It needs a selected row,
      // because the row's "ID" is read without a null check.
      ZenraVo.BLL.Inventar Inventar = null;

      DataRow dataRow = (DataRow)this.virtualTree1.SelectedItem;
      int iInventarId = Convert.ToInt32(dataRow["ID"]);

      ZenraVo.BLL.InventarDB InventarDB = new ZenraVo.BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
      Inventar = InventarDB.getInventar(iInventarId);

      return Inventar;
    }

    /// <summary>
    /// Outside the all-inspections view, the row ID opens the object details, with false after a
    /// right-button press. In the all-inspections view, the row's ID is the object and BrandschauID
    /// the inspection.
    /// </summary>
    private void virtualTree1_CellDoubleClick(object sender, EventArgs e) {
        if(aktuelleSicht != VirtualTreeBuilderObjekt.Sicht.AlleBrandschauen) {
            if(virtualTree1.SelectedItems.Count > 0) {
                DataRow dataRow = (DataRow)this.virtualTree1.SelectedItem;
                int id = Convert.ToInt32(dataRow["ID"]);
                if(lastPressedMouseButton.Equals(MouseButtons.Right)) {
                    GlobalData.createContent_ObjektDetails(id, false);
                }
                else {
                    GlobalData.createContent_ObjektDetails(id, true);
                }
            }
        }
        else {
            if(virtualTree1.SelectedItems.Count > 0) {
                DataRow dataRow = (DataRow)this.virtualTree1.SelectedItem;
                int iBrandschraID = Convert.ToInt32(dataRow["BrandschauID"]);
                int iSelID = Convert.ToInt32(dataRow["ID"]);

                ObjektDB objektDB = new ObjektDB(GlobalData.DB.DAL);
                ZenraVo.BLL.Objekt objekt = objektDB.GetObjekt(iSelID, GlobalData.Standorte);


                // An Ergebnis of "0" opens the inspection in Neu mode, and saving it refills this
                // list through aktualisiere. Any other result opens it read-only, without a
                // callback.
                if(dataRow["Ergebnis"].ToString().Equals("0")) {
                    BrandschauDB brandDB = new BrandschauDB(GlobalData.DB.DAL);
                    ZenraVo.BLL.Brandschau brandschau = brandDB.GetBrandschau(iBrandschraID);
                    //Neue Brandschau OHNE Schalter Aktuell erfassen.
                    ZenraVo.Forms.Brandschau.Brandschau neuBrandschau = new ZenraVo.Forms.Brandschau.Brandschau(objekt, brandschau, ZenraVo.Forms.Brandschau.Brandschau.Modus.Neu);
                    neuBrandschau.OnBrandSchauChanged += new ZenraVo.Forms.Brandschau.Brandschau.BrandschauChanged(aktualisiere);
                    GlobalData.createContent_Custom(neuBrandschau, true);
                }
                else {

                    BrandschauDB brandDB = new BrandschauDB(GlobalData.DB.DAL);
                    ZenraVo.BLL.Brandschau neuBrandschau = brandDB.GetBrandschau(Convert.ToInt32(iBrandschraID));
                    //Brandschau nur anzeigen
                    ZenraVo.Forms.Brandschau.Brandschau brandschau = new ZenraVo.Forms.Brandschau.Brandschau(objekt, neuBrandschau, ZenraVo.Forms.Brandschau.Brandschau.Modus.ReadOnly);
                    GlobalData.createContent_Custom(brandschau, true);
                }
            }
        }
    }

    /// <summary>
    /// Refills on the current page with the current sort, keeping the search text. The refresh
    /// toolbar button is wired to this in InitializeComponent.
    /// </summary>
    private void aktualisiere(object sender, EventArgs e) {
        fillListViewObjekte(this.txtSearch.Text, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
    }

    /// <summary>
    /// Forwards a progress message to the shared wait form.
    /// </summary>
    private void neu_InitStatusChanged(object sender, ZenraVo.Forms.Details.Details.InitStatusChangedEventArgs e) {
      GlobalData.frmWait.setMessage(e.Message);
    }

    /// <summary>
    /// Daten aus dem Standorten/Nutzungsartenobjekt holen
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void virtualTree1_GetCellData(object sender, GetCellDataEventArgs e) {
      // Reads the cell through the row's binding, then swaps the numeric NutzungsartID or
      // StandortID for the matching global object. Null, empty and negative values stay as they
      // are. An ID missing from the global dictionary becomes null. For example, a value of 12
      // becomes Nutzungsarten[12] when that key exists.
      RowBinding rb = this.virtualTree1.GetRowBinding(e.Row);
      if (rb != null) {
        rb.GetCellData(e.Row, e.Column, e.CellData);
        if (e.Column.DataField.Equals("NutzungsartID")) {
          if (e.CellData.Value != null) {
            if (e.CellData.Value.ToString().Length > 0) {
              int id = System.Convert.ToInt32(e.CellData.Value);
              if (id >= 0) {
                if (GlobalData.Nutzungsarten.Contains(id)) e.CellData.Value = GlobalData.Nutzungsarten[id];
                else e.CellData.Value = null;
              }
            }
          }
        } else if (e.Column.DataField.Equals("StandortID")) {
          if (e.CellData.Value != null) {
            if (e.CellData.Value.ToString().Length > 0) {
              int id = System.Convert.ToInt32(e.CellData.Value);
              if (id >= 0) {
                if (GlobalData.Standorte.Contains(id)) e.CellData.Value = GlobalData.Standorte.Get(id);
                else e.CellData.Value = null;
              }
            }
          }
        }
      }
    }
    #endregion eventHandler

    /// <summary>
    /// Changes only the look of the box: yellow for usable text, IndianRed when it contains an
    /// apostrophe (which fillListViewObjekte would discard) and white when empty. The search itself
    /// starts with Enter in txtSearch_KeyPress.
    /// </summary>
    private void txtSearch_TextChanged(object sender, EventArgs e) {
      if (txtSearch.Text.Trim().Length > 0) {
        this.btnClearTextfilter.Image = global::ZenraVo.Properties.Resources.FilterEntfernen;
          if (!txtSearch.Text.Trim().Contains("\'")) {
          txtSearch.BackColor = Color.FromArgb(255, 255, 128);
        }else {
          txtSearch.BackColor = Color.IndianRed;
        }
      } else {
        this.btnClearTextfilter.Image = global::ZenraVo.Properties.Resources.Filter2HS;
        txtSearch.BackColor = Color.White;
      }
    }

    private void virtualTree1_CellMouseDown(object sender, MouseEventArgs e) {
      // Recorded so the double-click and "open object" handlers know which button started the
      // interaction.
      lastPressedMouseButton = e.Button;
    }

    private void tsbtnPagingRight_Click(object sender, EventArgs e) {
      // Bounds check against the page count from the last fill. The search text is not passed, so
      // paging queries without a text filter.
      if (currentObjektPageIndex < objektePages) {
        currentObjektPageIndex++;
        fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
      }
    }

    private void tsbtnPagingLeft_Click(object sender, System.EventArgs e) {
      // Never goes below page 1. Like paging forward, it refills without a search text.
      if (currentObjektPageIndex > 1) {
        currentObjektPageIndex--;
        fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
      }
    }

    /// <summary>
    /// Uses the DataField of the sort column, not its caption, and falls back to "ID" when no
    /// column is sorted.
    /// </summary>
    private string getOrderBy() {
      string retval = "ID";
      if (virtualTree1.SortColumn != null) {
        retval = virtualTree1.SortColumn.DataField;
      }
      return retval;
    }

    /// <summary>
    /// Gives "DESC" only when the enum name is Descending, otherwise "ASC", matching the two values
    /// fillListViewObjekte checks.
    /// </summary>
    private string getOrderByDirection() {
      string retval = "ASC";
      if (virtualTree1.SortColumn != null) {
        if (virtualTree1.SortColumn.SortDirection.ToString().Equals("Descending"))
          retval = "DESC";
      }
      return retval;
    }

    private void virtualTree1_SortColumnChanged(object sender, EventArgs e) {
      // Refills the current page with the new sort. Within fillListViewObjekte this handler is
      // detached while the sort direction is written.
      fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
    }

    private void tsbtnPagingSize_Click(object sender, System.EventArgs e) {
      ToolStripMenuItem clickedButton = (ToolStripMenuItem)(sender);
      // Choosing the size already in use does nothing. Otherwise the page goes back to 1, only the
      // clicked item stays checked, the button text is updated and the global page size is
      // changed. SetPagingSizeText reads that same value in later constructors.
      if (Convert.ToInt32(clickedButton.Text) != GlobalData.PagingSizeObjekte) {
        currentObjektPageIndex = 1;
        foreach (ToolStripMenuItem tsbItem in this.tsbtnPagingSize.DropDownItems) {
          if (tsbItem.Equals(clickedButton)) tsbItem.Checked = true;
          else tsbItem.Checked = false;
        }
        this.tsbtnPagingSize.Text = GlobalData.ResourceManager.GetString("Autogen48",GlobalData.CultureInfo) + clickedButton.Text;              
        GlobalData.PagingSizeObjekte = Convert.ToInt32(clickedButton.Text);
        fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
      }
    }

    private void schließenToolStripMenuItem_Click(object sender, EventArgs e) {
      this.Close();
    }

    private void tsbtnNeuesObjekt_ButtonClick(object sender, EventArgs e) {


      // Opens the new-object wizard as a modal dialog at the mouse position. When it reports a new
      // object, sortiere_neu refills the list.
      ObjekteWiz obj = new ObjekteWiz();
      obj.OnNeuesobjektAngelegt += new ObjekteWiz.NeuesObjektAngelegt(sortiere_neu);
      obj.StartPosition = FormStartPosition.Manual;
      obj.Location = Cursor.Position;
      obj.ShowDialog();
    }

    #region DragAndDrop
    /// <summary>
    /// Entscheidet ob das Row überhaupt gedraged werden kann.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void virtualTree1_GetAllowRowDrag(object sender, GetAllowRowDragEventArgs e) {
    }

    #endregion DragAndDrop

    private void Standorte_RightsChanged(object sender, EventArgs e) {
      // Reloads the rights first, because the filter refresh and the refill below both check them,
      // then queries again with the new permissions.
      GlobalData.UserRights.refreshRights();
      this.filterStandorte1.Rights_wereRefreshed();
      this.fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
    }
    private void Nutzungsarten_RightsChanged(object sender, EventArgs e) {
      // Same order as for locations: reload the rights, refresh the usage-type filter, then
      // refill.
      GlobalData.UserRights.refreshRights();
      this.filterNutzungsarten1.Rights_wereRefreshed();
      this.fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
    }

    private void löschenToolStripMenuItem_Click(object sender, EventArgs e) {
      if(virtualTree1.SelectedItems.Count > 0) {
        // With several rows selected, the designations are collected one per line into a single
        // confirmation. Each row with an ID is deleted, and an open detail tab named "O#" plus the
        // ID is closed on success, for example "O#42". After the loop the list is refilled and the
        // locations are refreshed.
        if(virtualTree1.SelectedItems.Count > 1) {
          DataRow[] virtualTreeLines = new DataRow[virtualTree1.SelectedItems.Count];
          // CopyTo into a DataRow array needs every selected item to be a DataRow.
          virtualTree1.SelectedItems.CopyTo(virtualTreeLines, 0);
          StringBuilder objectenames = new StringBuilder();
          foreach(DataRow row in virtualTreeLines) {
            if(row.Table.Columns.Contains("Bezeichnung")) {
              objectenames.Append(row["Bezeichnung"].ToString());
              objectenames.Append("\r\n");
            }
          }
          if(MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen317",GlobalData.CultureInfo) + objectenames.ToString() + GlobalData.ResourceManager.GetString("Autogen318",GlobalData.CultureInfo),GlobalData.ResourceManager.GetString("Autogen319",GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
            GlobalData.frmWait.Show();
            Application.DoEvents();

            ObjektDB objekteDB = new ObjektDB(GlobalData.DB.DAL);

            foreach(DataRow dataRow in virtualTreeLines) {
              if(dataRow.Table.Columns.Contains("ID")) {
                if(objekteDB.deleteObjekt(Convert.ToInt32(dataRow["ID"]), GlobalData.CurrentUser)) {
                  if(GlobalData.CheckForContent("O#" + Convert.ToInt32(dataRow["ID"]))) {
                    GlobalData.CloseContent("O#" + Convert.ToInt32(dataRow["ID"]));
                  }
                }
              }
            }
            sortiere_neu(this, new EventArgs());
            GlobalData.refreshStandorte(false);
            GlobalData.frmWait.setMessage("");
            GlobalData.frmWait.Hide();
          }

        }
        else {
          // With one row selected, confirmation is asked only when the row has a Bezeichnung
          // column. The location's IstObjekt flag is cleared before the delete is tried, and the
          // refill happens only if the delete succeeded.
          DataRow dataRow = (DataRow)this.virtualTree1.SelectedItem;
          if(dataRow.Table.Columns.Contains("Bezeichnung")) {
            if(MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen320",GlobalData.CultureInfo) + dataRow["Bezeichnung"].ToString() + GlobalData.ResourceManager.GetString("Autogen321",GlobalData.CultureInfo),GlobalData.ResourceManager.GetString("Autogen319",GlobalData.CultureInfo) ,MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes) {
              GlobalData.frmWait.Show();
              Application.DoEvents();

              ObjektDB objekteDB = new ObjektDB(GlobalData.DB.DAL);
              Standort Standort = GlobalData.Standorte[Convert.ToInt32(dataRow["STANDORTID"])];
              Standort.IstObjekt = false;
              if(objekteDB.deleteObjekt(Convert.ToInt32(dataRow["ID"]), GlobalData.CurrentUser)) {
                if(GlobalData.CheckForContent("O#" + Convert.ToInt32(dataRow["ID"]))) {
                  GlobalData.CloseContent("O#" + Convert.ToInt32(dataRow["ID"]));
                }
                sortiere_neu(this, new EventArgs());
              }
              GlobalData.frmWait.setMessage("");
              GlobalData.frmWait.Hide();

            }
          }
        }
      }
    }
    private void tsbtnFilterStandort_Click(object sender, EventArgs e) {
      // Both filter buttons refresh the locations before switching the checked button and
      // activating their pane.
      GlobalData.refreshStandorte(false);
      this.tsbtnFilterStandort.Checked = true;
      this.tsbtnFilterNutzungsart.Checked = false;
      this.dcStandorte.Activate();
    }

    private void tsbtnFilterNutzungsart_Click(object sender, EventArgs e) {
      GlobalData.refreshStandorte(false);
      this.tsbtnFilterStandort.Checked = false;
      this.tsbtnFilterNutzungsart.Checked = true;
      this.dcNutzungsarten.Activate();
    }

    #region DragAndDrop

    private void virtualTree1_GetAllowRowDrag_1(object sender, GetAllowRowDragEventArgs e) {

      // Starts a copy drag of the selected items only while the location pane is not visible.
      if (!this.filterStandorte1.Visible) this.DoDragDrop(virtualTree1.SelectedItems, DragDropEffects.Copy);
    }
    #endregion DragAndDrop

    void sortiere_neu(object sender, EventArgs e) {
      // Refills the current page with the current sort and no search text. It is used as a
      // callback by the usage-type filter, the wizard and the delete paths.
      fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
    }

    /// <summary>
    /// Den Text der Pagingsize pflegen.
    /// </summary>
    private void SetPagingSizeText() {
      // The check mark goes to the item whose text equals the current page size. If no item
      // matches, none stays checked, but the button text still shows the size.
      string strPagingSize = GlobalData.PagingSizeObjekte.ToString();
      foreach (ToolStripMenuItem tsbItem in this.tsbtnPagingSize.DropDownItems) {
        if (tsbItem.Text.Equals(strPagingSize)) tsbItem.Checked = true;
        else tsbItem.Checked = false;
      }
      this.tsbtnPagingSize.Text = GlobalData.ResourceManager.GetString("Autogen48",GlobalData.CultureInfo) + strPagingSize;      
    }
    private void cmStripOverview_Opened(object sender, EventArgs e) {
      // The selective-search entry is enabled only when the tree reports it usable, and delete
      // only when rows are selected.
      this.selektivenToolStripMenuItem.Enabled = this.virtualTree1.CheckSelektionsSucheWorking();
      if (this.virtualTree1.SelectedItems.Count == 0) {
        this.löschenToolStripMenuItem.Enabled = false;
      } else {
        this.löschenToolStripMenuItem.Enabled = true;
      }
    }
    /// <summary>
    /// Ansicht Aktuell anzeigen unter Berücksichtigung der Selektiven Filter
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void aktuelleAnsichtToolStripMenuItem_Click(object sender, EventArgs e) {
      GlobalData.frmWait.Show();
      GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("FETCHDATA", GlobalData.CultureInfo));
      Application.DoEvents();

      // Works on a copy of the last fill, so the text columns added below never reach the bound
      // data. dsObjekte must already be filled.
      DataSet dsObjekteTemp = dsObjekte.Copy();
      bool TableExists = dsObjekte.Tables.Contains("TBL_OBJEKTE");

      if (TableExists == true) {
        // Adds readable Nutzungsart and Standort text columns, filled from the global
        // dictionaries. Rows with DBNull IDs or no matching entry keep those columns empty.
        dsObjekteTemp.Tables["TBL_OBJEKTE"].Columns.Add("Nutzungsart");
        dsObjekteTemp.Tables["TBL_OBJEKTE"].Columns.Add("Standort");

        foreach (DataRow Objekt in dsObjekteTemp.Tables["TBL_OBJEKTE"].Rows) {
          if (Objekt["NutzungsartID"] != DBNull.Value) {
            Nutzungsart Nutzungsart = GlobalData.Nutzungsarten[Convert.ToInt32(Objekt["NutzungsartID"])];
            if (Nutzungsart != null)
              Objekt["Nutzungsart"] = Nutzungsart.Bezeichnung;
          }
          if (Objekt["StandortID"] != DBNull.Value) {
            Standort Standort = GlobalData.Standorte[Convert.ToInt32(Objekt["StandortID"])];
            if (Standort != null)
              Objekt["Standort"] = Standort.Bezeichnung;
          }
        }

      }



      //Report Parameter
      StringBuilder sb1 = new StringBuilder("");
      // Selected usage-type names are joined with a trailing space each, so "A" and "B" give "A B
      // ". The location parameter is the selected location's full name or empty.
      foreach (Nutzungsart temp in filterNutzungsarten1.SelectedNutzungsarten.Values) {
        sb1.Append(temp.Bezeichnung + " ");
      }
      string sen = sb1.ToString();

      StringBuilder sb2 = new StringBuilder("");
      if (filterStandorte1.SelectedStandort != null) sb2.Append(filterStandorte1.SelectedStandort.BezeichnungKomplett + " ");
      else sb2.Append("");

      string ssn = sb2.ToString();
      Hashtable htItems = new Hashtable();
      htItems.Add("Nutzungsarten_param", sen);
      htItems.Add("Standort_param", ssn);          

      // The report key carries the view name after "@", so each view can use its own layout.
      GlobalData.createContent_Report("Objekt.Objekt.ObjektAktuell@" + this.aktuelleSicht.ToString(), htItems, dsObjekteTemp, true);
      GlobalData.frmWait.Hide();

    }

    private void objekteToolStripMenuItem_Click(object sender, EventArgs e) {
      if (this.aktuelleSicht != VirtualTreeBuilderObjekt.Sicht.Objekte) {
        foreach (ToolStripMenuItem tsbItem in this.tsbtn_Ansicht.DropDownItems) {
          if (tsbItem.Equals(objekteToolStripMenuItem)) tsbItem.Checked = true;
          else tsbItem.Checked = false;
        }
        this.tsbtn_Ansicht.Text = GlobalData.ResourceManager.GetString("Autogen315",GlobalData.CultureInfo);
        //neu Spalten setzen
        setObjektColumns(VirtualTreeBuilderObjekt.Sicht.Objekte, this.aktuelleSicht);
        fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
      }
    }

    private void brandschauToolStripMenuItem_Click(object sender, EventArgs e) {
      if (this.aktuelleSicht != VirtualTreeBuilderObjekt.Sicht.Brandschau) {
        foreach (ToolStripMenuItem tsbItem in this.tsbtn_Ansicht.DropDownItems) {
          if (tsbItem.Equals(brandschauToolStripMenuItem)) tsbItem.Checked = true;
          else tsbItem.Checked = false;
        }
        this.tsbtn_Ansicht.Text = GlobalData.ResourceManager.GetString("Autogen314",GlobalData.CultureInfo);
        //neu Spalten setzen
        setObjektColumns(VirtualTreeBuilderObjekt.Sicht.Brandschau, this.aktuelleSicht);
        fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
      }
    }

    /// <summary>
    /// Methode für Konvertierung des Bild
    /// </summary>
    /// <param name="imageToConvert"></param>
    /// <param name="formatOfImage"></param>
    /// <returns></returns>
    private  byte[] ConvertImageToByteArray(System.Drawing.Image imageToConvert,System.Drawing.Imaging.ImageFormat formatOfImage) {
      // Saves the image into a memory stream in the requested format and returns the bytes. On
      // failure it logs at Fatal level and returns null.
      try {
      byte[] Ret;
        using(System.IO.MemoryStream ms = new MemoryStream()) {
          imageToConvert.Save(ms, formatOfImage);
          Ret = ms.ToArray();
        }
        return Ret;
      }catch(Exception ex) {
        GarbeRa.GarbeRa newex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Fatal, ex);
        new GarbeRaHandler().Handle(newex);
        return null;

      }  
    }
    private void objektDetailToolStripMenuItem_Click(object sender, EventArgs e) {
      if (this.virtualTree1.SelectedItem != null) {
        DataRow dataRow = (DataRow)this.virtualTree1.SelectedItem;

        // Needs a selected row with data. The detail report is built from four tables in one
        // DataSet named "DSObjektDetail".
        if (dataRow.ItemArray.Length != 0) {
          int id = Convert.ToInt32(dataRow["ID"]);

          GlobalData.frmWait.Show();
          Application.DoEvents();

          DataSet ds = new DataSet("DSObjektDetail");
          DataTable dt = GlobalData.DB.getObjektDetail(id);
          // Takes the first row of the detail query, so the query must return at least one row for
          // the ID.
          DataRow dr = dt.Rows[0];

          // The flag is rewritten as text for the report: "1" becomes "Ja", anything else "Nein".
          if (dr["Brandschaupflichtig"].ToString() == "1") {
            dr["Brandschaupflichtig"] = "Ja";
          } else {
            dr["Brandschaupflichtig"] = "Nein";
          }

          dt.TableName = "TBL_OBJEKTE";
          ds.Tables.Add(dt.Copy());

          DataTable dtGsADR = GlobalData.DB.getGefahrstoffeADRByObjekt_forReport(id);
          dtGsADR.TableName = "TBL_OBJEKTE_GEFAHRSTOFFE_ADR";
          // Each hazard table gets a byte[] "bild" column holding a BMP of its symbol, so the
          // report can print the images.
          dtGsADR.Columns.Add("bild", typeof(byte[]));
          foreach (DataRow drGsADR in dtGsADR.Rows) {
            // The ADR symbol is drawn from the row's hazard class, turned into the enum by its
            // integer value, and its prio.
            Image im = ADRImageCreator.getImage((ADRImageCreator.GefahrgutklassenEnum)Enum.ToObject(typeof(ADRImageCreator.GefahrgutklassenEnum), Convert.ToInt32(drGsADR["Gefahrgutklasse"])), Convert.ToInt32(drGsADR["prio"].ToString()));
            byte[] imgbytes = new byte[0];
            Bitmap bm = (Bitmap)im;
            if (bm != null) {
              imgbytes = ConvertImageToByteArray(bm, System.Drawing.Imaging.ImageFormat.Bmp);
              // If storing the bytes fails, the row gets an empty array and the error is logged as
              // a warning, so one bad image does not stop the report.
              try {
                drGsADR["bild"] = imgbytes;
              } catch (Exception esw) {
                drGsADR["bild"] = new byte[0];
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(esw.Message, GarbeRaLevel.Warning, esw);
                new GarbeRaHandler().Handle(ex);
              }
            }
          }
          ds.Tables.Add(dtGsADR.Copy());

          DataTable dtGsNFPA = GlobalData.DB.getGefahrstoffeNFPAByObjekt_forReport(id);
          dtGsNFPA.TableName = "TBL_OBJEKTE_GEFAHRSTOFFE_NFPA";
          dtGsNFPA.Columns.Add("bild", typeof(byte[]));
          foreach (DataRow drGsNFPA in dtGsNFPA.Rows) {
            // The NFPA symbol is built from the three numeric ratings, the special-instructions
            // enum value and prio.
            Image im = NFPAImageCreator.getImage(Convert.ToInt32(drGsNFPA["GESUNDHEITSGEFAHR"]), Convert.ToInt32(drGsNFPA["BRANDGEFAHR"]), Convert.ToInt32(drGsNFPA["REAKTIONSGEFAHR"]), (NFPAImageCreator.BesondereAnweisungenEnum)Enum.ToObject(typeof(NFPAImageCreator.BesondereAnweisungenEnum), Convert.ToInt32(drGsNFPA["BesondereAnweisungen"])), Convert.ToInt32(drGsNFPA["prio"]));
            byte[] imgbytes = new byte[0];
            Bitmap bm = (Bitmap)im;
            if (bm != null) {
              imgbytes = ConvertImageToByteArray(bm, System.Drawing.Imaging.ImageFormat.Bmp);
              try {
                drGsNFPA["bild"] = imgbytes;
              } catch (Exception esw) {
                drGsNFPA["bild"] = new byte[0];
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(esw.Message, GarbeRaLevel.Warning, esw);
                new GarbeRaHandler().Handle(ex);
              }
            }
          }
          ds.Tables.Add(dtGsNFPA.Copy());

          DataTable dtGsCustom = GlobalData.DB.getGefahrstoffeCustomByObjekt(id);
          dtGsCustom.TableName = "TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM";
          dtGsCustom.Columns.Add("bild", typeof(byte[]));
          foreach (DataRow drGsCustom in dtGsCustom.Rows) {
            byte[] imgbytes = new byte[0];
            // Custom hazards have no drawn symbol; every row gets the same empty diamond image.
            Bitmap bm = ZenraVo.Forms.Objekt.Controls.Gefahrstoffe.Images.DiamantLeer;
            if (bm != null) {
              imgbytes = ConvertImageToByteArray(bm, System.Drawing.Imaging.ImageFormat.Bmp);
              try {
                drGsCustom["bild"] = imgbytes;
              } catch (Exception esw) {
                drGsCustom["bild"] = new byte[0];
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(esw.Message, GarbeRaLevel.Warning, esw);
                new GarbeRaHandler().Handle(ex);
              }
            }
          }
          ds.Tables.Add(dtGsCustom.Copy());
          // The report key ends in the object ID.
          GlobalData.createContent_Report("Objekt.Objekt.Objektdetails@" + id.ToString(), null, ds, true);

          GlobalData.frmWait.Hide();
        }
      } else {
        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen322",GlobalData.CultureInfo));
      }

    }

    private void toolStripButton3_Click(object sender, EventArgs e) {
      this.txtSearch.Focus();
    }

    private void virtualTree1_SortColumnChangedCustomSort(object sender, EventArgs e) {
      fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
    }

    private void tsbtn_alleFilterEntfernen_Click(object sender, EventArgs e) {
      // Clears both filters, resets their icons and the search text, and refills through
      // aktualisiere. The page index and the selective parameters are kept.
      filterNutzungsarten1.entferneFilter();
      filterStandorte1.entferneFilter();
      this.tsbtnFilterNutzungsart.Image = global::ZenraVo.Properties.Resources.f_folder;
      this.tsbtnFilterStandort.ToolTipText = GlobalData.ResourceManager.GetString("Standorte",GlobalData.CultureInfo);
      this.tsbtnFilterStandort.Image = global::ZenraVo.Properties.Resources.f_house;

      this.txtSearch.Text = "";
      this.btnClearTextfilter.Image = global::ZenraVo.Properties.Resources.Filter2HS;
      this.tsbtn_alleFilterEntfernen.Image = global::ZenraVo.Properties.Resources.Filter2HS;
      aktualisiere(this, new EventArgs());
    }

    #region Suchtextbox

    /// <summary>
    /// Es wurde nach dem Barcode eines Standortes gesucht.
    /// das direkte Parent eines barcodes wird gesucht.
    /// </summary>
    /// <param name="Standort"></param>
    /// <param name="gesuchter_Barcode"></param>
    /// <param name="sb"></param>
    /// <returns></returns>
    private ZenraVo.BLL.Objekt checkChildrenOnBarcode(Standort Standort,  string gesuchter_Barcode, StringBuilder sb) {
      // Walks the children of a location and appends each child's code to sb while the barcode
      // still starts with the codes collected so far. An exact match loads the object when that
      // child is one and stops the loop. sb is shared by siblings and by the recursion. For
      // example, with sb "A1" and a child code "B2", the barcode "A1B2" matches. o takes the value
      // of the last assignment in loop order.
      ObjektDB odb = new ObjektDB(GlobalData.DB.DAL);
      ZenraVo.BLL.Objekt o = null;

      foreach(Standort child in Standort.Childs.Values) {
        if(gesuchter_Barcode.StartsWith(sb.ToString() + child.Code)) sb.Append(child.Code);
        if(gesuchter_Barcode == sb.ToString()) {
          if(child.IstObjekt) o = odb.GetObjekt(child, GlobalData.Standorte);
          break;
        }
        if(child.Childs.Count > 0) o = checkChildrenOnBarcode(child, gesuchter_Barcode, sb);
      }
      return o;
    }


    private void txtSearch_KeyPress(object sender, KeyPressEventArgs e) {
      // On Enter, text without an apostrophe is first tried as a location barcode. Enter is marked
      // handled in every case, so text with an apostrophe starts nothing.
      if (e.KeyChar == (char)Keys.Enter) {
        if (!txtSearch.Text.Trim().Contains("\'")) {
          String strTextbox = txtSearch.Text.Trim();
           ObjektDB objDB = new ObjektDB(GlobalData.DB.DAL);
          ZenraVo.BLL.Objekt objDetail = null;
          foreach (StandortDefinition standortDefiniton in GlobalData.StandortDefinitionen.Values) {
            // A definition applies when the text starts with its Erkennungszeichen. The prefix is
            // cut off and the rest is matched against codes of that definition's root locations.
            // For example, prefix "X" and text "X0102" leave "0102", which matches root "01" with
            // child "02".
            if (strTextbox.StartsWith(standortDefiniton.Erkennungszeichen)) {
              string strKey = strTextbox.Remove(0, standortDefiniton.Erkennungszeichen.Length);
              StandortDictionary Standorte = GlobalData.Standorte.ValuesByDefinition(standortDefiniton);
              foreach (Standort s in Standorte.ValuesSorted) {
                Standort keystandort = null;
                // Only locations without a parent can start a match; others leave keystandort null
                // and are skipped.
                if(s.Parent == null) {
                  keystandort = s;
                }
                if (keystandort != null) {
                  StringBuilder key = new StringBuilder("");
                  key.Append(keystandort.Code);
                  if (strKey == key.ToString()) {
                    if (keystandort.IstObjekt) objDetail = objDB.GetObjekt(keystandort, GlobalData.Standorte);
                  }
                  else if (strKey.StartsWith(key.ToString())) {
                    if (keystandort.Childs.Count > 0) {
                      foreach (Standort s1 in keystandort.Childs.Values) {
                      if (strKey.StartsWith(key.ToString() + s1.Code)) {
                        key.Append(s1.Code);
                      }
                        if (strKey == key.ToString()) {
                          // At this level the object is loaded by the child's ObjektID; the root
                          // level and checkChildrenOnBarcode load it from the location itself.
                          if (s1.IstObjekt) objDetail = objDB.GetObjekt(s1.ObjektID, GlobalData.Standorte);
                        } else {
                          if (s1.Childs.Count > 0) objDetail = checkChildrenOnBarcode(s1, strKey, key);
                        }
                      }
                    }
                  }
                }
              }
              // The first definition that yields an object ends the search.
              if (objDetail != null) {
                break;
              }
            }
          }
          // A barcode hit opens the object's details. Otherwise the list is refilled with the text
          // as a normal search.
          if (objDetail != null) {
            GlobalData.createContent_ObjektDetails(objDetail.ID, true);
          } else {
            this.aktualisiere(this, new EventArgs());
          }
        }
        e.Handled = true;
      }
    }


    #endregion Suchtextbox

    private void brandschauübersichtToolStripMenuItem_Click(object sender, EventArgs e) {
      // Switches to the all-inspections view: moves the check mark, sets the button text, swaps
      // the columns (storing the old layout) and refills on the same page.
      if(this.aktuelleSicht != VirtualTreeBuilderObjekt.Sicht.AlleBrandschauen) {
        foreach(ToolStripMenuItem tsbItem in this.tsbtn_Ansicht.DropDownItems) {
          if(tsbItem.Equals(brandschauübersichtToolStripMenuItem)) tsbItem.Checked = true;
          else tsbItem.Checked = false;
        }
        this.tsbtn_Ansicht.Text = GlobalData.ResourceManager.GetString("Autogen313",GlobalData.CultureInfo);
        //neu Spalten setzen
        setObjektColumns(VirtualTreeBuilderObjekt.Sicht.AlleBrandschauen, this.aktuelleSicht);
        fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
      }
    }

    private void cmStripOverview_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
      // In the all-inspections view, delete is hidden and "open object" is offered instead; in the
      // other views it is the other way round.
      if(this.aktuelleSicht == VirtualTreeBuilderObjekt.Sicht.AlleBrandschauen) {
        löschenToolStripMenuItem.Visible = false;
        TSMI_ObjektOeffnen.Visible = true;
      } else {
        löschenToolStripMenuItem.Visible = true;
        TSMI_ObjektOeffnen.Visible = false;
      }
    }

    private void TSMI_ObjektOeffnen_Click(object sender, EventArgs e) {
      // Needs a selected row, whose ID opens the object details. A right-button press passes
      // false.
      DataRow dataRow = (DataRow)this.virtualTree1.SelectedItem;
      int id = Convert.ToInt32(dataRow["ID"]);
      if (lastPressedMouseButton.Equals(MouseButtons.Right)) {
        GlobalData.createContent_ObjektDetails(id, false);
      } else {
        GlobalData.createContent_ObjektDetails(id, true);
      }
    }
    private void schluesselverwaltung_alleObjekteToolStripMenuItem_Click(object sender, EventArgs e) {
      // Report over all objects, built from the key-management dataset, only while the module is
      // active.
      if(GlobalData.DB.check_OnSchluesselverwaltung()) {
        DataSet ds = GlobalData.DB.getObjekte_SchluesselverwaltungDataset();
        GlobalData.createContent_Report("Objekt.Objekt.Schluesselverwaltung", null, ds, true);
      }
    }

    private void anbringungEinesFeuerwehrschlüsselkastensToolStripMenuItem_Click(object sender, EventArgs e) {
      if(GlobalData.DB.check_OnSchluesselverwaltung()) {
        // Needs exactly one selected row. The report parameters are today's short date, the user's
        // last name and the object's designation. Postcode, town and address are added only when
        // the field with that code flag exists and the object has a non-empty value for it.
        if(this.virtualTree1.SelectedItems.Count == 1) {
          DataRow dataRow = (DataRow)this.virtualTree1.SelectedItem;
          int id = Convert.ToInt32(dataRow["ID"]);
          ObjektDB objekteDB = new ObjektDB(GlobalData.DB.DAL);
          ZenraVo.BLL.Objekt objekt = objekteDB.GetObjekt(id, GlobalData.Standorte);

          DataSet ds = GlobalData.DB.getSchluesselverwaltungDataset_forObjekt(id);

          Hashtable htItems = new Hashtable();

          htItems.Add("param_Datum", System.DateTime.Today.ToShortDateString());
          htItems.Add("param_Sachbearbeiter", GlobalData.CurrentUser.Nachname);
          htItems.Add("param_Objekt_Bezeichnung", objekt.Bezeichnung);

          DataRow drFeld = GlobalData.DB.getFeldByCodeFlag("elnono_obj_plz");
          if(drFeld != null) {
            int feldID = Convert.ToInt32(drFeld["ID"].ToString());
            string objektWert = GlobalData.DB.getObjektWert(id, feldID);
            if(objektWert != null && objektWert.Length > 0) htItems.Add("param_Objekt_PLZ", objektWert);
          }

          drFeld = GlobalData.DB.getFeldByCodeFlag("elnono_obj_ort");
          if(drFeld != null) {
            int feldID = Convert.ToInt32(drFeld["ID"].ToString());
            string objektWert = GlobalData.DB.getObjektWert(id, feldID);
            if(objektWert != null && objektWert.Length > 0) htItems.Add("param_Objekt_Ort", objektWert);
          }

          drFeld = GlobalData.DB.getFeldByCodeFlag("elnono_obj_Adresse");
          if(drFeld != null) {
            int feldID = Convert.ToInt32(drFeld["ID"].ToString());
            string objektWert = GlobalData.DB.getObjektWert(id, feldID);
            if(objektWert != null && objektWert.Length > 0) htItems.Add("param_Objekt_Adresse", objektWert);
          }


          GlobalData.createContent_Report("Objekt.Objekt.Schluesselkasten_Bestaetigung", htItems, ds, true);
        } else {
          MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen322",GlobalData.CultureInfo));
        }
      }
    }

    private void freigabeSchließzylinderToolStripMenuItem_Click(object sender, EventArgs e) {
      if(GlobalData.DB.check_OnSchluesselverwaltung()) {
        if(GlobalData.DB.check_OnSchluesselverwaltung()) {
          // Needs exactly one selected row and uses that object's key-management dataset for the
          // cylinder release report.
          if(this.virtualTree1.SelectedItems.Count == 1) {
            DataRow dataRow = (DataRow)this.virtualTree1.SelectedItem;
            int id = Convert.ToInt32(dataRow["ID"]);

            DataSet ds = GlobalData.DB.getSchluesselverwaltungDataset_forObjekt(id);

            GlobalData.createContent_Report("Objekt.Objekt.FreigabeSchliesszylinder", null, ds, true);
          } else {
            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen322",GlobalData.CultureInfo));
          }
        }
      }
    }

    private void Overview_FormClosing(object sender, FormClosingEventArgs e) {
      if (this.oUS != null) {
        // Stores the layout of the view still shown under its key, then writes all settings, so
        // the next Load and view switch restore it.
        string sKey = "Overview." + this.aktuelleSicht;
        this.oUS.StoreOptionVirtualTree(sKey, this.virtualTree1);
        this.oUS.WriteUserSettings(GlobalData.DB.DAL);
      }
    }
    private void virtualTree1_SelectionChanged(object sender, EventArgs e) {
      countSelectedParentRows();
    }
    /// <summary>
    /// Counts selected objects for the status bar. Level-1 rows add their parent every time, while
    /// deeper rows add their parent only once. For example, three selected top-level rows count 3,
    /// and two selected children of the same parent count 1. The text shows "selected / total"
    /// against the last fill's count.
    /// </summary>
    private void countSelectedParentRows() {
      int iSelectedObjects = 0;
      List<Row> rows = new List<Row>();
      if (this.virtualTree1.SelectedRows.Count > 0) {
        for (int i = 0; i < this.virtualTree1.SelectedRows.Count; i++) {
          if (this.virtualTree1.SelectedRows[i].Level == 1) rows.Add(this.virtualTree1.SelectedRows[i].ParentRow);
          else {
            if (!rows.Contains(this.virtualTree1.SelectedRows[i].ParentRow)) rows.Add(this.virtualTree1.SelectedRows[i].ParentRow);
          }
        }
      }
      iSelectedObjects = rows.Count;
      statusStrip1.Items[1].Text = GlobalData.ResourceManager.GetString("Autogen47",GlobalData.CultureInfo) + iSelectedObjects + " / " + objekteCount;
    }

    private void selektivenToolStripMenuItem_Click(object sender, EventArgs e) {
      // Starts the tree's selective search. The tree then raises OnSelectedSearchParameterStart,
      // which refills with the new parameter.
      this.virtualTree1.SelektionsSuche_Start();
    }
    private void virtualTree1_OnSelectedSearchParameterStart(object sender, EventArgs e) {
      // Refills with the current search text and page, so the new selective parameter is applied
      // on top of the text filter.
      fillListViewObjekte(txtSearch.Text, this.currentObjektPageIndex, getOrderBy(), getOrderByDirection());
    }

    private void tsbtnSelectedParamZuruecksetzen_Click(object sender, EventArgs e) {
      // Drops every selective parameter and refills; aktualisiereSelektiveFilter then disables the
      // reset button.
      this.virtualTree1.SelectedSuchparameter.Clear();
      fillListViewObjekte(txtSearch.Text, this.currentObjektPageIndex, getOrderBy(), getOrderByDirection());
    }

    private void fillActions() {
      // Adds plugin actions from the service container to the list's context menu. Only actions
      // with the Function open right for their key are added, each tagged with its action and
      // named after its key. A "-" item is added once, before the first permitted action. Without
      // an action manager, nothing changes.
      IActionManager aManager = (IActionManager)GlobalData.ServiceContainer.GetService(typeof(IActionManager));
      if(aManager != null) {
        List<Object> lActions = aManager.GetActions(typeof(IObjektAction));
        bool bFirst = true;
        foreach(IObjektAction action in lActions) {
          if(GlobalData.UserRights.hasObjectRight("Function", "open", action.RechteCodeKey)) {
            if(bFirst) {
              cmStripOverview.Items.Add("-");
              bFirst = false;
            }
            ToolStripMenuItem menuItem = new ToolStripMenuItem(action.Bezeichnung.ToString());
            menuItem.Name = action.RechteCodeKey;
            menuItem.Click += new EventHandler(actionitem_Click);
            menuItem.Tag = action;
            if(action.ActionIcon != null)
              menuItem.Image = action.ActionIcon;
            this.cmStripOverview.Items.Add(menuItem);
          }
        }
      }
    }

    private void actionitem_Click(object sender, EventArgs e) {
      IObjektAction action = (IObjektAction)((ToolStripMenuItem)sender).Tag;
      if(action != null) {
        // Rights are checked again when clicked. Exactly one selected row with non-null ID and
        // NutzungsartID passes its usage-type ID; no selection, several rows or null values pass
        // 0.
        if(GlobalData.UserRights.hasObjectRight("Function", "open", action.RechteCodeKey)) {
          int iNutzungsartId = 0;
          if(this.virtualTree1.SelectedItems.Count == 1) {
            DataRow dataRow = (DataRow)this.virtualTree1.SelectedItem;
            if(dataRow["ID"] != DBNull.Value && dataRow["NutzungsartID"] != DBNull.Value) {
              iNutzungsartId = Convert.ToInt32(dataRow["NutzungsartID"]);
            }
          }

          action.Do(iNutzungsartId);
        }
      }
    }
    #region IContentNotifier Members
    public void ObjectDataRefreshed(object sender, Object businessObject, String pAction) {
      // Reacts only to action "D" with a business object whose exact type is Standort or
      // List<Standort>, and refills with the current text and page.
      if(pAction == "D"){
        if(businessObject.GetType() == typeof(Standort) || businessObject.GetType() == typeof(List<Standort>)) {
          fillListViewObjekte(this.txtSearch.Text, this.currentObjektPageIndex, getOrderBy(), getOrderByDirection());
        }
      }
    }
    #endregion IContentNotifier Members

    private void tsbtnClose_Click(object sender, EventArgs e) {
      this.Close();
    }

    private void btnClearTextfilter_Click(object sender, EventArgs e) {
      // Clears the text and refills without a text filter on the current page, then restores the
      // plain filter icon.
      this.txtSearch.Text = "";
      fillListViewObjekte(null, currentObjektPageIndex, getOrderBy(), getOrderByDirection());
      this.btnClearTextfilter.Image = global::ZenraVo.Properties.Resources.Filter2HS;
    }

    private void tsmiAktuelleAnsicht_Click(object sender, EventArgs e) {
      DataTable dtSchadenTemp = null;
      try {
        GlobalData.frmWait.Show();
        Application.DoEvents();
        // Exports a copy of the current page's first table. The key and constraints are cleared
        // first, because a column that takes part in a key or constraint cannot be removed. Then
        // the internal ID columns present are dropped before the export.
        if (dsObjekte.Tables.Count > 0) {
          dtSchadenTemp = dsObjekte.Tables[0].Copy();
          dtSchadenTemp.PrimaryKey = new DataColumn[] { };
          dtSchadenTemp.Constraints.Clear();

          if (dtSchadenTemp != null) {
            if (dtSchadenTemp.Columns.Contains("ID")) dtSchadenTemp.Columns.Remove("ID");
            if (dtSchadenTemp.Columns.Contains("StandortID")) dtSchadenTemp.Columns.Remove("StandortID");
            if (dtSchadenTemp.Columns.Contains("NutzungsartID")) dtSchadenTemp.Columns.Remove("NutzungsartID");
            if (dtSchadenTemp.Columns.Contains("RowNumber")) dtSchadenTemp.Columns.Remove("RowNumber");
            if (dtSchadenTemp.Columns.Contains("BrandschauID")) dtSchadenTemp.Columns.Remove("BrandschauID");
            if (dtSchadenTemp.Columns.Contains("RelationID")) dtSchadenTemp.Columns.Remove("RelationID");

            ZenraVo.BLL.Export.Export.DataTabletoExcel(dtSchadenTemp);
          }

        }
        GlobalData.frmWait.Hide();
        Application.DoEvents();
      } catch (Exception ex) {
        GlobalData.frmWait.Hide();
        Application.DoEvents();
        throw ex;
      }
      GlobalData.frmWait.Hide();
      Application.DoEvents();
      GlobalData.frmWait.setMessage("");
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // components is created in InitializeComponent, so on a normal dispose the global event
      // subscriptions are removed here before the components are disposed.
      if (disposing && components != null) {
        DisposeEventHandler();
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Overview));
      WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
      WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
      WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
      WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
      this.cmStripOverview = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.TSMI_ObjektOeffnen = new System.Windows.Forms.ToolStripMenuItem();
      this.inZwischenablageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.selektivenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.panelTop = new System.Windows.Forms.Panel();
      this.toolbarSuchen = new System.Windows.Forms.ToolStrip();
      this.tsbtnPagingSize = new System.Windows.Forms.ToolStripDropDownButton();
      this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.tsbtnPagingRight = new System.Windows.Forms.ToolStripButton();
      this.tslblPaging = new System.Windows.Forms.ToolStripLabel();
      this.tsbtnPagingLeft = new System.Windows.Forms.ToolStripButton();
      this.tslblNavigation = new System.Windows.Forms.ToolStripLabel();
      this.btnClearTextfilter = new System.Windows.Forms.Button();
      this.txtSearch = new System.Windows.Forms.TextBox();
      this.lblSuchenNach = new System.Windows.Forms.Label();
      this.pnlFilterArea = new System.Windows.Forms.Panel();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.tsbtnFilterNutzungsart = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbtnFilterStandort = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbtn_alleFilterEntfernen = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbtnSelectedParamZuruecksetzen = new System.Windows.Forms.ToolStripDropDownButton();
      this.lblFilternNach = new System.Windows.Forms.Label();
      this.cmStripCloseTab = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ilsOverlays = new System.Windows.Forms.ImageList(this.components);
      this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
      this.virtualTree1 = new ZenraVo.CTR.MiroVex();
      this.toolStrip2 = new System.Windows.Forms.ToolStrip();
      this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbtnNeuesObjekt = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbtnDatenAktualisieren = new System.Windows.Forms.ToolStripButton();
      this.toolStripDropDownButtonBerichte = new System.Windows.Forms.ToolStripDropDownButton();
      this.aktuelleAnsichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.objektDetailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.schlüsselverwaltungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.übersichtAlleObjekteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.anbringungEinesFeuerwehrschlüsselkastensToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.freigabeSchließzylinderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tddListen = new System.Windows.Forms.ToolStripDropDownButton();
      this.tsmiAktuelleAnsicht = new System.Windows.Forms.ToolStripMenuItem();
      this.tsbtn_Ansicht = new System.Windows.Forms.ToolStripDropDownButton();
      this.objekteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.brandschauToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.brandschauübersichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.statusStrip1.SuspendLayout();
      this.cmStripOverview.SuspendLayout();
      this.panelTop.SuspendLayout();
      this.toolbarSuchen.SuspendLayout();
      this.pnlFilterArea.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.cmStripCloseTab.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).BeginInit();
      this.toolStrip2.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
      resources.ApplyResources(this.statusStrip1, "statusStrip1");
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.SizingGrip = false;
      // 
      // toolStripStatusLabel1
      // 
      this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
      this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
      // 
      // toolStripStatusLabel2
      // 
      this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
      this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
      resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
      // 
      // cmStripOverview
      // 
      this.cmStripOverview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.löschenToolStripMenuItem,
            this.TSMI_ObjektOeffnen,
            this.inZwischenablageToolStripMenuItem,
            this.selektivenToolStripMenuItem});
      this.cmStripOverview.Name = "cmStripOverview";
      resources.ApplyResources(this.cmStripOverview, "cmStripOverview");
      this.cmStripOverview.Opening += new System.ComponentModel.CancelEventHandler(this.cmStripOverview_Opening);
      this.cmStripOverview.Opened += new System.EventHandler(this.cmStripOverview_Opened);
      // 
      // löschenToolStripMenuItem
      // 
      this.löschenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.delete;
      this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
      resources.ApplyResources(this.löschenToolStripMenuItem, "löschenToolStripMenuItem");
      this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
      // 
      // TSMI_ObjektOeffnen
      // 
      this.TSMI_ObjektOeffnen.Image = global::ZenraVo.Properties.Resources.f_house;
      this.TSMI_ObjektOeffnen.Name = "TSMI_ObjektOeffnen";
      resources.ApplyResources(this.TSMI_ObjektOeffnen, "TSMI_ObjektOeffnen");
      this.TSMI_ObjektOeffnen.Click += new System.EventHandler(this.TSMI_ObjektOeffnen_Click);
      // 
      // inZwischenablageToolStripMenuItem
      // 
      this.inZwischenablageToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.GlobalCopy;
      this.inZwischenablageToolStripMenuItem.Name = "inZwischenablageToolStripMenuItem";
      resources.ApplyResources(this.inZwischenablageToolStripMenuItem, "inZwischenablageToolStripMenuItem");
      // 
      // selektivenToolStripMenuItem
      // 
      this.selektivenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.Filter2HS;
      this.selektivenToolStripMenuItem.Name = "selektivenToolStripMenuItem";
      resources.ApplyResources(this.selektivenToolStripMenuItem, "selektivenToolStripMenuItem");
      this.selektivenToolStripMenuItem.Click += new System.EventHandler(this.selektivenToolStripMenuItem_Click);
      // 
      // panelTop
      // 
      this.panelTop.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panelTop.Controls.Add(this.toolbarSuchen);
      this.panelTop.Controls.Add(this.btnClearTextfilter);
      this.panelTop.Controls.Add(this.txtSearch);
      this.panelTop.Controls.Add(this.lblSuchenNach);
      this.panelTop.Controls.Add(this.pnlFilterArea);
      resources.ApplyResources(this.panelTop, "panelTop");
      this.panelTop.Name = "panelTop";
      // 
      // toolbarSuchen
      // 
      resources.ApplyResources(this.toolbarSuchen, "toolbarSuchen");
      this.toolbarSuchen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolbarSuchen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnPagingSize,
            this.tsbtnPagingRight,
            this.tslblPaging,
            this.tsbtnPagingLeft,
            this.tslblNavigation});
      this.toolbarSuchen.Name = "toolbarSuchen";
      // 
      // tsbtnPagingSize
      // 
      this.tsbtnPagingSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsbtnPagingSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem4,
            this.toolStripMenuItem3,
            this.toolStripMenuItem2});
      resources.ApplyResources(this.tsbtnPagingSize, "tsbtnPagingSize");
      this.tsbtnPagingSize.Name = "tsbtnPagingSize";
      // 
      // toolStripMenuItem5
      // 
      this.toolStripMenuItem5.Name = "toolStripMenuItem5";
      resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
      this.toolStripMenuItem5.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
      // 
      // toolStripMenuItem4
      // 
      this.toolStripMenuItem4.Name = "toolStripMenuItem4";
      resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
      this.toolStripMenuItem4.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
      this.toolStripMenuItem3.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Checked = true;
      this.toolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
      this.toolStripMenuItem2.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
      // 
      // tsbtnPagingRight
      // 
      this.tsbtnPagingRight.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbtnPagingRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbtnPagingRight.Image = global::ZenraVo.Properties.Resources.DataContainer_MoveNextHS;
      resources.ApplyResources(this.tsbtnPagingRight, "tsbtnPagingRight");
      this.tsbtnPagingRight.Name = "tsbtnPagingRight";
      this.tsbtnPagingRight.Click += new System.EventHandler(this.tsbtnPagingRight_Click);
      // 
      // tslblPaging
      // 
      this.tslblPaging.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tslblPaging.Name = "tslblPaging";
      resources.ApplyResources(this.tslblPaging, "tslblPaging");
      // 
      // tsbtnPagingLeft
      // 
      this.tsbtnPagingLeft.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbtnPagingLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbtnPagingLeft.Image = global::ZenraVo.Properties.Resources.DataContainer_MovePreviousHS;
      resources.ApplyResources(this.tsbtnPagingLeft, "tsbtnPagingLeft");
      this.tsbtnPagingLeft.Name = "tsbtnPagingLeft";
      this.tsbtnPagingLeft.Click += new System.EventHandler(this.tsbtnPagingLeft_Click);
      // 
      // tslblNavigation
      // 
      this.tslblNavigation.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tslblNavigation.Name = "tslblNavigation";
      resources.ApplyResources(this.tslblNavigation, "tslblNavigation");
      // 
      // btnClearTextfilter
      // 
      resources.ApplyResources(this.btnClearTextfilter, "btnClearTextfilter");
      this.btnClearTextfilter.Image = global::ZenraVo.Properties.Resources.Filter2HS;
      this.btnClearTextfilter.Name = "btnClearTextfilter";
      this.btnClearTextfilter.UseVisualStyleBackColor = true;
      this.btnClearTextfilter.Click += new System.EventHandler(this.btnClearTextfilter_Click);
      // 
      // txtSearch
      // 
      resources.ApplyResources(this.txtSearch, "txtSearch");
      this.txtSearch.HideSelection = false;
      this.txtSearch.Name = "txtSearch";
      this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
      this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
      // 
      // lblSuchenNach
      // 
      resources.ApplyResources(this.lblSuchenNach, "lblSuchenNach");
      this.lblSuchenNach.Name = "lblSuchenNach";
      // 
      // pnlFilterArea
      // 
      this.pnlFilterArea.Controls.Add(this.toolStrip1);
      this.pnlFilterArea.Controls.Add(this.lblFilternNach);
      resources.ApplyResources(this.pnlFilterArea, "pnlFilterArea");
      this.pnlFilterArea.Name = "pnlFilterArea";
      // 
      // toolStrip1
      // 
      resources.ApplyResources(this.toolStrip1, "toolStrip1");
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnFilterNutzungsart,
            this.toolStripSeparator10,
            this.tsbtnFilterStandort,
            this.toolStripSeparator5,
            this.tsbtn_alleFilterEntfernen,
            this.toolStripSeparator8,
            this.tsbtnSelectedParamZuruecksetzen});
      this.toolStrip1.Name = "toolStrip1";
      // 
      // tsbtnFilterNutzungsart
      // 
      this.tsbtnFilterNutzungsart.Checked = true;
      this.tsbtnFilterNutzungsart.CheckState = System.Windows.Forms.CheckState.Checked;
      this.tsbtnFilterNutzungsart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbtnFilterNutzungsart.Image = global::ZenraVo.Properties.Resources.f_folder;
      resources.ApplyResources(this.tsbtnFilterNutzungsart, "tsbtnFilterNutzungsart");
      this.tsbtnFilterNutzungsart.Name = "tsbtnFilterNutzungsart";
      this.tsbtnFilterNutzungsart.Click += new System.EventHandler(this.tsbtnFilterNutzungsart_Click);
      // 
      // toolStripSeparator10
      // 
      this.toolStripSeparator10.Name = "toolStripSeparator10";
      resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
      // 
      // tsbtnFilterStandort
      // 
      this.tsbtnFilterStandort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbtnFilterStandort.Image = global::ZenraVo.Properties.Resources.f_house;
      resources.ApplyResources(this.tsbtnFilterStandort, "tsbtnFilterStandort");
      this.tsbtnFilterStandort.Name = "tsbtnFilterStandort";
      this.tsbtnFilterStandort.Click += new System.EventHandler(this.tsbtnFilterStandort_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
      // 
      // tsbtn_alleFilterEntfernen
      // 
      this.tsbtn_alleFilterEntfernen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbtn_alleFilterEntfernen.Image = global::ZenraVo.Properties.Resources.Filter2HS;
      resources.ApplyResources(this.tsbtn_alleFilterEntfernen, "tsbtn_alleFilterEntfernen");
      this.tsbtn_alleFilterEntfernen.Name = "tsbtn_alleFilterEntfernen";
      this.tsbtn_alleFilterEntfernen.Click += new System.EventHandler(this.tsbtn_alleFilterEntfernen_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
      // 
      // tsbtnSelectedParamZuruecksetzen
      // 
      this.tsbtnSelectedParamZuruecksetzen.Image = global::ZenraVo.Properties.Resources.Filter2HS;
      resources.ApplyResources(this.tsbtnSelectedParamZuruecksetzen, "tsbtnSelectedParamZuruecksetzen");
      this.tsbtnSelectedParamZuruecksetzen.Name = "tsbtnSelectedParamZuruecksetzen";
      // 
      // lblFilternNach
      // 
      resources.ApplyResources(this.lblFilternNach, "lblFilternNach");
      this.lblFilternNach.Name = "lblFilternNach";
      // 
      // cmStripCloseTab
      // 
      this.cmStripCloseTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
      this.cmStripCloseTab.Name = "contextMenuStrip1";
      resources.ApplyResources(this.cmStripCloseTab, "cmStripCloseTab");
      // 
      // schließenToolStripMenuItem
      // 
      this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
      resources.ApplyResources(this.schließenToolStripMenuItem, "schließenToolStripMenuItem");
      this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
      // 
      // ilsOverlays
      // 
      this.ilsOverlays.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsOverlays.ImageStream")));
      this.ilsOverlays.TransparentColor = System.Drawing.Color.Transparent;
      this.ilsOverlays.Images.SetKeyName(0, "ToCheckin.ico");
      this.ilsOverlays.Images.SetKeyName(1, "Filter2HS.png");
      this.ilsOverlays.Images.SetKeyName(2, "WarningHS.png");
      this.ilsOverlays.Images.SetKeyName(3, "warning.ico");
      this.ilsOverlays.Images.SetKeyName(4, "INFO.ICO");
      this.ilsOverlays.Images.SetKeyName(5, "Filter_untenrechts.png");
      // 
      // dockPanel1
      // 
      this.dockPanel1.ActiveAutoHideContent = null;
      resources.ApplyResources(this.dockPanel1, "dockPanel1");
      this.dockPanel1.DockBackColor = System.Drawing.SystemColors.Control;
      this.dockPanel1.DockLeftPortion = 275D;
      this.dockPanel1.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
      this.dockPanel1.Name = "dockPanel1";
      dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
      dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
      autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
      tabGradient1.EndColor = System.Drawing.SystemColors.Control;
      tabGradient1.StartColor = System.Drawing.SystemColors.Control;
      tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
      autoHideStripSkin1.TabGradient = tabGradient1;
      dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
      tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
      tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
      tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
      dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
      dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
      dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
      dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
      tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
      tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
      tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
      dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
      dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
      tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
      tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
      tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
      dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
      tabGradient5.EndColor = System.Drawing.SystemColors.Control;
      tabGradient5.StartColor = System.Drawing.SystemColors.Control;
      tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
      dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
      dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
      dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
      dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
      tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
      tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
      tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
      dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
      tabGradient7.EndColor = System.Drawing.Color.Transparent;
      tabGradient7.StartColor = System.Drawing.Color.Transparent;
      tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
      dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
      dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
      dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
      this.dockPanel1.Theme = new WeifenLuo.WinFormsUI.Docking.PlainTheme(dockPanelSkin1);
      // 
      // virtualTree1
      // 
      this.virtualTree1.AllowDrop = true;
      this.virtualTree1.AllowIndividualRowResize = false;
      this.virtualTree1.AllowRowResize = false;
      this.virtualTree1.AllowUserPinnedColumns = false;
      this.virtualTree1.AutoFitColumns = true;
      this.virtualTree1.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.virtualTree1, "virtualTree1");
      this.virtualTree1.BackgroundImageMode = Infralution.Controls.ImageDrawMode.Stretch;
      this.virtualTree1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.virtualTree1.ClipboardInsertActive = false;
      this.virtualTree1.ContextMenuStrip = this.cmStripOverview;
      this.virtualTree1.LineColor = System.Drawing.Color.Gray;
      this.virtualTree1.Name = "virtualTree1";
      this.virtualTree1.PrintBackgroundImage = false;
      this.virtualTree1.RowOddStyle.BackColor = System.Drawing.Color.White;
      this.virtualTree1.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.virtualTree1.RowSelectedStyle.AlphaBlend = ((byte)(200));
      this.virtualTree1.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.virtualTree1.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.virtualTree1.RowSelectedStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.virtualTree1.RowSelectedStyle.BorderWidth = 1;
      this.virtualTree1.RowSelectedStyle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
      this.virtualTree1.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
      this.virtualTree1.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.virtualTree1.RowSelectedUnfocusedStyle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
      this.virtualTree1.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
      this.virtualTree1.RowStyle.AlphaBlend = ((byte)(255));
      this.virtualTree1.RowStyle.BackColor = System.Drawing.Color.White;
      this.virtualTree1.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.virtualTree1.RowStyle.BorderWidth = 1;
      this.virtualTree1.SelektionsSuche = false;
      this.virtualTree1.ShowColumnOptions = false;
      this.virtualTree1.ShowRootRow = false;
      this.virtualTree1.UseCellWidgets = true;
      this.virtualTree1.UserRights = null;
      this.virtualTree1.SortColumnChangedCustomSort += new ZenraVo.CTR.MiroVex.SortColumnChangedDelegate(this.virtualTree1_SortColumnChangedCustomSort);
      this.virtualTree1.OnSelectedSearchParameterStart += new System.EventHandler(this.virtualTree1_OnSelectedSearchParameterStart);
      this.virtualTree1.GetCellData += new Infralution.Controls.VirtualTree.GetCellDataHandler(this.virtualTree1_GetCellData);
      this.virtualTree1.GetAllowRowDrag += new Infralution.Controls.VirtualTree.GetAllowRowDragHandler(this.virtualTree1_GetAllowRowDrag_1);
      this.virtualTree1.SortColumnChanged += new System.EventHandler(this.virtualTree1_SortColumnChanged);
      this.virtualTree1.SelectionChanged += new System.EventHandler(this.virtualTree1_SelectionChanged);
      this.virtualTree1.CellMouseDown += new System.Windows.Forms.MouseEventHandler(this.virtualTree1_CellMouseDown);
      this.virtualTree1.CellDoubleClick += new System.EventHandler(this.virtualTree1_CellDoubleClick);
      // 
      // toolStrip2
      // 
      this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnClose,
            this.toolStripSeparator11,
            this.tsbtnNeuesObjekt,
            this.toolStripSeparator7,
            this.tsbtnDatenAktualisieren,
            this.toolStripDropDownButtonBerichte,
            this.tddListen,
            this.tsbtn_Ansicht});
      resources.ApplyResources(this.toolStrip2, "toolStrip2");
      this.toolStrip2.Name = "toolStrip2";
      // 
      // tsbtnClose
      // 
      this.tsbtnClose.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
      this.tsbtnClose.Name = "tsbtnClose";
      resources.ApplyResources(this.tsbtnClose, "tsbtnClose");
      this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
      // 
      // toolStripSeparator11
      // 
      this.toolStripSeparator11.Name = "toolStripSeparator11";
      resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
      // 
      // tsbtnNeuesObjekt
      // 
      this.tsbtnNeuesObjekt.Image = global::ZenraVo.Properties.Resources.add;
      resources.ApplyResources(this.tsbtnNeuesObjekt, "tsbtnNeuesObjekt");
      this.tsbtnNeuesObjekt.Name = "tsbtnNeuesObjekt";
      this.tsbtnNeuesObjekt.Click += new System.EventHandler(this.tsbtnNeuesObjekt_ButtonClick);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
      // 
      // tsbtnDatenAktualisieren
      // 
      this.tsbtnDatenAktualisieren.Image = global::ZenraVo.Properties.Resources.arrow_refresh;
      resources.ApplyResources(this.tsbtnDatenAktualisieren, "tsbtnDatenAktualisieren");
      this.tsbtnDatenAktualisieren.Name = "tsbtnDatenAktualisieren";
      this.tsbtnDatenAktualisieren.Click += new System.EventHandler(this.aktualisiere);
      // 
      // toolStripDropDownButtonBerichte
      // 
      this.toolStripDropDownButtonBerichte.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripDropDownButtonBerichte.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aktuelleAnsichtToolStripMenuItem,
            this.objektDetailToolStripMenuItem,
            this.schlüsselverwaltungToolStripMenuItem});
      this.toolStripDropDownButtonBerichte.Image = global::ZenraVo.Properties.Resources.GlobalPrint;
      resources.ApplyResources(this.toolStripDropDownButtonBerichte, "toolStripDropDownButtonBerichte");
      this.toolStripDropDownButtonBerichte.Name = "toolStripDropDownButtonBerichte";
      // 
      // aktuelleAnsichtToolStripMenuItem
      // 
      this.aktuelleAnsichtToolStripMenuItem.Name = "aktuelleAnsichtToolStripMenuItem";
      resources.ApplyResources(this.aktuelleAnsichtToolStripMenuItem, "aktuelleAnsichtToolStripMenuItem");
      this.aktuelleAnsichtToolStripMenuItem.Click += new System.EventHandler(this.aktuelleAnsichtToolStripMenuItem_Click);
      // 
      // objektDetailToolStripMenuItem
      // 
      this.objektDetailToolStripMenuItem.Name = "objektDetailToolStripMenuItem";
      resources.ApplyResources(this.objektDetailToolStripMenuItem, "objektDetailToolStripMenuItem");
      this.objektDetailToolStripMenuItem.Click += new System.EventHandler(this.objektDetailToolStripMenuItem_Click);
      // 
      // schlüsselverwaltungToolStripMenuItem
      // 
      this.schlüsselverwaltungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.übersichtAlleObjekteToolStripMenuItem,
            this.anbringungEinesFeuerwehrschlüsselkastensToolStripMenuItem,
            this.freigabeSchließzylinderToolStripMenuItem});
      this.schlüsselverwaltungToolStripMenuItem.Name = "schlüsselverwaltungToolStripMenuItem";
      resources.ApplyResources(this.schlüsselverwaltungToolStripMenuItem, "schlüsselverwaltungToolStripMenuItem");
      // 
      // übersichtAlleObjekteToolStripMenuItem
      // 
      this.übersichtAlleObjekteToolStripMenuItem.Name = "übersichtAlleObjekteToolStripMenuItem";
      resources.ApplyResources(this.übersichtAlleObjekteToolStripMenuItem, "übersichtAlleObjekteToolStripMenuItem");
      this.übersichtAlleObjekteToolStripMenuItem.Click += new System.EventHandler(this.schluesselverwaltung_alleObjekteToolStripMenuItem_Click);
      // 
      // anbringungEinesFeuerwehrschlüsselkastensToolStripMenuItem
      // 
      this.anbringungEinesFeuerwehrschlüsselkastensToolStripMenuItem.Name = "anbringungEinesFeuerwehrschlüsselkastensToolStripMenuItem";
      resources.ApplyResources(this.anbringungEinesFeuerwehrschlüsselkastensToolStripMenuItem, "anbringungEinesFeuerwehrschlüsselkastensToolStripMenuItem");
      this.anbringungEinesFeuerwehrschlüsselkastensToolStripMenuItem.Click += new System.EventHandler(this.anbringungEinesFeuerwehrschlüsselkastensToolStripMenuItem_Click);
      // 
      // freigabeSchließzylinderToolStripMenuItem
      // 
      this.freigabeSchließzylinderToolStripMenuItem.Name = "freigabeSchließzylinderToolStripMenuItem";
      resources.ApplyResources(this.freigabeSchließzylinderToolStripMenuItem, "freigabeSchließzylinderToolStripMenuItem");
      this.freigabeSchließzylinderToolStripMenuItem.Click += new System.EventHandler(this.freigabeSchließzylinderToolStripMenuItem_Click);
      // 
      // tddListen
      // 
      this.tddListen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tddListen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAktuelleAnsicht});
      this.tddListen.Image = global::ZenraVo.Properties.Resources.excel;
      resources.ApplyResources(this.tddListen, "tddListen");
      this.tddListen.Name = "tddListen";
      // 
      // tsmiAktuelleAnsicht
      // 
      this.tsmiAktuelleAnsicht.Image = global::ZenraVo.Properties.Resources.excel;
      this.tsmiAktuelleAnsicht.Name = "tsmiAktuelleAnsicht";
      resources.ApplyResources(this.tsmiAktuelleAnsicht, "tsmiAktuelleAnsicht");
      this.tsmiAktuelleAnsicht.Click += new System.EventHandler(this.tsmiAktuelleAnsicht_Click);
      // 
      // tsbtn_Ansicht
      // 
      this.tsbtn_Ansicht.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbtn_Ansicht.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.objekteToolStripMenuItem,
            this.brandschauToolStripMenuItem,
            this.brandschauübersichtToolStripMenuItem});
      this.tsbtn_Ansicht.Image = global::ZenraVo.Properties.Resources.ansicht;
      resources.ApplyResources(this.tsbtn_Ansicht, "tsbtn_Ansicht");
      this.tsbtn_Ansicht.Name = "tsbtn_Ansicht";
      // 
      // objekteToolStripMenuItem
      // 
      this.objekteToolStripMenuItem.Checked = true;
      this.objekteToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.objekteToolStripMenuItem.Name = "objekteToolStripMenuItem";
      resources.ApplyResources(this.objekteToolStripMenuItem, "objekteToolStripMenuItem");
      this.objekteToolStripMenuItem.Click += new System.EventHandler(this.objekteToolStripMenuItem_Click);
      // 
      // brandschauToolStripMenuItem
      // 
      this.brandschauToolStripMenuItem.Name = "brandschauToolStripMenuItem";
      resources.ApplyResources(this.brandschauToolStripMenuItem, "brandschauToolStripMenuItem");
      this.brandschauToolStripMenuItem.Click += new System.EventHandler(this.brandschauToolStripMenuItem_Click);
      // 
      // brandschauübersichtToolStripMenuItem
      // 
      this.brandschauübersichtToolStripMenuItem.Name = "brandschauübersichtToolStripMenuItem";
      resources.ApplyResources(this.brandschauübersichtToolStripMenuItem, "brandschauübersichtToolStripMenuItem");
      this.brandschauübersichtToolStripMenuItem.Click += new System.EventHandler(this.brandschauübersichtToolStripMenuItem_Click);
      // 
      // Overview
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.dockPanel1);
      this.Controls.Add(this.virtualTree1);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.panelTop);
      this.Controls.Add(this.toolStrip2);
      this.DoubleBuffered = true;
      this.Name = "Overview";
      this.TabPageContextMenuStrip = this.cmStripCloseTab;
      this.TabText = "Objektübersicht";
      this.Tag = "OOVERVIEW";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Overview_FormClosing);
      this.Load += new System.EventHandler(this.Form1_Load);
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.cmStripOverview.ResumeLayout(false);
      this.panelTop.ResumeLayout(false);
      this.panelTop.PerformLayout();
      this.toolbarSuchen.ResumeLayout(false);
      this.toolbarSuchen.PerformLayout();
      this.pnlFilterArea.ResumeLayout(false);
      this.pnlFilterArea.PerformLayout();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.cmStripCloseTab.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).EndInit();
      this.toolStrip2.ResumeLayout(false);
      this.toolStrip2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
