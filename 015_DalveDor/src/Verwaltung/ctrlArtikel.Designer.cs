using ZenraVo.CTR;

namespace DalveDor.Verwaltung
{
    partial class ctrlArtikel
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripArtikel = new System.Windows.Forms.ToolStrip();
            this.tsbtnPositionBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbStatus = new System.Windows.Forms.ToolStripDropDownButton();
            this.alleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktivToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inaktivToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.gvPositionen = new System.Windows.Forms.DataGridView();
            this.feldFirma = new ZenraVo.CTR.HuDatenfeldDyn();
            this.toolStripArtikel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionen)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripArtikel
            // 
            this.toolStripArtikel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripArtikel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnPositionBearbeiten,
            this.toolStripSeparator2,
            this.tslblBenutzerSuchen,
            this.tstxtSuchen,
            this.toolStripSeparator3,
            this.tsbStatus,
            this.toolStripSeparator1});
            this.toolStripArtikel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripArtikel.Location = new System.Drawing.Point(0, 0);
            this.toolStripArtikel.Name = "toolStripArtikel";
            this.toolStripArtikel.Size = new System.Drawing.Size(952, 25);
            this.toolStripArtikel.TabIndex = 12;
            this.toolStripArtikel.Text = "toolStrip1";
            // 
            // tsbtnPositionBearbeiten
            // 
            this.tsbtnPositionBearbeiten.Enabled = false;
            this.tsbtnPositionBearbeiten.Image = global::DalveDor.Properties.Resources.edit;
            this.tsbtnPositionBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPositionBearbeiten.Name = "tsbtnPositionBearbeiten";
            this.tsbtnPositionBearbeiten.Size = new System.Drawing.Size(83, 22);
            this.tsbtnPositionBearbeiten.Text = "Bearbeiten";
            this.tsbtnPositionBearbeiten.Click += new System.EventHandler(this.tsbtnArtikelBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tslblBenutzerSuchen
            // 
            this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
            this.tslblBenutzerSuchen.Size = new System.Drawing.Size(49, 22);
            this.tslblBenutzerSuchen.Text = "Suchen:";
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.AutoSize = false;
            this.tstxtSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstxtSuchen.Name = "tstxtSuchen";
            this.tstxtSuchen.Size = new System.Drawing.Size(200, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbStatus
            // 
            this.tsbStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alleToolStripMenuItem,
            this.aktivToolStripMenuItem,
            this.inaktivToolStripMenuItem});
            this.tsbStatus.Image = global::DalveDor.Properties.Resources.status;
            this.tsbStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStatus.Name = "tsbStatus";
            this.tsbStatus.Size = new System.Drawing.Size(68, 22);
            this.tsbStatus.Text = "Status";
            // 
            // alleToolStripMenuItem
            // 
            this.alleToolStripMenuItem.Checked = true;
            this.alleToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.alleToolStripMenuItem.Name = "alleToolStripMenuItem";
            this.alleToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.alleToolStripMenuItem.Text = "Alle";
            this.alleToolStripMenuItem.Click += new System.EventHandler(this.alleToolStripMenuItem_Click);
            // 
            // aktivToolStripMenuItem
            // 
            this.aktivToolStripMenuItem.Image = global::DalveDor.Properties.Resources.bullet_green;
            this.aktivToolStripMenuItem.Name = "aktivToolStripMenuItem";
            this.aktivToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aktivToolStripMenuItem.Text = "Aktiv";
            this.aktivToolStripMenuItem.Click += new System.EventHandler(this.aktivToolStripMenuItem_Click);
            // 
            // inaktivToolStripMenuItem
            // 
            this.inaktivToolStripMenuItem.Image = global::DalveDor.Properties.Resources.bullet_red;
            this.inaktivToolStripMenuItem.Name = "inaktivToolStripMenuItem";
            this.inaktivToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.inaktivToolStripMenuItem.Text = "Inaktiv";
            this.inaktivToolStripMenuItem.Click += new System.EventHandler(this.inaktivToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // gvPositionen
            // 
            this.gvPositionen.AllowUserToAddRows = false;
            this.gvPositionen.AllowUserToDeleteRows = false;
            this.gvPositionen.AllowUserToResizeRows = false;
            this.gvPositionen.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvPositionen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvPositionen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvPositionen.Location = new System.Drawing.Point(0, 25);
            this.gvPositionen.MultiSelect = false;
            this.gvPositionen.Name = "gvPositionen";
            this.gvPositionen.ReadOnly = true;
            this.gvPositionen.RowHeadersVisible = false;
            this.gvPositionen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvPositionen.Size = new System.Drawing.Size(952, 487);
            this.gvPositionen.TabIndex = 54;
            this.gvPositionen.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvPositionen_CellContentDoubleClick);
            this.gvPositionen.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvPositionen_CellFormatting);
            this.gvPositionen.SelectionChanged += new System.EventHandler(this.gvPositionen_SelectionChanged);
            // 
            // feldFirma
            // 
            this.feldFirma.Anzahl_Zeilen = 1;
            this.feldFirma.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldFirma.AuswahlBoxSQL = null;
            this.feldFirma.AuswahlBoxSQLSpalteID = "ID";
            this.feldFirma.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Kreditorennummer",
        "Name",
        "Niederlassung",
        "Strasse",
        "PLZ",
        "Ort",
        "Ansprechpartner",
        "Aktiv"};
            this.feldFirma.AuswahlBoxSQLSpalteVALUE = "Name";
            this.feldFirma.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownListService;
            this.feldFirma.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldFirma.Berechtigt = true;
            this.feldFirma.Bezeichnung = "Firma";
            this.feldFirma.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldFirma.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldFirma.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldFirma.DatenTyp = "INTEGER";
            this.feldFirma.Default = null;
            this.feldFirma.Editierbar = false;
            this.feldFirma.FeldDefinitionID = 0;
            this.feldFirma.Location = new System.Drawing.Point(430, 0);
            this.feldFirma.Maskiert = false;
            this.feldFirma.MaximaleBreite = false;
            this.feldFirma.MaxLength = 450;
            this.feldFirma.Name = "feldFirma";
            this.feldFirma.Pflichtfeld = true;
            this.feldFirma.Regel = null;
            this.feldFirma.RegelToolTip = null;
            this.feldFirma.Sichtbar = true;
            this.feldFirma.Size = new System.Drawing.Size(392, 24);
            this.feldFirma.Spaltenname = "";
            this.feldFirma.TabIndex = 56;
            this.feldFirma.Wert = null;
            this.feldFirma.WertID = null;
            this.feldFirma.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldFirma_HasChanged);
            // 
            // ctrlArtikel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.feldFirma);
            this.Controls.Add(this.gvPositionen);
            this.Controls.Add(this.toolStripArtikel);
            this.Name = "ctrlArtikel";
            this.Size = new System.Drawing.Size(952, 512);
            this.Load += new System.EventHandler(this.ctrlArtikel_Load);
            this.toolStripArtikel.ResumeLayout(false);
            this.toolStripArtikel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolStrip toolStripArtikel;
        private System.Windows.Forms.ToolStripButton tsbtnPositionBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private System.Windows.Forms.DataGridView gvPositionen;
        private System.Windows.Forms.ToolStripDropDownButton tsbStatus;
        private System.Windows.Forms.ToolStripMenuItem alleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktivToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inaktivToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private HuDatenfeldDyn feldFirma;
    }
}
