namespace LanvaFen.Controls.Verwaltung.Wizard
{
    partial class Pruef_DefPopup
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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pruef_DefPopup));
            this.feldStatusAuswirkung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.huDatenfeldWarnintervall = new ZenraVo.CTR.HuDatenfeldZeitdauer();
            this.SuspendLayout();
            // 
            // feldStatusAuswirkung
            // 
            this.feldStatusAuswirkung.Anzahl_Zeilen = 1;
            this.feldStatusAuswirkung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldStatusAuswirkung.AuswahlBoxSQL = null;
            this.feldStatusAuswirkung.AuswahlBoxSQLSpalteID = null;
            this.feldStatusAuswirkung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldStatusAuswirkung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldStatusAuswirkung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NEIN;
            this.feldStatusAuswirkung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldStatusAuswirkung.Berechtigt = true;
            resources.ApplyResources(this.feldStatusAuswirkung, "feldStatusAuswirkung");
            this.feldStatusAuswirkung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldStatusAuswirkung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldStatusAuswirkung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldStatusAuswirkung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldStatusAuswirkung.DatenTyp = "bit";
            this.feldStatusAuswirkung.Default = null;
            this.feldStatusAuswirkung.Editierbar = true;
            this.feldStatusAuswirkung.FeldDefinitionID = 0;
            this.feldStatusAuswirkung.Maskiert = false;
            this.feldStatusAuswirkung.MaximaleBreite = false;
            this.feldStatusAuswirkung.MaxLength = 100;
            this.feldStatusAuswirkung.Name = "feldStatusAuswirkung";
            this.feldStatusAuswirkung.Pflichtfeld = true;
            this.feldStatusAuswirkung.Regel = null;
            this.feldStatusAuswirkung.RegelToolTip = null;
            this.feldStatusAuswirkung.Sichtbar = true;
            this.feldStatusAuswirkung.Spaltenname = "";
            this.feldStatusAuswirkung.Wert = null;
            this.feldStatusAuswirkung.WertID = null;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // huDatenfeldWarnintervall
            // 
            this.huDatenfeldWarnintervall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldWarnintervall.Berechtigt = true;
            this.huDatenfeldWarnintervall.Bezeichnung = "Warnintervall";
            this.huDatenfeldWarnintervall.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldWarnintervall.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldWarnintervall.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.huDatenfeldWarnintervall.Editierbar = true;
            this.huDatenfeldWarnintervall.FeldDefinitionID = 0;
            resources.ApplyResources(this.huDatenfeldWarnintervall, "huDatenfeldWarnintervall");
            this.huDatenfeldWarnintervall.Minuten = 0;
            this.huDatenfeldWarnintervall.Name = "huDatenfeldWarnintervall";
            this.huDatenfeldWarnintervall.Pflichtfeld = true;
            this.huDatenfeldWarnintervall.Sichtbar = true;
            // 
            // Pruef_DefPopup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.huDatenfeldWarnintervall);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.feldStatusAuswirkung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pruef_DefPopup";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        private ZenraVo.CTR.HuDatenfeldDyn feldStatusAuswirkung;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Text.RegularExpressions.Regex Regex = new System.Text.RegularExpressions.Regex("^[0-9]*$");
        private ZenraVo.CTR.HuDatenfeldZeitdauer huDatenfeldWarnintervall;
    }
}
