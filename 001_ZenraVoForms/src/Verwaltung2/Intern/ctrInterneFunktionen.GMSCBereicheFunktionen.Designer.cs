namespace ZenraVo.Forms.Verwaltung2.Intern
{
    partial class ctrInterneFunktionen
    {
        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.hdfPflichtBerichtsstatus.Sichtbar = true;
            this.hdfPflichtBerichtsstatus.Size = new System.Drawing.Size(392, 24);
            this.hdfPflichtBerichtsstatus.Spaltenname = "";
            this.hdfPflichtBerichtsstatus.TabIndex = 23;
            this.hdfPflichtBerichtsstatus.Tag = "AB_FELD_BERICHTSSTATUS_PFLICHT";
            this.hdfPflichtBerichtsstatus.Wert = null;
            this.hdfPflichtBerichtsstatus.WertID = null;
            this.hdfPflichtBerichtsstatus.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // hdfPflichtDurchzufuehrenAm
            // 
            this.hdfPflichtDurchzufuehrenAm.Anzahl_Zeilen = 1;
            this.hdfPflichtDurchzufuehrenAm.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfPflichtDurchzufuehrenAm.AuswahlBoxSQL = null;
            this.hdfPflichtDurchzufuehrenAm.AuswahlBoxSQLSpalteID = null;
            this.hdfPflichtDurchzufuehrenAm.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfPflichtDurchzufuehrenAm.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfPflichtDurchzufuehrenAm.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlFeldKeine;
            this.hdfPflichtDurchzufuehrenAm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfPflichtDurchzufuehrenAm.Berechtigt = true;
            this.hdfPflichtDurchzufuehrenAm.Bezeichnung = "Durchzuführen am ist Pflichtfeld";
            this.hdfPflichtDurchzufuehrenAm.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfPflichtDurchzufuehrenAm.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfPflichtDurchzufuehrenAm.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfPflichtDurchzufuehrenAm.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfPflichtDurchzufuehrenAm.DatenTyp = "BIT";
            this.hdfPflichtDurchzufuehrenAm.Default = null;
            this.hdfPflichtDurchzufuehrenAm.Editierbar = true;
            this.hdfPflichtDurchzufuehrenAm.FeldDefinitionID = 0;
            this.hdfPflichtDurchzufuehrenAm.Location = new System.Drawing.Point(12, 40);
            this.hdfPflichtDurchzufuehrenAm.Maskiert = false;
            this.hdfPflichtDurchzufuehrenAm.MaximaleBreite = false;
            this.hdfPflichtDurchzufuehrenAm.MaxLength = 450;
            this.hdfPflichtDurchzufuehrenAm.Name = "hdfPflichtDurchzufuehrenAm";
            this.hdfPflichtDurchzufuehrenAm.Pflichtfeld = false;
            this.hdfPflichtDurchzufuehrenAm.Regel = null;
            this.hdfPflichtDurchzufuehrenAm.RegelToolTip = null;
            this.hdfPflichtDurchzufuehrenAm.Sichtbar = true;
            this.hdfPflichtDurchzufuehrenAm.Size = new System.Drawing.Size(392, 24);
            this.hdfPflichtDurchzufuehrenAm.Spaltenname = "";
            this.hdfPflichtDurchzufuehrenAm.TabIndex = 22;
            this.hdfPflichtDurchzufuehrenAm.Tag = "AB_FELD_DUERCHZUFUEHRENAM_PFLICHT";
            this.hdfPflichtDurchzufuehrenAm.Wert = null;
            this.hdfPflichtDurchzufuehrenAm.WertID = null;
            this.hdfPflichtDurchzufuehrenAm.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // hdfPflichtDurchzufuehrenVon
            // 
            this.hdfPflichtDurchzufuehrenVon.Anzahl_Zeilen = 1;
            this.hdfPflichtDurchzufuehrenVon.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfPflichtDurchzufuehrenVon.AuswahlBoxSQL = null;
            this.hdfPflichtDurchzufuehrenVon.AuswahlBoxSQLSpalteID = null;
            this.hdfPflichtDurchzufuehrenVon.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfPflichtDurchzufuehrenVon.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfPflichtDurchzufuehrenVon.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlFeldKeine;
            this.hdfPflichtDurchzufuehrenVon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfPflichtDurchzufuehrenVon.Berechtigt = true;
            this.hdfPflichtDurchzufuehrenVon.Bezeichnung = "Durchzuführen von ist Pflichtfeld";
            this.hdfPflichtDurchzufuehrenVon.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfPflichtDurchzufuehrenVon.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfPflichtDurchzufuehrenVon.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfPflichtDurchzufuehrenVon.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfPflichtDurchzufuehrenVon.DatenTyp = "BIT";
            this.hdfPflichtDurchzufuehrenVon.Default = null;
            this.hdfPflichtDurchzufuehrenVon.Editierbar = true;
            this.hdfPflichtDurchzufuehrenVon.FeldDefinitionID = 0;
            this.hdfPflichtDurchzufuehrenVon.Location = new System.Drawing.Point(12, 19);
            this.hdfPflichtDurchzufuehrenVon.Maskiert = false;
            this.hdfPflichtDurchzufuehrenVon.MaximaleBreite = false;
            this.hdfPflichtDurchzufuehrenVon.MaxLength = 450;
            this.hdfPflichtDurchzufuehrenVon.Name = "hdfPflichtDurchzufuehrenVon";
            this.hdfPflichtDurchzufuehrenVon.Pflichtfeld = false;
            this.hdfPflichtDurchzufuehrenVon.Regel = null;
            this.hdfPflichtDurchzufuehrenVon.RegelToolTip = null;
            this.hdfPflichtDurchzufuehrenVon.Sichtbar = true;
            this.hdfPflichtDurchzufuehrenVon.Size = new System.Drawing.Size(392, 24);
            this.hdfPflichtDurchzufuehrenVon.Spaltenname = "";
            this.hdfPflichtDurchzufuehrenVon.TabIndex = 21;
            this.hdfPflichtDurchzufuehrenVon.Tag = "AB_FELD_DUERCHZUFUEHRENVON_PFLICHT";
            this.hdfPflichtDurchzufuehrenVon.Wert = null;
            this.hdfPflichtDurchzufuehrenVon.WertID = null;
            this.hdfPflichtDurchzufuehrenVon.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // hdfPflichtDringlichkeit
            // 
            this.hdfPflichtDringlichkeit.Anzahl_Zeilen = 1;
            this.hdfPflichtDringlichkeit.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfPflichtDringlichkeit.AuswahlBoxSQL = null;
            this.hdfPflichtDringlichkeit.AuswahlBoxSQLSpalteID = null;
            this.hdfPflichtDringlichkeit.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfPflichtDringlichkeit.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfPflichtDringlichkeit.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlFeldKeine;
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
            this.hdfPflichtDringlichkeit.Location = new System.Drawing.Point(12, 61);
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
            this.hdfPflichtDringlichkeit.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // gbSichtbarBereiche
            // 
            this.gbSichtbarBereiche.Controls.Add(this.gbAusblenden);
            this.gbSichtbarBereiche.Controls.Add(this.gbAnzeigen);
            this.gbSichtbarBereiche.Enabled = false;
            this.gbSichtbarBereiche.Location = new System.Drawing.Point(15, 79);
            this.gbSichtbarBereiche.Name = "gbSichtbarBereiche";
            this.gbSichtbarBereiche.Size = new System.Drawing.Size(446, 242);
            this.gbSichtbarBereiche.TabIndex = 27;
            this.gbSichtbarBereiche.TabStop = false;
            this.gbSichtbarBereiche.Text = "Sichtbare Bereiche";
            // 
            // gbAusblenden
            // 
            this.gbAusblenden.Controls.Add(this.hdfZeigeAbschluss);
            this.gbAusblenden.Controls.Add(this.hdfZeigeAllgemein);
            this.gbAusblenden.Controls.Add(this.hdfZeigeDurchfuehrung);
            this.gbAusblenden.Location = new System.Drawing.Point(12, 111);
            this.gbAusblenden.Name = "gbAusblenden";
            this.gbAusblenden.Size = new System.Drawing.Size(419, 113);
            this.gbAusblenden.TabIndex = 28;
            this.gbAusblenden.TabStop = false;
            this.gbAusblenden.Text = "Bereiche ausblenden";
            // 
            // hdfZeigeAbschluss
            // 
            this.hdfZeigeAbschluss.Anzahl_Zeilen = 1;
            this.hdfZeigeAbschluss.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfZeigeAbschluss.AuswahlBoxSQL = null;
            this.hdfZeigeAbschluss.AuswahlBoxSQLSpalteID = null;
            this.hdfZeigeAbschluss.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfZeigeAbschluss.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfZeigeAbschluss.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlFeldKeine;
            this.hdfZeigeAbschluss.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeAbschluss.Berechtigt = true;
            this.hdfZeigeAbschluss.Bezeichnung = "Abschluss anzeigen";
            this.hdfZeigeAbschluss.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeAbschluss.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfZeigeAbschluss.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfZeigeAbschluss.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfZeigeAbschluss.DatenTyp = "BIT";
            this.hdfZeigeAbschluss.Default = null;
            this.hdfZeigeAbschluss.Editierbar = true;
            this.hdfZeigeAbschluss.FeldDefinitionID = 0;
            this.hdfZeigeAbschluss.Location = new System.Drawing.Point(6, 78);
            this.hdfZeigeAbschluss.Maskiert = false;
            this.hdfZeigeAbschluss.MaximaleBreite = false;
            this.hdfZeigeAbschluss.MaxLength = 450;
            this.hdfZeigeAbschluss.Name = "hdfZeigeAbschluss";
            this.hdfZeigeAbschluss.Pflichtfeld = false;
            this.hdfZeigeAbschluss.Regel = null;
            this.hdfZeigeAbschluss.RegelToolTip = null;
            this.hdfZeigeAbschluss.Sichtbar = true;
            this.hdfZeigeAbschluss.Size = new System.Drawing.Size(392, 24);
            this.hdfZeigeAbschluss.Spaltenname = "";
            this.hdfZeigeAbschluss.TabIndex = 27;
            this.hdfZeigeAbschluss.Tag = "AB_BEREICH_ABSCHLUSS_ANZEIGEN";
            this.hdfZeigeAbschluss.Wert = null;
            this.hdfZeigeAbschluss.WertID = null;
            this.hdfZeigeAbschluss.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // hdfZeigeAllgemein
            // 
            this.hdfZeigeAllgemein.Anzahl_Zeilen = 1;
            this.hdfZeigeAllgemein.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfZeigeAllgemein.AuswahlBoxSQL = null;
            this.hdfZeigeAllgemein.AuswahlBoxSQLSpalteID = null;
            this.hdfZeigeAllgemein.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfZeigeAllgemein.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfZeigeAllgemein.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlFeldKeine;
            this.hdfZeigeAllgemein.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeAllgemein.Berechtigt = true;
            this.hdfZeigeAllgemein.Bezeichnung = "Allgemein anzeigen";
            this.hdfZeigeAllgemein.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeAllgemein.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfZeigeAllgemein.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfZeigeAllgemein.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfZeigeAllgemein.DatenTyp = "BIT";
            this.hdfZeigeAllgemein.Default = null;
            this.hdfZeigeAllgemein.Editierbar = true;
            this.hdfZeigeAllgemein.FeldDefinitionID = 0;
            this.hdfZeigeAllgemein.Location = new System.Drawing.Point(6, 19);
            this.hdfZeigeAllgemein.Maskiert = false;
            this.hdfZeigeAllgemein.MaximaleBreite = false;
            this.hdfZeigeAllgemein.MaxLength = 450;
            this.hdfZeigeAllgemein.Name = "hdfZeigeAllgemein";
            this.hdfZeigeAllgemein.Pflichtfeld = false;
            this.hdfZeigeAllgemein.Regel = null;
            this.hdfZeigeAllgemein.RegelToolTip = null;
            this.hdfZeigeAllgemein.Sichtbar = true;
            this.hdfZeigeAllgemein.Size = new System.Drawing.Size(392, 24);
            this.hdfZeigeAllgemein.Spaltenname = "";
            this.hdfZeigeAllgemein.TabIndex = 26;
            this.hdfZeigeAllgemein.Tag = "AB_BEREICH_ALLGEMEIN_ANZEIGEN";
            this.hdfZeigeAllgemein.Wert = null;
            this.hdfZeigeAllgemein.WertID = null;
            this.hdfZeigeAllgemein.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // hdfZeigeDurchfuehrung
            // 
            this.hdfZeigeDurchfuehrung.Anzahl_Zeilen = 1;
            this.hdfZeigeDurchfuehrung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfZeigeDurchfuehrung.AuswahlBoxSQL = null;
            this.hdfZeigeDurchfuehrung.AuswahlBoxSQLSpalteID = null;
            this.hdfZeigeDurchfuehrung.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfZeigeDurchfuehrung.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfZeigeDurchfuehrung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlFeldKeine;
            this.hdfZeigeDurchfuehrung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeDurchfuehrung.Berechtigt = true;
            this.hdfZeigeDurchfuehrung.Bezeichnung = "Durchführung anzeigen";
            this.hdfZeigeDurchfuehrung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeDurchfuehrung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfZeigeDurchfuehrung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfZeigeDurchfuehrung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfZeigeDurchfuehrung.DatenTyp = "BIT";
            this.hdfZeigeDurchfuehrung.Default = null;
            this.hdfZeigeDurchfuehrung.Editierbar = true;
            this.hdfZeigeDurchfuehrung.FeldDefinitionID = 0;
            this.hdfZeigeDurchfuehrung.Location = new System.Drawing.Point(6, 49);
            this.hdfZeigeDurchfuehrung.Maskiert = false;
            this.hdfZeigeDurchfuehrung.MaximaleBreite = false;
            this.hdfZeigeDurchfuehrung.MaxLength = 450;
            this.hdfZeigeDurchfuehrung.Name = "hdfZeigeDurchfuehrung";
            this.hdfZeigeDurchfuehrung.Pflichtfeld = false;
            this.hdfZeigeDurchfuehrung.Regel = null;
            this.hdfZeigeDurchfuehrung.RegelToolTip = null;
            this.hdfZeigeDurchfuehrung.Sichtbar = true;
            this.hdfZeigeDurchfuehrung.Size = new System.Drawing.Size(392, 24);
            this.hdfZeigeDurchfuehrung.Spaltenname = "";
            this.hdfZeigeDurchfuehrung.TabIndex = 25;
            this.hdfZeigeDurchfuehrung.Tag = "AB_BEREICH_DURCHFUEHRUNG_ANZEIGEN";
            this.hdfZeigeDurchfuehrung.Wert = null;
            this.hdfZeigeDurchfuehrung.WertID = null;
            this.hdfZeigeDurchfuehrung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // gbAnzeigen
            // 
            this.gbAnzeigen.Controls.Add(this.hdfStoerungsProzessAnzeigen);
            this.gbAnzeigen.Controls.Add(this.hdfZeigeKostenpflicht);
            this.gbAnzeigen.Location = new System.Drawing.Point(12, 19);
            this.gbAnzeigen.Name = "gbAnzeigen";
            this.gbAnzeigen.Size = new System.Drawing.Size(419, 86);
            this.gbAnzeigen.TabIndex = 27;
            this.gbAnzeigen.TabStop = false;
            this.gbAnzeigen.Text = "Bereiche anzeigen";
            // 
            // hdfStoerungsProzessAnzeigen
            // 
            this.hdfStoerungsProzessAnzeigen.Anzahl_Zeilen = 1;
            this.hdfStoerungsProzessAnzeigen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfStoerungsProzessAnzeigen.AuswahlBoxSQL = null;
            this.hdfStoerungsProzessAnzeigen.AuswahlBoxSQLSpalteID = null;
            this.hdfStoerungsProzessAnzeigen.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfStoerungsProzessAnzeigen.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfStoerungsProzessAnzeigen.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlFeldKeine;
            this.hdfStoerungsProzessAnzeigen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfStoerungsProzessAnzeigen.Berechtigt = true;
            this.hdfStoerungsProzessAnzeigen.Bezeichnung = "Störungsprozess anzeigen";
            this.hdfStoerungsProzessAnzeigen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfStoerungsProzessAnzeigen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfStoerungsProzessAnzeigen.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfStoerungsProzessAnzeigen.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfStoerungsProzessAnzeigen.DatenTyp = "BIT";
            this.hdfStoerungsProzessAnzeigen.Default = null;
            this.hdfStoerungsProzessAnzeigen.Editierbar = true;
            this.hdfStoerungsProzessAnzeigen.FeldDefinitionID = 0;
            this.hdfStoerungsProzessAnzeigen.Location = new System.Drawing.Point(6, 19);
            this.hdfStoerungsProzessAnzeigen.Maskiert = false;
            this.hdfStoerungsProzessAnzeigen.MaximaleBreite = false;
            this.hdfStoerungsProzessAnzeigen.MaxLength = 450;
            this.hdfStoerungsProzessAnzeigen.Name = "hdfStoerungsProzessAnzeigen";
            this.hdfStoerungsProzessAnzeigen.Pflichtfeld = false;
            this.hdfStoerungsProzessAnzeigen.Regel = null;
            this.hdfStoerungsProzessAnzeigen.RegelToolTip = null;
            this.hdfStoerungsProzessAnzeigen.Sichtbar = true;
            this.hdfStoerungsProzessAnzeigen.Size = new System.Drawing.Size(392, 24);
            this.hdfStoerungsProzessAnzeigen.Spaltenname = "";
            this.hdfStoerungsProzessAnzeigen.TabIndex = 21;
            this.hdfStoerungsProzessAnzeigen.Tag = "AB_BEREICH_STOERUNGSPROZESS_ANZEIGEN";
            this.hdfStoerungsProzessAnzeigen.Wert = null;
            this.hdfStoerungsProzessAnzeigen.WertID = null;
            this.hdfStoerungsProzessAnzeigen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // hdfZeigeKostenpflicht
            // 
            this.hdfZeigeKostenpflicht.Anzahl_Zeilen = 1;
            this.hdfZeigeKostenpflicht.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfZeigeKostenpflicht.AuswahlBoxSQL = null;
            this.hdfZeigeKostenpflicht.AuswahlBoxSQLSpalteID = null;
            this.hdfZeigeKostenpflicht.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfZeigeKostenpflicht.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfZeigeKostenpflicht.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlFeldKeine;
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
            this.hdfZeigeKostenpflicht.Location = new System.Drawing.Point(6, 49);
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
            this.hdfZeigeKostenpflicht.Tag = "AB_BEREICH_KOSTENPFLICHT_ANZEIGEN";
            this.hdfZeigeKostenpflicht.Wert = null;
            this.hdfZeigeKostenpflicht.WertID = null;
            this.hdfZeigeKostenpflicht.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // gbFunktionalitäten
            // 
            this.gbFunktionalitäten.Controls.Add(this.hdfFunktionZwangskommentareWorkflow);
            this.gbFunktionalitäten.Controls.Add(this.hdfFunktionZwangskommentareFelder);
            this.gbFunktionalitäten.Controls.Add(this.hdfGobalDispatcher);
            this.gbFunktionalitäten.Controls.Add(this.hdfDurchzufuehrenVonGruppe);
            this.gbFunktionalitäten.Controls.Add(this.hdfFunktionKostenpflichtBestaetigen);
            this.gbFunktionalitäten.Enabled = false;
            this.gbFunktionalitäten.Location = new System.Drawing.Point(476, 79);
            this.gbFunktionalitäten.Name = "gbFunktionalitäten";
            this.gbFunktionalitäten.Size = new System.Drawing.Size(446, 213);
            this.gbFunktionalitäten.TabIndex = 25;
            this.gbFunktionalitäten.TabStop = false;
            this.gbFunktionalitäten.Text = "Funktionen";
            // 
            // hdfFunktionZwangskommentareWorkflow
            // 
            this.hdfFunktionZwangskommentareWorkflow.Anzahl_Zeilen = 1;
            this.hdfFunktionZwangskommentareWorkflow.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfFunktionZwangskommentareWorkflow.AuswahlBoxSQL = null;
            this.hdfFunktionZwangskommentareWorkflow.AuswahlBoxSQLSpalteID = null;
            this.hdfFunktionZwangskommentareWorkflow.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfFunktionZwangskommentareWorkflow.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfFunktionZwangskommentareWorkflow.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlFeldKeine;
            this.hdfFunktionZwangskommentareWorkflow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfFunktionZwangskommentareWorkflow.Berechtigt = true;
            this.hdfFunktionZwangskommentareWorkflow.Bezeichnung = "Zwangskommentar für Workflow";
            this.hdfFunktionZwangskommentareWorkflow.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfFunktionZwangskommentareWorkflow.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfFunktionZwangskommentareWorkflow.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfFunktionZwangskommentareWorkflow.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfFunktionZwangskommentareWorkflow.DatenTyp = "BIT";
            this.hdfFunktionZwangskommentareWorkflow.Default = null;
            this.hdfFunktionZwangskommentareWorkflow.Editierbar = false;
            this.hdfFunktionZwangskommentareWorkflow.Enabled = false;
            this.hdfFunktionZwangskommentareWorkflow.FeldDefinitionID = 0;
            this.hdfFunktionZwangskommentareWorkflow.Location = new System.Drawing.Point(12, 160);
            this.hdfFunktionZwangskommentareWorkflow.Maskiert = false;
            this.hdfFunktionZwangskommentareWorkflow.MaximaleBreite = false;
            this.hdfFunktionZwangskommentareWorkflow.MaxLength = 450;
            this.hdfFunktionZwangskommentareWorkflow.Name = "hdfFunktionZwangskommentareWorkflow";
            this.hdfFunktionZwangskommentareWorkflow.Pflichtfeld = false;
            this.hdfFunktionZwangskommentareWorkflow.Regel = null;
            this.hdfFunktionZwangskommentareWorkflow.RegelToolTip = null;
            this.hdfFunktionZwangskommentareWorkflow.Sichtbar = true;
            this.hdfFunktionZwangskommentareWorkflow.Size = new System.Drawing.Size(392, 24);
            this.hdfFunktionZwangskommentareWorkflow.Spaltenname = "";
            this.hdfFunktionZwangskommentareWorkflow.TabIndex = 27;
            this.hdfFunktionZwangskommentareWorkflow.Tag = "AB_FUNKTION_ZWANGSKOMMENTARWORKFLOW";
            this.hdfFunktionZwangskommentareWorkflow.Wert = null;
            this.hdfFunktionZwangskommentareWorkflow.WertID = null;
            this.hdfFunktionZwangskommentareWorkflow.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // hdfFunktionZwangskommentareFelder
            // 
            this.hdfFunktionZwangskommentareFelder.Anzahl_Zeilen = 1;
            this.hdfFunktionZwangskommentareFelder.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfFunktionZwangskommentareFelder.AuswahlBoxSQL = null;
            this.hdfFunktionZwangskommentareFelder.AuswahlBoxSQLSpalteID = null;
            this.hdfFunktionZwangskommentareFelder.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfFunktionZwangskommentareFelder.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfFunktionZwangskommentareFelder.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlFeldKeine;
            this.hdfFunktionZwangskommentareFelder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfFunktionZwangskommentareFelder.Berechtigt = true;
            this.hdfFunktionZwangskommentareFelder.Bezeichnung = "Zwangskommentar für Felder";
            this.hdfFunktionZwangskommentareFelder.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfFunktionZwangskommentareFelder.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfFunktionZwangskommentareFelder.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfFunktionZwangskommentareFelder.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfFunktionZwangskommentareFelder.DatenTyp = "BIT";
            this.hdfFunktionZwangskommentareFelder.Default = null;
            this.hdfFunktionZwangskommentareFelder.Editierbar = true;
            this.hdfFunktionZwangskommentareFelder.FeldDefinitionID = 0;
            this.hdfFunktionZwangskommentareFelder.Location = new System.Drawing.Point(12, 130);
            this.hdfFunktionZwangskommentareFelder.Maskiert = false;
            this.hdfFunktionZwangskommentareFelder.MaximaleBreite = false;
            this.hdfFunktionZwangskommentareFelder.MaxLength = 450;
            this.hdfFunktionZwangskommentareFelder.Name = "hdfFunktionZwangskommentareFelder";
            this.hdfFunktionZwangskommentareFelder.Pflichtfeld = false;
            this.hdfFunktionZwangskommentareFelder.Regel = null;
            this.hdfFunktionZwangskommentareFelder.RegelToolTip = null;
            this.hdfFunktionZwangskommentareFelder.Sichtbar = true;
            this.hdfFunktionZwangskommentareFelder.Size = new System.Drawing.Size(392, 24);
            this.hdfFunktionZwangskommentareFelder.Spaltenname = "";
            this.hdfFunktionZwangskommentareFelder.TabIndex = 26;
            this.hdfFunktionZwangskommentareFelder.Tag = "AB_FUNKTION_ZWANGSKOMMENTARFELDER";
            this.hdfFunktionZwangskommentareFelder.Wert = null;
            this.hdfFunktionZwangskommentareFelder.WertID = null;
            this.hdfFunktionZwangskommentareFelder.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // hdfGobalDispatcher
            // 
            this.hdfGobalDispatcher.Anzahl_Zeilen = 1;
            this.hdfGobalDispatcher.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfGobalDispatcher.AuswahlBoxSQL = "SELECT ID, Bezeichnung FROM pTBL_PERSONALGRUPPEN";
            this.hdfGobalDispatcher.AuswahlBoxSQLSpalteID = "ID";
            this.hdfGobalDispatcher.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung"};
            this.hdfGobalDispatcher.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            this.hdfGobalDispatcher.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlBox_Gross;
            this.hdfGobalDispatcher.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.hdfGobalDispatcher.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfGobalDispatcher.Berechtigt = true;
            this.hdfGobalDispatcher.Bezeichnung = "Globaler Dispatcher";
            this.hdfGobalDispatcher.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfGobalDispatcher.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfGobalDispatcher.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfGobalDispatcher.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfGobalDispatcher.DatenTyp = "VARCHAR";
            this.hdfGobalDispatcher.Default = null;
            this.hdfGobalDispatcher.Editierbar = false;
            this.hdfGobalDispatcher.FeldDefinitionID = 0;
            this.hdfGobalDispatcher.Location = new System.Drawing.Point(12, 91);
            this.hdfGobalDispatcher.Maskiert = false;
            this.hdfGobalDispatcher.MaximaleBreite = false;
            this.hdfGobalDispatcher.MaxLength = 450;
            this.hdfGobalDispatcher.Name = "hdfGobalDispatcher";
            this.hdfGobalDispatcher.Pflichtfeld = false;
            this.hdfGobalDispatcher.Regel = null;
            this.hdfGobalDispatcher.RegelToolTip = null;
            this.hdfGobalDispatcher.Sichtbar = true;
            this.hdfGobalDispatcher.Size = new System.Drawing.Size(392, 24);
            this.hdfGobalDispatcher.Spaltenname = "";
            this.hdfGobalDispatcher.TabIndex = 25;
            this.hdfGobalDispatcher.Tag = "AB_FUNKTION_GLOBALDISPATCHER";
            this.hdfGobalDispatcher.Wert = null;
            this.hdfGobalDispatcher.WertID = null;
            this.hdfGobalDispatcher.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            this.hdfGobalDispatcher.AuswahlboxClicked += new ZenraVo.CTR.HuDatenfeldDyn.AuswahlboxClickedEventHandler(this.OpenPGTree);
            // 
            // hdfDurchzufuehrenVonGruppe
            // 
            this.hdfDurchzufuehrenVonGruppe.Anzahl_Zeilen = 2;
            this.hdfDurchzufuehrenVonGruppe.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfDurchzufuehrenVonGruppe.AuswahlBoxSQL = null;
            this.hdfDurchzufuehrenVonGruppe.AuswahlBoxSQLSpalteID = null;
            this.hdfDurchzufuehrenVonGruppe.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfDurchzufuehrenVonGruppe.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfDurchzufuehrenVonGruppe.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlFeldKeine;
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
            this.hdfDurchzufuehrenVonGruppe.Location = new System.Drawing.Point(12, 49);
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
            this.hdfDurchzufuehrenVonGruppe.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // hdfFunktionKostenpflichtBestaetigen
            // 
            this.hdfFunktionKostenpflichtBestaetigen.Anzahl_Zeilen = 1;
            this.hdfFunktionKostenpflichtBestaetigen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfFunktionKostenpflichtBestaetigen.AuswahlBoxSQL = null;
            this.hdfFunktionKostenpflichtBestaetigen.AuswahlBoxSQLSpalteID = null;
            this.hdfFunktionKostenpflichtBestaetigen.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfFunktionKostenpflichtBestaetigen.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfFunktionKostenpflichtBestaetigen.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlFeldKeine;
            this.hdfFunktionKostenpflichtBestaetigen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfFunktionKostenpflichtBestaetigen.Berechtigt = true;
            this.hdfFunktionKostenpflichtBestaetigen.Bezeichnung = "Kostenpflicht bestätigen";
            this.hdfFunktionKostenpflichtBestaetigen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfFunktionKostenpflichtBestaetigen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfFunktionKostenpflichtBestaetigen.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfFunktionKostenpflichtBestaetigen.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfFunktionKostenpflichtBestaetigen.DatenTyp = "BIT";
            this.hdfFunktionKostenpflichtBestaetigen.Default = null;
            this.hdfFunktionKostenpflichtBestaetigen.Editierbar = true;
            this.hdfFunktionKostenpflichtBestaetigen.Enabled = false;
            this.hdfFunktionKostenpflichtBestaetigen.FeldDefinitionID = 0;
            this.hdfFunktionKostenpflichtBestaetigen.Location = new System.Drawing.Point(12, 19);
            this.hdfFunktionKostenpflichtBestaetigen.Maskiert = false;
            this.hdfFunktionKostenpflichtBestaetigen.MaximaleBreite = false;
            this.hdfFunktionKostenpflichtBestaetigen.MaxLength = 450;
            this.hdfFunktionKostenpflichtBestaetigen.Name = "hdfFunktionKostenpflichtBestaetigen";
            this.hdfFunktionKostenpflichtBestaetigen.Pflichtfeld = false;
            this.hdfFunktionKostenpflichtBestaetigen.Regel = null;
            this.hdfFunktionKostenpflichtBestaetigen.RegelToolTip = null;
            this.hdfFunktionKostenpflichtBestaetigen.Sichtbar = true;
            this.hdfFunktionKostenpflichtBestaetigen.Size = new System.Drawing.Size(392, 24);
            this.hdfFunktionKostenpflichtBestaetigen.Spaltenname = "";
            this.hdfFunktionKostenpflichtBestaetigen.TabIndex = 23;
            this.hdfFunktionKostenpflichtBestaetigen.Tag = "AB_FUNKTION_KOSTENPFLICHTBESTAETIGEN";
            this.hdfFunktionKostenpflichtBestaetigen.Wert = null;
            this.hdfFunktionKostenpflichtBestaetigen.WertID = null;
            this.hdfFunktionKostenpflichtBestaetigen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // ctrInterneFunktionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControl1);
            this.Name = "ctrInterneFunktionen";
            this.Size = new System.Drawing.Size(1297, 1400);
            this.tabControl1.ResumeLayout(false);
            this.tpDatenSichtung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlDatenAuswahl.ResumeLayout(false);
            this.pnlDatenAuswahl.PerformLayout();
            this.tpAbfragen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataAbfragen)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tpSQLSheet.ResumeLayout(false);
            this.tpSQLSheet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSQLResult)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tbLayout.ResumeLayout(false);
            this.tbLayout.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbLayout.ResumeLayout(false);
            this.gbLayout.PerformLayout();
            this.gbIntroBilder.ResumeLayout(false);
            this.gbIntroBilder.PerformLayout();
            this.gbModule.ResumeLayout(false);
            this.gbModule.PerformLayout();
            this.gbAllgemein.ResumeLayout(false);
            this.gbAllgemein.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClearAnwendungsfarbe)).EndInit();
            this.tpGMSC.ResumeLayout(false);
            this.tpGMSC.PerformLayout();
            this.tsGSMC.ResumeLayout(false);
            this.tsGSMC.PerformLayout();
            this.pnlGMSC.ResumeLayout(false);
            this.gbSichtbarFelder.ResumeLayout(false);
            this.gbPflichtfeld.ResumeLayout(false);
            this.gbSichtbarBereiche.ResumeLayout(false);
            this.gbAusblenden.ResumeLayout(false);
            this.gbAnzeigen.ResumeLayout(false);
            this.gbFunktionalitäten.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
