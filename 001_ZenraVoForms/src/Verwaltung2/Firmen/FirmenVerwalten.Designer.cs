namespace ZenraVo.Forms.Verwaltung2.Firmen
{
    partial class FirmenVerwalten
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmenVerwalten));
            this.feldBarcode = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldfrmname = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // feldBarcode
            // 
            this.feldBarcode.Anzahl_Zeilen = 1;
            this.feldBarcode.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBarcode.AuswahlBoxSQL = null;
            this.feldBarcode.AuswahlBoxSQLSpalteID = null;
            this.feldBarcode.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBarcode.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBarcode.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldBarcode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBarcode.Berechtigt = true;
            resources.ApplyResources(this.feldBarcode, "feldBarcode");
            this.feldBarcode.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBarcode.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBarcode.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.feldBarcode.DatenTyp = "varchar";
            this.feldBarcode.Default = null;
            this.feldBarcode.Editierbar = true;
            this.feldBarcode.FeldDefinitionID = 0;
            this.feldBarcode.Maskiert = false;
            this.feldBarcode.MaximaleBreite = false;
            this.feldBarcode.MaxLength = 49;
            this.feldBarcode.Name = "feldBarcode";
            this.feldBarcode.Pflichtfeld = true;
            this.feldBarcode.Regel = null;
            this.feldBarcode.RegelToolTip = null;
            this.feldBarcode.Sichtbar = true;
            this.feldBarcode.Spaltenname = "";
            this.feldBarcode.Wert = null;
            this.feldBarcode.WertID = null;
            // 
            // feldfrmname
            // 
            this.feldfrmname.Anzahl_Zeilen = 1;
            this.feldfrmname.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldfrmname.AuswahlBoxSQL = null;
            this.feldfrmname.AuswahlBoxSQLSpalteID = null;
            this.feldfrmname.AuswahlBoxSQLSpaltenVisible = null;
            this.feldfrmname.AuswahlBoxSQLSpalteVALUE = null;
            this.feldfrmname.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldfrmname.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldfrmname.Berechtigt = true;
            resources.ApplyResources(this.feldfrmname, "feldfrmname");
            this.feldfrmname.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldfrmname.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldfrmname.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.feldfrmname.DatenTyp = "VARCHAR";
            this.feldfrmname.Default = null;
            this.feldfrmname.Editierbar = true;
            this.feldfrmname.FeldDefinitionID = 0;
            this.feldfrmname.Maskiert = false;
            this.feldfrmname.MaximaleBreite = false;
            this.feldfrmname.MaxLength = 49;
            this.feldfrmname.Name = "feldfrmname";
            this.feldfrmname.Pflichtfeld = true;
            this.feldfrmname.Regel = null;
            this.feldfrmname.RegelToolTip = null;
            this.feldfrmname.Sichtbar = true;
            this.feldfrmname.Spaltenname = "";
            this.feldfrmname.Wert = null;
            this.feldfrmname.WertID = null;
            // 
            // btnAktion
            // 
            resources.ApplyResources(this.btnAktion, "btnAktion");
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // FirmenVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnAktion);
            this.Controls.Add(this.feldBarcode);
            this.Controls.Add(this.feldfrmname);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmenVerwalten";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion

        private ZenraVo.CTR.HuDatenfeldDyn feldBarcode;
        private ZenraVo.CTR.HuDatenfeldDyn feldfrmname;
        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Button btnAbbrechen;
    }
}
