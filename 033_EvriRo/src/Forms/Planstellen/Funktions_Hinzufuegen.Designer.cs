namespace EvriRo.Forms.Planstellen
{
    partial class Funktions_Hinzufuegen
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Funktions_Hinzufuegen));
            this.panel1 = new System.Windows.Forms.Panel();
            this.feld_Beschreibung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Bezeichnung_f = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Bezeichnung_m = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Funktionsbezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_Aendreung = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpLehrgaenge = new System.Windows.Forms.TabPage();
            this.lv_Lehrgaenge = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tpDienstgrad = new System.Windows.Forms.TabPage();
            this.lv_Dienstgrade = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tpQualifikationen = new System.Windows.Forms.TabPage();
            this.TV_Qualifikationen = new ZenraVo.CTR.QualifikationenTree.QualifikationenTree();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnAbbruch = new System.Windows.Forms.Button();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpLehrgaenge.SuspendLayout();
            this.tpDienstgrad.SuspendLayout();
            this.tpQualifikationen.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.feld_Beschreibung);
            this.panel1.Controls.Add(this.feld_Bezeichnung_f);
            this.panel1.Controls.Add(this.feld_Bezeichnung_m);
            this.panel1.Controls.Add(this.feld_Funktionsbezeichnung);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(538, 175);
            this.panel1.TabIndex = 16;
            // 
            // feld_Beschreibung
            // 
            this.feld_Beschreibung.Anzahl_Zeilen = 3;
            this.feld_Beschreibung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Beschreibung.AuswahlBoxSQL = null;
            this.feld_Beschreibung.AuswahlBoxSQLSpalteID = null;
            this.feld_Beschreibung.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Beschreibung.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Beschreibung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NONE;
            this.feld_Beschreibung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Beschreibung.Berechtigt = true;
            this.feld_Beschreibung.Bezeichnung = "Beschreibung";
            this.feld_Beschreibung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Beschreibung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Beschreibung.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_Beschreibung.DatenTyp = "VARCHAR";
            this.feld_Beschreibung.Default = null;
            this.feld_Beschreibung.Editierbar = true;
            this.feld_Beschreibung.FeldDefinitionID = 0;
            this.feld_Beschreibung.Location = new System.Drawing.Point(13, 102);
            this.feld_Beschreibung.Maskiert = false;
            this.feld_Beschreibung.MaximaleBreite = false;
            this.feld_Beschreibung.MaxLength = 450;
            this.feld_Beschreibung.Name = "feld_Beschreibung";
            this.feld_Beschreibung.Pflichtfeld = false;
            this.feld_Beschreibung.Regel = null;
            this.feld_Beschreibung.RegelToolTip = null;
            this.feld_Beschreibung.Sichtbar = true;
            this.feld_Beschreibung.Size = new System.Drawing.Size(392, 72);
            this.feld_Beschreibung.Spaltenname = "";
            this.feld_Beschreibung.TabIndex = 18;
            this.feld_Beschreibung.Wert = "\r\n\r\n";
            this.feld_Beschreibung.WertID = null;
            // 
            // feld_Bezeichnung_f
            // 
            this.feld_Bezeichnung_f.Anzahl_Zeilen = 1;
            this.feld_Bezeichnung_f.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Bezeichnung_f.AuswahlBoxSQL = null;
            this.feld_Bezeichnung_f.AuswahlBoxSQLSpalteID = null;
            this.feld_Bezeichnung_f.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Bezeichnung_f.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Bezeichnung_f.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NONE;
            this.feld_Bezeichnung_f.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Bezeichnung_f.Berechtigt = true;
            this.feld_Bezeichnung_f.Bezeichnung = "Bezeichnung(weiblich)";
            this.feld_Bezeichnung_f.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Bezeichnung_f.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Bezeichnung_f.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_Bezeichnung_f.DatenTyp = "VARCHAR";
            this.feld_Bezeichnung_f.Default = null;
            this.feld_Bezeichnung_f.Editierbar = true;
            this.feld_Bezeichnung_f.FeldDefinitionID = 0;
            this.feld_Bezeichnung_f.Location = new System.Drawing.Point(12, 72);
            this.feld_Bezeichnung_f.Maskiert = false;
            this.feld_Bezeichnung_f.MaximaleBreite = false;
            this.feld_Bezeichnung_f.MaxLength = 450;
            this.feld_Bezeichnung_f.Name = "feld_Bezeichnung_f";
            this.feld_Bezeichnung_f.Pflichtfeld = true;
            this.feld_Bezeichnung_f.Regel = null;
            this.feld_Bezeichnung_f.RegelToolTip = null;
            this.feld_Bezeichnung_f.Sichtbar = true;
            this.feld_Bezeichnung_f.Size = new System.Drawing.Size(392, 24);
            this.feld_Bezeichnung_f.Spaltenname = "";
            this.feld_Bezeichnung_f.TabIndex = 17;
            this.feld_Bezeichnung_f.Wert = null;
            this.feld_Bezeichnung_f.WertID = null;
            this.feld_Bezeichnung_f.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feld_Bezeichnung_m
            // 
            this.feld_Bezeichnung_m.Anzahl_Zeilen = 1;
            this.feld_Bezeichnung_m.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Bezeichnung_m.AuswahlBoxSQL = null;
            this.feld_Bezeichnung_m.AuswahlBoxSQLSpalteID = null;
            this.feld_Bezeichnung_m.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Bezeichnung_m.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Bezeichnung_m.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NONE;
            this.feld_Bezeichnung_m.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Bezeichnung_m.Berechtigt = true;
            this.feld_Bezeichnung_m.Bezeichnung = "Bezeichnung(männlich)";
            this.feld_Bezeichnung_m.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Bezeichnung_m.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Bezeichnung_m.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_Bezeichnung_m.DatenTyp = "VARCHAR";
            this.feld_Bezeichnung_m.Default = null;
            this.feld_Bezeichnung_m.Editierbar = true;
            this.feld_Bezeichnung_m.FeldDefinitionID = 0;
            this.feld_Bezeichnung_m.Location = new System.Drawing.Point(12, 42);
            this.feld_Bezeichnung_m.Maskiert = false;
            this.feld_Bezeichnung_m.MaximaleBreite = false;
            this.feld_Bezeichnung_m.MaxLength = 450;
            this.feld_Bezeichnung_m.Name = "feld_Bezeichnung_m";
            this.feld_Bezeichnung_m.Pflichtfeld = true;
            this.feld_Bezeichnung_m.Regel = null;
            this.feld_Bezeichnung_m.RegelToolTip = null;
            this.feld_Bezeichnung_m.Sichtbar = true;
            this.feld_Bezeichnung_m.Size = new System.Drawing.Size(392, 24);
            this.feld_Bezeichnung_m.Spaltenname = "";
            this.feld_Bezeichnung_m.TabIndex = 16;
            this.feld_Bezeichnung_m.Wert = null;
            this.feld_Bezeichnung_m.WertID = null;
            this.feld_Bezeichnung_m.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feld_Funktionsbezeichnung
            // 
            this.feld_Funktionsbezeichnung.Anzahl_Zeilen = 1;
            this.feld_Funktionsbezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Funktionsbezeichnung.AuswahlBoxSQL = "Select Distinct Funktionsbezeichnung from pTBL_Funktionen";
            this.feld_Funktionsbezeichnung.AuswahlBoxSQLSpalteID = "Funktionsbezeichnung";
            this.feld_Funktionsbezeichnung.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Funktionsbezeichnung"};
            this.feld_Funktionsbezeichnung.AuswahlBoxSQLSpalteVALUE = "Funktionsbezeichnung";
            this.feld_Funktionsbezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Manuel;
            this.feld_Funktionsbezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Funktionsbezeichnung.Berechtigt = true;
            this.feld_Funktionsbezeichnung.Bezeichnung = "Funktionsbezeichnung";
            this.feld_Funktionsbezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Funktionsbezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Funktionsbezeichnung.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_Funktionsbezeichnung.DatenTyp = "varchar";
            this.feld_Funktionsbezeichnung.Default = null;
            this.feld_Funktionsbezeichnung.Editierbar = true;
            this.feld_Funktionsbezeichnung.FeldDefinitionID = 0;
            this.feld_Funktionsbezeichnung.Location = new System.Drawing.Point(12, 12);
            this.feld_Funktionsbezeichnung.Maskiert = false;
            this.feld_Funktionsbezeichnung.MaximaleBreite = false;
            this.feld_Funktionsbezeichnung.MaxLength = 450;
            this.feld_Funktionsbezeichnung.Name = "feld_Funktionsbezeichnung";
            this.feld_Funktionsbezeichnung.Pflichtfeld = true;
            this.feld_Funktionsbezeichnung.Regel = null;
            this.feld_Funktionsbezeichnung.RegelToolTip = null;
            this.feld_Funktionsbezeichnung.Sichtbar = true;
            this.feld_Funktionsbezeichnung.Size = new System.Drawing.Size(392, 24);
            this.feld_Funktionsbezeichnung.Spaltenname = "";
            this.feld_Funktionsbezeichnung.TabIndex = 15;
            this.feld_Funktionsbezeichnung.Wert = null;
            this.feld_Funktionsbezeichnung.WertID = null;
            this.feld_Funktionsbezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_Funktionsbezeichnung_HasChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbl_Aendreung);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 175);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(538, 40);
            this.panel2.TabIndex = 17;
            // 
            // lbl_Aendreung
            // 
            this.lbl_Aendreung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_Aendreung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Aendreung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold);
            this.lbl_Aendreung.Location = new System.Drawing.Point(0, 0);
            this.lbl_Aendreung.Name = "lbl_Aendreung";
            this.lbl_Aendreung.Size = new System.Drawing.Size(538, 40);
            this.lbl_Aendreung.TabIndex = 0;
            this.lbl_Aendreung.Text = "Die Funktion wird neu angelegt";
            this.lbl_Aendreung.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Aendreung.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpLehrgaenge);
            this.tabControl1.Controls.Add(this.tpDienstgrad);
            this.tabControl1.Controls.Add(this.tpQualifikationen);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 215);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(538, 270);
            this.tabControl1.TabIndex = 18;
            // 
            // tpLehrgaenge
            // 
            this.tpLehrgaenge.Controls.Add(this.lv_Lehrgaenge);
            this.tpLehrgaenge.Location = new System.Drawing.Point(4, 22);
            this.tpLehrgaenge.Name = "tpLehrgaenge";
            this.tpLehrgaenge.Padding = new System.Windows.Forms.Padding(3);
            this.tpLehrgaenge.Size = new System.Drawing.Size(530, 244);
            this.tpLehrgaenge.TabIndex = 0;
            this.tpLehrgaenge.Text = "Lehrgänge";
            this.tpLehrgaenge.UseVisualStyleBackColor = true;
            // 
            // lv_Lehrgaenge
            // 
            this.lv_Lehrgaenge.CheckBoxes = true;
            this.lv_Lehrgaenge.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lv_Lehrgaenge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Lehrgaenge.Location = new System.Drawing.Point(3, 3);
            this.lv_Lehrgaenge.Name = "lv_Lehrgaenge";
            this.lv_Lehrgaenge.Size = new System.Drawing.Size(524, 238);
            this.lv_Lehrgaenge.TabIndex = 0;
            this.lv_Lehrgaenge.UseCompatibleStateImageBehavior = false;
            this.lv_Lehrgaenge.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Lehrgang";
            this.columnHeader1.Width = 519;
            // 
            // tpDienstgrad
            // 
            this.tpDienstgrad.Controls.Add(this.lv_Dienstgrade);
            this.tpDienstgrad.Controls.Add(this.panel3);
            this.tpDienstgrad.Location = new System.Drawing.Point(4, 22);
            this.tpDienstgrad.Name = "tpDienstgrad";
            this.tpDienstgrad.Padding = new System.Windows.Forms.Padding(3);
            this.tpDienstgrad.Size = new System.Drawing.Size(530, 244);
            this.tpDienstgrad.TabIndex = 1;
            this.tpDienstgrad.Text = "Dienstgrad";
            this.tpDienstgrad.UseVisualStyleBackColor = true;
            // 
            // lv_Dienstgrade
            // 
            this.lv_Dienstgrade.CheckBoxes = true;
            this.lv_Dienstgrade.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lv_Dienstgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Dienstgrade.Location = new System.Drawing.Point(3, 59);
            this.lv_Dienstgrade.MultiSelect = false;
            this.lv_Dienstgrade.Name = "lv_Dienstgrade";
            this.lv_Dienstgrade.Size = new System.Drawing.Size(524, 182);
            this.lv_Dienstgrade.TabIndex = 1;
            this.lv_Dienstgrade.UseCompatibleStateImageBehavior = false;
            this.lv_Dienstgrade.View = System.Windows.Forms.View.Details;
            this.lv_Dienstgrade.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lv_Dienstgrade_ItemCheck);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Dienstgrad";
            this.columnHeader2.Width = 515;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(524, 56);
            this.panel3.TabIndex = 0;
            // 
            // tpQualifikationen
            // 
            this.tpQualifikationen.Controls.Add(this.TV_Qualifikationen);
            this.tpQualifikationen.Location = new System.Drawing.Point(4, 22);
            this.tpQualifikationen.Name = "tpQualifikationen";
            this.tpQualifikationen.Size = new System.Drawing.Size(530, 244);
            this.tpQualifikationen.TabIndex = 2;
            this.tpQualifikationen.Text = "Qualifikationen";
            this.tpQualifikationen.UseVisualStyleBackColor = true;
            // 
            // TV_Qualifikationen
            // 
            this.TV_Qualifikationen.CheckBoxes = true;
            this.TV_Qualifikationen.ColorSelection = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.TV_Qualifikationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV_Qualifikationen.IgnoreRights = false;
            this.TV_Qualifikationen.ImageIndex = 0;
            this.TV_Qualifikationen.Location = new System.Drawing.Point(0, 0);
            this.TV_Qualifikationen.MultiSelect = false;
            this.TV_Qualifikationen.Name = "TV_Qualifikationen";
            this.TV_Qualifikationen.Qualifikationen = null;
            this.TV_Qualifikationen.SelectedImageIndex = 0;
            this.TV_Qualifikationen.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("TV_Qualifikationen.SelectedNodes")));
            this.TV_Qualifikationen.ShowNodeToolTips = true;
            this.TV_Qualifikationen.Size = new System.Drawing.Size(530, 244);
            this.TV_Qualifikationen.TabIndex = 0;
            this.TV_Qualifikationen.UserRights = null;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.btnAbbruch);
            this.panel4.Controls.Add(this.btn_Speichern);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 485);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(538, 41);
            this.panel4.TabIndex = 19;
            // 
            // btnAbbruch
            // 
            this.btnAbbruch.Location = new System.Drawing.Point(451, 6);
            this.btnAbbruch.Name = "btnAbbruch";
            this.btnAbbruch.Size = new System.Drawing.Size(75, 23);
            this.btnAbbruch.TabIndex = 1;
            this.btnAbbruch.Text = "Abbruch";
            this.btnAbbruch.UseVisualStyleBackColor = true;
            this.btnAbbruch.Click += new System.EventHandler(this.btnAbbruch_Click);
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.Enabled = false;
            this.btn_Speichern.Location = new System.Drawing.Point(13, 6);
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Size = new System.Drawing.Size(75, 23);
            this.btn_Speichern.TabIndex = 0;
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new System.EventHandler(this.btn_Speichern_Click);
            // 
            // Funktions_Hinzufuegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(538, 526);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Funktions_Hinzufuegen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Funktionen";
            this.Load += new System.EventHandler(this.Funktions_Hinzufuegen_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpLehrgaenge.ResumeLayout(false);
            this.tpDienstgrad.ResumeLayout(false);
            this.tpQualifikationen.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Dienstgradgruppe> feld_Dienstgradgruppe;
        private System.Windows.Forms.ImageList imglist;
        ZenraVo.BLL.Funktion funktion;
         ZenraVo.BLL.Planstelle Planstelle;
        public enum Status { neu, Aktualisieren };
        Status myStatus;
        public ZenraVo.CTR.HuDatenfeldDyn feld_Funktionsbezeichnung;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl_Aendreung;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpLehrgaenge;
        private System.Windows.Forms.TabPage tpDienstgrad;
        private System.Windows.Forms.TabPage tpQualifikationen;
        private System.Windows.Forms.ListView lv_Lehrgaenge;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListView lv_Dienstgrade;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnAbbruch;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Bezeichnung_m;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Bezeichnung_f;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Beschreibung;
        private ZenraVo.CTR.QualifikationenTree.QualifikationenTree TV_Qualifikationen;
    }
}
