namespace EvriRo.Forms.P_Details
{
    partial class Ehrung_zuweisen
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

        private void InitializeComponent()
        {
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feld_Ehrung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.Feld_Verleihdatum = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Bemerkung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 205);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(415, 49);
            this.pnlFooter.TabIndex = 17;
            // 
            // btnAktion
            // 
            this.btnAktion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAktion.Enabled = false;
            this.btnAktion.Location = new System.Drawing.Point(12, 14);
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.Size = new System.Drawing.Size(150, 23);
            this.btnAktion.TabIndex = 0;
            this.btnAktion.Text = "Speichern";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(253, 14);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // feld_Ehrung
            // 
            this.feld_Ehrung.Anzahl_Zeilen = 1;
            this.feld_Ehrung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Ehrung.AuswahlBoxSQL = "SELECT ID, Bezeichnung FROM pTBL_Ehrungen WHERE ParentID IS NOT NULL AND Aktiv = 1";
            this.feld_Ehrung.AuswahlBoxSQLSpalteID = "ID";
            this.feld_Ehrung.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung"};
            this.feld_Ehrung.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            this.feld_Ehrung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.feld_Ehrung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Ehrung.Berechtigt = true;
            this.feld_Ehrung.Bezeichnung = "Ehrung";
            this.feld_Ehrung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Ehrung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Ehrung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_Ehrung.DatenTyp = "VARCHAR";
            this.feld_Ehrung.Default = null;
            this.feld_Ehrung.Editierbar = false;
            this.feld_Ehrung.FeldDefinitionID = 0;
            this.feld_Ehrung.Location = new System.Drawing.Point(12, 18);
            this.feld_Ehrung.Margin = new System.Windows.Forms.Padding(2);
            this.feld_Ehrung.Maskiert = false;
            this.feld_Ehrung.MaximaleBreite = false;
            this.feld_Ehrung.MaxLength = 450;
            this.feld_Ehrung.Name = "feld_Ehrung";
            this.feld_Ehrung.Pflichtfeld = true;
            this.feld_Ehrung.Regel = null;
            this.feld_Ehrung.RegelToolTip = null;
            this.feld_Ehrung.Sichtbar = true;
            this.feld_Ehrung.Size = new System.Drawing.Size(392, 24);
            this.feld_Ehrung.Spaltenname = "";
            this.feld_Ehrung.TabIndex = 18;
            this.feld_Ehrung.Wert = null;
            this.feld_Ehrung.WertID = null;
            this.feld_Ehrung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_Ehrung_HasChanged);
            // 
            // Feld_Verleihdatum
            // 
            this.Feld_Verleihdatum.Anzahl_Zeilen = 1;
            this.Feld_Verleihdatum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.Feld_Verleihdatum.AuswahlBoxSQL = null;
            this.Feld_Verleihdatum.AuswahlBoxSQLSpalteID = null;
            this.Feld_Verleihdatum.AuswahlBoxSQLSpaltenVisible = null;
            this.Feld_Verleihdatum.AuswahlBoxSQLSpalteVALUE = null;
            this.Feld_Verleihdatum.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.Feld_Verleihdatum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Feld_Verleihdatum.Berechtigt = true;
            this.Feld_Verleihdatum.Bezeichnung = "Verliehen am:";
            this.Feld_Verleihdatum.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.Feld_Verleihdatum.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.Feld_Verleihdatum.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Feld_Verleihdatum.DatenTyp = "Datetime";
            this.Feld_Verleihdatum.Default = null;
            this.Feld_Verleihdatum.Editierbar = true;
            this.Feld_Verleihdatum.FeldDefinitionID = 0;
            this.Feld_Verleihdatum.Location = new System.Drawing.Point(12, 44);
            this.Feld_Verleihdatum.Maskiert = false;
            this.Feld_Verleihdatum.MaximaleBreite = false;
            this.Feld_Verleihdatum.MaxLength = 450;
            this.Feld_Verleihdatum.Name = "Feld_Verleihdatum";
            this.Feld_Verleihdatum.Pflichtfeld = true;
            this.Feld_Verleihdatum.Regel = null;
            this.Feld_Verleihdatum.RegelToolTip = null;
            this.Feld_Verleihdatum.Sichtbar = true;
            this.Feld_Verleihdatum.Size = new System.Drawing.Size(392, 24);
            this.Feld_Verleihdatum.Spaltenname = "";
            this.Feld_Verleihdatum.TabIndex = 20;
            this.Feld_Verleihdatum.Wert = null;
            this.Feld_Verleihdatum.WertID = null;
            this.Feld_Verleihdatum.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.Feld_Verleihdatum_HasChanged);
            // 
            // feld_Bemerkung
            // 
            this.feld_Bemerkung.Anzahl_Zeilen = 6;
            this.feld_Bemerkung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Bemerkung.AuswahlBoxSQL = null;
            this.feld_Bemerkung.AuswahlBoxSQLSpalteID = null;
            this.feld_Bemerkung.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Bemerkung.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Bemerkung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feld_Bemerkung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Bemerkung.Berechtigt = true;
            this.feld_Bemerkung.Bezeichnung = "Bemerkung";
            this.feld_Bemerkung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Bemerkung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Bemerkung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_Bemerkung.DatenTyp = "VARCHAR";
            this.feld_Bemerkung.Default = null;
            this.feld_Bemerkung.Editierbar = true;
            this.feld_Bemerkung.FeldDefinitionID = 0;
            this.feld_Bemerkung.Location = new System.Drawing.Point(12, 72);
            this.feld_Bemerkung.Margin = new System.Windows.Forms.Padding(2);
            this.feld_Bemerkung.Maskiert = false;
            this.feld_Bemerkung.MaximaleBreite = false;
            this.feld_Bemerkung.MaxLength = 800;
            this.feld_Bemerkung.Name = "feld_Bemerkung";
            this.feld_Bemerkung.Pflichtfeld = false;
            this.feld_Bemerkung.Regel = null;
            this.feld_Bemerkung.RegelToolTip = null;
            this.feld_Bemerkung.Sichtbar = true;
            this.feld_Bemerkung.Size = new System.Drawing.Size(392, 124);
            this.feld_Bemerkung.Spaltenname = "";
            this.feld_Bemerkung.TabIndex = 21;
            this.feld_Bemerkung.Wert = "\r\n\r\n\r\n\r\n\r\n";
            this.feld_Bemerkung.WertID = null;
            this.feld_Bemerkung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_Bemerkung_HasChanged);
            // 
            // Ehrung_zuweisen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 254);
            this.Controls.Add(this.feld_Bemerkung);
            this.Controls.Add(this.Feld_Verleihdatum);
            this.Controls.Add(this.feld_Ehrung);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ehrung_zuweisen";
            this.Text = "Ehrung";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Button btnAbbrechen;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Ehrung;
        private ZenraVo.CTR.HuDatenfeldDyn Feld_Verleihdatum;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Bemerkung;
    }
}
