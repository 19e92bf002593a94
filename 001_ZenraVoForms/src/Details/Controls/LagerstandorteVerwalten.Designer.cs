namespace ZenraVo.Forms.Details.Controls
{
    partial class LagerstandorteVerwalten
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LagerstandorteVerwalten));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.feldInventarnummer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.miroVex1 = new ZenraVo.CTR.MiroVex();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lv_Lagerstandorte = new System.Windows.Forms.ListView();
            this.colInventarnummer = new System.Windows.Forms.ColumnHeader();
            this.colWarengruppe = new System.Windows.Forms.ColumnHeader();
            this.colStandort = new System.Windows.Forms.ColumnHeader();
            this.colSollmenge = new System.Windows.Forms.ColumnHeader();
            this.colWarnmenge = new System.Windows.Forms.ColumnHeader();
            this.colMindestmenge = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lagerstandortEntfernenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlStandortauswahl = new System.Windows.Forms.Panel();
            this.btnAddLagerstandort = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.feld_Mindestmenge = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Warnmenge = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Sollmenge = new ZenraVo.CTR.HuDatenfeldDyn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbInventarDetails = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.miroVex1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlStandortauswahl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbInventarDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.feldInventarnummer);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // feldInventarnummer
            // 
            this.feldInventarnummer.Anzahl_Zeilen = 1;
            this.feldInventarnummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldInventarnummer.AuswahlBoxSQL = "Select ID,Inventarnummer,Bezeichnung from TBL_INVENTAR";
            this.feldInventarnummer.AuswahlBoxSQLSpalteID = "ID";
            this.feldInventarnummer.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Inventarnummer",
        "Bezeichnung"};
            this.feldInventarnummer.AuswahlBoxSQLSpalteVALUE = "Inventarnummer";
            this.feldInventarnummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.feldInventarnummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldInventarnummer.Berechtigt = true;
            resources.ApplyResources(this.feldInventarnummer, "feldInventarnummer");
            this.feldInventarnummer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldInventarnummer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldInventarnummer.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldInventarnummer.DatenTyp = "VARCHAR";
            this.feldInventarnummer.Default = null;
            this.feldInventarnummer.Editierbar = true;
            this.feldInventarnummer.FeldDefinitionID = 0;
            this.feldInventarnummer.Maskiert = false;
            this.feldInventarnummer.MaximaleBreite = false;
            this.feldInventarnummer.MaxLength = 450;
            this.feldInventarnummer.Name = "feldInventarnummer";
            this.feldInventarnummer.Pflichtfeld = false;
            this.feldInventarnummer.Regel = null;
            this.feldInventarnummer.RegelToolTip = null;
            this.feldInventarnummer.Sichtbar = true;
            this.feldInventarnummer.Spaltenname = "";
            this.feldInventarnummer.Wert = null;
            this.feldInventarnummer.WertID = null;
            this.feldInventarnummer.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldInventarnummer_HasChanged);
            // 
            // miroVex1
            // 
            this.miroVex1.AllowDrop = true;
            this.miroVex1.ClipboardInsertActive = false;
            resources.ApplyResources(this.miroVex1, "miroVex1");
            this.miroVex1.Name = "miroVex1";
            this.miroVex1.SelektionsSuche = false;
            this.miroVex1.ShowColumnOptions = false;
            this.miroVex1.UseCellWidgets = true;
            this.miroVex1.UserRights = null;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lv_Lagerstandorte);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlStandortauswahl);
            this.splitContainer1.TabStop = false;
            // 
            // lv_Lagerstandorte
            // 
            this.lv_Lagerstandorte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colInventarnummer,
            this.colWarengruppe,
            this.colStandort,
            this.colSollmenge,
            this.colWarnmenge,
            this.colMindestmenge});
            this.lv_Lagerstandorte.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.lv_Lagerstandorte, "lv_Lagerstandorte");
            this.lv_Lagerstandorte.FullRowSelect = true;
            this.lv_Lagerstandorte.HideSelection = false;
            this.lv_Lagerstandorte.Name = "lv_Lagerstandorte";
            this.lv_Lagerstandorte.TabStop = false;
            this.lv_Lagerstandorte.UseCompatibleStateImageBehavior = false;
            this.lv_Lagerstandorte.View = System.Windows.Forms.View.Details;
            this.lv_Lagerstandorte.SelectedIndexChanged += new System.EventHandler(this.lv_Lagerstandorte_SelectedIndexChanged);
            // 
            // colInventarnummer
            // 
            resources.ApplyResources(this.colInventarnummer, "colInventarnummer");
            // 
            // colWarengruppe
            // 
            resources.ApplyResources(this.colWarengruppe, "colWarengruppe");
            // 
            // colStandort
            // 
            resources.ApplyResources(this.colStandort, "colStandort");
            // 
            // colSollmenge
            // 
            resources.ApplyResources(this.colSollmenge, "colSollmenge");
            // 
            // colWarnmenge
            // 
            resources.ApplyResources(this.colWarnmenge, "colWarnmenge");
            // 
            // colMindestmenge
            // 
            resources.ApplyResources(this.colMindestmenge, "colMindestmenge");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lagerstandortEntfernenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // lagerstandortEntfernenToolStripMenuItem
            // 
            this.lagerstandortEntfernenToolStripMenuItem.Name = "lagerstandortEntfernenToolStripMenuItem";
            resources.ApplyResources(this.lagerstandortEntfernenToolStripMenuItem, "lagerstandortEntfernenToolStripMenuItem");
            this.lagerstandortEntfernenToolStripMenuItem.Click += new System.EventHandler(this.lagerstandortEntfernenToolStripMenuItem_Click);
            // 
            // pnlStandortauswahl
            // 
            this.pnlStandortauswahl.Controls.Add(this.btnAddLagerstandort);
            this.pnlStandortauswahl.Controls.Add(this.btnCancel);
            this.pnlStandortauswahl.Controls.Add(this.feld_Mindestmenge);
            this.pnlStandortauswahl.Controls.Add(this.feld_Warnmenge);
            this.pnlStandortauswahl.Controls.Add(this.feld_Sollmenge);
            resources.ApplyResources(this.pnlStandortauswahl, "pnlStandortauswahl");
            this.pnlStandortauswahl.Name = "pnlStandortauswahl";
            // 
            // btnAddLagerstandort
            // 
            resources.ApplyResources(this.btnAddLagerstandort, "btnAddLagerstandort");
            this.btnAddLagerstandort.Name = "btnAddLagerstandort";
            this.btnAddLagerstandort.UseVisualStyleBackColor = true;
            this.btnAddLagerstandort.Click += new System.EventHandler(this.btnAddLagerstandort_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // feld_Mindestmenge
            // 
            this.feld_Mindestmenge.Anzahl_Zeilen = 1;
            this.feld_Mindestmenge.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Mindestmenge.AuswahlBoxSQL = null;
            this.feld_Mindestmenge.AuswahlBoxSQLSpalteID = null;
            this.feld_Mindestmenge.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Mindestmenge.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Mindestmenge.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feld_Mindestmenge.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Mindestmenge.Berechtigt = true;
            resources.ApplyResources(this.feld_Mindestmenge, "feld_Mindestmenge");
            this.feld_Mindestmenge.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Mindestmenge.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Mindestmenge.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_Mindestmenge.DatenTyp = "varchar";
            this.feld_Mindestmenge.Default = null;
            this.feld_Mindestmenge.Editierbar = true;
            this.feld_Mindestmenge.FeldDefinitionID = 0;
            this.feld_Mindestmenge.Maskiert = false;
            this.feld_Mindestmenge.MaximaleBreite = false;
            this.feld_Mindestmenge.MaxLength = 8;
            this.feld_Mindestmenge.Name = "feld_Mindestmenge";
            this.feld_Mindestmenge.Pflichtfeld = true;
            this.feld_Mindestmenge.Regel = null;
            this.feld_Mindestmenge.RegelToolTip = null;
            this.feld_Mindestmenge.Sichtbar = true;
            this.feld_Mindestmenge.Spaltenname = "";
            this.feld_Mindestmenge.Wert = null;
            this.feld_Mindestmenge.WertID = null;
            this.feld_Mindestmenge.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.somethinghasChanged);
            // 
            // feld_Warnmenge
            // 
            this.feld_Warnmenge.Anzahl_Zeilen = 1;
            this.feld_Warnmenge.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Warnmenge.AuswahlBoxSQL = null;
            this.feld_Warnmenge.AuswahlBoxSQLSpalteID = null;
            this.feld_Warnmenge.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Warnmenge.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Warnmenge.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feld_Warnmenge.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Warnmenge.Berechtigt = true;
            resources.ApplyResources(this.feld_Warnmenge, "feld_Warnmenge");
            this.feld_Warnmenge.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Warnmenge.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Warnmenge.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_Warnmenge.DatenTyp = "varchar";
            this.feld_Warnmenge.Default = null;
            this.feld_Warnmenge.Editierbar = true;
            this.feld_Warnmenge.FeldDefinitionID = 0;
            this.feld_Warnmenge.Maskiert = false;
            this.feld_Warnmenge.MaximaleBreite = false;
            this.feld_Warnmenge.MaxLength = 150;
            this.feld_Warnmenge.Name = "feld_Warnmenge";
            this.feld_Warnmenge.Pflichtfeld = true;
            this.feld_Warnmenge.Regel = null;
            this.feld_Warnmenge.RegelToolTip = null;
            this.feld_Warnmenge.Sichtbar = true;
            this.feld_Warnmenge.Spaltenname = "Bezeichnung";
            this.feld_Warnmenge.Wert = null;
            this.feld_Warnmenge.WertID = null;
            this.feld_Warnmenge.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.somethinghasChanged);
            // 
            // feld_Sollmenge
            // 
            this.feld_Sollmenge.Anzahl_Zeilen = 1;
            this.feld_Sollmenge.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Sollmenge.AuswahlBoxSQL = null;
            this.feld_Sollmenge.AuswahlBoxSQLSpalteID = null;
            this.feld_Sollmenge.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Sollmenge.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Sollmenge.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feld_Sollmenge.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Sollmenge.Berechtigt = true;
            resources.ApplyResources(this.feld_Sollmenge, "feld_Sollmenge");
            this.feld_Sollmenge.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Sollmenge.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Sollmenge.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_Sollmenge.DatenTyp = "INTEGER";
            this.feld_Sollmenge.Default = null;
            this.feld_Sollmenge.Editierbar = true;
            this.feld_Sollmenge.FeldDefinitionID = 0;
            this.feld_Sollmenge.Maskiert = false;
            this.feld_Sollmenge.MaximaleBreite = false;
            this.feld_Sollmenge.MaxLength = 50;
            this.feld_Sollmenge.Name = "feld_Sollmenge";
            this.feld_Sollmenge.Pflichtfeld = true;
            this.feld_Sollmenge.Regel = null;
            this.feld_Sollmenge.RegelToolTip = null;
            this.feld_Sollmenge.Sichtbar = true;
            this.feld_Sollmenge.Spaltenname = "Inventarnummer";
            this.feld_Sollmenge.Wert = null;
            this.feld_Sollmenge.WertID = null;
            this.feld_Sollmenge.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.somethinghasChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // gbInventarDetails
            // 
            this.gbInventarDetails.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.gbInventarDetails, "gbInventarDetails");
            this.gbInventarDetails.Name = "gbInventarDetails";
            this.gbInventarDetails.TabStop = false;
            // 
            // LagerstandorteVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbInventarDetails);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LagerstandorteVerwalten";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.LagerstandorteVerwalten_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.miroVex1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlStandortauswahl.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbInventarDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ZenraVo.CTR.MiroVex miroVex1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlStandortauswahl;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Mindestmenge;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Warnmenge;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Sollmenge;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAddLagerstandort;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem lagerstandortEntfernenToolStripMenuItem;
        private System.Windows.Forms.ListView lv_Lagerstandorte;
        private System.Windows.Forms.ColumnHeader colStandort;
        private System.Windows.Forms.ColumnHeader colSollmenge;
        private System.Windows.Forms.ColumnHeader colWarnmenge;
        private System.Windows.Forms.ColumnHeader colMindestmenge;
        private System.Windows.Forms.GroupBox gbInventarDetails;
        private System.Windows.Forms.ColumnHeader colInventarnummer;
        private System.Windows.Forms.ColumnHeader colWarengruppe;
        private ZenraVo.CTR.HuDatenfeldDyn feldInventarnummer;
    }
}
