namespace ZenraVo.Forms.Brandschau
{
    partial class BrandschauDefinition
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrandschauDefinition));
            this.lvAuswahl = new System.Windows.Forms.ListView();
            this.colText = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.entfernenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ausgewählteAuflageAnpassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.textbausteine1 = new ZenraVo.Forms.Brandschau.Controls.Textbausteine();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtn_abschliessen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAuflageBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.txtHinweise = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.huDatenfeldZeitIntervall = new ZenraVo.CTR.HuDatenfeldIntervall();
            this.feldAnlass = new ZenraVo.CTR.HuDatenfeldDyn();
            this.huDatenfeldNutzungsart = new ZenraVo.CTR.HuDatenfeldDyn();
            this.huDatenfeldObjekt = new ZenraVo.CTR.HuDatenfeldDyn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
            this.tsbtnSchliessen = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.contextMenuStrip2.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolBarFunktionen.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvAuswahl
            // 
            this.lvAuswahl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colText});
            this.lvAuswahl.ContextMenuStrip = this.contextMenuStrip2;
            resources.ApplyResources(this.lvAuswahl, "lvAuswahl");
            this.lvAuswahl.FullRowSelect = true;
            this.lvAuswahl.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("lvAuswahl.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("lvAuswahl.Groups1")))});
            this.lvAuswahl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvAuswahl.HideSelection = false;
            this.lvAuswahl.MultiSelect = false;
            this.lvAuswahl.Name = "lvAuswahl";
            this.lvAuswahl.UseCompatibleStateImageBehavior = false;
            this.lvAuswahl.View = System.Windows.Forms.View.Details;
            this.lvAuswahl.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvAuswahl_ItemChecked);
            this.lvAuswahl.SelectedIndexChanged += new System.EventHandler(this.lvAuswahl_SelectedIndexChanged);
            this.lvAuswahl.SizeChanged += new System.EventHandler(this.lvAuswahl_SizeChanged);
            this.lvAuswahl.DoubleClick += new System.EventHandler(this.lvAuswahl_DoubleClick);
            // 
            // colText
            // 
            resources.ApplyResources(this.colText, "colText");
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.entfernenToolStripMenuItem,
            this.ausgewählteAuflageAnpassenToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            // 
            // entfernenToolStripMenuItem
            // 
            this.entfernenToolStripMenuItem.Name = "entfernenToolStripMenuItem";
            resources.ApplyResources(this.entfernenToolStripMenuItem, "entfernenToolStripMenuItem");
            this.entfernenToolStripMenuItem.Click += new System.EventHandler(this.entfernenToolStripMenuItem_Click);
            // 
            // ausgewählteAuflageAnpassenToolStripMenuItem
            // 
            this.ausgewählteAuflageAnpassenToolStripMenuItem.Name = "ausgewählteAuflageAnpassenToolStripMenuItem";
            resources.ApplyResources(this.ausgewählteAuflageAnpassenToolStripMenuItem, "ausgewählteAuflageAnpassenToolStripMenuItem");
            this.ausgewählteAuflageAnpassenToolStripMenuItem.Click += new System.EventHandler(this.tsbtnAuflageBearbeiten_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.splitter1);
            this.pnlLeft.Controls.Add(this.lvAuswahl);
            this.pnlLeft.Controls.Add(this.textbausteine1);
            this.pnlLeft.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Name = "pnlLeft";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // textbausteine1
            // 
            this.textbausteine1.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.textbausteine1, "textbausteine1");
            this.textbausteine1.Name = "textbausteine1";
            this.textbausteine1.Load += new System.EventHandler(this.textbausteine1_Load);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_abschliessen,
            this.tsbtnSave,
            this.toolStripSeparator1,
            this.tsbtnAuflageBearbeiten,
            this.toolStripSeparator3,
            this.toolStripButton1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtn_abschliessen
            // 
            this.tsbtn_abschliessen.Image = global::ZenraVo.Properties.Resources.GlobalOK;
            resources.ApplyResources(this.tsbtn_abschliessen, "tsbtn_abschliessen");
            this.tsbtn_abschliessen.Name = "tsbtn_abschliessen";
            this.tsbtn_abschliessen.Click += new System.EventHandler(this.tsbtn_abschliessen_Click);
            // 
            // tsbtnSave
            // 
            resources.ApplyResources(this.tsbtnSave, "tsbtnSave");
            this.tsbtnSave.Image = global::ZenraVo.Properties.Resources.GlobalSave;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnAuflageBearbeiten
            // 
            this.tsbtnAuflageBearbeiten.Image = global::ZenraVo.Properties.Resources.GlobalEdit;
            resources.ApplyResources(this.tsbtnAuflageBearbeiten, "tsbtnAuflageBearbeiten");
            this.tsbtnAuflageBearbeiten.Name = "tsbtnAuflageBearbeiten";
            this.tsbtnAuflageBearbeiten.Click += new System.EventHandler(this.tsbtnAuflageBearbeiten_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::ZenraVo.Properties.Resources.GlobalPrint;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // txtHinweise
            // 
            resources.ApplyResources(this.txtHinweise, "txtHinweise");
            this.txtHinweise.Name = "txtHinweise";
            this.txtHinweise.TextChanged += new System.EventHandler(this.txtHinweise_TextChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlHeader.Controls.Add(this.groupBox3);
            this.pnlHeader.Controls.Add(this.panel1);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox3.Controls.Add(this.huDatenfeldZeitIntervall);
            this.groupBox3.Controls.Add(this.feldAnlass);
            this.groupBox3.Controls.Add(this.huDatenfeldNutzungsart);
            this.groupBox3.Controls.Add(this.huDatenfeldObjekt);
            this.groupBox3.Controls.Add(this.txtHinweise);
            this.groupBox3.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // huDatenfeldZeitIntervall
            // 
            this.huDatenfeldZeitIntervall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitIntervall.Bezeichnung = "Intervall";
            this.huDatenfeldZeitIntervall.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitIntervall.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.huDatenfeldZeitIntervall.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this.huDatenfeldZeitIntervall, "huDatenfeldZeitIntervall");
            this.huDatenfeldZeitIntervall.Name = "huDatenfeldZeitIntervall";
            this.huDatenfeldZeitIntervall.Pflichtfeld = true;
            this.huDatenfeldZeitIntervall.Regel = null;
            this.huDatenfeldZeitIntervall.RegelToolTip = null;
            this.huDatenfeldZeitIntervall.Wert = null;
            // 
            // feldAnlass
            // 
            this.feldAnlass.Anzahl_Zeilen = 1;
            this.feldAnlass.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAnlass.AuswahlBoxSQL = "Select Anlass from TBL_BRANDSCHAUANLAESSE";
            this.feldAnlass.AuswahlBoxSQLSpalteID = "Anlass";
            this.feldAnlass.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Anlass"};
            this.feldAnlass.AuswahlBoxSQLSpalteVALUE = "Anlass";
            this.feldAnlass.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Auswahlliste;
            this.feldAnlass.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAnlass.Berechtigt = true;
            resources.ApplyResources(this.feldAnlass, "feldAnlass");
            this.feldAnlass.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAnlass.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldAnlass.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAnlass.DatenTyp = "VARCHAR";
            this.feldAnlass.Default = null;
            this.feldAnlass.Editierbar = false;
            this.feldAnlass.FeldDefinitionID = 0;
            this.feldAnlass.Maskiert = false;
            this.feldAnlass.MaximaleBreite = false;
            this.feldAnlass.MaxLength = 100;
            this.feldAnlass.Name = "feldAnlass";
            this.feldAnlass.Pflichtfeld = true;
            this.feldAnlass.Regel = null;
            this.feldAnlass.RegelToolTip = null;
            this.feldAnlass.Sichtbar = true;
            this.feldAnlass.Spaltenname = "";
            this.feldAnlass.Wert = null;
            this.feldAnlass.WertID = null;
            this.feldAnlass.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldAnlass_HasChanged);
            // 
            // huDatenfeldNutzungsart
            // 
            this.huDatenfeldNutzungsart.Anzahl_Zeilen = 1;
            this.huDatenfeldNutzungsart.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldNutzungsart.AuswahlBoxSQL = null;
            this.huDatenfeldNutzungsart.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldNutzungsart.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldNutzungsart.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldNutzungsart.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.huDatenfeldNutzungsart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldNutzungsart.Berechtigt = true;
            resources.ApplyResources(this.huDatenfeldNutzungsart, "huDatenfeldNutzungsart");
            this.huDatenfeldNutzungsart.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldNutzungsart.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldNutzungsart.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldNutzungsart.DatenTyp = "VARCHAR";
            this.huDatenfeldNutzungsart.Default = null;
            this.huDatenfeldNutzungsart.Editierbar = false;
            this.huDatenfeldNutzungsart.FeldDefinitionID = 0;
            this.huDatenfeldNutzungsart.Maskiert = false;
            this.huDatenfeldNutzungsart.MaximaleBreite = false;
            this.huDatenfeldNutzungsart.MaxLength = 100;
            this.huDatenfeldNutzungsart.Name = "huDatenfeldNutzungsart";
            this.huDatenfeldNutzungsart.Pflichtfeld = false;
            this.huDatenfeldNutzungsart.Regel = null;
            this.huDatenfeldNutzungsart.RegelToolTip = null;
            this.huDatenfeldNutzungsart.Sichtbar = true;
            this.huDatenfeldNutzungsart.Spaltenname = "";
            this.huDatenfeldNutzungsart.Wert = null;
            this.huDatenfeldNutzungsart.WertID = null;
            // 
            // huDatenfeldObjekt
            // 
            this.huDatenfeldObjekt.Anzahl_Zeilen = 1;
            this.huDatenfeldObjekt.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldObjekt.AuswahlBoxSQL = null;
            this.huDatenfeldObjekt.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldObjekt.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldObjekt.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldObjekt.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.huDatenfeldObjekt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldObjekt.Berechtigt = true;
            resources.ApplyResources(this.huDatenfeldObjekt, "huDatenfeldObjekt");
            this.huDatenfeldObjekt.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldObjekt.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldObjekt.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldObjekt.DatenTyp = "VARCHAR";
            this.huDatenfeldObjekt.Default = null;
            this.huDatenfeldObjekt.Editierbar = false;
            this.huDatenfeldObjekt.FeldDefinitionID = 0;
            this.huDatenfeldObjekt.Maskiert = false;
            this.huDatenfeldObjekt.MaximaleBreite = false;
            this.huDatenfeldObjekt.MaxLength = 100;
            this.huDatenfeldObjekt.Name = "huDatenfeldObjekt";
            this.huDatenfeldObjekt.Pflichtfeld = false;
            this.huDatenfeldObjekt.Regel = null;
            this.huDatenfeldObjekt.RegelToolTip = null;
            this.huDatenfeldObjekt.Sichtbar = true;
            this.huDatenfeldObjekt.Spaltenname = "";
            this.huDatenfeldObjekt.Wert = null;
            this.huDatenfeldObjekt.WertID = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolBarFunktionen);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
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
            this.tsbtnSchliessen.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.tsbtnSchliessen, "tsbtnSchliessen");
            this.tsbtnSchliessen.Name = "tsbtnSchliessen";
            this.tsbtnSchliessen.Click += new System.EventHandler(this.tsbtnSchliessen_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            resources.ApplyResources(this.schließenToolStripMenuItem, "schließenToolStripMenuItem");
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // BrandschauDefinition
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.statusStrip1);
            this.Name = "BrandschauDefinition";
            this.TabPageContextMenuStrip = this.contextMenuStrip1;
            this.TabText = "Brandschutztechnische Stellungname";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrandschauDefinition_FormClosing);
            this.contextMenuStrip2.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolBarFunktionen.ResumeLayout(false);
            this.toolBarFunktionen.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvAuswahl;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.TextBox txtHinweise;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ColumnHeader colText;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldObjekt;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldNutzungsart;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.Splitter splitter1;
        private ZenraVo.Forms.Brandschau.Controls.Textbausteine textbausteine1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnAuflageBearbeiten;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem entfernenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ausgewählteAuflageAnpassenToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtn_abschliessen;
        private ZenraVo.CTR.HuDatenfeldDyn feldAnlass;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolBarFunktionen;
        private System.Windows.Forms.ToolStripButton tsbtnSchliessen;
        private ZenraVo.CTR.HuDatenfeldIntervall huDatenfeldZeitIntervall;
    }
}
