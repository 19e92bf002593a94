namespace LanvaFen.Controls
{
    partial class Overview
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            KillEventHandler();
            if (disposing && (components != null))
            {
                DisposeEventHandler();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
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
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.virtualTree1 = new LanvaFen.Controls.VTPruefungen.VT_Pruefungen();
            this.cmStripOverview = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.prüfterminÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prüfterminLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.inZwischenablageKopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selektivenFilterSetzenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Splitter = new System.Windows.Forms.Splitter();
            this.panelBeziehungen = new System.Windows.Forms.Panel();
            this.splitterBeziehungenHilfe = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolbar = new System.Windows.Forms.ToolStrip();
            this.tsbtnFilterAbteilung = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFilterWarengruppe = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFilterKostenstelle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFilterStandort = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFilterPersonal = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFilterPruefdefinitionen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSaveFilter = new System.Windows.Forms.ToolStripButton();
            this.tddOpenFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_AlleFilteraufheben = new System.Windows.Forms.ToolStripButton();
            this.ToolBarSuche = new System.Windows.Forms.ToolStrip();
            this.tsbtnPagingSize = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnPagingRight = new System.Windows.Forms.ToolStripButton();
            this.tslblPaging = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnPagingLeft = new System.Windows.Forms.ToolStripButton();
            this.tslblNavigation = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnSelectedParamZurueck = new System.Windows.Forms.ToolStripDropDownButton();
            this.checkBoxInaktiveInventare = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddExtras = new System.Windows.Forms.ToolStripDropDownButton();
            this.cbBerechnetUeberfaellig = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.cbAnstehendePruefungen = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.cbUeberfaelligeImmerAnzeigen = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.cbTerminiertUeberfaellig = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.CBoxDatum = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.datetimePicker_from = new ZenraVo.CTR.HudToolsStrip_Datetime();
            this.lblBis = new System.Windows.Forms.ToolStripLabel();
            this.datetimePicker_to = new ZenraVo.CTR.HudToolsStrip_Datetime();
            this.ToolBarBerichte = new System.Windows.Forms.ToolStrip();
            this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButtonBerichte = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiPruefungen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAnstehende = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUeberfaellige = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInArbeit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiErfolgreichAbgeschlossene = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNichtErfolgreichAbgeschlossene = new System.Windows.Forms.ToolStripMenuItem();
            this.allgemeinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbgeschlossenAnStandort = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnExcel = new System.Windows.Forms.ToolStripDropDownButton();
            this.prüfungenAllgemeinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktuelleAnsichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDatenAktualisieren = new System.Windows.Forms.ToolStripButton();
            this.splitterLayoutTop = new System.Windows.Forms.Splitter();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTipPapierkorb = new System.Windows.Forms.ToolTip(this.components);
            this.headerContextMenu = new System.Windows.Forms.ContextMenu();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnClearTextfilter = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblSuchenNach = new System.Windows.Forms.Label();
            this.pnlFilterArea = new System.Windows.Forms.Panel();
            this.lblFilternNach = new System.Windows.Forms.Label();
            this.cmStripCloseTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ilsOverlays = new System.Windows.Forms.ImageList(this.components);
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).BeginInit();
            this.cmStripOverview.SuspendLayout();
            this.panelBeziehungen.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.ToolBarSuche.SuspendLayout();
            this.ToolBarBerichte.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.pnlFilterArea.SuspendLayout();
            this.cmStripCloseTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dockPanel1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panelMain);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            // 
            // dockPanel1
            // 
            this.dockPanel1.ActiveAutoHideContent = null;
            resources.ApplyResources(this.dockPanel1, "dockPanel1");
            this.dockPanel1.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanel1.DockLeftPortion = 275D;
            this.dockPanel1.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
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
            this.dockPanel1.ActiveContentChanged += new System.EventHandler(this.dockPanel1_ActiveContentChanged);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.Silver;
            this.panelMain.Controls.Add(this.virtualTree1);
            this.panelMain.Controls.Add(this.Splitter);
            this.panelMain.Controls.Add(this.panelBeziehungen);
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Name = "panelMain";
            // 
            // virtualTree1
            // 
            this.virtualTree1.AllowDrop = true;
            this.virtualTree1.AllowIndividualRowResize = false;
            this.virtualTree1.AllowUserPinnedColumns = false;
            this.virtualTree1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.virtualTree1, "virtualTree1");
            this.virtualTree1.BackgroundImageMode = Infralution.Controls.ImageDrawMode.Center;
            this.virtualTree1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.virtualTree1.ClipboardInsertActive = true;
            this.virtualTree1.ColumnAutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;
            this.virtualTree1.ColumnMinWidth = 120;
            this.virtualTree1.ContextMenuStrip = this.cmStripOverview;
            this.virtualTree1.LineColor = System.Drawing.Color.Gray;
            this.virtualTree1.Name = "virtualTree1";
            this.virtualTree1.PrintBackgroundImage = false;
            this.virtualTree1.RowOddStyle.BackColor = System.Drawing.Color.White;
            this.virtualTree1.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowSelectedStyle.AlphaBlend = 200;
            this.virtualTree1.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.virtualTree1.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowSelectedStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.virtualTree1.RowSelectedStyle.BorderWidth = 1;
            this.virtualTree1.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.virtualTree1.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.virtualTree1.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.virtualTree1.RowStyle.AlphaBlend = 255;
            this.virtualTree1.RowStyle.BackColor = System.Drawing.Color.White;
            this.virtualTree1.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowStyle.BorderWidth = 1;
            this.virtualTree1.SelektionsSuche = true;
            this.virtualTree1.ShowColumnOptions = false;
            this.virtualTree1.ShowRootRow = false;
            this.virtualTree1.UseCellWidgets = true;
            this.virtualTree1.UserRights = null;
            this.virtualTree1.OnSelectedSearchParameterStart += new System.EventHandler(this.virtualTree1_OnSelectedSearchParameterStart);
            this.virtualTree1.SortColumnChanged += new System.EventHandler(this.virtualTree1_SortColumnChanged);
            this.virtualTree1.CellDoubleClick += new System.EventHandler(this.virtualTree1_CellDoubleClick);
            this.virtualTree1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.virtualTree1_CellMouseDown);
            // 
            // cmStripOverview
            // 
            this.cmStripOverview.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmStripOverview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prüfterminÄndernToolStripMenuItem,
            this.prüfterminLöschenToolStripMenuItem,
            this.toolStripSeparator11,
            this.inZwischenablageKopierenToolStripMenuItem,
            this.selektivenFilterSetzenToolStripMenuItem});
            this.cmStripOverview.Name = "cmStripOverview";
            resources.ApplyResources(this.cmStripOverview, "cmStripOverview");
            this.cmStripOverview.Opening += new System.ComponentModel.CancelEventHandler(this.cmStripOverview_Opening);
            // 
            // prüfterminÄndernToolStripMenuItem
            // 
            this.prüfterminÄndernToolStripMenuItem.Image = Properties.Resources.edit;
            this.prüfterminÄndernToolStripMenuItem.Name = "prüfterminÄndernToolStripMenuItem";
            resources.ApplyResources(this.prüfterminÄndernToolStripMenuItem, "prüfterminÄndernToolStripMenuItem");
            this.prüfterminÄndernToolStripMenuItem.Click += new System.EventHandler(this.prüfterminÄndernToolStripMenuItem_Click_1);
            // 
            // prüfterminLöschenToolStripMenuItem
            // 
            this.prüfterminLöschenToolStripMenuItem.Image = Properties.Resources.delete;
            this.prüfterminLöschenToolStripMenuItem.Name = "prüfterminLöschenToolStripMenuItem";
            resources.ApplyResources(this.prüfterminLöschenToolStripMenuItem, "prüfterminLöschenToolStripMenuItem");
            this.prüfterminLöschenToolStripMenuItem.Click += new System.EventHandler(this.prüfterminLöschenToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // inZwischenablageKopierenToolStripMenuItem
            // 
            this.inZwischenablageKopierenToolStripMenuItem.Image = Properties.Resources.GlobalCopy;
            this.inZwischenablageKopierenToolStripMenuItem.Name = "inZwischenablageKopierenToolStripMenuItem";
            resources.ApplyResources(this.inZwischenablageKopierenToolStripMenuItem, "inZwischenablageKopierenToolStripMenuItem");
            this.inZwischenablageKopierenToolStripMenuItem.Click += new System.EventHandler(this.inZwischenablageKopierenToolStripMenuItem_Click);
            // 
            // selektivenFilterSetzenToolStripMenuItem
            // 
            this.selektivenFilterSetzenToolStripMenuItem.Image = Properties.Resources.Filter2HS;
            this.selektivenFilterSetzenToolStripMenuItem.Name = "selektivenFilterSetzenToolStripMenuItem";
            resources.ApplyResources(this.selektivenFilterSetzenToolStripMenuItem, "selektivenFilterSetzenToolStripMenuItem");
            this.selektivenFilterSetzenToolStripMenuItem.Click += new System.EventHandler(this.selektivenFilterSetzenToolStripMenuItem_Click);
            // 
            // Splitter
            // 
            this.Splitter.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.Splitter, "Splitter");
            this.Splitter.Name = "Splitter";
            this.Splitter.TabStop = false;
            // 
            // panelBeziehungen
            // 
            this.panelBeziehungen.Controls.Add(this.splitterBeziehungenHilfe);
            this.panelBeziehungen.Controls.Add(this.panel1);
            resources.ApplyResources(this.panelBeziehungen, "panelBeziehungen");
            this.panelBeziehungen.Name = "panelBeziehungen";
            // 
            // splitterBeziehungenHilfe
            // 
            this.splitterBeziehungenHilfe.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.splitterBeziehungenHilfe, "splitterBeziehungenHilfe");
            this.splitterBeziehungenHilfe.Name = "splitterBeziehungenHilfe";
            this.splitterBeziehungenHilfe.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // toolbar
            // 
            resources.ApplyResources(this.toolbar, "toolbar");
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnFilterAbteilung,
            this.toolStripSeparator5,
            this.tsbtnFilterWarengruppe,
            this.toolStripSeparator8,
            this.tsbtnFilterKostenstelle,
            this.toolStripSeparator7,
            this.tsbtnFilterStandort,
            this.toolStripSeparator6,
            this.tsbtnFilterPersonal,
            this.toolStripSeparator10,
            this.tsbtnFilterPruefdefinitionen,
            this.toolStripSeparator1,
            this.tsbSaveFilter,
            this.tddOpenFilter,
            this.toolStripSeparator4,
            this.tsbtn_AlleFilteraufheben});
            this.toolbar.Name = "toolbar";
            // 
            // tsbtnFilterAbteilung
            // 
            this.tsbtnFilterAbteilung.Checked = true;
            this.tsbtnFilterAbteilung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtnFilterAbteilung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterAbteilung.Image = Properties.Resources.f_folder;
            resources.ApplyResources(this.tsbtnFilterAbteilung, "tsbtnFilterAbteilung");
            this.tsbtnFilterAbteilung.Name = "tsbtnFilterAbteilung";
            this.tsbtnFilterAbteilung.Click += new System.EventHandler(this.tsbtnFilterAbteilung_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsbtnFilterWarengruppe
            // 
            this.tsbtnFilterWarengruppe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterWarengruppe.Image = Properties.Resources.f_chart_organisation;
            resources.ApplyResources(this.tsbtnFilterWarengruppe, "tsbtnFilterWarengruppe");
            this.tsbtnFilterWarengruppe.Name = "tsbtnFilterWarengruppe";
            this.tsbtnFilterWarengruppe.Click += new System.EventHandler(this.tsbtnFilterWarengruppe_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tsbtnFilterKostenstelle
            // 
            this.tsbtnFilterKostenstelle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterKostenstelle.Image = Properties.Resources.f_money;
            resources.ApplyResources(this.tsbtnFilterKostenstelle, "tsbtnFilterKostenstelle");
            this.tsbtnFilterKostenstelle.Name = "tsbtnFilterKostenstelle";
            this.tsbtnFilterKostenstelle.Click += new System.EventHandler(this.tsbtnFilterKostenstelle_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsbtnFilterStandort
            // 
            this.tsbtnFilterStandort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterStandort.Image = Properties.Resources.f_house;
            resources.ApplyResources(this.tsbtnFilterStandort, "tsbtnFilterStandort");
            this.tsbtnFilterStandort.Name = "tsbtnFilterStandort";
            this.tsbtnFilterStandort.Click += new System.EventHandler(this.tsbtnFilterStandort_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsbtnFilterPersonal
            // 
            this.tsbtnFilterPersonal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnFilterPersonal, "tsbtnFilterPersonal");
            this.tsbtnFilterPersonal.Name = "tsbtnFilterPersonal";
            this.tsbtnFilterPersonal.Click += new System.EventHandler(this.tsbtnFilterPersonal_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // tsbtnFilterPruefdefinitionen
            // 
            this.tsbtnFilterPruefdefinitionen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterPruefdefinitionen.Image = Properties.Resources.pruefdef_aktiv;
            resources.ApplyResources(this.tsbtnFilterPruefdefinitionen, "tsbtnFilterPruefdefinitionen");
            this.tsbtnFilterPruefdefinitionen.Name = "tsbtnFilterPruefdefinitionen";
            this.tsbtnFilterPruefdefinitionen.Click += new System.EventHandler(this.tsbtnFilterPruefdefinitionen_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbSaveFilter
            // 
            this.tsbSaveFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveFilter.Image = Properties.Resources.GlobalSave;
            resources.ApplyResources(this.tsbSaveFilter, "tsbSaveFilter");
            this.tsbSaveFilter.Name = "tsbSaveFilter";
            this.tsbSaveFilter.Click += new System.EventHandler(this.tsbSaveFilter_Click);
            // 
            // tddOpenFilter
            // 
            this.tddOpenFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tddOpenFilter.Image = Properties.Resources.GlobalSearch;
            resources.ApplyResources(this.tddOpenFilter, "tddOpenFilter");
            this.tddOpenFilter.Name = "tddOpenFilter";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbtn_AlleFilteraufheben
            // 
            this.tsbtn_AlleFilteraufheben.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_AlleFilteraufheben.Image = Properties.Resources.Filter2HS;
            resources.ApplyResources(this.tsbtn_AlleFilteraufheben, "tsbtn_AlleFilteraufheben");
            this.tsbtn_AlleFilteraufheben.Name = "tsbtn_AlleFilteraufheben";
            this.tsbtn_AlleFilteraufheben.Click += new System.EventHandler(this.tsbtn_AlleFilteraufheben_Click);
            // 
            // ToolBarSuche
            // 
            resources.ApplyResources(this.ToolBarSuche, "ToolBarSuche");
            this.ToolBarSuche.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolBarSuche.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnPagingSize,
            this.toolStripSeparator13,
            this.tsbtnPagingRight,
            this.tslblPaging,
            this.tsbtnPagingLeft,
            this.tslblNavigation,
            this.tsbtnSelectedParamZurueck,
            this.checkBoxInaktiveInventare,
            this.toolStripSeparator9,
            this.tsddExtras,
            this.toolStripSeparator3,
            this.CBoxDatum,
            this.datetimePicker_from,
            this.lblBis,
            this.datetimePicker_to});
            this.ToolBarSuche.Name = "ToolBarSuche";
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
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // tsbtnPagingRight
            // 
            this.tsbtnPagingRight.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnPagingRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPagingRight.Image = Properties.Resources.DataContainer_MoveNextHS;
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
            this.tsbtnPagingLeft.Image = Properties.Resources.DataContainer_MovePreviousHS;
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
            // tsbtnSelectedParamZurueck
            // 
            this.tsbtnSelectedParamZurueck.Image = Properties.Resources.Filter2HS;
            resources.ApplyResources(this.tsbtnSelectedParamZurueck, "tsbtnSelectedParamZurueck");
            this.tsbtnSelectedParamZurueck.Name = "tsbtnSelectedParamZurueck";
            this.tsbtnSelectedParamZurueck.Click += new System.EventHandler(this.tsbtnSelectedParamZurueck_Click);
            // 
            // checkBoxInaktiveInventare
            // 
            this.checkBoxInaktiveInventare.AutoToolTip = true;
            this.checkBoxInaktiveInventare.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxInaktiveInventare.Checked = true;
            this.checkBoxInaktiveInventare.Name = "checkBoxInaktiveInventare";
            resources.ApplyResources(this.checkBoxInaktiveInventare, "checkBoxInaktiveInventare");
            this.checkBoxInaktiveInventare.OnCheckedChanged += new System.EventHandler(this.checkBoxInaktiveInventare_OnCheckedChanged);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // tsddExtras
            // 
            this.tsddExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbBerechnetUeberfaellig,
            this.cbAnstehendePruefungen,
            this.cbUeberfaelligeImmerAnzeigen,
            this.cbTerminiertUeberfaellig});
            this.tsddExtras.Image = Properties.Resources.ansicht;
            resources.ApplyResources(this.tsddExtras, "tsddExtras");
            this.tsddExtras.Name = "tsddExtras";
            // 
            // cbBerechnetUeberfaellig
            // 
            this.cbBerechnetUeberfaellig.BackColor = System.Drawing.Color.Transparent;
            this.cbBerechnetUeberfaellig.Checked = false;
            this.cbBerechnetUeberfaellig.Name = "cbBerechnetUeberfaellig";
            resources.ApplyResources(this.cbBerechnetUeberfaellig, "cbBerechnetUeberfaellig");
            this.cbBerechnetUeberfaellig.Click += new System.EventHandler(this.cbBerechnetUeberfaellig_Click);
            // 
            // cbAnstehendePruefungen
            // 
            this.cbAnstehendePruefungen.BackColor = System.Drawing.Color.Transparent;
            this.cbAnstehendePruefungen.Checked = false;
            this.cbAnstehendePruefungen.Name = "cbAnstehendePruefungen";
            resources.ApplyResources(this.cbAnstehendePruefungen, "cbAnstehendePruefungen");
            this.cbAnstehendePruefungen.Click += new System.EventHandler(this.cbNurAnstehendePruefungen_Click);
            // 
            // cbUeberfaelligeImmerAnzeigen
            // 
            this.cbUeberfaelligeImmerAnzeigen.BackColor = System.Drawing.Color.Transparent;
            this.cbUeberfaelligeImmerAnzeigen.Checked = false;
            resources.ApplyResources(this.cbUeberfaelligeImmerAnzeigen, "cbUeberfaelligeImmerAnzeigen");
            this.cbUeberfaelligeImmerAnzeigen.Name = "cbUeberfaelligeImmerAnzeigen";
            this.cbUeberfaelligeImmerAnzeigen.Click += new System.EventHandler(this.cbUeberfaelligeImmerAnzeigen_Click);
            // 
            // cbTerminiertUeberfaellig
            // 
            this.cbTerminiertUeberfaellig.BackColor = System.Drawing.Color.Transparent;
            this.cbTerminiertUeberfaellig.Checked = false;
            this.cbTerminiertUeberfaellig.Name = "cbTerminiertUeberfaellig";
            resources.ApplyResources(this.cbTerminiertUeberfaellig, "cbTerminiertUeberfaellig");
            this.cbTerminiertUeberfaellig.Click += new System.EventHandler(this.cbTerminiertUeberfaellig_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // CBoxDatum
            // 
            this.CBoxDatum.AutoToolTip = true;
            this.CBoxDatum.BackColor = System.Drawing.Color.Transparent;
            this.CBoxDatum.Checked = false;
            this.CBoxDatum.Name = "CBoxDatum";
            resources.ApplyResources(this.CBoxDatum, "CBoxDatum");
            this.CBoxDatum.Click += new System.EventHandler(this.CBoxDatum_Click);
            // 
            // datetimePicker_from
            // 
            this.datetimePicker_from.Datum = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            resources.ApplyResources(this.datetimePicker_from, "datetimePicker_from");
            this.datetimePicker_from.Name = "datetimePicker_from";
            this.datetimePicker_from.OnDatumChanged += new System.EventHandler(this.datetimePicker_from_OnDatumChanged);
            // 
            // lblBis
            // 
            this.lblBis.Name = "lblBis";
            resources.ApplyResources(this.lblBis, "lblBis");
            // 
            // datetimePicker_to
            // 
            this.datetimePicker_to.Datum = new System.DateTime(2025, 12, 31, 0, 0, 0, 0);
            resources.ApplyResources(this.datetimePicker_to, "datetimePicker_to");
            this.datetimePicker_to.Name = "datetimePicker_to";
            // 
            // ToolBarBerichte
            // 
            this.ToolBarBerichte.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolBarBerichte.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnClose,
            this.toolStripDropDownButtonBerichte,
            this.tsbtnExcel,
            this.toolStripSeparator2,
            this.tsbtnDatenAktualisieren});
            resources.ApplyResources(this.ToolBarBerichte, "ToolBarBerichte");
            this.ToolBarBerichte.Name = "ToolBarBerichte";
            // 
            // tsbtnClose
            // 
            this.tsbtnClose.Image = Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.tsbtnClose, "tsbtnClose");
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // toolStripDropDownButtonBerichte
            // 
            this.toolStripDropDownButtonBerichte.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPruefungen});
            this.toolStripDropDownButtonBerichte.Image = Properties.Resources.GlobalPrint;
            resources.ApplyResources(this.toolStripDropDownButtonBerichte, "toolStripDropDownButtonBerichte");
            this.toolStripDropDownButtonBerichte.Name = "toolStripDropDownButtonBerichte";
            // 
            // tsmiPruefungen
            // 
            this.tsmiPruefungen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAnstehende,
            this.tsmiUeberfaellige,
            this.tsmiInArbeit,
            this.tsmiErfolgreichAbgeschlossene,
            this.tsmiNichtErfolgreichAbgeschlossene,
            this.allgemeinToolStripMenuItem,
            this.tsmiAbgeschlossenAnStandort});
            this.tsmiPruefungen.Name = "tsmiPruefungen";
            resources.ApplyResources(this.tsmiPruefungen, "tsmiPruefungen");
            // 
            // tsmiAnstehende
            // 
            this.tsmiAnstehende.Name = "tsmiAnstehende";
            resources.ApplyResources(this.tsmiAnstehende, "tsmiAnstehende");
            this.tsmiAnstehende.Click += new System.EventHandler(this.tsmiAnstehende_Click);
            // 
            // tsmiUeberfaellige
            // 
            this.tsmiUeberfaellige.Name = "tsmiUeberfaellige";
            resources.ApplyResources(this.tsmiUeberfaellige, "tsmiUeberfaellige");
            this.tsmiUeberfaellige.Click += new System.EventHandler(this.tsmiUeberfaellige_Click);
            // 
            // tsmiInArbeit
            // 
            this.tsmiInArbeit.Name = "tsmiInArbeit";
            resources.ApplyResources(this.tsmiInArbeit, "tsmiInArbeit");
            this.tsmiInArbeit.Click += new System.EventHandler(this.tsmiInArbeit_Click);
            // 
            // tsmiErfolgreichAbgeschlossene
            // 
            this.tsmiErfolgreichAbgeschlossene.Name = "tsmiErfolgreichAbgeschlossene";
            resources.ApplyResources(this.tsmiErfolgreichAbgeschlossene, "tsmiErfolgreichAbgeschlossene");
            this.tsmiErfolgreichAbgeschlossene.Click += new System.EventHandler(this.tsmiErfolgreichAbgeschlossene_Click);
            // 
            // tsmiNichtErfolgreichAbgeschlossene
            // 
            this.tsmiNichtErfolgreichAbgeschlossene.Name = "tsmiNichtErfolgreichAbgeschlossene";
            resources.ApplyResources(this.tsmiNichtErfolgreichAbgeschlossene, "tsmiNichtErfolgreichAbgeschlossene");
            this.tsmiNichtErfolgreichAbgeschlossene.Click += new System.EventHandler(this.tsmiNichtErfolgreichAbgeschlossene_Click);
            // 
            // allgemeinToolStripMenuItem
            // 
            this.allgemeinToolStripMenuItem.Name = "allgemeinToolStripMenuItem";
            resources.ApplyResources(this.allgemeinToolStripMenuItem, "allgemeinToolStripMenuItem");
            this.allgemeinToolStripMenuItem.Click += new System.EventHandler(this.allgemeinToolStripMenuItem_Click);
            // 
            // tsmiAbgeschlossenAnStandort
            // 
            this.tsmiAbgeschlossenAnStandort.Name = "tsmiAbgeschlossenAnStandort";
            resources.ApplyResources(this.tsmiAbgeschlossenAnStandort, "tsmiAbgeschlossenAnStandort");
            this.tsmiAbgeschlossenAnStandort.Click += new System.EventHandler(this.tsmiAbgeschlossenAnStandort_Click);
            // 
            // tsbtnExcel
            // 
            this.tsbtnExcel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnExcel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prüfungenAllgemeinToolStripMenuItem,
            this.aktuelleAnsichtToolStripMenuItem});
            this.tsbtnExcel.Image = Properties.Resources.excel;
            resources.ApplyResources(this.tsbtnExcel, "tsbtnExcel");
            this.tsbtnExcel.Name = "tsbtnExcel";
            // 
            // prüfungenAllgemeinToolStripMenuItem
            // 
            this.prüfungenAllgemeinToolStripMenuItem.Name = "prüfungenAllgemeinToolStripMenuItem";
            resources.ApplyResources(this.prüfungenAllgemeinToolStripMenuItem, "prüfungenAllgemeinToolStripMenuItem");
            this.prüfungenAllgemeinToolStripMenuItem.Click += new System.EventHandler(this.prüfungenAllgemeinToolStripMenuItem_Click);
            // 
            // aktuelleAnsichtToolStripMenuItem
            // 
            this.aktuelleAnsichtToolStripMenuItem.Name = "aktuelleAnsichtToolStripMenuItem";
            resources.ApplyResources(this.aktuelleAnsichtToolStripMenuItem, "aktuelleAnsichtToolStripMenuItem");
            this.aktuelleAnsichtToolStripMenuItem.Click += new System.EventHandler(this.aktuelleAnsichtToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnDatenAktualisieren
            // 
            this.tsbtnDatenAktualisieren.Image = Properties.Resources.arrow_refresh;
            resources.ApplyResources(this.tsbtnDatenAktualisieren, "tsbtnDatenAktualisieren");
            this.tsbtnDatenAktualisieren.Name = "tsbtnDatenAktualisieren";
            this.tsbtnDatenAktualisieren.Click += new System.EventHandler(this.tsbtnDatenAktualisieren_Click);
            // 
            // splitterLayoutTop
            // 
            this.splitterLayoutTop.BackColor = System.Drawing.Color.FromArgb(0, 89, 155);
            this.splitterLayoutTop.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitterLayoutTop, "splitterLayoutTop");
            this.splitterLayoutTop.Name = "splitterLayoutTop";
            this.splitterLayoutTop.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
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
            // toolTipPapierkorb
            // 
            this.toolTipPapierkorb.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipPapierkorb.ToolTipTitle = "Beziehungen löschen";
            // 
            // separator2MenuItem
            // 
            this.separator2MenuItem.Index = -1;
            resources.ApplyResources(this.separator2MenuItem, "separator2MenuItem");
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTop.Controls.Add(this.btnClearTextfilter);
            this.panelTop.Controls.Add(this.txtSearch);
            this.panelTop.Controls.Add(this.lblSuchenNach);
            this.panelTop.Controls.Add(this.ToolBarSuche);
            this.panelTop.Controls.Add(this.pnlFilterArea);
            this.panelTop.Controls.Add(this.ToolBarBerichte);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // btnClearTextfilter
            // 
            resources.ApplyResources(this.btnClearTextfilter, "btnClearTextfilter");
            this.btnClearTextfilter.Image = Properties.Resources.Filter2HS;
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
            this.pnlFilterArea.Controls.Add(this.lblFilternNach);
            this.pnlFilterArea.Controls.Add(this.toolbar);
            resources.ApplyResources(this.pnlFilterArea, "pnlFilterArea");
            this.pnlFilterArea.Name = "pnlFilterArea";
            // 
            // lblFilternNach
            // 
            resources.ApplyResources(this.lblFilternNach, "lblFilternNach");
            this.lblFilternNach.Name = "lblFilternNach";
            // 
            // cmStripCloseTab
            // 
            this.cmStripCloseTab.ImageScalingSize = new System.Drawing.Size(20, 20);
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
            // BottomToolStripPanel
            // 
            resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // TopToolStripPanel
            // 
            resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // RightToolStripPanel
            // 
            resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // LeftToolStripPanel
            // 
            resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // Overview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.splitterLayoutTop);
            this.DoubleBuffered = true;
            this.Name = "Overview";
            this.TabPageContextMenuStrip = this.cmStripCloseTab;
            this.TabText = "Prüftermine";
            this.Tag = "IOVERVIEW";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).EndInit();
            this.cmStripOverview.ResumeLayout(false);
            this.panelBeziehungen.ResumeLayout(false);
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ToolBarSuche.ResumeLayout(false);
            this.ToolBarSuche.PerformLayout();
            this.ToolBarBerichte.ResumeLayout(false);
            this.ToolBarBerichte.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.pnlFilterArea.ResumeLayout(false);
            this.pnlFilterArea.PerformLayout();
            this.cmStripCloseTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Splitter splitterLayoutTop;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.ToolStrip toolbar;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonBerichte;
        private System.Windows.Forms.ContextMenuStrip cmStripCloseTab;
        private System.Windows.Forms.ContextMenuStrip cmStripOverview;
        private System.Windows.Forms.ToolStripMenuItem tsmiPruefungen;
        private System.Windows.Forms.ToolStripMenuItem tsmiAnstehende;
        private System.Windows.Forms.ToolStripMenuItem tsmiUeberfaellige;
        private System.Windows.Forms.ToolStripMenuItem tsmiInArbeit;
        private System.Windows.Forms.ToolStripMenuItem tsmiErfolgreichAbgeschlossene;
        private System.Windows.Forms.ToolStripButton tsbtnFilterAbteilung;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbtnFilterStandort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsbtnFilterPersonal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsbtnFilterKostenstelle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton tsbtnFilterWarengruppe;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ImageList ilsOverlays;
        private System.Windows.Forms.Panel panelBeziehungen;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter Splitter;
        private System.Windows.Forms.Splitter splitterBeziehungenHilfe;
        private System.Windows.Forms.ToolTip toolTipPapierkorb;
        private System.Windows.Forms.ToolStripMenuItem allgemeinToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnExcel;
        private System.Windows.Forms.ToolStripMenuItem prüfungenAllgemeinToolStripMenuItem;
        private System.Windows.Forms.ContextMenu headerContextMenu;
        private System.Windows.Forms.MenuItem separator2MenuItem;
        private System.Windows.Forms.ToolStripButton tsbtn_AlleFilteraufheben;
        private System.Windows.Forms.ToolStripMenuItem prüfterminÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private LanvaFen.Controls.VTPruefungen.VT_Pruefungen virtualTree1;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private System.Windows.Forms.ToolStripButton tsbtnFilterPruefdefinitionen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip ToolBarSuche;
        private System.Windows.Forms.ToolStripButton tsbtnPagingLeft;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel tslblNavigation;
        private System.Windows.Forms.ToolStripLabel tslblPaging;
        private System.Windows.Forms.ToolStripButton tsbtnPagingRight;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnPagingSize;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem tsmiNichtErfolgreichAbgeschlossene;
        private System.Windows.Forms.ToolStrip ToolBarBerichte;
        private System.Windows.Forms.ToolStripMenuItem aktuelleAnsichtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inZwischenablageKopierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selektivenFilterSetzenToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnSelectedParamZurueck;
        private System.Windows.Forms.ToolStripMenuItem prüfterminLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private ZenraVo.CTR.HudToolStrip_Checkbox checkBoxInaktiveInventare;
        private System.Windows.Forms.ToolStripButton tsbtnClose;
        private System.Windows.Forms.Panel pnlFilterArea;
        private System.Windows.Forms.Label lblFilternNach;
        private System.Windows.Forms.ToolStripButton tsbtnDatenAktualisieren;
        private System.Windows.Forms.Label lblSuchenNach;
        private System.Windows.Forms.Button btnClearTextfilter;
        private System.Windows.Forms.TextBox txtSearch;
        private ZenraVo.CTR.HudToolStrip_Checkbox cbBerechnetUeberfaellig;
        private ZenraVo.CTR.HudToolStrip_Checkbox cbAnstehendePruefungen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private ZenraVo.CTR.HudToolStrip_Checkbox CBoxDatum;
        private ZenraVo.CTR.HudToolsStrip_Datetime datetimePicker_from;
        private System.Windows.Forms.ToolStripLabel lblBis;
        private ZenraVo.CTR.HudToolsStrip_Datetime datetimePicker_to;
        private ZenraVo.CTR.HudToolStrip_Checkbox cbUeberfaelligeImmerAnzeigen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton tsddExtras;
        private ZenraVo.CTR.HudToolStrip_Checkbox cbTerminiertUeberfaellig;
        private System.Windows.Forms.ToolStripButton tsbSaveFilter;
        private System.Windows.Forms.ToolStripDropDownButton tddOpenFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbgeschlossenAnStandort;
    }
}
