namespace LanvaFen.Controls.Verwaltung.Wizard
{
    partial class PruefdefinitionNeuBearbeiten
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PruefdefinitionNeuBearbeiten));
            this.feldGueltigBis = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAktiv = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldGueltigVon = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldNorm = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldBeschreibung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            // 
            // feldGueltigBis
            // 
            this.feldGueltigBis.Anzahl_Zeilen = 1;
            this.feldGueltigBis.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldGueltigBis.AuswahlBoxSQL = null;
            this.feldGueltigBis.AuswahlBoxSQLSpalteID = null;
            this.feldGueltigBis.AuswahlBoxSQLSpaltenVisible = null;
            this.feldGueltigBis.AuswahlBoxSQLSpalteVALUE = null;
            this.feldGueltigBis.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldGueltigBis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldGueltigBis.Berechtigt = true;
            resources.ApplyResources(this.feldGueltigBis, "feldGueltigBis");
            this.feldGueltigBis.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldGueltigBis.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldGueltigBis.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldGueltigBis.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldGueltigBis.DatenTyp = "Datetime";
            this.feldGueltigBis.Default = null;
            this.feldGueltigBis.Editierbar = true;
            this.feldGueltigBis.FeldDefinitionID = 0;
            this.feldGueltigBis.Maskiert = false;
            this.feldGueltigBis.MaximaleBreite = false;
            this.feldGueltigBis.MaxLength = 100;
            this.feldGueltigBis.Name = "feldGueltigBis";
            this.feldGueltigBis.Pflichtfeld = false;
            this.feldGueltigBis.Regel = null;
            this.feldGueltigBis.RegelToolTip = null;
            this.feldGueltigBis.Sichtbar = true;
            this.feldGueltigBis.Spaltenname = "";
            this.feldGueltigBis.Wert = null;
            this.feldGueltigBis.WertID = null;
            // 
            // feldAktiv
            // 
            this.feldAktiv.Anzahl_Zeilen = 1;
            this.feldAktiv.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAktiv.AuswahlBoxSQL = null;
            this.feldAktiv.AuswahlBoxSQLSpalteID = null;
            this.feldAktiv.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAktiv.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAktiv.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldAktiv.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.Berechtigt = true;
            resources.ApplyResources(this.feldAktiv, "feldAktiv");
            this.feldAktiv.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAktiv.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAktiv.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAktiv.DatenTyp = "bit";
            this.feldAktiv.Default = null;
            this.feldAktiv.Editierbar = true;
            this.feldAktiv.FeldDefinitionID = 0;
            this.feldAktiv.Maskiert = false;
            this.feldAktiv.MaximaleBreite = false;
            this.feldAktiv.MaxLength = 100;
            this.feldAktiv.Name = "feldAktiv";
            this.feldAktiv.Pflichtfeld = true;
            this.feldAktiv.Regel = null;
            this.feldAktiv.RegelToolTip = null;
            this.feldAktiv.Sichtbar = true;
            this.feldAktiv.Spaltenname = "";
            this.feldAktiv.Wert = null;
            this.feldAktiv.WertID = null;
            // 
            // feldGueltigVon
            // 
            this.feldGueltigVon.Anzahl_Zeilen = 1;
            this.feldGueltigVon.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldGueltigVon.AuswahlBoxSQL = null;
            this.feldGueltigVon.AuswahlBoxSQLSpalteID = null;
            this.feldGueltigVon.AuswahlBoxSQLSpaltenVisible = null;
            this.feldGueltigVon.AuswahlBoxSQLSpalteVALUE = null;
            this.feldGueltigVon.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldGueltigVon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldGueltigVon.Berechtigt = true;
            resources.ApplyResources(this.feldGueltigVon, "feldGueltigVon");
            this.feldGueltigVon.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldGueltigVon.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldGueltigVon.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldGueltigVon.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldGueltigVon.DatenTyp = "Datetime";
            this.feldGueltigVon.Default = null;
            this.feldGueltigVon.Editierbar = true;
            this.feldGueltigVon.FeldDefinitionID = 0;
            this.feldGueltigVon.Maskiert = false;
            this.feldGueltigVon.MaximaleBreite = false;
            this.feldGueltigVon.MaxLength = 100;
            this.feldGueltigVon.Name = "feldGueltigVon";
            this.feldGueltigVon.Pflichtfeld = false;
            this.feldGueltigVon.Regel = null;
            this.feldGueltigVon.RegelToolTip = null;
            this.feldGueltigVon.Sichtbar = true;
            this.feldGueltigVon.Spaltenname = "";
            this.feldGueltigVon.Wert = null;
            this.feldGueltigVon.WertID = null;
            // 
            // feldNorm
            // 
            this.feldNorm.Anzahl_Zeilen = 1;
            this.feldNorm.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldNorm.AuswahlBoxSQL = null;
            this.feldNorm.AuswahlBoxSQLSpalteID = null;
            this.feldNorm.AuswahlBoxSQLSpaltenVisible = null;
            this.feldNorm.AuswahlBoxSQLSpalteVALUE = null;
            this.feldNorm.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldNorm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldNorm.Berechtigt = true;
            resources.ApplyResources(this.feldNorm, "feldNorm");
            this.feldNorm.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldNorm.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldNorm.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldNorm.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldNorm.DatenTyp = "VARCHAR";
            this.feldNorm.Default = null;
            this.feldNorm.Editierbar = true;
            this.feldNorm.FeldDefinitionID = 0;
            this.feldNorm.Maskiert = false;
            this.feldNorm.MaximaleBreite = false;
            this.feldNorm.MaxLength = 100;
            this.feldNorm.Name = "feldNorm";
            this.feldNorm.Pflichtfeld = false;
            this.feldNorm.Regel = null;
            this.feldNorm.RegelToolTip = null;
            this.feldNorm.Sichtbar = true;
            this.feldNorm.Spaltenname = "";
            this.feldNorm.Wert = null;
            this.feldNorm.WertID = null;
            // 
            // feldBeschreibung
            // 
            this.feldBeschreibung.Anzahl_Zeilen = 1;
            this.feldBeschreibung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBeschreibung.AuswahlBoxSQL = null;
            this.feldBeschreibung.AuswahlBoxSQLSpalteID = null;
            this.feldBeschreibung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBeschreibung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBeschreibung.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldBeschreibung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBeschreibung.Berechtigt = true;
            resources.ApplyResources(this.feldBeschreibung, "feldBeschreibung");
            this.feldBeschreibung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBeschreibung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBeschreibung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBeschreibung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldBeschreibung.DatenTyp = "VARCHAR";
            this.feldBeschreibung.Default = null;
            this.feldBeschreibung.Editierbar = true;
            this.feldBeschreibung.FeldDefinitionID = 0;
            this.feldBeschreibung.Maskiert = false;
            this.feldBeschreibung.MaximaleBreite = false;
            this.feldBeschreibung.MaxLength = 100;
            this.feldBeschreibung.Name = "feldBeschreibung";
            this.feldBeschreibung.Pflichtfeld = true;
            this.feldBeschreibung.Regel = null;
            this.feldBeschreibung.RegelToolTip = null;
            this.feldBeschreibung.Sichtbar = true;
            this.feldBeschreibung.Spaltenname = "";
            this.feldBeschreibung.Wert = null;
            this.feldBeschreibung.WertID = null;
            // 
            // PruefdefinitionNeuBearbeiten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.feldGueltigBis);
            this.Controls.Add(this.feldAktiv);
            this.Controls.Add(this.feldGueltigVon);
            this.Controls.Add(this.feldNorm);
            this.Controls.Add(this.feldBeschreibung);
            this.Name = "PruefdefinitionNeuBearbeiten";
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.PruefdefinitionNeuBearbeiten_SetActive);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.PruefdefinitionNeuBearbeiten_WizardNext);
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.PruefdefinitionNeuBearbeiten_WizardBack);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.feldBeschreibung, 0);
            this.Controls.SetChildIndex(this.feldNorm, 0);
            this.Controls.SetChildIndex(this.feldGueltigVon, 0);
            this.Controls.SetChildIndex(this.feldAktiv, 0);
            this.Controls.SetChildIndex(this.feldGueltigBis, 0);
            this.ResumeLayout(false);

        }

        private ZenraVo.CTR.HuDatenfeldDyn feldGueltigBis;
        private ZenraVo.CTR.HuDatenfeldDyn feldAktiv;
        private ZenraVo.CTR.HuDatenfeldDyn feldGueltigVon;
        private ZenraVo.CTR.HuDatenfeldDyn feldNorm;
        private ZenraVo.CTR.HuDatenfeldDyn feldBeschreibung;
    }
}
