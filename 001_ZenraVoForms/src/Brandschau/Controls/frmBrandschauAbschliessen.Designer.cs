namespace ZenraVo.Forms.Brandschau.Controls
{
    partial class frmBrandschauAbschliessen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBrandschauAbschliessen));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btn_druck = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblUnterfuellteAuflagen = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlAuflagen = new System.Windows.Forms.Panel();
            this.feld_Datum1 = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_zeit1 = new ZenraVo.CTR.HuDatenfeldDyn();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlKeineAuflagen = new System.Windows.Forms.Panel();
            this.feld_Datum2 = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_zeit2 = new ZenraVo.CTR.HuDatenfeldDyn();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlBottom.SuspendLayout();
            this.pnlAuflagen.SuspendLayout();
            this.pnlKeineAuflagen.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btn_druck);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btn_druck
            // 
            resources.ApplyResources(this.btn_druck, "btn_druck");
            this.btn_druck.Name = "btn_druck";
            this.btn_druck.UseVisualStyleBackColor = true;
            this.btn_druck.Click += new System.EventHandler(this.btn_druck_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblUnterfuellteAuflagen
            // 
            resources.ApplyResources(this.lblUnterfuellteAuflagen, "lblUnterfuellteAuflagen");
            this.lblUnterfuellteAuflagen.ForeColor = System.Drawing.Color.Red;
            this.lblUnterfuellteAuflagen.Name = "lblUnterfuellteAuflagen";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pnlAuflagen
            // 
            this.pnlAuflagen.Controls.Add(this.feld_Datum1);
            this.pnlAuflagen.Controls.Add(this.feld_zeit1);
            this.pnlAuflagen.Controls.Add(this.label1);
            this.pnlAuflagen.Controls.Add(this.lblUnterfuellteAuflagen);
            this.pnlAuflagen.Controls.Add(this.label3);
            resources.ApplyResources(this.pnlAuflagen, "pnlAuflagen");
            this.pnlAuflagen.Name = "pnlAuflagen";
            // 
            // feld_Datum1
            // 
            this.feld_Datum1.Anzahl_Zeilen = 1;
            this.feld_Datum1.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Datum1.AuswahlBoxSQL = null;
            this.feld_Datum1.AuswahlBoxSQLSpalteID = null;
            this.feld_Datum1.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Datum1.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Datum1.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Datum1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Datum1.Berechtigt = true;
            resources.ApplyResources(this.feld_Datum1, "feld_Datum1");
            this.feld_Datum1.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Datum1.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Datum1.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_Datum1.DatenTyp = "DATETIME";
            this.feld_Datum1.Default = null;
            this.feld_Datum1.Editierbar = true;
            this.feld_Datum1.FeldDefinitionID = 0;
            this.feld_Datum1.Maskiert = false;
            this.feld_Datum1.MaximaleBreite = false;
            this.feld_Datum1.MaxLength = 100;
            this.feld_Datum1.Name = "feld_Datum1";
            this.feld_Datum1.Pflichtfeld = false;
            this.feld_Datum1.Regel = null;
            this.feld_Datum1.RegelToolTip = null;
            this.feld_Datum1.Sichtbar = true;
            this.feld_Datum1.Spaltenname = "";
            this.feld_Datum1.Wert = null;
            this.feld_Datum1.WertID = null;
            this.feld_Datum1.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_Datum1_HasChanged);
            // 
            // feld_zeit1
            // 
            this.feld_zeit1.Anzahl_Zeilen = 1;
            this.feld_zeit1.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_zeit1.AuswahlBoxSQL = null;
            this.feld_zeit1.AuswahlBoxSQLSpalteID = null;
            this.feld_zeit1.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_zeit1.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_zeit1.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_zeit1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_zeit1.Berechtigt = true;
            resources.ApplyResources(this.feld_zeit1, "feld_zeit1");
            this.feld_zeit1.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_zeit1.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_zeit1.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_zeit1.DatenTyp = "VARCHAR";
            this.feld_zeit1.Default = null;
            this.feld_zeit1.Editierbar = true;
            this.feld_zeit1.FeldDefinitionID = 0;
            this.feld_zeit1.Maskiert = false;
            this.feld_zeit1.MaximaleBreite = false;
            this.feld_zeit1.MaxLength = 100;
            this.feld_zeit1.Name = "feld_zeit1";
            this.feld_zeit1.Pflichtfeld = false;
            this.feld_zeit1.Regel = null;
            this.feld_zeit1.RegelToolTip = null;
            this.feld_zeit1.Sichtbar = true;
            this.feld_zeit1.Spaltenname = "";
            this.feld_zeit1.Wert = null;
            this.feld_zeit1.WertID = null;
            this.feld_zeit1.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_zeit1_HasChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlKeineAuflagen
            // 
            this.pnlKeineAuflagen.Controls.Add(this.feld_Datum2);
            this.pnlKeineAuflagen.Controls.Add(this.feld_zeit2);
            this.pnlKeineAuflagen.Controls.Add(this.label5);
            this.pnlKeineAuflagen.Controls.Add(this.label4);
            this.pnlKeineAuflagen.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlKeineAuflagen, "pnlKeineAuflagen");
            this.pnlKeineAuflagen.Name = "pnlKeineAuflagen";
            // 
            // feld_Datum2
            // 
            this.feld_Datum2.Anzahl_Zeilen = 1;
            this.feld_Datum2.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Datum2.AuswahlBoxSQL = null;
            this.feld_Datum2.AuswahlBoxSQLSpalteID = null;
            this.feld_Datum2.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Datum2.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Datum2.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Datum2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Datum2.Berechtigt = true;
            resources.ApplyResources(this.feld_Datum2, "feld_Datum2");
            this.feld_Datum2.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Datum2.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Datum2.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_Datum2.DatenTyp = "DATETIME";
            this.feld_Datum2.Default = null;
            this.feld_Datum2.Editierbar = true;
            this.feld_Datum2.FeldDefinitionID = 0;
            this.feld_Datum2.Maskiert = false;
            this.feld_Datum2.MaximaleBreite = false;
            this.feld_Datum2.MaxLength = 100;
            this.feld_Datum2.Name = "feld_Datum2";
            this.feld_Datum2.Pflichtfeld = false;
            this.feld_Datum2.Regel = null;
            this.feld_Datum2.RegelToolTip = null;
            this.feld_Datum2.Sichtbar = true;
            this.feld_Datum2.Spaltenname = "";
            this.feld_Datum2.Wert = null;
            this.feld_Datum2.WertID = null;
            this.feld_Datum2.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_Datum2_HasChanged);
            // 
            // feld_zeit2
            // 
            this.feld_zeit2.Anzahl_Zeilen = 1;
            this.feld_zeit2.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_zeit2.AuswahlBoxSQL = null;
            this.feld_zeit2.AuswahlBoxSQLSpalteID = null;
            this.feld_zeit2.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_zeit2.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_zeit2.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_zeit2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_zeit2.Berechtigt = true;
            resources.ApplyResources(this.feld_zeit2, "feld_zeit2");
            this.feld_zeit2.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_zeit2.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_zeit2.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_zeit2.DatenTyp = "VARCHAR";
            this.feld_zeit2.Default = null;
            this.feld_zeit2.Editierbar = true;
            this.feld_zeit2.FeldDefinitionID = 0;
            this.feld_zeit2.Maskiert = false;
            this.feld_zeit2.MaximaleBreite = false;
            this.feld_zeit2.MaxLength = 100;
            this.feld_zeit2.Name = "feld_zeit2";
            this.feld_zeit2.Pflichtfeld = false;
            this.feld_zeit2.Regel = null;
            this.feld_zeit2.RegelToolTip = null;
            this.feld_zeit2.Sichtbar = true;
            this.feld_zeit2.Spaltenname = "";
            this.feld_zeit2.Wert = null;
            this.feld_zeit2.WertID = null;
            this.feld_zeit2.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_zeit2_HasChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.DarkGreen;
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // frmBrandschauAbschliessen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlKeineAuflagen);
            this.Controls.Add(this.pnlAuflagen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBrandschauAbschliessen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pnlBottom.ResumeLayout(false);
            this.pnlAuflagen.ResumeLayout(false);
            this.pnlAuflagen.PerformLayout();
            this.pnlKeineAuflagen.ResumeLayout(false);
            this.pnlKeineAuflagen.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblUnterfuellteAuflagen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlAuflagen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlKeineAuflagen;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_druck;
        private ZenraVo.CTR.HuDatenfeldDyn feld_zeit1;
        private ZenraVo.CTR.HuDatenfeldDyn feld_zeit2;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Datum1;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Datum2;
    }
}
