namespace ZenraVo.Forms.Verwaltung2.Warengruppen.WarengruppenDetails
{
    partial class WarengruppenDetails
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarengruppenDetails));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlZusatzfelder = new System.Windows.Forms.Panel();
            this.flowLayoutPanelZusatzfelder = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHeaderZusatzfelder = new System.Windows.Forms.Label();
            this.pnlStammdaten = new System.Windows.Forms.Panel();
            this.flowLayoutPanelStammdaten = new System.Windows.Forms.FlowLayoutPanel();
            this.feldEinfuegenIn = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldWGlang = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldWGkurz = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldNutzungsdauer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldGwg = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAktiv = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lblHeaderStammdaten = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
            this.pnlMain.SuspendLayout();
            this.pnlZusatzfelder.SuspendLayout();
            this.pnlStammdaten.SuspendLayout();
            this.flowLayoutPanelStammdaten.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Controls.Add(this.pnlZusatzfelder);
            this.pnlMain.Controls.Add(this.pnlStammdaten);
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlZusatzfelder
            // 
            resources.ApplyResources(this.pnlZusatzfelder, "pnlZusatzfelder");
            this.pnlZusatzfelder.BackColor = System.Drawing.Color.LightGray;
            this.pnlZusatzfelder.Controls.Add(this.flowLayoutPanelZusatzfelder);
            this.pnlZusatzfelder.Controls.Add(this.lblHeaderZusatzfelder);
            this.pnlZusatzfelder.Name = "pnlZusatzfelder";
            // 
            // flowLayoutPanelZusatzfelder
            // 
            resources.ApplyResources(this.flowLayoutPanelZusatzfelder, "flowLayoutPanelZusatzfelder");
            this.flowLayoutPanelZusatzfelder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flowLayoutPanelZusatzfelder.MinimumSize = new System.Drawing.Size(0, 20);
            this.flowLayoutPanelZusatzfelder.Name = "flowLayoutPanelZusatzfelder";
            // 
            // lblHeaderZusatzfelder
            // 
            this.lblHeaderZusatzfelder.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.lblHeaderZusatzfelder, "lblHeaderZusatzfelder");
            this.lblHeaderZusatzfelder.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblHeaderZusatzfelder.Name = "lblHeaderZusatzfelder";
            // 
            // pnlStammdaten
            // 
            resources.ApplyResources(this.pnlStammdaten, "pnlStammdaten");
            this.pnlStammdaten.BackColor = System.Drawing.Color.White;
            this.pnlStammdaten.Controls.Add(this.flowLayoutPanelStammdaten);
            this.pnlStammdaten.Controls.Add(this.lblHeaderStammdaten);
            this.pnlStammdaten.MinimumSize = new System.Drawing.Size(0, 60);
            this.pnlStammdaten.Name = "pnlStammdaten";
            // 
            // flowLayoutPanelStammdaten
            // 
            resources.ApplyResources(this.flowLayoutPanelStammdaten, "flowLayoutPanelStammdaten");
            this.flowLayoutPanelStammdaten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flowLayoutPanelStammdaten.Controls.Add(this.feldEinfuegenIn);
            this.flowLayoutPanelStammdaten.Controls.Add(this.feldWGlang);
            this.flowLayoutPanelStammdaten.Controls.Add(this.feldWGkurz);
            this.flowLayoutPanelStammdaten.Controls.Add(this.feldNutzungsdauer);
            this.flowLayoutPanelStammdaten.Controls.Add(this.feldGwg);
            this.flowLayoutPanelStammdaten.Controls.Add(this.feldAktiv);
            this.flowLayoutPanelStammdaten.MinimumSize = new System.Drawing.Size(0, 90);
            this.flowLayoutPanelStammdaten.Name = "flowLayoutPanelStammdaten";
            // 
            // feldEinfuegenIn
            // 
            this.feldEinfuegenIn.Anzahl_Zeilen = 1;
            this.feldEinfuegenIn.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldEinfuegenIn.AuswahlBoxSQL = null;
            this.feldEinfuegenIn.AuswahlBoxSQLSpalteID = null;
            this.feldEinfuegenIn.AuswahlBoxSQLSpaltenVisible = null;
            this.feldEinfuegenIn.AuswahlBoxSQLSpalteVALUE = null;
            this.feldEinfuegenIn.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldEinfuegenIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldEinfuegenIn.Berechtigt = true;
            resources.ApplyResources(this.feldEinfuegenIn, "feldEinfuegenIn");
            this.feldEinfuegenIn.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldEinfuegenIn.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldEinfuegenIn.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldEinfuegenIn.DatenTyp = "VARCHAR";
            this.feldEinfuegenIn.Default = null;
            this.feldEinfuegenIn.Editierbar = false;
            this.feldEinfuegenIn.FeldDefinitionID = 0;
            this.feldEinfuegenIn.Maskiert = false;
            this.feldEinfuegenIn.MaximaleBreite = false;
            this.feldEinfuegenIn.MaxLength = 100;
            this.feldEinfuegenIn.Name = "feldEinfuegenIn";
            this.feldEinfuegenIn.Pflichtfeld = false;
            this.feldEinfuegenIn.Regel = null;
            this.feldEinfuegenIn.RegelToolTip = null;
            this.feldEinfuegenIn.Sichtbar = true;
            this.feldEinfuegenIn.Spaltenname = "";
            this.feldEinfuegenIn.Wert = null;
            this.feldEinfuegenIn.WertID = null;
            this.feldEinfuegenIn.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.DetailsChanged);
            // 
            // feldWGlang
            // 
            this.feldWGlang.Anzahl_Zeilen = 1;
            this.feldWGlang.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldWGlang.AuswahlBoxSQL = null;
            this.feldWGlang.AuswahlBoxSQLSpalteID = null;
            this.feldWGlang.AuswahlBoxSQLSpaltenVisible = null;
            this.feldWGlang.AuswahlBoxSQLSpalteVALUE = null;
            this.feldWGlang.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldWGlang.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldWGlang.Berechtigt = true;
            resources.ApplyResources(this.feldWGlang, "feldWGlang");
            this.feldWGlang.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldWGlang.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldWGlang.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldWGlang.DatenTyp = "VARCHAR";
            this.feldWGlang.Default = null;
            this.feldWGlang.Editierbar = true;
            this.feldWGlang.FeldDefinitionID = 0;
            this.feldWGlang.Maskiert = false;
            this.feldWGlang.MaximaleBreite = false;
            this.feldWGlang.MaxLength = 100;
            this.feldWGlang.Name = "feldWGlang";
            this.feldWGlang.Pflichtfeld = true;
            this.feldWGlang.Regel = null;
            this.feldWGlang.RegelToolTip = null;
            this.feldWGlang.Sichtbar = true;
            this.feldWGlang.Spaltenname = "";
            this.feldWGlang.Wert = null;
            this.feldWGlang.WertID = null;
            this.feldWGlang.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.DetailsChanged);
            // 
            // feldWGkurz
            // 
            this.feldWGkurz.Anzahl_Zeilen = 1;
            this.feldWGkurz.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldWGkurz.AuswahlBoxSQL = null;
            this.feldWGkurz.AuswahlBoxSQLSpalteID = null;
            this.feldWGkurz.AuswahlBoxSQLSpaltenVisible = null;
            this.feldWGkurz.AuswahlBoxSQLSpalteVALUE = null;
            this.feldWGkurz.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldWGkurz.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldWGkurz.Berechtigt = true;
            resources.ApplyResources(this.feldWGkurz, "feldWGkurz");
            this.feldWGkurz.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldWGkurz.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldWGkurz.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldWGkurz.DatenTyp = "VARCHAR";
            this.feldWGkurz.Default = null;
            this.feldWGkurz.Editierbar = true;
            this.feldWGkurz.FeldDefinitionID = 0;
            this.feldWGkurz.Maskiert = false;
            this.feldWGkurz.MaximaleBreite = false;
            this.feldWGkurz.MaxLength = 50;
            this.feldWGkurz.Name = "feldWGkurz";
            this.feldWGkurz.Pflichtfeld = false;
            this.feldWGkurz.Regel = null;
            this.feldWGkurz.RegelToolTip = null;
            this.feldWGkurz.Sichtbar = true;
            this.feldWGkurz.Spaltenname = "";
            this.feldWGkurz.Wert = null;
            this.feldWGkurz.WertID = null;
            this.feldWGkurz.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.DetailsChanged);
            // 
            // feldNutzungsdauer
            // 
            this.feldNutzungsdauer.Anzahl_Zeilen = 1;
            this.feldNutzungsdauer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldNutzungsdauer.AuswahlBoxSQL = null;
            this.feldNutzungsdauer.AuswahlBoxSQLSpalteID = null;
            this.feldNutzungsdauer.AuswahlBoxSQLSpaltenVisible = null;
            this.feldNutzungsdauer.AuswahlBoxSQLSpalteVALUE = null;
            this.feldNutzungsdauer.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldNutzungsdauer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldNutzungsdauer.Berechtigt = true;
            resources.ApplyResources(this.feldNutzungsdauer, "feldNutzungsdauer");
            this.feldNutzungsdauer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldNutzungsdauer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldNutzungsdauer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldNutzungsdauer.DatenTyp = "VARCHAR";
            this.feldNutzungsdauer.Default = "0";
            this.feldNutzungsdauer.Editierbar = true;
            this.feldNutzungsdauer.FeldDefinitionID = 0;
            this.feldNutzungsdauer.Maskiert = false;
            this.feldNutzungsdauer.MaximaleBreite = false;
            this.feldNutzungsdauer.MaxLength = 8;
            this.feldNutzungsdauer.Name = "feldNutzungsdauer";
            this.feldNutzungsdauer.Pflichtfeld = true;
            this.feldNutzungsdauer.Regel = null;
            this.feldNutzungsdauer.RegelToolTip = null;
            this.feldNutzungsdauer.Sichtbar = true;
            this.feldNutzungsdauer.Spaltenname = "";
            this.feldNutzungsdauer.Wert = null;
            this.feldNutzungsdauer.WertID = null;
            this.feldNutzungsdauer.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.DetailsChanged);
            // 
            // feldGwg
            // 
            this.feldGwg.Anzahl_Zeilen = 1;
            this.feldGwg.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldGwg.AuswahlBoxSQL = null;
            this.feldGwg.AuswahlBoxSQLSpalteID = null;
            this.feldGwg.AuswahlBoxSQLSpaltenVisible = null;
            this.feldGwg.AuswahlBoxSQLSpalteVALUE = null;
            this.feldGwg.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldGwg.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldGwg.Berechtigt = true;
            resources.ApplyResources(this.feldGwg, "feldGwg");
            this.feldGwg.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldGwg.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldGwg.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldGwg.DatenTyp = "bit";
            this.feldGwg.Default = null;
            this.feldGwg.Editierbar = true;
            this.feldGwg.FeldDefinitionID = 0;
            this.feldGwg.Maskiert = false;
            this.feldGwg.MaximaleBreite = false;
            this.feldGwg.MaxLength = 100;
            this.feldGwg.Name = "feldGwg";
            this.feldGwg.Pflichtfeld = false;
            this.feldGwg.Regel = null;
            this.feldGwg.RegelToolTip = null;
            this.feldGwg.Sichtbar = true;
            this.feldGwg.Spaltenname = "";
            this.feldGwg.Wert = null;
            this.feldGwg.WertID = null;
            this.feldGwg.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.DetailsChanged);
            // 
            // feldAktiv
            // 
            this.feldAktiv.Anzahl_Zeilen = 1;
            this.feldAktiv.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAktiv.AuswahlBoxSQL = null;
            this.feldAktiv.AuswahlBoxSQLSpalteID = null;
            this.feldAktiv.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAktiv.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAktiv.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldAktiv.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.Berechtigt = true;
            resources.ApplyResources(this.feldAktiv, "feldAktiv");
            this.feldAktiv.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAktiv.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAktiv.DatenTyp = "bit";
            this.feldAktiv.Default = null;
            this.feldAktiv.Editierbar = true;
            this.feldAktiv.FeldDefinitionID = 0;
            this.feldAktiv.Maskiert = false;
            this.feldAktiv.MaximaleBreite = false;
            this.feldAktiv.MaxLength = 100;
            this.feldAktiv.Name = "feldAktiv";
            this.feldAktiv.Pflichtfeld = false;
            this.feldAktiv.Regel = null;
            this.feldAktiv.RegelToolTip = null;
            this.feldAktiv.Sichtbar = true;
            this.feldAktiv.Spaltenname = "";
            this.feldAktiv.Wert = null;
            this.feldAktiv.WertID = null;
            this.feldAktiv.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.DetailsChanged);
            // 
            // lblHeaderStammdaten
            // 
            this.lblHeaderStammdaten.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.lblHeaderStammdaten, "lblHeaderStammdaten");
            this.lblHeaderStammdaten.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblHeaderStammdaten.Name = "lblHeaderStammdaten";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave,
            this.toolStripSeparator1,
            this.tsbtnDelete,
            this.tsbtnClose});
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
            // tsbtnDelete
            // 
            this.tsbtnDelete.Image = ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.tsbtnDelete, "tsbtnDelete");
            this.tsbtnDelete.Name = "tsbtnDelete";
            this.tsbtnDelete.Click += new System.EventHandler(this.tsbtnDelete_Click);
            // 
            // tsbtnClose
            // 
            this.tsbtnClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnClose.Image = ZenraVo.Properties.Resources.GlobalOK;
            resources.ApplyResources(this.tsbtnClose, "tsbtnClose");
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // WarengruppenDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.toolStrip1);
            this.Name = "WarengruppenDetails";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlZusatzfelder.ResumeLayout(false);
            this.pnlZusatzfelder.PerformLayout();
            this.pnlStammdaten.ResumeLayout(false);
            this.pnlStammdaten.PerformLayout();
            this.flowLayoutPanelStammdaten.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlZusatzfelder;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelZusatzfelder;
        private System.Windows.Forms.Panel pnlStammdaten;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelStammdaten;
        private System.Windows.Forms.Label lblHeaderStammdaten;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripButton tsbtnDelete;
        private System.Windows.Forms.ToolStripButton tsbtnClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ZenraVo.CTR.HuDatenfeldDyn feldEinfuegenIn;
        private ZenraVo.CTR.HuDatenfeldDyn feldWGlang;
        private ZenraVo.CTR.HuDatenfeldDyn feldWGkurz;
        private ZenraVo.CTR.HuDatenfeldDyn feldNutzungsdauer;
        private ZenraVo.CTR.HuDatenfeldDyn feldGwg;
        private ZenraVo.CTR.HuDatenfeldDyn feldAktiv;
        public System.Windows.Forms.Label lblHeaderZusatzfelder;
    }
}
