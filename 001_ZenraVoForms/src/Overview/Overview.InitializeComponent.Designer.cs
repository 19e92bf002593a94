namespace ZenraVo.Forms.Overview
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using Infralution.Controls.VirtualTree;
    using System.Drawing;

    public partial class Overview : WeifenLuo.WinFormsUI.Docking.DockContent, ZenraVo.ITF.IContentNotifier
    {
        #region "Designer generated code"

        //Für die Designerunterstützung ist diese Prozedur erforderlich
        //Sie kann mit dem Windows Form-Designer geändert werden.  
        //Andere Änderungen können zu Fehlfunktionen führen.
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
            this.splitContainerSuchen = new System.Windows.Forms.SplitContainer();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.virtualTree1 = new ZenraVo.CTR.InventarTree.InventarTree();
            this.cmStripOverview = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.beziehungenAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lagerstandortBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lagerstandortLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inZwischenablageKopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SelektionsSucheMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripTextBox();
            this.datenNachExcelExportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBarcodeDrucken = new System.Windows.Forms.ToolStripMenuItem();
            this.Splitter = new System.Windows.Forms.Splitter();
            this.panelBeziehungen = new System.Windows.Forms.Panel();
            this.splitterBeziehungenHilfe = new System.Windows.Forms.Splitter();
            this.panelBeziehungenHelp = new System.Windows.Forms.Panel();
            webBrowserBeziehungen = new System.Windows.Forms.WebBrowser();
            this.pnlPapierkorb = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCloseBeziehungen = new System.Windows.Forms.Button();
            this.toolbarSuchen = new System.Windows.Forms.ToolStrip();
            this.tsbtnPagingSize = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.checkBoxInaktiveInventare = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.checkBoxShow0MengenInventare = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.tsbtnPagingRight = new System.Windows.Forms.ToolStripButton();
            this.tslblPaging = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnPagingLeft = new System.Windows.Forms.ToolStripButton();
            this.tslblNavigation = new System.Windows.Forms.ToolStripLabel();
            this.TsbtnErweitertesuche = new System.Windows.Forms.ToolStripButton();
            this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
            this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnNeuesInventar = new System.Windows.Forms.ToolStripSplitButton();
            this.containerAnlegenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lagerstandortAnlegenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnNeuesInventarMehrere = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDatenAktualisieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiInventar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGesamtBestand = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAktuelleAnsicht = new System.Windows.Forms.ToolStripMenuItem();
            this.inventarDetailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPruefungen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAnstehende = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUeberfaellige = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInArbeit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbgeschlossene = new System.Windows.Forms.ToolStripMenuItem();
            this.allgemeinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serverberichteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnExcel = new System.Windows.Forms.ToolStripDropDownButton();
            this.prüfungenAllgemeinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventarGesamtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktuelleAnsichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lagerbestandhistorischToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripBtn_Ansicht = new System.Windows.Forms.ToolStripDropDownButton();
            this.ansichtKritischeLagermengeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ansichtStandortverteilungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ansichtStandortverteilungFLACHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarFilter = new System.Windows.Forms.ToolStrip();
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
            this.tsBtn_InventarStatus = new System.Windows.Forms.ToolStripButton();
            this.tsp3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSaveFilter = new System.Windows.Forms.ToolStripButton();
            this.tddOpenFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_quickFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtnSelectedParamZuruecksetzen = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtn_AlleFilteraufheben = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStriinventarCountpStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTipPapierkorb = new System.Windows.Forms.ToolTip(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.pnlFilterArea = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSuchenNach = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnClearTextfilter = new System.Windows.Forms.Button();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.lblFilternNach = new System.Windows.Forms.Label();
            this.cmStripCloseTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headerContextMenu = new System.Windows.Forms.ContextMenu();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.ilsOverlays = new System.Windows.Forms.ImageList(this.components);
            this.ctrlSucheErweitert1 = new ZenraVo.Controls.CtrlSucheErweitert();
            this.inventarRelationen1 = new ZenraVo.Forms.Details.Controls.InventarRelationen();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSuchen)).BeginInit();
            this.splitContainerSuchen.Panel1.SuspendLayout();
            this.splitContainerSuchen.Panel2.SuspendLayout();
            this.splitContainerSuchen.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).BeginInit();
            this.cmStripOverview.SuspendLayout();
            this.panelBeziehungen.SuspendLayout();
            this.panelBeziehungenHelp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolbarSuchen.SuspendLayout();
            this.toolBarFunktionen.SuspendLayout();
            this.toolBarFilter.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.pnlFilterArea.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.cmStripCloseTab.SuspendLayout();
            this.SuspendLayout();
            //
            //toolStripContainer1
            //
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainerSuchen);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            //
            //splitContainerSuchen
            //
            resources.ApplyResources(this.splitContainerSuchen, "splitContainerSuchen");
            this.splitContainerSuchen.Name = "splitContainerSuchen";
            this.splitContainerSuchen.Panel1.Controls.Add(this.ctrlSucheErweitert1);
            this.splitContainerSuchen.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerSuchen.Panel2.Controls.Add(this.dockPanel1);
            this.splitContainerSuchen.Panel2.Controls.Add(this.panelMain);
            //
            //dockPanel1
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
            //panelMain
            //
            this.panelMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelMain.Controls.Add(this.virtualTree1);
            this.panelMain.Controls.Add(this.Splitter);
            this.panelMain.Controls.Add(this.panelBeziehungen);
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Name = "panelMain";
            //
            //virtualTree1
            //
            this.virtualTree1.AllowDrop = true;
            this.virtualTree1.AllowIndividualRowResize = false;
            this.virtualTree1.AllowUserPinnedColumns = false;
            this.virtualTree1.BackColor = System.Drawing.Color.White;
            this.virtualTree1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.virtualTree1.ClipboardInsertActive = true;
            this.virtualTree1.ContextMenuStrip = this.cmStripOverview;
            resources.ApplyResources(this.virtualTree1, "virtualTree1");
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
            this.virtualTree1.SelektionsSuche = true;
            this.virtualTree1.ShowColumnOptions = false;
            this.virtualTree1.ShowRootRow = false;
            this.virtualTree1.OnSelectedSearchParameterStart += new System.EventHandler(this.virtualTree1_OnSelectedSearchParameterStart);
            this.virtualTree1.GetAllowRowDrag += new Infralution.Controls.VirtualTree.GetAllowRowDragHandler(this.virtualTree1_GetAllowRowDrag);
            this.virtualTree1.SortColumnChanged += new System.EventHandler(this.virtualTree1_SortColumnChanged);
            this.virtualTree1.SelectionChanged += new System.EventHandler(this.virtualTree1_SelectionChanged);
            this.virtualTree1.CellMouseDown += new System.Windows.Forms.MouseEventHandler(this.virtualTree1_CellMouseDown);
            this.virtualTree1.CellDoubleClick += new System.EventHandler(this.virtualTree1_CellDoubleClick);
            //
            //cmStripOverview
            //
            this.cmStripOverview.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmStripOverview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bearbeitenToolStripMenuItem,
            this.kopierenToolStripMenuItem,
            this.löschenToolStripMenuItem,
            this.toolStripMenuItem1,
            this.beziehungenAnzeigenToolStripMenuItem,
            this.lagerstandortBearbeitenToolStripMenuItem,
            this.lagerstandortLöschenToolStripMenuItem,
            this.inZwischenablageKopierenToolStripMenuItem,
            this.SelektionsSucheMenuItem,
            this.filterToolStripMenuItem,
            this.datenNachExcelExportierenToolStripMenuItem,
            this.tsmiBarcodeDrucken});
            this.cmStripOverview.Name = "cmStripOverview";
            resources.ApplyResources(this.cmStripOverview, "cmStripOverview");
            this.cmStripOverview.Opening += new System.ComponentModel.CancelEventHandler(this.cmStripOverview_Opening);
            //
            //bearbeitenToolStripMenuItem
            //
            this.bearbeitenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.edit;
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            resources.ApplyResources(this.bearbeitenToolStripMenuItem, "bearbeitenToolStripMenuItem");
            this.bearbeitenToolStripMenuItem.Click += new System.EventHandler(this.bearbeitenToolStripMenuItem_Click);
            //
            //kopierenToolStripMenuItem
            //
            this.kopierenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.kopieren;
            this.kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
            resources.ApplyResources(this.kopierenToolStripMenuItem, "kopierenToolStripMenuItem");
            this.kopierenToolStripMenuItem.Click += new System.EventHandler(this.kopierenToolStripMenuItem_Click);
            //
            //löschenToolStripMenuItem
            //
            this.löschenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.delete;
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            resources.ApplyResources(this.löschenToolStripMenuItem, "löschenToolStripMenuItem");
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            //
            //toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            //
            //beziehungenAnzeigenToolStripMenuItem
            //
            this.beziehungenAnzeigenToolStripMenuItem.Name = "beziehungenAnzeigenToolStripMenuItem";
            resources.ApplyResources(this.beziehungenAnzeigenToolStripMenuItem, "beziehungenAnzeigenToolStripMenuItem");
            this.beziehungenAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.beziehungenAnzeigenToolStripMenuItem_Click);
            //
            //lagerstandortBearbeitenToolStripMenuItem
            //
            this.lagerstandortBearbeitenToolStripMenuItem.Name = "lagerstandortBearbeitenToolStripMenuItem";
            resources.ApplyResources(this.lagerstandortBearbeitenToolStripMenuItem, "lagerstandortBearbeitenToolStripMenuItem");
            this.lagerstandortBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.lagerstandortBearbeitenToolStripMenuItem_Click);
            //
            //lagerstandortLöschenToolStripMenuItem
            //
            this.lagerstandortLöschenToolStripMenuItem.Name = "lagerstandortLöschenToolStripMenuItem";
            resources.ApplyResources(this.lagerstandortLöschenToolStripMenuItem, "lagerstandortLöschenToolStripMenuItem");
            this.lagerstandortLöschenToolStripMenuItem.Click += new System.EventHandler(this.lagerstandortLöschenToolStripMenuItem_Click);
            //
            //inZwischenablageKopierenToolStripMenuItem
            //
            this.inZwischenablageKopierenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.GlobalCopy;
            this.inZwischenablageKopierenToolStripMenuItem.Name = "inZwischenablageKopierenToolStripMenuItem";
            resources.ApplyResources(this.inZwischenablageKopierenToolStripMenuItem, "inZwischenablageKopierenToolStripMenuItem");
            this.inZwischenablageKopierenToolStripMenuItem.Click += new System.EventHandler(this.kopierenToolStripMenuItem1_Click);
            //
            //SelektionsSucheMenuItem
            //
            this.SelektionsSucheMenuItem.Image = global::ZenraVo.Properties.Resources.Filter2HS;
            this.SelektionsSucheMenuItem.Name = "SelektionsSucheMenuItem";
            resources.ApplyResources(this.SelektionsSucheMenuItem, "SelektionsSucheMenuItem");
            this.SelektionsSucheMenuItem.Click += new System.EventHandler(this.selektionsSucheToolStripMenuItem);
            //
            //filterToolStripMenuItem
            //
            this.filterToolStripMenuItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
            resources.ApplyResources(this.filterToolStripMenuItem, "filterToolStripMenuItem");
            this.filterToolStripMenuItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.filterToolStripMenuItem_KeyPress);
            this.filterToolStripMenuItem.Click += new System.EventHandler(this.filterToolStripMenuItem_Click);
            //
            //datenNachExcelExportierenToolStripMenuItem
            //
            this.datenNachExcelExportierenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.excel;
            this.datenNachExcelExportierenToolStripMenuItem.Name = "datenNachExcelExportierenToolStripMenuItem";
            resources.ApplyResources(this.datenNachExcelExportierenToolStripMenuItem, "datenNachExcelExportierenToolStripMenuItem");
            this.datenNachExcelExportierenToolStripMenuItem.Click += new System.EventHandler(this.datenNachExcelExportierenToolStripMenuItem_Click);
            //
            //tsmiBarcodeDrucken
            //
            this.tsmiBarcodeDrucken.Image = global::ZenraVo.Properties.Resources.barcode;
            this.tsmiBarcodeDrucken.Name = "tsmiBarcodeDrucken";
            resources.ApplyResources(this.tsmiBarcodeDrucken, "tsmiBarcodeDrucken");
            this.tsmiBarcodeDrucken.Click += new System.EventHandler(this.tsmiBarcodeDrucken_Click);
            //
            //Splitter
            //
            this.Splitter.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.Splitter, "Splitter");
            this.Splitter.Name = "Splitter";
            this.Splitter.TabStop = false;
            //
            //panelBeziehungen
            //
            this.panelBeziehungen.Controls.Add(this.inventarRelationen1);
            this.panelBeziehungen.Controls.Add(this.splitterBeziehungenHilfe);
            this.panelBeziehungen.Controls.Add(this.panelBeziehungenHelp);
            this.panelBeziehungen.Controls.Add(this.panel1);
            resources.ApplyResources(this.panelBeziehungen, "panelBeziehungen");
            this.panelBeziehungen.Name = "panelBeziehungen";
            //
            //splitterBeziehungenHilfe
            //
            this.splitterBeziehungenHilfe.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.splitterBeziehungenHilfe, "splitterBeziehungenHilfe");
            this.splitterBeziehungenHilfe.Name = "splitterBeziehungenHilfe";
            this.splitterBeziehungenHilfe.TabStop = false;
            //
            //panelBeziehungenHelp
            //
            this.panelBeziehungenHelp.Controls.Add(webBrowserBeziehungen);
            this.panelBeziehungenHelp.Controls.Add(this.pnlPapierkorb);
            resources.ApplyResources(this.panelBeziehungenHelp, "panelBeziehungenHelp");
            this.panelBeziehungenHelp.Name = "panelBeziehungenHelp";
            //
            //webBrowserBeziehungen
            //
            webBrowserBeziehungen.AllowNavigation = false;
            webBrowserBeziehungen.AllowWebBrowserDrop = false;
            resources.ApplyResources(webBrowserBeziehungen, "webBrowserBeziehungen");
            webBrowserBeziehungen.IsWebBrowserContextMenuEnabled = false;
            webBrowserBeziehungen.Name = "webBrowserBeziehungen";
            webBrowserBeziehungen.ScriptErrorsSuppressed = true;
            //
            //pnlPapierkorb
            //
            this.pnlPapierkorb.AllowDrop = true;
            this.pnlPapierkorb.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pnlPapierkorb, "pnlPapierkorb");
            this.pnlPapierkorb.Name = "pnlPapierkorb";
            this.toolTipPapierkorb.SetToolTip(this.pnlPapierkorb, resources.GetString("pnlPapierkorb.ToolTip"));
            this.pnlPapierkorb.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlPapierkorb_DragDrop);
            this.pnlPapierkorb.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlPapierkorb_DragEnter);
            this.pnlPapierkorb.DragOver += new System.Windows.Forms.DragEventHandler(this.pnlPapierkorb_DragOver);
            this.pnlPapierkorb.DragLeave += new System.EventHandler(this.pnlPapierkorb_DragLeave);
            //
            //panel1
            //
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.btnCloseBeziehungen);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            //
            //btnCloseBeziehungen
            //
            resources.ApplyResources(this.btnCloseBeziehungen, "btnCloseBeziehungen");
            this.btnCloseBeziehungen.FlatAppearance.BorderSize = 0;
            this.btnCloseBeziehungen.Name = "btnCloseBeziehungen";
            this.btnCloseBeziehungen.UseVisualStyleBackColor = true;
            this.btnCloseBeziehungen.Click += new System.EventHandler(this.btnCloseBeziehungen_Click);
            //
            //toolbarSuchen
            //
            resources.ApplyResources(this.toolbarSuchen, "toolbarSuchen");
            this.toolbarSuchen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbarSuchen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnPagingSize,
            this.toolStripSeparator2,
            this.checkBoxInaktiveInventare,
            this.checkBoxShow0MengenInventare,
            this.tsbtnPagingRight,
            this.tslblPaging,
            this.tsbtnPagingLeft,
            this.tslblNavigation,
            this.TsbtnErweitertesuche});
            this.toolbarSuchen.Name = "toolbarSuchen";
            //
            //tsbtnPagingSize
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
            //toolStripMenuItem5
            //
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
            //
            //toolStripMenuItem4
            //
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
            //
            //toolStripMenuItem3
            //
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
            //
            //toolStripMenuItem2
            //
            this.toolStripMenuItem2.Checked = true;
            this.toolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
            //
            //toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            //
            //checkBoxInaktiveInventare
            //
            this.checkBoxInaktiveInventare.AutoToolTip = true;
            this.checkBoxInaktiveInventare.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxInaktiveInventare.Checked = true;
            this.checkBoxInaktiveInventare.Name = "checkBoxInaktiveInventare";
            resources.ApplyResources(this.checkBoxInaktiveInventare, "checkBoxInaktiveInventare");
            this.checkBoxInaktiveInventare.OnCheckedChanged += new System.EventHandler(this.CheckBoxInaktiveInventare_OnCheckedChanged);
            //
            //checkBoxShow0MengenInventare
            //
            this.checkBoxShow0MengenInventare.AutoToolTip = true;
            this.checkBoxShow0MengenInventare.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShow0MengenInventare.Checked = false;
            this.checkBoxShow0MengenInventare.Name = "checkBoxShow0MengenInventare";
            resources.ApplyResources(this.checkBoxShow0MengenInventare, "checkBoxShow0MengenInventare");
            this.checkBoxShow0MengenInventare.OnCheckedChanged += new System.EventHandler(this.checkBoxShow0MengenInventare_OnCheckedChanged);
            //
            //tsbtnPagingRight
            //
            this.tsbtnPagingRight.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnPagingRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPagingRight.Image = global::ZenraVo.Properties.Resources.DataContainer_MoveNextHS;
            resources.ApplyResources(this.tsbtnPagingRight, "tsbtnPagingRight");
            this.tsbtnPagingRight.Name = "tsbtnPagingRight";
            this.tsbtnPagingRight.Click += new System.EventHandler(this.tsbtnPagingRight_Click);
            //
            //tslblPaging
            //
            this.tslblPaging.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblPaging.Name = "tslblPaging";
            resources.ApplyResources(this.tslblPaging, "tslblPaging");
            //
            //tsbtnPagingLeft
            //
            this.tsbtnPagingLeft.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnPagingLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPagingLeft.Image = global::ZenraVo.Properties.Resources.DataContainer_MovePreviousHS;
            resources.ApplyResources(this.tsbtnPagingLeft, "tsbtnPagingLeft");
            this.tsbtnPagingLeft.Name = "tsbtnPagingLeft";
            this.tsbtnPagingLeft.Click += new System.EventHandler(this.tsbtnPagingLeft_Click);
            //
            //tslblNavigation
            //
            this.tslblNavigation.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblNavigation.Name = "tslblNavigation";
            resources.ApplyResources(this.tslblNavigation, "tslblNavigation");
            //
            //TsbtnErweitertesuche
            //
            this.TsbtnErweitertesuche.CheckOnClick = true;
            this.TsbtnErweitertesuche.Image = global::ZenraVo.Properties.Resources.GlobalSearch;
            resources.ApplyResources(this.TsbtnErweitertesuche, "TsbtnErweitertesuche");
            this.TsbtnErweitertesuche.Name = "TsbtnErweitertesuche";
            this.TsbtnErweitertesuche.Click += new System.EventHandler(this.TsbtnErweitertesuche_Click);
            //
            //toolBarFunktionen
            //
            this.toolBarFunktionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnClose,
            this.toolStripSeparator4,
            this.tsbtnNeuesInventar,
            this.toolStripSeparator3,
            this.tsbtnDatenAktualisieren,
            this.toolStripDropDownButton1,
            this.tsbtnExcel,
            this.toolstripBtn_Ansicht
            });
            resources.ApplyResources(this.toolBarFunktionen, "toolBarFunktionen");
            this.toolBarFunktionen.Name = "toolBarFunktionen";
            //
            //tsbtnClose
            //
            this.tsbtnClose.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            this.tsbtnClose.Name = "tsbtnClose";
            resources.ApplyResources(this.tsbtnClose, "tsbtnClose");
            this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
            //
            //toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            //
            //tsbtnNeuesInventar
            //
            this.tsbtnNeuesInventar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.containerAnlegenToolStripMenuItem,
            this.lagerstandortAnlegenToolStripMenuItem,
            this.tsbtnNeuesInventarMehrere});
            this.tsbtnNeuesInventar.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeuesInventar, "tsbtnNeuesInventar");
            this.tsbtnNeuesInventar.Name = "tsbtnNeuesInventar";
            this.tsbtnNeuesInventar.ButtonClick += new System.EventHandler(this.tsbtnNeuesInventar_ButtonClick);
            //
            //containerAnlegenToolStripMenuItem
            //
            this.containerAnlegenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.lorry_add;
            this.containerAnlegenToolStripMenuItem.Name = "containerAnlegenToolStripMenuItem";
            resources.ApplyResources(this.containerAnlegenToolStripMenuItem, "containerAnlegenToolStripMenuItem");
            this.containerAnlegenToolStripMenuItem.Click += new System.EventHandler(this.containerAnlegenToolStripMenuItem_Click);
            //
            //lagerstandortAnlegenToolStripMenuItem
            //
            this.lagerstandortAnlegenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.bestandskontrolle;
            this.lagerstandortAnlegenToolStripMenuItem.Name = "lagerstandortAnlegenToolStripMenuItem";
            resources.ApplyResources(this.lagerstandortAnlegenToolStripMenuItem, "lagerstandortAnlegenToolStripMenuItem");
            this.lagerstandortAnlegenToolStripMenuItem.Click += new System.EventHandler(this.lagerstandortAnlegenToolStripMenuItem_Click);
            //
            //tsbtnNeuesInventarMehrere
            //
            this.tsbtnNeuesInventarMehrere.Image = global::ZenraVo.Properties.Resources.add;
            this.tsbtnNeuesInventarMehrere.Name = "tsbtnNeuesInventarMehrere";
            resources.ApplyResources(this.tsbtnNeuesInventarMehrere, "tsbtnNeuesInventarMehrere");
            this.tsbtnNeuesInventarMehrere.Click += new System.EventHandler(this.tsbtnNeuesInventarMehrere_Click);
            //
            //toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            //
            //tsbtnDatenAktualisieren
            //
            this.tsbtnDatenAktualisieren.Image = global::ZenraVo.Properties.Resources.arrow_refresh;
            resources.ApplyResources(this.tsbtnDatenAktualisieren, "tsbtnDatenAktualisieren");
            this.tsbtnDatenAktualisieren.Name = "tsbtnDatenAktualisieren";
            this.tsbtnDatenAktualisieren.Click += new System.EventHandler(this.tsbtnDatenAktualisieren_Click);
            //
            //toolStripDropDownButton1
            //
            this.toolStripDropDownButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiInventar,
            this.tsmiPruefungen,
            this.serverberichteToolStripMenuItem
            });
            this.toolStripDropDownButton1.Image = global::ZenraVo.Properties.Resources.GlobalPrint;
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.DropDownOpening += new System.EventHandler(this.toolStripDropDownButton1_DropDownOpening);
            //
            //tsmiInventar
            //
            this.tsmiInventar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiGesamtBestand,
            this.tsmiAktuelleAnsicht,
            this.inventarDetailToolStripMenuItem
            });
            this.tsmiInventar.Name = "tsmiInventar";
            resources.ApplyResources(this.tsmiInventar, "tsmiInventar");
            //
            //tsmiGesamtBestand
            //
            this.tsmiGesamtBestand.Name = "tsmiGesamtBestand";
            resources.ApplyResources(this.tsmiGesamtBestand, "tsmiGesamtBestand");
            this.tsmiGesamtBestand.Click += new System.EventHandler(this.tsmiGesamtBestand_Click);
            //
            //tsmiAktuelleAnsicht
            //
            this.tsmiAktuelleAnsicht.Name = "tsmiAktuelleAnsicht";
            resources.ApplyResources(this.tsmiAktuelleAnsicht, "tsmiAktuelleAnsicht");
            this.tsmiAktuelleAnsicht.Click += new System.EventHandler(this.tsmiAktuelleAnsicht_Click);
            //
            //inventarDetailToolStripMenuItem
            //
            this.inventarDetailToolStripMenuItem.Name = "inventarDetailToolStripMenuItem";
            resources.ApplyResources(this.inventarDetailToolStripMenuItem, "inventarDetailToolStripMenuItem");
            this.inventarDetailToolStripMenuItem.Click += new System.EventHandler(this.inventarDetailToolStripMenuItem_Click);
            //
            //tsmiPruefungen
            //
            this.tsmiPruefungen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAnstehende,
            this.tsmiUeberfaellige,
            this.tsmiInArbeit,
            this.tsmiAbgeschlossene,
            this.allgemeinToolStripMenuItem
            });
            this.tsmiPruefungen.Name = "tsmiPruefungen";
            resources.ApplyResources(this.tsmiPruefungen, "tsmiPruefungen");
            //
            //tsmiAnstehende
            //
            this.tsmiAnstehende.Name = "tsmiAnstehende";
            resources.ApplyResources(this.tsmiAnstehende, "tsmiAnstehende");
            this.tsmiAnstehende.Click += new System.EventHandler(this.tsmiAnstehende_Click);
            //
            //tsmiUeberfaellige
            //
            this.tsmiUeberfaellige.Name = "tsmiUeberfaellige";
            resources.ApplyResources(this.tsmiUeberfaellige, "tsmiUeberfaellige");
            this.tsmiUeberfaellige.Click += new System.EventHandler(this.tsmiUeberfaellige_Click);
            //
            //tsmiInArbeit
            //
            this.tsmiInArbeit.Name = "tsmiInArbeit";
            resources.ApplyResources(this.tsmiInArbeit, "tsmiInArbeit");
            this.tsmiInArbeit.Click += new System.EventHandler(this.tsmiInArbeit_Click);
            //
            //tsmiAbgeschlossene
            //
            this.tsmiAbgeschlossene.Name = "tsmiAbgeschlossene";
            resources.ApplyResources(this.tsmiAbgeschlossene, "tsmiAbgeschlossene");
            this.tsmiAbgeschlossene.Click += new System.EventHandler(this.tsmiAbgeschlossene_Click);
            //
            //allgemeinToolStripMenuItem
            //
            this.allgemeinToolStripMenuItem.Name = "allgemeinToolStripMenuItem";
            resources.ApplyResources(this.allgemeinToolStripMenuItem, "allgemeinToolStripMenuItem");
            this.allgemeinToolStripMenuItem.Click += new System.EventHandler(this.allgemeinToolStripMenuItem_Click);
            //
            //serverberichteToolStripMenuItem
            //
            this.serverberichteToolStripMenuItem.Name = "serverberichteToolStripMenuItem";
            resources.ApplyResources(this.serverberichteToolStripMenuItem, "serverberichteToolStripMenuItem");
            //
            //tsbtnExcel
            //
            this.tsbtnExcel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnExcel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prüfungenAllgemeinToolStripMenuItem,
            this.inventarGesamtToolStripMenuItem,
            this.aktuelleAnsichtToolStripMenuItem,
            this.lagerbestandhistorischToolStripMenuItem});
            this.tsbtnExcel.Image = global::ZenraVo.Properties.Resources.excel;
            resources.ApplyResources(this.tsbtnExcel, "tsbtnExcel");
            this.tsbtnExcel.Name = "tsbtnExcel";
            //
            //prüfungenAllgemeinToolStripMenuItem
            //
            this.prüfungenAllgemeinToolStripMenuItem.Name = "prüfungenAllgemeinToolStripMenuItem";
            resources.ApplyResources(this.prüfungenAllgemeinToolStripMenuItem, "prüfungenAllgemeinToolStripMenuItem");
            this.prüfungenAllgemeinToolStripMenuItem.Click += new System.EventHandler(this.prüfungenAllgemeinToolStripMenuItem_Click);
            //
            //inventarGesamtToolStripMenuItem
            //
            this.inventarGesamtToolStripMenuItem.Name = "inventarGesamtToolStripMenuItem";
            resources.ApplyResources(this.inventarGesamtToolStripMenuItem, "inventarGesamtToolStripMenuItem");
            this.inventarGesamtToolStripMenuItem.Click += new System.EventHandler(this.inventarGesamtToolStripMenuItem_Click);
            //
            //aktuelleAnsichtToolStripMenuItem
            //
            this.aktuelleAnsichtToolStripMenuItem.Name = "aktuelleAnsichtToolStripMenuItem";
            resources.ApplyResources(this.aktuelleAnsichtToolStripMenuItem, "aktuelleAnsichtToolStripMenuItem");
            this.aktuelleAnsichtToolStripMenuItem.Click += new System.EventHandler(this.aktuelleAnsichtToolStripMenuItem_Click);
            //
            //lagerbestandhistorischToolStripMenuItem
            //
            this.lagerbestandhistorischToolStripMenuItem.Name = "lagerbestandhistorischToolStripMenuItem";
            resources.ApplyResources(this.lagerbestandhistorischToolStripMenuItem, "lagerbestandhistorischToolStripMenuItem");
            this.lagerbestandhistorischToolStripMenuItem.Click += new System.EventHandler(this.lagerbestandhistorischToolStripMenuItem_Click);
            //
            //toolstripBtn_Ansicht
            //
            this.toolstripBtn_Ansicht.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolstripBtn_Ansicht.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ansichtKritischeLagermengeToolStripMenuItem,
            this.ansichtStandortverteilungToolStripMenuItem,
            this.ansichtStandortverteilungFLACHToolStripMenuItem });
            this.toolstripBtn_Ansicht.Image = global::ZenraVo.Properties.Resources.ansicht;
            resources.ApplyResources(this.toolstripBtn_Ansicht, "toolstripBtn_Ansicht");
            this.toolstripBtn_Ansicht.Name = "toolstripBtn_Ansicht";
            //
            //ansichtKritischeLagermengeToolStripMenuItem
            //
            this.ansichtKritischeLagermengeToolStripMenuItem.Name = "ansichtKritischeLagermengeToolStripMenuItem";
            resources.ApplyResources(this.ansichtKritischeLagermengeToolStripMenuItem, "ansichtKritischeLagermengeToolStripMenuItem");
            this.ansichtKritischeLagermengeToolStripMenuItem.Click += new System.EventHandler(this.ansichtKritischeLagermengeToolStripMenuItem_Click);
            //
            //ansichtStandortverteilungToolStripMenuItem
            //
            this.ansichtStandortverteilungToolStripMenuItem.Checked = true;
            this.ansichtStandortverteilungToolStripMenuItem.CheckState = CheckState.Checked;
            this.ansichtStandortverteilungToolStripMenuItem.Name = "ansichtStandortverteilungToolStripMenuItem";
            resources.ApplyResources(this.ansichtStandortverteilungToolStripMenuItem, "ansichtStandortverteilungToolStripMenuItem");
            this.ansichtStandortverteilungToolStripMenuItem.Click += new System.EventHandler(this.ansichtStandortverteilungToolStripMenuItem_Click);
            //
            //ansichtStandortverteilungFLACHToolStripMenuItem
            //
            this.ansichtStandortverteilungFLACHToolStripMenuItem.Name = "ansichtStandortverteilungFLACHToolStripMenuItem";
            resources.ApplyResources(this.ansichtStandortverteilungFLACHToolStripMenuItem, "ansichtStandortverteilungFLACHToolStripMenuItem");
            this.ansichtStandortverteilungFLACHToolStripMenuItem.Click += new System.EventHandler(this.ansichtStandortverteilungFLACHToolStripMenuItem_Click);
            //
            //toolBarFilter
            //
            resources.ApplyResources(this.toolBarFilter, "toolBarFilter");
            this.toolBarFilter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.tsBtn_InventarStatus,
            this.tsp3,
            this.tsbSaveFilter,
            this.tddOpenFilter,
            this.toolStripSeparator11,
            this.tsbtn_quickFilter,
            this.tsbtnSelectedParamZuruecksetzen,
            this.tsbtn_AlleFilteraufheben});
            this.toolBarFilter.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolBarFilter.Name = "toolBarFilter";
            //
            //tsbtnFilterAbteilung
            //
            this.tsbtnFilterAbteilung.Checked = true;
            this.tsbtnFilterAbteilung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtnFilterAbteilung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterAbteilung.Image = global::ZenraVo.Properties.Resources.f_folder;
            resources.ApplyResources(this.tsbtnFilterAbteilung, "tsbtnFilterAbteilung");
            this.tsbtnFilterAbteilung.Name = "tsbtnFilterAbteilung";
            this.tsbtnFilterAbteilung.Click += new System.EventHandler(this.tsbtnFilterAbteilung_Click);
            //
            //toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            //
            //tsbtnFilterWarengruppe
            //
            this.tsbtnFilterWarengruppe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterWarengruppe.Image = global::ZenraVo.Properties.Resources.f_chart_organisation;
            resources.ApplyResources(this.tsbtnFilterWarengruppe, "tsbtnFilterWarengruppe");
            this.tsbtnFilterWarengruppe.Name = "tsbtnFilterWarengruppe";
            this.tsbtnFilterWarengruppe.Click += new System.EventHandler(this.tsbtnFilterWarengruppe_Click);
            //
            //toolStripSeparator8
            //
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            //
            //tsbtnFilterKostenstelle
            //
            this.tsbtnFilterKostenstelle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterKostenstelle.Image = global::ZenraVo.Properties.Resources.f_money;
            resources.ApplyResources(this.tsbtnFilterKostenstelle, "tsbtnFilterKostenstelle");
            this.tsbtnFilterKostenstelle.Name = "tsbtnFilterKostenstelle";
            this.tsbtnFilterKostenstelle.Click += new System.EventHandler(this.tsbtnFilterKostenstelle_Click);
            //
            //toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            //
            //tsbtnFilterStandort
            //
            this.tsbtnFilterStandort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterStandort.Image = global::ZenraVo.Properties.Resources.f_house;
            resources.ApplyResources(this.tsbtnFilterStandort, "tsbtnFilterStandort");
            this.tsbtnFilterStandort.Name = "tsbtnFilterStandort";
            this.tsbtnFilterStandort.Click += new System.EventHandler(this.tsbtnFilterStandort_Click);
            //
            //toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            //
            //tsbtnFilterPersonal
            //
            this.tsbtnFilterPersonal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnFilterPersonal, "tsbtnFilterPersonal");
            this.tsbtnFilterPersonal.Name = "tsbtnFilterPersonal";
            this.tsbtnFilterPersonal.Click += new System.EventHandler(this.tsbtnFilterPersonal_Click);
            //
            //toolStripSeparator10
            //
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            //
            //tsBtn_InventarStatus
            //
            this.tsBtn_InventarStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtn_InventarStatus.Image = global::ZenraVo.Properties.Resources.flag_green_16;
            resources.ApplyResources(this.tsBtn_InventarStatus, "tsBtn_InventarStatus");
            this.tsBtn_InventarStatus.Name = "tsBtn_InventarStatus";
            this.tsBtn_InventarStatus.Click += new System.EventHandler(this.tsBtn_InventarStatus_Click);
            //
            //tsp3
            //
            this.tsp3.Name = "tsp3";
            resources.ApplyResources(this.tsp3, "tsp3");
            //
            //tsbSaveFilter
            //
            this.tsbSaveFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveFilter.Image = global::ZenraVo.Properties.Resources.GlobalSave;
            resources.ApplyResources(this.tsbSaveFilter, "tsbSaveFilter");
            this.tsbSaveFilter.Name = "tsbSaveFilter";
            this.tsbSaveFilter.Click += new System.EventHandler(this.tsbSaveFilter_Click);
            //
            //tddOpenFilter
            //
            this.tddOpenFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tddOpenFilter.Image = global::ZenraVo.Properties.Resources.GlobalSearch;
            resources.ApplyResources(this.tddOpenFilter, "tddOpenFilter");
            this.tddOpenFilter.Name = "tddOpenFilter";
            //
            //toolStripSeparator11
            //
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            //
            //tsbtn_quickFilter
            //
            this.tsbtn_quickFilter.Image = global::ZenraVo.Properties.Resources.Filter2HS;
            resources.ApplyResources(this.tsbtn_quickFilter, "tsbtn_quickFilter");
            this.tsbtn_quickFilter.Name = "tsbtn_quickFilter";
            //
            //tsbtnSelectedParamZuruecksetzen
            //
            resources.ApplyResources(this.tsbtnSelectedParamZuruecksetzen, "tsbtnSelectedParamZuruecksetzen");
            this.tsbtnSelectedParamZuruecksetzen.Image = global::ZenraVo.Properties.Resources.Filter2HS;
            this.tsbtnSelectedParamZuruecksetzen.Name = "tsbtnSelectedParamZuruecksetzen";
            this.tsbtnSelectedParamZuruecksetzen.Click += new System.EventHandler(this.tsbtnSelectedParamZuruecksetzen_Click);
            //
            //tsbtn_AlleFilteraufheben
            //
            this.tsbtn_AlleFilteraufheben.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_AlleFilteraufheben.Image = global::ZenraVo.Properties.Resources.Filter2HS;
            resources.ApplyResources(this.tsbtn_AlleFilteraufheben, "tsbtn_AlleFilteraufheben");
            this.tsbtn_AlleFilteraufheben.Name = "tsbtn_AlleFilteraufheben";
            this.tsbtn_AlleFilteraufheben.Click += new System.EventHandler(this.tsbtn_AlleFilteraufheben_Click);
            //
            //statusStrip1
            //
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStriinventarCountpStatusLabel2
            });
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            //
            //toolStripStatusLabel1
            //
            this.toolStripStatusLabel1.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            //
            //toolStriinventarCountpStatusLabel2
            //
            this.toolStriinventarCountpStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStriinventarCountpStatusLabel2.Name = "toolStriinventarCountpStatusLabel2";
            resources.ApplyResources(this.toolStriinventarCountpStatusLabel2, "toolStriinventarCountpStatusLabel2");
            //
            //toolTipPapierkorb
            //
            this.toolTipPapierkorb.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipPapierkorb.ToolTipTitle = "Beziehungen löschen";
            //
            //panelTop
            //
            this.panelTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelTop.Controls.Add(this.pnlFilterArea);
            this.panelTop.Controls.Add(this.toolBarFunktionen);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            //
            //pnlFilterArea
            //
            this.pnlFilterArea.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFilterArea.Controls.Add(this.panel2);
            this.pnlFilterArea.Controls.Add(this.toolbarSuchen);
            this.pnlFilterArea.Controls.Add(this.pnlFilter);
            resources.ApplyResources(this.pnlFilterArea, "pnlFilterArea");
            this.pnlFilterArea.Name = "pnlFilterArea";
            //
            //panel2
            //
            this.panel2.Controls.Add(this.lblSuchenNach);
            this.panel2.Controls.Add(this.txtSearch);
            this.panel2.Controls.Add(this.btnClearTextfilter);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            //
            //lblSuchenNach
            //
            resources.ApplyResources(this.lblSuchenNach, "lblSuchenNach");
            this.lblSuchenNach.Name = "lblSuchenNach";
            //
            //txtSearch
            //
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            //
            //btnClearTextfilter
            //
            resources.ApplyResources(this.btnClearTextfilter, "btnClearTextfilter");
            this.btnClearTextfilter.Image = global::ZenraVo.Properties.Resources.Filter2HS;
            this.btnClearTextfilter.Name = "btnClearTextfilter";
            this.btnClearTextfilter.UseVisualStyleBackColor = true;
            this.btnClearTextfilter.Click += new System.EventHandler(this.btnClearTextfilter_Click);
            //
            //pnlFilter
            //
            this.pnlFilter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFilter.Controls.Add(this.lblFilternNach);
            this.pnlFilter.Controls.Add(this.toolBarFilter);
            resources.ApplyResources(this.pnlFilter, "pnlFilter");
            this.pnlFilter.Name = "pnlFilter";
            //
            //lblFilternNach
            //
            resources.ApplyResources(this.lblFilternNach, "lblFilternNach");
            this.lblFilternNach.Name = "lblFilternNach";
            //
            //cmStripCloseTab
            //
            this.cmStripCloseTab.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmStripCloseTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.cmStripCloseTab.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmStripCloseTab, "cmStripCloseTab");
            //
            //schließenToolStripMenuItem
            //
            this.schließenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            resources.ApplyResources(this.schließenToolStripMenuItem, "schließenToolStripMenuItem");
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            //
            //separator2MenuItem
            //
            this.separator2MenuItem.Index = -1;
            resources.ApplyResources(this.separator2MenuItem, "separator2MenuItem");
            //
            //ilsOverlays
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
            //ctrlSucheErweitert1
            //
            this.ctrlSucheErweitert1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ctrlSucheErweitert1, "ctrlSucheErweitert1");
            this.ctrlSucheErweitert1.Name = "ctrlSucheErweitert1";
            this.ctrlSucheErweitert1.OnStartsuche += new System.EventHandler(ctrlSucheErweitert1_OnStartsuche);
            //
            //inventarRelationen1
            //
            this.inventarRelationen1.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.inventarRelationen1, "inventarRelationen1");
            this.inventarRelationen1.Name = "inventarRelationen1";
            this.inventarRelationen1.ShowPruefungen = false;
            this.inventarRelationen1.ShowPruefungenMode = ZenraVo.Forms.Details.Controls.InventarRelationen.ShowPruefungenModeEnum.Alle;
            this.inventarRelationen1.DoubleClick += new System.EventHandler(this.inventarRelationen1_DoubleClick);
            //
            // Overview
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.Name = "Overview";
            this.TabPageContextMenuStrip = this.cmStripCloseTab;
            this.TabText = "Inventarübersicht";
            this.Tag = "IOVERVIEW";
            this.FormClosing += Overview_FormClosing;
            this.Load += Overview_Load;
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.splitContainerSuchen.Panel1.ResumeLayout(false);
            this.splitContainerSuchen.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSuchen)).EndInit();
            this.splitContainerSuchen.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).EndInit();
            this.cmStripOverview.ResumeLayout(false);
            this.cmStripOverview.PerformLayout();
            this.panelBeziehungen.ResumeLayout(false);
            this.panelBeziehungenHelp.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.toolbarSuchen.ResumeLayout(false);
            this.toolbarSuchen.PerformLayout();
            this.toolBarFunktionen.ResumeLayout(false);
            this.toolBarFunktionen.PerformLayout();
            this.toolBarFilter.ResumeLayout(false);
            this.toolBarFilter.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.pnlFilterArea.ResumeLayout(false);
            this.pnlFilterArea.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.cmStripCloseTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
