namespace WelsaLia.Forms
{
    partial class KraefteInventarBearbeiten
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
            this.butAbbrechen = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.hdfInventar = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfAbrechnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // butAbbrechen
            // 
            this.butAbbrechen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.butAbbrechen.Location = new System.Drawing.Point(297, 131);
            this.butAbbrechen.Name = "butAbbrechen";
            this.butAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.butAbbrechen.TabIndex = 3;
            this.butAbbrechen.Text = "Abbrechen";
            this.butAbbrechen.UseVisualStyleBackColor = true;
            this.butAbbrechen.Click += new System.EventHandler(this.butAbbrechen_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSpeichern.Location = new System.Drawing.Point(14, 131);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btnSpeichern.TabIndex = 2;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(11, 13);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(180, 13);
            this.label7.TabIndex = 131;
            this.label7.Text = "Personal zu Inventar zuordnen";
            // 
            // hdfInventar
            // 
            this.hdfInventar.Anzahl_Zeilen = 1;
            this.hdfInventar.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfInventar.AuswahlBoxSQL = null;
            this.hdfInventar.AuswahlBoxSQLSpalteID = "InventarID";
            this.hdfInventar.AuswahlBoxSQLSpaltenVisible = new string[] {
        "KennungBezeichnung"};
            this.hdfInventar.AuswahlBoxSQLSpalteVALUE = "KennungBezeichnung";
            this.hdfInventar.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Liste;
            this.hdfInventar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfInventar.Berechtigt = true;
            this.hdfInventar.Bezeichnung = "Inventar";
            this.hdfInventar.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfInventar.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfInventar.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfInventar.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfInventar.DatenTyp = "VARCHAR";
            this.hdfInventar.Default = null;
            this.hdfInventar.Editierbar = true;
            this.hdfInventar.FeldDefinitionID = 0;
            this.hdfInventar.Location = new System.Drawing.Point(14, 41);
            this.hdfInventar.Maskiert = false;
            this.hdfInventar.MaximaleBreite = false;
            this.hdfInventar.MaxLength = 450;
            this.hdfInventar.Name = "hdfInventar";
            this.hdfInventar.Pflichtfeld = false;
            this.hdfInventar.Regel = null;
            this.hdfInventar.RegelToolTip = null;
            this.hdfInventar.Sichtbar = true;
            this.hdfInventar.Size = new System.Drawing.Size(392, 24);
            this.hdfInventar.Spaltenname = "";
            this.hdfInventar.TabIndex = 132;
            this.hdfInventar.Wert = null;
            this.hdfInventar.WertID = null;
            // 
            // hdfAbrechnung
            // 
            this.hdfAbrechnung.Anzahl_Zeilen = 1;
            this.hdfAbrechnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfAbrechnung.AuswahlBoxSQL = null;
            this.hdfAbrechnung.AuswahlBoxSQLSpalteID = null;
            this.hdfAbrechnung.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfAbrechnung.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfAbrechnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfAbrechnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfAbrechnung.Berechtigt = true;
            this.hdfAbrechnung.Bezeichnung = "Abrechnungsrelevant";
            this.hdfAbrechnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfAbrechnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfAbrechnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfAbrechnung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfAbrechnung.DatenTyp = "BIT";
            this.hdfAbrechnung.Default = null;
            this.hdfAbrechnung.Editierbar = true;
            this.hdfAbrechnung.FeldDefinitionID = 0;
            this.hdfAbrechnung.Location = new System.Drawing.Point(14, 84);
            this.hdfAbrechnung.Maskiert = false;
            this.hdfAbrechnung.MaximaleBreite = false;
            this.hdfAbrechnung.MaxLength = 450;
            this.hdfAbrechnung.Name = "hdfAbrechnung";
            this.hdfAbrechnung.Pflichtfeld = false;
            this.hdfAbrechnung.Regel = null;
            this.hdfAbrechnung.RegelToolTip = null;
            this.hdfAbrechnung.Sichtbar = true;
            this.hdfAbrechnung.Size = new System.Drawing.Size(392, 24);
            this.hdfAbrechnung.Spaltenname = "";
            this.hdfAbrechnung.TabIndex = 133;
            this.hdfAbrechnung.Wert = null;
            this.hdfAbrechnung.WertID = null;
            // 
            // KraefteInventarBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 172);
            this.Controls.Add(this.hdfAbrechnung);
            this.Controls.Add(this.hdfInventar);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.butAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "KraefteInventarBearbeiten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inventar zuordnen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button butAbbrechen;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Label label7;
        private ZenraVo.CTR.HuDatenfeldDyn hdfInventar;
        private ZenraVo.CTR.HuDatenfeldDyn hdfAbrechnung;
    }
}
