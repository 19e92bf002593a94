namespace TalviTec.Verwaltung
{
    partial class BerichtsstatusVerwalten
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
            this.feldBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldIsStandardstatus = new ZenraVo.CTR.HuDatenfeldDyn();
            this.dDFSystemstatus = new ZenraVo.CTR.DropDownFilter.DropDownFilter();
            this.lblSystemstatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // feldBezeichnung
            // 
            this.feldBezeichnung.Anzahl_Zeilen = 1;
            this.feldBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBezeichnung.AuswahlBoxSQL = null;
            this.feldBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.feldBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.Berechtigt = true;
            this.feldBezeichnung.Bezeichnung = "Name";
            this.feldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBezeichnung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldBezeichnung.DatenTyp = "VARCHAR";
            this.feldBezeichnung.Default = null;
            this.feldBezeichnung.Editierbar = true;
            this.feldBezeichnung.FeldDefinitionID = 0;
            this.feldBezeichnung.Location = new System.Drawing.Point(12, 12);
            this.feldBezeichnung.Maskiert = false;
            this.feldBezeichnung.MaximaleBreite = false;
            this.feldBezeichnung.MaxLength = 49;
            this.feldBezeichnung.Name = "feldBezeichnung";
            this.feldBezeichnung.Pflichtfeld = true;
            this.feldBezeichnung.Regel = null;
            this.feldBezeichnung.RegelToolTip = null;
            this.feldBezeichnung.Sichtbar = true;
            this.feldBezeichnung.Size = new System.Drawing.Size(392, 24);
            this.feldBezeichnung.Spaltenname = "";
            this.feldBezeichnung.TabIndex = 0;
            this.feldBezeichnung.Wert = null;
            this.feldBezeichnung.WertID = null;
            this.feldBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldBezeichnung_HasChanged);
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.Location = new System.Drawing.Point(12, 116);
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Size = new System.Drawing.Size(75, 23);
            this.btn_Speichern.TabIndex = 3;
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new System.EventHandler(this.btn_Speichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(295, 116);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 4;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // feldIsStandardstatus
            // 
            this.feldIsStandardstatus.Anzahl_Zeilen = 1;
            this.feldIsStandardstatus.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldIsStandardstatus.AuswahlBoxSQL = null;
            this.feldIsStandardstatus.AuswahlBoxSQLSpalteID = null;
            this.feldIsStandardstatus.AuswahlBoxSQLSpaltenVisible = null;
            this.feldIsStandardstatus.AuswahlBoxSQLSpalteVALUE = null;
            this.feldIsStandardstatus.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldIsStandardstatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldIsStandardstatus.Berechtigt = true;
            this.feldIsStandardstatus.Bezeichnung = "Standardstatus";
            this.feldIsStandardstatus.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldIsStandardstatus.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldIsStandardstatus.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldIsStandardstatus.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldIsStandardstatus.DatenTyp = "BIT";
            this.feldIsStandardstatus.Default = null;
            this.feldIsStandardstatus.Editierbar = true;
            this.feldIsStandardstatus.FeldDefinitionID = 0;
            this.feldIsStandardstatus.Location = new System.Drawing.Point(12, 72);
            this.feldIsStandardstatus.Maskiert = false;
            this.feldIsStandardstatus.MaximaleBreite = false;
            this.feldIsStandardstatus.MaxLength = 49;
            this.feldIsStandardstatus.Name = "feldIsStandardstatus";
            this.feldIsStandardstatus.Pflichtfeld = false;
            this.feldIsStandardstatus.Regel = null;
            this.feldIsStandardstatus.RegelToolTip = null;
            this.feldIsStandardstatus.Sichtbar = true;
            this.feldIsStandardstatus.Size = new System.Drawing.Size(392, 24);
            this.feldIsStandardstatus.Spaltenname = "";
            this.feldIsStandardstatus.TabIndex = 5;
            this.feldIsStandardstatus.Wert = null;
            this.feldIsStandardstatus.WertID = null;
            this.feldIsStandardstatus.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldBezeichnung_HasChanged);
            // 
            // dDFSystemstatus
            // 
            this.dDFSystemstatus.Filter = null;
            this.dDFSystemstatus.FormattingEnabled = true;
            this.dDFSystemstatus.Items.AddRange(new object[] {
            "Keiner",
            "Nicht angenommen",
            "Angenommen",
            "Abgeschlossen",
            "Kostenpflichtig abgeschlossen"});
            this.dDFSystemstatus.Location = new System.Drawing.Point(184, 45);
            this.dDFSystemstatus.Name = "dDFSystemstatus";
            this.dDFSystemstatus.Size = new System.Drawing.Size(186, 21);
            this.dDFSystemstatus.TabIndex = 6;
            this.dDFSystemstatus.SelectedValueChanged += new System.EventHandler(this.feldBezeichnung_HasChanged);
            // 
            // lblSystemstatus
            // 
            this.lblSystemstatus.AutoSize = true;
            this.lblSystemstatus.Location = new System.Drawing.Point(12, 52);
            this.lblSystemstatus.Name = "lblSystemstatus";
            this.lblSystemstatus.Size = new System.Drawing.Size(69, 13);
            this.lblSystemstatus.TabIndex = 7;
            this.lblSystemstatus.Text = "Systemstatus";
            // 
            // BerichtsstatusVerwalten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(395, 151);
            this.Controls.Add(this.lblSystemstatus);
            this.Controls.Add(this.dDFSystemstatus);
            this.Controls.Add(this.feldIsStandardstatus);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btn_Speichern);
            this.Controls.Add(this.feldBezeichnung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BerichtsstatusVerwalten";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Berichtsstatus verwalten";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ZenraVo.CTR.HuDatenfeldDyn feldBezeichnung;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.Button btnAbbrechen;
        private ZenraVo.CTR.HuDatenfeldDyn feldIsStandardstatus;
        private ZenraVo.CTR.DropDownFilter.DropDownFilter dDFSystemstatus;
        private System.Windows.Forms.Label lblSystemstatus;
    }
}
