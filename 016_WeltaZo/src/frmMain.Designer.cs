namespace WeltaZo
{
    partial class frmMain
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.gbEinstellungen = new System.Windows.Forms.GroupBox();
            this.flpKleiderkammerstandort = new System.Windows.Forms.FlowLayoutPanel();
            this.feld_Buchungstyp = new ZenraVo.CTR.HuDatenfeldDyn();
            this.TCBuchungen = new System.Windows.Forms.TabControl();
            this.tpAusgabeAnFirma = new System.Windows.Forms.TabPage();
            this.tpInventaruebersicht = new System.Windows.Forms.TabPage();
            this.cmSchliessen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schliessenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
            this.tsbtnSchliessen = new System.Windows.Forms.ToolStripButton();
            this.pnlTop.SuspendLayout();
            this.gbEinstellungen.SuspendLayout();
            this.flpKleiderkammerstandort.SuspendLayout();
            this.TCBuchungen.SuspendLayout();
            this.cmSchliessen.SuspendLayout();
            this.toolBarFunktionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.gbEinstellungen);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 25);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(762, 54);
            this.pnlTop.TabIndex = 6;
            // 
            // gbEinstellungen
            // 
            this.gbEinstellungen.Controls.Add(this.flpKleiderkammerstandort);
            this.gbEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEinstellungen.Location = new System.Drawing.Point(0, 0);
            this.gbEinstellungen.Name = "gbEinstellungen";
            this.gbEinstellungen.Size = new System.Drawing.Size(762, 54);
            this.gbEinstellungen.TabIndex = 7;
            this.gbEinstellungen.TabStop = false;
            this.gbEinstellungen.Text = "Einstellungen";
            // 
            // flpKleiderkammerstandort
            // 
            this.flpKleiderkammerstandort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flpKleiderkammerstandort.Controls.Add(this.feld_Buchungstyp);
            this.flpKleiderkammerstandort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpKleiderkammerstandort.Location = new System.Drawing.Point(3, 16);
            this.flpKleiderkammerstandort.Name = "flpKleiderkammerstandort";
            this.flpKleiderkammerstandort.Size = new System.Drawing.Size(756, 35);
            this.flpKleiderkammerstandort.TabIndex = 8;
            // 
            // feld_Buchungstyp
            // 
            this.feld_Buchungstyp.Anzahl_Zeilen = 1;
            this.feld_Buchungstyp.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Buchungstyp.AuswahlBoxSQL = "Select ID,Buchungstyp from bTBL_BUCHUNGSTYPEN";
            this.feld_Buchungstyp.AuswahlBoxSQLSpalteID = "ID";
            this.feld_Buchungstyp.AuswahlBoxSQLSpaltenVisible = new string[] { "Buchungstyp" };
            this.feld_Buchungstyp.AuswahlBoxSQLSpalteVALUE = "Buchungstyp";
            this.feld_Buchungstyp.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.feld_Buchungstyp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Buchungstyp.Berechtigt = true;
            this.feld_Buchungstyp.Bezeichnung = "Buchungsart";
            this.feld_Buchungstyp.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Buchungstyp.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feld_Buchungstyp.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feld_Buchungstyp.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feld_Buchungstyp.DatenTyp = "VARCHAR";
            this.feld_Buchungstyp.Default = null;
            this.feld_Buchungstyp.Editierbar = false;
            this.feld_Buchungstyp.FeldDefinitionID = 0;
            this.feld_Buchungstyp.Location = new System.Drawing.Point(3, 3);
            this.feld_Buchungstyp.Maskiert = false;
            this.feld_Buchungstyp.MaximaleBreite = false;
            this.feld_Buchungstyp.MaxLength = 450;
            this.feld_Buchungstyp.Name = "feld_Buchungstyp";
            this.feld_Buchungstyp.Pflichtfeld = true;
            this.feld_Buchungstyp.Regel = null;
            this.feld_Buchungstyp.RegelToolTip = null;
            this.feld_Buchungstyp.Sichtbar = true;
            this.feld_Buchungstyp.Size = new System.Drawing.Size(392, 24);
            this.feld_Buchungstyp.Spaltenname = "";
            this.feld_Buchungstyp.TabIndex = 0;
            this.feld_Buchungstyp.Wert = null;
            this.feld_Buchungstyp.WertID = null;
            this.feld_Buchungstyp.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_Buchungstyp_HasChanged);
            // 
            // TCBuchungen
            // 
            this.TCBuchungen.Controls.Add(this.tpAusgabeAnFirma);
            this.TCBuchungen.Controls.Add(this.tpInventaruebersicht);
            this.TCBuchungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TCBuchungen.ItemSize = new System.Drawing.Size(103, 25);
            this.TCBuchungen.Location = new System.Drawing.Point(0, 79);
            this.TCBuchungen.Name = "TCBuchungen";
            this.TCBuchungen.SelectedIndex = 0;
            this.TCBuchungen.Size = new System.Drawing.Size(762, 453);
            this.TCBuchungen.TabIndex = 8;
            // 
            // tpAusgabeAnFirma
            // 
            this.tpAusgabeAnFirma.Location = new System.Drawing.Point(4, 29);
            this.tpAusgabeAnFirma.Name = "tpAusgabeAnFirma";
            this.tpAusgabeAnFirma.Size = new System.Drawing.Size(754, 420);
            this.tpAusgabeAnFirma.TabIndex = 4;
            this.tpAusgabeAnFirma.Text = "Ausgabe an Dienstleister";
            this.tpAusgabeAnFirma.UseVisualStyleBackColor = true;
            // 
            // tpInventaruebersicht
            // 
            this.tpInventaruebersicht.Location = new System.Drawing.Point(4, 29);
            this.tpInventaruebersicht.Name = "tpInventaruebersicht";
            this.tpInventaruebersicht.Size = new System.Drawing.Size(754, 420);
            this.tpInventaruebersicht.TabIndex = 3;
            this.tpInventaruebersicht.Text = "Buchungsübersicht";
            this.tpInventaruebersicht.UseVisualStyleBackColor = true;
            // 
            // cmSchliessen
            // 
            this.cmSchliessen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schliessenToolStripMenuItem});
            this.cmSchliessen.Name = "cmSchliessen";
            this.cmSchliessen.Size = new System.Drawing.Size(126, 26);
            // 
            // schliessenToolStripMenuItem
            // 
            this.schliessenToolStripMenuItem.Name = "schliessenToolStripMenuItem";
            this.schliessenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.schliessenToolStripMenuItem.Text = "Schließen";
            this.schliessenToolStripMenuItem.Click += new System.EventHandler(this.schliessenToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 532);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(762, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolBarFunktionen
            // 
            this.toolBarFunktionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSchliessen});
            this.toolBarFunktionen.Location = new System.Drawing.Point(0, 0);
            this.toolBarFunktionen.Name = "toolBarFunktionen";
            this.toolBarFunktionen.Size = new System.Drawing.Size(762, 25);
            this.toolBarFunktionen.TabIndex = 18;
            this.toolBarFunktionen.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolBarFunktionen_ItemClicked);
            // 
            // tsbtnSchliessen
            // 
            this.tsbtnSchliessen.Image = global::WeltaZo.Properties.Resources.GlobalDelete;
            this.tsbtnSchliessen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSchliessen.Name = "tsbtnSchliessen";
            this.tsbtnSchliessen.Size = new System.Drawing.Size(78, 22);
            this.tsbtnSchliessen.Text = "Schließen";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(762, 554);
            this.Controls.Add(this.TCBuchungen);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.toolBarFunktionen);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.TabPageContextMenuStrip = this.cmSchliessen;
            this.TabText = "Buchungen";
            this.Text = " ";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlTop.ResumeLayout(false);
            this.gbEinstellungen.ResumeLayout(false);
            this.flpKleiderkammerstandort.ResumeLayout(false);
            this.TCBuchungen.ResumeLayout(false);
            this.cmSchliessen.ResumeLayout(false);
            this.toolBarFunktionen.ResumeLayout(false);
            this.toolBarFunktionen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.GroupBox gbEinstellungen;
        private System.Windows.Forms.FlowLayoutPanel flpKleiderkammerstandort;
        private System.Windows.Forms.TabControl TCBuchungen;
        private System.Windows.Forms.TabPage tpAusgabeAnFirma;
        private System.Windows.Forms.TabPage tpInventaruebersicht;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Buchungstyp;
        private System.Windows.Forms.ContextMenuStrip cmSchliessen;
        private System.Windows.Forms.ToolStripMenuItem schliessenToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolBarFunktionen;
        private System.Windows.Forms.ToolStripButton tsbtnSchliessen;
    }
}
