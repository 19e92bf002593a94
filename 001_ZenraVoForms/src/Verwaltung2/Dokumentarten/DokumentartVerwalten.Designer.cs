namespace ZenraVo.Forms.Verwaltung2.Dokumentarten
{
    partial class DokumentartVerwalten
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DokumentartVerwalten));
            this.feldBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldInventarart = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldObjektart = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldLehrgangart = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldDienstbuchart = new ZenraVo.CTR.HuDatenfeldDyn();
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
            this.feldBezeichnung.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.Berechtigt = true;
            resources.ApplyResources(this.feldBezeichnung, "feldBezeichnung");
            this.feldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBezeichnung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldBezeichnung.DatenTyp = "VARCHAR";
            this.feldBezeichnung.Default = null;
            this.feldBezeichnung.Editierbar = true;
            this.feldBezeichnung.FeldDefinitionID = 0;
            this.feldBezeichnung.Maskiert = false;
            this.feldBezeichnung.MaximaleBreite = false;
            this.feldBezeichnung.MaxLength = 49;
            this.feldBezeichnung.Name = "feldBezeichnung";
            this.feldBezeichnung.Pflichtfeld = true;
            this.feldBezeichnung.Regel = null;
            this.feldBezeichnung.RegelToolTip = null;
            this.feldBezeichnung.Sichtbar = true;
            this.feldBezeichnung.Spaltenname = "";
            this.feldBezeichnung.Wert = null;
            this.feldBezeichnung.WertID = null;
            this.feldBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldBezeichnung_HasChanged);
            // 
            // feldInventarart
            // 
            this.feldInventarart.Anzahl_Zeilen = 1;
            this.feldInventarart.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldInventarart.AuswahlBoxSQL = null;
            this.feldInventarart.AuswahlBoxSQLSpalteID = null;
            this.feldInventarart.AuswahlBoxSQLSpaltenVisible = null;
            this.feldInventarart.AuswahlBoxSQLSpalteVALUE = null;
            this.feldInventarart.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldInventarart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldInventarart.Berechtigt = true;
            resources.ApplyResources(this.feldInventarart, "feldInventarart");
            this.feldInventarart.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldInventarart.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldInventarart.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldInventarart.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldInventarart.DatenTyp = "bit";
            this.feldInventarart.Default = null;
            this.feldInventarart.Editierbar = true;
            this.feldInventarart.FeldDefinitionID = 0;
            this.feldInventarart.Maskiert = false;
            this.feldInventarart.MaximaleBreite = false;
            this.feldInventarart.MaxLength = 100;
            this.feldInventarart.Name = "feldInventarart";
            this.feldInventarart.Pflichtfeld = true;
            this.feldInventarart.Regel = null;
            this.feldInventarart.RegelToolTip = null;
            this.feldInventarart.Sichtbar = true;
            this.feldInventarart.Spaltenname = "";
            this.feldInventarart.Wert = null;
            this.feldInventarart.WertID = null;
            // 
            // btn_Speichern
            // 
            resources.ApplyResources(this.btn_Speichern, "btn_Speichern");
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new System.EventHandler(this.btn_Speichern_Click);
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // feldObjektart
            // 
            this.feldObjektart.Anzahl_Zeilen = 1;
            this.feldObjektart.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldObjektart.AuswahlBoxSQL = null;
            this.feldObjektart.AuswahlBoxSQLSpalteID = null;
            this.feldObjektart.AuswahlBoxSQLSpaltenVisible = null;
            this.feldObjektart.AuswahlBoxSQLSpalteVALUE = null;
            this.feldObjektart.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldObjektart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldObjektart.Berechtigt = true;
            resources.ApplyResources(this.feldObjektart, "feldObjektart");
            this.feldObjektart.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldObjektart.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldObjektart.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldObjektart.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldObjektart.DatenTyp = "bit";
            this.feldObjektart.Default = null;
            this.feldObjektart.Editierbar = true;
            this.feldObjektart.FeldDefinitionID = 0;
            this.feldObjektart.Maskiert = false;
            this.feldObjektart.MaximaleBreite = false;
            this.feldObjektart.MaxLength = 100;
            this.feldObjektart.Name = "feldObjektart";
            this.feldObjektart.Pflichtfeld = true;
            this.feldObjektart.Regel = null;
            this.feldObjektart.RegelToolTip = null;
            this.feldObjektart.Sichtbar = true;
            this.feldObjektart.Spaltenname = "";
            this.feldObjektart.Wert = null;
            this.feldObjektart.WertID = null;
            // 
            // feldLehrgangart
            // 
            this.feldLehrgangart.Anzahl_Zeilen = 1;
            this.feldLehrgangart.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldLehrgangart.AuswahlBoxSQL = null;
            this.feldLehrgangart.AuswahlBoxSQLSpalteID = null;
            this.feldLehrgangart.AuswahlBoxSQLSpaltenVisible = null;
            this.feldLehrgangart.AuswahlBoxSQLSpalteVALUE = null;
            this.feldLehrgangart.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldLehrgangart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldLehrgangart.Berechtigt = true;
            resources.ApplyResources(this.feldLehrgangart, "feldLehrgangart");
            this.feldLehrgangart.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldLehrgangart.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldLehrgangart.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldLehrgangart.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldLehrgangart.DatenTyp = "bit";
            this.feldLehrgangart.Default = null;
            this.feldLehrgangart.Editierbar = true;
            this.feldLehrgangart.FeldDefinitionID = 0;
            this.feldLehrgangart.Maskiert = false;
            this.feldLehrgangart.MaximaleBreite = false;
            this.feldLehrgangart.MaxLength = 100;
            this.feldLehrgangart.Name = "feldLehrgangart";
            this.feldLehrgangart.Pflichtfeld = true;
            this.feldLehrgangart.Regel = null;
            this.feldLehrgangart.RegelToolTip = null;
            this.feldLehrgangart.Sichtbar = true;
            this.feldLehrgangart.Spaltenname = "";
            this.feldLehrgangart.Wert = null;
            this.feldLehrgangart.WertID = null;
            // 
            // feldDienstbuchart
            // 
            this.feldDienstbuchart.Anzahl_Zeilen = 1;
            this.feldDienstbuchart.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldDienstbuchart.AuswahlBoxSQL = null;
            this.feldDienstbuchart.AuswahlBoxSQLSpalteID = null;
            this.feldDienstbuchart.AuswahlBoxSQLSpaltenVisible = null;
            this.feldDienstbuchart.AuswahlBoxSQLSpalteVALUE = null;
            this.feldDienstbuchart.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldDienstbuchart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldDienstbuchart.Berechtigt = true;
            resources.ApplyResources(this.feldDienstbuchart, "feldDienstbuchart");
            this.feldDienstbuchart.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldDienstbuchart.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldDienstbuchart.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldDienstbuchart.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldDienstbuchart.DatenTyp = "bit";
            this.feldDienstbuchart.Default = null;
            this.feldDienstbuchart.Editierbar = true;
            this.feldDienstbuchart.FeldDefinitionID = 0;
            this.feldDienstbuchart.Maskiert = false;
            this.feldDienstbuchart.MaximaleBreite = false;
            this.feldDienstbuchart.MaxLength = 100;
            this.feldDienstbuchart.Name = "feldDienstbuchart";
            this.feldDienstbuchart.Pflichtfeld = true;
            this.feldDienstbuchart.Regel = null;
            this.feldDienstbuchart.RegelToolTip = null;
            this.feldDienstbuchart.Sichtbar = true;
            this.feldDienstbuchart.Spaltenname = "";
            this.feldDienstbuchart.Wert = null;
            this.feldDienstbuchart.WertID = null;
            // 
            // DokumentartVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.feldDienstbuchart);
            this.Controls.Add(this.feldLehrgangart);
            this.Controls.Add(this.feldObjektart);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btn_Speichern);
            this.Controls.Add(this.feldInventarart);
            this.Controls.Add(this.feldBezeichnung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DokumentartVerwalten";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion

        private ZenraVo.CTR.HuDatenfeldDyn feldBezeichnung;
        private ZenraVo.CTR.HuDatenfeldDyn feldInventarart;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.Button btnAbbrechen;
        private ZenraVo.CTR.HuDatenfeldDyn feldObjektart;
        private ZenraVo.CTR.HuDatenfeldDyn feldLehrgangart;
        private ZenraVo.CTR.HuDatenfeldDyn feldDienstbuchart;
    }
}
