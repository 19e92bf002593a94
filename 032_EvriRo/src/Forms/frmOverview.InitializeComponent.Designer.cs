namespace EvriRo.Forms
{
    partial class frmOverview
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOverview));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.virtualTree1 = new ZenraVo.CTR.MiroVex();
            this.cmsPersonalLV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.personalBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personalLoeschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personalbarcodeDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inZwischenablageKopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selektivenFilterSetzenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbtnPagingRight = new System.Windows.Forms.ToolStripButton();
            this.tslblPaging = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnPagingLeft = new System.Windows.Forms.ToolStripButton();
            this.tslblNavigation = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnPagingSize = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarFilter = new System.Windows.Forms.ToolStrip();
            this.tsbtnFilterDienstgrad = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFilterGruppe = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFilterAbteilung = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFilterQualifikationen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFilterLehrgaenge = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFilterFunktionen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_FilterStatus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSaveFilter = new System.Windows.Forms.ToolStripButton();
            this.tddOpenFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtn_alleFilterentfernen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelectedParamZurueck = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSchliessen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPeronalNew = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPersonalDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAktualisiereDaten = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_Personal_indieDatenbank = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBerichte = new System.Windows.Forms.ToolStripDropDownButton();
            this.listeAktuelleAnsichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listeGesamtübersichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listeLehrgängeQualifikationenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listeAltersstrukturToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbLehrgaengeFlach = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.cbQualifikationenFlach = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.tsSepFlacheDarstellungen = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnOrganigramm = new System.Windows.Forms.ToolStripButton();
            this.tsBTnBerichte = new System.Windows.Forms.ToolStripDropDownButton();
            this.serverberichteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnAnsicht = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtnAnsichtEinfach = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnAnsichtQualifikationen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnAnsichtLehrgaenge = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListLVOrtswehr = new System.Windows.Forms.ImageList(this.components);
            this.tsslAnzahl = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSuchenNach = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnClearTextfilter = new System.Windows.Forms.Button();
            this.pnlFilterArea = new System.Windows.Forms.Panel();
            this.lblFilternNach = new System.Windows.Forms.Label();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).BeginInit();
            this.cmsPersonalLV.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.toolbarFilter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlFilterArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dockPanel1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.virtualTree1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(963, 406);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 85);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(963, 431);
            this.toolStripContainer1.TabIndex = 15;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // dockPanel1
            // 
            this.dockPanel1.ActiveAutoHideContent = null;
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanel1.DockLeftPortion = 295D;
            this.dockPanel1.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanel1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.dockPanel1.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Size = new System.Drawing.Size(963, 406);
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
            this.dockPanel1.TabIndex = 13;
            // 
            // virtualTree1
            // 
            this.virtualTree1.AllowDrop = true;
            this.virtualTree1.AllowIndividualRowResize = false;
            this.virtualTree1.AllowUserPinnedColumns = false;
            this.virtualTree1.BackColor = System.Drawing.Color.White;
            this.virtualTree1.BackgroundImageMode = Infralution.Controls.ImageDrawMode.Stretch;
            this.virtualTree1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.virtualTree1.ClipboardInsertActive = false;
            this.virtualTree1.ContextMenuStrip = this.cmsPersonalLV;
            this.virtualTree1.Font = new System.Drawing.Font("Arial", 9F);
            this.virtualTree1.LineColor = System.Drawing.Color.Gray;
            this.virtualTree1.Location = new System.Drawing.Point(0, 0);
            this.virtualTree1.Name = "virtualTree1";
            this.virtualTree1.PrintBackgroundImage = false;
            this.virtualTree1.RowOddStyle.BackColor = System.Drawing.Color.White;
            this.virtualTree1.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowSelectedStyle.AlphaBlend = ((byte)(200));
            this.virtualTree1.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.virtualTree1.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowSelectedStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.virtualTree1.RowSelectedStyle.BorderWidth = 1;
            this.virtualTree1.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.virtualTree1.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.virtualTree1.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.virtualTree1.RowStyle.AlphaBlend = ((byte)(255));
            this.virtualTree1.RowStyle.BackColor = System.Drawing.Color.White;
            this.virtualTree1.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowStyle.BorderWidth = 1;
            this.virtualTree1.SelektionsSuche = false;
            this.virtualTree1.ShowColumnOptions = false;
            this.virtualTree1.ShowRootRow = false;
            this.virtualTree1.Size = new System.Drawing.Size(963, 406);
            this.virtualTree1.TabIndex = 12;
            this.virtualTree1.UseCellWidgets = true;
            this.virtualTree1.UserRights = null;
            this.virtualTree1.OnSelectedSearchParameterStart += new System.EventHandler(this.virtualTree1_OnSelectedSearchParameterStart);
            this.virtualTree1.GetCellData += new Infralution.Controls.VirtualTree.GetCellDataHandler(this.virtualTree1_GetCellData);
            this.virtualTree1.SortColumnChanged += new System.EventHandler(this.virtualTree1_SortColumnChanged);
            this.virtualTree1.SelectionChanged += new System.EventHandler(this.virtualTree1_SelectionChanged);
            this.virtualTree1.CellDoubleClick += new System.EventHandler(this.virtualTree1_CellDoubleClick);
            // 
            // cmsPersonalLV
            // 
            this.cmsPersonalLV.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsPersonalLV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.personalBearbeitenToolStripMenuItem,
            this.personalLoeschenToolStripMenuItem,
            this.personalbarcodeDruckenToolStripMenuItem,
            this.inZwischenablageKopierenToolStripMenuItem,
            this.selektivenFilterSetzenToolStripMenuItem1});
            this.cmsPersonalLV.Name = "cmsPersonalLV";
            this.cmsPersonalLV.Size = new System.Drawing.Size(245, 134);
            this.cmsPersonalLV.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPersonalLV_Opening);
            // 
            // personalBearbeitenToolStripMenuItem
            // 
            this.personalBearbeitenToolStripMenuItem.Image = global::EvriRo.Properties.Resources.edit;
            this.personalBearbeitenToolStripMenuItem.Name = "personalBearbeitenToolStripMenuItem";
            this.personalBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.personalBearbeitenToolStripMenuItem.Text = "Personal bearbeiten";
            this.personalBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.personalBearbeitenToolStripMenuItem_Click);
            // 
            // personalLoeschenToolStripMenuItem
            // 
            this.personalLoeschenToolStripMenuItem.Image = global::EvriRo.Properties.Resources.delete;
            this.personalLoeschenToolStripMenuItem.Name = "personalLoeschenToolStripMenuItem";
            this.personalLoeschenToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.personalLoeschenToolStripMenuItem.Text = "Personal löschen";
            this.personalLoeschenToolStripMenuItem.Click += new System.EventHandler(this.personalLoeschenToolStripMenuItem_Click);
            // 
            // personalbarcodeDruckenToolStripMenuItem
            // 
            this.personalbarcodeDruckenToolStripMenuItem.Image = global::EvriRo.Properties.Resources.barcode;
            this.personalbarcodeDruckenToolStripMenuItem.Name = "personalbarcodeDruckenToolStripMenuItem";
            this.personalbarcodeDruckenToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.personalbarcodeDruckenToolStripMenuItem.Text = "Personalbarcode drucken";
            this.personalbarcodeDruckenToolStripMenuItem.Click += new System.EventHandler(this.personalbarcodeDruckenToolStripMenuItem_Click);
            // 
            // inZwischenablageKopierenToolStripMenuItem
            // 
            this.inZwischenablageKopierenToolStripMenuItem.Image = global::EvriRo.Properties.Resources.GlobalCopy;
            this.inZwischenablageKopierenToolStripMenuItem.Name = "inZwischenablageKopierenToolStripMenuItem";
            this.inZwischenablageKopierenToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.inZwischenablageKopierenToolStripMenuItem.Text = "in die Zwischenablage kopieren";
            this.inZwischenablageKopierenToolStripMenuItem.Click += new System.EventHandler(this.inZwischenablageKopierenToolStripMenuItem_Click);
            // 
            // selektivenFilterSetzenToolStripMenuItem1
            // 
            this.selektivenFilterSetzenToolStripMenuItem1.Image = global::EvriRo.Properties.Resources.Filter2HS;
            this.selektivenFilterSetzenToolStripMenuItem1.Name = "selektivenFilterSetzenToolStripMenuItem1";
            this.selektivenFilterSetzenToolStripMenuItem1.Size = new System.Drawing.Size(244, 26);
            this.selektivenFilterSetzenToolStripMenuItem1.Text = "Selektiven Filter setzen";
            this.selektivenFilterSetzenToolStripMenuItem1.Visible = false;
            this.selektivenFilterSetzenToolStripMenuItem1.Click += new System.EventHandler(this.selektionsSucheToolStripMenuItem);
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnPagingRight,
            this.tslblPaging,
            this.tsbtnPagingLeft,
            this.tslblNavigation,
            this.tsbtnPagingSize});
            this.tsMain.Location = new System.Drawing.Point(300, 60);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(663, 25);
            this.tsMain.TabIndex = 2;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbtnPagingRight
            // 
            this.tsbtnPagingRight.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnPagingRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPagingRight.Image = global::EvriRo.Properties.Resources.DataContainer_MoveNextHS;
            this.tsbtnPagingRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPagingRight.Name = "tsbtnPagingRight";
            this.tsbtnPagingRight.Size = new System.Drawing.Size(23, 22);
            this.tsbtnPagingRight.Text = "Nächste Seite";
            this.tsbtnPagingRight.Click += new System.EventHandler(this.tsbtnPagingRight_Click);
            // 
            // tslblPaging
            // 
            this.tslblPaging.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblPaging.Name = "tslblPaging";
            this.tslblPaging.Size = new System.Drawing.Size(24, 22);
            this.tslblPaging.Text = "1/2";
            // 
            // tsbtnPagingLeft
            // 
            this.tsbtnPagingLeft.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnPagingLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPagingLeft.Image = global::EvriRo.Properties.Resources.DataContainer_MovePreviousHS;
            this.tsbtnPagingLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPagingLeft.Name = "tsbtnPagingLeft";
            this.tsbtnPagingLeft.Size = new System.Drawing.Size(23, 22);
            this.tsbtnPagingLeft.Text = "Vorherige Seite";
            this.tsbtnPagingLeft.Click += new System.EventHandler(this.tsbtnPagingLeft_Click);
            // 
            // tslblNavigation
            // 
            this.tslblNavigation.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblNavigation.Name = "tslblNavigation";
            this.tslblNavigation.Size = new System.Drawing.Size(35, 22);
            this.tslblNavigation.Text = "Seite:";
            // 
            // tsbtnPagingSize
            // 
            this.tsbtnPagingSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnPagingSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem4,
            this.toolStripMenuItem3,
            this.toolStripMenuItem2});
            this.tsbtnPagingSize.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnPagingSize.Image")));
            this.tsbtnPagingSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPagingSize.Name = "tsbtnPagingSize";
            this.tsbtnPagingSize.Size = new System.Drawing.Size(117, 22);
            this.tsbtnPagingSize.Text = "Einträge / Seite: 50";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem5.Text = "1000";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem4.Text = "500";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem3.Text = "100";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Checked = true;
            this.toolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem2.Text = "50";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.tsbtnPagingSize_Click);
            // 
            // toolbarFilter
            // 
            this.toolbarFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbarFilter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbarFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnFilterDienstgrad,
            this.toolStripSeparator3,
            this.tsbtnFilterGruppe,
            this.toolStripSeparator4,
            this.tsbtnFilterAbteilung,
            this.toolStripSeparator6,
            this.tsbtnFilterQualifikationen,
            this.toolStripSeparator7,
            this.tsbtnFilterLehrgaenge,
            this.toolStripSeparator2,
            this.tsbtnFilterFunktionen,
            this.toolStripSeparator8,
            this.tsbtn_FilterStatus,
            this.toolStripSeparator9,
            this.tsbSaveFilter,
            this.tddOpenFilter,
            this.toolStripSeparator1,
            this.tbtn_alleFilterentfernen,
            this.tsbtnSelectedParamZurueck});
            this.toolbarFilter.Location = new System.Drawing.Point(0, 35);
            this.toolbarFilter.Name = "toolbarFilter";
            this.toolbarFilter.Size = new System.Drawing.Size(300, 25);
            this.toolbarFilter.TabIndex = 3;
            // 
            // tsbtnFilterDienstgrad
            // 
            this.tsbtnFilterDienstgrad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterDienstgrad.Image = global::EvriRo.Properties.Resources.award_star_gold_3;
            this.tsbtnFilterDienstgrad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFilterDienstgrad.Name = "tsbtnFilterDienstgrad";
            this.tsbtnFilterDienstgrad.Size = new System.Drawing.Size(23, 22);
            this.tsbtnFilterDienstgrad.ToolTipText = "Dienstgrade";
            this.tsbtnFilterDienstgrad.Click += new System.EventHandler(this.tsbtnFilterDienstgrad_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnFilterGruppe
            // 
            this.tsbtnFilterGruppe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterGruppe.Image = global::EvriRo.Properties.Resources.personalgruppe;
            this.tsbtnFilterGruppe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFilterGruppe.Name = "tsbtnFilterGruppe";
            this.tsbtnFilterGruppe.Size = new System.Drawing.Size(23, 22);
            this.tsbtnFilterGruppe.ToolTipText = "Personalgruppen";
            this.tsbtnFilterGruppe.Click += new System.EventHandler(this.tsbtnFilterGruppe_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnFilterAbteilung
            // 
            this.tsbtnFilterAbteilung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterAbteilung.Image = global::EvriRo.Properties.Resources.f_folder;
            this.tsbtnFilterAbteilung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFilterAbteilung.Name = "tsbtnFilterAbteilung";
            this.tsbtnFilterAbteilung.Size = new System.Drawing.Size(23, 22);
            this.tsbtnFilterAbteilung.ToolTipText = "Abteilungen";
            this.tsbtnFilterAbteilung.Click += new System.EventHandler(this.tsbtnFilterAbteilung_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnFilterQualifikationen
            // 
            this.tsbtnFilterQualifikationen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterQualifikationen.Image = global::EvriRo.Properties.Resources.doktorhut_Icon;
            this.tsbtnFilterQualifikationen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFilterQualifikationen.Name = "tsbtnFilterQualifikationen";
            this.tsbtnFilterQualifikationen.Size = new System.Drawing.Size(23, 22);
            this.tsbtnFilterQualifikationen.ToolTipText = "Qualifikationen";
            this.tsbtnFilterQualifikationen.Click += new System.EventHandler(this.tsbtnFilterQualifikation_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnFilterLehrgaenge
            // 
            this.tsbtnFilterLehrgaenge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterLehrgaenge.Image = global::EvriRo.Properties.Resources.Lehrgang;
            this.tsbtnFilterLehrgaenge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFilterLehrgaenge.Name = "tsbtnFilterLehrgaenge";
            this.tsbtnFilterLehrgaenge.Size = new System.Drawing.Size(23, 22);
            this.tsbtnFilterLehrgaenge.ToolTipText = "Lehrgänge";
            this.tsbtnFilterLehrgaenge.Click += new System.EventHandler(this.tsbtnFilterLehrgang_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnFilterFunktionen
            // 
            this.tsbtnFilterFunktionen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterFunktionen.Image = global::EvriRo.Properties.Resources.f_shape_square;
            this.tsbtnFilterFunktionen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFilterFunktionen.Name = "tsbtnFilterFunktionen";
            this.tsbtnFilterFunktionen.Size = new System.Drawing.Size(23, 22);
            this.tsbtnFilterFunktionen.Text = "Funktionen";
            this.tsbtnFilterFunktionen.Click += new System.EventHandler(this.tsbtnFilterFunktionen_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtn_FilterStatus
            // 
            this.tsbtn_FilterStatus.Checked = true;
            this.tsbtn_FilterStatus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtn_FilterStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_FilterStatus.Image = global::EvriRo.Properties.Resources.flag_green;
            this.tsbtn_FilterStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_FilterStatus.Name = "tsbtn_FilterStatus";
            this.tsbtn_FilterStatus.Size = new System.Drawing.Size(23, 22);
            this.tsbtn_FilterStatus.Text = "Status";
            this.tsbtn_FilterStatus.Click += new System.EventHandler(this.tsbtn_FilterStatus_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSaveFilter
            // 
            this.tsbSaveFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveFilter.Image = global::EvriRo.Properties.Resources.GlobalSave;
            this.tsbSaveFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveFilter.Name = "tsbSaveFilter";
            this.tsbSaveFilter.Size = new System.Drawing.Size(23, 22);
            this.tsbSaveFilter.Text = "aktuellen Filter speichern";
            this.tsbSaveFilter.Click += new System.EventHandler(this.tsbSaveFilter_Click);
            // 
            // tddOpenFilter
            // 
            this.tddOpenFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tddOpenFilter.Image = global::EvriRo.Properties.Resources.GlobalSearch;
            this.tddOpenFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tddOpenFilter.Name = "tddOpenFilter";
            this.tddOpenFilter.Size = new System.Drawing.Size(29, 22);
            this.tddOpenFilter.Text = "gespeicherten Filter öffnen";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtn_alleFilterentfernen
            // 
            this.tbtn_alleFilterentfernen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtn_alleFilterentfernen.Image = global::EvriRo.Properties.Resources.Filter2HS;
            this.tbtn_alleFilterentfernen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtn_alleFilterentfernen.Name = "tbtn_alleFilterentfernen";
            this.tbtn_alleFilterentfernen.Size = new System.Drawing.Size(23, 22);
            this.tbtn_alleFilterentfernen.Text = "Hinweis : Klicken Sie hier um alle gesetzten Filter aufzuheben.";
            this.tbtn_alleFilterentfernen.ToolTipText = "Hinweis : Klicken Sie hier um alle gesetzten Filter aufzuheben.";
            this.tbtn_alleFilterentfernen.Click += new System.EventHandler(this.tbtn_alleFilterentfernen_Click);
            // 
            // tsbtnSelectedParamZurueck
            // 
            this.tsbtnSelectedParamZurueck.Image = global::EvriRo.Properties.Resources.Filter2HS;
            this.tsbtnSelectedParamZurueck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSelectedParamZurueck.Name = "tsbtnSelectedParamZurueck";
            this.tsbtnSelectedParamZurueck.Size = new System.Drawing.Size(111, 20);
            this.tsbtnSelectedParamZurueck.Text = "Selektive Filter";
            this.tsbtnSelectedParamZurueck.Visible = false;
            this.tsbtnSelectedParamZurueck.Click += new System.EventHandler(this.tsbtnSelectedParamZurueck_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSchliessen,
            this.toolStripSeparator11,
            this.tsbPeronalNew,
            this.tsbtnPersonalDelete,
            this.toolStripSeparator10,
            this.tsbtnAktualisiereDaten,
            this.tsbtn_Personal_indieDatenbank,
            this.toolStripSeparator5,
            this.tsBerichte,
            this.cbLehrgaengeFlach,
            this.cbQualifikationenFlach,
            this.tsSepFlacheDarstellungen,
            this.tsbtnOrganigramm,
            this.tsBTnBerichte,
            this.tsbtnAnsicht});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(963, 25);
            this.toolStrip1.TabIndex = 4;
            // 
            // tsbtnSchliessen
            // 
            this.tsbtnSchliessen.Image = global::EvriRo.Properties.Resources.GlobalDelete;
            this.tsbtnSchliessen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSchliessen.Name = "tsbtnSchliessen";
            this.tsbtnSchliessen.Size = new System.Drawing.Size(78, 22);
            this.tsbtnSchliessen.Text = "Schließen";
            this.tsbtnSchliessen.Click += new System.EventHandler(this.tsbtnSchliessen_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPeronalNew
            // 
            this.tsbPeronalNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbPeronalNew.Image")));
            this.tsbPeronalNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPeronalNew.Name = "tsbPeronalNew";
            this.tsbPeronalNew.Size = new System.Drawing.Size(117, 22);
            this.tsbPeronalNew.Text = "Personal anlegen";
            this.tsbPeronalNew.Click += new System.EventHandler(this.tsbPeronalNew_Click);
            // 
            // tsbtnPersonalDelete
            // 
            this.tsbtnPersonalDelete.Enabled = false;
            this.tsbtnPersonalDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnPersonalDelete.Image")));
            this.tsbtnPersonalDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPersonalDelete.Name = "tsbtnPersonalDelete";
            this.tsbtnPersonalDelete.Size = new System.Drawing.Size(116, 22);
            this.tsbtnPersonalDelete.Text = "Personal löschen";
            this.tsbtnPersonalDelete.Visible = false;
            this.tsbtnPersonalDelete.Click += new System.EventHandler(this.tsbtnPersonalDelete_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnAktualisiereDaten
            // 
            this.tsbtnAktualisiereDaten.Image = global::EvriRo.Properties.Resources.arrow_refresh;
            this.tsbtnAktualisiereDaten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAktualisiereDaten.Name = "tsbtnAktualisiereDaten";
            this.tsbtnAktualisiereDaten.Size = new System.Drawing.Size(122, 22);
            this.tsbtnAktualisiereDaten.Text = "Aktualisiere Daten";
            this.tsbtnAktualisiereDaten.Click += new System.EventHandler(this.tsbtnAktualisiereDaten_Click);
            // 
            // tsbtn_Personal_indieDatenbank
            // 
            this.tsbtn_Personal_indieDatenbank.Image = global::EvriRo.Properties.Resources.personal;
            this.tsbtn_Personal_indieDatenbank.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_Personal_indieDatenbank.Name = "tsbtn_Personal_indieDatenbank";
            this.tsbtn_Personal_indieDatenbank.Size = new System.Drawing.Size(225, 22);
            this.tsbtn_Personal_indieDatenbank.Text = "Personal in die Datenbank übertragen";
            this.tsbtn_Personal_indieDatenbank.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBerichte
            // 
            this.tsBerichte.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBerichte.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listeAktuelleAnsichtToolStripMenuItem,
            this.listeGesamtübersichtToolStripMenuItem,
            this.listeLehrgängeQualifikationenToolStripMenuItem,
            this.listeAltersstrukturToolStripMenuItem});
            this.tsBerichte.Image = global::EvriRo.Properties.Resources.excel;
            this.tsBerichte.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBerichte.Name = "tsBerichte";
            this.tsBerichte.Size = new System.Drawing.Size(67, 22);
            this.tsBerichte.Text = "Listen";
            // 
            // listeAktuelleAnsichtToolStripMenuItem
            // 
            this.listeAktuelleAnsichtToolStripMenuItem.Name = "listeAktuelleAnsichtToolStripMenuItem";
            this.listeAktuelleAnsichtToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.listeAktuelleAnsichtToolStripMenuItem.Text = "Liste Aktuelle Ansicht";
            this.listeAktuelleAnsichtToolStripMenuItem.Click += new System.EventHandler(this.listeAktuelleAnsichtToolStripMenuItem_Click);
            // 
            // listeGesamtübersichtToolStripMenuItem
            // 
            this.listeGesamtübersichtToolStripMenuItem.Name = "listeGesamtübersichtToolStripMenuItem";
            this.listeGesamtübersichtToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.listeGesamtübersichtToolStripMenuItem.Text = "Liste Gesamtübersicht";
            this.listeGesamtübersichtToolStripMenuItem.Click += new System.EventHandler(this.listeGesamtübersichtToolStripMenuItem_Click);
            // 
            // listeLehrgängeQualifikationenToolStripMenuItem
            // 
            this.listeLehrgängeQualifikationenToolStripMenuItem.Name = "listeLehrgängeQualifikationenToolStripMenuItem";
            this.listeLehrgängeQualifikationenToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.listeLehrgängeQualifikationenToolStripMenuItem.Text = "Liste Lehrgänge / Qualifikationen";
            this.listeLehrgängeQualifikationenToolStripMenuItem.Click += new System.EventHandler(this.listeLehrgängeQualifikationenToolStripMenuItem_Click);
            // 
            // listeAltersstrukturToolStripMenuItem
            // 
            this.listeAltersstrukturToolStripMenuItem.Name = "listeAltersstrukturToolStripMenuItem";
            this.listeAltersstrukturToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.listeAltersstrukturToolStripMenuItem.Text = "Liste Altersstruktur";
            this.listeAltersstrukturToolStripMenuItem.Click += new System.EventHandler(this.listeAltersstrukturToolStripMenuItem_Click);
            // 
            // cbLehrgaengeFlach
            // 
            this.cbLehrgaengeFlach.AutoToolTip = true;
            this.cbLehrgaengeFlach.BackColor = System.Drawing.Color.Transparent;
            this.cbLehrgaengeFlach.Checked = false;
            this.cbLehrgaengeFlach.Name = "cbLehrgaengeFlach";
            this.cbLehrgaengeFlach.Size = new System.Drawing.Size(123, 22);
            this.cbLehrgaengeFlach.Text = "Flache Darstellung";
            this.cbLehrgaengeFlach.ToolTipText = "Lehrgänge werden nicht hierarchisch dargestellt wenn aktiviert ";
            this.cbLehrgaengeFlach.Visible = false;
            this.cbLehrgaengeFlach.Click += new System.EventHandler(this.cbLehrgaengeFlach_Click);
            // 
            // cbQualifikationenFlach
            // 
            this.cbQualifikationenFlach.AutoToolTip = true;
            this.cbQualifikationenFlach.BackColor = System.Drawing.Color.Transparent;
            this.cbQualifikationenFlach.Checked = false;
            this.cbQualifikationenFlach.Name = "cbQualifikationenFlach";
            this.cbQualifikationenFlach.Size = new System.Drawing.Size(123, 22);
            this.cbQualifikationenFlach.Text = "Flache Darstellung";
            this.cbQualifikationenFlach.ToolTipText = "Qualifikationen werden nicht hierarchisch dargestellt wenn aktiviert";
            this.cbQualifikationenFlach.Visible = false;
            this.cbQualifikationenFlach.Click += new System.EventHandler(this.cbQualifikationenFlach_Click);
            // 
            // tsSepFlacheDarstellungen
            // 
            this.tsSepFlacheDarstellungen.Name = "tsSepFlacheDarstellungen";
            this.tsSepFlacheDarstellungen.Size = new System.Drawing.Size(6, 25);
            this.tsSepFlacheDarstellungen.Visible = false;
            // 
            // tsbtnOrganigramm
            // 
            this.tsbtnOrganigramm.Image = global::EvriRo.Properties.Resources.organigramm;
            this.tsbtnOrganigramm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOrganigramm.Name = "tsbtnOrganigramm";
            this.tsbtnOrganigramm.Size = new System.Drawing.Size(102, 22);
            this.tsbtnOrganigramm.Text = "Organigramm";
            this.tsbtnOrganigramm.Click += new System.EventHandler(this.tsbtnOrganigramm_Click_1);
            // 
            // tsBTnBerichte
            // 
            this.tsBTnBerichte.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBTnBerichte.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serverberichteToolStripMenuItem});
            this.tsBTnBerichte.Image = global::EvriRo.Properties.Resources.GlobalPrint;
            this.tsBTnBerichte.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBTnBerichte.Name = "tsBTnBerichte";
            this.tsBTnBerichte.Size = new System.Drawing.Size(79, 22);
            this.tsBTnBerichte.Text = "Berichte";
            this.tsBTnBerichte.DropDownOpening += new System.EventHandler(this.tsBTnBerichte_DropDownOpening);
            // 
            // serverberichteToolStripMenuItem
            // 
            this.serverberichteToolStripMenuItem.Name = "serverberichteToolStripMenuItem";
            this.serverberichteToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.serverberichteToolStripMenuItem.Text = "Serverberichte";
            // 
            // tsbtnAnsicht
            // 
            this.tsbtnAnsicht.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnAnsicht.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnAnsichtEinfach,
            this.tsbtnAnsichtQualifikationen,
            this.tsbtnAnsichtLehrgaenge});
            this.tsbtnAnsicht.Image = global::EvriRo.Properties.Resources.ansicht;
            this.tsbtnAnsicht.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnsicht.Name = "tsbtnAnsicht";
            this.tsbtnAnsicht.Size = new System.Drawing.Size(130, 22);
            this.tsbtnAnsicht.Text = "Ansicht : Personal";
            // 
            // tsbtnAnsichtEinfach
            // 
            this.tsbtnAnsichtEinfach.Checked = true;
            this.tsbtnAnsichtEinfach.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtnAnsichtEinfach.Name = "tsbtnAnsichtEinfach";
            this.tsbtnAnsichtEinfach.Size = new System.Drawing.Size(155, 22);
            this.tsbtnAnsichtEinfach.Text = "Personal";
            this.tsbtnAnsichtEinfach.Click += new System.EventHandler(this.tsbtnAnsichtEinfach_Click);
            // 
            // tsbtnAnsichtQualifikationen
            // 
            this.tsbtnAnsichtQualifikationen.Name = "tsbtnAnsichtQualifikationen";
            this.tsbtnAnsichtQualifikationen.Size = new System.Drawing.Size(155, 22);
            this.tsbtnAnsichtQualifikationen.Text = "Qualifikationen";
            this.tsbtnAnsichtQualifikationen.Click += new System.EventHandler(this.tsbtnAnsichtQualifikationen_Click);
            // 
            // tsbtnAnsichtLehrgaenge
            // 
            this.tsbtnAnsichtLehrgaenge.Name = "tsbtnAnsichtLehrgaenge";
            this.tsbtnAnsichtLehrgaenge.Size = new System.Drawing.Size(155, 22);
            this.tsbtnAnsichtLehrgaenge.Text = "Lehrgänge";
            this.tsbtnAnsichtLehrgaenge.Click += new System.EventHandler(this.tsbtnAnsichtLehrgaenge_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(126, 26);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // imageListLVOrtswehr
            // 
            this.imageListLVOrtswehr.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLVOrtswehr.ImageStream")));
            this.imageListLVOrtswehr.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLVOrtswehr.Images.SetKeyName(0, "GlobalGreenBullet.ico");
            // 
            // tsslAnzahl
            // 
            this.tsslAnzahl.Name = "tsslAnzahl";
            this.tsslAnzahl.Size = new System.Drawing.Size(60, 17);
            this.tsslAnzahl.Text = "tsslAnzahl";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslAnzahl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 516);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(963, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTop.Controls.Add(this.panel1);
            this.panelTop.Controls.Add(this.tsMain);
            this.panelTop.Controls.Add(this.pnlFilterArea);
            this.panelTop.Controls.Add(this.toolStrip1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.MinimumSize = new System.Drawing.Size(0, 10);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(963, 85);
            this.panelTop.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSuchenNach);
            this.panel1.Controls.Add(this.txtSearch);
            this.panel1.Controls.Add(this.btnClearTextfilter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(300, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(663, 34);
            this.panel1.TabIndex = 17;
            // 
            // lblSuchenNach
            // 
            this.lblSuchenNach.AutoSize = true;
            this.lblSuchenNach.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblSuchenNach.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSuchenNach.Location = new System.Drawing.Point(3, 5);
            this.lblSuchenNach.Name = "lblSuchenNach";
            this.lblSuchenNach.Size = new System.Drawing.Size(74, 13);
            this.lblSuchenNach.TabIndex = 14;
            this.lblSuchenNach.Text = "Suchen nach:";
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.HideSelection = false;
            this.txtSearch.Location = new System.Drawing.Point(83, 5);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(548, 20);
            this.txtSearch.TabIndex = 15;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // btnClearTextfilter
            // 
            this.btnClearTextfilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearTextfilter.Image = global::EvriRo.Properties.Resources.Filter2HS;
            this.btnClearTextfilter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClearTextfilter.Location = new System.Drawing.Point(637, 3);
            this.btnClearTextfilter.Name = "btnClearTextfilter";
            this.btnClearTextfilter.Size = new System.Drawing.Size(23, 23);
            this.btnClearTextfilter.TabIndex = 16;
            this.btnClearTextfilter.UseVisualStyleBackColor = true;
            this.btnClearTextfilter.Click += new System.EventHandler(this.btnClearTextfilter_Click);
            // 
            // pnlFilterArea
            // 
            this.pnlFilterArea.Controls.Add(this.lblFilternNach);
            this.pnlFilterArea.Controls.Add(this.toolbarFilter);
            this.pnlFilterArea.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFilterArea.Location = new System.Drawing.Point(0, 25);
            this.pnlFilterArea.Name = "pnlFilterArea";
            this.pnlFilterArea.Size = new System.Drawing.Size(300, 60);
            this.pnlFilterArea.TabIndex = 0;
            // 
            // lblFilternNach
            // 
            this.lblFilternNach.AutoSize = true;
            this.lblFilternNach.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblFilternNach.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFilternNach.Location = new System.Drawing.Point(3, 3);
            this.lblFilternNach.Name = "lblFilternNach";
            this.lblFilternNach.Size = new System.Drawing.Size(65, 13);
            this.lblFilternNach.TabIndex = 24;
            this.lblFilternNach.Text = "Filtern nach:";
            // 
            // frmOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 538);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOverview";
            this.TabPageContextMenuStrip = this.contextMenuStrip1;
            this.TabText = "Personalübersicht";
            this.Tag = "POVERVIEW";
            this.Text = "Personalübersicht";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOverview_FormClosing);
            this.Load += new System.EventHandler(this.frmOverview_Load);
            this.Shown += new System.EventHandler(this.frmOverview_Shown);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).EndInit();
            this.cmsPersonalLV.ResumeLayout(false);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.toolbarFilter.ResumeLayout(false);
            this.toolbarFilter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlFilterArea.ResumeLayout(false);
            this.pnlFilterArea.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
