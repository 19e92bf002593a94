namespace NordeTro.Controls
{
    partial class ctrlBegehungen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLoeschen = new System.Windows.Forms.ToolStripButton();
            this.PanelTop = new System.Windows.Forms.Panel();
            this.pnlFilterArea = new System.Windows.Forms.Panel();
            this.pnlFilterText = new System.Windows.Forms.Panel();
            this.lblSuchenNach = new System.Windows.Forms.Label();
            this.btnClearTextfilter = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.lblFilternNach = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnFilterStandort = new System.Windows.Forms.ToolStripButton();
            this.tsbtnFilterNutzungsarten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_alleFilterEntfernen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblPlatzhalter = new System.Windows.Forms.ToolStripLabel();
            this.CBoxNurAktuelle = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.CBoxNachschau = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.DGV_Begehungen = new System.Windows.Forms.DataGridView();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.CBoxNurUeberfaellige = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.statusStripBottom = new System.Windows.Forms.StatusStrip();
            this.tslblInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblDatum = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            this.PanelTop.SuspendLayout();
            this.pnlFilterArea.SuspendLayout();
            this.pnlFilterText.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Begehungen)).BeginInit();
            this.statusStripBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnBearbeiten,
            this.tsbtnLoeschen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1288, 27);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // tsbtnBearbeiten
            // 
            this.tsbtnBearbeiten.Image = global::NordeTro.Properties.Resources.edit;
            this.tsbtnBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBearbeiten.Name = "tsbtnBearbeiten";
            this.tsbtnBearbeiten.Size = new System.Drawing.Size(87, 24);
            this.tsbtnBearbeiten.Text = "Bearbeiten";
            this.tsbtnBearbeiten.Click += new System.EventHandler(this.tsbtnBearbeiten_Click);
            // 
            // tsbtnLoeschen
            // 
            this.tsbtnLoeschen.Image = global::NordeTro.Properties.Resources.delete;
            this.tsbtnLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLoeschen.Name = "tsbtnLoeschen";
            this.tsbtnLoeschen.Size = new System.Drawing.Size(75, 24);
            this.tsbtnLoeschen.Text = "Löschen";
            this.tsbtnLoeschen.Click += new System.EventHandler(this.tsbtnLoeschen_Click);
            // 
            // PanelTop
            // 
            this.PanelTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelTop.Controls.Add(this.pnlFilterArea);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Margin = new System.Windows.Forms.Padding(4);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(1288, 66);
            this.PanelTop.TabIndex = 21;
            // 
            // pnlFilterArea
            // 
            this.pnlFilterArea.Controls.Add(this.pnlFilterText);
            this.pnlFilterArea.Controls.Add(this.pnlLeft);
            this.pnlFilterArea.Controls.Add(this.toolStrip2);
            this.pnlFilterArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterArea.Location = new System.Drawing.Point(0, 0);
            this.pnlFilterArea.Margin = new System.Windows.Forms.Padding(5);
            this.pnlFilterArea.Name = "pnlFilterArea";
            this.pnlFilterArea.Size = new System.Drawing.Size(1288, 66);
            this.pnlFilterArea.TabIndex = 9;
            // 
            // pnlFilterText
            // 
            this.pnlFilterText.Controls.Add(this.lblSuchenNach);
            this.pnlFilterText.Controls.Add(this.btnClearTextfilter);
            this.pnlFilterText.Controls.Add(this.txtSearch);
            this.pnlFilterText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterText.Location = new System.Drawing.Point(211, 0);
            this.pnlFilterText.Name = "pnlFilterText";
            this.pnlFilterText.Size = new System.Drawing.Size(1077, 41);
            this.pnlFilterText.TabIndex = 19;
            // 
            // lblSuchenNach
            // 
            this.lblSuchenNach.AutoSize = true;
            this.lblSuchenNach.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblSuchenNach.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSuchenNach.Location = new System.Drawing.Point(5, 14);
            this.lblSuchenNach.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSuchenNach.Name = "lblSuchenNach";
            this.lblSuchenNach.Size = new System.Drawing.Size(74, 13);
            this.lblSuchenNach.TabIndex = 16;
            this.lblSuchenNach.Text = "Suchen nach:";
            // 
            // btnClearTextfilter
            // 
            this.btnClearTextfilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearTextfilter.Image = global::NordeTro.Properties.Resources.Filter2HS;
            this.btnClearTextfilter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClearTextfilter.Location = new System.Drawing.Point(1047, 8);
            this.btnClearTextfilter.Margin = new System.Windows.Forms.Padding(5);
            this.btnClearTextfilter.Name = "btnClearTextfilter";
            this.btnClearTextfilter.Size = new System.Drawing.Size(25, 25);
            this.btnClearTextfilter.TabIndex = 18;
            this.btnClearTextfilter.UseVisualStyleBackColor = true;
            this.btnClearTextfilter.Click += new System.EventHandler(this.btnClearTextfilter_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.HideSelection = false;
            this.txtSearch.Location = new System.Drawing.Point(80, 9);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(5);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(957, 20);
            this.txtSearch.TabIndex = 17;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.lblFilternNach);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(211, 41);
            this.pnlLeft.TabIndex = 20;
            // 
            // lblFilternNach
            // 
            this.lblFilternNach.AutoSize = true;
            this.lblFilternNach.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblFilternNach.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFilternNach.Location = new System.Drawing.Point(5, 14);
            this.lblFilternNach.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblFilternNach.Name = "lblFilternNach";
            this.lblFilternNach.Size = new System.Drawing.Size(65, 13);
            this.lblFilternNach.TabIndex = 2;
            this.lblFilternNach.Text = "Filtern nach:";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnFilterStandort,
            this.tsbtnFilterNutzungsarten,
            this.toolStripSeparator5,
            this.tsbtn_alleFilterEntfernen,
            this.toolStripSeparator8,
            this.tslblPlatzhalter,
            this.CBoxNurAktuelle,
            this.CBoxNachschau,
            this.CBoxNurUeberfaellige});
            this.toolStrip2.Location = new System.Drawing.Point(0, 41);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1288, 25);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnFilterStandort
            // 
            this.tsbtnFilterStandort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterStandort.Image = global::NordeTro.Properties.Resources.f_house;
            this.tsbtnFilterStandort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFilterStandort.Name = "tsbtnFilterStandort";
            this.tsbtnFilterStandort.Size = new System.Drawing.Size(23, 22);
            this.tsbtnFilterStandort.ToolTipText = "Standorten";
            this.tsbtnFilterStandort.Click += new System.EventHandler(this.tsbtnFilterStandort_Click);
            // 
            // tsbtnFilterNutzungsarten
            // 
            this.tsbtnFilterNutzungsarten.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFilterNutzungsarten.Image = global::NordeTro.Properties.Resources.f_folder;
            this.tsbtnFilterNutzungsarten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFilterNutzungsarten.Name = "tsbtnFilterNutzungsarten";
            this.tsbtnFilterNutzungsarten.Size = new System.Drawing.Size(23, 22);
            this.tsbtnFilterNutzungsarten.Text = "toolStripButton1";
            this.tsbtnFilterNutzungsarten.Click += new System.EventHandler(this.tsbtnFilterNutzungsarten_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtn_alleFilterEntfernen
            // 
            this.tsbtn_alleFilterEntfernen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_alleFilterEntfernen.Image = global::NordeTro.Properties.Resources.Filter2HS;
            this.tsbtn_alleFilterEntfernen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_alleFilterEntfernen.Name = "tsbtn_alleFilterEntfernen";
            this.tsbtn_alleFilterEntfernen.Size = new System.Drawing.Size(23, 22);
            this.tsbtn_alleFilterEntfernen.Text = "Hinweis : Klicken Sie hier um alle gesetzten Filter aufzuheben.";
            this.tsbtn_alleFilterEntfernen.Click += new System.EventHandler(this.tsbtn_alleFilterEntfernen_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tslblPlatzhalter
            // 
            this.tslblPlatzhalter.AutoSize = false;
            this.tslblPlatzhalter.Name = "tslblPlatzhalter";
            this.tslblPlatzhalter.Size = new System.Drawing.Size(150, 22);
            // 
            // CBoxNurAktuelle
            // 
            this.CBoxNurAktuelle.AutoToolTip = true;
            this.CBoxNurAktuelle.BackColor = System.Drawing.Color.Transparent;
            this.CBoxNurAktuelle.Checked = true;
            this.CBoxNurAktuelle.Name = "CBoxNurAktuelle";
            this.CBoxNurAktuelle.Size = new System.Drawing.Size(147, 22);
            this.CBoxNurAktuelle.Text = "nur aktuellste";
            this.CBoxNurAktuelle.OnCheckedChanged += new System.EventHandler(this.CBoxNurAktuelle_OnCheckedChanged);
            // 
            // CBoxNachschau
            // 
            this.CBoxNachschau.AutoToolTip = true;
            this.CBoxNachschau.BackColor = System.Drawing.Color.Transparent;
            this.CBoxNachschau.Checked = false;
            this.CBoxNachschau.Name = "CBoxNachschau";
            this.CBoxNachschau.Size = new System.Drawing.Size(205, 22);
            this.CBoxNachschau.Text = "nur mit Nachschau";
            this.CBoxNachschau.OnCheckedChanged += new System.EventHandler(this.CBoxNachschau_OnCheckedChanged);
            // 
            // DGV_Begehungen
            // 
            this.DGV_Begehungen.AllowUserToAddRows = false;
            this.DGV_Begehungen.AllowUserToDeleteRows = false;
            this.DGV_Begehungen.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.GhostWhite;
            this.DGV_Begehungen.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_Begehungen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_Begehungen.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.DGV_Begehungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Begehungen.Location = new System.Drawing.Point(173, 99);
            this.DGV_Begehungen.Margin = new System.Windows.Forms.Padding(5);
            this.DGV_Begehungen.MultiSelect = false;
            this.DGV_Begehungen.Name = "DGV_Begehungen";
            this.DGV_Begehungen.ReadOnly = true;
            this.DGV_Begehungen.RowHeadersVisible = false;
            this.DGV_Begehungen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Begehungen.Size = new System.Drawing.Size(867, 245);
            this.DGV_Begehungen.TabIndex = 22;
            this.DGV_Begehungen.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGV_Begehungen_CellFormatting);
            this.DGV_Begehungen.SelectionChanged += new System.EventHandler(this.DGV_Begehungen_SelectionChanged);
            this.DGV_Begehungen.DoubleClick += new System.EventHandler(this.DGV_Begehungen_DoubleClick);
            // 
            // dockPanel1
            // 
            this.dockPanel1.ActiveAutoHideContent = null;
            this.dockPanel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanel1.DockLeftPortion = 275D;
            this.dockPanel1.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanel1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.dockPanel1.Location = new System.Drawing.Point(0, 66);
            this.dockPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Size = new System.Drawing.Size(1288, 406);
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
            this.dockPanel1.TabIndex = 20;
            // 
            // CBoxNurUeberfaellige
            // 
            this.CBoxNurUeberfaellige.AutoToolTip = true;
            this.CBoxNurUeberfaellige.BackColor = System.Drawing.Color.Transparent;
            this.CBoxNurUeberfaellige.Checked = false;
            this.CBoxNurUeberfaellige.Name = "CBoxNurUeberfaellige";
            this.CBoxNurUeberfaellige.Size = new System.Drawing.Size(154, 22);
            this.CBoxNurUeberfaellige.Text = "nur überfällig";
            this.CBoxNurUeberfaellige.OnCheckedChanged += new System.EventHandler(this.CBoxNurUeberfaellige_OnCheckedChanged);
            // 
            // statusStripBottom
            // 
            this.statusStripBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblDatum,
            this.tslblInfo});
            this.statusStripBottom.Location = new System.Drawing.Point(0, 472);
            this.statusStripBottom.Name = "statusStripBottom";
            this.statusStripBottom.Size = new System.Drawing.Size(1288, 24);
            this.statusStripBottom.SizingGrip = false;
            this.statusStripBottom.TabIndex = 23;
            this.statusStripBottom.Text = "statusStrip1";
            // 
            // tslblInfo
            // 
            this.tslblInfo.Name = "tslblInfo";
            this.tslblInfo.Size = new System.Drawing.Size(28, 19);
            this.tslblInfo.Text = "Info";
            // 
            // tslblDatum
            // 
            this.tslblDatum.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslblDatum.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tslblDatum.Name = "tslblDatum";
            this.tslblDatum.Size = new System.Drawing.Size(157, 19);
            this.tslblDatum.Text = "Donnerstag, 1. Februar 2007";
            // 
            // ctrlBegehungen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.DGV_Begehungen);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.PanelTop);
            this.Controls.Add(this.statusStripBottom);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ctrlBegehungen";
            this.Size = new System.Drawing.Size(1288, 496);
            this.Load += new System.EventHandler(this.ctrlBegehungen_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.PanelTop.ResumeLayout(false);
            this.pnlFilterArea.ResumeLayout(false);
            this.pnlFilterArea.PerformLayout();
            this.pnlFilterText.ResumeLayout(false);
            this.pnlFilterText.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Begehungen)).EndInit();
            this.statusStripBottom.ResumeLayout(false);
            this.statusStripBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnBearbeiten;
        private System.Windows.Forms.ToolStripButton tsbtnLoeschen;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
        private System.Windows.Forms.Panel PanelTop;
        private System.Windows.Forms.DataGridView DGV_Begehungen;
        private System.Windows.Forms.Panel pnlFilterArea;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbtnFilterStandort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbtn_alleFilterEntfernen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Label lblFilternNach;
        private System.Windows.Forms.ToolStripLabel tslblPlatzhalter;
        private ZenraVo.CTR.HudToolStrip_Checkbox CBoxNachschau;
        private System.Windows.Forms.ToolStripButton tsbtnFilterNutzungsarten;
        private System.Windows.Forms.Button btnClearTextfilter;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblSuchenNach;
        private ZenraVo.CTR.HudToolStrip_Checkbox CBoxNurAktuelle;
        private System.Windows.Forms.Panel pnlFilterText;
        private System.Windows.Forms.Panel pnlLeft;
        private ZenraVo.CTR.HudToolStrip_Checkbox CBoxNurUeberfaellige;
        private System.Windows.Forms.StatusStrip statusStripBottom;
        private System.Windows.Forms.ToolStripStatusLabel tslblInfo;
        private System.Windows.Forms.ToolStripStatusLabel tslblDatum;
    }
}
