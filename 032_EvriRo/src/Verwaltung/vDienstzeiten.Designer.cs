namespace EvriRo.Verwaltung
{
    partial class vDienstzeiten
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
            this.tcDienstzeiten = new System.Windows.Forms.TabControl();
            this.tpDienstart = new System.Windows.Forms.TabPage();
            this.lvDienstarten = new System.Windows.Forms.ListView();
            this.chDienstart = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuDienstart = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBearbeitenDienstart = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLoeschenDienstart = new System.Windows.Forms.ToolStripButton();
            this.tpFeuerwehren = new System.Windows.Forms.TabPage();
            this.lvFeuerwehren = new System.Windows.Forms.ListView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuFeuerwehr = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBearbeitenFeuerwehr = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLoeschenFeuerwehr = new System.Windows.Forms.ToolStripButton();
            this.tpBerechnungen = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.feld_Befoerderungen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Ehrungen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.feld_Dienstzeit = new ZenraVo.CTR.HuDatenfeldDyn();
            this.tcDienstzeiten.SuspendLayout();
            this.tpDienstart.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tpFeuerwehren.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tpBerechnungen.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcDienstzeiten
            // 
            this.tcDienstzeiten.Controls.Add(this.tpDienstart);
            this.tcDienstzeiten.Controls.Add(this.tpFeuerwehren);
            this.tcDienstzeiten.Controls.Add(this.tpBerechnungen);
            this.tcDienstzeiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDienstzeiten.Location = new System.Drawing.Point(0, 0);
            this.tcDienstzeiten.Name = "tcDienstzeiten";
            this.tcDienstzeiten.SelectedIndex = 0;
            this.tcDienstzeiten.Size = new System.Drawing.Size(775, 583);
            this.tcDienstzeiten.TabIndex = 18;
            // 
            // tpDienstart
            // 
            this.tpDienstart.Controls.Add(this.lvDienstarten);
            this.tpDienstart.Controls.Add(this.toolStrip1);
            this.tpDienstart.Location = new System.Drawing.Point(4, 22);
            this.tpDienstart.Name = "tpDienstart";
            this.tpDienstart.Padding = new System.Windows.Forms.Padding(3);
            this.tpDienstart.Size = new System.Drawing.Size(767, 391);
            this.tpDienstart.TabIndex = 0;
            this.tpDienstart.Text = "Dienstarten";
            this.tpDienstart.UseVisualStyleBackColor = true;
            this.tpDienstart.Leave += new System.EventHandler(this.tpDienstart_Leave);
            // 
            // lvDienstarten
            // 
            this.lvDienstarten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDienstart});
            this.lvDienstarten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDienstarten.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvDienstarten.Location = new System.Drawing.Point(3, 28);
            this.lvDienstarten.MultiSelect = false;
            this.lvDienstarten.Name = "lvDienstarten";
            this.lvDienstarten.ShowGroups = false;
            this.lvDienstarten.Size = new System.Drawing.Size(761, 360);
            this.lvDienstarten.TabIndex = 19;
            this.lvDienstarten.UseCompatibleStateImageBehavior = false;
            this.lvDienstarten.View = System.Windows.Forms.View.List;
            this.lvDienstarten.SelectedIndexChanged += new System.EventHandler(this.lvDienstarten_SelectedIndexChanged);
            // 
            // chDienstart
            // 
            this.chDienstart.Width = 150;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuDienstart,
            this.tsbtnBearbeitenDienstart,
            this.tsbtnLoeschenDienstart});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(761, 25);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnNeuDienstart
            // 
            this.tsbtnNeuDienstart.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtnNeuDienstart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuDienstart.Name = "tsbtnNeuDienstart";
            this.tsbtnNeuDienstart.Size = new System.Drawing.Size(49, 22);
            this.tsbtnNeuDienstart.Text = "Neu";
            this.tsbtnNeuDienstart.Click += new System.EventHandler(this.tsbtnNeuDienstart_Click);
            // 
            // tsbtnBearbeitenDienstart
            // 
            this.tsbtnBearbeitenDienstart.Enabled = false;
            this.tsbtnBearbeitenDienstart.Image = global::EvriRo.Properties.Resources.edit;
            this.tsbtnBearbeitenDienstart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBearbeitenDienstart.Name = "tsbtnBearbeitenDienstart";
            this.tsbtnBearbeitenDienstart.Size = new System.Drawing.Size(83, 22);
            this.tsbtnBearbeitenDienstart.Text = "Bearbeiten";
            this.tsbtnBearbeitenDienstart.Click += new System.EventHandler(this.tsbtnBearbeitenDienstart_Click);
            // 
            // tsbtnLoeschenDienstart
            // 
            this.tsbtnLoeschenDienstart.Enabled = false;
            this.tsbtnLoeschenDienstart.Image = global::EvriRo.Properties.Resources.delete;
            this.tsbtnLoeschenDienstart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLoeschenDienstart.Name = "tsbtnLoeschenDienstart";
            this.tsbtnLoeschenDienstart.Size = new System.Drawing.Size(71, 22);
            this.tsbtnLoeschenDienstart.Text = "Löschen";
            this.tsbtnLoeschenDienstart.Click += new System.EventHandler(this.tsbtnLoeschenDienstart_Click);
            // 
            // tpFeuerwehren
            // 
            this.tpFeuerwehren.Controls.Add(this.lvFeuerwehren);
            this.tpFeuerwehren.Controls.Add(this.toolStrip2);
            this.tpFeuerwehren.Location = new System.Drawing.Point(4, 22);
            this.tpFeuerwehren.Name = "tpFeuerwehren";
            this.tpFeuerwehren.Padding = new System.Windows.Forms.Padding(3);
            this.tpFeuerwehren.Size = new System.Drawing.Size(767, 391);
            this.tpFeuerwehren.TabIndex = 1;
            this.tpFeuerwehren.Text = "Feuerwehren";
            this.tpFeuerwehren.UseVisualStyleBackColor = true;
            this.tpFeuerwehren.Leave += new System.EventHandler(this.tpFeuerwehren_Leave);
            // 
            // lvFeuerwehren
            // 
            this.lvFeuerwehren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFeuerwehren.Location = new System.Drawing.Point(3, 28);
            this.lvFeuerwehren.Name = "lvFeuerwehren";
            this.lvFeuerwehren.Size = new System.Drawing.Size(761, 360);
            this.lvFeuerwehren.TabIndex = 20;
            this.lvFeuerwehren.UseCompatibleStateImageBehavior = false;
            this.lvFeuerwehren.View = System.Windows.Forms.View.List;
            this.lvFeuerwehren.SelectedIndexChanged += new System.EventHandler(this.lvFeuerwehren_SelectedIndexChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuFeuerwehr,
            this.tsbtnBearbeitenFeuerwehr,
            this.tsbtnLoeschenFeuerwehr});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(761, 25);
            this.toolStrip2.TabIndex = 19;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnNeuFeuerwehr
            // 
            this.tsbtnNeuFeuerwehr.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtnNeuFeuerwehr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuFeuerwehr.Name = "tsbtnNeuFeuerwehr";
            this.tsbtnNeuFeuerwehr.Size = new System.Drawing.Size(49, 22);
            this.tsbtnNeuFeuerwehr.Text = "Neu";
            this.tsbtnNeuFeuerwehr.Click += new System.EventHandler(this.tsbtnNeuFeuerwehr_Click);
            // 
            // tsbtnBearbeitenFeuerwehr
            // 
            this.tsbtnBearbeitenFeuerwehr.Enabled = false;
            this.tsbtnBearbeitenFeuerwehr.Image = global::EvriRo.Properties.Resources.edit;
            this.tsbtnBearbeitenFeuerwehr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBearbeitenFeuerwehr.Name = "tsbtnBearbeitenFeuerwehr";
            this.tsbtnBearbeitenFeuerwehr.Size = new System.Drawing.Size(83, 22);
            this.tsbtnBearbeitenFeuerwehr.Text = "Bearbeiten";
            this.tsbtnBearbeitenFeuerwehr.Click += new System.EventHandler(this.tsbtnBearbeitenFeuerwehr_Click);
            // 
            // tsbtnLoeschenFeuerwehr
            // 
            this.tsbtnLoeschenFeuerwehr.Enabled = false;
            this.tsbtnLoeschenFeuerwehr.Image = global::EvriRo.Properties.Resources.delete;
            this.tsbtnLoeschenFeuerwehr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLoeschenFeuerwehr.Name = "tsbtnLoeschenFeuerwehr";
            this.tsbtnLoeschenFeuerwehr.Size = new System.Drawing.Size(71, 22);
            this.tsbtnLoeschenFeuerwehr.Text = "Löschen";
            this.tsbtnLoeschenFeuerwehr.Click += new System.EventHandler(this.tsbtnLoeschenFeuerwehr_Click);
            // 
            // tpBerechnungen
            // 
            this.tpBerechnungen.Controls.Add(this.groupBox1);
            this.tpBerechnungen.Controls.Add(this.toolStrip3);
            this.tpBerechnungen.Location = new System.Drawing.Point(4, 22);
            this.tpBerechnungen.Margin = new System.Windows.Forms.Padding(2);
            this.tpBerechnungen.Name = "tpBerechnungen";
            this.tpBerechnungen.Padding = new System.Windows.Forms.Padding(2);
            this.tpBerechnungen.Size = new System.Drawing.Size(767, 557);
            this.tpBerechnungen.TabIndex = 2;
            this.tpBerechnungen.Text = "Dienstzeit Berechnungen";
            this.tpBerechnungen.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.feld_Dienstzeit);
            this.groupBox1.Controls.Add(this.feld_Befoerderungen);
            this.groupBox1.Controls.Add(this.feld_Ehrungen);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(2, 27);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(763, 528);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SQL zur Berechnung der:";
            // 
            // feld_Befoerderungen
            // 
            this.feld_Befoerderungen.Anzahl_Zeilen = 6;
            this.feld_Befoerderungen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Befoerderungen.AuswahlBoxSQL = null;
            this.feld_Befoerderungen.AuswahlBoxSQLSpalteID = null;
            this.feld_Befoerderungen.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Befoerderungen.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Befoerderungen.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Befoerderungen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Befoerderungen.Berechtigt = true;
            this.feld_Befoerderungen.Bezeichnung = "Beförderungen";
            this.feld_Befoerderungen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Befoerderungen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Befoerderungen.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_Befoerderungen.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feld_Befoerderungen.DatenTyp = "VARCHAR";
            this.feld_Befoerderungen.Default = null;
            this.feld_Befoerderungen.Editierbar = true;
            this.feld_Befoerderungen.FeldDefinitionID = 0;
            this.feld_Befoerderungen.Location = new System.Drawing.Point(12, 179);
            this.feld_Befoerderungen.Margin = new System.Windows.Forms.Padding(2);
            this.feld_Befoerderungen.Maskiert = false;
            this.feld_Befoerderungen.MaximaleBreite = true;
            this.feld_Befoerderungen.MaxLength = 8000;
            this.feld_Befoerderungen.Name = "feld_Befoerderungen";
            this.feld_Befoerderungen.Pflichtfeld = false;
            this.feld_Befoerderungen.Regel = null;
            this.feld_Befoerderungen.RegelToolTip = null;
            this.feld_Befoerderungen.Sichtbar = true;
            this.feld_Befoerderungen.Size = new System.Drawing.Size(743, 124);
            this.feld_Befoerderungen.Spaltenname = "";
            this.feld_Befoerderungen.TabIndex = 1;
            this.feld_Befoerderungen.Wert = "\r\n\r\n\r\n\r\n\r\n";
            this.feld_Befoerderungen.WertID = null;
            this.feld_Befoerderungen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_Befoerderungen_HasChanged);
            // 
            // feld_Ehrungen
            // 
            this.feld_Ehrungen.Anzahl_Zeilen = 6;
            this.feld_Ehrungen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Ehrungen.AuswahlBoxSQL = null;
            this.feld_Ehrungen.AuswahlBoxSQLSpalteID = null;
            this.feld_Ehrungen.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Ehrungen.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Ehrungen.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Ehrungen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Ehrungen.Berechtigt = true;
            this.feld_Ehrungen.Bezeichnung = "Ehrungen";
            this.feld_Ehrungen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Ehrungen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Ehrungen.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_Ehrungen.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feld_Ehrungen.DatenTyp = "VARCHAR";
            this.feld_Ehrungen.Default = null;
            this.feld_Ehrungen.Editierbar = true;
            this.feld_Ehrungen.FeldDefinitionID = 0;
            this.feld_Ehrungen.Location = new System.Drawing.Point(12, 21);
            this.feld_Ehrungen.Margin = new System.Windows.Forms.Padding(2);
            this.feld_Ehrungen.Maskiert = false;
            this.feld_Ehrungen.MaximaleBreite = true;
            this.feld_Ehrungen.MaxLength = 8000;
            this.feld_Ehrungen.Name = "feld_Ehrungen";
            this.feld_Ehrungen.Pflichtfeld = false;
            this.feld_Ehrungen.Regel = null;
            this.feld_Ehrungen.RegelToolTip = null;
            this.feld_Ehrungen.Sichtbar = true;
            this.feld_Ehrungen.Size = new System.Drawing.Size(743, 124);
            this.feld_Ehrungen.Spaltenname = "";
            this.feld_Ehrungen.TabIndex = 0;
            this.feld_Ehrungen.Wert = "\r\n\r\n\r\n\r\n\r\n";
            this.feld_Ehrungen.WertID = null;
            this.feld_Ehrungen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_Ehrungen_HasChanged);
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave});
            this.toolStrip3.Location = new System.Drawing.Point(2, 2);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(763, 25);
            this.toolStrip3.TabIndex = 1;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.Enabled = false;
            this.tsbtnSave.Image = global::EvriRo.Properties.Resources.GlobalSave;
            this.tsbtnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(79, 22);
            this.tsbtnSave.Text = "Speichern";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // feld_Dienstzeit
            // 
            this.feld_Dienstzeit.Anzahl_Zeilen = 6;
            this.feld_Dienstzeit.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Dienstzeit.AuswahlBoxSQL = null;
            this.feld_Dienstzeit.AuswahlBoxSQLSpalteID = null;
            this.feld_Dienstzeit.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Dienstzeit.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Dienstzeit.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Dienstzeit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Dienstzeit.Berechtigt = true;
            this.feld_Dienstzeit.Bezeichnung = "Dienstzeit";
            this.feld_Dienstzeit.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Dienstzeit.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Dienstzeit.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_Dienstzeit.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feld_Dienstzeit.DatenTyp = "VARCHAR";
            this.feld_Dienstzeit.Default = null;
            this.feld_Dienstzeit.Editierbar = true;
            this.feld_Dienstzeit.FeldDefinitionID = 0;
            this.feld_Dienstzeit.Location = new System.Drawing.Point(12, 337);
            this.feld_Dienstzeit.Margin = new System.Windows.Forms.Padding(2);
            this.feld_Dienstzeit.Maskiert = false;
            this.feld_Dienstzeit.MaximaleBreite = true;
            this.feld_Dienstzeit.MaxLength = 8000;
            this.feld_Dienstzeit.Name = "feld_Dienstzeit";
            this.feld_Dienstzeit.Pflichtfeld = false;
            this.feld_Dienstzeit.Regel = null;
            this.feld_Dienstzeit.RegelToolTip = null;
            this.feld_Dienstzeit.Sichtbar = true;
            this.feld_Dienstzeit.Size = new System.Drawing.Size(743, 124);
            this.feld_Dienstzeit.Spaltenname = "";
            this.feld_Dienstzeit.TabIndex = 2;
            this.feld_Dienstzeit.Wert = "\r\n\r\n\r\n\r\n\r\n";
            this.feld_Dienstzeit.WertID = null;
            this.feld_Dienstzeit.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_Dienstzeit_HasChanged);
            // 
            // vDienstzeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcDienstzeiten);
            this.Name = "vDienstzeiten";
            this.Size = new System.Drawing.Size(775, 583);
            this.Load += new System.EventHandler(this.vDienstzeiten_Load);
            this.tcDienstzeiten.ResumeLayout(false);
            this.tpDienstart.ResumeLayout(false);
            this.tpDienstart.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tpFeuerwehren.ResumeLayout(false);
            this.tpFeuerwehren.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tpBerechnungen.ResumeLayout(false);
            this.tpBerechnungen.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcDienstzeiten;
        private System.Windows.Forms.TabPage tpDienstart;
        private System.Windows.Forms.ListView lvDienstarten;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnNeuDienstart;
        private System.Windows.Forms.ToolStripButton tsbtnBearbeitenDienstart;
        private System.Windows.Forms.ToolStripButton tsbtnLoeschenDienstart;
        private System.Windows.Forms.TabPage tpFeuerwehren;
        private System.Windows.Forms.ListView lvFeuerwehren;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbtnNeuFeuerwehr;
        private System.Windows.Forms.ToolStripButton tsbtnBearbeitenFeuerwehr;
        private System.Windows.Forms.ToolStripButton tsbtnLoeschenFeuerwehr;
        private System.Windows.Forms.ColumnHeader chDienstart;
        private System.Windows.Forms.TabPage tpBerechnungen;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Befoerderungen;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Ehrungen;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Dienstzeit;
    }
}
