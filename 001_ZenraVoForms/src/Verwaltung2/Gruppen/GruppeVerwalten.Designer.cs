namespace ZenraVo.Forms.Verwaltung2.Gruppen
{
    partial class GruppeVerwalten
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed path disposes the container; components stays null here because
            // InitializeComponent never creates it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GruppeVerwalten));
            feldName = new ZenraVo.CTR.HuDatenfeldDyn();
            feldBeschreibung = new ZenraVo.CTR.HuDatenfeldDyn();
            feldAktiv = new ZenraVo.CTR.HuDatenfeldDyn();
            btnAktion = new System.Windows.Forms.Button();
            btnAbbrechen = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // feldName
            // 
            feldName.Anzahl_Zeilen = 1;
            feldName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            feldName.AuswahlBoxSQL = null;
            feldName.AuswahlBoxSQLSpalteID = null;
            feldName.AuswahlBoxSQLSpaltenVisible = null;
            feldName.AuswahlBoxSQLSpalteVALUE = null;
            feldName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            feldName.BackColor = System.Drawing.Color.WhiteSmoke;
            feldName.Berechtigt = true;
            resources.ApplyResources(feldName, "feldName");
            feldName.ColorControl = System.Drawing.Color.WhiteSmoke;
            feldName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            feldName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            feldName.DatenTyp = "VARCHAR";
            feldName.Default = null;
            feldName.Editierbar = true;
            feldName.FeldDefinitionID = 0;
            feldName.Maskiert = false;
            feldName.MaximaleBreite = false;
            feldName.MaxLength = 100;
            feldName.Name = "feldName";
            feldName.Pflichtfeld = true;
            feldName.Regel = null;
            feldName.RegelToolTip = null;
            feldName.Sichtbar = true;
            feldName.Spaltenname = "";
            feldName.Wert = null;
            feldName.WertID = null;
            feldName.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(feldName_HasChanged);
            // 
            // feldBeschreibung
            // 
            feldBeschreibung.Anzahl_Zeilen = 1;
            feldBeschreibung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            feldBeschreibung.AuswahlBoxSQL = null;
            feldBeschreibung.AuswahlBoxSQLSpalteID = null;
            feldBeschreibung.AuswahlBoxSQLSpaltenVisible = null;
            feldBeschreibung.AuswahlBoxSQLSpalteVALUE = null;
            feldBeschreibung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            feldBeschreibung.BackColor = System.Drawing.Color.WhiteSmoke;
            feldBeschreibung.Berechtigt = true;
            resources.ApplyResources(feldBeschreibung, "feldBeschreibung");
            feldBeschreibung.ColorControl = System.Drawing.Color.WhiteSmoke;
            feldBeschreibung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            feldBeschreibung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            feldBeschreibung.DatenTyp = "VARCHAR";
            feldBeschreibung.Default = null;
            feldBeschreibung.Editierbar = true;
            feldBeschreibung.FeldDefinitionID = 0;
            feldBeschreibung.Maskiert = false;
            feldBeschreibung.MaximaleBreite = false;
            feldBeschreibung.MaxLength = 249;
            feldBeschreibung.Name = "feldBeschreibung";
            feldBeschreibung.Pflichtfeld = false;
            feldBeschreibung.Regel = null;
            feldBeschreibung.RegelToolTip = null;
            feldBeschreibung.Sichtbar = true;
            feldBeschreibung.Spaltenname = "";
            feldBeschreibung.Wert = null;
            feldBeschreibung.WertID = null;
            // 
            // feldAktiv
            // 
            feldAktiv.Anzahl_Zeilen = 1;
            feldAktiv.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            feldAktiv.AuswahlBoxSQL = null;
            feldAktiv.AuswahlBoxSQLSpalteID = null;
            feldAktiv.AuswahlBoxSQLSpaltenVisible = null;
            feldAktiv.AuswahlBoxSQLSpalteVALUE = null;
            feldAktiv.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            feldAktiv.BackColor = System.Drawing.Color.WhiteSmoke;
            feldAktiv.Berechtigt = true;
            resources.ApplyResources(feldAktiv, "feldAktiv");
            feldAktiv.ColorControl = System.Drawing.Color.WhiteSmoke;
            feldAktiv.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            feldAktiv.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            feldAktiv.DatenTyp = "bit";
            feldAktiv.Default = null;
            feldAktiv.Editierbar = true;
            feldAktiv.FeldDefinitionID = 0;
            feldAktiv.Maskiert = false;
            feldAktiv.MaximaleBreite = false;
            feldAktiv.MaxLength = 100;
            feldAktiv.Name = "feldAktiv";
            feldAktiv.Pflichtfeld = false;
            feldAktiv.Regel = null;
            feldAktiv.RegelToolTip = null;
            feldAktiv.Sichtbar = true;
            feldAktiv.Spaltenname = "";
            feldAktiv.Wert = null;
            feldAktiv.WertID = null;
            // 
            // btnAktion
            // 
            resources.ApplyResources(btnAktion, "btnAktion");
            btnAktion.Name = "btnAktion";
            btnAktion.UseVisualStyleBackColor = true;
            btnAktion.Click += new System.EventHandler(btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(btnAbbrechen, "btnAbbrechen");
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.UseVisualStyleBackColor = true;
            btnAbbrechen.Click += new System.EventHandler(btnAbbrechen_Click);
            // 
            // GruppeVerwalten
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            Controls.Add(btnAbbrechen);
            Controls.Add(btnAktion);
            Controls.Add(feldAktiv);
            Controls.Add(feldBeschreibung);
            Controls.Add(feldName);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GruppeVerwalten";
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// feldName is the only mandatory field, and its HasChanged handler drives the action
        /// button.
        /// </summary>
        private ZenraVo.CTR.HuDatenfeldDyn feldName;
        private ZenraVo.CTR.HuDatenfeldDyn feldBeschreibung;
        private ZenraVo.CTR.HuDatenfeldDyn feldAktiv;
        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Button btnAbbrechen;
    }
}
