namespace DrareVo {
    partial class Main {
        private System.Windows.Forms.SplitContainer scHorizontal;
        private System.Windows.Forms.SplitContainer scVertical;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private ZenraVo.CTR.HudToolStrip_Checkbox CBoxEigene;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ZenraVo.CTR.HudToolStrip_Checkbox CBoxDatum;
        private System.Windows.Forms.ToolStripLabel lblVon;
        private ZenraVo.CTR.HudToolsStrip_Datetime tsDateTime_Von;
        private System.Windows.Forms.ToolStripLabel lblBis;
        private ZenraVo.CTR.HudToolsStrip_Datetime tsDateTime_Bis;
        private System.Windows.Forms.ToolStripButton tsbtnDatenAktualisieren;
        private System.Windows.Forms.ContextMenuStrip cmStripCloseTab;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private DrareVo.Controls.VTStandortwechsel vtStandortwechsel;
        private System.Windows.Forms.GroupBox grpBarcode;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Label lblVerlauf;
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.ListView lvMehrdeutigkeiten;
        private System.Windows.Forms.GroupBox grpVerlauf;
        private ParameterChoice parameterChoice1;
        private System.Windows.Forms.Panel pnlBarcode;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox txtSearch;
        private System.Windows.Forms.ToolStripButton tsbtn_Textfilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ContextMenuStrip cmStorno;
        private System.Windows.Forms.ToolStripMenuItem tsmiStorno;
        private System.Windows.Forms.ToolStrip toolBarFunktionen;
        private System.Windows.Forms.ToolStripButton tsbtnSchliessen;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.scVertical = new System.Windows.Forms.SplitContainer();
            this.grpVerlauf = new System.Windows.Forms.GroupBox();
            this.lblVerlauf = new System.Windows.Forms.Label();
            this.grpBarcode = new System.Windows.Forms.GroupBox();
            this.pnlBarcode = new System.Windows.Forms.Panel();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.parameterChoice1 = new ParameterChoice();
            this.lvMehrdeutigkeiten = new System.Windows.Forms.ListView();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.vtStandortwechsel = new DrareVo.Controls.VTStandortwechsel();
            this.cmStorno = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiStorno = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.CBoxDatum = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.lblVon = new System.Windows.Forms.ToolStripLabel();
            this.tsDateTime_Von = new ZenraVo.CTR.HudToolsStrip_Datetime();
            this.lblBis = new System.Windows.Forms.ToolStripLabel();
            this.tsDateTime_Bis = new ZenraVo.CTR.HudToolsStrip_Datetime();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CBoxEigene = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txtSearch = new System.Windows.Forms.ToolStripTextBox();
            this.tsbtn_Textfilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDatenAktualisieren = new System.Windows.Forms.ToolStripButton();
            this.scHorizontal = new System.Windows.Forms.SplitContainer();
            this.cmStripCloseTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
            this.tsbtnSchliessen = new System.Windows.Forms.ToolStripButton();
            this.scVertical.Panel1.SuspendLayout();
            this.scVertical.Panel2.SuspendLayout();
            this.scVertical.SuspendLayout();
            this.grpVerlauf.SuspendLayout();
            this.grpBarcode.SuspendLayout();
            this.pnlBarcode.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vtStandortwechsel)).BeginInit();
            this.cmStorno.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.scHorizontal.Panel1.SuspendLayout();
            this.scHorizontal.Panel2.SuspendLayout();
            this.scHorizontal.SuspendLayout();
            this.cmStripCloseTab.SuspendLayout();
            this.toolBarFunktionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // scVertical
            // 
            resources.ApplyResources(this.scVertical, "scVertical");
            this.scVertical.Name = "scVertical";
            // 
            // scVertical.Panel1
            // 
            this.scVertical.Panel1.Controls.Add(this.grpVerlauf);
            this.scVertical.Panel1.Controls.Add(this.grpBarcode);
            resources.ApplyResources(this.scVertical.Panel1, "scVertical.Panel1");
            // 
            // scVertical.Panel2
            // 
            this.scVertical.Panel2.Controls.Add(this.grpInfo);
            resources.ApplyResources(this.scVertical.Panel2, "scVertical.Panel2");
            // 
            // grpVerlauf
            // 
            this.grpVerlauf.Controls.Add(this.lblVerlauf);
            resources.ApplyResources(this.grpVerlauf, "grpVerlauf");
            this.grpVerlauf.Name = "grpVerlauf";
            this.grpVerlauf.TabStop = false;
            // 
            // lblVerlauf
            // 
            this.lblVerlauf.AutoEllipsis = true;
            resources.ApplyResources(this.lblVerlauf, "lblVerlauf");
            this.lblVerlauf.Name = "lblVerlauf";
            // 
            // grpBarcode
            // 
            this.grpBarcode.Controls.Add(this.pnlBarcode);
            resources.ApplyResources(this.grpBarcode, "grpBarcode");
            this.grpBarcode.Name = "grpBarcode";
            this.grpBarcode.TabStop = false;
            // 
            // pnlBarcode
            // 
            this.pnlBarcode.BackColor = System.Drawing.Color.Transparent;
            this.pnlBarcode.Controls.Add(this.txtBarcode);
            resources.ApplyResources(this.pnlBarcode, "pnlBarcode");
            this.pnlBarcode.Name = "pnlBarcode";
            // 
            // txtBarcode
            // 
            resources.ApplyResources(this.txtBarcode, "txtBarcode");
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarcode_KeyDown);
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.parameterChoice1);
            this.grpInfo.Controls.Add(this.lvMehrdeutigkeiten);
            resources.ApplyResources(this.grpInfo, "grpInfo");
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.TabStop = false;
            // 
            // parameterChoice1
            // 
            this.parameterChoice1.Grund = null;
            this.parameterChoice1.Kostenstelle = null;
            resources.ApplyResources(this.parameterChoice1, "parameterChoice1");
            this.parameterChoice1.Menge = 1;
            this.parameterChoice1.Name = "parameterChoice1";
            this.parameterChoice1.Standort = null;
            this.parameterChoice1.OnParameterSelected += new ParameterChoice.ParameterSelectedDelegate(this.parameterChoice_OnParameterSelected);
            // 
            // lvMehrdeutigkeiten
            // 
            resources.ApplyResources(this.lvMehrdeutigkeiten, "lvMehrdeutigkeiten");
            this.lvMehrdeutigkeiten.FullRowSelect = true;
            this.lvMehrdeutigkeiten.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvMehrdeutigkeiten.Name = "lvMehrdeutigkeiten";
            this.lvMehrdeutigkeiten.UseCompatibleStateImageBehavior = false;
            this.lvMehrdeutigkeiten.View = System.Windows.Forms.View.Details;
            this.lvMehrdeutigkeiten.SelectedIndexChanged += new System.EventHandler(this.lvMehrdeutigkeiten_SelectedIndexChanged);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.vtStandortwechsel);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripMenu);
            // 
            // vtStandortwechsel
            // 
            this.vtStandortwechsel.AllowDrop = true;
            this.vtStandortwechsel.ContextMenuStrip = this.cmStorno;
            resources.ApplyResources(this.vtStandortwechsel, "vtStandortwechsel");
            this.vtStandortwechsel.Name = "vtStandortwechsel";
            // 
            // cmStorno
            // 
            this.cmStorno.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStorno});
            this.cmStorno.Name = "cmStorno";
            resources.ApplyResources(this.cmStorno, "cmStorno");
            // 
            // tsmiStorno
            // 
            this.tsmiStorno.Name = "tsmiStorno";
            resources.ApplyResources(this.tsmiStorno, "tsmiStorno");
            this.tsmiStorno.Click += new System.EventHandler(this.tsmiStorno_Click);
            // 
            // toolStripMenu
            // 
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CBoxDatum,
            this.lblVon,
            this.tsDateTime_Von,
            this.lblBis,
            this.tsDateTime_Bis,
            this.toolStripSeparator1,
            this.CBoxEigene,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.txtSearch,
            this.tsbtn_Textfilter,
            this.toolStripSeparator4,
            this.tsbtnDatenAktualisieren});
            this.toolStripMenu.Name = "toolStripMenu";
            // 
            // CBoxDatum
            // 
            this.CBoxDatum.AutoToolTip = true;
            this.CBoxDatum.BackColor = System.Drawing.Color.Transparent;
            this.CBoxDatum.Checked = true;
            this.CBoxDatum.Name = "CBoxDatum";
            resources.ApplyResources(this.CBoxDatum, "CBoxDatum");
            this.CBoxDatum.Click += new System.EventHandler(this.CBoxDatum_Click);
            // 
            // lblVon
            // 
            this.lblVon.Name = "lblVon";
            resources.ApplyResources(this.lblVon, "lblVon");
            // 
            // tsDateTime_Von
            // 
            this.tsDateTime_Von.Datum = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.tsDateTime_Von.Name = "tsDateTime_Von";
            resources.ApplyResources(this.tsDateTime_Von, "tsDateTime_Von");
            this.tsDateTime_Von.OnDatumChanged += new System.EventHandler(this.tsDateTime_OnDatumChanged);
            // 
            // lblBis
            // 
            this.lblBis.Name = "lblBis";
            resources.ApplyResources(this.lblBis, "lblBis");
            // 
            // tsDateTime_Bis
            // 
            this.tsDateTime_Bis.Datum = new System.DateTime(2025, 12, 31, 0, 0, 0, 0);
            resources.ApplyResources(this.tsDateTime_Bis, "tsDateTime_Bis");
            this.tsDateTime_Bis.Name = "tsDateTime_Bis";
            this.tsDateTime_Bis.OnDatumChanged += new System.EventHandler(this.tsDateTime_OnDatumChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // CBoxEigene
            // 
            this.CBoxEigene.AutoToolTip = true;
            this.CBoxEigene.BackColor = System.Drawing.Color.Transparent;
            this.CBoxEigene.Checked = true;
            this.CBoxEigene.Name = "CBoxEigene";
            resources.ApplyResources(this.CBoxEigene, "CBoxEigene");
            this.CBoxEigene.Click += new System.EventHandler(this.CBoxEigene_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.Name = "txtSearch";
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // tsbtn_Textfilter
            // 
            this.tsbtn_Textfilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_Textfilter.Image = global::DrareVo.Properties.Resources.Filter2HS;
            resources.ApplyResources(this.tsbtn_Textfilter, "tsbtn_Textfilter");
            this.tsbtn_Textfilter.Name = "tsbtn_Textfilter";
            this.tsbtn_Textfilter.Click += new System.EventHandler(this.tsbtn_Textfilter_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbtnDatenAktualisieren
            // 
            this.tsbtnDatenAktualisieren.Image = global::DrareVo.Properties.Resources.arrow_refresh;
            resources.ApplyResources(this.tsbtnDatenAktualisieren, "tsbtnDatenAktualisieren");
            this.tsbtnDatenAktualisieren.Name = "tsbtnDatenAktualisieren";
            this.tsbtnDatenAktualisieren.Click += new System.EventHandler(this.tsbtnDatenAktualisieren_Click);
            // 
            // scHorizontal
            // 
            resources.ApplyResources(this.scHorizontal, "scHorizontal");
            this.scHorizontal.Name = "scHorizontal";
            // 
            // scHorizontal.Panel1
            // 
            this.scHorizontal.Panel1.Controls.Add(this.scVertical);
            // 
            // scHorizontal.Panel2
            // 
            this.scHorizontal.Panel2.Controls.Add(this.toolStripContainer1);
            // 
            // cmStripCloseTab
            // 
            this.cmStripCloseTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.cmStripCloseTab.Name = "cmStripCloseTab";
            resources.ApplyResources(this.cmStripCloseTab, "cmStripCloseTab");
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            resources.ApplyResources(this.schließenToolStripMenuItem, "schließenToolStripMenuItem");
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // ssStatus
            // 
            resources.ApplyResources(this.ssStatus, "ssStatus");
            this.ssStatus.Name = "ssStatus";
            // 
            // toolBarFunktionen
            // 
            this.toolBarFunktionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSchliessen});
            resources.ApplyResources(this.toolBarFunktionen, "toolBarFunktionen");
            this.toolBarFunktionen.Name = "toolBarFunktionen";
            // 
            // tsbtnSchliessen
            // 
            this.tsbtnSchliessen.Image = global::DrareVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.tsbtnSchliessen, "tsbtnSchliessen");
            this.tsbtnSchliessen.Name = "tsbtnSchliessen";
            this.tsbtnSchliessen.Click += new System.EventHandler(this.tsbtnSchliessen_Click);
            // 
            // Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scHorizontal);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.toolBarFunktionen);
            this.Name = "Main";
            this.TabPageContextMenuStrip = this.cmStripCloseTab;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.scVertical.Panel1.ResumeLayout(false);
            this.scVertical.Panel2.ResumeLayout(false);
            this.scVertical.ResumeLayout(false);
            this.grpVerlauf.ResumeLayout(false);
            this.grpBarcode.ResumeLayout(false);
            this.pnlBarcode.ResumeLayout(false);
            this.pnlBarcode.PerformLayout();
            this.grpInfo.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vtStandortwechsel)).EndInit();
            this.cmStorno.ResumeLayout(false);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.scHorizontal.Panel1.ResumeLayout(false);
            this.scHorizontal.Panel2.ResumeLayout(false);
            this.scHorizontal.ResumeLayout(false);
            this.cmStripCloseTab.ResumeLayout(false);
            this.toolBarFunktionen.ResumeLayout(false);
            this.toolBarFunktionen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
