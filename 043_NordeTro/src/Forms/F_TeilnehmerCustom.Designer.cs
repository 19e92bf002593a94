namespace NordeTro.Forms
{
    partial class F_TeilnehmerCustom
    {
        private System.Windows.Forms.Button btnChancel;
        private System.Windows.Forms.Button btnSave;
        private ZenraVo.CTR.HuDatenfeldDyn hd_Anrede;
        private ZenraVo.CTR.HuDatenfeldDyn hd_Vorname;
        private ZenraVo.CTR.HuDatenfeldDyn hd_Nachname;
        private ZenraVo.CTR.HuDatenfeldDyn hd_Firma;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_TeilnehmerCustom));
            this.btnChancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.hd_Anrede = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hd_Vorname = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hd_Nachname = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hd_Firma = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // btnChancel
            // 
            this.btnChancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChancel.Location = new System.Drawing.Point(310, 150);
            this.btnChancel.Name = "btnChancel";
            this.btnChancel.Size = new System.Drawing.Size(75, 23);
            this.btnChancel.TabIndex = 6;
            this.btnChancel.Text = "Abbrechen";
            this.btnChancel.UseVisualStyleBackColor = true;
            this.btnChancel.Click += new System.EventHandler(this.btnChancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(229, 150);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // hd_Anrede
            // 
            this.hd_Anrede.Anzahl_Zeilen = 1;
            this.hd_Anrede.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hd_Anrede.AuswahlBoxSQL = null;
            this.hd_Anrede.AuswahlBoxSQLSpalteID = null;
            this.hd_Anrede.AuswahlBoxSQLSpaltenVisible = null;
            this.hd_Anrede.AuswahlBoxSQLSpalteVALUE = null;
            this.hd_Anrede.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.hd_Anrede.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hd_Anrede.Berechtigt = true;
            this.hd_Anrede.Bezeichnung = "Anrede";
            this.hd_Anrede.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hd_Anrede.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hd_Anrede.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hd_Anrede.DatenTyp = "VARCHAR";
            this.hd_Anrede.Default = null;
            this.hd_Anrede.Editierbar = true;
            this.hd_Anrede.FeldDefinitionID = 0;
            this.hd_Anrede.Location = new System.Drawing.Point(12, 12);
            this.hd_Anrede.Maskiert = false;
            this.hd_Anrede.MaximaleBreite = false;
            this.hd_Anrede.MaxLength = 450;
            this.hd_Anrede.Name = "hd_Anrede";
            this.hd_Anrede.Pflichtfeld = false;
            this.hd_Anrede.Regel = null;
            this.hd_Anrede.RegelToolTip = null;
            this.hd_Anrede.Sichtbar = true;
            this.hd_Anrede.Size = new System.Drawing.Size(392, 24);
            this.hd_Anrede.Spaltenname = "";
            this.hd_Anrede.TabIndex = 8;
            this.hd_Anrede.Wert = null;
            this.hd_Anrede.WertID = null;
            this.hd_Anrede.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hudatenfeld_HasChanged);
            // 
            // hd_Vorname
            // 
            this.hd_Vorname.Anzahl_Zeilen = 1;
            this.hd_Vorname.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hd_Vorname.AuswahlBoxSQL = null;
            this.hd_Vorname.AuswahlBoxSQLSpalteID = null;
            this.hd_Vorname.AuswahlBoxSQLSpaltenVisible = null;
            this.hd_Vorname.AuswahlBoxSQLSpalteVALUE = null;
            this.hd_Vorname.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.hd_Vorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hd_Vorname.Berechtigt = true;
            this.hd_Vorname.Bezeichnung = "Vorname";
            this.hd_Vorname.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hd_Vorname.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hd_Vorname.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hd_Vorname.DatenTyp = "VARCHAR";
            this.hd_Vorname.Default = null;
            this.hd_Vorname.Editierbar = true;
            this.hd_Vorname.FeldDefinitionID = 0;
            this.hd_Vorname.Location = new System.Drawing.Point(12, 42);
            this.hd_Vorname.Maskiert = false;
            this.hd_Vorname.MaximaleBreite = false;
            this.hd_Vorname.MaxLength = 450;
            this.hd_Vorname.Name = "hd_Vorname";
            this.hd_Vorname.Pflichtfeld = false;
            this.hd_Vorname.Regel = null;
            this.hd_Vorname.RegelToolTip = null;
            this.hd_Vorname.Sichtbar = true;
            this.hd_Vorname.Size = new System.Drawing.Size(392, 24);
            this.hd_Vorname.Spaltenname = "";
            this.hd_Vorname.TabIndex = 9;
            this.hd_Vorname.Wert = null;
            this.hd_Vorname.WertID = null;
            this.hd_Vorname.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hudatenfeld_HasChanged);
            // 
            // hd_Nachname
            // 
            this.hd_Nachname.Anzahl_Zeilen = 1;
            this.hd_Nachname.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hd_Nachname.AuswahlBoxSQL = null;
            this.hd_Nachname.AuswahlBoxSQLSpalteID = null;
            this.hd_Nachname.AuswahlBoxSQLSpaltenVisible = null;
            this.hd_Nachname.AuswahlBoxSQLSpalteVALUE = null;
            this.hd_Nachname.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.hd_Nachname.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hd_Nachname.Berechtigt = true;
            this.hd_Nachname.Bezeichnung = "Nachname";
            this.hd_Nachname.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hd_Nachname.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hd_Nachname.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hd_Nachname.DatenTyp = "VARCHAR";
            this.hd_Nachname.Default = null;
            this.hd_Nachname.Editierbar = true;
            this.hd_Nachname.FeldDefinitionID = 0;
            this.hd_Nachname.Location = new System.Drawing.Point(12, 72);
            this.hd_Nachname.Maskiert = false;
            this.hd_Nachname.MaximaleBreite = false;
            this.hd_Nachname.MaxLength = 450;
            this.hd_Nachname.Name = "hd_Nachname";
            this.hd_Nachname.Pflichtfeld = true;
            this.hd_Nachname.Regel = null;
            this.hd_Nachname.RegelToolTip = null;
            this.hd_Nachname.Sichtbar = true;
            this.hd_Nachname.Size = new System.Drawing.Size(392, 24);
            this.hd_Nachname.Spaltenname = "";
            this.hd_Nachname.TabIndex = 10;
            this.hd_Nachname.Wert = null;
            this.hd_Nachname.WertID = null;
            this.hd_Nachname.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hudatenfeld_HasChanged);
            // 
            // hd_Firma
            // 
            this.hd_Firma.Anzahl_Zeilen = 1;
            this.hd_Firma.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hd_Firma.AuswahlBoxSQL = null;
            this.hd_Firma.AuswahlBoxSQLSpalteID = null;
            this.hd_Firma.AuswahlBoxSQLSpaltenVisible = null;
            this.hd_Firma.AuswahlBoxSQLSpalteVALUE = null;
            this.hd_Firma.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.hd_Firma.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hd_Firma.Berechtigt = true;
            this.hd_Firma.Bezeichnung = "Firma";
            this.hd_Firma.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hd_Firma.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hd_Firma.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hd_Firma.DatenTyp = "VARCHAR";
            this.hd_Firma.Default = null;
            this.hd_Firma.Editierbar = true;
            this.hd_Firma.FeldDefinitionID = 0;
            this.hd_Firma.Location = new System.Drawing.Point(12, 102);
            this.hd_Firma.Maskiert = false;
            this.hd_Firma.MaximaleBreite = false;
            this.hd_Firma.MaxLength = 450;
            this.hd_Firma.Name = "hd_Firma";
            this.hd_Firma.Pflichtfeld = false;
            this.hd_Firma.Regel = null;
            this.hd_Firma.RegelToolTip = null;
            this.hd_Firma.Sichtbar = true;
            this.hd_Firma.Size = new System.Drawing.Size(392, 24);
            this.hd_Firma.Spaltenname = "";
            this.hd_Firma.TabIndex = 11;
            this.hd_Firma.Wert = null;
            this.hd_Firma.WertID = null;
            this.hd_Firma.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hudatenfeld_HasChanged);
            // 
            // F_TeilnehmerCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(399, 181);
            this.Controls.Add(this.hd_Firma);
            this.Controls.Add(this.hd_Nachname);
            this.Controls.Add(this.hd_Vorname);
            this.Controls.Add(this.hd_Anrede);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnChancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_TeilnehmerCustom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Teilnehmer";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
