namespace ZenraVo.Forms.Verwaltung2.Standorte
{
    partial class StandortDef_EbeneVerwalten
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandortDef_EbeneVerwalten));
            this.feldEbeneBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldIndexLaenge = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lbEbenenNummer = new System.Windows.Forms.Label();
            this.moeglicheStandorte = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // feldEbeneBezeichnung
            // 
            this.feldEbeneBezeichnung.Anzahl_Zeilen = 1;
            this.feldEbeneBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldEbeneBezeichnung.AuswahlBoxSQL = null;
            this.feldEbeneBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.feldEbeneBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldEbeneBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldEbeneBezeichnung.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldEbeneBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldEbeneBezeichnung.Berechtigt = true;
            resources.ApplyResources(this.feldEbeneBezeichnung, "feldEbeneBezeichnung");
            this.feldEbeneBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldEbeneBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldEbeneBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldEbeneBezeichnung.DatenTyp = "VARCHAR";
            this.feldEbeneBezeichnung.Default = null;
            this.feldEbeneBezeichnung.Editierbar = true;
            this.feldEbeneBezeichnung.FeldDefinitionID = 0;
            this.feldEbeneBezeichnung.Maskiert = false;
            this.feldEbeneBezeichnung.MaximaleBreite = false;
            this.feldEbeneBezeichnung.MaxLength = 20;
            this.feldEbeneBezeichnung.Name = "feldEbeneBezeichnung";
            this.feldEbeneBezeichnung.Pflichtfeld = true;
            this.feldEbeneBezeichnung.Regel = null;
            this.feldEbeneBezeichnung.RegelToolTip = null;
            this.feldEbeneBezeichnung.Sichtbar = true;
            this.feldEbeneBezeichnung.Spaltenname = "";
            this.feldEbeneBezeichnung.Wert = null;
            this.feldEbeneBezeichnung.WertID = null;
            this.feldEbeneBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldEbeneBezeichnung_HasChanged);
            this.feldEbeneBezeichnung.Click += new System.EventHandler(this.StandortDef_EbeneVerwalten_Click);
            // 
            // feldIndexLaenge
            // 
            this.feldIndexLaenge.Anzahl_Zeilen = 1;
            this.feldIndexLaenge.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldIndexLaenge.AuswahlBoxSQL = null;
            this.feldIndexLaenge.AuswahlBoxSQLSpalteID = null;
            this.feldIndexLaenge.AuswahlBoxSQLSpaltenVisible = null;
            this.feldIndexLaenge.AuswahlBoxSQLSpalteVALUE = null;
            this.feldIndexLaenge.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldIndexLaenge.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldIndexLaenge.Berechtigt = true;
            resources.ApplyResources(this.feldIndexLaenge, "feldIndexLaenge");
            this.feldIndexLaenge.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldIndexLaenge.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldIndexLaenge.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldIndexLaenge.DatenTyp = "VARCHAR";
            this.feldIndexLaenge.Default = null;
            this.feldIndexLaenge.Editierbar = true;
            this.feldIndexLaenge.FeldDefinitionID = 0;
            this.feldIndexLaenge.Maskiert = false;
            this.feldIndexLaenge.MaximaleBreite = false;
            this.feldIndexLaenge.MaxLength = 100;
            this.feldIndexLaenge.Name = "feldIndexLaenge";
            this.feldIndexLaenge.Pflichtfeld = true;
            this.feldIndexLaenge.Regel = null;
            this.feldIndexLaenge.RegelToolTip = null;
            this.feldIndexLaenge.Sichtbar = true;
            this.feldIndexLaenge.Spaltenname = "";
            this.feldIndexLaenge.Wert = null;
            this.feldIndexLaenge.WertID = null;
            this.feldIndexLaenge.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldIndexLaenge_HasChanged);
            this.feldIndexLaenge.Click += new System.EventHandler(this.StandortDef_EbeneVerwalten_Click);
            // 
            // lbEbenenNummer
            // 
            resources.ApplyResources(this.lbEbenenNummer, "lbEbenenNummer");
            this.lbEbenenNummer.Name = "lbEbenenNummer";
            // 
            // moeglicheStandorte
            // 
            this.moeglicheStandorte.IsBalloon = true;
            // 
            // StandortDef_EbeneVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lbEbenenNummer);
            this.Controls.Add(this.feldIndexLaenge);
            this.Controls.Add(this.feldEbeneBezeichnung);
            this.Name = "StandortDef_EbeneVerwalten";
            this.Click += new System.EventHandler(this.StandortDef_EbeneVerwalten_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ZenraVo.CTR.HuDatenfeldDyn feldEbeneBezeichnung;
        private ZenraVo.CTR.HuDatenfeldDyn feldIndexLaenge;
        private System.Windows.Forms.Label lbEbenenNummer;
        private System.Windows.Forms.ToolTip moeglicheStandorte;
    }
}
