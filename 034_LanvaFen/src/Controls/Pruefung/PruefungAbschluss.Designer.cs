namespace LanvaFen.Controls.Pruefung
{
    partial class PruefungAbschluss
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PruefungAbschluss));
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblPruefergebnisHeader = new System.Windows.Forms.Label();
            this.lblPruefergebnis = new System.Windows.Forms.Label();
            this.lblPrueferHeader = new System.Windows.Forms.Label();
            this.lblPruefer = new System.Windows.Forms.Label();
            this.lblBenoetigteZeitHeader = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAbschluss = new System.Windows.Forms.Button();
            this.lblHinweis = new System.Windows.Forms.Label();
            this.numBenoetigteZeit = new System.Windows.Forms.NumericUpDown();
            this.feld_Termin = new ZenraVo.CTR.HuDatenfeldDyn();
            this.textBoxBemerkung = new System.Windows.Forms.TextBox();
            this.labelBemerkung = new System.Windows.Forms.Label();
            this.feld_Pruefdatum = new ZenraVo.CTR.HuDatenfeldDyn();
            ((System.ComponentModel.ISupportInitialize)(this.numBenoetigteZeit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.Name = "lblHeader";
            // 
            // lblPruefergebnisHeader
            // 
            resources.ApplyResources(this.lblPruefergebnisHeader, "lblPruefergebnisHeader");
            this.lblPruefergebnisHeader.Name = "lblPruefergebnisHeader";
            // 
            // lblPruefergebnis
            // 
            resources.ApplyResources(this.lblPruefergebnis, "lblPruefergebnis");
            this.lblPruefergebnis.ForeColor = System.Drawing.Color.Green;
            this.lblPruefergebnis.Name = "lblPruefergebnis";
            // 
            // lblPrueferHeader
            // 
            resources.ApplyResources(this.lblPrueferHeader, "lblPrueferHeader");
            this.lblPrueferHeader.Name = "lblPrueferHeader";
            // 
            // lblPruefer
            // 
            resources.ApplyResources(this.lblPruefer, "lblPruefer");
            this.lblPruefer.Name = "lblPruefer";
            // 
            // lblBenoetigteZeitHeader
            // 
            resources.ApplyResources(this.lblBenoetigteZeitHeader, "lblBenoetigteZeitHeader");
            this.lblBenoetigteZeitHeader.Name = "lblBenoetigteZeitHeader";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnAbschluss
            // 
            resources.ApplyResources(this.btnAbschluss, "btnAbschluss");
            this.btnAbschluss.Name = "btnAbschluss";
            this.btnAbschluss.UseVisualStyleBackColor = true;
            this.btnAbschluss.Click += new System.EventHandler(this.btnAbschluss_Click);
            // 
            // lblHinweis
            // 
            this.lblHinweis.AutoEllipsis = true;
            resources.ApplyResources(this.lblHinweis, "lblHinweis");
            this.lblHinweis.Name = "lblHinweis";
            // 
            // numBenoetigteZeit
            // 
            resources.ApplyResources(this.numBenoetigteZeit, "numBenoetigteZeit");
            this.numBenoetigteZeit.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numBenoetigteZeit.Name = "numBenoetigteZeit";
            this.numBenoetigteZeit.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // feld_Termin
            // 
            this.feld_Termin.Anzahl_Zeilen = 1;
            this.feld_Termin.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Termin.AuswahlBoxSQL = null;
            this.feld_Termin.AuswahlBoxSQLSpalteID = null;
            this.feld_Termin.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Termin.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Termin.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Termin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Termin.Berechtigt = true;
            resources.ApplyResources(this.feld_Termin, "feld_Termin");
            this.feld_Termin.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Termin.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Termin.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_Termin.DatenTyp = "Datetime";
            this.feld_Termin.Default = null;
            this.feld_Termin.Editierbar = true;
            this.feld_Termin.FeldDefinitionID = 0;
            this.feld_Termin.Maskiert = false;
            this.feld_Termin.MaximaleBreite = false;
            this.feld_Termin.MaxLength = 100;
            this.feld_Termin.Name = "feld_Termin";
            this.feld_Termin.Pflichtfeld = true;
            this.feld_Termin.Regel = null;
            this.feld_Termin.RegelToolTip = null;
            this.feld_Termin.Sichtbar = true;
            this.feld_Termin.Spaltenname = "";
            this.feld_Termin.Wert = null;
            this.feld_Termin.WertID = null;
            // 
            // textBoxBemerkung
            // 
            resources.ApplyResources(this.textBoxBemerkung, "textBoxBemerkung");
            this.textBoxBemerkung.Name = "textBoxBemerkung";
            // 
            // labelBemerkung
            // 
            resources.ApplyResources(this.labelBemerkung, "labelBemerkung");
            this.labelBemerkung.Name = "labelBemerkung";
            // 
            // feld_Pruefdatum
            // 
            this.feld_Pruefdatum.Anzahl_Zeilen = 1;
            this.feld_Pruefdatum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Pruefdatum.AuswahlBoxSQL = null;
            this.feld_Pruefdatum.AuswahlBoxSQLSpalteID = null;
            this.feld_Pruefdatum.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Pruefdatum.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Pruefdatum.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Pruefdatum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Pruefdatum.Berechtigt = true;
            resources.ApplyResources(this.feld_Pruefdatum, "feld_Pruefdatum");
            this.feld_Pruefdatum.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Pruefdatum.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Pruefdatum.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_Pruefdatum.DatenTyp = "Datetime";
            this.feld_Pruefdatum.Default = null;
            this.feld_Pruefdatum.Editierbar = true;
            this.feld_Pruefdatum.FeldDefinitionID = 0;
            this.feld_Pruefdatum.Maskiert = false;
            this.feld_Pruefdatum.MaximaleBreite = false;
            this.feld_Pruefdatum.MaxLength = 100;
            this.feld_Pruefdatum.Name = "feld_Pruefdatum";
            this.feld_Pruefdatum.Pflichtfeld = true;
            this.feld_Pruefdatum.Regel = null;
            this.feld_Pruefdatum.RegelToolTip = null;
            this.feld_Pruefdatum.Sichtbar = true;
            this.feld_Pruefdatum.Spaltenname = "";
            this.feld_Pruefdatum.Wert = null;
            this.feld_Pruefdatum.WertID = null;
            // 
            // PruefungAbschluss
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.feld_Pruefdatum);
            this.Controls.Add(this.labelBemerkung);
            this.Controls.Add(this.textBoxBemerkung);
            this.Controls.Add(this.feld_Termin);
            this.Controls.Add(this.numBenoetigteZeit);
            this.Controls.Add(this.lblHinweis);
            this.Controls.Add(this.btnAbschluss);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblBenoetigteZeitHeader);
            this.Controls.Add(this.lblPruefer);
            this.Controls.Add(this.lblPrueferHeader);
            this.Controls.Add(this.lblPruefergebnis);
            this.Controls.Add(this.lblPruefergebnisHeader);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PruefungAbschluss";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PruefungAbschluss_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numBenoetigteZeit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblPruefergebnisHeader;
        private System.Windows.Forms.Label lblPruefergebnis;
        private System.Windows.Forms.Label lblPrueferHeader;
        private System.Windows.Forms.Label lblPruefer;
        private System.Windows.Forms.Label lblBenoetigteZeitHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAbschluss;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.NumericUpDown numBenoetigteZeit;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Termin;
        private System.Windows.Forms.TextBox textBoxBemerkung;
        private System.Windows.Forms.Label labelBemerkung;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Pruefdatum;
    }
}
