namespace NordeTro.Forms
{
    partial class F_Status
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Status));
            this.B_Save = new System.Windows.Forms.Button();
            this.B_Chancel = new System.Windows.Forms.Button();
            this.btnChooseColor = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFarbe = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.feldInitial = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // B_Save
            // 
            this.B_Save.Location = new System.Drawing.Point(5, 96);
            this.B_Save.Name = "B_Save";
            this.B_Save.Size = new System.Drawing.Size(75, 23);
            this.B_Save.TabIndex = 2;
            this.B_Save.Text = "Speichern";
            this.B_Save.UseVisualStyleBackColor = true;
            this.B_Save.Click += new System.EventHandler(this.B_Save_Click);
            // 
            // B_Chancel
            // 
            this.B_Chancel.Location = new System.Drawing.Point(289, 94);
            this.B_Chancel.Name = "B_Chancel";
            this.B_Chancel.Size = new System.Drawing.Size(75, 23);
            this.B_Chancel.TabIndex = 3;
            this.B_Chancel.Text = "Abbrechen";
            this.B_Chancel.UseVisualStyleBackColor = true;
            this.B_Chancel.Click += new System.EventHandler(this.B_Chancel_Click);
            // 
            // btnChooseColor
            // 
            this.btnChooseColor.Location = new System.Drawing.Point(334, 36);
            this.btnChooseColor.Name = "btnChooseColor";
            this.btnChooseColor.Size = new System.Drawing.Size(30, 26);
            this.btnChooseColor.TabIndex = 13;
            this.btnChooseColor.Text = "...";
            this.btnChooseColor.UseVisualStyleBackColor = true;
            this.btnChooseColor.Click += new System.EventHandler(this.btnChooseColor_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(176, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(152, 24);
            this.panel1.TabIndex = 12;
            // 
            // lblFarbe
            // 
            this.lblFarbe.AutoSize = true;
            this.lblFarbe.Location = new System.Drawing.Point(2, 41);
            this.lblFarbe.Name = "lblFarbe";
            this.lblFarbe.Size = new System.Drawing.Size(34, 13);
            this.lblFarbe.TabIndex = 11;
            this.lblFarbe.Tag = "Farbe";
            this.lblFarbe.Text = "Farbe";
            // 
            // feldInitial
            // 
            this.feldInitial.Anzahl_Zeilen = 1;
            this.feldInitial.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldInitial.AuswahlBoxSQL = null;
            this.feldInitial.AuswahlBoxSQLSpalteID = null;
            this.feldInitial.AuswahlBoxSQLSpaltenVisible = null;
            this.feldInitial.AuswahlBoxSQLSpalteVALUE = null;
            this.feldInitial.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldInitial.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldInitial.Berechtigt = true;
            this.feldInitial.Bezeichnung = "Standartwert";
            this.feldInitial.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldInitial.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldInitial.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldInitial.DatenTyp = "BIT";
            this.feldInitial.Default = null;
            this.feldInitial.Editierbar = true;
            this.feldInitial.FeldDefinitionID = 0;
            this.feldInitial.Location = new System.Drawing.Point(3, 66);
            this.feldInitial.Maskiert = false;
            this.feldInitial.MaximaleBreite = false;
            this.feldInitial.MaxLength = 450;
            this.feldInitial.Name = "feldInitial";
            this.feldInitial.Pflichtfeld = false;
            this.feldInitial.Regel = null;
            this.feldInitial.RegelToolTip = null;
            this.feldInitial.Sichtbar = true;
            this.feldInitial.Size = new System.Drawing.Size(392, 24);
            this.feldInitial.Spaltenname = "";
            this.feldInitial.TabIndex = 14;
            this.feldInitial.Wert = null;
            this.feldInitial.WertID = null;
            this.feldInitial.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldInitial_HasChanged);
            // 
            // feldBezeichnung
            // 
            this.feldBezeichnung.Anzahl_Zeilen = 1;
            this.feldBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBezeichnung.AuswahlBoxSQL = null;
            this.feldBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.feldBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBezeichnung.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.Berechtigt = true;
            this.feldBezeichnung.Bezeichnung = "Bezeichnung";
            this.feldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBezeichnung.DatenTyp = "VARCHAR";
            this.feldBezeichnung.Default = null;
            this.feldBezeichnung.Editierbar = true;
            this.feldBezeichnung.FeldDefinitionID = 0;
            this.feldBezeichnung.Location = new System.Drawing.Point(3, 4);
            this.feldBezeichnung.Maskiert = false;
            this.feldBezeichnung.MaximaleBreite = false;
            this.feldBezeichnung.MaxLength = 450;
            this.feldBezeichnung.Name = "feldBezeichnung";
            this.feldBezeichnung.Pflichtfeld = true;
            this.feldBezeichnung.Regel = null;
            this.feldBezeichnung.RegelToolTip = null;
            this.feldBezeichnung.Sichtbar = true;
            this.feldBezeichnung.Size = new System.Drawing.Size(392, 24);
            this.feldBezeichnung.Spaltenname = "";
            this.feldBezeichnung.TabIndex = 15;
            this.feldBezeichnung.Wert = null;
            this.feldBezeichnung.WertID = null;
            this.feldBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldBezeichnung_HasChanged);
            // 
            // F_Status
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(367, 129);
            this.Controls.Add(this.feldBezeichnung);
            this.Controls.Add(this.feldInitial);
            this.Controls.Add(this.btnChooseColor);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblFarbe);
            this.Controls.Add(this.B_Chancel);
            this.Controls.Add(this.B_Save);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Status";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Status";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button B_Save;
        private System.Windows.Forms.Button B_Chancel;
        private System.Windows.Forms.Button btnChooseColor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFarbe;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private ZenraVo.CTR.HuDatenfeldDyn feldInitial;
        private ZenraVo.CTR.HuDatenfeldDyn feldBezeichnung;
    }
}
