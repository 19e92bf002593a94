namespace ZenraVo.Forms.Verwaltung2.Brandschau
{
    partial class BrandschauVerwalten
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

        #region Designer

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrandschauVerwalten));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btn_speichern = new System.Windows.Forms.Button();
            this.btn_abbrechen = new System.Windows.Forms.Button();
            this.feldHeader = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // btn_speichern
            // 
            resources.ApplyResources(this.btn_speichern, "btn_speichern");
            this.btn_speichern.Name = "btn_speichern";
            this.btn_speichern.UseVisualStyleBackColor = true;
            this.btn_speichern.Click += new System.EventHandler(this.btn_speichern_Click);
            // 
            // btn_abbrechen
            // 
            resources.ApplyResources(this.btn_abbrechen, "btn_abbrechen");
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            this.btn_abbrechen.Click += new System.EventHandler(this.btn_abbrechen_Click);
            // 
            // feldHeader
            // 
            this.feldHeader.Anzahl_Zeilen = 1;
            this.feldHeader.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldHeader.AuswahlBoxSQL = "Select Distinct Header from TBL_BRANDSCHAUTEXTE";
            this.feldHeader.AuswahlBoxSQLSpalteID = "Header";
            this.feldHeader.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Header"};
            this.feldHeader.AuswahlBoxSQLSpalteVALUE = "HEADER";
            this.feldHeader.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.feldHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldHeader.Berechtigt = true;
            resources.ApplyResources(this.feldHeader, "feldHeader");
            this.feldHeader.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldHeader.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldHeader.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldHeader.DatenTyp = "VARCHAR";
            this.feldHeader.Default = null;
            this.feldHeader.Editierbar = true;
            this.feldHeader.FeldDefinitionID = 0;
            this.feldHeader.Maskiert = false;
            this.feldHeader.MaximaleBreite = false;
            this.feldHeader.MaxLength = 50;
            this.feldHeader.Name = "feldHeader";
            this.feldHeader.Pflichtfeld = true;
            this.feldHeader.Regel = null;
            this.feldHeader.RegelToolTip = null;
            this.feldHeader.Sichtbar = true;
            this.feldHeader.Spaltenname = "";
            this.feldHeader.Wert = null;
            this.feldHeader.WertID = null;
            // 
            // BrandschauVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.feldHeader);
            this.Controls.Add(this.btn_abbrechen);
            this.Controls.Add(this.btn_speichern);
            this.Controls.Add(this.textBox1);
            this.Name = "BrandschauVerwalten";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btn_speichern;
        private System.Windows.Forms.Button btn_abbrechen;
        private ZenraVo.CTR.HuDatenfeldDyn feldHeader;
    }
}
