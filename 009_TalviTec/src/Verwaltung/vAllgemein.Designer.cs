namespace TalviTec.Verwaltung
{
    partial class vAllgemein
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.hdfZeigeDringlichkeit = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfZeigeKostenpflicht = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfPflichtDringlichkeit = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbFunktionalitäten = new System.Windows.Forms.GroupBox();
            this.hdfDurchzufuehrenVonGruppe = new ZenraVo.CTR.HuDatenfeldDyn();
            this.huDatenfeldDyn1 = new ZenraVo.CTR.HuDatenfeldDyn();
            this.toolStrip2.SuspendLayout();
            this.gbFunktionalitäten.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(992, 25);
            this.toolStrip2.TabIndex = 18;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.Image = global::TalviTec.Properties.Resources.Save;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(79, 22);
            this.tsbtnSave.Text = "Speichern";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // hdfZeigeDringlichkeit
            // 
            this.hdfZeigeDringlichkeit.Anzahl_Zeilen = 1;
            this.hdfZeigeDringlichkeit.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfZeigeDringlichkeit.AuswahlBoxSQL = null;
            this.hdfZeigeDringlichkeit.AuswahlBoxSQLSpalteID = null;
            this.hdfZeigeDringlichkeit.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfZeigeDringlichkeit.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfZeigeDringlichkeit.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineAuswahl;
            this.hdfZeigeDringlichkeit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeDringlichkeit.Berechtigt = true;
            this.hdfZeigeDringlichkeit.Bezeichnung = "Dringlichkeit anzeigen";
            this.hdfZeigeDringlichkeit.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeDringlichkeit.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfZeigeDringlichkeit.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfZeigeDringlichkeit.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfZeigeDringlichkeit.DatenTyp = "BIT";
            this.hdfZeigeDringlichkeit.Default = null;
            this.hdfZeigeDringlichkeit.Editierbar = true;
            this.hdfZeigeDringlichkeit.FeldDefinitionID = 0;
            this.hdfZeigeDringlichkeit.Location = new System.Drawing.Point(12, 19);
            this.hdfZeigeDringlichkeit.Maskiert = false;
            this.hdfZeigeDringlichkeit.MaximaleBreite = false;
            this.hdfZeigeDringlichkeit.MaxLength = 450;
            this.hdfZeigeDringlichkeit.Name = "hdfZeigeDringlichkeit";
            this.hdfZeigeDringlichkeit.Pflichtfeld = false;
            this.hdfZeigeDringlichkeit.Regel = null;
            this.hdfZeigeDringlichkeit.RegelToolTip = null;
            this.hdfZeigeDringlichkeit.Sichtbar = true;
            this.hdfZeigeDringlichkeit.Size = new System.Drawing.Size(392, 24);
            this.hdfZeigeDringlichkeit.Spaltenname = "";
            this.hdfZeigeDringlichkeit.TabIndex = 19;
            this.hdfZeigeDringlichkeit.Tag = "AB_FELD_DRINGLICHKEIT_ANZEIGEN";
            this.hdfZeigeDringlichkeit.Wert = null;
            this.hdfZeigeDringlichkeit.WertID = null;
            this.hdfZeigeDringlichkeit.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // hdfZeigeKostenpflicht
            // 
            this.hdfZeigeKostenpflicht.Anzahl_Zeilen = 1;
            this.hdfZeigeKostenpflicht.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfZeigeKostenpflicht.AuswahlBoxSQL = null;
            this.hdfZeigeKostenpflicht.AuswahlBoxSQLSpalteID = null;
            this.hdfZeigeKostenpflicht.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfZeigeKostenpflicht.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfZeigeKostenpflicht.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineAuswahl;
            this.hdfZeigeKostenpflicht.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeKostenpflicht.Berechtigt = true;
            this.hdfZeigeKostenpflicht.Bezeichnung = "Kostenpflicht anzeigen";
            this.hdfZeigeKostenpflicht.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeKostenpflicht.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfZeigeKostenpflicht.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfZeigeKostenpflicht.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfZeigeKostenpflicht.DatenTyp = "BIT";
            this.hdfZeigeKostenpflicht.Default = null;
            this.hdfZeigeKostenpflicht.Editierbar = true;
            this.hdfZeigeKostenpflicht.FeldDefinitionID = 0;
            this.hdfZeigeKostenpflicht.Location = new System.Drawing.Point(12, 49);
            this.hdfZeigeKostenpflicht.Maskiert = false;
            this.hdfZeigeKostenpflicht.MaximaleBreite = false;
            this.hdfZeigeKostenpflicht.MaxLength = 450;
            this.hdfZeigeKostenpflicht.Name = "hdfZeigeKostenpflicht";
            this.hdfZeigeKostenpflicht.Pflichtfeld = false;
            this.hdfZeigeKostenpflicht.Regel = null;
            this.hdfZeigeKostenpflicht.RegelToolTip = null;
            this.hdfZeigeKostenpflicht.Sichtbar = true;
            this.hdfZeigeKostenpflicht.Size = new System.Drawing.Size(392, 24);
            this.hdfZeigeKostenpflicht.Spaltenname = "";
            this.hdfZeigeKostenpflicht.TabIndex = 20;
            this.hdfZeigeKostenpflicht.Tag = "AB_FELD_KOSTENPFLICHT_ANZEIGEN";
            this.hdfZeigeKostenpflicht.Wert = null;
            this.hdfZeigeKostenpflicht.WertID = null;
            this.hdfZeigeKostenpflicht.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // hdfPflichtDringlichkeit
            // 
            this.hdfPflichtDringlichkeit.Anzahl_Zeilen = 1;
            this.hdfPflichtDringlichkeit.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfPflichtDringlichkeit.AuswahlBoxSQL = null;
            this.hdfPflichtDringlichkeit.AuswahlBoxSQLSpalteID = null;
            this.hdfPflichtDringlichkeit.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfPflichtDringlichkeit.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfPflichtDringlichkeit.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineAuswahl;
            this.hdfPflichtDringlichkeit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfPflichtDringlichkeit.Berechtigt = true;
            this.hdfPflichtDringlichkeit.Bezeichnung = "Dringlichkeit ist Pflichtfeld";
            this.hdfPflichtDringlichkeit.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfPflichtDringlichkeit.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfPflichtDringlichkeit.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfPflichtDringlichkeit.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfPflichtDringlichkeit.DatenTyp = "BIT";
            this.hdfPflichtDringlichkeit.Default = null;
            this.hdfPflichtDringlichkeit.Editierbar = true;
            this.hdfPflichtDringlichkeit.Enabled = false;
            this.hdfPflichtDringlichkeit.FeldDefinitionID = 0;
            this.hdfPflichtDringlichkeit.Location = new System.Drawing.Point(12, 19);
            this.hdfPflichtDringlichkeit.Maskiert = false;
            this.hdfPflichtDringlichkeit.MaximaleBreite = false;
            this.hdfPflichtDringlichkeit.MaxLength = 450;
            this.hdfPflichtDringlichkeit.Name = "hdfPflichtDringlichkeit";
            this.hdfPflichtDringlichkeit.Pflichtfeld = false;
            this.hdfPflichtDringlichkeit.Regel = null;
            this.hdfPflichtDringlichkeit.RegelToolTip = null;
            this.hdfPflichtDringlichkeit.Sichtbar = true;
            this.hdfPflichtDringlichkeit.Size = new System.Drawing.Size(392, 24);
            this.hdfPflichtDringlichkeit.Spaltenname = "";
            this.hdfPflichtDringlichkeit.TabIndex = 20;
            this.hdfPflichtDringlichkeit.Tag = "AB_FELD_DRINGLICHKEIT_PFLICHT";
            this.hdfPflichtDringlichkeit.Wert = null;
            this.hdfPflichtDringlichkeit.WertID = null;
            this.hdfPflichtDringlichkeit.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // gbFunktionalitäten
            // 
            this.gbFunktionalitäten.Controls.Add(this.hdfDurchzufuehrenVonGruppe);
            this.gbFunktionalitäten.Location = new System.Drawing.Point(3, 28);
            this.gbFunktionalitäten.Name = "gbFunktionalitäten";
            this.gbFunktionalitäten.Size = new System.Drawing.Size(884, 75);
            this.gbFunktionalitäten.TabIndex = 24;
            this.gbFunktionalitäten.TabStop = false;
            this.gbFunktionalitäten.Text = "Funktionen";
            // 
            // hdfDurchzufuehrenVonGruppe
            // 
            this.hdfDurchzufuehrenVonGruppe.Anzahl_Zeilen = 2;
            this.hdfDurchzufuehrenVonGruppe.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfDurchzufuehrenVonGruppe.AuswahlBoxSQL = null;
            this.hdfDurchzufuehrenVonGruppe.AuswahlBoxSQLSpalteID = null;
            this.hdfDurchzufuehrenVonGruppe.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfDurchzufuehrenVonGruppe.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfDurchzufuehrenVonGruppe.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineAuswahl;
            this.hdfDurchzufuehrenVonGruppe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfDurchzufuehrenVonGruppe.Berechtigt = true;
            this.hdfDurchzufuehrenVonGruppe.Bezeichnung = "Durchzuführen von: \"Gruppe\" als Standard";
            this.hdfDurchzufuehrenVonGruppe.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfDurchzufuehrenVonGruppe.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfDurchzufuehrenVonGruppe.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfDurchzufuehrenVonGruppe.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfDurchzufuehrenVonGruppe.DatenTyp = "BIT";
            this.hdfDurchzufuehrenVonGruppe.Default = null;
            this.hdfDurchzufuehrenVonGruppe.Editierbar = true;
            this.hdfDurchzufuehrenVonGruppe.FeldDefinitionID = 0;
            this.hdfDurchzufuehrenVonGruppe.Location = new System.Drawing.Point(6, 19);
            this.hdfDurchzufuehrenVonGruppe.Maskiert = false;
            this.hdfDurchzufuehrenVonGruppe.MaximaleBreite = false;
            this.hdfDurchzufuehrenVonGruppe.MaxLength = 450;
            this.hdfDurchzufuehrenVonGruppe.Name = "hdfDurchzufuehrenVonGruppe";
            this.hdfDurchzufuehrenVonGruppe.Pflichtfeld = false;
            this.hdfDurchzufuehrenVonGruppe.Regel = null;
            this.hdfDurchzufuehrenVonGruppe.RegelToolTip = null;
            this.hdfDurchzufuehrenVonGruppe.Sichtbar = true;
            this.hdfDurchzufuehrenVonGruppe.Size = new System.Drawing.Size(392, 44);
            this.hdfDurchzufuehrenVonGruppe.Spaltenname = "";
            this.hdfDurchzufuehrenVonGruppe.TabIndex = 24;
            this.hdfDurchzufuehrenVonGruppe.Tag = "AB_FELD_DURCHZ_GRUPPE";
            this.hdfDurchzufuehrenVonGruppe.Wert = null;
            this.hdfDurchzufuehrenVonGruppe.WertID = null;
            this.hdfDurchzufuehrenVonGruppe.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // huDatenfeldDyn1
            // 
            this.huDatenfeldDyn1.Anzahl_Zeilen = 1;
            this.huDatenfeldDyn1.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDyn1.AuswahlBoxSQL = null;
            this.huDatenfeldDyn1.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDyn1.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDyn1.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDyn1.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineAuswahl;
            this.huDatenfeldDyn1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDyn1.Berechtigt = true;
            this.huDatenfeldDyn1.Bezeichnung = "Kostenpflicht bestätigen";
            this.huDatenfeldDyn1.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDyn1.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldDyn1.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldDyn1.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.huDatenfeldDyn1.DatenTyp = "BIT";
            this.huDatenfeldDyn1.Default = null;
            this.huDatenfeldDyn1.Editierbar = true;
            this.huDatenfeldDyn1.Enabled = false;
            this.huDatenfeldDyn1.FeldDefinitionID = 0;
            this.huDatenfeldDyn1.Location = new System.Drawing.Point(12, 19);
            this.huDatenfeldDyn1.Maskiert = false;
            this.huDatenfeldDyn1.MaximaleBreite = false;
            this.huDatenfeldDyn1.MaxLength = 450;
            this.huDatenfeldDyn1.Name = "huDatenfeldDyn1";
            this.huDatenfeldDyn1.Pflichtfeld = false;
            this.huDatenfeldDyn1.Regel = null;
            this.huDatenfeldDyn1.RegelToolTip = null;
            this.huDatenfeldDyn1.Sichtbar = true;
            this.huDatenfeldDyn1.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldDyn1.Spaltenname = "";
            this.huDatenfeldDyn1.TabIndex = 23;
            this.huDatenfeldDyn1.Tag = "AB_FUNKTION_KOSTENPFLICHTBESTAETIGEN";
            this.huDatenfeldDyn1.Wert = null;
            this.huDatenfeldDyn1.WertID = null;
            // 
            // vAllgemein
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.gbFunktionalitäten);
            this.Controls.Add(this.toolStrip2);
            this.Name = "vAllgemein";
            this.Size = new System.Drawing.Size(992, 600);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.gbFunktionalitäten.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private ZenraVo.CTR.HuDatenfeldDyn hdfZeigeDringlichkeit;
        private ZenraVo.CTR.HuDatenfeldDyn hdfPflichtDringlichkeit;
        private ZenraVo.CTR.HuDatenfeldDyn hdfZeigeKostenpflicht;
        private System.Windows.Forms.GroupBox gbFunktionalitäten;
        private ZenraVo.CTR.HuDatenfeldDyn hdfDurchzufuehrenVonGruppe;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDyn1;


    }
}
