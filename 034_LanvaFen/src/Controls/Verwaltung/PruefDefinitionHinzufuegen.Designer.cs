namespace LanvaFen.Controls.Verwaltung {
    partial class PruefDefinitionHinzufuegen {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PruefDefinitionHinzufuegen));
            this.label1 = new System.Windows.Forms.Label();
            this.btnHinzufuegen = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Suche = new System.Windows.Forms.TextBox();
            this.lblFeldwertBasis = new System.Windows.Forms.Label();
            this.radioButtonBasisFeldwert = new System.Windows.Forms.RadioButton();
            this.radioButtonBasisIntervall = new System.Windows.Forms.RadioButton();
            this.groupBoxTrigger = new System.Windows.Forms.GroupBox();
            this.checkBoxTriggerFeldwertEnabled = new System.Windows.Forms.CheckBox();
            this.checkBoxTriggerDatumEnabled = new System.Windows.Forms.CheckBox();
            this.groupBoxTriggerFeldwert = new System.Windows.Forms.GroupBox();
            this.elnonoTriggerFeldwertName = new ZenraVo.CTR.HuDatenfeldDyn();
            this.huDatenfeldFeldwert = new LanvaFen.CTR.HuDatenfeldFeldwert();
            this.huDatenfeldDynWertIntervall = new ZenraVo.CTR.HuDatenfeldDyn();
            this.huDatenfeldDynFeldwertWarnIntervall = new ZenraVo.CTR.HuDatenfeldDyn();
            this.groupBoxTriggerDatum = new System.Windows.Forms.GroupBox();
            this.huDatenfeldZeitIntervallWarnung = new ZenraVo.CTR.HuDatenfeldIntervall();
            this.elnonoTriggerZeitintervallName = new ZenraVo.CTR.HuDatenfeldDyn();
            this.huDatenfeldZeitIntervall = new ZenraVo.CTR.HuDatenfeldIntervall();
            this.feldStatusAuswirkung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lvPruefDefinitionen = new ZenraVo.CTR.ElnoNoListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.groupBoxTrigger.SuspendLayout();
            this.groupBoxTriggerFeldwert.SuspendLayout();
            this.groupBoxTriggerDatum.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnHinzufuegen
            // 
            resources.ApplyResources(this.btnHinzufuegen, "btnHinzufuegen");
            this.btnHinzufuegen.Name = "btnHinzufuegen";
            this.btnHinzufuegen.UseVisualStyleBackColor = true;
            this.btnHinzufuegen.Click += new System.EventHandler(this.btnHinzufuegen_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_Suche
            // 
            this.txt_Suche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txt_Suche, "txt_Suche");
            this.txt_Suche.Name = "txt_Suche";
            this.txt_Suche.TextChanged += new System.EventHandler(this.txtSuche_TextChanged);
            // 
            // lblFeldwertBasis
            // 
            this.lblFeldwertBasis.AutoEllipsis = true;
            resources.ApplyResources(this.lblFeldwertBasis, "lblFeldwertBasis");
            this.lblFeldwertBasis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFeldwertBasis.ForeColor = System.Drawing.Color.Black;
            this.lblFeldwertBasis.MaximumSize = new System.Drawing.Size(168, 400);
            this.lblFeldwertBasis.MinimumSize = new System.Drawing.Size(168, 20);
            this.lblFeldwertBasis.Name = "lblFeldwertBasis";
            // 
            // radioButtonBasisFeldwert
            // 
            resources.ApplyResources(this.radioButtonBasisFeldwert, "radioButtonBasisFeldwert");
            this.radioButtonBasisFeldwert.Name = "radioButtonBasisFeldwert";
            this.radioButtonBasisFeldwert.UseVisualStyleBackColor = true;
            // 
            // radioButtonBasisIntervall
            // 
            resources.ApplyResources(this.radioButtonBasisIntervall, "radioButtonBasisIntervall");
            this.radioButtonBasisIntervall.Name = "radioButtonBasisIntervall";
            this.radioButtonBasisIntervall.UseVisualStyleBackColor = true;
            // 
            // groupBoxTrigger
            // 
            this.groupBoxTrigger.Controls.Add(this.checkBoxTriggerFeldwertEnabled);
            this.groupBoxTrigger.Controls.Add(this.checkBoxTriggerDatumEnabled);
            this.groupBoxTrigger.Controls.Add(this.groupBoxTriggerFeldwert);
            this.groupBoxTrigger.Controls.Add(this.groupBoxTriggerDatum);
            resources.ApplyResources(this.groupBoxTrigger, "groupBoxTrigger");
            this.groupBoxTrigger.Name = "groupBoxTrigger";
            this.groupBoxTrigger.TabStop = false;
            // 
            // checkBoxTriggerFeldwertEnabled
            // 
            resources.ApplyResources(this.checkBoxTriggerFeldwertEnabled, "checkBoxTriggerFeldwertEnabled");
            this.checkBoxTriggerFeldwertEnabled.Name = "checkBoxTriggerFeldwertEnabled";
            this.checkBoxTriggerFeldwertEnabled.UseVisualStyleBackColor = true;
            this.checkBoxTriggerFeldwertEnabled.CheckedChanged += new System.EventHandler(this.checkBoxTriggerFeldwertEnabled_CheckedChanged);
            // 
            // checkBoxTriggerDatumEnabled
            // 
            resources.ApplyResources(this.checkBoxTriggerDatumEnabled, "checkBoxTriggerDatumEnabled");
            this.checkBoxTriggerDatumEnabled.Checked = true;
            this.checkBoxTriggerDatumEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTriggerDatumEnabled.Name = "checkBoxTriggerDatumEnabled";
            this.checkBoxTriggerDatumEnabled.UseVisualStyleBackColor = true;
            this.checkBoxTriggerDatumEnabled.CheckedChanged += new System.EventHandler(this.checkBoxTriggerDatumEnabled_CheckedChanged);
            // 
            // groupBoxTriggerFeldwert
            // 
            this.groupBoxTriggerFeldwert.Controls.Add(this.elnonoTriggerFeldwertName);
            this.groupBoxTriggerFeldwert.Controls.Add(this.radioButtonBasisFeldwert);
            this.groupBoxTriggerFeldwert.Controls.Add(this.huDatenfeldFeldwert);
            this.groupBoxTriggerFeldwert.Controls.Add(this.radioButtonBasisIntervall);
            this.groupBoxTriggerFeldwert.Controls.Add(this.lblFeldwertBasis);
            this.groupBoxTriggerFeldwert.Controls.Add(this.huDatenfeldDynWertIntervall);
            this.groupBoxTriggerFeldwert.Controls.Add(this.huDatenfeldDynFeldwertWarnIntervall);
            resources.ApplyResources(this.groupBoxTriggerFeldwert, "groupBoxTriggerFeldwert");
            this.groupBoxTriggerFeldwert.Name = "groupBoxTriggerFeldwert";
            this.groupBoxTriggerFeldwert.TabStop = false;
            // 
            // elnonoTriggerFeldwertName
            // 
            this.elnonoTriggerFeldwertName.Anzahl_Zeilen = 1;
            this.elnonoTriggerFeldwertName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.elnonoTriggerFeldwertName.AuswahlBoxSQL = null;
            this.elnonoTriggerFeldwertName.AuswahlBoxSQLSpalteID = null;
            this.elnonoTriggerFeldwertName.AuswahlBoxSQLSpaltenVisible = null;
            this.elnonoTriggerFeldwertName.AuswahlBoxSQLSpalteVALUE = null;
            this.elnonoTriggerFeldwertName.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.elnonoTriggerFeldwertName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.elnonoTriggerFeldwertName.Berechtigt = true;
            resources.ApplyResources(this.elnonoTriggerFeldwertName, "elnonoTriggerFeldwertName");
            this.elnonoTriggerFeldwertName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.elnonoTriggerFeldwertName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.elnonoTriggerFeldwertName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.elnonoTriggerFeldwertName.DatenTyp = "VARCHAR";
            this.elnonoTriggerFeldwertName.Default = null;
            this.elnonoTriggerFeldwertName.Editierbar = true;
            this.elnonoTriggerFeldwertName.FeldDefinitionID = 0;
            this.elnonoTriggerFeldwertName.Maskiert = false;
            this.elnonoTriggerFeldwertName.MaximaleBreite = false;
            this.elnonoTriggerFeldwertName.MaxLength = 450;
            this.elnonoTriggerFeldwertName.Name = "elnonoTriggerFeldwertName";
            this.elnonoTriggerFeldwertName.Pflichtfeld = true;
            this.elnonoTriggerFeldwertName.Regel = null;
            this.elnonoTriggerFeldwertName.RegelToolTip = null;
            this.elnonoTriggerFeldwertName.Sichtbar = true;
            this.elnonoTriggerFeldwertName.Spaltenname = "";
            this.elnonoTriggerFeldwertName.Wert = null;
            this.elnonoTriggerFeldwertName.WertID = null;
            // 
            // huDatenfeldFeldwert
            // 
            this.huDatenfeldFeldwert.Bezeichnung = "Feld";
            this.huDatenfeldFeldwert.ColorControl = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(155)))));
            this.huDatenfeldFeldwert.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldFeldwert.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this.huDatenfeldFeldwert, "huDatenfeldFeldwert");
            this.huDatenfeldFeldwert.Name = "huDatenfeldFeldwert";
            this.huDatenfeldFeldwert.Pflichtfeld = true;
            this.huDatenfeldFeldwert.SelectedCodeFlag = null;
            this.huDatenfeldFeldwert.ValueFeld = "";
            // 
            // huDatenfeldDynWertIntervall
            // 
            this.huDatenfeldDynWertIntervall.Anzahl_Zeilen = 1;
            this.huDatenfeldDynWertIntervall.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDynWertIntervall.AuswahlBoxSQL = null;
            this.huDatenfeldDynWertIntervall.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDynWertIntervall.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDynWertIntervall.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDynWertIntervall.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.huDatenfeldDynWertIntervall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynWertIntervall.Berechtigt = true;
            resources.ApplyResources(this.huDatenfeldDynWertIntervall, "huDatenfeldDynWertIntervall");
            this.huDatenfeldDynWertIntervall.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynWertIntervall.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldDynWertIntervall.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldDynWertIntervall.DatenTyp = "VARCHAR";
            this.huDatenfeldDynWertIntervall.Default = null;
            this.huDatenfeldDynWertIntervall.Editierbar = true;
            this.huDatenfeldDynWertIntervall.FeldDefinitionID = 0;
            this.huDatenfeldDynWertIntervall.Maskiert = false;
            this.huDatenfeldDynWertIntervall.MaximaleBreite = false;
            this.huDatenfeldDynWertIntervall.MaxLength = 450;
            this.huDatenfeldDynWertIntervall.Name = "huDatenfeldDynWertIntervall";
            this.huDatenfeldDynWertIntervall.Pflichtfeld = true;
            this.huDatenfeldDynWertIntervall.Regel = null;
            this.huDatenfeldDynWertIntervall.RegelToolTip = null;
            this.huDatenfeldDynWertIntervall.Sichtbar = true;
            this.huDatenfeldDynWertIntervall.Spaltenname = "";
            this.huDatenfeldDynWertIntervall.Wert = null;
            this.huDatenfeldDynWertIntervall.WertID = null;
            // 
            // huDatenfeldDynFeldwertWarnIntervall
            // 
            this.huDatenfeldDynFeldwertWarnIntervall.Anzahl_Zeilen = 1;
            this.huDatenfeldDynFeldwertWarnIntervall.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDynFeldwertWarnIntervall.AuswahlBoxSQL = null;
            this.huDatenfeldDynFeldwertWarnIntervall.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDynFeldwertWarnIntervall.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDynFeldwertWarnIntervall.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDynFeldwertWarnIntervall.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.huDatenfeldDynFeldwertWarnIntervall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynFeldwertWarnIntervall.Berechtigt = true;
            resources.ApplyResources(this.huDatenfeldDynFeldwertWarnIntervall, "huDatenfeldDynFeldwertWarnIntervall");
            this.huDatenfeldDynFeldwertWarnIntervall.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynFeldwertWarnIntervall.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldDynFeldwertWarnIntervall.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldDynFeldwertWarnIntervall.DatenTyp = "VARCHAR";
            this.huDatenfeldDynFeldwertWarnIntervall.Default = null;
            this.huDatenfeldDynFeldwertWarnIntervall.Editierbar = true;
            this.huDatenfeldDynFeldwertWarnIntervall.FeldDefinitionID = 0;
            this.huDatenfeldDynFeldwertWarnIntervall.Maskiert = false;
            this.huDatenfeldDynFeldwertWarnIntervall.MaximaleBreite = false;
            this.huDatenfeldDynFeldwertWarnIntervall.MaxLength = 450;
            this.huDatenfeldDynFeldwertWarnIntervall.Name = "huDatenfeldDynFeldwertWarnIntervall";
            this.huDatenfeldDynFeldwertWarnIntervall.Pflichtfeld = false;
            this.huDatenfeldDynFeldwertWarnIntervall.Regel = null;
            this.huDatenfeldDynFeldwertWarnIntervall.RegelToolTip = null;
            this.huDatenfeldDynFeldwertWarnIntervall.Sichtbar = true;
            this.huDatenfeldDynFeldwertWarnIntervall.Spaltenname = "";
            this.huDatenfeldDynFeldwertWarnIntervall.Wert = null;
            this.huDatenfeldDynFeldwertWarnIntervall.WertID = null;
            // 
            // groupBoxTriggerDatum
            // 
            this.groupBoxTriggerDatum.Controls.Add(this.huDatenfeldZeitIntervallWarnung);
            this.groupBoxTriggerDatum.Controls.Add(this.elnonoTriggerZeitintervallName);
            this.groupBoxTriggerDatum.Controls.Add(this.huDatenfeldZeitIntervall);
            resources.ApplyResources(this.groupBoxTriggerDatum, "groupBoxTriggerDatum");
            this.groupBoxTriggerDatum.Name = "groupBoxTriggerDatum";
            this.groupBoxTriggerDatum.TabStop = false;
            // 
            // huDatenfeldZeitIntervallWarnung
            // 
            this.huDatenfeldZeitIntervallWarnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitIntervallWarnung.Bezeichnung = "Warnintervall";
            this.huDatenfeldZeitIntervallWarnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitIntervallWarnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldZeitIntervallWarnung.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this.huDatenfeldZeitIntervallWarnung, "huDatenfeldZeitIntervallWarnung");
            this.huDatenfeldZeitIntervallWarnung.Name = "huDatenfeldZeitIntervallWarnung";
            this.huDatenfeldZeitIntervallWarnung.Pflichtfeld = true;
            this.huDatenfeldZeitIntervallWarnung.Regel = null;
            this.huDatenfeldZeitIntervallWarnung.RegelToolTip = null;
            this.huDatenfeldZeitIntervallWarnung.Wert = null;
            // 
            // elnonoTriggerZeitintervallName
            // 
            this.elnonoTriggerZeitintervallName.Anzahl_Zeilen = 1;
            this.elnonoTriggerZeitintervallName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.elnonoTriggerZeitintervallName.AuswahlBoxSQL = null;
            this.elnonoTriggerZeitintervallName.AuswahlBoxSQLSpalteID = null;
            this.elnonoTriggerZeitintervallName.AuswahlBoxSQLSpaltenVisible = null;
            this.elnonoTriggerZeitintervallName.AuswahlBoxSQLSpalteVALUE = null;
            this.elnonoTriggerZeitintervallName.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.elnonoTriggerZeitintervallName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.elnonoTriggerZeitintervallName.Berechtigt = true;
            resources.ApplyResources(this.elnonoTriggerZeitintervallName, "elnonoTriggerZeitintervallName");
            this.elnonoTriggerZeitintervallName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.elnonoTriggerZeitintervallName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.elnonoTriggerZeitintervallName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.elnonoTriggerZeitintervallName.DatenTyp = "VARCHAR";
            this.elnonoTriggerZeitintervallName.Default = null;
            this.elnonoTriggerZeitintervallName.Editierbar = true;
            this.elnonoTriggerZeitintervallName.FeldDefinitionID = 0;
            this.elnonoTriggerZeitintervallName.Maskiert = false;
            this.elnonoTriggerZeitintervallName.MaximaleBreite = false;
            this.elnonoTriggerZeitintervallName.MaxLength = 450;
            this.elnonoTriggerZeitintervallName.Name = "elnonoTriggerZeitintervallName";
            this.elnonoTriggerZeitintervallName.Pflichtfeld = true;
            this.elnonoTriggerZeitintervallName.Regel = null;
            this.elnonoTriggerZeitintervallName.RegelToolTip = null;
            this.elnonoTriggerZeitintervallName.Sichtbar = true;
            this.elnonoTriggerZeitintervallName.Spaltenname = "";
            this.elnonoTriggerZeitintervallName.Wert = null;
            this.elnonoTriggerZeitintervallName.WertID = null;
            // 
            // huDatenfeldZeitIntervall
            // 
            this.huDatenfeldZeitIntervall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitIntervall.Bezeichnung = "Intervall";
            this.huDatenfeldZeitIntervall.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitIntervall.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldZeitIntervall.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this.huDatenfeldZeitIntervall, "huDatenfeldZeitIntervall");
            this.huDatenfeldZeitIntervall.Name = "huDatenfeldZeitIntervall";
            this.huDatenfeldZeitIntervall.Pflichtfeld = true;
            this.huDatenfeldZeitIntervall.Regel = null;
            this.huDatenfeldZeitIntervall.RegelToolTip = null;
            this.huDatenfeldZeitIntervall.Wert = null;
            // 
            // feldStatusAuswirkung
            // 
            this.feldStatusAuswirkung.Anzahl_Zeilen = 1;
            this.feldStatusAuswirkung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldStatusAuswirkung.AuswahlBoxSQL = null;
            this.feldStatusAuswirkung.AuswahlBoxSQLSpalteID = null;
            this.feldStatusAuswirkung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldStatusAuswirkung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldStatusAuswirkung.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldStatusAuswirkung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldStatusAuswirkung.Berechtigt = true;
            resources.ApplyResources(this.feldStatusAuswirkung, "feldStatusAuswirkung");
            this.feldStatusAuswirkung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldStatusAuswirkung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldStatusAuswirkung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldStatusAuswirkung.DatenTyp = "bit";
            this.feldStatusAuswirkung.Default = null;
            this.feldStatusAuswirkung.Editierbar = true;
            this.feldStatusAuswirkung.FeldDefinitionID = 0;
            this.feldStatusAuswirkung.Maskiert = false;
            this.feldStatusAuswirkung.MaximaleBreite = false;
            this.feldStatusAuswirkung.MaxLength = 100;
            this.feldStatusAuswirkung.Name = "feldStatusAuswirkung";
            this.feldStatusAuswirkung.Pflichtfeld = true;
            this.feldStatusAuswirkung.Regel = null;
            this.feldStatusAuswirkung.RegelToolTip = null;
            this.feldStatusAuswirkung.Sichtbar = true;
            this.feldStatusAuswirkung.Spaltenname = "";
            this.feldStatusAuswirkung.Wert = null;
            this.feldStatusAuswirkung.WertID = null;
            // 
            // lvPruefDefinitionen
            // 
            this.lvPruefDefinitionen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvPruefDefinitionen.FullRowSelect = true;
            this.lvPruefDefinitionen.HideSelection = false;
            resources.ApplyResources(this.lvPruefDefinitionen, "lvPruefDefinitionen");
            this.lvPruefDefinitionen.MultiSelect = false;
            this.lvPruefDefinitionen.Name = "lvPruefDefinitionen";
            this.lvPruefDefinitionen.OwnerDraw = true;
            this.lvPruefDefinitionen.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvPruefDefinitionen.UseCompatibleStateImageBehavior = false;
            this.lvPruefDefinitionen.View = System.Windows.Forms.View.Details;
            this.lvPruefDefinitionen.SelectedIndexChanged += new System.EventHandler(this.lvPruefDefinitionen_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // PruefDefinitionHinzufuegen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.groupBoxTrigger);
            this.Controls.Add(this.txt_Suche);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.feldStatusAuswirkung);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHinzufuegen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvPruefDefinitionen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PruefDefinitionHinzufuegen";
            this.Load += new System.EventHandler(this.PruefDefinitionHinzufuegen_Load);
            this.groupBoxTrigger.ResumeLayout(false);
            this.groupBoxTrigger.PerformLayout();
            this.groupBoxTriggerFeldwert.ResumeLayout(false);
            this.groupBoxTriggerFeldwert.PerformLayout();
            this.groupBoxTriggerDatum.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZenraVo.CTR.ElnoNoListView lvPruefDefinitionen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnHinzufuegen;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private ZenraVo.CTR.HuDatenfeldDyn feldStatusAuswirkung;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_Suche;
        private ZenraVo.CTR.HuDatenfeldIntervall huDatenfeldZeitIntervall;
        private LanvaFen.CTR.HuDatenfeldFeldwert huDatenfeldFeldwert;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDynWertIntervall;
        private ZenraVo.CTR.HuDatenfeldIntervall huDatenfeldZeitIntervallWarnung;
        private System.Windows.Forms.RadioButton radioButtonBasisFeldwert;
        private System.Windows.Forms.RadioButton radioButtonBasisIntervall;
        public System.Windows.Forms.Label lblFeldwertBasis;
        private ZenraVo.CTR.HuDatenfeldDyn elnonoTriggerZeitintervallName;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDynFeldwertWarnIntervall;
        private System.Windows.Forms.GroupBox groupBoxTrigger;
        private System.Windows.Forms.GroupBox groupBoxTriggerFeldwert;
        private System.Windows.Forms.GroupBox groupBoxTriggerDatum;
        private System.Windows.Forms.CheckBox checkBoxTriggerDatumEnabled;
        private System.Windows.Forms.CheckBox checkBoxTriggerFeldwertEnabled;
        private ZenraVo.CTR.HuDatenfeldDyn elnonoTriggerFeldwertName;
    }
}
