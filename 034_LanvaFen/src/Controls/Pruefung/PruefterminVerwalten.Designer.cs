namespace LanvaFen.Controls.Pruefung
{
    partial class PruefterminVerwalten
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PruefterminVerwalten));
            this.panel1 = new System.Windows.Forms.Panel();
            this.PruefterminAendernButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lv_InventarPruefdefinitionen = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.feldNaechsterPrueftermin = new ZenraVo.CTR.HuDatenfeldDyn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.PruefterminAendernButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // PruefterminAendernButton
            // 
            this.PruefterminAendernButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.PruefterminAendernButton, "PruefterminAendernButton");
            this.PruefterminAendernButton.Name = "PruefterminAendernButton";
            this.PruefterminAendernButton.UseVisualStyleBackColor = true;
            this.PruefterminAendernButton.Click += new System.EventHandler(this.PruefterminAendernButton_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lv_InventarPruefdefinitionen);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lv_InventarPruefdefinitionen
            // 
            this.lv_InventarPruefdefinitionen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            resources.ApplyResources(this.lv_InventarPruefdefinitionen, "lv_InventarPruefdefinitionen");
            this.lv_InventarPruefdefinitionen.FullRowSelect = true;
            this.lv_InventarPruefdefinitionen.Name = "lv_InventarPruefdefinitionen";
            this.lv_InventarPruefdefinitionen.UseCompatibleStateImageBehavior = false;
            this.lv_InventarPruefdefinitionen.View = System.Windows.Forms.View.Details;
            this.lv_InventarPruefdefinitionen.SelectedIndexChanged += new System.EventHandler(this.lv_InventarPruefdefinitionen_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.feldNaechsterPrueftermin);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // feldNaechsterPrueftermin
            // 
            this.feldNaechsterPrueftermin.Anzahl_Zeilen = 1;
            this.feldNaechsterPrueftermin.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldNaechsterPrueftermin.AuswahlBoxSQL = null;
            this.feldNaechsterPrueftermin.AuswahlBoxSQLSpalteID = null;
            this.feldNaechsterPrueftermin.AuswahlBoxSQLSpaltenVisible = null;
            this.feldNaechsterPrueftermin.AuswahlBoxSQLSpalteVALUE = null;
            this.feldNaechsterPrueftermin.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NEIN;
            this.feldNaechsterPrueftermin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldNaechsterPrueftermin.Berechtigt = true;
            resources.ApplyResources(this.feldNaechsterPrueftermin, "feldNaechsterPrueftermin");
            this.feldNaechsterPrueftermin.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldNaechsterPrueftermin.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldNaechsterPrueftermin.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldNaechsterPrueftermin.DatenTyp = "datetime";
            this.feldNaechsterPrueftermin.Default = null;
            this.feldNaechsterPrueftermin.Editierbar = true;
            this.feldNaechsterPrueftermin.FeldDefinitionID = 0;
            this.feldNaechsterPrueftermin.Maskiert = false;
            this.feldNaechsterPrueftermin.MaximaleBreite = false;
            this.feldNaechsterPrueftermin.MaxLength = 50;
            this.feldNaechsterPrueftermin.Name = "feldNaechsterPrueftermin";
            this.feldNaechsterPrueftermin.Pflichtfeld = true;
            this.feldNaechsterPrueftermin.Regel = null;
            this.feldNaechsterPrueftermin.RegelToolTip = null;
            this.feldNaechsterPrueftermin.Sichtbar = true;
            this.feldNaechsterPrueftermin.Spaltenname = "Inventarnummer";
            this.feldNaechsterPrueftermin.Wert = null;
            this.feldNaechsterPrueftermin.WertID = null;
            // 
            // PruefterminVerwalten
            // 
            this.AcceptButton = this.PruefterminAendernButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PruefterminVerwalten";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListView lv_InventarPruefdefinitionen;
        private System.Windows.Forms.Button PruefterminAendernButton;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private ZenraVo.CTR.HuDatenfeldDyn feldNaechsterPrueftermin;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
