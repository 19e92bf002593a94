namespace EvriRo.Forms.P_Details
{
    partial class Lehrganghinzufuegen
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
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.feld_Ergebniss = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_datum = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Schriftlich = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Muendlich = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Praktisch = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_gesamt = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Bemerkungen = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Save.Enabled = false;
            this.btn_Save.Location = new System.Drawing.Point(13, 367);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 3;
            this.btn_Save.Text = "Speichern";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(323, 367);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "Abbrechen";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btnAbbruch_Click);
            // 
            // feld_Ergebniss
            // 
            this.feld_Ergebniss.Anzahl_Zeilen = 1;
            this.feld_Ergebniss.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Ergebniss.AuswahlBoxSQL = null;
            this.feld_Ergebniss.AuswahlBoxSQLSpalteID = null;
            this.feld_Ergebniss.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Ergebniss.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Ergebniss.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Ergebniss.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Ergebniss.Berechtigt = true;
            this.feld_Ergebniss.Bezeichnung = "Erfolgreich abgeschlossen";
            this.feld_Ergebniss.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Ergebniss.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Ergebniss.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_Ergebniss.DatenTyp = "bit";
            this.feld_Ergebniss.Default = null;
            this.feld_Ergebniss.Editierbar = true;
            this.feld_Ergebniss.FeldDefinitionID = 0;
            this.feld_Ergebniss.Location = new System.Drawing.Point(13, 230);
            this.feld_Ergebniss.Maskiert = false;
            this.feld_Ergebniss.MaximaleBreite = false;
            this.feld_Ergebniss.MaxLength = 450;
            this.feld_Ergebniss.Name = "feld_Ergebniss";
            this.feld_Ergebniss.Pflichtfeld = false;
            this.feld_Ergebniss.Regel = null;
            this.feld_Ergebniss.RegelToolTip = null;
            this.feld_Ergebniss.Sichtbar = true;
            this.feld_Ergebniss.Size = new System.Drawing.Size(392, 24);
            this.feld_Ergebniss.Spaltenname = "";
            this.feld_Ergebniss.TabIndex = 2;
            this.feld_Ergebniss.Wert = null;
            this.feld_Ergebniss.WertID = null;
            this.feld_Ergebniss.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // feld_datum
            // 
            this.feld_datum.Anzahl_Zeilen = 1;
            this.feld_datum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_datum.AuswahlBoxSQL = null;
            this.feld_datum.AuswahlBoxSQLSpalteID = null;
            this.feld_datum.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_datum.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_datum.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_datum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_datum.Berechtigt = true;
            this.feld_datum.Bezeichnung = "Teilgenommen am";
            this.feld_datum.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_datum.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_datum.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_datum.DatenTyp = "Datetime";
            this.feld_datum.Default = null;
            this.feld_datum.Editierbar = true;
            this.feld_datum.FeldDefinitionID = 0;
            this.feld_datum.Location = new System.Drawing.Point(13, 60);
            this.feld_datum.Maskiert = false;
            this.feld_datum.MaximaleBreite = false;
            this.feld_datum.MaxLength = 450;
            this.feld_datum.Name = "feld_datum";
            this.feld_datum.Pflichtfeld = true;
            this.feld_datum.Regel = null;
            this.feld_datum.RegelToolTip = null;
            this.feld_datum.Sichtbar = true;
            this.feld_datum.Size = new System.Drawing.Size(392, 24);
            this.feld_datum.Spaltenname = "";
            this.feld_datum.TabIndex = 1;
            this.feld_datum.Wert = null;
            this.feld_datum.WertID = null;
            this.feld_datum.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // feld_Schriftlich
            // 
            this.feld_Schriftlich.Anzahl_Zeilen = 1;
            this.feld_Schriftlich.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Schriftlich.AuswahlBoxSQL = null;
            this.feld_Schriftlich.AuswahlBoxSQLSpalteID = null;
            this.feld_Schriftlich.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Schriftlich.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Schriftlich.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Schriftlich.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Schriftlich.Berechtigt = true;
            this.feld_Schriftlich.Bezeichnung = "Note Schriftlich";
            this.feld_Schriftlich.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Schriftlich.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Schriftlich.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_Schriftlich.DatenTyp = "VARCHAR";
            this.feld_Schriftlich.Default = null;
            this.feld_Schriftlich.Editierbar = true;
            this.feld_Schriftlich.FeldDefinitionID = 0;
            this.feld_Schriftlich.Location = new System.Drawing.Point(13, 91);
            this.feld_Schriftlich.Maskiert = false;
            this.feld_Schriftlich.MaximaleBreite = false;
            this.feld_Schriftlich.MaxLength = 450;
            this.feld_Schriftlich.Name = "feld_Schriftlich";
            this.feld_Schriftlich.Pflichtfeld = false;
            this.feld_Schriftlich.Regel = null;
            this.feld_Schriftlich.RegelToolTip = null;
            this.feld_Schriftlich.Sichtbar = true;
            this.feld_Schriftlich.Size = new System.Drawing.Size(392, 24);
            this.feld_Schriftlich.Spaltenname = "";
            this.feld_Schriftlich.TabIndex = 8;
            this.feld_Schriftlich.Wert = null;
            this.feld_Schriftlich.WertID = null;
            this.feld_Schriftlich.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // feld_Muendlich
            // 
            this.feld_Muendlich.Anzahl_Zeilen = 1;
            this.feld_Muendlich.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Muendlich.AuswahlBoxSQL = null;
            this.feld_Muendlich.AuswahlBoxSQLSpalteID = null;
            this.feld_Muendlich.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Muendlich.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Muendlich.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Muendlich.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Muendlich.Berechtigt = true;
            this.feld_Muendlich.Bezeichnung = "Note Mündlich";
            this.feld_Muendlich.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Muendlich.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Muendlich.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_Muendlich.DatenTyp = "VARCHAR";
            this.feld_Muendlich.Default = null;
            this.feld_Muendlich.Editierbar = true;
            this.feld_Muendlich.FeldDefinitionID = 0;
            this.feld_Muendlich.Location = new System.Drawing.Point(13, 121);
            this.feld_Muendlich.Maskiert = false;
            this.feld_Muendlich.MaximaleBreite = false;
            this.feld_Muendlich.MaxLength = 450;
            this.feld_Muendlich.Name = "feld_Muendlich";
            this.feld_Muendlich.Pflichtfeld = false;
            this.feld_Muendlich.Regel = null;
            this.feld_Muendlich.RegelToolTip = null;
            this.feld_Muendlich.Sichtbar = true;
            this.feld_Muendlich.Size = new System.Drawing.Size(392, 24);
            this.feld_Muendlich.Spaltenname = "";
            this.feld_Muendlich.TabIndex = 9;
            this.feld_Muendlich.Wert = null;
            this.feld_Muendlich.WertID = null;
            this.feld_Muendlich.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // feld_Praktisch
            // 
            this.feld_Praktisch.Anzahl_Zeilen = 1;
            this.feld_Praktisch.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Praktisch.AuswahlBoxSQL = null;
            this.feld_Praktisch.AuswahlBoxSQLSpalteID = null;
            this.feld_Praktisch.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Praktisch.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Praktisch.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Praktisch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Praktisch.Berechtigt = true;
            this.feld_Praktisch.Bezeichnung = "Note Praktisch";
            this.feld_Praktisch.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Praktisch.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Praktisch.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_Praktisch.DatenTyp = "VARCHAR";
            this.feld_Praktisch.Default = null;
            this.feld_Praktisch.Editierbar = true;
            this.feld_Praktisch.FeldDefinitionID = 0;
            this.feld_Praktisch.Location = new System.Drawing.Point(13, 151);
            this.feld_Praktisch.Maskiert = false;
            this.feld_Praktisch.MaximaleBreite = false;
            this.feld_Praktisch.MaxLength = 450;
            this.feld_Praktisch.Name = "feld_Praktisch";
            this.feld_Praktisch.Pflichtfeld = false;
            this.feld_Praktisch.Regel = null;
            this.feld_Praktisch.RegelToolTip = null;
            this.feld_Praktisch.Sichtbar = true;
            this.feld_Praktisch.Size = new System.Drawing.Size(392, 24);
            this.feld_Praktisch.Spaltenname = "";
            this.feld_Praktisch.TabIndex = 10;
            this.feld_Praktisch.Wert = null;
            this.feld_Praktisch.WertID = null;
            this.feld_Praktisch.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // feld_gesamt
            // 
            this.feld_gesamt.Anzahl_Zeilen = 1;
            this.feld_gesamt.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_gesamt.AuswahlBoxSQL = null;
            this.feld_gesamt.AuswahlBoxSQLSpalteID = null;
            this.feld_gesamt.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_gesamt.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_gesamt.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_gesamt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_gesamt.Berechtigt = true;
            this.feld_gesamt.Bezeichnung = "Note Gesamt";
            this.feld_gesamt.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_gesamt.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_gesamt.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_gesamt.DatenTyp = "VARCHAR";
            this.feld_gesamt.Default = null;
            this.feld_gesamt.Editierbar = true;
            this.feld_gesamt.FeldDefinitionID = 0;
            this.feld_gesamt.Location = new System.Drawing.Point(13, 190);
            this.feld_gesamt.Maskiert = false;
            this.feld_gesamt.MaximaleBreite = false;
            this.feld_gesamt.MaxLength = 450;
            this.feld_gesamt.Name = "feld_gesamt";
            this.feld_gesamt.Pflichtfeld = false;
            this.feld_gesamt.Regel = null;
            this.feld_gesamt.RegelToolTip = null;
            this.feld_gesamt.Sichtbar = true;
            this.feld_gesamt.Size = new System.Drawing.Size(392, 24);
            this.feld_gesamt.Spaltenname = "";
            this.feld_gesamt.TabIndex = 11;
            this.feld_gesamt.Wert = null;
            this.feld_gesamt.WertID = null;
            this.feld_gesamt.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // feld_Bemerkungen
            // 
            this.feld_Bemerkungen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.feld_Bemerkungen.Location = new System.Drawing.Point(186, 260);
            this.feld_Bemerkungen.Multiline = true;
            this.feld_Bemerkungen.Name = "feld_Bemerkungen";
            this.feld_Bemerkungen.Size = new System.Drawing.Size(188, 78);
            this.feld_Bemerkungen.TabIndex = 12;
            this.feld_Bemerkungen.TextChanged += new System.EventHandler(this.HasChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(13, 260);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 21);
            this.label1.TabIndex = 13;
            this.label1.Text = "Bemerkungen";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lehrganghinzufuegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(412, 400);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.feld_Bemerkungen);
            this.Controls.Add(this.feld_gesamt);
            this.Controls.Add(this.feld_Praktisch);
            this.Controls.Add(this.feld_Muendlich);
            this.Controls.Add(this.feld_Schriftlich);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.feld_Ergebniss);
            this.Controls.Add(this.feld_datum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(418, 432);
            this.Name = "Lehrganghinzufuegen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lehrgang hinzufügen";
            this.Load += new System.EventHandler(this.Lehrganghinzufuegen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZenraVo.CTR.HuDatenfeldDyn feld_datum;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Ergebniss;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Cancel;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Schriftlich;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Muendlich;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Praktisch;
        private ZenraVo.CTR.HuDatenfeldDyn feld_gesamt;
        private System.Windows.Forms.TextBox feld_Bemerkungen;
        private System.Windows.Forms.Label label1;
    }
}
