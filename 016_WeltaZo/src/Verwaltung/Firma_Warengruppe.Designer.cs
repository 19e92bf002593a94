namespace WeltaZo.Verwaltung
{
    partial class Firma_Warengruppe
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Firma_Warengruppe));
            this.feldName = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Preis = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_speichern = new System.Windows.Forms.Button();
            this.feld_Buchungstyp = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // feldName
            // 
            this.feldName.Anzahl_Zeilen = 1;
            this.feldName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldName.AuswahlBoxSQL = null;
            this.feldName.AuswahlBoxSQLSpalteID = null;
            this.feldName.AuswahlBoxSQLSpaltenVisible = null;
            this.feldName.AuswahlBoxSQLSpalteVALUE = null;
            this.feldName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldName.Berechtigt = true;
            resources.ApplyResources(this.feldName, "feldName");
            this.feldName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldName.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldName.DatenTyp = "VARCHAR";
            this.feldName.Default = null;
            this.feldName.Editierbar = false;
            this.feldName.FeldDefinitionID = 0;
            this.feldName.Maskiert = false;
            this.feldName.MaximaleBreite = false;
            this.feldName.MaxLength = 149;
            this.feldName.Name = "feldName";
            this.feldName.Pflichtfeld = false;
            this.feldName.Regel = null;
            this.feldName.RegelToolTip = null;
            this.feldName.Sichtbar = true;
            this.feldName.Spaltenname = "";
            this.feldName.Wert = null;
            this.feldName.WertID = null;
            // 
            // feld_Preis
            // 
            this.feld_Preis.Anzahl_Zeilen = 1;
            this.feld_Preis.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Preis.AuswahlBoxSQL = null;
            this.feld_Preis.AuswahlBoxSQLSpalteID = null;
            this.feld_Preis.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Preis.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Preis.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feld_Preis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Preis.Berechtigt = true;
            resources.ApplyResources(this.feld_Preis, "feld_Preis");
            this.feld_Preis.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Preis.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feld_Preis.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feld_Preis.DatenTyp = "VARCHAR";
            this.feld_Preis.Default = null;
            this.feld_Preis.Editierbar = true;
            this.feld_Preis.FeldDefinitionID = 0;
            this.feld_Preis.Maskiert = false;
            this.feld_Preis.MaximaleBreite = false;
            this.feld_Preis.MaxLength = 149;
            this.feld_Preis.Name = "feld_Preis";
            this.feld_Preis.Pflichtfeld = true;
            this.feld_Preis.Regel = null;
            this.feld_Preis.RegelToolTip = null;
            this.feld_Preis.Sichtbar = true;
            this.feld_Preis.Spaltenname = "";
            this.feld_Preis.Wert = null;
            this.feld_Preis.WertID = null;
            this.feld_Preis.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_hasChanged);
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_speichern
            // 
            resources.ApplyResources(this.btn_speichern, "btn_speichern");
            this.btn_speichern.Name = "btn_speichern";
            this.btn_speichern.UseVisualStyleBackColor = true;
            this.btn_speichern.Click += new System.EventHandler(this.btn_speichern_Click);
            // 
            // feld_Buchungstyp
            // 
            this.feld_Buchungstyp.Anzahl_Zeilen = 1;
            this.feld_Buchungstyp.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Buchungstyp.AuswahlBoxSQL = "Select ID,Buchungstyp from bTBL_BUCHUNGSTYPEN";
            this.feld_Buchungstyp.AuswahlBoxSQLSpalteID = "ID";
            this.feld_Buchungstyp.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Buchungstyp"};
            this.feld_Buchungstyp.AuswahlBoxSQLSpalteVALUE = "Buchungstyp";
            this.feld_Buchungstyp.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.feld_Buchungstyp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Buchungstyp.Berechtigt = true;
            resources.ApplyResources(this.feld_Buchungstyp, "feld_Buchungstyp");
            this.feld_Buchungstyp.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Buchungstyp.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feld_Buchungstyp.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feld_Buchungstyp.DatenTyp = "VARCHAR";
            this.feld_Buchungstyp.Default = null;
            this.feld_Buchungstyp.Editierbar = true;
            this.feld_Buchungstyp.FeldDefinitionID = 0;
            this.feld_Buchungstyp.Maskiert = false;
            this.feld_Buchungstyp.MaximaleBreite = false;
            this.feld_Buchungstyp.MaxLength = 149;
            this.feld_Buchungstyp.Name = "feld_Buchungstyp";
            this.feld_Buchungstyp.Pflichtfeld = true;
            this.feld_Buchungstyp.Regel = null;
            this.feld_Buchungstyp.RegelToolTip = null;
            this.feld_Buchungstyp.Sichtbar = true;
            this.feld_Buchungstyp.Spaltenname = "";
            this.feld_Buchungstyp.Wert = null;
            this.feld_Buchungstyp.WertID = null;
            this.feld_Buchungstyp.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_hasChanged);
            // 
            // Firma_Warengruppe
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.feld_Buchungstyp);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_speichern);
            this.Controls.Add(this.feld_Preis);
            this.Controls.Add(this.feldName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Firma_Warengruppe";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        private ZenraVo.CTR.HuDatenfeldDyn feldName;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Preis;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_speichern;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Buchungstyp;
    }
}
